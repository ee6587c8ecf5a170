/*
 * Builds lookup tables for grid columns that map integer codes to display text, one class per
 * enumeration. Each map starts empty, and calling BuildWith clears it and adds one entry per
 * chosen enum member, keyed by that member's integer value. BuildWith returns the same map, so
 * construction and filling chain in one expression. Most maps take every member. UnitDataMap
 * filters by the sensor of an input range, StartTypeDataMap can filter by device type, and
 * SimpleTimeDataMap takes its entries from a time parser and formats lookups on demand.
 */
using MileNix.Linq;
using System;
using System.Linq;

namespace MileNix.C1Grid.DataMap
{
    public class RJDataMap : DataMapBase<int, string>
    {
        public RJDataMap()
        {
        }

        /// <summary>
        /// Clearing first makes a repeated call replace the contents rather than add to them.
        /// Because entries are assigned through the indexer, two members that share one integer
        /// value leave a single entry holding the later member's text.
        /// </summary>
        public RJDataMap BuildWith()
        {
            this.Clear();
            Enum<RJ>.Enumerate().ForEach(o => base[o.ToInt32()] = o.GetDisplayText());
            return this;
        }
    }

    public class BurnoutOperationDataMap : DataMapBase<int, string>
    {
        public BurnoutOperationDataMap()
        {
        }

        public BurnoutOperationDataMap BuildWith()
        {
            this.Clear();
            Enum<BurnoutOperation>.Enumerate().ForEach(o => base[o.ToInt32()] = o.GetDisplayText());
            return this;
        }
    }

    public class AlarmTypeDataMap : DataMapBase<int, string>
    {
        public AlarmTypeDataMap()
        {
        }

        public AlarmTypeDataMap BuildWith()
        {
            this.Clear();
            Enum<AlarmType>.Enumerate().ForEach(o => base[o.ToInt32()] = o.GetDisplayText());
            return this;
        }
    }

    public class SimpleTimeDataMap : DataMapBase<int, string>
    {
        /// <summary>
        /// The value can only be set from outside and must be set before BuildWith and before any
        /// lookup, since both read it. Changing it later changes what lookups return without
        /// rebuilding the stored entries.
        /// </summary>
        public TimeUnit TimeUnit { private get; set; }

        public SimpleTimeDataMap()
        {
        }

        public SimpleTimeDataMap BuildWith()
        {
            this.Clear();
            // Entries come from the parser for the current TimeUnit and are added through Add
            // rather than through the indexer.
            new SimpleTimeParser().EnumerateDisplayText(this.TimeUnit).ForEach(o => base.Add(o));
            return this;
        }

        /// <summary>
        /// The getter ignores the stored entries and formats the key anew for the current TimeUnit,
        /// so any integer gets text even if BuildWith never listed it. A key that is not an int,
        /// including null or a boxed long, yields an empty string. The setter still stores into the
        /// base map.
        /// </summary>
        public override object this[object key]
        {
            get
            {
                if (!(key is int))
                    return string.Empty;

                return new SimpleTimeParser().GetDisplayText((int)key, this.TimeUnit);
            }
            set { base[key] = value; }
        }
    }

    public class ResetActionDataMap : DataMapBase<int, string>
    {
        public ResetActionDataMap()
        {
        }

        public ResetActionDataMap BuildWith()
        {
            this.Clear();
            Enum<ResetAction>.Enumerate().ForEach(o => base[o.ToInt32()] = o.GetDisplayText());
            return this;
        }
    }

    public class DriveMethodDataMap : DataMapBase<int, string>
    {
        public DriveMethodDataMap()
        {
        }

        public DriveMethodDataMap BuildWith()
        {
            this.Clear();
            Enum<DriveMethod>.Enumerate().ForEach(o => base[o.ToInt32()] = o.GetDisplayText());
            return this;
        }
    }

    public class PatternSelectionMethodDataMap : DataMapBase<int, string>
    {
        public PatternSelectionMethodDataMap()
        {
        }

        public PatternSelectionMethodDataMap BuildWith()
        {
            this.Clear();
            Enum<PatternSelectionMethod>.Enumerate().ForEach(o => base[o.ToInt32()] = o.GetDisplayText());
            return this;
        }
    }

    public class AdjustmentFormDataMap : DataMapBase<int, string>
    {
        public AdjustmentFormDataMap()
        {
        }

        public AdjustmentFormDataMap BuildWith()
        {
            this.Clear();
            Enum<AdjustmentForm>.Enumerate().ForEach(o => base[o.ToInt32()] = o.GetDisplayText());
            return this;
        }
    }

    public class RecoveryOperationDataMap : DataMapBase<int, string>
    {
        public RecoveryOperationDataMap()
        {
        }

        public RecoveryOperationDataMap BuildWith()
        {
            this.Clear();
            Enum<RecoveryOperation>.Enumerate().ForEach(o => base[o.ToInt32()] = o.GetDisplayText());
            return this;
        }
    }

    public class UnitDataMap : DataMapBase<int, string>
    {
        public UnitDataMap()
        {
        }

        /// <summary>
        /// Clearing first matters here because the unit list depends on the argument. Rebuilding
        /// for another input range must not keep units from the previous one.
        /// </summary>
        public UnitDataMap BuildWith(InputRange inputRange)
        {
            this.Clear();

            // Only the first sensor of the first SensorTypeAttribute decides the list; an
            // InputRange member without that attribute makes First() throw. Zircon oxide ranges
            // get every unit, and all other ranges drop ppm and every unit ordered at or
            // after InchOfWaterColumn.
            if (inputRange.GetCustomAttributes<SensorTypeAttribute>().First().Sensors.First() == SensorType.ZirconOxide)
                Enum<Unit>.Enumerate().ForEach(o => base[o.ToInt32()] = o.GetDisplayText());
            else
                Enum<Unit>.Enumerate().Where(o => o != Unit.ppm).Where(o => o < Unit.InchOfWaterColumn).ForEach(o => base[o.ToInt32()] = o.GetDisplayText());

            return this;
        }
    }

    public class InputCalculationDataMap : DataMapBase<int, string>
    {
        public InputCalculationDataMap()
        {
        }

        public InputCalculationDataMap BuildWith()
        {
            this.Clear();
            Enum<InputCalculation>.Enumerate().ForEach(o => base[o.ToInt32()] = o.GetDisplayText());
            return this;
        }
    }

    public class StartTypeDataMap : DataMapBase<int, string>
    {
        public StartTypeDataMap()
        {
        }

        /// <summary>
        /// Lists every StartType member, whatever the device.
        /// </summary>
        public StartTypeDataMap BuildWith()
        {
            this.Clear();
            Enum<StartType>.Enumerate().ForEach(o => base[o.ToInt32()] = o.GetDisplayText());
            return this;
        }

        /// <summary>
        /// Keeps a StartType member only if one of its DeviceTypeAttribute instances names the
        /// given device. A member with no such attribute is left out, and a member with several is
        /// kept if any of them matches. For example, a member tagged only for another device never
        /// appears.
        /// </summary>
        public StartTypeDataMap BuildWith(DeviceType deviceType)
        {
            this.Clear();

            Enum<StartType>.Enumerate().Select(o => new { Member = o, Attribute = o.EnumerateCustomAttributes<DeviceTypeAttribute>() })
                                       .Where(o => o.Attribute.Any(a => a.Devices.Contains(deviceType)))
                                       .ForEach(o => base[o.Member.ToInt32()] = o.Member.GetDisplayText());

            return this;
        }
    }

    public class PatternSettingTypeDataMap : DataMapBase<int, string>
    {
        public PatternSettingTypeDataMap()
        {
        }

        public PatternSettingTypeDataMap BuildWith()
        {
            this.Clear();
            Enum<PatternSettingType>.Enumerate().ForEach(o => base[o.ToInt32()] = o.GetDisplayText());
            return this;
        }
    }

    public class EndModeDataMap : DataMapBase<int, string>
    {
        public EndModeDataMap()
        {
        }

        public EndModeDataMap BuildWith()
        {
            this.Clear();
            Enum<EndMode>.Enumerate().ForEach(o => base[o.ToInt32()] = o.GetDisplayText());
            return this;
        }
    }
}
