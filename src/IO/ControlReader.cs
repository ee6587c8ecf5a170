/*
 * Loads a device control parameter file into a ParameterStore. ReadInternal gets the file's meta
 * info and decodes the file's lines with the cryptogram code from that info. It drops the first
 * three lines, wraps the rest in a FieldReader, and calls a fixed sequence of section readers.
 * Each section reader pulls values from hard-coded row and column positions and passes them to the
 * store through chained setters. Read also records the meta info on the store, while
 * ReadWithoutMetaInfo does not. Failures other than out-of-memory and a missing file are traced
 * with a dump of the decoded lines and rethrown as FileFormatException.
 */
using System;
using System.IO;
using System.Linq;
using MileNix.Linq;
using Sequence = MileNix.Linq.Sequence;

namespace MileNix.IO
{
	public class ControlReader : DPGFileReader
	{
		public ControlReader()
		{
		}

		/// <summary>
		/// Assigns ControlFileInfo only after ReadInternal returns normally, so a read that throws
		/// leaves that property as it was before the call.
		/// </summary>
		public void Read( string filePath, ParameterStore store )
		{
			var metaInfo = this.ReadInternal( filePath, store );
			store.ControlFileInfo = metaInfo;
		}

		/// <summary>
		/// Fills the same store values as Read but leaves store.ControlFileInfo unchanged.
		/// </summary>
		public void ReadWithoutMetaInfo( string filePath, ParameterStore store )
		{
			this.ReadInternal( filePath, store );
		}

		/// <summary>
		/// Returns the meta info so Read can decide whether to keep it. Values already pushed into
		/// the store before an exception stay there, because the store is written section by
		/// section rather than all at once.
		/// </summary>
		private FileMetaInfo ReadInternal( string filePath, ParameterStore store )
		{
			System.Diagnostics.Trace.WriteLine( filePath );
			// Runs outside the try block, so exceptions from GetMetaInfo reach the caller
			// unwrapped rather than as FileFormatException.
			var metaInfo = this.GetMetaInfo( filePath );
			// Starts as an empty array so the dump in the catch block can still join it if
			// decoding throws before any lines are assigned.
			var lines = new string[0];

			try
			{
				// Falls back to the default DeviceType when the creation info yields null; the
				// value is used only by ReadSensorBias.
				var deviceType = metaInfo.FileCreationInfo.ToDeviceType() ?? default( DeviceType );
				lines = this.ReadLinesWithDecode( filePath, metaInfo.FileCreationInfo.CryptogramCode ).ToArray();
				// The first three decoded lines are not passed to the FieldReader; all row numbers
				// used below are indices into the reader built from the remaining lines.
				var reader = lines.Skip( 3 ).ToArray().Pipe( o => new FieldReader( o, 4, 1 ) );

				// Each section addresses absolute rows, so the call order does not change which
				// cells are read, but it does fix the setter order. ReadInput sets the shared PV
				// decimal point for both channels, and the channel 2 call runs later, so its value
				// is the one kept.
				this.ReadOperation( reader, store );
				this.ReadAT2( reader, store );
				this.ReadAT3( reader, store );
				this.ReadAT5( reader, store );
				this.ReadAT6( reader, store );
				this.ReadPIDStep( reader, store, 1 );
				this.ReadPIDZoneType( reader, store, 1 );
				this.ReadPIDZone( reader, store, 1 );
				this.ReadPIDStep( reader, store, 2 );
				this.ReadPIDZoneType( reader, store, 2 );
				this.ReadPIDZone( reader, store, 2 );
				this.ReadAlarmBasics( reader, store );
				this.ReadAlarmEnhanced( reader, store );
				this.ReadOutputCommon( reader, store );
				this.ReadOutputStep( reader, store, 1 );
				this.ReadOutputZoneType( reader, store, 1 );
				this.ReadOutputZone( reader, store, 1 );
				this.ReadOutputStep( reader, store, 2 );
				this.ReadOutputZoneType( reader, store, 2 );
				this.ReadOutputZone( reader, store, 2 );
				this.ReadControl( reader, store, 1 );
				this.ReadControl( reader, store, 2 );
				this.ReadHC( reader, store );
				this.ReadCascade( reader, store );
				this.ReadInput( reader, store, 1 );
				this.ReadSensorBias( reader, store, 1, deviceType );
				this.ReadInput( reader, store, 2 );
				this.ReadSensorBias( reader, store, 2, deviceType );
				this.Read2InputChange( reader, store );
				this.ReadCommon( reader, store );
				this.ReadTS( reader, store );
				this.ReadGuaranteeSoak( reader, store );
				this.ReadMassFlow( reader, store );
				this.ReadTransMission( reader, store, 1 );
				this.ReadTransMission( reader, store, 2 );
				this.ReadDI( reader, store );
				this.ReadDO( reader, store );
				this.ReadLinearizeTable( reader, store, 1 );
				this.ReadLinearizeTable( reader, store, 2 );

				return metaInfo;
			}
			catch ( OutOfMemoryException ) { throw; }
			catch ( FileNotFoundException ) { throw; }
			catch ( Exception ex )
			{
				// Writes the whole decoded content between dashed separator lines to the trace
				// before wrapping the error, so the offending file can be inspected.
				System.Diagnostics.Trace.WriteLine( "FileFormatException スロー前のダンプ" );
				System.Diagnostics.Trace.Write( @"------" + Environment.NewLine );
				System.Diagnostics.Trace.Write( Sequence.Join( lines, Environment.NewLine ) );
				System.Diagnostics.Trace.Write( Environment.NewLine );
				System.Diagnostics.Trace.Write( @"------" + Environment.NewLine );
				System.Diagnostics.Trace.Write( Environment.NewLine );
				// Keeps the original exception as the inner exception, so the parse error stays
				// available to callers.
				throw new FileFormatException( Properties.ExceptionMessage.FileFormat, ex );
			}
		}

		/// <summary>
		/// Reads six operation settings from columns 2 to 7 of row 4.
		/// </summary>
		private void ReadOperation( FieldReader reader, ParameterStore store )
		{
			int row = 4;

			store.SetProgramDriveType( reader.GetInt32( row, 2 ) )
				.SetPatternSelectionType( reader.GetInt32( row, 3 ) )
				.SetConstProgSwitching( reader.GetInt32( row, 4 ) )
				.SetActionWhenThePowerSwitchIsTurnedOn( reader.GetInt32( row, 5 ) )
				.SetPatternRepeat( reader.GetInt32( row, 6 ) )
				.SetTimeSetaType( reader.GetInt32( row, 7 ) );
		}

		/// <summary>
		/// Column 2 holds the start direction; columns 3 to 18 hold eight on/off and SV pairs.
		/// </summary>
		private void ReadAT2( FieldReader reader, ParameterStore store )
		{
			int row = 5;

			store.SetAT2StartDirection( reader.GetInt32( row, 2 ) );

			// Pair index o maps to columns 3+2o and 4+2o, so pair 1 uses columns 3 and 4 and pair
			// 8 uses columns 17 and 18.
			Enumerable.Range( 0, 8 )
				.Select( o => new { Number = o + 1, OnOffColumn = 3 + ( 2 * o ), SvColumn = 4 + ( 2 * o ) } )
				.ForEach( o => store.SetAT2OnOff( o.Number, reader.GetInt32( row, o.OnOffColumn ) )
					.SetAT2Sv( o.Number, reader.GetSingle( row, o.SvColumn ) ) );
		}

		/// <summary>
		/// Same layout as ReadAT2, read from row 6.
		/// </summary>
		private void ReadAT3( FieldReader reader, ParameterStore store )
		{
			int row = 6;

			store.SetAT3StartDirection( reader.GetInt32( row, 2 ) );

			Enumerable.Range( 0, 8 )
				.Select( o => new { Number = o + 1, OnOffColumn = 3 + ( 2 * o ), SvColumn = 4 + ( 2 * o ) } )
				.ForEach( o => store.SetAT3OnOff( o.Number, reader.GetInt32( row, o.OnOffColumn ) )
					.SetAT3Sv( o.Number, reader.GetSingle( row, o.SvColumn ) ) );
		}

		/// <summary>
		/// Same layout as ReadAT2, read from row 7.
		/// </summary>
		private void ReadAT5( FieldReader reader, ParameterStore store )
		{
			int row = 7;

			store.SetAT5StartDirection( reader.GetInt32( row, 2 ) );

			Enumerable.Range( 0, 8 )
				.Select( o => new { Number = o + 1, OnOffColumn = 3 + ( 2 * o ), SvColumn = 4 + ( 2 * o ) } )
				.ForEach( o => store.SetAT5OnOff( o.Number, reader.GetInt32( row, o.OnOffColumn ) )
					.SetAT5Sv( o.Number, reader.GetSingle( row, o.SvColumn ) ) );
		}

		/// <summary>
		/// Same layout as ReadAT2, read from row 8.
		/// </summary>
		private void ReadAT6( FieldReader reader, ParameterStore store )
		{
			int row = 8;

			store.SetAT6StartDirection( reader.GetInt32( row, 2 ) );

			Enumerable.Range( 0, 8 )
				.Select( o => new { Number = o + 1, OnOffColumn = 3 + ( 2 * o ), SvColumn = 4 + ( 2 * o ) } )
				.ForEach( o => store.SetAT6OnOff( o.Number, reader.GetInt32( row, o.OnOffColumn ) )
					.SetAT6Sv( o.Number, reader.GetSingle( row, o.SvColumn ) ) );
		}

		/// <summary>
		/// One row per step, eight rows per channel: rows 9 to 16 for channel 1 and 26 to 33 for
		/// channel 2, with seven PID values in columns 2 to 8.
		/// </summary>
		private void ReadPIDStep( FieldReader reader, ParameterStore store, int ch )
		{
			int startRow = ch == 1 ? 9 : 26;
			Enumerable.Range( 0, 8 )
				.Select( o => new { Number = o + 1, Row = startRow + o } )
				.ForEach( o => store.SetStepP( ch, o.Number, reader.GetSingle( o.Row, 2 ) )
					.SetStepI( ch, o.Number, reader.GetInt32( o.Row, 3 ) )
					.SetStepD( ch, o.Number, reader.GetInt32( o.Row, 4 ) )
					.SetStepARWH( ch, o.Number, reader.GetSingle( o.Row, 5 ) )
					.SetStepARWL( ch, o.Number, reader.GetSingle( o.Row, 6 ) )
					.SetStepPIDDeadBand( ch, o.Number, reader.GetSingle( o.Row, 7 ) )
					.SetStepPIDOutputPreset( ch, o.Number, reader.GetSingle( o.Row, 8 ) ) );
		}

		/// <summary>
		/// Column 2 holds the zone type and columns 3 to 9 hold zone SVs 1 to 7.
		/// </summary>
		private void ReadPIDZoneType( FieldReader reader, ParameterStore store, int ch )
		{
			int row = ch == 1 ? 17 : 34;
			store.SetPIDZoneType( ch, reader.GetInt32( row, 2 ) );
			Enumerable.Range( 0, 7 )
				.Select( o => new { Number = o + 1, Column = 3 + o } )
				.ForEach( o => store.SetPIDZoneSv( ch, o.Number, reader.GetSingle( row, o.Column ) ) );

			// Only channel 2 carries an eighth zone SV, read from column 10 and stored through its
			// own setter.
			if ( ch == 2 )
			{
				store.SetPIDZoneSv8Ch2( reader.GetSingle( row, 10 ) );
			}
		}

		/// <summary>
		/// Zone rows are 18 to 25 for channel 1 and 35 to 42 for channel 2, with the same column
		/// layout as ReadPIDStep.
		/// </summary>
		private void ReadPIDZone( FieldReader reader, ParameterStore store, int ch )
		{
			int startRow = ch == 1 ? 18 : 35;
			Enumerable.Range( 0, 8 )
				.Select( o => new { Number = o + 1, Row = startRow + o } )
				.ForEach( o => store.SetZoneP( ch, o.Number, reader.GetSingle( o.Row, 2 ) )
					.SetZoneI( ch, o.Number, reader.GetInt32( o.Row, 3 ) )
					.SetZoneD( ch, o.Number, reader.GetInt32( o.Row, 4 ) )
					.SetZoneARWH( ch, o.Number, reader.GetSingle( o.Row, 5 ) )
					.SetZoneARWL( ch, o.Number, reader.GetSingle( o.Row, 6 ) )
					.SetZonePIDDeadBand( ch, o.Number, reader.GetSingle( o.Row, 7 ) )
					.SetZonePIDOutputPreset( ch, o.Number, reader.GetSingle( o.Row, 8 ) ) );
		}

		/// <summary>
		/// Rows 43 to 46 describe alarm levels 1 to 4. Rows 47 to 54 then hold eight setting values
		/// per level.
		/// </summary>
		private void ReadAlarmBasics( FieldReader reader, ParameterStore store )
		{
			Enumerable.Range( 0, 4 )
				.Select( o => new { Level = o + 1, Row = 43 + o } )
				.ForEach( o =>
				{
					store.SetAlarmKind( o.Level, reader.GetInt32( o.Row, 2 ) );

					// The settings cell is a bit field: value 1 sets reset action, 4 sets latch
					// and 8 sets wait; bit value 2 is not read. For example, 13 (0b1101) gives
					// true, true, true, and 6 gives false, true, false. A null cell makes all
					// three null.
					int? settings = reader.GetInt32( o.Row, 3 );
					bool? resetAction = settings == null ? ( bool? )null : ( settings.Value & 0b0001 ) != 0;
					bool? latch = settings == null ? ( bool? )null : ( settings.Value & 0b0100 ) != 0;
					bool? wait = settings == null ? ( bool? )null : ( settings.Value & 0b1000 ) != 0;

					store.SetAlarmResetAction( o.Level, resetAction )
						.SetAlarmLatch( o.Level, latch )
						.SetAlarmWait( o.Level, wait )
						.SetAlarmCH( o.Level, reader.GetInt32( o.Row, 4 ) )
						.SetAlarmDeadBand( o.Level, reader.GetSingle( o.Row, 5 ) )
						.SetAlarmDelay( o.Level, reader.GetInt32( o.Row, 6 ) )
						.SetAlarmJudgmentTime( o.Level, reader.GetInt32( o.Row, 7 ) );
				} );

			// Builds every (number, level) pair from the rows 47 to 54 and columns 2 to 5. For
			// example, n=2 and l=3 read row 49, column 5 as setting value 3 for level 4.
			Enumerable.Range( 0, 8 )
				.SelectMany( o => Enumerable.Range( 0, 4 ), ( n, l ) => new { Row = 47 + n, Column = 2 + l, Number = n + 1, Level = l + 1 } )
				.ForEach( o => store.SetSettingAlarmValue( o.Level, o.Number, reader.GetSingle( o.Row, o.Column ) ) );
		}

		/// <summary>
		/// Same layout as ReadAlarmBasics, shifted to levels 5 to 8. Level rows are 55 to 58 and
		/// setting value rows are 59 to 66.
		/// </summary>
		private void ReadAlarmEnhanced( FieldReader reader, ParameterStore store )
		{
			Enumerable.Range( 0, 4 )
				.Select( o => new { Level = o + 5, Row = 55 + o } )
				.ForEach( o =>
				{
					store.SetAlarmKind( o.Level, reader.GetInt32( o.Row, 2 ) );

					int? settings = reader.GetInt32( o.Row, 3 );
					bool? resetAction = settings == null ? ( bool? )null : ( settings.Value & 0b0001 ) != 0;
					bool? latch = settings == null ? ( bool? )null : ( settings.Value & 0b0100 ) != 0;
					bool? wait = settings == null ? ( bool? )null : ( settings.Value & 0b1000 ) != 0;

					store.SetAlarmResetAction( o.Level, resetAction )
						.SetAlarmLatch( o.Level, latch )
						.SetAlarmWait( o.Level, wait )
						.SetAlarmCH( o.Level, reader.GetInt32( o.Row, 4 ) )
						.SetAlarmDeadBand( o.Level, reader.GetSingle( o.Row, 5 ) )
						.SetAlarmDelay( o.Level, reader.GetInt32( o.Row, 6 ) )
						.SetAlarmJudgmentTime( o.Level, reader.GetInt32( o.Row, 7 ) );
				} );
			// The level offset is 5 here, so column 2 maps to level 5 and column 5 to level 8.
			Enumerable.Range( 0, 8 )
				.SelectMany( o => Enumerable.Range( 0, 4 ), ( n, l ) => new { Row = 59 + n, Column = 2 + l, Number = n + 1, Level = l + 5 } )
				.ForEach( o => store.SetSettingAlarmValue( o.Level, o.Number, reader.GetSingle( o.Row, o.Column ) ) );
		}

		/// <summary>
		/// Row 67 holds the output setting type and manual output limits for channels 1 and 2.
		/// </summary>
		private void ReadOutputCommon( FieldReader reader, ParameterStore store )
		{
			int row = 67;

			store.SetOutputSettingType( reader.GetInt32( row, 2 ) )
				.SetManualOutputLimit( 1, reader.GetInt32( row, 3 ) )
				.SetManualOutputLimit( 2, reader.GetInt32( row, 4 ) );
		}

		/// <summary>
		/// Step rows are 68 to 75 for channel 1 and 85 to 92 for channel 2. Each row holds scale
		/// limits, output limits and variation limits in columns 2 to 7.
		/// </summary>
		private void ReadOutputStep( FieldReader reader, ParameterStore store, int ch )
		{
			int startRow = ch == 1 ? 68 : 85;
			Enumerable.Range( 0, 8 )
				.Select( o => new { Number = o + 1, Row = startRow + o } )
				.ForEach( o => store.SetStepOutputScaleUpperLimit( ch, o.Number, reader.GetSingle( o.Row, 2 ) )
					.SetStepOutputScaleLowerLimit( ch, o.Number, reader.GetSingle( o.Row, 3 ) )
					.SetStepOutputLimitUpperLimit( ch, o.Number, reader.GetSingle( o.Row, 4 ) )
					.SetStepOutputLimitLowerLimit( ch, o.Number, reader.GetSingle( o.Row, 5 ) )
					.SetStepVariationLimitUP( ch, o.Number, reader.GetSingle( o.Row, 6 ) )
					.SetStepVariationLimitDW( ch, o.Number, reader.GetSingle( o.Row, 7 ) ) );
		}

		/// <summary>
		/// Row 76 serves channel 1 and row 93 serves channel 2. Column 2 holds the scale type and
		/// columns 3 to 9 hold zone SVs 1 to 7.
		/// </summary>
		private void ReadOutputZoneType( FieldReader reader, ParameterStore store, int ch )
		{
			int row = ch == 1 ? 76 : 93;
			store.SetOutputScaleType( ch, reader.GetInt32( row, 2 ) );
			Enumerable.Range( 0, 7 )
				.Select( o => new { Number = o + 1, Column = o + 3 } )
				.ForEach( o => store.SetZoneSv( ch, o.Number, reader.GetSingle( row, o.Column ) ) );

			// As with the PID zones, only channel 2 has an eighth zone SV in column 10.
			if ( ch == 2 )
			{
				store.SetZoneSv8Ch2( reader.GetSingle( row, 10 ) );
			}
		}

		/// <summary>
		/// Zone rows are 77 to 84 for channel 1 and 94 to 101 for channel 2, with the same columns
		/// as ReadOutputStep.
		/// </summary>
		private void ReadOutputZone( FieldReader reader, ParameterStore store, int ch )
		{
			int startRow = ch == 1 ? 77 : 94;
			Enumerable.Range( 0, 8 )
				.Select( o => new { Number = o + 1, Row = startRow + o } )
				.ForEach( o => store.SetZoneOutputScaleUpperLimit( ch, o.Number, reader.GetSingle( o.Row, 2 ) )
					.SetZoneOutputScaleLowerLimit( ch, o.Number, reader.GetSingle( o.Row, 3 ) )
					.SetZoneOutputLimitUpperLimit( ch, o.Number, reader.GetSingle( o.Row, 4 ) )
					.SetZoneOutputLimitLowerLimit( ch, o.Number, reader.GetSingle( o.Row, 5 ) )
					.SetZoneVariationLimitUP( ch, o.Number, reader.GetSingle( o.Row, 6 ) )
					.SetZoneVariationLimitDW( ch, o.Number, reader.GetSingle( o.Row, 7 ) ) );
		}

		/// <summary>
		/// One row per channel, 102 or 103, with integer settings in columns 2 to 6 and output
		/// values for error conditions in columns 7 to 10.
		/// </summary>
		private void ReadControl( FieldReader reader, ParameterStore store, int ch )
		{
			int row = ch == 1 ? 102 : 103;
			store.SetControlAlgorism( ch, reader.GetInt32( row, 2 ) )
				.SetControlDirection( ch, reader.GetInt32( row, 3 ) )
				.SetControlInterval( ch, reader.GetInt32( row, 4 ) )
				.SetOnOffPulseInterval( ch, reader.GetInt32( row, 5 ) )
				.SetOnOffPulseType( ch, reader.GetInt32( row, 6 ) )
				.SetPvUpperErrorOutput( ch, reader.GetSingle( row, 7 ) )
				.SetPvLowerErrorOutput( ch, reader.GetSingle( row, 8 ) )
				.SetBurnOutOutput( ch, reader.GetSingle( row, 9 ) )
				.SetAbnormalCPUOutput( ch, reader.GetSingle( row, 10 ) );
		}

		/// <summary>
		/// Row 104 holds heat/cool and feedback settings in columns 2 to 10.
		/// </summary>
		private void ReadHC( FieldReader reader, ParameterStore store )
		{
			int row = 104;
			store.SetHeatAndCoolSelection( reader.GetInt32( row, 2 ) )
				.SetHCGap( reader.GetSingle( row, 3 ) )
				.SetCoolPCoefficient( reader.GetSingle( row, 4 ) )
				.SetSplitDirect( reader.GetSingle( row, 5 ) )
				.SetSplitReverse( reader.GetSingle( row, 6 ) )
				.SetFBZero( reader.GetSingle( row, 7 ) )
				.SetFBSpan( reader.GetSingle( row, 8 ) )
				.SetFBDeadBand( reader.GetSingle( row, 9 ) )
				.SetFBServo( reader.GetInt32( row, 10 ) );

			// The open loop value is optional. It is set only when the row reports at least ten
			// fields, so rows without it leave the store value untouched.
			if ( reader.GetFieldCount( row ) >= 10 )
			{
				store.SetOpenLoop( reader.GetSingle( row, 11 ) );
			}
		}

		/// <summary>
		/// Row 105 holds the cascade settings in columns 2 to 12. Column 9 is read as an integer
		/// and the rest as singles.
		/// </summary>
		private void ReadCascade( FieldReader reader, ParameterStore store )
		{
			int row = 105;
			store.SetCascadeOperation( reader.GetSingle( row, 2 ) )
				.SetCascadeConstantA( reader.GetSingle( row, 3 ) )
				.SetCascadeConstantB( reader.GetSingle( row, 4 ) )
				.SetCascadeConstantC( reader.GetSingle( row, 5 ) )
				.SetCascadeConstantD( reader.GetSingle( row, 6 ) )
				.SetCascadeUpperDeviation( reader.GetSingle( row, 7 ) )
				.SetCascadeLowerDeviation( reader.GetSingle( row, 8 ) )
				.SetCascadePrimaryControllerOutputDirection( reader.GetInt32( row, 9 ) )
				.SetPrimaryControllerConstantA( reader.GetSingle( row, 10 ) )
				.SetPrimaryControllerConstantB( reader.GetSingle( row, 11 ) )
				.SetPrimaryControllerConstantC( reader.GetSingle( row, 12 ) );
		}

		/// <summary>
		/// Input settings are on row 106 for channel 1 and row 108 for channel 2, interleaved with
		/// the sensor bias rows read by ReadSensorBias.
		/// </summary>
		private void ReadInput( FieldReader reader, ParameterStore store, int ch )
		{
			// SetPvDecimalPoint takes no channel, so both calls write the same store value and
			// channel 2's later call overwrites channel 1's.
			int row = ch == 1 ? 106 : 108;
			store.SetInputType( ch, reader.GetInt32( row, 2 ) )
				.SetRJ( ch, reader.GetInt32( row, 3 ) )
				.SetLinearRangeZero( ch, reader.GetSingle( row, 4 ) )
				.SetLinearRangeSpan( ch, reader.GetSingle( row, 5 ) )
				.SetLinearScaleMin( ch, reader.GetSingle( row, 6 ) )
				.SetLinearScaleMax( ch, reader.GetSingle( row, 7 ) )
				.SetPvDecimalPoint( reader.GetInt32( row, 8 ) )
				.SetBurnOut( ch, reader.GetInt32( row, 9 ) )
				.SetDigitalFilter( ch, reader.GetInt32( row, 10 )?.Pipe( o => o / 10.0f ) );

			// The unit number in column 11 goes to a separate setter per channel.
			if ( ch == 1 )
			{
				store.SetUnitNumber( reader.GetInt32( row, 11 ) );
			}
			else
			{
				store.SetUnitNumberCH2( reader.GetInt32( row, 11 ) );
			}
		}

		/// <summary>
		/// Columns 2 to 9 give bias values 1 to 8 for every device type. Rows are 107 for channel 1
		/// and 109 for channel 2.
		/// </summary>
		private void ReadSensorBias( FieldReader reader, ParameterStore store, int ch, DeviceType device )
		{
			int row = ch == 1 ? 107 : 109;
			Enumerable.Range( 0, 8 )
				.Select( o => new { Number = o + 1, Column = o + 2 } )
				.ForEach( o => store.SetSensorBiasValue( ch, o.Number, reader.GetSingle( row, o.Column ) ) );

			// Devices outside the DP2000G series stop after the eight common bias values.
			if ( !device.IsDP2000GSeries() ) { return; }

			// For DP2000G-series devices, channel 2's row also carries bias value 9 in column 10
			// and bias points 2 to 8 in columns 11 to 17. For example, o=0 stores column 11 as
			// point 2.
			if ( ch == 2 )
			{
				store.SetSensorBiasValue( ch, 9, reader.GetSingle( row, 10 ) );
				Enumerable.Range( 0, 7 )
					.Select( o => new { Number = o + 2, Column = o + 11 } )
					.ForEach( o => store.SetSensorBiasPoint( o.Number, reader.GetSingle( row, o.Column ) ) );
			}
		}

		/// <summary>
		/// Row 110 holds the two-input change settings in columns 2 to 9, mixing singles and
		/// integers.
		/// </summary>
		private void Read2InputChange( FieldReader reader, ParameterStore store )
		{
			int row = 110;
			store.Set2InputsChangeChangeSV( reader.GetSingle( row, 2 ) )
				.Set2InputsChangeDedBand( reader.GetSingle( row, 3 ) )
				.Set2InputsChangeInputChangeType( reader.GetInt32( row, 4 ) )
				.Set2InputsChangePVStart( reader.GetInt32( row, 5 ) )
				.Set2InputsChangeBumpless( reader.GetInt32( row, 6 ) )
				.Set2InputsChangePVVariationLimit( reader.GetSingle( row, 7 ) )
				.Set2InputsChangeActionInError( reader.GetInt32( row, 8 ) )
				.Set2InputsChangeRangeOfError( reader.GetSingle( row, 9 ) );
		}

		/// <summary>
		/// Row 111 holds the input calculation, written for index 1, and the linear scale decimal
		/// point.
		/// </summary>
		private void ReadCommon( FieldReader reader, ParameterStore store )
		{
			int row = 111;
			store.SetInputCalculation( 1, reader.GetInt32( row, 2 ) )
				.SetLinearScaleDecimalPoint( reader.GetInt32( row, 3 ), false );
		}

		/// <summary>
		/// Rows 112 to 141 hold 30 on-time and off-time pairs in columns 2 and 3.
		/// </summary>
		private void ReadTS( FieldReader reader, ParameterStore store )
		{
			int startRow = 112;
			Enumerable.Range( 0, 30 )
				.Select( o => new { Number = o + 1, Row = startRow + o } )
				.ForEach( o => store.SetTSOnTime( o.Number, reader.GetInt32( o.Row, 2 ) )
					.SetTSOffTime( o.Number, reader.GetInt32( o.Row, 3 ) ) );
		}

		/// <summary>
		/// Row 142 holds eight guarantee soak values and row 143 holds eight waiting time alarms,
		/// both in columns 2 to 9.
		/// </summary>
		private void ReadGuaranteeSoak( FieldReader reader, ParameterStore store )
		{
			Enumerable.Range( 0, 8 )
				.Select( o => new { Row = 142, Column = o + 2, Number = o + 1 } )
				.ForEach( o => store.SetGuaranteeSoak( o.Number, reader.GetSingle( o.Row, o.Column ) ) );

			Enumerable.Range( 0, 8 )
				.Select( o => new { Row = 143, Column = o + 2, Number = o + 1 } )
				.ForEach( o => store.SetWaitingTimeAlarm( o.Number, reader.GetInt32( o.Row, o.Column ) ) );
		}

		/// <summary>
		/// Row 144 holds eight mass flow SVs in columns 2 to 9.
		/// </summary>
		private void ReadMassFlow( FieldReader reader, ParameterStore store )
		{
			Enumerable.Range( 0, 8 )
				.Select( o => new { Row = 144, Column = o + 2, Number = o + 1 } )
				.ForEach( o => store.SetMassFlowSv( o.Number, reader.GetSingle( o.Row, o.Column ) ) );
		}

		/// <summary>
		/// Rows 145 and 146 hold the transmission kind, scale max and scale min for channels 1 and
		/// 2.
		/// </summary>
		private void ReadTransMission( FieldReader reader, ParameterStore store, int ch )
		{
			int row = ch == 1 ? 145 : 146;
			store.SetAnalogTransmissionKind( ch, reader.GetInt32( row, 2 ) )
				.SetTransMissionScaleMax( ch, reader.GetSingle( row, 3 ) )
				.SetTransMissionScaleMin( ch, reader.GetSingle( row, 4 ) );
		}

		/// <summary>
		/// Row 147 holds 16 DI assignments in columns 2 to 17.
		/// </summary>
		private void ReadDI( FieldReader reader, ParameterStore store )
		{
			Enumerable.Range( 0, 16 )
				.Select( o => new { Row = 147, Column = o + 2, Number = o + 1 } )
				.ForEach( o => store.SetDIFunctionAssignment( o.Number, reader.GetInt32( o.Row, o.Column ) ) );
		}

		/// <summary>
		/// Row 148 starts with the fast DO action in column 2 and then 28 DO assignments in columns
		/// 3 to 30.
		/// </summary>
		private void ReadDO( FieldReader reader, ParameterStore store )
		{
			int row = 148;
			store.SetFastDOAction( reader.GetInt32( row, 2 ) );

			Enumerable.Range( 0, 28 )
				.Select( o => new { Row = row, Column = o + 3, Number = o + 1 } )
				.ForEach( o => store.SetDOFunctionAssignment( o.Number, reader.GetInt32( o.Row, o.Column ) ) );
		}

		/// <summary>
		/// Each channel has 20 rows of voltage and value pairs in columns 2 and 3: rows 149 to 168
		/// for channel 1 and 169 to 188 for channel 2.
		/// </summary>
		private void ReadLinearizeTable( FieldReader reader, ParameterStore store, int ch )
		{
			int startRow = ch == 1 ? 149 : 169;
			Enumerable.Range( 0, 20 )
				.Select( o => new { Row = startRow + o, Number = o + 1 } )
				.ForEach( o => store.SetLinearizeVoltage( ch, o.Number, reader.GetSingle( o.Row, 2 ) )
					.SetLinearizeValue( ch, o.Number, reader.GetSingle( o.Row, 3 ) ) );
		}
	}
}
