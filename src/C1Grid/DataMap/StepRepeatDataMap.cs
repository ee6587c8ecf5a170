/*
 * Builds integer-to-text lookup tables for grid columns, each class filling a DataMapBase<int,
 * string> with the codes a cell can hold and the text shown for them. Most classes expose a
 * BuildWith method that clears the map, fills it and returns the same instance, so construction
 * and filling can be chained. Two classes instead fill a fixed pair of entries in their
 * constructor. Enum-backed maps use each member's integer value as the key and its GetDisplayText
 * result as the text. The device-aware overloads keep only members whose DeviceTypeAttribute lists
 * the given device.
 */
using MileNix.Linq;
using System;
using System.Linq;

namespace MileNix.C1Grid.DataMap
{
	public class StepRepeatDataMap : DataMapBase<int, string>
	{
		public StepRepeatDataMap()
			: base()
		{ }

		public StepRepeatDataMap BuildWith()
		{
			// Clearing first means a second BuildWith call on the same map replaces the earlier
			// entries instead of adding to them.
			Clear();
			// Key 255 gets the special step-repeat text. Range(0, 255) yields only 0 through 254,
			// so the loop below fills the plain numbers without overwriting it, giving 256 keys in
			// all.
			this[255] = 255.ToStepRepeatString();
			Enumerable.Range(0, 255).ForEach(o => this[o] = o.ToString());
			return this;
		}
	}

	public class TSNumberDataMap : DataMapBase<int, string>
	{
		public TSNumberDataMap()
			: base()
		{ }

		public TSNumberDataMap BuildWith()
		{
			Clear();
			// Key 0 maps to empty text so an unset value shows a blank cell. The helper's entries
			// are then added through base.Add rather than through the indexer.
			this[0] = string.Empty;
			TSNumberHelper.EnumerateDisplayText().ForEach(o => base.Add(o));
			return this;
		}
	}

	public class StepTimeDataMap : DataMapBase<int, string>
	{
		/// <summary>
		/// The getter is private, so only this class reads the unit, in BuildWith and the indexer.
		/// Set it before building or reading the map.
		/// </summary>
		public TimeUnit TimeUnit { private get; set; }

		public StepTimeDataMap()
			: base()
		{ }

		public StepTimeDataMap BuildWith()
		{
			Clear();
			new StepTimeParser().EnumerateDisplayText(TimeUnit).ForEach(o => base.Add(o));
			return this;
		}

		/// <summary>
		/// Reads ignore the stored entries. Any int key is formatted on the fly by a new
		/// StepTimeParser in the current TimeUnit, so values not listed by BuildWith still get
		/// text. A non-int key gives empty text.
		/// </summary>
		public override object this[object key]
		{
			get { return key is int ? new StepTimeParser().GetDisplayText((int)key, this.TimeUnit) : string.Empty; }
			set { base[key] = value; }
		}
	}

	public class InputRangeDataMap : DataMapBase<int, string>
	{
		public InputRangeDataMap()
			: base()
		{ }

		public InputRangeDataMap BuildWith(
			CHFlag ch,
			DeviceType deviceType
		)
		{
			Clear();
			// Keeps members whose DeviceTypeAttribute lists deviceType and whose CHFlagAttribute
			// Flag contains every bit of ch, then orders them by their first OrderAttribute.
			// HasFlag is true for any flag when ch is zero. Each member that passes both filters
			// must carry an OrderAttribute, since First throws on an empty sequence.
			Enum<InputRange>.Enumerate()
				.Select(o => new { Member = o, Attribute = o.GetCustomAttributes<DeviceTypeAttribute>() })
				.Where(o => o.Attribute.Any(a => a.Devices.Contains(deviceType)))
				.Select(o => new { Member = o.Member, Attribute = o.Member.GetCustomAttributes<CHFlagAttribute>() })
				.Where(o => o.Attribute.Any(a => a.Flag.HasFlag(ch)))
				.Select(o => new { Member = o.Member, Attribute = o.Member.GetCustomAttributes<OrderAttribute>() })
				.OrderBy(o => o.Attribute.First().Order)
				.ForEach(o =>
				{
					this[o.Member.ToInt32()] = o.Member.GetDisplayText();
				});
			return this;
		}
	}

	public class DOFunctionDataMap : DataMapBase<int, string>
	{
		public DOFunctionDataMap()
			: base()
		{ }

		public DOFunctionDataMap BuildWith(DeviceType deviceType)
		{
			Clear();
			// Uses the same device filter and ordering as the input-range map, but without the
			// channel test.
			Enum<DOFunction>.Enumerate()
				.Select(o => new { Member = o, Attribute = o.GetCustomAttributes<DeviceTypeAttribute>() })
				.Where(o => o.Attribute.Any(a => a.Devices.Contains(deviceType)))
				.Select(o => new { Member = o.Member, Attribute = o.Member.GetCustomAttributes<OrderAttribute>() })
				.OrderBy(o => o.Attribute.First().Order)
				.ForEach(o =>
				{
					this[o.Member.ToInt32()] = o.Member.GetDisplayText();
				});
			return this;
		}
	}

	public class TransmissionTypeDataMap : DataMapBase<int, string>
	{
		public TransmissionTypeDataMap()
			: base()
		{ }

		public TransmissionTypeDataMap BuildWith(DeviceType deviceType)
		{
			Clear();
			// There is no ordering step here, so entries follow the order in which
			// Enum<TransmissionType>.Enumerate yields them.
			Enum<TransmissionType>.Enumerate()
				.Select(o => new { Member = o, Attribute = o.EnumerateCustomAttributes<DeviceTypeAttribute>() })
				.Where(o => o.Attribute.Any(a => a.Devices.Contains(deviceType)))
				.ForEach(o =>
				{
					this[o.Member.ToInt32()] = o.Member.GetDisplayText();
				});
			return this;
		}
	}

	public class CascadeOutputDestDataMap : DataMapBase<int, string>
	{
		public CascadeOutputDestDataMap()
			: base()
		{ }

		public CascadeOutputDestDataMap BuildWith()
		{
			Clear();
			Enum<CascadeOutputDest>.Enumerate()
				.ForEach(o => this[o.ToInt32()] = o.GetDisplayText());
			return this;
		}
	}

	public class HCSelectionDataMap : DataMapBase<int, string>
	{
		public HCSelectionDataMap()
			: base()
		{ }

		public HCSelectionDataMap BuildWith()
		{
			Clear();
			Enum<HCSelection>.Enumerate()
				.ForEach(o => this[o.ToInt32()] = o.GetDisplayText());
			return this;
		}
	}

	public class ControlDirectionDataMap : DataMapBase<int, string>
	{
		public ControlDirectionDataMap()
			: base()
		{
			// The two directions are filled once in the constructor, and there is no BuildWith to
			// rebuild them.
			this.Add(ControlDirection.Positive.ToInt32(), ControlDirection.Positive.GetDisplayText());
			this.Add(ControlDirection.Reverse.ToInt32(), ControlDirection.Reverse.GetDisplayText());
		}
	}
	public class AlgorithmDataMap : DataMapBase<int, string>
	{
		public AlgorithmDataMap()
			: base()
		{ }

		public AlgorithmDataMap BuildWith()
		{
			Clear();
			Enum<Algorithm>.Enumerate()
				.ForEach(o => this[o.ToInt32()] = o.GetDisplayText());
			return this;
		}
	}

	public class DIFunctionDataMap : DataMapBase<int, string>
	{
		public DIFunctionDataMap()
			: base()
		{ }

		/// <summary>
		/// Lists every DIFunction member. The overload below restricts the list to one device.
		/// </summary>
		public DIFunctionDataMap BuildWith()
		{
			Clear();
			Enum<DIFunction>.Enumerate()
				.ForEach(o => this[o.ToInt32()] = o.GetDisplayText());
			return this;
		}

		public DIFunctionDataMap BuildWith(DeviceType deviceType)
		{
			Clear();
			Enum<DIFunction>.Enumerate()
				.Select(o => new { Member = o, Attribute = o.GetCustomAttributes<DeviceTypeAttribute>() })
				.Where(o => o.Attribute.Any(a => a.Devices.Contains(deviceType)))
				.ForEach(o =>
				{
					this[o.Member.ToInt32()] = o.Member.GetDisplayText();
				});
			return this;
		}
	}

	public class UpdateTypeDataMap : DataMapBase<int, string>
	{
		public UpdateTypeDataMap()
			: base()
		{ }

		public UpdateTypeDataMap BuildWith()
		{
			Clear();
			Enum<UpdateType>.Enumerate()
				.ForEach(o => this[o.ToInt32()] = o.GetDisplayText());
			return this;
		}
	}

	public class ControlCycleDataMap : DataMapBase<int, string>
	{
		public ControlCycleDataMap()
			: base()
		{ }

		public ControlCycleDataMap BuildWith()
		{
			Clear();
			Enum<ControlCycle>.Enumerate()
				.ForEach(o => this[o.ToInt32()] = o.GetDisplayText());
			return this;
		}
	}

	public class InputSwitchingMethodDataMap : DataMapBase<int, string>
	{
		public InputSwitchingMethodDataMap()
			: base()
		{ }

		public InputSwitchingMethodDataMap BuildWith()
		{
			Clear();
			Enum<InputSwitchingMethod>.Enumerate()
				.ForEach(o => this[o.ToInt32()] = o.GetDisplayText());
			return this;
		}
	}

	public class ProgramPVStartDataMap : DataMapBase<int, string>
	{
		public ProgramPVStartDataMap()
			: base()
		{
			// Fixed two-entry map set up in the constructor, like the control-direction map.
			this.Add(ProgramPVStart.UsePV.ToInt32(), ProgramPVStart.UsePV.GetDisplayText());
			this.Add(ProgramPVStart.UseSP.ToInt32(), ProgramPVStart.UseSP.GetDisplayText());
		}
	}

	public class BmplessDataMap : DataMapBase<int, string>
	{
		public BmplessDataMap()
			: base()
		{ }

		public BmplessDataMap BuildWith()
		{
			Clear();
			Enum<Bmpless>.Enumerate()
				.ForEach(o => this[o.ToInt32()] = o.GetDisplayText());
			return this;
		}
	}

	public class AbnormalOperationDataMap : DataMapBase<int, string>
	{
		public AbnormalOperationDataMap()
			: base()
		{ }

		public AbnormalOperationDataMap BuildWith()
		{
			Clear();
			Enum<AbnormalOperation>.Enumerate()
				.ForEach(o => this[o.ToInt32()] = o.GetDisplayText());
			return this;
		}
	}
}
