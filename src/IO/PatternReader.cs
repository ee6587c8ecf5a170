/*
 * Loads one pattern file into a ParameterStore under a pattern number. ReadInternal reads the
 * header to get the cryptogram code, decodes the whole file, drops the three header lines and
 * hands the rest to a FieldReader with row origin 4, so the row numbers below match file rows. It
 * then fills the store in a fixed order: row 4 gives the used step count, row 5 the pattern
 * basics, and the steps follow from row 7. The step pass reads the count stored by the first pass,
 * so that order must stay.
 */
using System;
using System.IO;
using System.Linq;
using MileNix.Linq;
using MileNix.Properties;

namespace MileNix.IO
{
    public class PatternReader : DPGFileReader
    {
        public PatternReader()
            : base()
        {
        }

        // 発表会用。
        // パターンの番号を知らないと不安なので。
        public void Read(int patternNumber, string filePath, ParameterStore store)
        {
            // Read also stores the header in store.PatternFileInfos; ReadWithoutMetaInfo loads the
            // same values but leaves that entry alone.
            FileMetaInfo meta = ReadInternal(patternNumber, filePath, store);
            store.PatternFileInfos[patternNumber] = meta;
        }

        public void ReadWithoutMetaInfo(int patternNumber, string filePath, ParameterStore store)
        {
            ReadInternal(patternNumber, filePath, store);
        }

        private FileMetaInfo ReadInternal(int patternNumber, string filePath, ParameterStore store)
        {
            System.Diagnostics.Trace.WriteLine(filePath);
            // Header errors are thrown here, outside the try, so they are not dumped below.
            FileMetaInfo meta = GetMetaInfo(filePath);
            // Starts empty so the dump in the catch still has something to join when decoding
            // fails.
            string[] lines = new string[0];
            try
            {
                // ToArray keeps the decoded lines so they can be dumped if parsing fails.
                lines = ReadLinesWithDecode(filePath, meta.FileCreationInfo.CryptogramCode).ToArray();
                FieldReader reader = lines
                    .Skip(3).ToArray()
                    .Pipe(o => new FieldReader(o, 4, 1));
                ReadPatternManagement(patternNumber, reader, store);
                ReadPatternBasics(patternNumber, reader, store);
                ReadSteps(patternNumber, reader, store);

                return meta;
            }
            catch (OutOfMemoryException) { throw; }
            catch (FileNotFoundException) { throw; }
            catch (Exception ex) {
                // The decoded lines go to the trace between dashed lines before the error is
                // wrapped in FileFormatException.
                System.Diagnostics.Trace.WriteLine("FileFormatException スロー前のダンプ");
                System.Diagnostics.Trace.Write("------" + Environment.NewLine);
                System.Diagnostics.Trace.Write(lines.Join(Environment.NewLine));
                System.Diagnostics.Trace.Write(Environment.NewLine);
                System.Diagnostics.Trace.Write("------" + Environment.NewLine);
                System.Diagnostics.Trace.Write(Environment.NewLine);
                throw new FileFormatException(ExceptionMessage.FileFormat, ex);
            }
        }

        private void ReadPatternManagement(int patternNumber, FieldReader reader, ParameterStore store)
        {
            int row = 4;
            // An '@' here stores null, and ReadSteps then reads no steps.
            store.SetUsedSteps(patternNumber, reader.GetInt32(row, 3));
        }

        private void ReadPatternBasics(int patternNumber, FieldReader reader, ParameterStore store)
        {
            int row = 5;
            store
                .SetStartTypeSelection(patternNumber, reader.GetByte(row, 2))
                .SetPatternSettingType(patternNumber, reader.GetByte(row, 3))
                .SetEndMode1(patternNumber, reader.GetByte(row, 4))
                .SetEndMode2(patternNumber, reader.GetByte(row, 5))
                .SetPatternLink(patternNumber, reader.GetByte(row, 6))
                .SetStartSv(patternNumber, reader.GetSingle(row, 7))
                .SetOutputValue1(patternNumber, reader.GetSingle(row, 8))
                .SetOutputValue2(patternNumber, reader.GetSingle(row, 9))
                .SetResetSv(patternNumber, reader.GetSingle(row, 10))
                .SetEndStepSv(patternNumber, reader.GetSingle(row, 12))
                ;
        }

        private void ReadSteps(int patternNumber, FieldReader reader, ParameterStore store)
        {
            // Reads back the count ReadPatternManagement stored, so it must run after that pass.
            Nullable<int> used = store.GetUsedSteps(patternNumber);
            if (used == null) return;
            // Take caps the steps at 199; a count of zero or less reads none.
            Enumerable.Range(0, 199).Take(used.Value)
                .Select(o => new { Step = o + 1, StartRow = 6 + o * 4 })
                .ForEach(_ =>
                {
                    int row1 = _.StartRow + 1;
                    int row2 = _.StartRow + 2;
                    int row3 = _.StartRow + 3;

                    store
                        .SetPIDNo1(patternNumber, _.Step, reader.GetByte(row1, 2))
                        .SetPIDNo2(patternNumber, _.Step, reader.GetByte(row1, 3))
                        .SetOutputScaleNo1(patternNumber, _.Step, reader.GetByte(row1, 4))
                        .SetOutputScaleNo2(patternNumber, _.Step, reader.GetByte(row1, 5))
                        .SetOutputLimitNo1(patternNumber, _.Step, reader.GetByte(row1, 6))
                        .SetOutputLimitNo2(patternNumber, _.Step, reader.GetByte(row1, 7))
                        .SetOutputVariationLimitNo1(patternNumber, _.Step, reader.GetByte(row1, 8))
                        .SetOutputVariationLimitNo2(patternNumber, _.Step, reader.GetByte(row1, 9))
                        .SetSensorBiasNo1(patternNumber, _.Step, reader.GetByte(row1, 10))
                        .SetSensorBiasNo2(patternNumber, _.Step, reader.GetByte(row1, 11))
                        .SetGuaranteeSoakNo(patternNumber, _.Step, reader.GetByte(row1, 12))
                        .SetWaitingTimeAlarmNo(patternNumber, _.Step, reader.GetByte(row1, 13))
                        .SetEventNoBasics(patternNumber, _.Step, reader.GetByte(row1, 14))
                        .SetEventNoEnhanced(patternNumber, _.Step, reader.GetByte(row1, 15))
                        .SetMassFlowSvNo(patternNumber, _.Step, reader.GetByte(row1, 16));
                    // The second row of a step holds 28 values in fields 2 to 29, stored as
                    // numbers 1 to 28.
                    Enumerable.Range(0, 28)
                        .Select(t => new { Number = t + 1, Column = 2 + t })
                        .ForEach(t =>
                        {
                            store.SetTSNo(patternNumber, _.Step, t.Number, reader.GetByte(row2, t.Column));
                        });
                    // The third row of a step supplies fields 2 to 6; the integers are read with
                    // GetInt32 and the others with GetSingle.
                    store
                        .SetStepRepeat(patternNumber, _.Step, reader.GetInt32(row3, 2))
                        .SetStepSv(patternNumber, _.Step, reader.GetSingle(row3, 3))
                        .SetStepTime(patternNumber, _.Step, reader.GetInt32(row3, 4))
                        .SetStepRate(patternNumber, _.Step, reader.GetSingle(row3, 5))
                        .SetCircleStepValue(patternNumber, _.Step, reader.GetSingle(row3, 6));
                });
        }
    }
}
