/*
 * Turns a ParameterStore into a grid of cells addressed by row and column, then hands that grid to
 * the base DPGFileWriter, which writes it to a file with the store's cryptogram code. Write and
 * Dump both fill a new FileMapBuilder through BuildFileMap, which calls one Build method per
 * section. Each section puts its values at fixed rows and columns, and channel 1 and channel 2
 * variants sit at separate rows. Most numeric values go in with a decimal format from the store's
 * ToDecimalContxt for the current DeviceType, and some sections add or change cells by device
 * type. Dump renders the same grid as numbered text lines instead of writing a file.
 */
using System;
using System.Diagnostics;
using System.Linq;
using MileNix.Linq;

namespace MileNix.IO
{
    /// <summary>
    /// Has no fields of its own. The DeviceType handed to the base decides the formats and the
    /// device-specific cells in every section.
    /// </summary>
    public class ControlWriter : DPGFileWriter
    {
        /// <summary>
        /// The device type given here is read by every Build method through this.DeviceType.
        /// </summary>
        public ControlWriter(DeviceType deviceType)
            : base(deviceType)
        {

        }

        /// <summary>
        /// Writes the whole store to filePath. UpdateSoftwareInfo runs before the map is built, so
        /// the PC-side section picks up whatever it changes; calling it after BuildFileMap would
        /// leave that section with the old values.
        /// </summary>
        public void Write(string filePath, ParameterStore store)
        {
            // Only the target path is traced; none of the parameter values are.
            Trace.WriteLine(filePath);

            store.ControlFileInfo.PCSideInfo.UpdateSoftwareInfo();

            // A new builder is made on each call, so nothing carries over from an earlier write.
            var builder = new FileMapBuilder();
            this.BuildFileMap(builder, store);
            // The base writer gets the filled grid together with the cryptogram code from the
            // store's file-creation info.
            base.WriteInternal(filePath, builder, store.ControlFileInfo.FileCreationInfo.CryptogramCode);
        }

        /// <summary>
        /// Fills the grid section by section, and each section owns its own rows. Channel-specific
        /// sections take ch 1 or 2 to pick their row block. From BuildOperationStatus on, the
        /// blocks follow each other in call order without gaps, from row 4 up to row 188 at the end
        /// of the second linearize table.
        /// </summary>
        private void BuildFileMap(FileMapBuilder builder, ParameterStore store)
        {
            // The first three sections read only ControlFileInfo, not the rest of the store.
            this.BuildFileCreationInfo(builder, store.ControlFileInfo);
            this.BuildDPGSideInfo(builder, store.ControlFileInfo);
            this.BuildPCSideInfo(builder, store.ControlFileInfo);
            this.BuildOperationStatus(builder, store);
            this.BuildAT2(builder, store);
            this.BuildAT3(builder, store);
            this.BuildAT5(builder, store);
            this.BuildAT6(builder, store);

            // Channel 1 PID block: step rows 9-16, zone type row 17 and zone rows 18-25. Channel 2
            // repeats the same shape 17 rows lower, at rows 26-42.
            this.BuildPIDStep(builder, store, 1);
            this.BuildPIDZoneType(builder, store, 1);
            this.BuildPIDZone(builder, store, 1);

            this.BuildPIDStep(builder, store, 2);
            this.BuildPIDZoneType(builder, store, 2);
            this.BuildPIDZone(builder, store, 2);

            // Alarm levels 1-4 fill rows 43-54 and levels 5-8 fill rows 55-66, with the same
            // layout.
            this.BuildAlarmBasics(builder, store);
            this.BuildAlarmEnhanced(builder, store);

            // Row 67 comes first, then the channel 1 output block at rows 68-84 and the channel 2
            // block at rows 85-101.
            this.BuildOutputCommon(builder, store);

            this.BuildOutputStep(builder, store, 1);
            this.BuildOutputZoneType(builder, store, 1);
            this.BuildOutputZone(builder, store, 1);

            this.BuildOutputStep(builder, store, 2);
            this.BuildOutputZoneType(builder, store, 2);
            this.BuildOutputZone(builder, store, 2);

            // Control settings go on row 102 for channel 1 and row 103 for channel 2.
            this.BuildControl(builder, store, 1);
            this.BuildControl(builder, store, 2);

            this.BuildHC(builder, store);
            this.BuildCascade(builder, store);

            // Input and sensor bias rows interleave by channel: rows 106-107 for channel 1 and
            // rows 108-109 for channel 2.
            this.BuildInput(builder, store, 1);
            this.BuildSensorBias(builder, store, 1);

            this.BuildInput(builder, store, 2);
            this.BuildSensorBias(builder, store, 2);

            this.Build2InputsChange(builder, store);
            this.BuildCommon(builder, store);

            this.BuildTS(builder, store);
            this.BuildGuaranteeSoak(builder, store);
            this.BuildMassFlow(builder, store);

            // Transmission settings go on row 145 for channel 1 and row 146 for channel 2.
            this.BuildTransMission(builder, store, 1);
            this.BuildTransMission(builder, store, 2);

            this.BuildDI(builder, store);
            this.BuildDO(builder, store);

            // Each linearize table takes 20 rows: 149-168 for channel 1 and 169-188 for channel 2.
            this.BuildLinearizeTable(builder, store, 1);
            this.BuildLinearizeTable(builder, store, 2);
        }

        /// <summary>
        /// Puts six operation-status settings in row 4, columns 2 to 7, all without a format
        /// argument.
        /// </summary>
        private void BuildOperationStatus(FileMapBuilder builder, ParameterStore store)
        {
            const int row = 4;

            builder
                .Append(row, 2, store.GetProgramDriveType())
                .Append(row, 3, store.GetPatternSelectionType())
                .Append(row, 4, store.GetConstProgSwitching())
                .Append(row, 5, store.GetActionWhenThePowerSwitchIsTurnedOn())
                .Append(row, 6, store.GetPatternRepeat())
                .Append(row, 7, store.GetTimeSetaType());
        }

        /// <summary>
        /// Row 5 holds the start direction in column 2, then eight on/off and Sv pairs. For o = 0
        /// the pair is number 1 in columns 3 and 4; for o = 7 it is number 8 in columns 17 and 18,
        /// so the row ends at column 18.
        /// </summary>
        private void BuildAT2(FileMapBuilder builder, ParameterStore store)
        {
            const int row = 5;

            // Fetched once per section, so the same ATSv format applies to all eight Sv cells.
            var dc = store.ToDecimalContxt(this.DeviceType);
            builder.Append(row, 2, store.GetAT2StartDirection());

            Enumerable.Range(start: 0, count: 8)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        OnOffColumn = 3 + (2 * o),
                        SvColumn = 4 + (2 * o),
                    })
                    .ForEach(o => 
                    {
                        // On/off is written without a format; only the Sv gets the ATSv format and
                        // the trailing 7.
                        builder
                            .Append(row, o.OnOffColumn, store.GetAT2OnOff(o.Number))
                            .Append(
                                row,
                                o.SvColumn,
                                store.GetAT2Sv(o.Number), dc.ATSv.ToDecimalFormat(), 7);
                    });
        }

        /// <summary>
        /// Same layout as BuildAT2, but on row 6 and reading the AT3 getters.
        /// </summary>
        private void BuildAT3(FileMapBuilder builder, ParameterStore store)
        {
            const int row = 6;

            var dc = store.ToDecimalContxt(this.DeviceType);
            builder.Append(row, 2, store.GetAT3StartDirection());

            Enumerable.Range(start: 0, count: 8)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        OnOffColumn = 3 + (2 * o),
                        SvColumn = 4 + (2 * o),
                    })
                    .ForEach(o =>
                    {
                        builder
                            .Append(row, o.OnOffColumn, store.GetAT3OnOff(o.Number))
                            .Append(
                                row,
                                o.SvColumn,
                                store.GetAT3Sv(o.Number), dc.ATSv.ToDecimalFormat(), 7
                                );
                    });
        }

        /// <summary>
        /// Same layout as BuildAT2, but on row 7 and reading the AT5 getters.
        /// </summary>
        private void BuildAT5(FileMapBuilder builder, ParameterStore store)
        {

            const int row = 7;

            var dc = store.ToDecimalContxt(this.DeviceType);
            builder.Append(row, 2, store.GetAT5StartDirection());

            Enumerable.Range(start: 0, count: 8)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        OnOffColumn = 3 + (2 * o),
                        SvColumn = 4 + (2 * o),
                    })
                    .ForEach(o =>
                    {
                        builder
                            .Append(row, o.OnOffColumn, store.GetAT5OnOff(o.Number))
                            .Append(
                                row,
                                o.SvColumn,
                                store.GetAT5Sv(o.Number), dc.ATSv.ToDecimalFormat(), 7
                                );
                    });
        }

        /// <summary>
        /// Same layout as BuildAT2, but on row 8 and reading the AT6 getters.
        /// </summary>
        private void BuildAT6(FileMapBuilder builder, ParameterStore store)
        {
            const int row = 8;

            var dc = store.ToDecimalContxt(this.DeviceType);
            builder.Append(row, 2, store.GetAT6StartDirection());

            Enumerable.Range(start: 0, count: 8)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        OnOffColumn = 3 + (2 * o),
                        SvColumn = 4 + (2 * o),
                    })
                    .ForEach(o =>
                    {
                        builder
                            .Append(row, o.OnOffColumn, store.GetAT6OnOff(o.Number))
                            .Append(
                                row,
                                o.SvColumn,
                                store.GetAT6Sv(o.Number), dc.ATSv.ToDecimalFormat(), 7
                                );
                    });
        }

        private void BuildPIDStep(FileMapBuilder builder, ParameterStore store, int ch)
        {
            var startRow = ch == 1 ? 9 : 26;

            var dc = store.ToDecimalContxt(this.DeviceType);

            Enumerable.Range(start: 0, count: 8)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        Row = startRow + o,
                    })
                    .ForEach((o) =>
                        {
                            builder
                                .Append(o.Row, 2, store.GetStepP(ch, o.Number), dc.P.ToDecimalFormat(), 7)
                                .Append(o.Row, 3, store.GetStepI(ch, o.Number))
                                .Append(o.Row, 4, store.GetStepD(ch, o.Number))
                                .Append(o.Row, 5, store.GetStepARWH(ch, o.Number), dc.ARW.ToDecimalFormat(), 5)
                                .Append(o.Row, 6, store.GetStepARWL(ch, o.Number), dc.ARW.ToDecimalFormat(), 5)
                                .Append(o.Row, 7, store.GetStepPIDDeadBand(ch, o.Number), dc.PIDDeadBand.ToDecimalFormat(), 4)
                                .Append(o.Row, 8, store.GetStepPIDOutputPreset(ch, o.Number), dc.PIDOutputPreset.ToDecimalFormat(), 5);
                        });
        }

        /// <summary>
        /// Writes one row per channel, row 17 for ch 1 and row 34 otherwise. Column 2 is the zone
        /// type, and columns 3-9 hold zone Sv 1-7 (o = 6 gives number 7 at column 9). Column 10
        /// holds the device's total scale max in the Scale format.
        /// </summary>
        private void BuildPIDZoneType(FileMapBuilder builder, ParameterStore store, int ch)
        {
            int row = ch == 1 ? 17 : 34;

            var dc = store.ToDecimalContxt(this.DeviceType);

            builder.Append(row, 2, store.GetPIDZoneType(ch));

            Enumerable.Range(start: 0, count: 7)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        Column = 3 + o,
                    })
                    .ForEach(o =>
                    {
                        builder.Append(row, o.Column, store.GetPIDZoneSv(ch, o.Number), dc.ZoneSv.ToDecimalFormat(), 7);
                    });

            // GetTotalScaleMax takes only the device type and no channel, so both channels' rows
            // receive it from the same call.
            builder.Append(row, 10, store.GetTotalScaleMax(this.DeviceType), dc.Scale.ToDecimalFormat(), 7);
        }

        /// <summary>
        /// Same column layout as BuildPIDStep, but reading the zone getters into rows 18-25 for ch
        /// 1 or rows 35-42 otherwise.
        /// </summary>
        private void BuildPIDZone(FileMapBuilder builder, ParameterStore store, int ch)
        {

            int startRow = ch == 1 ? 18 : 35;

            var dc = store.ToDecimalContxt(this.DeviceType);

            Enumerable.Range(start: 0, count: 8)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        Row = startRow + o,
                    })
                    .ForEach((o) =>
                    {
                        builder
                            .Append(o.Row, 2, store.GetZoneP(ch, o.Number), dc.P.ToDecimalFormat(), 7)
                            .Append(o.Row, 3, store.GetZoneI(ch, o.Number))
                            .Append(o.Row, 4, store.GetZoneD(ch, o.Number))
                            .Append(o.Row, 5, store.GetZoneARWH(ch, o.Number), dc.ARW.ToDecimalFormat(), 5)
                            .Append(o.Row, 6, store.GetZoneARWL(ch, o.Number), dc.ARW.ToDecimalFormat(), 5)
                            .Append(o.Row, 7, store.GetZonePIDDeadBand(ch, o.Number), dc.PIDDeadBand.ToDecimalFormat(), 4)
                            .Append(o.Row, 8, store.GetZonePIDOutputPreset(ch, o.Number), dc.PIDOutputPreset.ToDecimalFormat(), 5);
                    });

        }

        /// <summary>
        /// Gives alarm levels 1-4 one row each, rows 43 to 46. Columns 2-7 hold kind, judgment
        /// condition, CH, dead band, delay and judgment time. Their setting values then fill an
        /// 8-by-4 block on the rows below.
        /// </summary>
        private void BuildAlarmBasics(FileMapBuilder builder, ParameterStore store)
        {
            var dc = store.ToDecimalContxt(this.DeviceType);

            Enumerable.Range(start: 0, count: 4)
                    .Select(o =>
                        new
                        {
                            Level = o + 1,
                            Row = 43 + o,
                        })
                        .ForEach((o) =>
                            {
                                // Column 3 is skipped in this chain; it is filled below from three
                                // separate flags.
                                builder
                                    .Append(o.Row, 2, store.GetAlarmKind(o.Level))
                                    .Append(o.Row, 4, store.GetAlarmCH(o.Level))
                                    .Append(o.Row, 5, store.GetAlarmDeadBand(o.Level), dc.GetAlarmDeadBand(o.Level).ToDecimalFormat(), 7)
                                    .Append(o.Row, 6, store.GetAlarmDelay(o.Level))
                                    .Append(o.Row, 7, store.GetAlarmJudgmentTime(o.Level));

                                var resetAction = store.GetAlarmResetAction(o.Level);
                                var latch = store.GetAlarmLatch(o.Level);
                                var wait = store.GetAlarmWait(o.Level);

                                // The condition is written only when all three flags are known. If
                                // any one of them is null, the whole cell is written as a null int
                                // rather than a partial bitmask.
                                if (resetAction.HasValue && latch.HasValue && wait.HasValue)
                                {
                                    // Bits 0, 2 and 3 carry reset action, latch and wait; bit 1 is
                                    // never set here. For example, reset true, latch false and
                                    // wait true give 1 + 8 = 9.
                                    var judgmentCondition = 0;
                                    judgmentCondition |= resetAction.Value ? 1 << 0 : 0 << 0;
                                    judgmentCondition |= latch.Value ? 1 << 2 : 0 << 2;
                                    judgmentCondition |= wait.Value ? 1 << 3 : 0 << 3;
                                    builder.Append(o.Row, 3, judgmentCondition);
                                }
                                else
                                {
                                    builder.Append(o.Row, 3, default(int?));
                                }
                            });

            // SelectMany pairs each of 8 numbers with each of 4 levels, giving 32 cells. Number
            // n+1 goes to row 47+n and level l+1 to column 2+l, so number 3 at level 2 is row 49,
            // column 3. The format is chosen per level from the context's GetSettingAlarmValue.
            Enumerable.Range(start: 0, count: 8)
                .SelectMany(
                    o => Enumerable.Range(start: 0, count: 4),
                    (n, l) => new
                        {
                            Number = n + 1,
                            Row = 47 + n,
                            Level = l + 1,
                            Column = 2 + l,
                        })
                        .ForEach((o) =>
                            {
                                builder.Append(o.Row, o.Column, store.GetSettingAlarmValue(o.Level, o.Number), RealNumberFormattable.ToDecimalFormat(dc.GetSettingAlarmValue(o.Level)), 7);
                            });
        }


        /// <summary>
        /// Handles levels 5-8 with the same layout as BuildAlarmBasics, one row each on rows 55-58.
        /// </summary>
        private void BuildAlarmEnhanced(FileMapBuilder builder, ParameterStore store)
        {
            var dc = store.ToDecimalContxt(this.DeviceType);

            Enumerable.Range(start: 0, count: 4)
                    .Select(o =>
                        new
                        {
                            Level = o + 5,
                            Row = 55 + o,
                        })
                        .ForEach((o) =>
                        {
                            builder
                                .Append(o.Row, 2, store.GetAlarmKind(o.Level))
                                .Append(o.Row, 4, store.GetAlarmCH(o.Level))
                                .Append(o.Row, 5, store.GetAlarmDeadBand(o.Level), RealNumberFormattable.ToDecimalFormat(dc.GetAlarmDeadBand(o.Level)), 7)
                                .Append(o.Row, 6, store.GetAlarmDelay(o.Level))
                                .Append(o.Row, 7, store.GetAlarmJudgmentTime(o.Level));

                            var resetAction = store.GetAlarmResetAction(o.Level);
                            var latch = store.GetAlarmLatch(o.Level);
                            var wait = store.GetAlarmWait(o.Level);

                            // Same rule as for levels 1-4: any null flag writes a null int to
                            // column 3.
                            if (resetAction.HasValue && latch.HasValue && wait.HasValue)
                            {
                                var judgmentCondition = 0;
                                judgmentCondition |= resetAction.Value ? 1 << 0 : 0 << 0;
                                judgmentCondition |= latch.Value ? 1 << 2 : 0 << 2;
                                judgmentCondition |= wait.Value ? 1 << 3 : 0 << 3;
                                builder.Append(o.Row, 3, judgmentCondition);
                            }
                            else
                            {
                                builder.Append(o.Row, 3, default(int?));
                            }
                        });

            // Level l+5 maps to column 2+l, so levels 5-8 use columns 2-5 just as levels 1-4 do,
            // here on rows 59-66. Number 8 at level 8 is row 66, column 5.
            Enumerable.Range(start: 0, count: 8)
                .SelectMany(
                    o => Enumerable.Range(start: 0, count: 4),
                    (n, l) => new
                    {
                        Number = n + 1,
                        Row = 59 + n,
                        Level = l + 5,
                        Column = 2 + l,
                    })
                        .ForEach(o =>
                            {
                                builder.Append(o.Row, o.Column, store.GetSettingAlarmValue(o.Level, o.Number), dc.GetSettingAlarmValue(o.Level).ToDecimalFormat(), 7);
                            });
        }

        /// <summary>
        /// Row 67 holds the output setting type, then the manual output limits for channels 1 and 2
        /// in columns 3 and 4, all without a format.
        /// </summary>
        private void BuildOutputCommon(FileMapBuilder builder, ParameterStore store)
        {
            const int row = 67;

            builder
                .Append(row, 2, store.GetOutputSettingType())
                .Append(row, 3, store.GetManualOutputLimit(1))
                .Append(row, 4, store.GetManualOutputLimit(2));
        }

        /// <summary>
        /// Writes eight step rows per channel: rows 68-75 for ch 1 and 85-92 otherwise. Columns 2-7
        /// hold output scale upper and lower, output limit upper and lower, and variation limit up
        /// and down. Each pair shares one format from the context.
        /// </summary>
        private void BuildOutputStep(FileMapBuilder builder, ParameterStore store, int ch)
        {
            var startRow = ch == 1 ? 68 : 85;

            var dc = store.ToDecimalContxt(this.DeviceType);

            Enumerable.Range(start: 0, count: 8)
                .Select(o =>
                        new
                        {
                            Number = o + 1,
                            Row = startRow + o,
                        })
                        .ForEach(
                        o =>
                        {
                            builder
                                .Append(o.Row, 2, store.GetStepOutputScaleUpperLimit(ch, o.Number), dc.OutputScale.ToDecimalFormat(), 5)
                                .Append(o.Row, 3, store.GetStepOutputScaleLowerLimit(ch, o.Number), dc.OutputScale.ToDecimalFormat(), 5)
                                .Append(o.Row, 4, store.GetStepOutputLimitUpperLimit(ch, o.Number), dc.OutputLimit.ToDecimalFormat(), 5)
                                .Append(o.Row, 5, store.GetStepOutputLimitLowerLimit(ch, o.Number), dc.OutputLimit.ToDecimalFormat(), 5)
                                .Append(o.Row, 6, store.GetStepVariationLimitUP(ch, o.Number), dc.OutputVariationLimit.ToDecimalFormat(), 6)
                                .Append(o.Row, 7, store.GetStepVariationLimitDW(ch, o.Number), dc.OutputVariationLimit.ToDecimalFormat(), 7);
                        }
                    );
        }

        /// <summary>
        /// Writes row 76 or 93 with the same shape as BuildPIDZoneType. Column 2 holds the output
        /// scale type, columns 3-9 hold zone Sv 1-7, and column 10 holds the device total scale
        /// max.
        /// </summary>
        private void BuildOutputZoneType(FileMapBuilder builder, ParameterStore store, int ch)
        {
            int row = ch == 1 ? 76 : 93;

            var dc = store.ToDecimalContxt(this.DeviceType);

            builder.Append(row, 2, store.GetOutputScaleType(ch));

            Enumerable.Range(start: 0, count: 7)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        Column = 3 + o,
                    })
                    .ForEach(o =>
                    {
                        builder.Append(row, o.Column, store.GetZoneSv(ch, o.Number), dc.ZoneSv.ToDecimalFormat(), 7);
                    });

            builder.Append(row, 10, store.GetTotalScaleMax(this.DeviceType), dc.Scale.ToDecimalFormat(), 7);
        }

        /// <summary>
        /// Zone counterpart of BuildOutputStep, on rows 77-84 for ch 1 or rows 94-101 otherwise.
        /// </summary>
        private void BuildOutputZone(FileMapBuilder builder, ParameterStore store, int ch)
        {
            var startRow = ch == 1 ? 77 : 94;

            var dc = store.ToDecimalContxt(this.DeviceType);

            Enumerable.Range(start: 0, count: 8)
                .Select(o =>
                        new
                        {
                            Number = o + 1,
                            Row = startRow + o,
                        })
                        .ForEach(
                        o =>
                        {
                            builder
                                .Append(o.Row, 2, store.GetZoneOutputScaleUpperLimit(ch, o.Number), dc.OutputScale.ToDecimalFormat(), 5)
                                .Append(o.Row, 3, store.GetZoneOutputScaleLowerLimit(ch, o.Number), dc.OutputScale.ToDecimalFormat(), 5)
                                .Append(o.Row, 4, store.GetZoneOutputLimitUpperLimit(ch, o.Number), dc.OutputLimit.ToDecimalFormat(), 5)
                                .Append(o.Row, 5, store.GetZoneOutputLimitLowerLimit(ch, o.Number), dc.OutputLimit.ToDecimalFormat(), 5)
                                .Append(o.Row, 6, store.GetZoneVariationLimitUP(ch, o.Number), dc.OutputVariationLimit.ToDecimalFormat(), 6)
                                .Append(o.Row, 7, store.GetZoneVariationLimitDW(ch, o.Number), dc.OutputVariationLimit.ToDecimalFormat(), 6);
                        }
                    );
        }

        /// <summary>
        /// Writes one row per channel: ch 1 uses row 102 and any other value uses row 103. Columns
        /// 2-6 are written without a format. Columns 7-10 hold PV upper and lower error output,
        /// burn-out output and abnormal CPU output, each with its own format.
        /// </summary>
        private void BuildControl(FileMapBuilder builder, ParameterStore store, int ch)
        {
            const int row = 102;
            const int row_ch2 = 103;

            var dc = store.ToDecimalContxt(this.DeviceType);

            builder
                .Append(ch == 1 ? row : row_ch2, 2, store.GetControlAlgorism(ch))
                .Append(ch == 1 ? row : row_ch2, 3, store.GetControlDirection(ch))
                .Append(ch == 1 ? row : row_ch2, 4, store.GetControlInterval(ch))
                .Append(ch == 1 ? row : row_ch2, 5, store.GetOnOffPulseInterval(ch))
                .Append(ch == 1 ? row : row_ch2, 6, store.GetOnOffPulseType(ch))
                .Append(ch == 1 ? row : row_ch2, 7, store.GetPvUpperErrorOutput(ch), dc.PvErrorOutput.ToDecimalFormat(), 5)
                .Append(ch == 1 ? row : row_ch2, 8, store.GetPvLowerErrorOutput(ch), dc.PvErrorOutput.ToDecimalFormat(), 5)
                .Append(ch == 1 ? row : row_ch2, 9, store.GetBurnOutOutput(ch), dc.BurnOutOutput.ToDecimalFormat(), 5)
                .Append(ch == 1 ? row : row_ch2, 10, store.GetAbnormalCPUOutput(ch), dc.AbnormalCPUOutput.ToDecimalFormat(), 5);
        }

        /// <summary>
        /// Row 104 holds nine cells in columns 2-10 for every device. FB zero and span share one
        /// format, and split direct and reverse share another.
        /// </summary>
        private void BuildHC(FileMapBuilder builder, ParameterStore store)
        {
            const int row = 104;

            var dc = store.ToDecimalContxt(this.DeviceType);
            
            builder
                .Append(row, 2, store.GetHeatAndCoolSelection())
                .Append(row, 3, store.GetHCGap(), dc.HCGap.ToDecimalFormat(), 4)
                .Append(row, 4, store.GetCoolPCoefficient(), dc.CoolPCoefficient.ToDecimalFormat(), 5)
                .Append(row, 5, store.GetSplitDirect(), dc.Split.ToDecimalFormat(), 4)
                .Append(row, 6, store.GetSplitReverse(), dc.Split.ToDecimalFormat(), 5)
                .Append(row, 7, store.GetFBZero(), dc.FB.ToDecimalFormat(), 5)
                .Append(row, 8, store.GetFBSpan(), dc.FB.ToDecimalFormat(), 5)
                .Append(row, 9, store.GetFBDeadBand(), dc.FBDeadBand.ToDecimalFormat(), 3)
                .Append(row, 10, store.GetFBServo());

            // DP3000G files leave column 11 of this row unwritten; other devices get the open loop
            // value there. It is the only formatted Append in this writer that passes no trailing
            // number.
            if (this.DeviceType != DeviceType.DP3000G)
            {
                builder.Append(row, 11, store.GetOpenLoop(), dc.OpenLoop.ToDecimalFormat());
            }
        }

        /// <summary>
        /// Row 105 uses columns 2-12. Cascade constants A-D and the two deviations use fixed format
        /// strings that do not depend on the device type. Primary controller constants A-C take
        /// their formats from the context.
        /// </summary>
        private void BuildCascade(FileMapBuilder builder, ParameterStore store)
        {
            const int row = 105;

            var dc = store.ToDecimalContxt(this.DeviceType);
            builder
                .Append(row, 2, store.GetCascadeOperation())
                .Append(row, 3, store.GetCascadeConstantA(), "0.00", 4)
                .Append(row, 4, store.GetCascadeConstantB(), "0.0", 5)
                .Append(row, 5, store.GetCascadeConstantC(), "0.00", 4)
                .Append(row, 6, store.GetCascadeConstantD(), "0.00", 4)
                .Append(row, 7, store.GetCascadeUpperDeviation(), "0.0", 7)
                .Append(row, 8, store.GetCascadeLowerDeviation(), "0.0", 7)
                .Append(row, 9, store.GetCascadePrimaryControllerOutputDirection())
                .Append(row, 10, store.GetPrimaryControllerConstantA(), dc.PrimaryControllerConstantA.ToDecimalFormat(), 4)
                .Append(row, 11, store.GetPrimaryControllerConstantB(), dc.PrimaryControllerConstantB.ToDecimalFormat(), 5)
                .Append(row, 12, store.GetPrimaryControllerConstantC(), dc.PrimaryControllerConstantC.ToDecimalFormat(), 4);
        }

        /// <summary>
        /// Writes row 106 for ch 1 and row 108 otherwise. Linear range zero and span take their
        /// decimal point from the context of the channel's input type. Linear scale min and max use
        /// the device's Scale format.
        /// </summary>
        private void BuildInput(FileMapBuilder builder, ParameterStore store, int ch)
        {
            var row = ch == 1 ? 106 : 108;

            var dc = store.ToDecimalContxt(this.DeviceType);
            // The input type is cast to a nullable InputRange before GetContext, so the context
            // comes from the same value written to column 2.
            var context = ((InputRange?)store.GetInputType(ch)).GetContext();
            // Column 10 stores the filter times ten as an int, truncating any remaining fraction,
            // so 1.5 becomes 15. A missing filter is written as a null int.
            var digitalFilter = store.GetDigitalFilter(ch);

            builder
                .Append(row, 2, store.GetInputType(ch))
                .Append(row, 3, store.GetRJ(ch))
                .Append(row, 4, store.GetLinearRangeZero(ch), context.DecimalPoint.ToDecimalFormat(), 7)
                .Append(row, 5, store.GetLinearRangeSpan(ch), context.DecimalPoint.ToDecimalFormat(), 7)
                .Append(row, 6, store.GetLinearScaleMin(ch), dc.Scale.ToDecimalFormat(), 7)
                .Append(row, 7, store.GetLinearScaleMax(ch), dc.Scale.ToDecimalFormat(), 7)
                .Append(row, 8, store.GetPvDecimalPoint())
                .Append(row, 9, store.GetBurnOut(ch))
                .Append(row, 10, digitalFilter.HasValue ? (int)(digitalFilter.Value * 10) : default(int?));
            
            // Column 11 uses GetUnitNumber for channel 1 and for every DP2000G-series device. Only
            // channel 2 on other devices reads GetUnitNumberCH2.
            if (ch == 1 || this.DeviceType.IsDP2000GSeries())
            {
                builder.Append(row, 11, store.GetUnitNumber());
            }
            else
            {
                builder.Append(row, 11, store.GetUnitNumberCH2());
            }
        }

        /// <summary>
        /// Writes row 107 or 109. Columns 2-9 always hold bias values 1-8 for the channel, and
        /// DP2000G-series devices also fill columns 10-17.
        /// </summary>
        private void BuildSensorBias(FileMapBuilder builder, ParameterStore store, int ch)
        {
            var row = ch == 1 ? 107 : 109;

            var dc = store.ToDecimalContxt(this.DeviceType);

            Enumerable.Range(start: 0, count: 8)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        Column = 2 + o,
                    }).ForEach(o =>
                    {
                        builder.Append(row, o.Column, store.GetSensorBiasValue(ch, o.Number), dc.SensorBias.ToDecimalFormat(), 7);
                    });

            // For devices outside the DP2000G series the row stops at column 9.
            if (!this.DeviceType.IsDP2000GSeries())
            {
                return;
            }

            // On channel 1 the extra cells are written as null Single values, so columns 10-17
            // stay empty.
            if (ch == 1)
            {
                builder.Append(row, 10, default(Single?));
                Enumerable.Range(10, 8).ForEach(o => builder.Append(row, o, default(Single?)));
            }
            else
            {
                // Channel 2 puts its ninth bias value in column 10 and bias points 2-8 in columns
                // 11-17: o = 0 gives point 2 at column 11, and o = 6 gives point 8 at column 17.
                // GetSensorBiasPoint takes no channel, so these points appear only on the channel
                // 2 row.
                builder.Append(row, 10, store.GetSensorBiasValue(2, 9), dc.SensorBias.ToDecimalFormat(), 7);

                Enumerable.Range(start: 0, count: 7)
                .Select(o =>
                    new
                    {
                        Number = o + 2,
                        Column = 11 + o,
                    }).ForEach(o =>
                    {
                        builder.Append(row, o.Column, store.GetSensorBiasPoint(o.Number), dc.SensorBiasPoint.ToDecimalFormat(), 7);
                    });
            }
        }

        /// <summary>
        /// Row 110 uses columns 2-9. The PV variation limit's trailing number is 7 on
        /// DP2000G-series devices and 6 on others; the other formatted cells use 7.
        /// </summary>
        private void Build2InputsChange(FileMapBuilder builder, ParameterStore store)
        {
            const int row = 110;

            var dc = store.ToDecimalContxt(this.DeviceType);

            builder
                .Append(row, 2, store.Get2InputsChangeChangeSV(), dc.TwoInputsChangeChangeSV.ToDecimalFormat(), 7)
                .Append(row, 3, store.Get2InputsChangeDedBand(), dc.TwoInputsChangeDedBand.ToDecimalFormat(), 7)
                .Append(row, 4, store.Get2InputsChangeInputChangeType())
                .Append(row, 5, store.Get2InputsChangePVStart())
                .Append(row, 6, store.Get2InputsChangeBumpless())
                .Append(
                    row,
                    7,
                    store.Get2InputsChangePVVariationLimit(),
                    dc.TwoInputsChangePVVariationLimit.ToDecimalFormat(),
                    this.DeviceType.IsDP2000GSeries() ? 7 : 6)
                .Append(row, 8, store.Get2InputsChangeActionInError())
                .Append(row, 9, store.Get2InputsChangeRangeOfError(), dc.TwoInputsChangeRangeOfError.ToDecimalFormat(), 7);
        }

        /// <summary>
        /// Row 111 holds the input calculation for channel 1 in column 2, and columns 3 and 4 both
        /// take GetLinearScaleDecimalPoint.
        /// </summary>
        private void BuildCommon(FileMapBuilder builder, ParameterStore store)
        {
            const int row = 111;
            builder
                .Append(row, 2, store.GetInputCalculation(ch: 1))
                .Append(row, 3, store.GetLinearScaleDecimalPoint())
                .Append(row, 4, store.GetLinearScaleDecimalPoint());
        }

        /// <summary>
        /// Writes thirty rows, 112-141, one for each number 1-30. On time goes in column 2 and off
        /// time in column 3, both without a format.
        /// </summary>
        private void BuildTS(FileMapBuilder builder, ParameterStore store)
        {
            const int startRow = 112;

            Enumerable.Range(start: 0, count: 30)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        Row = startRow + o,
                    }).ForEach(o =>
                    {
                        builder
                            .Append(o.Row, 2, store.GetTSOnTime(o.Number))
                            .Append(o.Row, 3, store.GetTSOffTime(o.Number));
                    });
        }

        /// <summary>
        /// Writes two rows that share numbers 1-8 in columns 2-9. Guarantee soak values go on row
        /// 142 with their format, and waiting time alarms go on row 143 without one.
        /// </summary>
        private void BuildGuaranteeSoak(FileMapBuilder builder, ParameterStore store)
        {
            const int row = 142;

            var dc = store.ToDecimalContxt(this.DeviceType);
            const int row2 = 143;

            Enumerable.Range(start: 0, count: 8)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        Column = 2 + o,
                    }).ForEach(o =>
                    {
                        builder.Append(row, o.Column, store.GetGuaranteeSoak(o.Number), dc.GuaranteeSoak.ToDecimalFormat(), 7);
                    });

            Enumerable.Range(start: 0, count: 8)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        Column = 2 + o,
                    }).ForEach(o =>
                    {
                        builder.Append(row2, o.Column, store.GetWaitingTimeAlarm(o.Number));
                    });
        }

        /// <summary>
        /// Row 144 holds mass flow Sv 1-8 in columns 2-9, all in one format.
        /// </summary>
        private void BuildMassFlow(FileMapBuilder builder, ParameterStore store)
        {
            const int row = 144;

            var dc = store.ToDecimalContxt(this.DeviceType);

            Enumerable.Range(start: 0, count: 8)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        Column = 2 + o,
                    }).ForEach(o =>
                    {
                        builder.Append(row, o.Column, store.GetMassFlowSv(o.Number), dc.MassFlowSv.ToDecimalFormat(), 7);
                    });
        }

        /// <summary>
        /// Writes row 145 for ch 1 and row 146 otherwise. Scale max and min share one format, with
        /// a trailing number of 7 on DP2000G-series devices or 6 on others.
        /// </summary>
        private void BuildTransMission(FileMapBuilder builder, ParameterStore store, int ch)
        {
            var row = ch == 1 ? 145 : 146;

            var dc = store.ToDecimalContxt(this.DeviceType);

            var max = this.DeviceType.IsDP2000GSeries() ? 7 : 6;

            builder
                .Append(row, 2, store.GetAnalogTransmissionKind(ch))
                .Append(row, 3, store.GetTransMissionScaleMax(ch), dc.TransMissionScale.ToDecimalFormat(), max)
                .Append(row, 4, store.GetTransMissionScaleMin(ch), dc.TransMissionScale.ToDecimalFormat(), max);
        }

        /// <summary>
        /// Row 147 holds DI function assignments 1-16 in columns 2-17, so number 16 lands on column
        /// 17.
        /// </summary>
        private void BuildDI(FileMapBuilder builder, ParameterStore store)
        {
            const int row = 147;

            Enumerable.Range(start: 0, count: 16)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        Column = 2 + o,
                    }).ForEach(o =>
                    {
                        builder.Append(row, o.Column, store.GetDIFunctionAssignment(o.Number));
                    });

        }

        /// <summary>
        /// Row 148 holds the fast DO action in column 2, then 28 DO assignments starting at column
        /// 3, with number 28 ending at column 30.
        /// </summary>
        private void BuildDO(FileMapBuilder builder, ParameterStore store)
        {
            const int row = 148;

            builder.Append(row, 2, store.GetFastDOAction());
            Enumerable.Range(start: 0, count: 28)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        Column = 3 + o,
                    }).ForEach(o =>
                    {
                        builder.Append(row, o.Column, store.GetDOFunctionAssignment(o.Number));
                    });
        }

        /// <summary>
        /// Writes twenty rows per channel: rows 149-168 for ch 1 and 169-188 otherwise. The voltage
        /// format is chosen per channel through GetLinearizeVoltage(ch), while both channels share
        /// the value format.
        /// </summary>
        private void BuildLinearizeTable(FileMapBuilder builder, ParameterStore store, int ch)
        {
            var startRow = ch == 1 ? 149 : 169;

            var dc = store.ToDecimalContxt(this.DeviceType);

            Enumerable.Range(start: 0, count: 20)
                .Select(o =>
                    new
                    {
                        Number = o + 1,
                        Row = startRow + o,
                    }).ForEach(o =>
                    {
                        builder
                            .Append(o.Row, 2, store.GetLinearizeVoltage(ch, o.Number), dc.GetLinearizeVoltage(ch).ToDecimalFormat(), 7)
                            .Append(o.Row, 3, store.GetLinearizeValue(ch, o.Number), dc.LinearizeValue.ToDecimalFormat(), 7);
                    });
        }

        /// <summary>
        /// Builds the same grid as Write in a separate builder and returns it as text. Each row
        /// string becomes one line, prefixed with its 1-based index as in "1: ...", and the lines
        /// are joined with Environment.NewLine. It neither writes a file nor calls
        /// UpdateSoftwareInfo, so PC-side values appear as currently stored.
        /// </summary>
        public string Dump(ParameterStore store)
        {
            var builder = new FileMapBuilder();
            this.BuildFileMap(builder, store);
            return builder.BuildRowString()
                .Select((s, i) => string.Format("{0}: {1}", i + 1, s))
                .Join(Environment.NewLine);
        }
    }
}
