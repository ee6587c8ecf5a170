using System;
using System.Collections.Generic;
using MileNix.Collections;
using MileNix.IO;
using MileNix.Linq;
using System.Linq;
using System.Text;
using System.Reflection;

namespace MileNix
{
    /// <summary>
    /// Holds every register of the controller in separate tables. Each table starts at its own
    /// register number: setting 70001, pattern management 72002, one pattern table per pattern at
    /// 75002, operation 79001, file-only 90001 and UI-only 100001. Every accessor turns its
    /// arguments into an absolute register number and passes it to the owning table.
    /// </summary>
    public class ParameterStore
    {
        /// <summary>
        /// Step PID blocks have 6 registers per number (P, I, D, ARWL, ARWH, dead band), and
        /// channel 2 sits 120 registers after channel 1. For example, channel 2, number 3 gives P
        /// at 70321 + 12 = 70333.
        /// </summary>
        public ParameterStore SetStepP(Int32 ch, Int32 number, Single? value)
        {
            // Both checks run before any address is built, so a bad channel or number throws
            // instead of writing into a neighbouring block. The exception is created without a
            // parameter name, so its message does not say which argument failed.
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            // Without this check, number 0 would give an offset of −6 and land on 70195 inside the
            // setting table, so the lower bound protects other data as much as the upper one.
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // Channel 2 is 120 registers after channel 1, which leaves room for eight 6-register
            // blocks plus the zone area in between.
            var x = ch == 1 ? 70201 : 70321;
            // Multiplying by 6 keeps the six terms of one number next to each other. Channel 1,
            // number 8 puts P at 70201 + 42 = 70243 and its dead band at 70248, just below the PID
            // zone SVs that begin at 70250.
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        /// <summary>
        /// Reads the register that SetStepP writes. The two methods build the address with the same
        /// base and stride, so any change to the formula has to be made in both places or reads and
        /// writes will drift apart.
        /// </summary>
        public Single? GetStepP(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70201 : 70321;
            var y = 6 * (number - 1);
            // The GetSingle result of the setting table is returned without any scaling or
            // conversion.
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetStepI(Int32 ch, Int32 number, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70202 : 70322;
            var y = 6 * (number - 1);
            this.SettingArea.SetInt32(x + y, value);
            return this;
        }

        /// <summary>
        /// Returns Int32?, the same type SetStepI writes, using the same base and stride.
        /// </summary>
        public Int32? GetStepI(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70202 : 70322;
            var y = 6 * (number - 1);
            return this.SettingArea.GetInt32(x + y);
        }

        /// <summary>
        /// The D term is offset 2 and, like I, an Int32. Channel 1, number 4 gives 70203 + 18 =
        /// 70221.
        /// </summary>
        public ParameterStore SetStepD(Int32 ch, Int32 number, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70203 : 70323;
            var y = 6 * (number - 1);
            this.SettingArea.SetInt32(x + y, value);
            return this;
        }

        /// <summary>
        /// Mirrors SetStepD's address. Channel 2, number 1 reads 70323.
        /// </summary>
        public Int32? GetStepD(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70203 : 70323;
            var y = 6 * (number - 1);
            return this.SettingArea.GetInt32(x + y);
        }

        /// <summary>
        /// ARWL is offset 3 and a Single. Channel 2, number 8 gives 70324 + 42 = 70366, two
        /// registers before channel 2's last step dead band at 70368.
        /// </summary>
        public ParameterStore SetStepARWL(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70204 : 70324;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        /// <summary>
        /// Same address as SetStepARWL. Channel 1, number 1 reads 70204.
        /// </summary>
        public Single? GetStepARWL(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70204 : 70324;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        /// <summary>
        /// ARWH is offset 4. Channel 1, number 1 is 70205 and number 2 is 70211, one full
        /// 6-register stride later.
        /// </summary>
        public ParameterStore SetStepARWH(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70205 : 70325;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        /// <summary>
        /// Same address as SetStepARWH. Channel 2, number 3 reads 70325 + 12 = 70337.
        /// </summary>
        public Single? GetStepARWH(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70205 : 70325;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        /// <summary>
        /// Output presets are packed one register per number, unlike the 6-register PID blocks. For
        /// example, channel 1, number 8 is 70758 + 7 = 70765.
        /// </summary>
        public ParameterStore SetStepPIDOutputPreset(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // Channel 2's presets start 150 registers after channel 1's. That is the same gap that
            // separates the two channels' step output-limit blocks at 70651 and 70801.
            var x = ch == 1 ? 70758 : 70908;
            // With no stride, channel 1's eight presets fill 70758–70765, and the zone presets
            // continue at 70766 with no gap.
            var y = number - 1;
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        /// <summary>
        /// Uses the same base and offset as the setter. Channel 2, number 8 reads 70908 + 7 =
        /// 70915.
        /// </summary>
        public Single? GetStepPIDOutputPreset(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70758 : 70908;
            var y = number - 1;
            return this.SettingArea.GetSingle(x + y);
        }

        /// <summary>
        /// Zone PID blocks use the same 6-register stride as the step blocks, starting at 70257 for
        /// channel 1 and 70377 for channel 2. For example, channel 1, number 2 gives P at 70263.
        /// </summary>
        public ParameterStore SetZoneP(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // Channel 1's step blocks end at 70248 and the seven PID zone SVs take 70250–70256, so
            // the zone blocks start at 70257. Channel 2 repeats the same layout 120 registers
            // later.
            var x = ch == 1 ? 70257 : 70377;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        /// <summary>
        /// Reads offset 0 of the zone block, with the same base and stride as SetZoneP.
        /// </summary>
        public Single? GetZoneP(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70257 : 70377;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetZoneI(Int32 ch, Int32 number, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70258 : 70378;
            var y = 6 * (number - 1);
            this.SettingArea.SetInt32(x + y, value);
            return this;
        }

        /// <summary>
        /// Returns Int32?, matching the write in SetZoneI.
        /// </summary>
        public Int32? GetZoneI(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70258 : 70378;
            var y = 6 * (number - 1);
            return this.SettingArea.GetInt32(x + y);
        }

        /// <summary>
        /// Zone D is offset 2 and an Int32. Channel 1, number 3 gives 70259 + 12 = 70271.
        /// </summary>
        public ParameterStore SetZoneD(Int32 ch, Int32 number, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70259 : 70379;
            var y = 6 * (number - 1);
            this.SettingArea.SetInt32(x + y, value);
            return this;
        }

        public Int32? GetZoneD(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70259 : 70379;
            var y = 6 * (number - 1);
            return this.SettingArea.GetInt32(x + y);
        }

        /// <summary>
        /// Zone ARWL is offset 3. Channel 2, number 1 is 70380 and number 2 is 70386.
        /// </summary>
        public ParameterStore SetZoneARWL(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70260 : 70380;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetZoneARWL(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70260 : 70380;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        /// <summary>
        /// Zone ARWH is offset 4. Channel 1, number 8 is 70261 + 42 = 70303.
        /// </summary>
        public ParameterStore SetZoneARWH(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70261 : 70381;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetZoneARWH(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70261 : 70381;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        /// <summary>
        /// Unlike the step dead band, this setter writes only its own register, because no zone
        /// number is tied to the heat/cool dead band. Channel 2, number 8 reaches 70382 + 42 =
        /// 70424, the last zone register before the alarm judgment times at 70441.
        /// </summary>
        public ParameterStore SetZonePIDDeadBand(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70262 : 70382;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        /// <summary>
        /// Reads offset 5 of the zone block. Channel 1, number 1 reads 70262.
        /// </summary>
        public Single? GetZonePIDDeadBand(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70262 : 70382;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        /// <summary>
        /// Zone presets follow the step presets directly. Channel 1 uses 70766–70773 and channel 2
        /// uses 70916–70923, each ending right before that channel's manual output limit at 70774
        /// or 70924.
        /// </summary>
        public ParameterStore SetZonePIDOutputPreset(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70766 : 70916;
            var y = number - 1;
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        /// <summary>
        /// Same base and unit stride as the setter. Channel 1, number 8 reads 70773.
        /// </summary>
        public Single? GetZonePIDOutputPreset(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70766 : 70916;
            var y = number - 1;
            return this.SettingArea.GetSingle(x + y);
        }

        /// <summary>
        /// Patterns 1 to 200 each get their own 2799-register table, and all of them start at
        /// 75002. So a pattern's register numbers are the same for every pattern, and the pattern
        /// number only chooses the table. The collections are filled for keys 1 to 200, so key 0 is
        /// never populated.
        /// </summary>
        public ParameterStore()
        {
            // ClearControl later replaces this object instead of resetting it. A reference taken
            // from ControlFileInfo before that call therefore no longer points at the store's
            // current metadata.
            this.ControlFileInfo = new FileMetaInfo();
            this.PatternFileInfos = new FileMetaInfoCollection();
            // Enumerable.Range takes a start and a count, not a start and an end. With Min 1 and
            // Max 200 the count and the last key happen to coincide, but a Min of 2 would give
            // keys 2 to 201.
            Sequence.ForEach(Enumerable.Range(PatternRange.Min, PatternRange.Max), 
                i => this.PatternFileInfos[i] = new FileMetaInfo());
            // The second argument is the register count. 70001 + 2001 covers 70001 through 72001,
            // so the pattern-repeat register 72001 belongs to the setting table.
            this.SettingArea = new RefTable32(70001, 2001);
            // 1999 registers hold 200 pattern blocks of 10 registers each (2000 registers from
            // 72002).
            this.PatternManagementArea = new RefTable32(72002, 1999);
            // Each pattern is given its own RefTable32 below. If one instance were shared, a write
            // to any pattern would show up in every pattern.
            this.Patterns = new RefTable32Collection();
            // 2799 registers span 75002–77800. That is enough for 199 steps of 14 registers (2786)
            // with 13 registers to spare at the end.
            Sequence.ForEach(Enumerable.Range(PatternRange.Min, PatternRange.Max), 
                i => this.Patterns[i] = new RefTable32(75002, 2799));
            // Covers 79001–79600. The operation accessors in this class use 79048, 79516, 79517
            // and 79521.
            this.OperationArea = new RefTable32(79001, 600);
            // File-only covers 90001–92000 and UI-only 100001–100100. Each is a separate table, so
            // these numbers cannot collide with the controller's setting registers.
            this.FileOnlyArea = new RefTable32(90001, 2000);
            this.UIOnlyArea = new RefTable32(100001, 100);
        }

        /// <summary>
        /// Only the constructor assigns the table properties, so these objects stay the same for
        /// the store's lifetime and the reset methods work on their contents in place.
        /// </summary>
        public RefTable32 SettingArea { get; private set; }

        /// <summary>
        /// Holds 10 registers per pattern from 72002. The management accessors address it with the
        /// 72002 literal, while the copy and clear helpers work from Origin or item positions.
        /// </summary>
        public RefTable32 PatternManagementArea { get; private set; }

        /// <summary>
        /// Holds the 600 operation registers from 79001. Dump() prints it under the [Setting]
        /// heading together with the setting table.
        /// </summary>
        public RefTable32 OperationArea { get; private set; }

        /// <summary>
        /// The collection object is fixed, but CopyPattern puts a new table into one of its
        /// entries. A RefTable32 fetched earlier for that pattern is then no longer the live one.
        /// </summary>
        public RefTable32Collection Patterns { get; private set; }

        /// <summary>
        /// Registers kept only in the file, from 90001. ClearControl resets it together with the
        /// setting, operation and UI-only tables.
        /// </summary>
        public RefTable32 FileOnlyArea { get; private set; }

        /// <summary>
        /// Only SetProgramExtDrvSelection uses this 100-register table.
        /// </summary>
        public RefTable32 UIOnlyArea { get; private set; }

        /// <summary>
        /// Has a public setter, unlike the tables, so callers may assign metadata obtained
        /// elsewhere. ClearControl also replaces it.
        /// </summary>
        public FileMetaInfo ControlFileInfo { get; set; }

        /// <summary>
        /// Keyed by pattern number 1 to 200 like Patterns. ClearPattern replaces a single entry and
        /// leaves the rest alone.
        /// </summary>
        public FileMetaInfoCollection PatternFileInfos { get; private set; }

        /// <summary>
        /// The dump shows each item's data bytes read both as an Int32 and as a Single. The caller
        /// has to know which reading applies to a given register.
        /// </summary>
        public String Dump()
        {
            // The format is: register number, enabled flag as big-endian bytes, raw data bytes,
            // Int32 reading and Single reading. The readings use BitConverter and therefore the
            // machine's byte order.
            Func<RefTable32.RefItem, String> f = o => String.Format("{0}: {1}: {2}:(int){3}\t\t (float){4}",
                o.RefNumber, BitConverter.ToString(o.Enabled.ToBigEndianBytes()), BitConverter.ToString(o.Data), BitConverter.ToInt32(o.Data, 0), BitConverter.ToSingle(o.Data, 0));
            // The operation table is appended after the setting table under the same [Setting]
            // heading. Neither the management table nor any pattern table is included here;
            // Dump(Int32) covers those.
            return new StringBuilder()
                .AppendLine("[Setting]")
                .AppendLine(this.SettingArea.Dump(f))
                .AppendLine(this.OperationArea.Dump(f))
                .AppendLine("[File Only]")
                .AppendLine(this.FileOnlyArea.Dump(f))
                .AppendLine("[UI Only]")
                .AppendLine(this.UIOnlyArea.Dump(f))
                .ToString();
        }

        /// <summary>
        /// Dumps the shared management table and only the table of the given pattern. The pattern
        /// number is used as a collection key, so it has to be between 1 and 200.
        /// </summary>
        public String Dump(Int32 pattern)
        {
            // Same per-item formatter as Dump(). BitConverter.ToInt32 and ToSingle read the first
            // four bytes of Data, so an item with fewer than four data bytes makes them throw.
            Func<RefTable32.RefItem, String> f = o => String.Format("{0}: {1}: {2}:(int){3}\t\t (float){4}",
                o.RefNumber, BitConverter.ToString(o.Enabled.ToBigEndianBytes()), BitConverter.ToString(o.Data), BitConverter.ToInt32(o.Data, 0), BitConverter.ToSingle(o.Data, 0));
            // No range check runs here, so the pattern number goes straight into the collection
            // lookup.
            return new StringBuilder()
                .AppendLine("[Pattern Management]")
                .AppendLine(this.PatternManagementArea.Dump(f))
                .AppendLine("[Pattern]")
                .AppendLine(this.Patterns[pattern].Dump(f))
                .ToString();
        }

        /// <summary>
        /// Takes a snapshot of the settings that decide how decimal values are shown: the scale
        /// decimal point, the alarm types for levels 1 to 8, and the input and transmission types
        /// for channels 1 and 2. Later edits to the store do not update a context that was already
        /// built.
        /// </summary>
        public DecimalContext ToDecimalContxt(DeviceType deviceType)
        {
            // Every call builds a fresh context, so two calls give independent objects, and these
            // can differ if the store changed between the calls.
            var instance = new DecimalContext();
            instance.DeviceType = deviceType;
            // Copied as read, so an unset decimal point register gives the context a null point.
            instance.ScaleDecimalPoint = this.GetLinearScaleDecimalPoint();
            // The casts to AlarmType? here and to the other enums below do not check that the
            // stored code is a defined member. An unknown code passes through as an undefined enum
            // value.
            Sequence.ForEach(Enumerable.Range(1, 8),
                o => instance.AlarmTypes[o] = (AlarmType?)this.GetAlarmKind(o));
            // Input types for channels 1 and 2 come from registers 70001 and 70016.
            Sequence.ForEach(Enumerable.Range(1, 2),
                o => instance.InputRanges[o] = (InputRange?)this.GetInputType(o));
            // Transmission kinds for channels 1 and 2 come from registers 70051 and 70061.
            Sequence.ForEach(Enumerable.Range(1, 2),
                o => instance.TransmissionTypes[o] = (TransmissionType?)this.GetAnalogTransmissionKind(o));
            return instance;
        }

        /// <summary>
        /// Resets every non-pattern table and replaces the control file metadata. Pattern
        /// management and the pattern tables are left untouched. The device argument is not used
        /// here.
        /// </summary>
        public void ClearControl(DeviceType device)
        {
            // Replacing the object drops every field of the old metadata, not only the type code.
            this.ControlFileInfo = new FileMetaInfo();
            // Needs DPGSideInfo to exist on a freshly built FileMetaInfo. The type code is then
            // assigned explicitly instead of being left to whatever the constructor sets.
            this.ControlFileInfo.DPGSideInfo.TypeCode = String.Empty;
            // The reset goes item by item through Enumerate. The table objects themselves stay in
            // place, so references held by callers remain the live tables.
            this.SettingArea.Enumerate().ForEach(o => o.Initialize());
            this.OperationArea.Enumerate().ForEach(o => o.Initialize());
            this.FileOnlyArea.Enumerate().ForEach(o => o.Initialize());
            this.UIOnlyArea.Enumerate().ForEach(o => o.Initialize());
        }

        /// <summary>
        /// Clears one pattern: its file metadata, its 10-register management block and its whole
        /// step table. The other patterns are unaffected.
        /// </summary>
        public void ClearPattern(DeviceType device, Int32 number)
        {
            // Replaces only this pattern's entry; the other entries and their metadata objects are
            // untouched.
            this.PatternFileInfos[number] = new FileMetaInfo();
            // The same explicit type-code assignment as in ClearControl.
            this.PatternFileInfos[number].DPGSideInfo.TypeCode = string.Empty;
            // Resetting by position clears every register of the block, including offsets 3 and 9,
            // which have no accessor in this class.
            this.ClearPatternManagement(number);
            // The pattern's own table is reset in place, so the entry stays the same object.
            // CopyPattern, by contrast, swaps the entry for a new table.
            this.Patterns[number].Enumerate().ForEach(o => o.Initialize());
        }

        /// <summary>
        /// Relies on Enumerate giving one item per register in register order. Then skipping 10 ×
        /// (number − 1) items lands on the pattern's block. For example, pattern 3 skips 20 items
        /// and clears registers 72022 to 72031.
        /// </summary>
        private void ClearPatternManagement(Int32 number)
        {
            var size = (Int32)BlockSize.PatternManagement;
            // Pattern 1 skips nothing and pattern 200 skips 1990 items. The number is not
            // range-checked here; ClearPattern indexes PatternFileInfos before reaching this call.
            var d = size * (number - 1);
            // Take stops at the end of the sequence without throwing. For pattern 200 the block
            // starts at 73992, and since the table ends at 74000, only nine items remain to be
            // reset.
            this.PatternManagementArea
                .Enumerate()
                .Skip(d)
                .Take(size)
                .ForEach(o => o.Initialize());
        }

        /// <summary>
        /// Copies one 14-register step block to another inside the same pattern. For example, step
        /// 2 to step 5 copies registers 75016–75029 onto 75058–75071. The step count is not
        /// changed.
        /// </summary>
        public void CopyStepInPattern(Int32 number, Int32 from, Int32 to)
        {
            // The table is fetched once, so both addresses and the copy refer to the same
            // instance.
            var pattern = this.Patterns[number];
            // The address is built from Origin rather than from the 75002 literal the field
            // accessors use. The two agree only while each pattern table is built with 75002 as
            // its first register.
            var f = pattern.Origin + (from - 1) * (Int32)BlockSize.Step;
            var t = pattern.Origin + (to - 1) * (Int32)BlockSize.Step;
            // from and to are not range-checked. Equal values copy a block onto itself, and
            // distinct values never overlap because both blocks sit on the same 14-register grid.
            pattern.Copy(f, t, (Int32)BlockSize.Step);
        }

        /// <summary>
        /// The used-step count is written before the block is cleared, so the caller decides the
        /// new count. The cleared block is not shifted or compacted.
        /// </summary>
        public void ClearStep(Int32 number, Int32 step, Int32 usedStep)
        {
            // SetUsedSteps throws for pattern numbers outside 1 to 200 before anything is cleared,
            // so a bad number leaves the step table unchanged.
            this.SetUsedSteps(number, usedStep);
            var pattern = this.Patterns[number];
            // Step 199 gives Origin + 2772, which is registers 77774–77787 when Origin is 75002.
            var a = pattern.Origin + (step - 1) * (Int32)BlockSize.Step;
            // The second argument is a count, so only this step's 14 registers are reset.
            pattern.Initialize(a, (Int32)BlockSize.Step);
        }

        /// <summary>
        /// The target pattern gets a new table built from the source table instead of a
        /// register-by-register copy. After this, the two patterns are separate table objects.
        /// </summary>
        public void CopyPattern(Int32 from, Int32 to)
        {
            // Management is copied first. The two steps touch different tables, so their order
            // does not change the result.
            this.CopyPatternManagement(from, to);
            // The target entry now holds a table built from the source. Code that took a reference
            // to the target's old table before this call still sees the old data.
            this.Patterns[to] = new RefTable32(this.Patterns[from]);
        }

        /// <summary>
        /// Works from PatternManagementArea.Origin rather than the 72002 literal that the
        /// management accessors use.
        /// </summary>
        private void CopyPatternManagement(Int32 from, Int32 to)
        {
            // Pattern 4 starts 30 registers after Origin, which is 72032 when Origin is 72002.
            var f = this.PatternManagementArea.Origin + ((Int32)BlockSize.PatternManagement) * (from - 1);
            var t = this.PatternManagementArea.Origin + ((Int32)BlockSize.PatternManagement) * (to - 1);
            // The count is 9, so offsets 0 to 8 (used steps through end-step SV) are copied and
            // offset 9 of the target keeps its previous content.
            this.PatternManagementArea.Copy(f, t, 9);
        }

        /// <summary>
        /// Clamps start SVs, reset SVs and all step SVs of every pattern into the combined scale
        /// range. The Obsolete attribute marks it for callers.
        /// </summary>
        [Obsolete("使用しないこと")]
        public void CorrectPatternSvIntoScale(DeviceType device)
        {
            // Both bounds come from the combined helpers, so on a two-channel device the widest
            // range across both channels applies.
            var min = this.GetTotalScaleMin(device);
            var max = this.GetTotalScaleMax(device);
            // These are lazy sequences, so patterns is enumerated again by each of the three
            // passes below.
            var patterns = Enumerable.Range(PatternRange.Min, PatternRange.Max);
            // Range(1, 199) yields steps 1 to 199, every slot whatever the used-step count is.
            var steps = Enumerable.Range(StepRange.Min, StepRange.Max);
            // Patterns with no start SV are filtered out before any write, so an unset register
            // stays unset instead of receiving a limit.
            patterns.Select(n => new { Number = n, Value = this.GetStartSv(n) })
                .Where(o => o.Value.HasValue)
                .ForEach(o =>
                {
                    var v = o.Value.Value;
                    // Each side is limited only when its bound exists. With both bounds null the
                    // value is written back unchanged.
                    v = min.HasValue ? v.LimitByLow(min.Value) : v;
                    v = max.HasValue ? v.LimitByHigh(max.Value) : v;
                    // Every start SV that is set is written back, even if it was already inside
                    // the range.
                    this.SetStartSv(o.Number, v);
                });
            // The same clamping, applied to the reset SV at offset 7 of each management block.
            patterns.Select(n => new { Number = n, Value = this.GetResetSv(n) })
                .Where(o => o.Value.HasValue)
                .ForEach(o =>
                {
                    var v = o.Value.Value;
                    v = min.HasValue ? v.LimitByLow(min.Value) : v;
                    v = max.HasValue ? v.LimitByHigh(max.Value) : v;
                    this.SetResetSv(o.Number, v);
                });
            // SelectMany pairs each pattern with each step, giving 200 × 199 = 39,800 reads before
            // the unset values are dropped.
            patterns.SelectMany(p => steps, (p, s) => new { Pattern = p, Step = s, Value = this.GetStepSv(p, s) })
                .Where(o => o.Value.HasValue)
                .ForEach(o =>
                {
                    var v = o.Value.Value;
                    v = min.HasValue ? v.LimitByLow(min.Value) : v;
                    v = max.HasValue ? v.LimitByHigh(max.Value) : v;
                    this.SetStepSv(o.Pattern, o.Step, v);
                });
        }

        /// <summary>
        /// Returns false when there is no pattern number, when the used-step count is unset, or
        /// when the count is zero or negative.
        /// </summary>
        public Boolean HasStep(Int32? number)
        {
            // A null number returns before GetUsedSteps is called. A non-null number outside 1 to
            // 200 is passed on and makes GetUsedSteps throw.
            if (!number.HasValue) { return false; }
            var value = this.GetUsedSteps(number.Value);
            return ((value.HasValue) && (0 < value.Value));
        }

        /// <summary>
        /// Checks step repeats as open/close pairs. A repeat value of 0 opens a block, and a value
        /// from 1 to 254 closes the open block. Values below 0 or 255 and above are ignored. Blocks
        /// cannot nest: a 0 while a block is open fails, and a closing value with nothing open
        /// fails. A block still open after the last used step also fails. For example, repeats [0,
        /// 5, 0, 3] pass, [0, 0, 3] fails on the second 0, and [0, 2, 0] fails at the end.
        /// </summary>
        public Boolean ValidStepRepeatRule(Int32 pattern)
        {
            // A pattern with no used steps has nothing to check and counts as valid.
            if (!this.HasStep(pattern)) { return true; }
            //step繰り返し回数の検査.
            var steps = this.GetUsedSteps(pattern).Value;
            // Only 0 is ever pushed and a second push is refused, so the stack never holds more
            // than one item and works as an open-block flag.
            var stack = new Stack<Int32>();
            // Only steps 1 to the used-step count are checked, so leftover data in the steps after
            // them never affects the result.
            foreach (var i in Enumerable.Range(1, steps))
            {
                // The repeat is read from offset 9 of the step block, register 75011 + 14 × (i −
                // 1).
                var repeat = this.GetStepRepeat(pattern, i);
                // An unset repeat neither opens nor closes a block, so it leaves the outcome
                // unchanged.
                if (!repeat.HasValue) { continue; }
                var value = repeat.Value;
                if ((0 <= value) && (value < 255))
                {

                    // For example, with repeats [0, 5]: step 1 pushes, step 2 holds 5 with one
                    // block open and reaches the final branch, which pops. The stack ends empty
                    // and the method returns true.
                    if ((value == 0) && (!stack.Any()))
                    {
                        stack.Push(value);
                    }
                    else if ((value == 0) && (stack.Any()))
                    {
                        return false;
                    }
                    else if ((value != 0) && (stack.Count == 0))
                    {
                        // A closing value with no open block fails at once, for example a first
                        // step whose repeat is 3.
                        return false;
                    }
                    else
                    {
                        // Popping clears the flag, so a later 0 may open a new block.
                        stack.Pop();
                    }
                }
            }
            // An empty stack means every opened block was closed.
            return stack.Count == 0;
        }

        /// <summary>
        /// Checks patterns 1 up to the collection's count and returns the numbers that break the
        /// repeat rule, in ascending order. An empty list means all patterns pass.
        /// </summary>
        public List<Int32> GetStepRepeatRuleErrorPatterns()
        {
            // Each number goes through HasStep and GetUsedSteps, which accept only 1 to 200, so
            // this call needs the collection to hold no more than 200 entries.
            return Enumerable.Range(1, this.Patterns.Count)
                .Where(p => !this.ValidStepRepeatRule(p))
                .ToList();
        }



        /// <summary>
        /// Devices outside the DP2000G series have a single scale, so only channel 1 is used. For
        /// the series, a channel whose value is unset is ignored, and if both are unset the result
        /// is null.
        /// </summary>
        public Single? GetTotalScaleMin(DeviceType device)
        {
            // For device types this check rejects, channel 2's minimum is never read, even when it
            // is set.
            if (!device.IsDP2000GSeries())
            {
                return this.GetLinearScaleMin(1);
            }

            // Four cases follow: both null, only channel 1 set, only channel 2 set, and both set.
            var min1 = this.GetLinearScaleMin(1);
            var min2 = this.GetLinearScaleMin(2);
            // The result is null only when both channels are unset.
            if ((!min1.HasValue) && (!min2.HasValue)) { return null; }
            if ((min1.HasValue) && (!min2.HasValue)) { return min1; }
            if ((!min1.HasValue) && (min2.HasValue)) { return min2; }
            // With both channels set, the wider bound wins. For example, minimums −50 and 0 give
            // −50.
            return Math.Min(min1.Value, min2.Value);
        }

        /// <summary>
        /// This mirrors GetTotalScaleMin but takes the larger maximum. For example, maximums 400
        /// and 1200 give 1200.
        /// </summary>
        public Single? GetTotalScaleMax(DeviceType device)
        {
            // Uses the same device split as GetTotalScaleMin.
            if (!device.IsDP2000GSeries())
            {
                return this.GetLinearScaleMax(1);
            }

            // The locals named min1 and min2 hold the maximums read from 70007 and 70022.
            var min1 = this.GetLinearScaleMax(1);
            var min2 = this.GetLinearScaleMax(2);
            if ((!min1.HasValue) && (!min2.HasValue)) { return null; }
            if ((min1.HasValue) && (!min2.HasValue)) { return min1; }
            if ((!min1.HasValue) && (min2.HasValue)) { return min2; }
            // When only one channel is set, that value is returned as is. For example, 400 and
            // null give 400.
            return Math.Max(min1.Value, min2.Value);
        }

        public ParameterStore SetProgramDriveType(Int32? value)
        {
            // 79516 lies in the operation table's 79001–79600 range. The value is stored as an
            // Int32 code with no validation.
            this.OperationArea.SetInt32(79516, value);
            return this;
        }

        public Int32? GetProgramDriveType()
        {
            return this.OperationArea.GetInt32(79516);
        }

        public ParameterStore SetPatternSelectionType(Int32? value)
        {
            // The adjacent operation register 79517, also stored unvalidated.
            this.OperationArea.SetInt32(79517, value);
            return this;
        }

        public Int32? GetPatternSelectionType()
        {
            return this.OperationArea.GetInt32(79517);
        }

        public ParameterStore SetConstProgSwitching(Int32? value)
        {
            // Register 79521, also in the operation table. 79518–79520 have no accessor here.
            this.OperationArea.SetInt32(79521, value);
            return this;
        }

        public Int32? GetConstProgSwitching()
        {
            return this.OperationArea.GetInt32(79521);
        }

        public ParameterStore SetActionWhenThePowerSwitchIsTurnedOn(Int32? value)
        {
            // Setting register 70092, an Int32 code stored without validation.
            this.SettingArea.SetInt32(70092, value);
            return this;
        }

        public Int32? GetActionWhenThePowerSwitchIsTurnedOn()
        {
            return this.SettingArea.GetInt32(70092);
        }

        public ParameterStore Set2InputsChangeChangeSV(Single? value)
        {
            // The 2-inputs-change group fills 71043–71050: four Single values followed by four
            // Int32 codes.
            this.SettingArea.SetSingle(71043, value);
            return this;
        }

        public Single? Get2InputsChangeChangeSV()
        {
            return this.SettingArea.GetSingle(71043);
        }

        public ParameterStore Set2InputsChangeDedBand(Single? value)
        {
            // SetLinearScaleDecimalPoint rescales the stored dead band with one more decimal place
            // than the scale point.
            this.SettingArea.SetSingle(71044, value);
            return this;
        }

        public Single? Get2InputsChangeDedBand()
        {
            return this.SettingArea.GetSingle(71044);
        }

        public ParameterStore Set2InputsChangePVVariationLimit(Single? value)
        {
            // Rescaled with one more decimal place than the scale point, capped at 3.
            this.SettingArea.SetSingle(71045, value);
            return this;
        }

        public Single? Get2InputsChangePVVariationLimit()
        {
            return this.SettingArea.GetSingle(71045);
        }

        public ParameterStore Set2InputsChangeRangeOfError(Single? value)
        {
            // Rescaled like the dead band, with the precision capped at 4.
            this.SettingArea.SetSingle(71046, value);
            return this;
        }

        public Single? Get2InputsChangeRangeOfError()
        {
            return this.SettingArea.GetSingle(71046);
        }

        public ParameterStore Set2InputsChangeInputChangeType(Int32? value)
        {
            // 71047 starts the Int32 half of the group. None of these four codes is touched when
            // the decimal point changes.
            this.SettingArea.SetInt32(71047, value);
            return this;
        }

        public Int32? Get2InputsChangeInputChangeType()
        {
            return this.SettingArea.GetInt32(71047);
        }

        public ParameterStore Set2InputsChangePVStart(Int32? value)
        {
            // Another Int32 code, at 71048.
            this.SettingArea.SetInt32(71048, value);
            return this;
        }

        public Int32? Get2InputsChangePVStart()
        {
            return this.SettingArea.GetInt32(71048);
        }

        public ParameterStore Set2InputsChangeBumpless(Int32? value)
        {
            // Int32 code at 71049.
            this.SettingArea.SetInt32(71049, value);
            return this;
        }

        public Int32? Get2InputsChangeBumpless()
        {
            return this.SettingArea.GetInt32(71049);
        }

        public ParameterStore Set2InputsChangeActionInError(Int32? value)
        {
            // Int32 code at 71050, the last register of the group.
            this.SettingArea.SetInt32(71050, value);
            return this;
        }

        public Int32? Get2InputsChangeActionInError()
        {
            return this.SettingArea.GetInt32(71050);
        }

        /// <summary>
        /// Channel 2, number 1 of the step dead band and the heat/cool dead band share one value.
        /// Writing either one writes both. The Internal setters write a single register, so the two
        /// public setters do not call each other back and forth.
        /// </summary>
        public ParameterStore SetStepPIDDeadBand(Int32 ch, Int32 number, Single? value)
        {
            // The requested register is written first. An out-of-range ch or number throws there,
            // before the heat/cool register is touched.
            this.SetStepPIDDeadBandInternal(ch, number, value);

            // Other numbers are not linked. Channel 1, number 1 (70206) and channel 2, number 2
            // (70332) leave 70968 alone.
            if ((ch == 2) && (number == 1))
            {
                this.SetHCDeadBandInternal(value);
            }
            return this;
        }

        private void SetStepPIDDeadBandInternal(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // The dead band is offset 5 of the step PID block. Channel 2, number 1 is 70326, the
            // register that SetHCDeadBand also writes.
            var x = ch == 1 ? 70206 : 70326;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
        }

        /// <summary>
        /// Reads one register. Because both public setters write both registers, channel 2, number
        /// 1 matches GetHCDeadBand unless a table is written directly.
        /// </summary>
        public Single? GetStepPIDDeadBand(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70206 : 70326;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        /// <summary>
        /// There are only 7 zone SV boundaries per channel in this table. Channel 2's eighth value
        /// is kept in the file-only area (SetPIDZoneSv8Ch2).
        /// </summary>
        public ParameterStore SetPIDZoneSv(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            // Number 8 throws here on both channels.
            if ((number < 1) || (7 < number)) { throw new ArgumentOutOfRangeException(); }

            // Channel 1 uses 70250–70256 and channel 2 uses 70370–70376, each directly below that
            // channel's zone PID blocks.
            var x = ch == 1 ? 70250 : 70370;
            var y = (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        /// <summary>
        /// Same bounds and addresses as the setter. Channel 2, number 7 reads 70376.
        /// </summary>
        public Single? GetPIDZoneSv(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (7 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70250 : 70370;
            var y = (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        /// <summary>
        /// There is one judgment-time register per alarm level: 70441 to 70448.
        /// </summary>
        public ParameterStore SetAlarmJudgmentTime(Int32 level, Int32? value)
        {
            // Level 8 maps to 70448, shortly before the alarm blocks that begin at 70451.
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = 70441;
            var y = level - 1;
            this.SettingArea.SetInt32(x + y, value);
            return this;
        }

        /// <summary>
        /// Same address as the setter. Level 3 reads 70443.
        /// </summary>
        public Int32? GetAlarmJudgmentTime(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = 70441;
            var y = level - 1;
            return this.SettingArea.GetInt32(x + y);
        }

        /// <summary>
        /// Each alarm level has a 4-register block: flags and kind at offset 0, CH at 1, delay at 2
        /// and dead band at 3. Levels 1–4 start at 70451, and levels 5–8 start 50 registers later,
        /// at 70501. For example, level 6 uses 70501 + 4 = 70505. The kind is stored in byte 1 of
        /// the first register.
        /// </summary>
        public ParameterStore SetAlarmKind(Int32 level, Int32? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            // Levels 1 to 4 end at 70466. The gap up to 70501 holds their setting values at
            // 70467–70498.
            var x = level < 5 ? 0 : 50;
            var y = 70451 + x;
            // (level − 1) % 4 restarts at 0 for level 5. Level 7 gives z = 8 and register 70501 +
            // 8 = 70509.
            var z = 4 * ((level - 1) % 4);
            // Only byte 1 is written. The reset-action, latch and wait bits of the same register
            // are kept. The value is cast to Byte without a range check, so any value over 255
            // wraps.
            this.SettingArea.SetByte(y + z, 1, value == null ? (Byte?)null : (Byte)value);
            return this;
        }

        public Int32? GetAlarmKind(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70451 + x;
            var z = 4 * ((level - 1) % 4);
            // Only byte 1 is read, so the flag bits in the same register do not affect the kind.
            var result = this.SettingArea.GetByte(y + z, 1);
            // A null byte stays null. Otherwise the byte widens to Int32 without a sign change,
            // which gives 0 to 255.
            return result == null ? (Int32?)null : (Int32)result;
        }

        /// <summary>
        /// Bit 3 of the alarm's first register holds the wait flag. It shares that register with
        /// the kind byte and the latch (bit 2) and reset-action (bit 0) flags.
        /// </summary>
        public ParameterStore SetAlarmWait(Int32 level, Boolean? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70451 + x;
            var z = 4 * ((level - 1) % 4);
            // Level 1 uses bit 3 of 70451, level 4 bit 3 of 70463 and level 8 bit 3 of 70513.
            this.SettingArea.SetBit(y + z, 3, value);
            return this;
        }

        public Boolean? GetAlarmWait(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70451 + x;
            var z = 4 * ((level - 1) % 4);
            // Reads bit 3 of the same register the setter addresses.
            return this.SettingArea.GetBit(y + z, 3);
        }

        public ParameterStore SetAlarmLatch(Int32 level, Boolean? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70451 + x;
            var z = 4 * ((level - 1) % 4);
            // Bit 2 of the same first register. Level 2 uses 70455.
            this.SettingArea.SetBit(y + z, 2, value);
            return this;
        }

        public Boolean? GetAlarmLatch(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70451 + x;
            var z = 4 * ((level - 1) % 4);
            // Reads bit 2, the latch flag, of the level's first alarm register.
            return this.SettingArea.GetBit(y + z, 2);
        }

        public ParameterStore SetAlarmResetAction(Int32 level, Boolean? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70451 + x;
            var z = 4 * ((level - 1) % 4);
            // Bit 0. No accessor in this class uses bit 1 of this register.
            this.SettingArea.SetBit(y + z, 0, value);
            return this;
        }

        public Boolean? GetAlarmResetAction(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70451 + x;
            var z = 4 * ((level - 1) % 4);
            // Reads bit 0 of the level's first alarm register.
            return this.SettingArea.GetBit(y + z, 0);
        }

        /// <summary>
        /// Looks up the method SetSettingAlarmValue1 through SetSettingAlarmValue8 by name through
        /// reflection. If no method has that name, the call does nothing. Renaming those methods
        /// would silently turn this into a no-op.
        /// </summary>
        public ParameterStore SetSettingAlarmValue(Int32 level, Int32 number, Single? value)
        {
            // Only number is checked; level is validated inside the target method. Because the
            // call goes through MethodInfo.Invoke, an exception there reaches the caller wrapped
            // in TargetInvocationException.
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // GetMethods without binding flags returns public methods only, and the list is
            // searched on every call. The decimal-point rescaling makes up to 128 such calls.
            var method = this.GetType().GetMethods()
                .Where(o => o.Name == string.Format("SetSettingAlarmValue{0}", number))
                .FirstOrDefault();
            // If no method is found, the store is returned unchanged and no error is raised.
            if (method == null) { return this; }
            // The argument array must match the target's (Int32, Single?) parameters. A Single?
            // boxes to either a Single or null, and both bind to the nullable parameter.
            return (ParameterStore)method.Invoke(this, new object[] { level, value });
        }

        /// <summary>
        /// This is the reflective counterpart of SetSettingAlarmValue. It returns null when no
        /// matching getter exists.
        /// </summary>
        public Single? GetSettingAlarmValue(Int32 level, Int32 number)
        {
            // Same number check as the setter; level is left to the target getter.
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var method = this.GetType().GetMethods()
                .Where(o => o.Name == string.Format("GetSettingAlarmValue{0}", number))
                .FirstOrDefault();
            if (method == null) { return null; }
            // The boxed result is unboxed to Single?, and a null return stays null.
            return (Single?)method.Invoke(this, new object[] { level });
        }

        /// <summary>
        /// The zone SVs use their own 7-entry table at 70702 (channel 1) and 70852 (channel 2),
        /// separate from the PID zone SVs at 70250 and 70370. Channel 2's eighth value is in the
        /// file-only area (SetZoneSv8Ch2).
        /// </summary>
        public ParameterStore SetZoneSv(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (7 < number)) { throw new ArgumentOutOfRangeException(); }

            // Channel 1 uses 70702–70708 and channel 2 uses 70852–70858, each right before that
            // channel's zone output-limit blocks at 70710 and 70860.
            var x = ch == 1 ? 70702 : 70852;
            var y = number - 1;
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        /// <summary>
        /// Same bounds and addresses as SetZoneSv. Channel 1, number 7 reads 70708.
        /// </summary>
        public Single? GetZoneSv(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (7 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70702 : 70852;
            var y = number - 1;
            return this.SettingArea.GetSingle(x + y);
        }

        /// <summary>
        /// Writes the heat/cool dead band and also channel 2's step-1 PID dead band (70326), so
        /// both always hold the same value after this call.
        /// </summary>
        public ParameterStore SetHCDeadBand(Single? value)
        {
            // The linked write needs no range check of its own, because channel 2, number 1 are
            // constants inside the Internal setter's range.
            this.SetHCDeadBandInternal(value);
            this.SetStepPIDDeadBandInternal(2, 1, value);
            return this;
        }

        private void SetHCDeadBandInternal(Single? value)
        {
            // 70968 sits between heat/cool selection at 70967 and the cool P coefficient at 70969.
            var x = 70968;
            this.SettingArea.SetSingle(x, value);
        }

        /// <summary>
        /// Reads 70968 only. The linked register 70326 is read by GetStepPIDDeadBand(2, 1).
        /// </summary>
        public Single? GetHCDeadBand()
        {
            var x = 70968;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetUnitNumber(Int32? value)
        {
            // 70002 lies in channel 1's input block, between input type (70001) and RJ (70003).
            // Channel 2's unit number is kept in the file-only table instead.
            var x = 70002;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetUnitNumber()
        {
            var x = 70002;
            return this.SettingArea.GetInt32(x);
        }

        /// <summary>
        /// Changing the scale decimal point rescales every value that depends on it, for example
        /// from 1 to 2. The old point is read before the new one is written. If either point is
        /// null, or reactive is false, only the point register changes and the dependent values are
        /// left as they are. Passing reactive = false is the way to load a point together with
        /// values that already match it.
        /// </summary>
        public ParameterStore SetLinearScaleDecimalPoint(Int32? value, Boolean reactive = true)
        {
            var x = 70008;
            var newPoint = value;
            var oldPoint = this.SettingArea.GetInt32(x);
            // The point is written even when the checks below stop the conversion, so the register
            // always ends up holding the new value.
            this.SettingArea.SetInt32(x, newPoint);
            // A null new point clears the register and leaves the values unconverted.
            if (!newPoint.HasValue) { return this; }
            // With no previous point there is no known scale to convert from, so the values are
            // left as they are.
            if (!oldPoint.HasValue) { return this; }
            if (!reactive) { return this; }
            // Every call below shifts its values by the difference between the points and rounds
            // them to the new precision.
            this.Change2InputsChangeChangeSVDecimalPoint(newPoint.Value, oldPoint.Value);
            // The calls give the same result in any order. Each one reads and writes only its own
            // registers, and the alarm passes read alarm kinds, which none of them write.
            this.Change2InputsChangeDedBandDecimalPoint(newPoint.Value, oldPoint.Value);
            this.Change2InputsChangePVVariationLimitDecimalPoint(newPoint.Value, oldPoint.Value);
            this.Change2InputsChangeRangeOfErrorDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChangePIDZoneSvDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChangeAlarmDeadBandDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChanteSettingAlarmValueDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChangeAT2SvDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChangeAT3SvDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChangeAT5SvDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChangeAT6SvDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChangeZoneSvDecimalPoint(newPoint.Value, oldPoint.Value);
            // Scale min and max of both channels are rescaled here, so GetTotalScaleMin and
            // GetTotalScaleMax report values on the new scale after this call.
            this.ChangeLinearScaleMinMaxDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChangeSensorBiasValueDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChangeSensorBiasPointDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChangeLinearizeValueDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChangeGuaranteeSoakDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChangeTransMissionScaleMinMaxDecimalPoint(newPoint.Value, oldPoint.Value);
            // The three pattern passes visit all 200 start SVs, all 200 reset SVs and all 39,800
            // step SVs, whatever the used-step counts are.
            this.ChangeStartSvDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChangeStepSvDecimalPoint(newPoint.Value, oldPoint.Value);
            this.ChangeResetSvDecimalPoint(newPoint.Value, oldPoint.Value);
            return this;
        }

        private void Change2InputsChangeChangeSVDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            // The Single is widened to double for the shift and the rounding, and narrowed back
            // only before the write, which goes through the public setter.
            this.Get2InputsChangeChangeSV().ToDoubleOrNull()
                .ShiftDecimalPoint(newPoint, oldPoint)
                .Round(newPoint)
                .ToSingleOrNull()
                .Do(v => this.Set2InputsChangeChangeSV(v));
        }

        /// <summary>
        /// The dead band carries one more decimal place than the scale point, limited to 0..4. For
        /// example, going from point 1 to 3 converts between 2 and 4 places.
        /// </summary>
        private void Change2InputsChangeDedBandDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            // Because of the cap, points 3 and 4 both give 4, so a change between them passes
            // equal new and old precisions to ShiftDecimalPoint.
            var np = (newPoint + 1).Limit(0, 4);
            var op = (oldPoint + 1).Limit(0, 4);
            this.Get2InputsChangeDedBand().ToDoubleOrNull()
                .ShiftDecimalPoint(np, op)
                .Round(np)
                .ToSingleOrNull()
                .Do(v => this.Set2InputsChangeDedBand(v));
        }

        /// <summary>
        /// The PV variation limit carries one more place than the scale point, limited to 0..3. For
        /// example, point 3 gives 3, not 4.
        /// </summary>
        private void Change2InputsChangePVVariationLimitDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            // Points 2, 3 and 4 all map to 3. A change from point 1 to 2 passes 3 as new and 2 as
            // old.
            var np = (newPoint + 1).Limit(0, 3);
            var op = (oldPoint + 1).Limit(0, 3);
            this.Get2InputsChangePVVariationLimit().ToDoubleOrNull()
                .ShiftDecimalPoint(np, op)
                .Round(np)
                .ToSingleOrNull()
                .Do(v => this.Set2InputsChangePVVariationLimit(v));
        }

        /// <summary>
        /// The range of error uses the same +1 rule as the dead band, limited to 0..4.
        /// </summary>
        private void Change2InputsChangeRangeOfErrorDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            // Point 0 gives 1 and point 2 gives 3.
            var np = (newPoint + 1).Limit(0, 4);
            var op = (oldPoint + 1).Limit(0, 4);
            this.Get2InputsChangeRangeOfError().ToDoubleOrNull()
                .ShiftDecimalPoint(np, op)
                .Round(np)
                .ToSingleOrNull()
                .Do(v => this.Set2InputsChangeRangeOfError(v));
        }

        private void ChangePIDZoneSvDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            // Fourteen values, seven per channel, all using the scale point with no offset.
            Sequence.ForEach(Enumerable.Range(1, 2)
                .SelectMany(c => Enumerable.Range(1, 7), (c, n) => new { CH = c, Number = n }),
                o =>
                {
                    this.GetPIDZoneSv(o.CH, o.Number).ToDoubleOrNull()
                     .ShiftDecimalPoint(newPoint, oldPoint)
                     .Round(newPoint)
                     .ToSingleOrNull()
                     .Do(v => this.SetPIDZoneSv(o.CH, o.Number, v));
                });
        }

        /// <summary>
        /// Alarm precision depends on the alarm type. PV-change min/max alarms carry two extra
        /// places, and all other alarms carry one, with both capped at 4. For example, point 2
        /// gives 4 for a PV-change alarm and 3 otherwise. Levels whose kind is unset are skipped.
        /// </summary>
        private void ChangeAlarmDeadBandDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            Sequence.ForEach(Enumerable.Range(1, 8), o =>
            {
                // The kind is byte 1 of the level's first alarm register, cast to AlarmType?
                // without validation.
                var alarm = (AlarmType?)this.GetAlarmKind(o);
                if (alarm == null) { return; }
                // The alarm kind is read from the current store. If the kind is changed
                // afterwards, alarm values that were already converted are not reconverted.
                var np = alarm.IsPvChangeMinOrMax() ? (newPoint + 2) : (newPoint + 1);
                // Only an upper cap is applied here, unlike the Limit(0, 4) calls above. A
                // PV-change alarm with point 3 gives 5, capped to 4.
                np = (4 < np) ? 4 : np;
                var op = alarm.IsPvChangeMinOrMax() ? (oldPoint + 2) : (oldPoint + 1);
                op = (4 < op) ? 4 : op;
                // The dead band is offset 3 of the level's alarm block, for example 70454 for
                // level 1.
                this.GetAlarmDeadBand(o).ToDoubleOrNull()
                    .ShiftDecimalPoint(np, op)
                    .Round(np)
                    .ToSingleOrNull()
                    .Do(v => this.SetAlarmDeadBand(o, v));
            });
        }

        /// <summary>
        /// Applies the dead-band rule to all 8 setting values of all 8 levels, which is 64 slots,
        /// except MV alarms: they are in output units and keep one decimal (DecimalContext).
        /// The values are reached through the reflective accessors.
        /// </summary>
        private void ChanteSettingAlarmValueDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            Sequence.ForEach(Enumerable.Range(1, 8)
                .SelectMany(l => Enumerable.Range(1, 8), (l, n) => new { Level = l, Number = n }),
                o =>
                {
                    // The kind is read once per pair, 64 times in all, although it depends only on
                    // the level.
                    var alarm = (AlarmType?)this.GetAlarmKind(o.Level);
                    if (alarm == null || alarm.IsMvMinOrMax()) { return; }
                    var np = alarm.IsPvChangeMinOrMax() ? (newPoint + 2) : (newPoint + 1);
                    np = (4 < np) ? 4 : np;
                    var op = alarm.IsPvChangeMinOrMax() ? (oldPoint + 2) : (oldPoint + 1);
                    op = (4 < op) ? 4 : op;
                    // Both the read and the write go through the reflective dispatchers, so each
                    // slot costs two method-name searches.
                    this.GetSettingAlarmValue(o.Level, o.Number).ToDoubleOrNull()
                        .ShiftDecimalPoint(np, op)
                        .Round(np)
                        .ToSingleOrNull()
                        .Do(v => this.SetSettingAlarmValue(o.Level, o.Number, v));
                });
        }

        private void ChangeAT2SvDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            // Eight SVs per AT type use the scale point directly. The start-direction and on/off
            // registers of the same blocks are not converted.
            Sequence.ForEach(Enumerable.Range(1, 8), o =>
            {
                this.GetAT2Sv(o).ToDoubleOrNull()
                     .ShiftDecimalPoint(newPoint, oldPoint)
                     .Round(newPoint)
                     .ToSingleOrNull()
                     .Do(v => this.SetAT2Sv(o, v));
            });
        }

        private void ChangeAT3SvDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            Sequence.ForEach(Enumerable.Range(1, 8), o =>
            {
                this.GetAT3Sv(o).ToDoubleOrNull()
                     .ShiftDecimalPoint(newPoint, oldPoint)
                     .Round(newPoint)
                     .ToSingleOrNull()
                     .Do(v => this.SetAT3Sv(o, v));
            });
        }

        private void ChangeAT5SvDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            Sequence.ForEach(Enumerable.Range(1, 8), o =>
            {
                this.GetAT5Sv(o).ToDoubleOrNull()
                     .ShiftDecimalPoint(newPoint, oldPoint)
                     .Round(newPoint)
                     .ToSingleOrNull()
                     .Do(v => this.SetAT5Sv(o, v));
            });
        }

        private void ChangeAT6SvDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            Sequence.ForEach(Enumerable.Range(1, 8), o =>
            {
                this.GetAT6Sv(o).ToDoubleOrNull()
                     .ShiftDecimalPoint(newPoint, oldPoint)
                     .Round(newPoint)
                     .ToSingleOrNull()
                     .Do(v => this.SetAT6Sv(o, v));
            });
        }

        private void ChangeZoneSvDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            // Fourteen zone SVs, kept separate from the PID zone SVs converted earlier.
            Sequence.ForEach(
                Enumerable.Range(1, 2)
                .SelectMany(c => Enumerable.Range(1, 7), (c, n) => new { CH = c, Number = n }),
                o =>
                {
                    this.GetZoneSv(o.CH, o.Number).ToDoubleOrNull()
                     .ShiftDecimalPoint(newPoint, oldPoint)
                     .Round(newPoint)
                     .ToSingleOrNull()
                     .Do(v => this.SetZoneSv(o.CH, o.Number, v));
                });
        }

        /// <summary>
        /// Both channels' scale limits shift with the single decimal point. The maximums are
        /// converted before the minimums.
        /// </summary>
        private void ChangeLinearScaleMinMaxDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            // Neither conversion reads the other register, so converting the maximums first has no
            // effect on the values written.
            Sequence.ForEach(Enumerable.Range(1, 2), o =>
            {
                this.GetLinearScaleMax(o).ToDoubleOrNull()
                    .ShiftDecimalPoint(newPoint, oldPoint)
                    .Round(newPoint)
                    .ToSingleOrNull()
                    .Do(v => this.SetLinearScaleMax(o, v));
            });
            Sequence.ForEach(Enumerable.Range(1, 2), o =>
            {
                this.GetLinearScaleMin(o).ToDoubleOrNull()
                    .ShiftDecimalPoint(newPoint, oldPoint)
                    .Round(newPoint)
                    .ToSingleOrNull()
                    .Do(v => this.SetLinearScaleMin(o, v));
            });
        }

        /// <summary>
        /// The sensor bias value carries one more place than the scale point, limited to 0..4.
        /// Channel 1 has numbers 1–8 and channel 2 has numbers 1–9. The loop covers 8 numbers for
        /// each channel, so channel 2's ninth value is converted separately below.
        /// </summary>
        private void ChangeSensorBiasValueDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            // Point 0 gives 1 and point 4 gives 5, capped to 4.
            var np = (newPoint + 1).Limit(0, 4);
            var op = (oldPoint + 1).Limit(0, 4);
            Sequence.ForEach(Enumerable.Range(1, 2)
                .SelectMany(c => Enumerable.Range(1, 8), (c, n) => new { CH = c, Number = n }),
              o =>
              {
                  // The loop calls the accessors for numbers 1 to 8 on both channels, all inside
                  // their range checks.
                  this.GetSensorBiasValue(o.CH, o.Number).ToDoubleOrNull()
                      .ShiftDecimalPoint(np, op)
                      .Round(np)
                      .ToSingleOrNull()
                      .Do(v => this.SetSensorBiasValue(o.CH, o.Number, v));
              });
            //ch2,number==9
            this.GetSensorBiasValue(2, 9).ToDoubleOrNull()
                      .ShiftDecimalPoint(np, op)
                      .Round(np)
                      .ToSingleOrNull()
                      .Do(v => this.SetSensorBiasValue(2, 9, v));
        }

        /// <summary>
        /// Bias points exist only for numbers 2 to 8 (Enumerable.Range(2, 7) yields 2..8). They use
        /// the scale point without an offset.
        /// </summary>
        private void ChangeSensorBiasPointDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            var np = newPoint;
            var op = oldPoint;
            Sequence.ForEach(Enumerable.Range(2, 7), o =>
            {
                // GetSensorBiasPoint rejects number 1, so a range starting at 1 would throw on its
                // first item.
                this.GetSensorBiasPoint(o).ToDoubleOrNull()
                     .ShiftDecimalPoint(np, op)
                     .Round(np)
                     .ToSingleOrNull()
                     .Do(v => this.SetSensorBiasPoint(o, v));
            });
        }

        /// <summary>
        /// Only the linearize output values follow the scale point. The linearize voltages
        /// (71301/71351) are not converted.
        /// </summary>
        private void ChangeLinearizeValueDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {

            // Forty values: 71321–71340 for channel 1 and 71371–71390 for channel 2.
            Sequence.ForEach(
                Enumerable.Range(1, 2)
                .SelectMany(c => Enumerable.Range(1, 20), (c, n) => new { CH = c, Number = n }),
                o =>
                {
                    this.GetLinearizeValue(o.CH, o.Number).ToDoubleOrNull()
                     .ShiftDecimalPoint(newPoint, oldPoint)
                     .Round(newPoint)
                     .ToSingleOrNull()
                     .Do(v => this.SetLinearizeValue(o.CH, o.Number, v));
                });
        }

        private void ChangeGuaranteeSoakDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            // Guarantee soak values 71201–71208 use the scale point without an offset. The Int32
            // waiting-time alarms after them, at 71209–71216, are not converted.
            Sequence.ForEach(Enumerable.Range(1, 8), o =>
            {
                this.GetGuaranteeSoak(o).ToDoubleOrNull()
                    .ShiftDecimalPoint(newPoint, oldPoint)
                    .Round(newPoint)
                    .ToSingleOrNull()
                    .Do(v => this.SetGuaranteeSoak(o, v));
            });
        }

        private void ChangeTransMissionScaleMinMaxDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            // Transmission scale limits at 70052/70053 and 70062/70063 follow the scale point
            // directly, maximums first.
            Sequence.ForEach(Enumerable.Range(1, 2), o =>
            {
                this.GetTransMissionScaleMax(o).ToDoubleOrNull()
                    .ShiftDecimalPoint(newPoint, oldPoint)
                    .Round(newPoint)
                    .ToSingleOrNull()
                    .Do(v => this.SetTransMissionScaleMax(o, v));
            });
            Sequence.ForEach(Enumerable.Range(1, 2), o =>
            {
                this.GetTransMissionScaleMin(o).ToDoubleOrNull()
                    .ShiftDecimalPoint(newPoint, oldPoint)
                    .Round(newPoint)
                    .ToSingleOrNull()
                    .Do(v => this.SetTransMissionScaleMin(o, v));
            });
        }

        /// <summary>
        /// Goes through all 200 patterns, whether or not they are in use. Unset start SVs are
        /// skipped.
        /// </summary>
        private void ChangeStartSvDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            Sequence.ForEach(Enumerable.Range(PatternRange.Min, PatternRange.Max), o => 
            {
                var v = this.GetStartSv(o);
                if (!v.HasValue) { return; }
                v.Value.ToDouble()
                 .ShiftDecimalPoint(newPoint, oldPoint)
                 .Round(newPoint)
                 .ToSingle()
                 .Do(x => this.SetStartSv(o, x));
            });
        }

        /// <summary>
        /// Goes through all 199 step slots of all 200 patterns, 39,800 reads in all, whatever each
        /// pattern's used-step count is. Unset SVs are skipped.
        /// </summary>
        private void ChangeStepSvDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            // Every pattern is paired with every step, so the step SVs of unused steps are
            // rescaled too.
            Sequence.ForEach(
                Enumerable.Range(PatternRange.Min, PatternRange.Max)
                .SelectMany(p => Enumerable.Range(StepRange.Min, StepRange.Max), (p, s) => new { Pattern = p, Step = s }),
                o =>
                {
                    var v = this.GetStepSv(o.Pattern, o.Step);
                    if (!v.HasValue) { return; }
                    v.Value.ToDouble()
                     .ShiftDecimalPoint(newPoint, oldPoint)
                     .Round(newPoint)
                     .ToSingle()
                     .Do(x => this.SetStepSv(o.Pattern,o.Step,x));
                });
        }

        private void ChangeResetSvDecimalPoint(Int32 newPoint, Int32 oldPoint)
        {
            // Reset SVs are offset 7 of each management block.
            Sequence.ForEach(Enumerable.Range(PatternRange.Min, PatternRange.Max), o =>
            {
                var v = this.GetResetSv(o);
                if (!v.HasValue) { return; }
                v.Value.ToDouble()
                 .ShiftDecimalPoint(newPoint, oldPoint)
                 .Round(newPoint)
                 .ToSingle()
                 .Do(x => this.SetResetSv(o, x));
            });        
        }

        public Int32? GetLinearScaleDecimalPoint()
        {
            // ToDecimalContxt also reads this to fill the context's scale point.
            var x = 70008;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetPvDecimalPoint(Int32? value)
        {
            // Setting the PV decimal point triggers no rescaling; only the scale decimal point
            // does.
            var x = 70011;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetPvDecimalPoint()
        {
            var x = 70011;
            return this.SettingArea.GetInt32(x);
        }


        /// <summary>
        /// Channel 1 has 8 bias values (71002–71009), and channel 2 has 9 (71019–71027).
        /// </summary>
        public ParameterStore SetSensorBiasValue(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            // The general lower bound comes first, then a per-channel upper bound: 8 for channel 1
            // and 9 for channel 2. Registers 71010–71018 between the two runs have no accessor.
            if ((number < 1)) { throw new ArgumentOutOfRangeException(); }
            if ((ch == 1) && (8 < number)) { throw new ArgumentOutOfRangeException(); }
            if ((ch == 2) && (9 < number)) { throw new ArgumentOutOfRangeException(); }

            // Channel 2, number 9 lands at 71027. 71028 is never addressed, and the bias points
            // start at 71029.
            var x = ch == 1 ? 71002 : 71019;
            var y = (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetSensorBiasValue(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1)) { throw new ArgumentOutOfRangeException(); }
            if ((ch == 1) && (8 < number)) { throw new ArgumentOutOfRangeException(); }
            if ((ch == 2) && (9 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 71002 : 71019;
            var y = (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        /// <summary>
        /// Number 1 is rejected. Numbers 2–8 are stored at 71029–71035.
        /// </summary>
        public ParameterStore SetSensorBiasPoint(Int32 number, Single? value)
        {
            if ((number < 2) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // The base is 71028 and the offset is number − 1, so number 2 lands on 71029 and
            // number 8 on 71035.
            var x = 71028;
            var y = (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetSensorBiasPoint(Int32 number)
        {
            if ((number < 2) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 71028;
            var y = (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetTimeSetaType(Int32? value)
        {
            // Operation register 79048. GetPlotSv casts this code to TimeUnit.
            var x = 79048;
            this.OperationArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetTimeSetaType()
        {
            var x = 79048;
            return this.OperationArea.GetInt32(x);
        }

        /// <summary>
        /// Although it is stored in the setting table, this register lies just before the pattern
        /// management area, at 72001.
        /// </summary>
        public ParameterStore SetPatternRepeat(Int32? value)
        {
            var x = 72001;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetPatternRepeat()
        {
            var x = 72001;
            return this.SettingArea.GetInt32(x);
        }

        /// <summary>
        /// Looks up the method SetTSNo1 through SetTSNo28 by name through reflection. There is no
        /// range check, and a number without a matching method does nothing.
        /// </summary>
        public ParameterStore SetTSNo(Int32 pattern, Int32 step, Int32 number, Byte? value)
        {
            // FirstOrDefault picks the first public method with the exact name, and GetMethods
            // does not promise any order. Number 0 or 29 finds no method, and the store is
            // returned unchanged.
            var method = this.GetType().GetMethods()
                .Where(o => o.Name == string.Format("SetTSNo{0}", number))
                .FirstOrDefault();
            if (method == null) { return this; }
            // pattern and step are checked by the target. Its ArgumentOutOfRangeException reaches
            // the caller wrapped in TargetInvocationException.
            return (ParameterStore)method.Invoke(this, new object[] { pattern, step, value });
        }

        /// <summary>
        /// Returns null when no GetTSNo method with that number exists.
        /// </summary>
        public Byte? GetTSNo(Int32 pattern, Int32 step, Int32 number)
        {
            var method = this.GetType().GetMethods()
                .Where(o => o.Name == string.Format("GetTSNo{0}", number))
                .FirstOrDefault();
            if (method == null) { return null; }
            // Unboxed to Byte?, and a null return stays null.
            return (Byte?)method.Invoke(this, new object[] { pattern, step });
        }

        public ParameterStore SetPIDZoneType(Int32 ch, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            // The file-only registers are kept by this program and are never part of the
            // controller setting table.
            var x = ch == 1 ? 90201 : 90202;
            // Channels 1 and 2 use the adjacent registers 90201 and 90202. 90203 has no accessor,
            // and 90204 holds channel 2's eighth PID zone SV.
            this.FileOnlyArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetPIDZoneType(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 90201 : 90202;
            return this.FileOnlyArea.GetInt32(x);
        }

        public ParameterStore SetPIDZoneSv8Ch2(Single? value)
        {
            // Completes channel 2's seven PID zone SVs at 70370–70376. Callers have to read and
            // write it separately.
            var x = 90204;
            this.FileOnlyArea.SetSingle(x, value);
            return this;
        }

        public Single? GetPIDZoneSv8Ch2()
        {
            var x = 90204;
            return this.FileOnlyArea.GetSingle(x);
        }

        public ParameterStore SetOutputScaleType(Int32 ch, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            // 90301/90302 mirror the layout of 90201/90202, and the zone SV 8 at 90304 mirrors
            // 90204.
            var x = ch == 1 ? 90301 : 90302;
            this.FileOnlyArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetOutputScaleType(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 90301 : 90302;
            return this.FileOnlyArea.GetInt32(x);
        }

        public ParameterStore SetZoneSv8Ch2(Single? value)
        {
            // Completes channel 2's seven zone SVs at 70852–70858.
            var x = 90304;
            this.FileOnlyArea.SetSingle(x, value);
            return this;
        }

        public Single? GetZoneSv8Ch2()
        {
            var x = 90304;
            return this.FileOnlyArea.GetSingle(x);
        }

        public ParameterStore SetBurnOutOutput(Int32 ch, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            // Single values at 90311/90312, separate from the Int32 burn-out settings at
            // 70013/70028 in the setting table.
            var x = ch == 1 ? 90311 : 90312;
            this.FileOnlyArea.SetSingle(x, value);
            return this;
        }

        public Single? GetBurnOutOutput(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 90311 : 90312;
            return this.FileOnlyArea.GetSingle(x);
        }

        public ParameterStore SetCascadeConstantA(Single? value)
        {
            // Cascade constants A to D take 90321–90324, and the deviations and operation take
            // 90325–90327, all Single. The primary-controller constants at 70984–70986 are
            // separate setting registers.
            var x = 90321;
            this.FileOnlyArea.SetSingle(x, value);
            return this;
        }

        public Single? GetCascadeConstantA()
        {
            var x = 90321;
            return this.FileOnlyArea.GetSingle(x);
        }

        public ParameterStore SetCascadeConstantB(Single? value)
        {
            var x = 90322;
            this.FileOnlyArea.SetSingle(x, value);
            return this;
        }

        public Single? GetCascadeConstantB()
        {
            var x = 90322;
            return this.FileOnlyArea.GetSingle(x);
        }

        public ParameterStore SetCascadeConstantC(Single? value)
        {
            var x = 90323;
            this.FileOnlyArea.SetSingle(x, value);
            return this;
        }

        public Single? GetCascadeConstantC()
        {
            var x = 90323;
            return this.FileOnlyArea.GetSingle(x);
        }

        public ParameterStore SetCascadeConstantD(Single? value)
        {
            var x = 90324;
            this.FileOnlyArea.SetSingle(x, value);
            return this;
        }

        public Single? GetCascadeConstantD()
        {
            var x = 90324;
            return this.FileOnlyArea.GetSingle(x);
        }

        public ParameterStore SetCascadeUpperDeviation(Single? value)
        {
            var x = 90325;
            this.FileOnlyArea.SetSingle(x, value);
            return this;
        }

        public Single? GetCascadeUpperDeviation()
        {
            var x = 90325;
            return this.FileOnlyArea.GetSingle(x);
        }

        public ParameterStore SetCascadeLowerDeviation(Single? value)
        {
            var x = 90326;
            this.FileOnlyArea.SetSingle(x, value);
            return this;
        }

        public Single? GetCascadeLowerDeviation()
        {
            var x = 90326;
            return this.FileOnlyArea.GetSingle(x);
        }

        public ParameterStore SetCascadeOperation(Single? value)
        {
            var x = 90327;
            this.FileOnlyArea.SetSingle(x, value);
            return this;
        }

        public Single? GetCascadeOperation()
        {
            var x = 90327;
            return this.FileOnlyArea.GetSingle(x);
        }

        public ParameterStore SetOpenLoop(Single? value)
        {
            // 90341 and 90342 are Single values with no link to the heat/cool registers at
            // 70967–70975 in the setting table.
            var x = 90341;
            this.FileOnlyArea.SetSingle(x, value);
            return this;
        }

        public Single? GetOpenLoop()
        {
            var x = 90341;
            return this.FileOnlyArea.GetSingle(x);
        }

        public ParameterStore SetHCGap(Single? value)
        {
            var x = 90342;
            this.FileOnlyArea.SetSingle(x, value);
            return this;
        }

        public Single? GetHCGap()
        {
            var x = 90342;
            return this.FileOnlyArea.GetSingle(x);
        }

        public ParameterStore SetUnitNumberCH2(Int32? value)
        {
            // Channel 2's unit number is file-only, unlike channel 1's at setting register 70002.
            var x = 90401;
            this.FileOnlyArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetUnitNumberCH2()
        {
            var x = 90401;
            return this.FileOnlyArea.GetInt32(x);
        }

        public ParameterStore SetOutputSettingType(Int32? value)
        {
            // 90901 and 90902 hold Int32 codes. No accessor uses the file-only registers between
            // 90402 and 90900.
            var x = 90901;
            this.FileOnlyArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetOutputSettingType()
        {
            var x = 90901;
            return this.FileOnlyArea.GetInt32(x);
        }

        public ParameterStore SetFastDOAction(Int32? value)
        {
            var x = 90902;
            this.FileOnlyArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetFastDOAction()
        {
            var x = 90902;
            return this.FileOnlyArea.GetInt32(x);
        }

        public ParameterStore SetProgramExtDrvSelection(Int32? value)
        {
            // The only UI-only accessor. It uses the first register of the 100001–100100 table.
            var x = 100001;
            this.UIOnlyArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetProgramExtDrvSelection()
        {
            var x = 100001;
            return this.UIOnlyArea.GetInt32(x);
        }

        /// <summary>
        /// Returns the SV to plot for a step. Step 0 is the pattern's start SV. A pattern whose
        /// setting type is unset is treated as an SV pattern. For any other setting type, the value
        /// is rate × time converted to the smallest time unit, and it is null if the unit, rate or
        /// time is missing.
        /// </summary>
        public Single? GetPlotSv(Int32 pattern, Int32 step)
        {
            // Step 0 returns the start SV without looking at the setting type. GetStartSv still
            // checks the pattern number.
            if (step == 0) { return this.GetStartSv(pattern); }
            // The setting type is byte 3 of management register 72004 + 10 × (pattern − 1), cast
            // to the enum without validation.
            var sepType = (PatternSettingType?)this.GetPatternSettingType(pattern);
            if (sepType == null) { sepType = PatternSettingType.SV; }
            // SV patterns return the stored step SV as is, which may be null. Steps outside 1 to
            // 199 throw in GetStepSv.
            if (sepType == PatternSettingType.SV) { return this.GetStepSv(pattern, step); }
            // The time unit is one operation-area setting shared by all patterns.
            var unit = (TimeUnit?)this.GetTimeSetaType();
            var rate = this.GetStepRate(pattern, step);
            var time = this.GetStepTime(pattern, step);
            // Any missing input makes the plot value null, not zero.
            if ((unit == null) || (rate == null) || (time == null)) { return null; }
            // A new SimpleTimeParser is created on each call. The result is the rate multiplied by
            // ToTotalLowTime of the step time in the given unit.
            var td = new SimpleTimeParser();
            return rate.Value * td.ToTotalLowTime(time.Value, unit.Value);
        }


        /// <summary>
        /// A step is used when the pattern has a used-step count and the step is not beyond that
        /// count. For example, with 5 used steps, step 5 is used and step 6 is not.
        /// </summary>
        public Boolean IsUsedStep(Int32 pattern, Int32 step)
        {
            // GetUsedSteps throws for patterns outside 1 to 200.
            var usedStep = this.GetUsedSteps(pattern);
            // A lifted comparison with a null count is false, so a null count reaches the next
            // line and returns false there. With 5 used steps, step 6 gives 5 < 6 and returns
            // false here.
            if (usedStep < step) { return false; }
            // No lower bound is checked, so step 0 and negative steps count as used whenever a
            // count exists.
            return (usedStep != null);
        }

        /// <summary>
        /// Offset 1 of the alarm block. For example, level 5 uses 70502.
        /// </summary>
        public ParameterStore SetAlarmCH(Int32 level, Int32? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            // Base for offset 1 of the alarm block. Level 3 gives 70452 + 8 = 70460.
            var y = 70452 + x;
            var z = 4 * ((level - 1) % 4);
            // CH is an Int32 in its own register, not a byte of the flags register.
            this.SettingArea.SetInt32(y + z, value);
            return this;
        }

        public Int32? GetAlarmCH(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70452 + x;
            var z = 4 * ((level - 1) % 4);
            return this.SettingArea.GetInt32(y + z);
        }

        /// <summary>
        /// Offset 2 of the alarm block. For example, level 8 uses 70503 + 50 + 12 = 70515.
        /// </summary>
        public ParameterStore SetAlarmDelay(Int32 level, Int32? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70453 + x;
            var z = 4 * ((level - 1) % 4);
            // The delay is Int32, while the dead band at the next offset is Single.
            this.SettingArea.SetInt32(y + z, value);
            return this;
        }

        public Int32? GetAlarmDelay(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70453 + x;
            var z = 4 * ((level - 1) % 4);
            return this.SettingArea.GetInt32(y + z);
        }

        /// <summary>
        /// Offset 3 of the alarm block. For example, level 1 uses 70454.
        /// </summary>
        public ParameterStore SetAlarmDeadBand(Int32 level, Single? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            // Level 8 gives 70454 + 50 + 12 = 70516, the last register of the second alarm group.
            var y = 70454 + x;
            var z = 4 * ((level - 1) % 4);
            this.SettingArea.SetSingle(y + z, value);
            return this;
        }

        public Single? GetAlarmDeadBand(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70454 + x;
            var z = 4 * ((level - 1) % 4);
            return this.SettingArea.GetSingle(y + z);
        }

        /// <summary>
        /// The setting values are grouped by value number in runs of 4 levels. Value N for levels
        /// 1–4 is at 70467 + 4 × (N − 1) + (level − 1), and levels 5–8 are 50 registers later. For
        /// example, value 1 for level 6 is at 70517 + 1 = 70518.
        /// </summary>
        public ParameterStore SetSettingAlarmValue1(Int32 level, Single? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70467 + x;
            // Level 4 gives 70470, and level 5 restarts the offset at 70517.
            var z = (level - 1) % 4;
            this.SettingArea.SetSingle(y + z, value);
            return this;
        }

        public Single? GetSettingAlarmValue1(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70467 + x;
            var z = (level - 1) % 4;
            return this.SettingArea.GetSingle(y + z);
        }

        /// <summary>
        /// Value 2 starts 4 registers after value 1. For example, level 3 is at 70473.
        /// </summary>
        public ParameterStore SetSettingAlarmValue2(Int32 level, Single? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            // Level 8 gives 70471 + 50 + 3 = 70524.
            var y = 70471 + x;
            var z = (level - 1) % 4;
            this.SettingArea.SetSingle(y + z, value);
            return this;
        }

        public Single? GetSettingAlarmValue2(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70471 + x;
            var z = (level - 1) % 4;
            return this.SettingArea.GetSingle(y + z);
        }

        public ParameterStore SetSettingAlarmValue3(Int32 level, Single? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            // For value 3, level 1 is 70475 and level 5 is 70525.
            var y = 70475 + x;
            var z = (level - 1) % 4;
            this.SettingArea.SetSingle(y + z, value);
            return this;
        }

        public Single? GetSettingAlarmValue3(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70475 + x;
            var z = (level - 1) % 4;
            return this.SettingArea.GetSingle(y + z);
        }

        public ParameterStore SetSettingAlarmValue4(Int32 level, Single? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            // For value 4, level 2 is 70480.
            var y = 70479 + x;
            var z = (level - 1) % 4;
            this.SettingArea.SetSingle(y + z, value);
            return this;
        }

        public Single? GetSettingAlarmValue4(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70479 + x;
            var z = (level - 1) % 4;
            return this.SettingArea.GetSingle(y + z);
        }

        public ParameterStore SetSettingAlarmValue5(Int32 level, Single? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            // For value 5, level 6 is 70483 + 50 + 1 = 70534.
            var y = 70483 + x;
            var z = (level - 1) % 4;
            this.SettingArea.SetSingle(y + z, value);
            return this;
        }

        public Single? GetSettingAlarmValue5(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70483 + x;
            var z = (level - 1) % 4;
            return this.SettingArea.GetSingle(y + z);
        }

        public ParameterStore SetSettingAlarmValue6(Int32 level, Single? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            // For value 6, level 3 is 70489.
            var y = 70487 + x;
            var z = (level - 1) % 4;
            this.SettingArea.SetSingle(y + z, value);
            return this;
        }

        public Single? GetSettingAlarmValue6(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70487 + x;
            var z = (level - 1) % 4;
            return this.SettingArea.GetSingle(y + z);
        }

        public ParameterStore SetSettingAlarmValue7(Int32 level, Single? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            // For value 7, level 7 is 70491 + 50 + 2 = 70543.
            var y = 70491 + x;
            var z = (level - 1) % 4;
            this.SettingArea.SetSingle(y + z, value);
            return this;
        }

        public Single? GetSettingAlarmValue7(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70491 + x;
            var z = (level - 1) % 4;
            return this.SettingArea.GetSingle(y + z);
        }

        public ParameterStore SetSettingAlarmValue8(Int32 level, Single? value)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            // For value 8, level 4 is 70498 and level 8 is 70548, the last setting value before
            // the AT blocks at 70551.
            var y = 70495 + x;
            var z = (level - 1) % 4;
            this.SettingArea.SetSingle(y + z, value);
            return this;
        }

        public Single? GetSettingAlarmValue8(Int32 level)
        {
            if ((level < 1) || (8 < level)) { throw new ArgumentOutOfRangeException(); }

            var x = level < 5 ? 0 : 50;
            var y = 70495 + x;
            var z = (level - 1) % 4;
            return this.SettingArea.GetSingle(y + z);
        }

        /// <summary>
        /// The auto-tuning blocks start every 10 registers from 70551 (types 2 and 3) and from
        /// 70601 (types 5 and 6). In each block, start direction is at +0, the on/off bits are at
        /// +1 and 8 SVs are at +2 to +9.
        /// </summary>
        public ParameterStore SetAT2StartDirection(Int32? value)
        {
            // The AT2 start direction is the first register after the alarm setting values end at
            // 70548.
            var x = 70551;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetAT2StartDirection()
        {
            var x = 70551;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetAT3StartDirection(Int32? value)
        {
            // AT3's block starts 10 registers after AT2's.
            var x = 70561;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetAT3StartDirection()
        {
            var x = 70561;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetAT5StartDirection(Int32? value)
        {
            // AT5 starts a new run at 70601. 70571–70600 have no accessor here.
            var x = 70601;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetAT5StartDirection()
        {
            var x = 70601;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetAT6StartDirection(Int32? value)
        {
            // AT6's block starts 10 registers after AT5's.
            var x = 70611;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetAT6StartDirection()
        {
            var x = 70611;
            return this.SettingArea.GetInt32(x);
        }

        /// <summary>
        /// All 8 on/off flags of a type share one register. Number N uses bit N − 1.
        /// </summary>
        public ParameterStore SetAT2OnOff(Int32 number, Int32? value)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 70552;
            var y = number - 1;
            // Number 1 maps to bit 0 and number 8 to bit 7 of 70552. The value is passed as Int32?
            // instead of Boolean?.
            this.SettingArea.SetBitValue(x, y, value);
            return this;
        }

        public Int32? GetAT2OnOff(Int32 number)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 70552;
            var y = number - 1;
            // Returns Int32?, the type the setter takes. The alarm flags, by contrast, use
            // Boolean?.
            return this.SettingArea.GetBitValue(x, y);
        }

        public ParameterStore SetAT3OnOff(Int32 number, Int32? value)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 70562;
            var y = number - 1;
            this.SettingArea.SetBitValue(x, y, value);
            return this;
        }

        public Int32? GetAT3OnOff(Int32 number)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 70562;
            var y = number - 1;
            return this.SettingArea.GetBitValue(x, y);
        }

        public ParameterStore SetAT5OnOff(Int32 number, Int32? value)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 70602;
            var y = number - 1;
            this.SettingArea.SetBitValue(x, y, value);
            return this;
        }

        public Int32? GetAT5OnOff(Int32 number)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 70602;
            var y = number - 1;
            return this.SettingArea.GetBitValue(x, y);
        }

        public ParameterStore SetAT6OnOff(Int32 number, Int32? value)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 70612;
            var y = number - 1;
            this.SettingArea.SetBitValue(x, y, value);
            return this;
        }

        public Int32? GetAT6OnOff(Int32 number)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 70612;
            var y = number - 1;
            return this.SettingArea.GetBitValue(x, y);
        }

        public ParameterStore SetAT2Sv(Int32 number, Single? value)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // AT2 SVs fill 70553–70560, the last eight registers of their 10-register block.
            var x = 70553;
            var y = number - 1;
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetAT2Sv(Int32 number)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 70553;
            var y = number - 1;
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetAT3Sv(Int32 number, Single? value)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // AT3 SVs take 70563–70570.
            var x = 70563;
            var y = number - 1;
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetAT3Sv(Int32 number)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 70563;
            var y = number - 1;
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetAT5Sv(Int32 number, Single? value)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // AT5 SVs take 70603–70610.
            var x = 70603;
            var y = number - 1;
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetAT5Sv(Int32 number)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 70603;
            var y = number - 1;
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetAT6Sv(Int32 number, Single? value)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // AT6 SVs take 70613–70620.
            var x = 70613;
            var y = number - 1;
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetAT6Sv(Int32 number)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 70613;
            var y = number - 1;
            return this.SettingArea.GetSingle(x + y);
        }


        /// <summary>
        /// Step output limits have 6 registers per number: scale lower, scale upper, limit lower,
        /// limit upper, variation down and variation up. Channel 1 starts at 70651 and channel 2 at
        /// 70801. For example, channel 1, number 2 has its scale lower at 70657.
        /// </summary>
        public ParameterStore SetStepOutputScaleLowerLimit(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70651 : 70801;
            // Channel 1's eight blocks end at 70698 and channel 2's at 70848.
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetStepOutputScaleLowerLimit(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70651 : 70801;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetStepOutputScaleUpperLimit(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 1. Channel 2, number 8 gives 70802 + 42 = 70844.
            var x = ch == 1 ? 70652 : 70802;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetStepOutputScaleUpperLimit(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70652 : 70802;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetStepOutputLimitLowerLimit(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 2. Channel 1, number 3 gives 70653 + 12 = 70665.
            var x = ch == 1 ? 70653 : 70803;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetStepOutputLimitLowerLimit(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70653 : 70803;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetStepOutputLimitUpperLimit(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 3. Channel 2, number 1 is 70804.
            var x = ch == 1 ? 70654 : 70804;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetStepOutputLimitUpperLimit(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70654 : 70804;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetStepVariationLimitDW(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 4. Channel 1, number 2 is 70661.
            var x = ch == 1 ? 70655 : 70805;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetStepVariationLimitDW(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70655 : 70805;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetStepVariationLimitUP(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 5. Channel 1, number 8 is 70656 + 42 = 70698, the last step output register
            // of channel 1.
            var x = ch == 1 ? 70656 : 70806;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetStepVariationLimitUP(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70656 : 70806;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        /// <summary>
        /// Zone output limits use the same 6-register layout from 70710 (channel 1) and 70860
        /// (channel 2).
        /// </summary>
        public ParameterStore SetZoneOutputScaleLowerLimit(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // Channel 1's zone blocks take 70710–70757, right before the step presets at 70758.
            // Channel 2's take 70860–70907, right before 70908.
            var x = ch == 1 ? 70710 : 70860;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetZoneOutputScaleLowerLimit(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70710 : 70860;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetZoneOutputScaleUpperLimit(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 1. Channel 1, number 2 is 70717.
            var x = ch == 1 ? 70711 : 70861;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetZoneOutputScaleUpperLimit(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70711 : 70861;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetZoneOutputLimitLowerLimit(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 2. Channel 2, number 4 is 70862 + 18 = 70880.
            var x = ch == 1 ? 70712 : 70862;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetZoneOutputLimitLowerLimit(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70712 : 70862;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetZoneOutputLimitUpperLimit(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 3. Channel 1, number 1 is 70713.
            var x = ch == 1 ? 70713 : 70863;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetZoneOutputLimitUpperLimit(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70713 : 70863;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetZoneVariationLimitDW(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 4. Channel 1, number 8 is 70714 + 42 = 70756.
            var x = ch == 1 ? 70714 : 70864;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetZoneVariationLimitDW(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70714 : 70864;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetZoneVariationLimitUP(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 5. Channel 2, number 8 is 70865 + 42 = 70907.
            var x = ch == 1 ? 70715 : 70865;
            var y = 6 * (number - 1);
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetZoneVariationLimitUP(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70715 : 70865;
            var y = 6 * (number - 1);
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetManualOutputLimit(Int32 ch, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            // Int32 codes stored after each channel's zone presets. Channel 2 is 150 registers
            // after channel 1, the same gap as the output-limit blocks.
            var x = ch == 1 ? 70774 : 70924;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetManualOutputLimit(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70774 : 70924;
            return this.SettingArea.GetInt32(x);
        }

        /// <summary>
        /// Each channel has 8 consecutive control registers: 70951–70958 for channel 1 and
        /// 70959–70966 for channel 2.
        /// </summary>
        public ParameterStore SetControlAlgorism(Int32 ch, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70951 : 70959;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetControlAlgorism(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70951 : 70959;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetControlDirection(Int32 ch, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70952 : 70960;
            // Of each channel's eight registers, offsets 0 to 4 are Int32 codes and offsets 5 to 7
            // are Single outputs.
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetControlDirection(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70952 : 70960;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetOnOffPulseType(Int32 ch, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70953 : 70961;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetOnOffPulseType(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70953 : 70961;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetControlInterval(Int32 ch, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70954 : 70962;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetControlInterval(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70954 : 70962;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetOnOffPulseInterval(Int32 ch, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70955 : 70963;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetOnOffPulseInterval(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70955 : 70963;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetPvLowerErrorOutput(Int32 ch, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70956 : 70964;
            // A Single output value, unlike the Int32 codes before it.
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetPvLowerErrorOutput(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70956 : 70964;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetPvUpperErrorOutput(Int32 ch, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70957 : 70965;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetPvUpperErrorOutput(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70957 : 70965;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetAbnormalCPUOutput(Int32 ch, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70958 : 70966;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetAbnormalCPUOutput(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70958 : 70966;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetHeatAndCoolSelection(Int32? value)
        {
            // Heat/cool selection. The next register, 70968, is the dead band handled by
            // SetHCDeadBand.
            var x = 70967;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetHeatAndCoolSelection()
        {
            var x = 70967;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetCoolPCoefficient(Single? value)
        {
            // 70969 to 70971 are Single values.
            var x = 70969;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetCoolPCoefficient()
        {
            var x = 70969;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetSplitDirect(Single? value)
        {
            var x = 70970;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetSplitDirect()
        {
            var x = 70970;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetSplitReverse(Single? value)
        {
            var x = 70971;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetSplitReverse()
        {
            var x = 70971;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetFBServo(Int32? value)
        {
            // 70972 to 70975 hold the servo as an Int32 code, then zero, span and dead band as
            // Single.
            var x = 70972;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetFBServo()
        {
            var x = 70972;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetFBZero(Single? value)
        {
            var x = 70973;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetFBZero()
        {
            var x = 70973;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetFBSpan(Single? value)
        {
            var x = 70974;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetFBSpan()
        {
            var x = 70974;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetFBDeadBand(Single? value)
        {
            var x = 70975;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetFBDeadBand()
        {
            var x = 70975;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetCascadePrimaryControllerOutputDirection(Int32? value)
        {
            // 70983 opens a group of one Int32 direction and three Single constants at
            // 70984–70986. 70976–70982 have no accessor here.
            var x = 70983;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetCascadePrimaryControllerOutputDirection()
        {
            var x = 70983;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetPrimaryControllerConstantA(Single? value)
        {
            var x = 70984;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetPrimaryControllerConstantA()
        {
            var x = 70984;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetPrimaryControllerConstantB(Single? value)
        {
            var x = 70985;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetPrimaryControllerConstantB()
        {
            var x = 70985;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetPrimaryControllerConstantC(Single? value)
        {
            var x = 70986;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetPrimaryControllerConstantC()
        {
            var x = 70986;
            return this.SettingArea.GetSingle(x);
        }

        /// <summary>
        /// The input registers start at 70001 for channel 1 and 70016 for channel 2, 15 registers
        /// apart. The scale decimal point (70008) and PV decimal point (70011) exist only in the
        /// channel 1 range.
        /// </summary>
        public ParameterStore SetInputType(Int32 ch, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70001 : 70016;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetInputType(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70001 : 70016;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetRJ(Int32 ch, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            // RJ is offset 2 of each channel's input block. Channel 1's offset 1 (70002) is the
            // unit number, while channel 2's (70017) has no accessor.
            var x = ch == 1 ? 70003 : 70018;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetRJ(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70003 : 70018;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetLinearRangeZero(Int32 ch, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            // Offsets 3 and 4 hold the linear range zero and span as Single.
            var x = ch == 1 ? 70004 : 70019;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetLinearRangeZero(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70004 : 70019;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetLinearRangeSpan(Int32 ch, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70005 : 70020;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetLinearRangeSpan(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70005 : 70020;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetLinearScaleMin(Int32 ch, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            // The scale min and max at offsets 5 and 6 are what GetTotalScaleMin and
            // GetTotalScaleMax combine, and they are rescaled when the scale point changes.
            var x = ch == 1 ? 70006 : 70021;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetLinearScaleMin(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70006 : 70021;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetLinearScaleMax(Int32 ch, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70007 : 70022;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetLinearScaleMax(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70007 : 70022;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetDigitalFilter(Int32 ch, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            // Offset 11. Channel 2 is 70027.
            var x = ch == 1 ? 70012 : 70027;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetDigitalFilter(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70012 : 70027;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetBurnOut(Int32 ch, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            // Offset 12, an Int32 code.
            var x = ch == 1 ? 70013 : 70028;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetBurnOut(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70013 : 70028;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetInputCalculation(Int32 ch, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            // Offset 13, the last register of each input block that has an accessor.
            var x = ch == 1 ? 70014 : 70029;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetInputCalculation(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70014 : 70029;
            return this.SettingArea.GetInt32(x);
        }

        /// <summary>
        /// Each channel has 20 voltage points followed by 20 values: 71301/71321 for channel 1 and
        /// 71351/71371 for channel 2.
        /// </summary>
        public ParameterStore SetLinearizeVoltage(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (20 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 71301 : 71351;
            // Channel 1, number 20 is 71320, right before its values at 71321.
            var y = number - 1;
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetLinearizeVoltage(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (20 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 71301 : 71351;
            var y = number - 1;
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetLinearizeValue(Int32 ch, Int32 number, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (20 < number)) { throw new ArgumentOutOfRangeException(); }

            // Channel 2's values end at 71390.
            var x = ch == 1 ? 71321 : 71371;
            var y = number - 1;
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetLinearizeValue(Int32 ch, Int32 number)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }
            if ((number < 1) || (20 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 71321 : 71371;
            var y = number - 1;
            return this.SettingArea.GetSingle(x + y);
        }

        /// <summary>
        /// There are 30 time-signal entries, with on times from 71051 and off times from 71101.
        /// </summary>
        public ParameterStore SetTSOnTime(Int32 number, Int32? value)
        {
            if ((number < 1) || (30 < number)) { throw new ArgumentOutOfRangeException(); }

            // On times take 71051–71080 and off times take 71101–71130. 71081–71100 have no
            // accessor.
            var x = 71051;
            var y = number - 1;
            this.SettingArea.SetInt32(x + y, value);
            return this;
        }

        public Int32? GetTSOnTime(Int32 number)
        {
            if ((number < 1) || (30 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 71051;
            var y = number - 1;
            return this.SettingArea.GetInt32(x + y);
        }

        public ParameterStore SetTSOffTime(Int32 number, Int32? value)
        {
            if ((number < 1) || (30 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 71101;
            var y = number - 1;
            this.SettingArea.SetInt32(x + y, value);
            return this;
        }

        public Int32? GetTSOffTime(Int32 number)
        {
            if ((number < 1) || (30 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 71101;
            var y = number - 1;
            return this.SettingArea.GetInt32(x + y);
        }

        public ParameterStore SetGuaranteeSoak(Int32 number, Single? value)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // 71201–71208, rescaled with the scale point.
            var x = 71201;
            var y = number - 1;
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetGuaranteeSoak(Int32 number)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 71201;
            var y = number - 1;
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetWaitingTimeAlarm(Int32 number, Int32? value)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // 71209–71216, Int32 and not rescaled.
            var x = 71209;
            var y = number - 1;
            this.SettingArea.SetInt32(x + y, value);
            return this;
        }

        public Int32? GetWaitingTimeAlarm(Int32 number)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 71209;
            var y = number - 1;
            return this.SettingArea.GetInt32(x + y);
        }

        public ParameterStore SetMassFlowSv(Int32 number, Single? value)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            // 71217–71224, Single values that are not part of the decimal-point rescaling.
            var x = 71217;
            var y = number - 1;
            this.SettingArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetMassFlowSv(Int32 number)
        {
            if ((number < 1) || (8 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 71217;
            var y = number - 1;
            return this.SettingArea.GetSingle(x + y);
        }

        public ParameterStore SetAnalogTransmissionKind(Int32 ch, Int32? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            // Channel 1's transmission registers are 70051–70053 and channel 2's are 70061–70063.
            var x = ch == 1 ? 70051 : 70061;
            this.SettingArea.SetInt32(x, value);
            return this;
        }

        public Int32? GetAnalogTransmissionKind(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70051 : 70061;
            return this.SettingArea.GetInt32(x);
        }

        public ParameterStore SetTransMissionScaleMin(Int32 ch, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            // Min is offset 1 and max is offset 2 of each channel's run.
            var x = ch == 1 ? 70052 : 70062;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetTransMissionScaleMin(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70052 : 70062;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetTransMissionScaleMax(Int32 ch, Single? value)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70053 : 70063;
            this.SettingArea.SetSingle(x, value);
            return this;
        }

        public Single? GetTransMissionScaleMax(Int32 ch)
        {
            if ((ch < 1) || (2 < ch)) { throw new ArgumentOutOfRangeException(); }

            var x = ch == 1 ? 70053 : 70063;
            return this.SettingArea.GetSingle(x);
        }

        public ParameterStore SetDIFunctionAssignment(Int32 number, Int32? value)
        {
            if ((number < 1) || (16 < number)) { throw new ArgumentOutOfRangeException(); }

            // 16 DI registers at 71251–71266, followed directly by the DO registers.
            var x = 71251;
            var y = number - 1;
            this.SettingArea.SetInt32(x + y, value);
            return this;
        }

        public Int32? GetDIFunctionAssignment(Int32 number)
        {
            if ((number < 1) || (16 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 71251;
            var y = number - 1;
            return this.SettingArea.GetInt32(x + y);
        }

        public ParameterStore SetDOFunctionAssignment(Int32 number, Int32? value)
        {
            if ((number < 1) || (28 < number)) { throw new ArgumentOutOfRangeException(); }

            // 28 DO registers at 71267–71294.
            var x = 71267;
            var y = number - 1;
            this.SettingArea.SetInt32(x + y, value);
            return this;
        }

        public Int32? GetDOFunctionAssignment(Int32 number)
        {
            if ((number < 1) || (28 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 71267;
            var y = number - 1;
            return this.SettingArea.GetInt32(x + y);
        }

        /// <summary>
        /// Each pattern has a 10-register management block starting at 72002. For example, pattern
        /// 3 has its used-step count at 72022.
        /// </summary>
        public ParameterStore SetUsedSteps(Int32 number, Int32? value)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72002;
            // Uses the 72002 literal, not PatternManagementArea.Origin as the copy helper does.
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            this.PatternManagementArea.SetInt32(x + y, value);
            return this;
        }

        public Int32? GetUsedSteps(Int32 number)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72002;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            return this.PatternManagementArea.GetInt32(x + y);
        }

        /// <summary>
        /// Start type and pattern-for-operations share one register as bytes 0 and 1.
        /// </summary>
        public ParameterStore SetStartTypeSelection(Int32 number, Byte? value)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            // Pattern 200 gives 72003 + 1990 = 73993.
            var x = 72003;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            // Byte 0. Pattern-for-operations is byte 1 of the same register, so the two setters
            // address different bytes.
            this.PatternManagementArea.SetByte(x + y, 0, value);
            return this;
        }

        public Byte? GetStartTypeSelection(Int32 number)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72003;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            return this.PatternManagementArea.GetByte(x + y, 0);
        }

        public ParameterStore SetPatternForOperations(Int32 number, Byte? value)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72003;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            // Byte 1 of offset 1.
            this.PatternManagementArea.SetByte(x + y, 1, value);
            return this;
        }

        public Byte? GetPatternForOperations(Int32 number)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72003;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            return this.PatternManagementArea.GetByte(x + y, 1);
        }

        /// <summary>
        /// Link, end mode 2, end mode 1 and setting type are bytes 0 to 3 of one register (offset 2
        /// of the block).
        /// </summary>
        public ParameterStore SetPatternLink(Int32 number, Byte? value)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 2 of the block. Pattern 2 is 72014.
            var x = 72004;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            this.PatternManagementArea.SetByte(x + y, 0, value);
            return this;
        }

        public Byte? GetPatternLink(Int32 number)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72004;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            return this.PatternManagementArea.GetByte(x + y, 0);
        }

        public ParameterStore SetEndMode2(Int32 number, Byte? value)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72004;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            // End mode 2 is byte 1, ahead of end mode 1 at byte 2.
            this.PatternManagementArea.SetByte(x + y, 1, value);
            return this;
        }

        public Byte? GetEndMode2(Int32 number)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72004;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            return this.PatternManagementArea.GetByte(x + y, 1);
        }

        public ParameterStore SetEndMode1(Int32 number, Byte? value)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72004;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            this.PatternManagementArea.SetByte(x + y, 2, value);
            return this;
        }

        public Byte? GetEndMode1(Int32 number)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72004;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            return this.PatternManagementArea.GetByte(x + y, 2);
        }

        public ParameterStore SetPatternSettingType(Int32 number, Byte? value)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            // Byte 3 is the value GetPlotSv reads to choose between the stored SV and rate × time.
            var x = 72004;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            this.PatternManagementArea.SetByte(x + y, 3, value);
            return this;
        }

        public Byte? GetPatternSettingType(Int32 number)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72004;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            return this.PatternManagementArea.GetByte(x + y, 3);
        }

        public ParameterStore SetStartSv(Int32 number, Single? value)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 4; offset 3 (72005 for pattern 1) has no accessor. Pattern 2 gives 72016.
            var x = 72006;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            this.PatternManagementArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetStartSv(Int32 number)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72006;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            return this.PatternManagementArea.GetSingle(x + y);
        }

        public ParameterStore SetOutputValue1(Int32 number, Single? value)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 5 of the management block.
            var x = 72007;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            this.PatternManagementArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetOutputValue1(Int32 number)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72007;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            return this.PatternManagementArea.GetSingle(x + y);
        }

        public ParameterStore SetOutputValue2(Int32 number, Single? value)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 6 of the management block.
            var x = 72008;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            this.PatternManagementArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetOutputValue2(Int32 number)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72008;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            return this.PatternManagementArea.GetSingle(x + y);
        }

        public ParameterStore SetResetSv(Int32 number, Single? value)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 7. Pattern 10 gives 72009 + 90 = 72099.
            var x = 72009;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            this.PatternManagementArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetResetSv(Int32 number)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72009;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            return this.PatternManagementArea.GetSingle(x + y);
        }

        public ParameterStore SetEndStepSv(Int32 number, Single? value)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            // Offset 8. Pattern 200 gives 72010 + 1990 = 74000, the last register of the
            // management table.
            var x = 72010;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            this.PatternManagementArea.SetSingle(x + y, value);
            return this;
        }

        public Single? GetEndStepSv(Int32 number)
        {
            if ((number < 1) || (200 < number)) { throw new ArgumentOutOfRangeException(); }

            var x = 72010;
            var y = (Int32)BlockSize.PatternManagement * (number - 1);
            return this.PatternManagementArea.GetSingle(x + y);
        }

        /// <summary>
        /// Every step has a 14-register block. Step s starts at 75002 + 14 × (s − 1). The first
        /// register holds 8 nibbles: variation limit 1/2, output limit 1/2, output scale 1/2 and
        /// PID 1/2. For example, step 3's PID 2 is nibble 7 of 75030.
        /// </summary>
        public ParameterStore SetOutputVariationLimitNo1(Int32 pattern, Int32 step, Byte? value)
        {
            // Both checks run before Patterns is indexed, so a bad number never reaches the
            // collection.
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            // Step 199 gives 75002 + 2772 = 77774.
            var y = (Int32)BlockSize.Step * (step - 1);
            // Only nibble index 0 of the register is addressed.
            this.Patterns[pattern].SetNibble(x + y, 0, value);
            return this;
        }

        public Byte? GetOutputVariationLimitNo1(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetNibble(x + y, 0);
        }

        public ParameterStore SetOutputVariationLimitNo2(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Nibble 1 of the same register.
            this.Patterns[pattern].SetNibble(x + y, 1, value);
            return this;
        }

        public Byte? GetOutputVariationLimitNo2(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetNibble(x + y, 1);
        }

        public ParameterStore SetOutputLimitNo1(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Nibble 2.
            this.Patterns[pattern].SetNibble(x + y, 2, value);
            return this;
        }

        public Byte? GetOutputLimitNo1(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetNibble(x + y, 2);
        }

        public ParameterStore SetOutputLimitNo2(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Nibble 3.
            this.Patterns[pattern].SetNibble(x + y, 3, value);
            return this;
        }

        public Byte? GetOutputLimitNo2(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetNibble(x + y, 3);
        }

        public ParameterStore SetOutputScaleNo1(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Nibble 4.
            this.Patterns[pattern].SetNibble(x + y, 4, value);
            return this;
        }

        public Byte? GetOutputScaleNo1(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetNibble(x + y, 4);
        }

        public ParameterStore SetOutputScaleNo2(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Nibble 5.
            this.Patterns[pattern].SetNibble(x + y, 5, value);
            return this;
        }

        public Byte? GetOutputScaleNo2(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetNibble(x + y, 5);
        }

        public ParameterStore SetPIDNo1(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Nibble 6.
            this.Patterns[pattern].SetNibble(x + y, 6, value);
            return this;
        }

        public Byte? GetPIDNo1(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetNibble(x + y, 6);
        }

        public ParameterStore SetPIDNo2(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Nibble 7. Step 2 uses 75016.
            this.Patterns[pattern].SetNibble(x + y, 7, value);
            return this;
        }

        public Byte? GetPIDNo2(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75002;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetNibble(x + y, 7);
        }

        /// <summary>
        /// The second register of the step holds the mass flow SV number in byte 0 and 4-bit
        /// numbers in nibbles 2 to 7. The mass flow byte covers nibbles 0 and 1.
        /// </summary>
        public ParameterStore SetMassFlowSvNo(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75003;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Offset 1 of the step block. Step 2 is 75017.
            this.Patterns[pattern].SetByte(x + y, 0, value);
            return this;
        }

        public Byte? GetMassFlowSvNo(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75003;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 0);
        }

        public ParameterStore SetEventNoBasics(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75003;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Nibble 2 of the second register.
            this.Patterns[pattern].SetNibble(x + y, 2, value);
            return this;
        }

        public Byte? GetEventNoBasics(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75003;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetNibble(x + y, 2);
        }

        public ParameterStore SetEventNoEnhanced(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75003;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Nibble 3.
            this.Patterns[pattern].SetNibble(x + y, 3, value);
            return this;
        }

        public Byte? GetEventNoEnhanced(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75003;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetNibble(x + y, 3);
        }

        public ParameterStore SetWaitingTimeAlarmNo(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75003;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Nibble 4.
            this.Patterns[pattern].SetNibble(x + y, 4, value);
            return this;
        }

        public Byte? GetWaitingTimeAlarmNo(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75003;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetNibble(x + y, 4);
        }

        public ParameterStore SetGuaranteeSoakNo(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75003;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Nibble 5.
            this.Patterns[pattern].SetNibble(x + y, 5, value);
            return this;
        }

        public Byte? GetGuaranteeSoakNo(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75003;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetNibble(x + y, 5);
        }

        public ParameterStore SetSensorBiasNo1(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75003;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Nibble 6.
            this.Patterns[pattern].SetNibble(x + y, 6, value);
            return this;
        }

        public Byte? GetSensorBiasNo1(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75003;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetNibble(x + y, 6);
        }

        public ParameterStore SetSensorBiasNo2(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75003;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Nibble 7, the last nibble of this register.
            this.Patterns[pattern].SetNibble(x + y, 7, value);
            return this;
        }

        public Byte? GetSensorBiasNo2(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75003;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetNibble(x + y, 7);
        }

        /// <summary>
        /// Time-signal numbers are packed 4 per register from 75004. TS n is in register 75004 + (n
        /// − 1) / 4, byte (n − 1) % 4. For example, TS 6 is byte 1 of 75005 for step 1.
        /// </summary>
        public ParameterStore SetTSNo1(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75004;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Byte 0 of 75004.
            this.Patterns[pattern].SetByte(x + y, 0, value);
            return this;
        }

        public Byte? GetTSNo1(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75004;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 0);
        }

        public ParameterStore SetTSNo2(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75004;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Byte 1 of 75004.
            this.Patterns[pattern].SetByte(x + y, 1, value);
            return this;
        }

        public Byte? GetTSNo2(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75004;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 1);
        }

        public ParameterStore SetTSNo3(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75004;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 2, value);
            return this;
        }

        public Byte? GetTSNo3(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75004;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 2);
        }

        public ParameterStore SetTSNo4(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75004;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 3, value);
            return this;
        }

        public Byte? GetTSNo4(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75004;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 3);
        }

        public ParameterStore SetTSNo5(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            // TS 5 opens the second TS register, 75005.
            var x = 75005;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 0, value);
            return this;
        }

        public Byte? GetTSNo5(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75005;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 0);
        }

        public ParameterStore SetTSNo6(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75005;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 1, value);
            return this;
        }

        public Byte? GetTSNo6(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75005;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 1);
        }

        public ParameterStore SetTSNo7(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75005;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 2, value);
            return this;
        }

        public Byte? GetTSNo7(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75005;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 2);
        }

        public ParameterStore SetTSNo8(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75005;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 3, value);
            return this;
        }

        public Byte? GetTSNo8(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75005;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 3);
        }

        public ParameterStore SetTSNo9(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            // TS 9 opens 75006.
            var x = 75006;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 0, value);
            return this;
        }

        public Byte? GetTSNo9(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75006;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 0);
        }

        public ParameterStore SetTSNo10(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75006;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 1, value);
            return this;
        }

        public Byte? GetTSNo10(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75006;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 1);
        }

        public ParameterStore SetTSNo11(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75006;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 2, value);
            return this;
        }

        public Byte? GetTSNo11(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75006;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 2);
        }

        public ParameterStore SetTSNo12(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75006;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 3, value);
            return this;
        }

        public Byte? GetTSNo12(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75006;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 3);
        }

        public ParameterStore SetTSNo13(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            // TS 13 opens 75007.
            var x = 75007;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 0, value);
            return this;
        }

        public Byte? GetTSNo13(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75007;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 0);
        }

        public ParameterStore SetTSNo14(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75007;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 1, value);
            return this;
        }

        public Byte? GetTSNo14(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75007;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 1);
        }

        public ParameterStore SetTSNo15(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75007;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 2, value);
            return this;
        }

        public Byte? GetTSNo15(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75007;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 2);
        }

        public ParameterStore SetTSNo16(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75007;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 3, value);
            return this;
        }

        public Byte? GetTSNo16(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75007;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 3);
        }

        public ParameterStore SetTSNo17(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            // TS 17 opens 75008.
            var x = 75008;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 0, value);
            return this;
        }

        public Byte? GetTSNo17(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75008;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 0);
        }

        public ParameterStore SetTSNo18(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75008;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 1, value);
            return this;
        }

        public Byte? GetTSNo18(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75008;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 1);
        }

        public ParameterStore SetTSNo19(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75008;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 2, value);
            return this;
        }

        public Byte? GetTSNo19(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75008;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 2);
        }

        public ParameterStore SetTSNo20(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75008;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 3, value);
            return this;
        }

        public Byte? GetTSNo20(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75008;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 3);
        }

        public ParameterStore SetTSNo21(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            // TS 21 opens 75009.
            var x = 75009;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 0, value);
            return this;
        }

        public Byte? GetTSNo21(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75009;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 0);
        }

        public ParameterStore SetTSNo22(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75009;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 1, value);
            return this;
        }

        public Byte? GetTSNo22(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75009;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 1);
        }

        public ParameterStore SetTSNo23(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75009;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 2, value);
            return this;
        }

        public Byte? GetTSNo23(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75009;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 2);
        }

        public ParameterStore SetTSNo24(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75009;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 3, value);
            return this;
        }

        public Byte? GetTSNo24(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75009;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 3);
        }

        public ParameterStore SetTSNo25(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            // TS 25 to 28 share 75010, so TS 1 to 28 fill the seven registers 75004–75010.
            var x = 75010;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 0, value);
            return this;
        }

        public Byte? GetTSNo25(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75010;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 0);
        }

        public ParameterStore SetTSNo26(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75010;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 1, value);
            return this;
        }

        public Byte? GetTSNo26(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75010;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 1);
        }

        public ParameterStore SetTSNo27(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75010;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetByte(x + y, 2, value);
            return this;
        }

        public Byte? GetTSNo27(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75010;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 2);
        }

        public ParameterStore SetTSNo28(Int32 pattern, Int32 step, Byte? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75010;
            var y = (Int32)BlockSize.Step * (step - 1);
            // For TS 28 at step 199 the register is 75010 + 2772 = 77782.
            this.Patterns[pattern].SetByte(x + y, 3, value);
            return this;
        }

        public Byte? GetTSNo28(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75010;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetByte(x + y, 3);
        }

        /// <summary>
        /// The repeat value at offset 9 of the step block follows the 0-opens, 1–254-closes rule
        /// that ValidStepRepeatRule checks.
        /// </summary>
        public ParameterStore SetStepRepeat(Int32 pattern, Int32 step, Int32? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            // Offset 9. Step 3 gives 75011 + 28 = 75039.
            var x = 75011;
            var y = (Int32)BlockSize.Step * (step - 1);
            // Stored as Int32. ValidStepRepeatRule reads this register.
            this.Patterns[pattern].SetInt32(x + y, value);
            return this;
        }

        public Int32? GetStepRepeat(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75011;
            var y = (Int32)BlockSize.Step * (step - 1);
            // The stored value is returned unchanged. A value of 255 or more comes back as is,
            // even though ValidStepRepeatRule ignores it.
            return this.Patterns[pattern].GetInt32(x + y);
        }

        /// <summary>
        /// Offset 10 of the step block. For example, pattern-table step 5 is at 75012 + 56 = 75068.
        /// </summary>
        public ParameterStore SetStepSv(Int32 pattern, Int32 step, Single? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            // GetPlotSv returns this value for SV-type patterns.
            var x = 75012;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetSingle(x + y, value);
            return this;
        }

        public Single? GetStepSv(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75012;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetSingle(x + y);
        }

        public ParameterStore SetStepTime(Int32 pattern, Int32 step, Int32? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            // Offset 11, an Int32. GetPlotSv passes it to ToTotalLowTime together with the time
            // unit.
            var x = 75013;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetInt32(x + y, value);
            return this;
        }

        public Int32? GetStepTime(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75013;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetInt32(x + y);
        }

        public ParameterStore SetStepRate(Int32 pattern, Int32 step, Single? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            // Offset 12, a Single. For non-SV patterns, GetPlotSv multiplies it by the converted
            // time.
            var x = 75014;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetSingle(x + y, value);
            return this;
        }

        public Single? GetStepRate(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75014;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetSingle(x + y);
        }

        public ParameterStore SetCircleStepValue(Int32 pattern, Int32 step, Single? value)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            // Offset 13, the last register of the step block; 75015 for step 1.
            var x = 75015;
            var y = (Int32)BlockSize.Step * (step - 1);
            this.Patterns[pattern].SetSingle(x + y, value);
            return this;
        }

        public Single? GetCircleStepValue(Int32 pattern, Int32 step)
        {
            if ((pattern < PatternRange.Min) || (PatternRange.Max < pattern)) { throw new ArgumentOutOfRangeException(); }
            if ((step < StepRange.Min) || (StepRange.Max < step)) { throw new ArgumentOutOfRangeException(); }

            var x = 75015;
            var y = (Int32)BlockSize.Step * (step - 1);
            return this.Patterns[pattern].GetSingle(x + y);
        }

        /// <summary>
        /// Register counts per block. Changing these moves every computed address and breaks data
        /// read before the change.
        /// </summary>
        private static class BlockSize
        {
            /// <summary>
            /// Offsets 0 to 2 and 4 to 8 have accessors from 72002 onward; offsets 3 and 9 have
            /// none.
            /// </summary>
            public const Int32 PatternManagement = 10;
            /// <summary>
            /// 14 registers per step. The accessors use offsets 0 to 13 (75002–75015).
            /// </summary>
            public const Int32 Step = 14;
        }

        /// <summary>
        /// Max is also passed as a count to Enumerable.Range, which gives the right keys only
        /// because Min is 1.
        /// </summary>
        private static class PatternRange
        {
            public const Int32 Min = 1;
            public const Int32 Max = 200;
        }

        /// <summary>
        /// Max 199 with Min 1 gives 199 step slots per pattern.
        /// </summary>
        private static class StepRange
        {
            public const Int32 Min = 1;
            /// <summary>
            /// 199 × 14 = 2786 registers, which fits inside each pattern table's 2799.
            /// </summary>
            public const Int32 Max = 199;
        }
    }
}
