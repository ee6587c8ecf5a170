/*
 * Checks the parameter store and its file readers and writers without any window. Round-trip tests
 * write a store, read the file into an empty store and compare chosen getters, then compare the
 * writer's dump rows of both stores so every other field is covered too. Other tests cover
 * malformed files raising FileFormatException, the alarm shift on a new decimal point, pattern
 * copy and clear, and null sub-fields inside one 32-bit register. Each test instance owns a
 * GUID-named temporary folder, made in the constructor and deleted with its contents in Dispose,
 * which also restores the culture the theory changes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using MileNix.IO;
using Xunit;

namespace MileNix.Tests
{
    public class DomainTests : IDisposable
    {
        /// <summary>
        /// A fresh folder per test instance, named with a new GUID, so tests running side by side
        /// never share files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "MileNixDomain" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The culture at construction; Dispose puts it back because the culture theory replaces
        /// CultureInfo.CurrentCulture.
        /// </summary>
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        public DomainTests()
        {
            Directory.CreateDirectory(this.folder);
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = this.culture;
            Directory.Delete(this.folder, true);
        }

        private string NewFile(string name)
        {
            return Path.Combine(this.folder, name);
        }

        /// <summary>
        /// The rows after the three header rows, as the writer would put them in a file.
        /// </summary>
        private static string[] Body(string dump)
        {
            // StringSplitOptions.None keeps empty lines, so blank rows and a trailing empty line
            // take part in the comparison as well.
            return dump.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Skip(3).ToArray();
        }

        /// <summary>
        /// Gives a pattern two steps whose values are derived from sv so that patterns can be told
        /// apart: with sv 100, step 1 has SV 101, time 60 and repeat 0, and step 2 has SV 102, time
        /// 120 and repeat 4.
        /// </summary>
        private static void FillPattern(ParameterStore store, int pattern, float sv)
        {
            store.SetUsedSteps(pattern, 2)
                .SetStartTypeSelection(pattern, (byte)StartType.PVStart)
                .SetPatternSettingType(pattern, (byte)PatternSettingType.Rate)
                .SetEndMode1(pattern, (byte)EndMode.Const)
                .SetEndMode2(pattern, (byte)EndMode.Control)
                .SetPatternLink(pattern, 3)
                .SetStartSv(pattern, sv)
                .SetResetSv(pattern, 0f);
            foreach (var step in new[] { 1, 2 })
            {
                // Step-dependent values come from step itself: PIDNo1 is 1 or 2, while PIDNo2, the
                // limit number, the event number and the TS value for 28 are the same for both
                // steps.
                store.SetStepSv(pattern, step, sv + step)
                    .SetStepTime(pattern, step, 60 * step)
                    .SetStepRepeat(pattern, step, step == 1 ? 0 : 4)
                    .SetPIDNo1(pattern, step, (byte)step)
                    .SetPIDNo2(pattern, step, 8)
                    .SetOutputVariationLimitNo1(pattern, step, 5)
                    .SetEventNoBasics(pattern, step, 7)
                    .SetTSNo(pattern, step, 28, 31);
            }
        }

        [Theory]
        [InlineData("en-US")]
        [InlineData("de-DE")]
        public void ControlFileReadsBackWhatTheWriterWrote(string culture)
        {
            // de-DE writes decimals with a comma, the same character that separates fields in the
            // file rows, so both cultures must give the same floats back.
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            var device = DeviceType.DP2000G;
            var store = new ParameterStore();
            // The short type code is what ToDeviceType turns back into the device after reading.
            store.ControlFileInfo.FileCreationInfo.ShortTypeCode = device.ToDefaultShortTypeCode();
            store.ControlFileInfo.PCSideInfo.SettingName = "Furnace";
            // Sets scattered fields of several kinds, including sub-fields of one alarm register
            // and entries with a second index, so that many read paths are exercised.
            store.SetLinearScaleDecimalPoint(1, false)
                .SetTimeSetaType((int)TimeUnit.MinuteSecond)
                .SetInputType(1, (int)InputRange.K1)
                .SetLinearScaleMin(1, -200f)
                .SetLinearScaleMax(1, 1370f)
                .SetLinearScaleMax(2, 800.5f)
                .SetStepP(2, 3, 2.5f)
                .SetStepI(2, 3, 240)
                .SetAlarmKind(3, (int)AlarmType.DeviationMax)
                .SetAlarmResetAction(3, true)
                .SetAlarmLatch(3, false)
                .SetAlarmWait(3, true)
                .SetSettingAlarmValue(3, 6, 12.5f)
                .SetAT2OnOff(3, 1)
                .SetAT2OnOff(4, 0)
                .SetTSOnTime(30, 90)
                .SetDIFunctionAssignment(16, (int)DIFunction.Reset)
                .SetDOFunctionAssignment(28, 5)
                .SetLinearizeValue(2, 20, -3.5f);
            var file = this.NewFile("SET.ds2");

            new ControlWriter(device).Write(file, store);
            // A separate empty store, so each asserted value can only have come through the file.
            var read = new ParameterStore();
            new ControlReader().Read(file, read);

            Assert.Equal(device, read.ControlFileInfo.FileCreationInfo.ToDeviceType());
            Assert.Equal("Furnace", read.ControlFileInfo.PCSideInfo.SettingName);
            Assert.Equal((int)TimeUnit.MinuteSecond, read.GetTimeSetaType());
            // The totals for this device give channel 1's 1370 and -200, not channel 2's 800.5.
            Assert.Equal(1370f, read.GetTotalScaleMax(device));
            Assert.Equal(-200f, read.GetTotalScaleMin(device));
            Assert.Equal(2.5f, read.GetStepP(2, 3));
            Assert.Equal(240, read.GetStepI(2, 3));
            Assert.Equal((int)AlarmType.DeviationMax, read.GetAlarmKind(3));
            Assert.Equal(new bool?[] { true, false, true },
                new[] { read.GetAlarmResetAction(3), read.GetAlarmLatch(3), read.GetAlarmWait(3) });
            Assert.Equal(12.5f, read.GetSettingAlarmValue(3, 6));
            // AT2 on/off was set only for 3 and 4, so 5 reads back null: unset fields stay null
            // through writer and reader.
            Assert.Equal(new int?[] { 1, 0, null }, new[] { read.GetAT2OnOff(3), read.GetAT2OnOff(4), read.GetAT2OnOff(5) });
            Assert.Equal(90, read.GetTSOnTime(30));
            Assert.Equal((int)DIFunction.Reset, read.GetDIFunctionAssignment(16));
            Assert.Equal(5, read.GetDOFunctionAssignment(28));
            Assert.Equal(-3.5f, read.GetLinearizeValue(2, 20));
            // Step P of pattern 1, step 1 was never set and is still null after the round trip.
            Assert.Null(read.GetStepP(1, 1));
            // Every other field comes back as well: writing the read store gives the same rows.
            Assert.Equal(Body(new ControlWriter(device).Dump(store)), Body(new ControlWriter(device).Dump(read)));
        }

        [Fact]
        public void TwoPatternFilesReadBackIntoTheirOwnPatterns()
        {
            var device = DeviceType.DP1000G;
            var store = new ParameterStore();
            store.SetLinearScaleDecimalPoint(1, false);
            FillPattern(store, 1, 100f);
            FillPattern(store, 7, 250.5f);
            // Pattern 7 is cut back to one used step after being filled with two, so its second
            // step exists in the store but must not reach the file.
            store.SetUsedSteps(7, 1);
            var read = new ParameterStore();
            // The reading store gets the same decimal-point setting as the writing one, so both
            // dumps start from the same scale.
            read.SetLinearScaleDecimalPoint(1, false);

            foreach (var pattern in new[] { 1, 7 })
            {
                // The name comes from the device's own pattern file name format, filled with the
                // pattern number.
                var file = this.NewFile(string.Format(device.GetDeviceInfo().PatternFileNameFormat, pattern));
                new PatternWriter(device).Write(file, store, pattern);
                new PatternReader().Read(pattern, file, read);
                // Only the pattern just written is dumped; the assertions after the loop show that
                // reading pattern 7 left pattern 1 as it was.
                Assert.Equal(Body(new PatternWriter(device).Dump(store, pattern)), Body(new PatternWriter(device).Dump(read, pattern)));
            }

            // Only patterns 1 and 7 were written, so pattern 2, checked last, stays null.
            Assert.Equal(new int?[] { 2, 1 }, new[] { read.GetUsedSteps(1), read.GetUsedSteps(7) });
            Assert.Equal((byte)PatternSettingType.Rate, read.GetPatternSettingType(7));
            Assert.Equal((byte)StartType.PVStart, read.GetStartTypeSelection(1));
            Assert.Equal(3, read.GetPatternLink(1).Value);
            // 101 and 102 are sv 100 plus step 1 and 2; 251.5 is 250.5 plus 1.
            Assert.Equal(new float?[] { 101f, 102f, 251.5f }, new[] { read.GetStepSv(1, 1), read.GetStepSv(1, 2), read.GetStepSv(7, 1) });
            Assert.Equal(new int?[] { 60, 120 }, new[] { read.GetStepTime(1, 1), read.GetStepTime(1, 2) });
            Assert.Equal(4, read.GetStepRepeat(1, 2));
            // Step 2 values from FillPattern: PIDNo1 equals the step number 2, then 8, 5, 7 and
            // the TS value 31.
            Assert.Equal(new byte?[] { 2, 8, 5, 7, 31 }, new[] { read.GetPIDNo1(1, 2), read.GetPIDNo2(1, 2),
                read.GetOutputVariationLimitNo1(1, 2), read.GetEventNoBasics(1, 2), read.GetTSNo(1, 2, 28) });
            // Only the used steps are in the file; pattern 7's second step is not.
            Assert.Null(read.GetStepSv(7, 2));
            Assert.Null(read.GetUsedSteps(2));
        }

        [Fact]
        public void ANewScaleDecimalPointShiftsTheAlarmValuesButNotThoseOfMvAlarms()
        {
            var store = new ParameterStore();
            // Both alarms hold 105 before the change, one of the MV kind and one of the deviation
            // kind.
            store.SetLinearScaleDecimalPoint(1, false)
                .SetAlarmKind(1, (int)AlarmType.MVMax).SetSettingAlarmValue(1, 1, 105f)
                .SetAlarmKind(2, (int)AlarmType.DeviationMax).SetSettingAlarmValue(2, 1, 105f);

            // Called without the second argument; the new decimal point turns the deviation
            // alarm's 105 into 10.5 and leaves the MV alarm at 105.
            store.SetLinearScaleDecimalPoint(2);

            Assert.Equal(105f, store.GetSettingAlarmValue(1, 1));
            Assert.Equal(10.5f, store.GetSettingAlarmValue(2, 1));
        }

        [Fact]
        public void MalformedFilesMakeTheReadersThrow()
        {
            var device = DeviceType.DP1000G;
            var store = new ParameterStore();
            // A store with just a zero step count still gives complete control and pattern files,
            // the valid base the broken files are cut from.
            store.SetUsedSteps(1, 0);
            var control = this.NewFile("SET.ds1");
            var pattern = this.NewFile("ALL_PAT_001.dp1");
            new ControlWriter(device).Write(control, store);
            new PatternWriter(device).Write(pattern, store, 1);

            // A header whose cryptogram code is missing.
            var noCode = this.NewFile("NoCode.ds1");
            // Only the header row is replaced and every other row of the valid file is kept, so
            // the header alone makes the read fail.
            File.WriteAllLines(noCode, new[] { "4,188,@,DP10,0" }.Concat(File.ReadLines(control).Skip(1)));
            Assert.Throws<FileFormatException>(() => new ControlReader().Read(noCode, new ParameterStore()));

            // The file ends before the last rows.
            var cut = this.NewFile("Cut.ds1");
            // Only the first 100 rows are kept, so the reader reaches the end of the file before
            // the rows it still needs.
            File.WriteAllLines(cut, File.ReadLines(control).Take(100));
            Assert.Throws<FileFormatException>(() => new ControlReader().Read(cut, new ParameterStore()));

            // A used-step count that is not a number (plain text, code 0).
            var text = this.NewFile("Text.dp1");
            // Four rows: a header, the valid file's second row, an empty row and a row ending in
            // the non-numeric x.
            File.WriteAllLines(text, new[] { "4,5,0,DP10,0", File.ReadLines(pattern).ElementAt(1), "", "2,1,x" });
            Assert.Throws<FileFormatException>(() => new PatternReader().Read(1, text, new ParameterStore()));
        }

        [Fact]
        public void CopyPatternMakesAnIndependentCopyAndClearPatternEmptiesOnlyItsPattern()
        {
            var store = new ParameterStore();
            // Two filled patterns, so that clearing pattern 2 can be shown to leave pattern 3
            // alone.
            FillPattern(store, 2, 100f);
            FillPattern(store, 3, 300f);

            // Pattern 5 had nothing before the copy.
            store.CopyPattern(2, 5);
            Assert.Equal(store.GetUsedSteps(2), store.GetUsedSteps(5));
            Assert.Equal(store.GetPatternLink(2), store.GetPatternLink(5));
            Assert.Equal(store.GetStartSv(2), store.GetStartSv(5));
            Assert.Equal(102f, store.GetStepSv(5, 2));
            Assert.Equal((byte)8, store.GetPIDNo2(5, 1));

            // Changing the copy must not reach the source: step 2 of pattern 2 keeps 102.
            store.SetStepSv(5, 2, 55f);
            Assert.Equal(102f, store.GetStepSv(2, 2));

            // After the clear every asserted field of pattern 2 reads null, the step and TS fields
            // too, while patterns 3 and 5 keep their values.
            store.ClearPattern(DeviceType.DP1000G, 2);
            Assert.Null(store.GetUsedSteps(2));
            Assert.Null(store.GetStartSv(2));
            Assert.Null(store.GetStepSv(2, 1));
            Assert.Null(store.GetTSNo(2, 1, 28));
            Assert.Equal(2, store.GetUsedSteps(3));
            Assert.Equal(302f, store.GetStepSv(3, 2));
            Assert.Equal(55f, store.GetStepSv(5, 2));
        }

        [Fact]
        public void NullInASubFieldLeavesTheRestOfTheRegister()
        {
            // The alarm kind (byte 1) shares its register with the reset, latch and wait bits.
            var store = new ParameterStore()
                .SetAlarmKind(1, (int)AlarmType.AbsoluteMin)
                .SetAlarmResetAction(1, true)
                .SetAlarmWait(1, false);
            // Nulling only the kind byte leaves the reset and wait bits set before it; the latch,
            // never set, stays null.
            store.SetAlarmKind(1, null);
            Assert.Null(store.GetAlarmKind(1));
            Assert.Equal(true, store.GetAlarmResetAction(1));
            Assert.Equal(false, store.GetAlarmWait(1));
            Assert.Null(store.GetAlarmLatch(1));
            // Setting a new kind after nulling the reset bit does not bring the reset bit back.
            store.SetAlarmResetAction(1, null).SetAlarmKind(1, (int)AlarmType.End);
            Assert.Equal((int)AlarmType.End, store.GetAlarmKind(1));
            Assert.Null(store.GetAlarmResetAction(1));

            // Bytes, nibbles and bits of one register.
            var table = new RefTable32(100, 2);
            // Byte 0 is the lowest byte: 0x12345678 reads as bytes 0x78, 0x56, 0x34, 0x12 and as
            // nibbles 8, 7, 6, 5, 4, 3, 2, 1.
            table.SetInt32(101, 0x12345678);
            // Nulling byte 2 makes the whole 32-bit value null, and its nibbles 4 and 5 read null
            // as well.
            table.SetByte(101, 2, null);
            Assert.Equal(new byte?[] { 0x78, 0x56, null, 0x12 }, Enumerable.Range(0, 4).Select(i => table.GetByte(101, i)).ToArray());
            Assert.Null(table.GetInt32(101));
            // Nulling the top nibble 7 leaves nibble 6 at 2.
            table.SetNibble(101, 7, null);
            Assert.Equal(new byte?[] { 8, 7, 6, 5, null, null, 2, null }, Enumerable.Range(0, 8).Select(i => table.GetNibble(101, i)).ToArray());
            // Only nibble 4 becomes 0xF; byte 2 still reads null because nibble 5 is null.
            table.SetNibble(101, 4, 0xF);
            Assert.Equal((byte?)0xF, table.GetNibble(101, 4));
            Assert.Null(table.GetByte(101, 2));
            // Bit 0 is the lowest bit of nibble 0, which holds 8 (binary 1000); after nulling it,
            // bits 1 to 3 still read false, false, true.
            table.SetBit(101, 0, null);
            Assert.Null(table.GetBitValue(101, 0));
            Assert.Equal(new bool?[] { null, false, false, true }, Enumerable.Range(0, 4).Select(i => table.GetBit(101, i)).ToArray());
            // Register 100 was never written, so it reads null, not zero.
            Assert.Null(table.GetInt32(100));
        }
    }
}
