/*
 * Holds the initial values of the pattern-common settings as nullable fields. The constructor
 * leaves every field null, and BuildWith overwrites all of them from a ParameterStore, always
 * reading the Step1 section. Selection-type values are passed through ToNullableInt, while
 * setpoint and output values are taken as floats. BuildWith returns the same instance, so it can
 * be chained right after construction.
 */
using MileNix.Linq;

namespace MileNix
{
    /// <summary>
    /// パターン共通部の初期値を保持するクラスです。
    /// </summary>
    public class PatternCommonInitialData
    {
        /// <summary>
        /// 各プロパティ値をNULLで初期化します。
        /// </summary>
        public PatternCommonInitialData()
        {
            // Null marks a value that has not been read yet; each field stays null until BuildWith
            // runs or a setter is used.
            StepNum = null;
            StartType = null;
            StartSV = null;
            PatternSettingType = null;
            PatternLink = null;
            EndMode1 = null;
            OutputValue1 = null;
            EndMode2 = null;
            OutputValue2 = null;
            ResetSv = null;
        }

        /// <summary>
        /// ステップ数です。
        /// </summary>
        public int? StepNum { get; set; }

        /// <summary>
        /// スタートタイプです。
        /// </summary>
        public int? StartType { get; set; }

        /// <summary>
        /// スタートタイプ、制御パラメータ1の初期値です。
        /// </summary>
        public float? StartSV { get; set; }

        /// <summary>
        /// パターン演算使用時の演算方式です。
        /// </summary>
        public int? PatternSettingType { get; set; }

        /// <summary>
        /// パターン終了時の動作です。
        /// </summary>
        public int? PatternLink { get; set; }

        /// <summary>
        /// パターンエンドモード1です。
        /// </summary>
        public int? EndMode1 { get; set; }

        /// <summary>
        /// パターン終了時に設定する制御データ1です。<br/>
        ///パターンエンドモード１が「ステップ変化率無効」時に使用します。
        /// </summary>
        public float? OutputValue1 { get; set; }

        /// <summary>
        /// パターンエンドモード２です
        /// </summary>
        public int? EndMode2 { get; set; }

        /// <summary>
        /// パターン終了時に設定する制御データ２です。<br/>
        ///パターンエンドモード２が「ステップ変化率無効」時に使用します。
        /// </summary>
        public float? OutputValue2 { get; set; }

        /// <summary>
        /// リセット時の制御パラメータ１の値です。
        /// </summary>
        public float? ResetSv { get; set; }

        /// <summary>
        /// 現在のパラメータ値の状態でクラス内に値をセットします。
        /// </summary>
        /// <returns></returns>
        public PatternCommonInitialData BuildWith(ParameterStore param)
        {
            // Every value comes from DeviceSection.Step1, so calling BuildWith again after the
            // parameters change replaces all ten fields with the current state.
            this.StepNum = param.GetUsedSteps(DeviceSection.Step1);
            this.StartType = param.GetStartTypeSelection(DeviceSection.Step1).ToNullableInt();
            // The start setpoint is the Step1 plot at index 0.
            this.StartSV = param.GetPlotSv(DeviceSection.Step1, 0);
            this.PatternSettingType = param.GetPatternSettingType(DeviceSection.Step1).ToNullableInt();
            this.PatternLink = param.GetPatternLink(DeviceSection.Step1).ToNullableInt();
            this.EndMode1 = param.GetEndMode1(DeviceSection.Step1).ToNullableInt();
            this.OutputValue1 = param.GetOutputValue1(DeviceSection.Step1);
            this.EndMode2 = param.GetEndMode2(DeviceSection.Step1).ToNullableInt();
            this.OutputValue2 = param.GetOutputValue2(DeviceSection.Step1);
            this.ResetSv = param.GetResetSv(DeviceSection.Step1);
            // Returning this lets a caller write new PatternCommonInitialData().BuildWith(param)
            // in one expression.
            return this;
        }
    }
}
