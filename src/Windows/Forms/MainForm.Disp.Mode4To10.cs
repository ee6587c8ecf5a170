/*
 * Copies values from a ParameterStore into the grids, labels and combo boxes of the control,
 * input, sensor, linearize, time-signal, transmission and DI/DO settings screens. Most methods
 * pair each channel with a fixed grid column and write each setting to a fixed row with chained
 * SetDataWith calls. The Set... helpers that adjust editability, value ranges, styles and data
 * maps run after the data is written. Some methods read the ParameterStore passed in and others
 * read this.ParameterStore, and a few of them also write corrected values back into the store.
 */
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics.Contracts;
using System.IO.Ports;
using System;
using System.Drawing;
using MileNix.C1Grid;
using MileNix.Linq;
using C1.Win.C1FlexGrid;

namespace MileNix.Windows.Forms
{
	public partial class MainForm : Form
	{
		private void DispControlSetting(ParameterStore param)
		{
			// Zip pairs channel 1 with column 2 and channel 2 with column 3, so rows 1 to 8 of
			// each column hold that channel's control settings.
			Enumerable.Range(1, 2).Zip(new int[2] { 2, 3 }, (f, s) => new { CH = f, Col = s })
				.ForEach(o => {
					this.CtrlErrPulseGrid.SetDataWith(1, o.Col, param.GetControlDirection(o.CH))
					.SetDataWith(2, o.Col, param.GetControlAlgorism(o.CH))
					.SetDataWith(3, o.Col, param.GetControlInterval(o.CH))
					.SetDataWith(4, o.Col, param.GetPvUpperErrorOutput(o.CH))
					.SetDataWith(5, o.Col, param.GetPvLowerErrorOutput(o.CH))
					.SetDataWith(6, o.Col, param.GetAbnormalCPUOutput(o.CH))
					.SetDataWith(7, o.Col, param.GetOnOffPulseInterval(o.CH))
					.SetDataWith(8, o.Col, param.GetOnOffPulseType(o.CH));
				});
			this.SetControlSettingEditable();
			// Heat/cool and cascade settings are not per channel, so they all go into column 2,
			// rows 1 to 10.
			this.HCCascadeGrid.SetDataWith(1, 2, param.GetHeatAndCoolSelection())
				.SetDataWith(2, 2, param.GetSplitDirect())
				.SetDataWith(3, 2, param.GetSplitReverse())
				.SetDataWith(4, 2, param.GetCoolPCoefficient())
				.SetDataWith(5, 2, param.GetHCGap())
				.SetDataWith(6, 2, param.GetHCDeadBand())
				.SetDataWith(7, 2, param.GetCascadePrimaryControllerOutputDirection())
				.SetDataWith(8, 2, param.GetPrimaryControllerConstantA())
				.SetDataWith(9, 2, param.GetPrimaryControllerConstantB())
				.SetDataWith(10, 2, param.GetPrimaryControllerConstantC());
			this.SetHCEditable();
			this.SetCascadeEditable();
		}
		private void DispMode5(ParameterStore param)
		{
			this.DispInput(param);
			this.DispSettingOutput(param);
			this.DispSensor(param);
			this.DispLinearize(param);
			this.DispHeaderMode5();
		}
		private void DispInput(ParameterStore param)
		{
			// Uses the same channel-to-column pairing as the control grid. Unit number,
			// linear-scale decimal point and PV decimal point take no channel, so both columns
			// show the same value in rows 3, 8 and 9.
			Enumerable.Range(1, 2).Zip(new int[2] { 2, 3 }, (f, s) => new { CH = f, Col = s })
				.ForEach(o => {
					this.InputGrid.SetDataWith(1, o.Col, param.GetInputType(o.CH))
						.SetDataWith(2, o.Col, param.GetRJ(o.CH))
						.SetDataWith(3, o.Col, param.GetUnitNumber())
						.SetDataWith(4, o.Col, param.GetLinearRangeSpan(o.CH))
						.SetDataWith(5, o.Col, param.GetLinearRangeZero(o.CH))
						.SetDataWith(6, o.Col, param.GetLinearScaleMax(o.CH))
						.SetDataWith(7, o.Col, param.GetLinearScaleMin(o.CH))
						.SetDataWith(8, o.Col, param.GetLinearScaleDecimalPoint())
						.SetDataWith(9, o.Col, param.GetPvDecimalPoint())
						.SetDataWith(10, o.Col, param.GetDigitalFilter(o.CH))
						.SetDataWith(11, o.Col, param.GetBurnOut(o.CH));
					// Runs after rows 1 to 11 are written for the channel, so it may then
					// overwrite row 12 with the forced calculation value.
					this.DispInputCalculation(o.CH);
				});
			this.SetInputRangeStyle("InputRangeCH1", CHFlag.Ch1, 2);
			this.SetInputRangeStyle("InputRangeCH2", CHFlag.Ch2, 3);
			// GetInputType is nullable; when a channel has no input type, the range control for
			// its column is left as it was.
			var input1 = param.GetInputType(1);
			if (input1.HasValue) {
				this.SetInputRangeControl(ExtensionOfInputRange.ToInputRange(input1.Value), 2);
			}
			var input2 = param.GetInputType(2);
			if (input2.HasValue) {
				this.SetInputRangeControl(ExtensionOfInputRange.ToInputRange(input2.Value), 3);
			}
		}
		/// <summary>
		/// 入力レンジが直線型でない場合、入力演算は利用不可
		/// </summary>
		private void DispInputCalculation(int ch)
		{
			// A linear input range keeps its stored calculation; any other range forces None into
			// both the store and row 12.
			if (!this.IsInputRangeOtherThanLinearRange(ch)) { return; }

			// Channel 1 maps to column 2, and any other channel to column 3.
			var col = ch == 1 ? 2 : 3;
			this.ParameterStore.SetInputCalculation(ch, InputCalculation.None.ToInt32());
			this.InputGrid.SetDataWith(12, col, InputCalculation.None.ToInt32());
		}
		private void DispSettingOutput(ParameterStore param)
		{
			// Only channel 1's scale values are shown, all in column 1.
			this.SettingOutputGrid.SetDataWith(1, 1, param.GetLinearScaleMax(1))
				.SetDataWith(2, 1, param.GetLinearScaleMin(1))
				.SetDataWith(3, 1, param.GetLinearScaleDecimalPoint())
				.SetDataWith(4, 1, param.GetUnitNumber());
			this.SetSettingOutputScaleAndDecimalPoint(1, "ScaleMax");
			this.SetSettingOutputScaleAndDecimalPoint(2, "ScaleMin");
			// The unit style is always set for the ±10 V range, whatever input types the channels
			// have.
			this.SetSettingOutputUnitStyle(InputRange.PlusMinus10V);
		}
		private void DispSensor(ParameterStore param)
		{
			this.SetSensorEditable();
			this.SetSensorValueRange(2);
			this.SetSensorValueRange(4);
			this.SetSensorPointRange(3, 2);
			this.DispSensorBiasData();
		}
		private void DispSensorBiasData()
		{
			// Num runs 1 to 9 and Row is Num + 1, so rows 2 to 10. For example, Num 1 writes row 2
			// in columns 2 and 4 only, Num 5 writes row 6 in columns 2, 4 and 3, and Num 9 writes
			// row 10 in column 4 only.
			Enumerable.Range(1, 9).Select(o => new { Row = 1 + o, Num = o })
				.ForEach(o => {
					if (o.Num < 9) { this.SensorGrid.SetDataWith(o.Row, 2, this.ParameterStore.GetSensorBiasValue(1, o.Num)); }
					this.SensorGrid.SetDataWith(o.Row, 4, this.ParameterStore.GetSensorBiasValue(2, o.Num));
					// The return ends only this lambda call, so the loop goes on with the next
					// Num; bias points exist only for Num 2 to 8.
					if (o.Num < 2 || o.Num > 8) { return; }
					this.SensorGrid.SetDataWith(o.Row, 3, this.ParameterStore.GetSensorBiasPoint(o.Num));
				});
		}
		private void DispLinearize(ParameterStore param)
		{
			// SelectMany yields 40 pairs, Num 1 to 20 for each of channels 1 and 2, placed in rows
			// 2 to 21. Channel 1 uses columns 1 and 2 and channel 2 uses columns 3 and 4; for
			// example, Num 5 on channel 2 puts its voltage in row 6, column 3 and its value in row
			// 6, column 4.
			Enumerable.Range(1, 20).SelectMany(_ => Enumerable.Range(1, 2), (f, s) => new { Num = f, CH = s })
				.Select(o => new { Row = 1 + o.Num, Num = o.Num, CH = o.CH })
				.ForEach(o => {
					var col = o.CH == 1 ? 1 : 3;
					this.LinearizeGrid.SetDataWith(o.Row, col, param.GetLinearizeVoltage(o.CH, o.Num))
						.SetDataWith(o.Row, col + 1, param.GetLinearizeValue(o.CH, o.Num));
				});
			var input1 = param.GetInputType(1);
			if (input1.HasValue) {
				// The context for the channel's input range drives all three helpers below; with
				// no input type, that channel's editability and ranges are left unchanged.
				var context = ExtensionOfInputRange.GetContext(ExtensionOfInputRange.ToInputRange(input1.Value));
				this.SetLinearizeEditable(context, 1);
				this.SetLinearizeVoltRange(context, 1);
				this.SetLinearizeInstructionRange(context, 1);
			}
			var input2 = param.GetInputType(2);
			if (input2.HasValue) {
				var context = ExtensionOfInputRange.GetContext(ExtensionOfInputRange.ToInputRange(input2.Value));
				this.SetLinearizeEditable(context, 2);
				this.SetLinearizeVoltRange(context, 2);
				this.SetLinearizeInstructionRange(context, 2);
			}
		}
		/// <summary>
		/// 入力レンジを変更しても変化しないのでCH1、CH2で固定
		/// </summary>
		private void DispLinearizeInstructionData(int ch)
		{
			// Rewrites only the value column (2 or 4) for rows 2 to 21 from this.ParameterStore;
			// the voltage columns are not touched.
			var col = ch == 1 ? 2 : 4;
			Enumerable.Range(1, 20).Select(o => new { Row = 1 + o, Num = o })
				.ForEach(o => {
					this.LinearizeGrid.SetDataWith(o.Row, col, this.ParameterStore.GetLinearizeValue(ch, o.Num));
				});
		}
		private void DispHeaderMode5()
		{
			// Header texts depend on whether the selected device is in the DP2000G series.
			var ch1inputGrid = this.SelectedDeviceType.IsDP2000GSeries() ? Properties.InputGridCol.CH1DP2000G : Properties.InputGridCol.CH1;
			var ch2inputGrid = this.SelectedDeviceType.IsDP2000GSeries() ? Properties.InputGridCol.CH2DP2000G : Properties.InputGridCol.CH2;
			this.InputGrid.Rows[0]
				.SetCellValueWith(2, ch1inputGrid)
				.SetCellValueWith(3, ch2inputGrid);
			var ch1SensorGrid = this.SelectedDeviceType.IsDP2000GSeries() ? Properties.SensorGridCol.CH1DP2000G : Properties.SensorGridCol.CH1;
			var ch2SensorGrid = this.SelectedDeviceType.IsDP2000GSeries() ? Properties.SensorGridCol.CH2DP2000G : Properties.SensorGridCol.CH2;
			// For DP2000G devices the channel 1 sensor header goes into column 1, and otherwise
			// into column 2; the channel 2 header stays in column 3 either way.
			var sCol = this.SelectedDeviceType.IsDP2000GSeries() ? 1 : 2;
			this.SensorGrid.Rows[0]
				.SetCellValueWith(sCol, ch1SensorGrid)
				.SetCellValueWith(3, ch2SensorGrid);
			var ch1LinearizeGrid = this.SelectedDeviceType.IsDP2000GSeries() ? Properties.LinearizeGridCol.CH1DP2000G : Properties.LinearizeGridCol.CH1;
			var ch2LinearizeGridCol = this.SelectedDeviceType.IsDP2000GSeries() ? Properties.LinearizeGridCol.CH2DP2000G : Properties.LinearizeGridCol.CH2;
			this.LinearizeGrid.Rows[0]
				.SetCellValueWith(1, ch1LinearizeGrid)
				.SetCellValueWith(3, ch2LinearizeGridCol);
		}

		private void DispMode6(ParameterStore param)
		{
			var commonParser = new SimpleTimeParser();
			// The time unit comes from this.ParameterStore, not from param, and sets the label,
			// the compensation header and the formatting of every time value below.
			var timeUnit = this.ParameterStore.GetTimeSetaType().ToTimeUnit();
			this.TimeUnitLabel.Text = timeUnit == TimeUnit.HourMinute ? Properties.TimeUnitNotation.HM
				: Properties.TimeUnitNotation.MS;
			this.SetTSEditorAndDataMap();
			// Time-signal rows start at 1, not 2: 30 rows with on time in column 1 and off time in
			// column 2, both formatted as strings in the chosen unit.
			Enumerable.Range(1, 30).Select(o => new { Row = o, Num = o })
				.ForEach(o => {
					this.TimeSignalGrid.SetDataWith(o.Row, 1, commonParser.ConvertToString(param.GetTSOnTime(o.Num), timeUnit))
						.SetDataWith(o.Row, 2, commonParser.ConvertToString(param.GetTSOffTime(o.Num), timeUnit));
				});
			this.CompensationGrid.Rows[0]
				.SetCellValueWith(2, timeUnit == TimeUnit.HourMinute ? Properties.CompensationGridCol.AlarmHM
				: Properties.CompensationGridCol.AlarmMS);
			this.SetWaitAlarmEditorAndDataMap();
			// Rows 1 to 8 hold guarantee soak in column 1 and the waiting-time alarm, formatted in
			// the time unit, in column 2.
			Enumerable.Range(1, 8).Select(o => new { Row = o, Num = o })
				.ForEach(o => {
					this.CompensationGrid.SetDataWith(o.Row, 1, param.GetGuaranteeSoak(o.Num))
						.SetDataWith(o.Row, 2, commonParser.ConvertToString(param.GetWaitingTimeAlarm(o.Num), timeUnit));
				});
			this.SetGuaranteeSoakRange(1);
			Enumerable.Range(1, 8).Select(o => new { Row = o, Num = o })
				.ForEach(o => {
					this.MassFlowGrid.SetDataWith(o.Row, 1, param.GetMassFlowSv(o.Num));
				});
		}
		private void DispGuaranteeSoakData()
		{
			// Rewrites only column 1, rows 1 to 8, from this.ParameterStore.
			Enumerable.Range(1, 8).ForEach(o => {
				this.CompensationGrid.SetDataWith(o, 1, this.ParameterStore.GetGuaranteeSoak(o));
			});
		}

		private void DispMode7(ParameterStore param)
		{
			// Here channel 1 maps to column 1 and channel 2 to column 2, with kind, scale max and
			// scale min in rows 1 to 3.
			Enumerable.Range(1, 2).Zip(new int[2] { 1, 2 }, (f, s) => new { CH = f, Col = s })
				.ForEach(o => {
					this.TransmissionGrid.SetDataWith(1, o.Col, param.GetAnalogTransmissionKind(o.CH))
						.SetDataWith(2, o.Col, param.GetTransMissionScaleMax(o.CH))
						.SetDataWith(3, o.Col, param.GetTransMissionScaleMin(o.CH));
				});
			this.SetTransmissionKindStyle("KindCh1", 1);
			this.SetTransmissionKindStyle("KindCh2", 2);
			this.SetTransmissionEditable(1);
			this.SetTransmissionEditable(2);
			this.SetTransmissionScale();
		}
		/// <summary>
		/// Clamps the stored scale min (row 3) and max (row 2) to the limits of each cell's editor,
		/// then writes the results to both the store and the grid. For example, with editor limits
		/// of −100 to 100, a stored min of −150 becomes −100. Each value is clamped on its own, and
		/// min is never checked against max. Both editors must be SingleCellEditor and both stored
		/// values must be non-null, since .Value is read.
		/// </summary>
		private void DispTransmissionScaleData(int ch)
		{
			var col = ch == 1 ? 1 : 2;
			var minCell = this.TransmissionGrid.GetCellStyle(3, col).Editor as SingleCellEditor;
			var minValue = this.ParameterStore.GetTransMissionScaleMin(ch);
			if (minValue.Value < (float)minCell.Minimum) { minValue = (float)minCell.Minimum; }
			if (minValue.Value > (float)minCell.Maximum) { minValue = (float)minCell.Maximum; }
			this.ParameterStore.SetTransMissionScaleMin(ch, minValue);
			this.TransmissionGrid.SetDataWith(3, col, minValue);
			var maxCell = this.TransmissionGrid.GetCellStyle(2, col).Editor as SingleCellEditor;
			var maxValue = this.ParameterStore.GetTransMissionScaleMax(ch);
			if (maxValue.Value < (float)maxCell.Minimum) { maxValue = (float)maxCell.Minimum; }
			if (maxValue.Value > (float)maxCell.Maximum) { maxValue = (float)maxCell.Maximum; }
			this.ParameterStore.SetTransMissionScaleMax(ch, maxValue);
			this.TransmissionGrid.SetDataWith(2, col, maxValue);
		}
		private void DispMode10(ParameterStore param)
		{
			var diFunc = param.GetDIFunctionAssignment(1);
			if (diFunc.HasValue) {
				// Drive selection defaults to Type1. It becomes Type2 only when DI 1 is
				// assigned RunDPI, and the result is also written back into the store.
				var driveSelect = DriveSelection.Type1;
				if (ExtensionOfDIFunction.ToDIFunction(diFunc.Value) == DIFunction.RunDPI) {
					driveSelect = DriveSelection.Type2;
				}
				this.DriveSelectBox.SelectedValue = driveSelect;
				param.SetProgramExtDrvSelection(driveSelect.ToNullableInt32());
			}
			// DI assignments fill rows 1 to 16 of column 1, and DO assignments fill rows 1 to 28.
			Enumerable.Range(1, 16).ForEach(i => {
				this.DIGrid.SetDataWith(i, 1, param.GetDIFunctionAssignment(i));
			});
			this.SetDIStyle();
			this.FastBox.SelectedValue = param.GetFastDOAction().ToFASTOperation();
			Enumerable.Range(1, 28).ForEach(i => {
				this.DOGrid.SetDataWith(i, 1, param.GetDOFunctionAssignment(i));
			});
			this.SetDODataMap();
			this.OutputMethodBox.SelectedValue = param.GetOutputSettingType().ToOutputSettingMethod();
			// Time display system
			this.TimeDisplaySystemBox.SelectedValue = param.GetTimeSetaType().ToTimeUnit();
		}
		private void DispInvalidOfOtherDP2000G()
		{
			// Both branches edit the shared style named "R5" and then apply it to cell (5, 1).
			var itemLabel = string.Format("R{0}", 5);
			// In Type1 mode, DI rows 1 to 5 are fixed to Run, Adv, Reset, Fast and None, and
			// row 5 is shown as invalid. Otherwise they are set to the DPI functions, and row 5
			// gets no setting and a normal background.
			if (this.DriveSelectBox.SelectedValue.Equals(DriveSelection.Type1)) {
				this.DIGrid.SetDataWith(1, 1, DIFunction.Run.ToInt32())
					.SetDataWith(2, 1, DIFunction.Adv.ToInt32())
					.SetDataWith(3, 1, DIFunction.Reset.ToInt32())
					.SetDataWith(4, 1, DIFunction.Fast.ToInt32())
					.SetDataWith(5, 1, DIFunction.None.ToInt32());
				// CellStyleの取得が上手く効かないので、直接書く
				this.DIGrid.Styles[itemLabel]
					.SetInvalidBackColorWith()
					.SetDataMapWith(new MileNix.C1Grid.DataMap.DIFunctionDataMap().BuildWith());
				this.DIGrid.SetCellStyleWith(5, 1, itemLabel);
			} else {
				this.DIGrid.SetDataWith(1, 1, DIFunction.RunDPI.ToInt32())
					.SetDataWith(2, 1, DIFunction.StopDPI.ToInt32())
					.SetDataWith(3, 1, DIFunction.ResetDPI.ToInt32())
					.SetDataWith(4, 1, DIFunction.AdvDPI.ToInt32())
					.SetDataWith(5, 1, DIFunction.None.ToInt32());
				this.DIGrid.Styles[itemLabel]
					.SetBackColorWith(SystemColors.Window)
					.SetDataMapWith(new MileNix.C1Grid.DataMap.DIFunctionDataMap().BuildWith(this.SelectedDeviceType));
				this.DIGrid.SetCellStyleWith(5, 1, itemLabel);
			}
		}
	}
}
