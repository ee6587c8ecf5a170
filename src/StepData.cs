using System;
using System.Linq;

using MileNix.Linq;

namespace MileNix
{
    /// <summary>
    /// ステップ番号毎の各設定値を保持するクラスです。
    /// </summary>
    public class StepData
    {
        /// <summary>
        /// 各プロパティ値をNULLで初期化します。
        /// </summary>
        public StepData()
        {
            // Null marks a field as unset, which is different from a value of 0.
            StepSV = null;
            StepTime = null;
            StepRate = null;
            StepRepeat = null;
            CircleStepValue = null;
            PIDNo1 = null;
            EventNoBasics = null;
            EventNoEnhanced = null;
            OutputScaleNo1 = null;
            OutputLimitNo1 = null;
            OutputVariationLimitNo1 = null;
            SensorBiasNo1 = null;
            GuaranteeSoakNo = null;
            WaitingTimeAlarmNo = null;
            MassFlowSvNo = null;
            PIDNo2 = null;
            OutputScaleNo2 = null;
            OutputLimitNo2 = null;
            OutputVariationLimitNo2 = null;
            SensorBiasNo2 = null;
            // A new collection is created for each instance, so separate StepData objects never
            // share TS values.
            TSCollection = new TSCollection();
            // Pre-creates TS keys 1..28 with null so every TS number is present even before any
            // value is assigned.
            Sequence.ForEach(Enumerable.Range(1, 28),
                o => TSCollection[o] = null);
        }

        /// <summary>
        /// SV 値を取得または設定します。
        /// </summary>
        public float? StepSV { get; set; }

        /// <summary>
        /// ステップ時間 を取得または設定します。
        /// </summary>
        public int? StepTime { get; set; }

        /// <summary>
        /// 制御データ変化率 を取得または設定します。
        /// </summary>
        public float? StepRate { get; set; }

        /// <summary>
        /// ステップ繰り返し回数を取得または設定します。
        /// </summary>
        public int? StepRepeat { get; set; }

        /// <summary>
        /// サーキュラステップの値を取得または設定します。
        /// </summary>
        public float? CircleStepValue { get; set; }

        /// <summary>
        /// PID 番号を取得または設定します。
        /// </summary>
        public int? PIDNo1 { get; set; }

        /// <summary>
        /// イベント番号を取得または設定します。
        /// </summary>
        public int? EventNoBasics { get; set; }

        /// <summary>
        /// 拡張イベント番号を取得または設定します。
        /// </summary>
        public int? EventNoEnhanced { get; set; }

        /// <summary>
        /// MV 出力1のスケール番号を取得または設定します。
        /// </summary>
        public int? OutputScaleNo1 { get; set; }

        /// <summary>
        /// MV 出力1のリミット番号を取得または設定します。
        /// </summary>
        public int? OutputLimitNo1 { get; set; }

        /// <summary>
        /// MV 出力1の速度制限を取得または設定します。
        /// </summary>
        public int? OutputVariationLimitNo1 { get; set; }

        /// <summary>
        /// PV 入力1の補正を取得または設定します。
        /// </summary>
        public int? SensorBiasNo1 { get; set; }

        /// <summary>
        /// 安定状態保証を取得または設定します。
        /// </summary>
        public int? GuaranteeSoakNo { get; set; }

        /// <summary>
        /// 待ち時間アラームを取得または設定します。
        /// </summary>
        public int? WaitingTimeAlarmNo { get; set; }

        /// <summary>
        /// 質量流量SVを取得または設定します。
        /// </summary>
        public int? MassFlowSvNo { get; set; }

        /// <summary>
        /// PID 番号を取得または設定します。
        /// </summary>
        public int? PIDNo2 { get; set; }

        /// <summary>
        /// MV 出力2のスケール番号を取得または設定します。
        /// </summary>
        public int? OutputScaleNo2 { get; set; }

        /// <summary>
        /// MV 出力2のリミット番号を取得または設定します。
        /// </summary>
        public int? OutputLimitNo2 { get; set; }

        /// <summary>
        /// MV 出力2の速度制限を取得または設定します。
        /// </summary>
        public int? OutputVariationLimitNo2 { get; set; }

        /// <summary>
        /// PV 入力2の補正を取得または設定します。
        /// </summary>
        public int? SensorBiasNo2 { get; set; }

        /// <summary>
        /// TS値を取得または設定します。
        /// </summary>
        public TSCollection TSCollection { get; set; }
    }
}
