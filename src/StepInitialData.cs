/*
 * Builds the default step values: one StepData for step 1 and one shared by every later step. The
 * constructor creates both with all fields null, and BuildWith fills them and returns the same
 * instance. Step 1 gets 1 for every number-selection field, while later steps get 0 for them. Both
 * get zero for setpoint, time, rate and circular value, 255 for the repeat count, and 31 for TS
 * numbers 1 to 28.
 */
using System;
using System.Linq;

using MileNix.Linq;

namespace MileNix
{
    /// <summary>
    /// 各ステップの初期値を保持するクラスです。各パラメータ値はNULL許容型で初期化します。
    /// </summary>
    public class StepInitialData
    {
        /// <summary>
        /// 各パラメータ値はNULL許容型で初期化します。
        /// </summary>
        public StepInitialData()
        {
            // Both objects exist from construction, so BuildWith can assign into them directly; if
            // either property is later set to null, BuildWith throws.
            Step1 = new StepData();
            Step2Later = new StepData();
        }

        /// <summary>
        /// ステップ1の初期値です。
        /// </summary>
        public StepData Step1 { get; set; }

        /// <summary>
        /// ステップ2以降の初期値です。
        /// </summary>
        public StepData Step2Later { get; set; }

        /// <summary>
        /// それぞれのステップの初期値を新たに設定します。
        /// </summary>
        /// <returns></returns>
        public StepInitialData BuildWith()
        {
            // The two builders touch separate objects, so their order does not matter. Each one
            // overwrites every field, so calling BuildWith again also resets values changed since.
            Step1Build();
            Step2LaterBuild();
            return this;
        }

        #region Builder Method

        /// <summary>
        /// ステップ1の初期値を新規設定します。
        /// </summary>
        private void Step1Build()
        {
            Step1.StepSV = 0;
            Step1.StepTime = 0;
            Step1.StepRate = 0;
            Step1.StepRepeat = 255;
            Step1.CircleStepValue = 0;
            Step1.PIDNo1 = 1;
            Step1.EventNoBasics = 1;
            Step1.EventNoEnhanced = 1;
            Step1.OutputScaleNo1 = 1;
            Step1.OutputLimitNo1 = 1;
            Step1.OutputVariationLimitNo1 = 1;
            Step1.SensorBiasNo1 = 1;
            Step1.GuaranteeSoakNo = 1;
            Step1.WaitingTimeAlarmNo = 1;
            Step1.MassFlowSvNo = 1;
            Step1.PIDNo2 = 1;
            Step1.OutputScaleNo2 = 1;
            Step1.OutputLimitNo2 = 1;
            Step1.OutputVariationLimitNo2 = 1;
            Step1.SensorBiasNo2 = 1;
            // Writes the same 28 TS keys, 1 to 28, that the StepData constructor initialises to
            // null.
            Sequence.ForEach(Enumerable.Range(1, 28),
                o => Step1.TSCollection[o] = 31);
        }

        /// <summary>
        /// ステップ2以降の初期値を新規設定します。
        /// </summary>
        private void Step2LaterBuild()
        {
            Step2Later.StepSV = 0;
            Step2Later.StepTime = 0;
            Step2Later.StepRate = 0;
            Step2Later.StepRepeat = 255;
            Step2Later.CircleStepValue = 0;
            Step2Later.PIDNo1 = 0;
            Step2Later.EventNoBasics = 0;
            Step2Later.EventNoEnhanced = 0;
            Step2Later.OutputScaleNo1 = 0;
            Step2Later.OutputLimitNo1 = 0;
            Step2Later.OutputVariationLimitNo1 = 0;
            Step2Later.SensorBiasNo1 = 0;
            Step2Later.GuaranteeSoakNo = 0;
            Step2Later.WaitingTimeAlarmNo = 0;
            Step2Later.MassFlowSvNo = 0;
            Step2Later.PIDNo2 = 0;
            Step2Later.OutputScaleNo2 = 0;
            Step2Later.OutputLimitNo2 = 0;
            Step2Later.OutputVariationLimitNo2 = 0;
            Step2Later.SensorBiasNo2 = 0;
            Sequence.ForEach(Enumerable.Range(1, 28),
                o => Step2Later.TSCollection[o] = 31);
        }

        #endregion
    }
}
