/*
 * Derives the number of decimal places to use for each device setting. It works from a shared
 * scale decimal point, the device type, and per-channel or per-level maps of input range, alarm
 * type and transmission type. Many members read ScaleDecimalPoint, add an offset and cap the
 * result, at 4 or at 3 for the PV variation limit, and give 0 when the scale is unset. Many others
 * return a fixed 1 or 2 whatever the state. Lookup methods return 0 when a key is absent or its
 * entry is null, so the maps can be partly filled before any query.
 */
using System.Collections.Generic;
namespace MileNix
{
    /// <summary>
    /// Holds the inputs that every query below reads. The setters are internal, so only code in the
    /// same assembly can change the scale, the device type or the maps.
    /// </summary>
    public class DecimalContext
    {
        /// <summary>
        /// タイプ
        /// </summary>
        public DeviceType DeviceType { get; internal set; }
        /// <summary>
        /// スケール小数点位置
        /// </summary>
        public int? ScaleDecimalPoint { get; internal set; }
        /// <summary>
        /// インプットレンジ
        /// </summary>
        public Dictionary<int, InputRange?> InputRanges { get; internal set; }
        /// <summary>
        /// アラームタイプ
        /// </summary>
        public Dictionary<int, AlarmType?> AlarmTypes { get; internal set; }
        /// <summary>
        /// 通信ScaleLo、ScaleHi
        /// </summary>
        public Dictionary<int, TransmissionType?> TransmissionTypes { get; internal set; }

        /// <summary>
        /// Starts with no scale and empty maps, so until they are filled every lookup method
        /// returns 0 instead of throwing on a missing key. DeviceType is DP1000G until it is set.
        /// </summary>
        public DecimalContext()
        {
            ScaleDecimalPoint = null;
            AlarmTypes = new Dictionary<int, AlarmType?>();
            InputRanges = new Dictionary<int, InputRange?>();
            DeviceType = DeviceType.DP1000G;
            TransmissionTypes = new Dictionary<int, TransmissionType?>();
        }

        /// <summary>
        /// 指定されたチャンネルに対応する、スケール小数点位置を返します。
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public int GetTransmissionScale(int ch)
        {
            // A channel with no entry, a null entry or NoContent gives 0; an empty map therefore
            // always gives 0.
            if (!TransmissionTypes.ContainsKey(ch)) return 0;

            var t = TransmissionTypes[ch];
            if (!t.HasValue || t == TransmissionType.NoContent) return 0;
            // PV, SV and DEV types for either channel follow the scale decimal point: scale 2 with
            // Pv1 gives 2, and an unset scale gives 0. Every other non-empty type falls through to
            // a fixed 1.
            switch (t)
            {
                case TransmissionType.Pv1:
                case TransmissionType.Pv2:
                case TransmissionType.Sv1:
                case TransmissionType.Sv2:
                case TransmissionType.Dev1:
                case TransmissionType.Dev2:
                    if (!ScaleDecimalPoint.HasValue) return 0;
                    return ScaleDecimalPoint.Value;
            }
            return 1;
        }
        /// <summary>
        /// スケールの小数点以下桁数+1の値を返します
        /// </summary>
        /// <returns></returns>
        private int GetScaleDecimalPlacePlus1()
        {
            // Adds one to the scale and caps it at 4, so scale 1 gives 2 and scale 3 or more gives
            // 4. An unset scale gives 0, not 1.
            return ScaleDecimalPoint.HasValue ?
                (((ScaleDecimalPoint.Value + 1) > 4) ? 4 : ScaleDecimalPoint.Value + 1) : 0;
        }
        /// <summary>
        /// スケールの小数点以下桁数+2の値を返します
        /// </summary>
        /// <returns></returns>
        private int GetScaleDecimalPlacePlus2()
        {
            // Works like the plus-one helper with an offset of two: scale 1 gives 3, scale 2 or
            // more gives 4, and unset gives 0.
            return ScaleDecimalPoint.HasValue ?
                (((ScaleDecimalPoint.Value + 2) > 4) ? 4 : ScaleDecimalPoint.Value + 2) : 0;
        }

        /// <summary>
        /// 指定されたチャンネルに対応する、リニアライズ入力または手動操作入力の小数点位置を返します。
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public int GetLinearizeVoltage(int ch)
        {
            // Ignores ScaleDecimalPoint and depends only on the channel's input range; a missing
            // or null entry gives 0.
            if (!InputRanges.ContainsKey(ch)) return 0;
            var t = InputRanges[ch];
            if (!t.HasValue) return 0;
            // The plain, USER1 and USER2 variants map alike. 10, 20 and 50 mV, 0-20 mA and 10 V
            // give 2, while 100 mV and 5 V give 1. Any range not listed here falls through to 1.
            switch (t)
            {
                case InputRange.PlusMinus10mV:
                case InputRange.PlusMinus20mV:
                case InputRange.PlusMinus50mV:
                case InputRange.Zero20mA:
                case InputRange.PlusMinus10V:
                    return 2;
                case InputRange.PlusMinus100mV:
                case InputRange.PlusMinus5V:
                    return 1;
                case InputRange.PlusMinus10mVUSER1:
                case InputRange.PlusMinus20mVUSER1:
                case InputRange.PlusMinus50mVUSER1:
                case InputRange.Zero20mAUSER1:
                case InputRange.PlusMinus10VUSER1:
                    return 2;
                case InputRange.PlusMinus100mVUSER1:
                case InputRange.PlusMinus5VUSER1:
                    return 1;
                case InputRange.PlusMinus10mVUSER2:
                case InputRange.PlusMinus20mVUSER2:
                case InputRange.PlusMinus50mVUSER2:
                case InputRange.Zero20mAUSER2:
                case InputRange.PlusMinus10VUSER2:
                    return 2;
                case InputRange.PlusMinus100mVUSER2:
                case InputRange.PlusMinus5VUSER2:
                    return 1;
            }
            return 1;
        }
        /// <summary>
        /// デッドバンドの小数点位置を返します
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public int GetAlarmDeadBand(int level)
        {
            // Keyed by alarm level, not by channel. An unset scale, a missing level or a null
            // alarm type each give 0, checked in that order.
            if (!ScaleDecimalPoint.HasValue) return 0;
            if (!AlarmTypes.ContainsKey(level)) return 0;
            var t = AlarmTypes[level];
            if (!t.HasValue) return 0;

            // Types for which IsPvChangeMinOrMax is true get two places beyond the scale, others
            // get one, and the result is capped at 4. With scale 3 that gives 5, capped to 4, for
            // such a type and 4 for the rest; with scale 1 it gives 3 or 2.
            int deadBand = t.IsPvChangeMinOrMax() ? ScaleDecimalPoint.Value + 2 :
                                                    ScaleDecimalPoint.Value + 1;
            deadBand = (deadBand > 4) ? 4 : deadBand;
            return deadBand;
        }
        /// <summary>
        /// 警報設定値の小数点位置を返します
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public int GetSettingAlarmValue(int level)
        {
            // The unset-scale check runs first, so even a type matching IsMvMinOrMax gives 0 when
            // no scale is set.
            if (!ScaleDecimalPoint.HasValue) return 0;
            if (!AlarmTypes.ContainsKey(level)) return 0;
            var t = AlarmTypes[level];
            if (!t.HasValue) return 0;

            // Types matching IsMvMinOrMax use a fixed 1 whatever the scale.
            if (t.IsMvMinOrMax()) return 1;

            // One place fewer than GetAlarmDeadBand for the same type: scale+1 when
            // IsPvChangeMinOrMax is true, otherwise the scale itself, capped at 4. Scale 2 gives 3
            // or 2.
            int deadBand = t.IsPvChangeMinOrMax() ? ScaleDecimalPoint.Value + 1 :
                                                    ScaleDecimalPoint.Value;
            deadBand = (deadBand > 4) ? 4 : deadBand;
            return deadBand;
        }
        /// <summary>
        /// Pを返します
        /// </summary>
        public int P { get { return 1; } }
        /// <summary>
        /// ARw値を返します
        /// </summary>
        public int ARW { get { return 1; } }
        /// <summary>
        /// PID不感帯を返します
        /// </summary>
        public int PIDDeadBand { get { return 1; } }
        /// <summary>
        /// 出力スケールを返します
        /// </summary>
        public int OutputScale { get { return 1; } }
        /// <summary>
        /// 出力リミッタを返します
        /// </summary>
        public int OutputLimit { get { return 1; } }
        /// <summary>
        /// 出力変化率制限を返します
        /// </summary>
        public int OutputVariationLimit { get { return 2; } }
        /// <summary>
        /// PID出力プリセットを返します
        /// </summary>
        public int PIDOutputPreset { get { return 1; } }
        /// <summary>
        /// ステップレートを返します
        /// </summary>
        public int StepRate
        {
            // Two places beyond the scale, capped at 4, or 0 when the scale is unset.
            get { return GetScaleDecimalPlacePlus2(); }
        }

        /// <summary>
        /// PV異常時出力を返します
        /// </summary>
        public int PvErrorOutput { get { return 1; } }
        /// <summary>
        /// バーンアウト時出力を返します
        /// </summary>
        public int BurnOutOutput { get { return 1; } }
        /// <summary>
        /// 演算器異常時出力を返します
        /// </summary>
        public int AbnormalCPUOutput { get { return 1; } }
        /// <summary>
        /// HCギャップを返します
        /// </summary>
        public int HCGap { get { return 1; } }
        /// <summary>
        /// HC不感帯を返します
        /// </summary>
        public int HCDeadBand { get { return 1; } }
        /// <summary>
        /// 冷却比例帯の冷却側の値を返します
        /// </summary>
        public int CoolPCoefficient { get { return 2; } }
        /// <summary>
        /// 冷却比例帯の冷却側のSplitの値を返します
        /// </summary>
        public int Split { get { return 1; } }
        /// <summary>
        /// FB比例帯を返します
        /// </summary>
        public int FB { get { return 1; } }
        /// <summary>
        /// FB不感帯を返します
        /// </summary>
        public int FBDeadBand { get { return 1; } }
        /// <summary>
        /// オープンループ検出時間を返します
        /// </summary>
        public int OpenLoop { get { return 1; } }


        /// <summary>
        /// 一次調節計演算定数Aを返します
        /// </summary>
        public int PrimaryControllerConstantA { get { return 2; } }
        /// <summary>
        /// 一次調節計演算定数Bを返します
        /// </summary>
        public int PrimaryControllerConstantB { get { return 1; } }
        /// <summary>
        /// 一次調節計演算定数Cを返します
        /// </summary>
        public int PrimaryControllerConstantC { get { return 2; } }
        /// <summary>
        /// デジタルフィルタを返します
        /// </summary>
        public int DigitalFilter { get { return 1; } }
        /// <summary>
        /// 質量流量演算SVを返します
        /// </summary>
        public int MassFlowSv { get { return 1; } }
        /// <summary>
        /// 積算量状態監視出力信号値を返します
        /// </summary>
        public int OutputValue { get { return 1; } }
        /// <summary>ステップ値</summary>
        public int CircleStepValue => 2;

        /// <summary>
        /// 二系統切替演算SVを返します
        /// </summary>
        public int TwoInputsChangeChangeSV
        {
            get
            {
                // Returns the scale decimal point unchanged, or 0 when it is unset. Scale, ZoneSv,
                // ATSv and the other scale-only members below follow the same rule.
                return ScaleDecimalPoint.HasValue ?
                    ScaleDecimalPoint.Value : 0;
            }
        }
        /// <summary>
        /// スケール小数点位置を返します
        /// </summary>
        public int Scale
        {
            get
            {
                // Gives the same value as TwoInputsChangeChangeSV.
                return ScaleDecimalPoint.HasValue ?
                    ScaleDecimalPoint.Value : 0;
            }
        }
        /// <summary>
        /// 二系統切替演算DeadBandを返します
        /// </summary>
        public int TwoInputsChangeDedBand { get { return ExtensionOfDeviceType.IsDP2000GSeries(DeviceType) ? GetScaleDecimalPlacePlus1() : 1; } }
        /// <summary>
        /// 二系統切替演算PV変化速度を返します
        /// </summary>
        public int TwoInputsChangePVVariationLimit
        {
            get
            {
                // Device types outside the DP2000G series get a fixed 2 before the scale is read,
                // so an unset scale gives 0 only for DP2000G-series devices.
                if (!ExtensionOfDeviceType.IsDP2000GSeries(DeviceType)) return 2;

                if (!ScaleDecimalPoint.HasValue) return 0;
                // Caps at 3 instead of the 4 used by the helpers, so scale 2 gives 3 and scale 3
                // gives 4, capped to 3.
                var t = ScaleDecimalPoint.Value + 1;
                var x = (t > 3) ? 3 : t;
                return x;
            }
        }
        /// <summary>
        /// 二系統切替演算彼方許容偏差を返します
        /// </summary>
        public int TwoInputsChangeRangeOfError { get { return ExtensionOfDeviceType.IsDP2000GSeries(DeviceType) ? GetScaleDecimalPlacePlus1() : 1; } }
        /// <summary>
        /// ゾーンSVを返します
        /// </summary>
        public int ZoneSv { get { return ScaleDecimalPoint.HasValue ? ScaleDecimalPoint.Value : 0; } }
        /// <summary>
        /// AT基準SVを返します
        /// </summary>
        public int ATSv { get { return ScaleDecimalPoint.HasValue ? ScaleDecimalPoint.Value : 0; } }
        /// <summary>
        /// センサバイアスを返します
        /// </summary>
        public int SensorBias { get { return GetScaleDecimalPlacePlus1(); } }
        /// <summary>
        /// センサーバイアスポイントを返します
        /// </summary>
        public int SensorBiasPoint { get { return ScaleDecimalPoint ?? 0; } }
        /// <summary>
        /// リニアライズ入力を返します
        /// </summary>
        public int LinearizeValue { get { return ScaleDecimalPoint ?? 0; } }
        /// <summary>
        /// 保証ソーク時間を返します
        /// </summary>
        public int GuaranteeSoak { get { return ScaleDecimalPoint ?? 0; } }

        /// <summary>
        /// 通信ScaleLo,,ScaleHiを返します
        /// </summary>
        public int TransMissionScale { get { return ScaleDecimalPoint ?? 0; } }

        /// <summary>
        /// プログラム制御のStartSVを返します
        /// </summary>
        public int StartSv { get { return ScaleDecimalPoint ?? 0; } }

        /// <summary>
        /// プログラム制御のStepSVを返します
        /// </summary>
        public int StepSv { get { return ScaleDecimalPoint ?? 0; } }

        /// <summary> プログラム制御のResetSVを返します </summary>
        public int ResetSv => ScaleDecimalPoint ?? 0;
    }
}
