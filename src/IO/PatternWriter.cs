/*
 * Serializes one numbered pattern from a ParameterStore into a DPG pattern file. Write refreshes
 * that pattern's PC-side software info, then fills a FileMapBuilder through BuildFileMap and hands
 * it, with the pattern's cryptogram code, to the base class WriteInternal. BuildFileMap adds the
 * shared header sections (file creation, DPG side, PC side), then pattern management, pattern
 * basics and per-step data. Dump builds the same map without refreshing software info and returns
 * it as numbered text lines. Decimal formats come from the store's decimal context for the
 * writer's DeviceType.
 */
using System.Linq;
using MileNix.Linq;

namespace MileNix.IO
{
    public class PatternWriter : DPGFileWriter
    {
        public PatternWriter(DeviceType deviceType)
            : base(deviceType)
        {
        }

        /// <summary>
        /// patternNumber indexes store.PatternFileInfos directly and is also the value written into
        /// the pattern management section.
        /// </summary>
        public void Write(string filePath, ParameterStore store, int patternNumber)
        {
            System.Diagnostics.Trace.WriteLine(filePath);

            // The version and update time are refreshed here, before the map is built, so
            // BuildPCSideInfo picks up the running assembly's values.
            store.PatternFileInfos[patternNumber].PCSideInfo.UpdateSoftwareInfo();

            var builder = new FileMapBuilder();
            BuildFileMap(builder, store, patternNumber);
            // The cryptogram code comes from the same pattern's FileCreationInfo written into the
            // map.
            WriteInternal(filePath, builder, store.PatternFileInfos[patternNumber].FileCreationInfo.CryptogramCode);
        }

        void BuildFileMap(FileMapBuilder builder, ParameterStore store, int patternNumber)
        {
            BuildFileCreationInfo(builder, store.PatternFileInfos[patternNumber]);
            BuildDPGSideInfo(builder, store.PatternFileInfos[patternNumber]);
            BuildPCSideInfo(builder, store.PatternFileInfos[patternNumber]);
            BuildPatternManagement(builder, store, patternNumber);
            BuildPatternBasics(builder, store, patternNumber);
            BuildSteps(builder, store, patternNumber);
        }
        void BuildPatternManagement(FileMapBuilder builder, ParameterStore store, int patternNumber)
        {
            var sheet = 4;
            builder.Append(sheet, 2, patternNumber);
            // The used-step count written here is the same value that limits how many steps
            // BuildSteps emits.
            builder.Append(sheet, 3, store.GetUsedSteps(patternNumber));
        }
        void BuildPatternBasics(FileMapBuilder builder, ParameterStore store, int patternNumber)
        {
            var sheet = 5;
            var dc = store.ToDecimalContxt(DeviceType);
            // Each decimal value is written with the matching format from the decimal context.
            // Index 11 always gets a constant zero, whatever the store holds.
            builder
                .Append(sheet, 2, store.GetStartTypeSelection(patternNumber))
                .Append(sheet, 3, store.GetPatternSettingType(patternNumber))
                .Append(sheet, 4, store.GetEndMode1(patternNumber))
                .Append(sheet, 5, store.GetEndMode2(patternNumber))
                .Append(sheet, 6, store.GetPatternLink(patternNumber))
                .Append(sheet, 7, store.GetStartSv(patternNumber), dc.StartSv.ToDecimalFormat(), 7)
                .Append(sheet, 8, store.GetOutputValue1(patternNumber), dc.OutputValue.ToDecimalFormat(), 5)
                .Append(sheet, 9, store.GetOutputValue2(patternNumber), dc.OutputValue.ToDecimalFormat(), 5)
                .Append(sheet, 10, store.GetResetSv(patternNumber), dc.ResetSv.ToDecimalFormat(), 7)
                .Append(sheet, 11, new float?(0f))
                .Append(sheet, 12, store.GetEndStepSv(patternNumber), dc.StepSv.ToDecimalFormat(), 7);
        }
        void BuildSteps(FileMapBuilder builder, ParameterStore store, int patternNumber)
        {
            // The count is nullable, but Take uses .Value, so a null count throws
            // InvalidOperationException and no steps are written.
            int? useSteps = store.GetUsedSteps(patternNumber);
            var dc = store.ToDecimalContxt(DeviceType);
            // At most 199 steps are emitted. Step n starts at first index 6 + 4×(n−1) and uses
            // four consecutive first indices. For example, step 1 uses 6 to 9 and step 2 uses 10
            // to 13.
            Enumerable.Range(0, 199)
                .Take(useSteps.Value)
                .Select(o => new { Step = o + 1, StartRow = 6 + (o * 4) })
                .ForEach(o =>
                    {
                        int startRow = o.StartRow;
                        int row1 = o.StartRow + 1;
                        int row2 = o.StartRow + 2;
                        int row3 = o.StartRow + 3;
                        builder
                            .Append(startRow, 2, o.Step)
                            .Append(startRow, 3, o.Step <= useSteps);

                        builder
                            .Append(row1, 2, store.GetPIDNo1(patternNumber, o.Step))
                            .Append(row1, 3, store.GetPIDNo2(patternNumber, o.Step))
                            .Append(row1, 4, store.GetOutputScaleNo1(patternNumber, o.Step))
                            .Append(row1, 5, store.GetOutputScaleNo2(patternNumber, o.Step))
                            .Append(row1, 6, store.GetOutputLimitNo1(patternNumber, o.Step))
                            .Append(row1, 7, store.GetOutputLimitNo2(patternNumber, o.Step))
                            .Append(row1, 8, store.GetOutputVariationLimitNo1(patternNumber, o.Step))
                            .Append(row1, 9, store.GetOutputVariationLimitNo2(patternNumber, o.Step))
                            .Append(row1, 10, store.GetSensorBiasNo1(patternNumber, o.Step))
                            .Append(row1, 11, store.GetSensorBiasNo2(patternNumber, o.Step))
                            .Append(row1, 12, store.GetGuaranteeSoakNo(patternNumber, o.Step))
                            .Append(row1, 13, store.GetWaitingTimeAlarmNo(patternNumber, o.Step))
                            .Append(row1, 14, store.GetEventNoBasics(patternNumber, o.Step))
                            .Append(row1, 15, store.GetEventNoEnhanced(patternNumber, o.Step))
                            .Append(row1, 16, store.GetMassFlowSvNo(patternNumber, o.Step));

                        // Writes 28 TS numbers for the step: number 1 goes to column 2 and number
                        // 28 to column 29.
                        Enumerable.Range(0, 28)
                            .Select(t => new { Number = t + 1, Column = 2 + t })
                            .ForEach(t => builder.Append(row2, t.Column, store.GetTSNo(patternNumber, o.Step, t.Number)));

                        // The last index of the block holds repeat, SV, time, rate and circle
                        // value, and the decimal values use their context formats.
                        builder
                            .Append(row3, 2, store.GetStepRepeat(patternNumber, o.Step))
                            .Append(row3, 3, store.GetStepSv(patternNumber, o.Step), dc.StepSv.ToDecimalFormat(), 7)
                            .Append(row3, 4, store.GetStepTime(patternNumber, o.Step))
                            .Append(row3, 5, store.GetStepRate(patternNumber, o.Step), dc.StepRate.ToDecimalFormat(), 7)
                            .Append(row3, 6, store.GetCircleStepValue(patternNumber, o.Step), dc.CircleStepValue.ToDecimalFormat(), 6);
                    });
        }

        /// <summary>
        /// Since UpdateSoftwareInfo is not called here, the dumped PC-side info is whatever was
        /// last stored. Output lines are numbered from 1.
        /// </summary>
        public string Dump(ParameterStore store, int number)
        {
            var builder = new FileMapBuilder();
            BuildFileMap(builder, store, number);
            return builder.BuildRowString().Select((s, i) => string.Format("{0}: {1}", i + 1, s)).Join(System.Environment.NewLine);
        }
    }

}
