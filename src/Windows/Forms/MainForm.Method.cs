/*
 * Keeps the other setting grids and the input grid's cell styles in line with the stored input
 * settings. Each SetRangeAndDataOf method sets limits on its grid's cells first and then writes
 * the stored values back into them, so the shown data matches the new limits. The input grid
 * methods map column 2 to the channel 1 styles and any other column to channel 2. They then set
 * each style's data map, editor decimal places, limits, format and editable back colour.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MileNix.Windows.Forms
{
    using C1Grid;
    using C1Grid.DataMap;
    using Linq;

    partial class MainForm
    {
        /// <summary>
        /// Each switch cell gets its limits before its stored value is written into column 1.
        /// </summary>
        private void SetRangeAndDataOfCHSwich()
        {
            SetSettingPointRange();
            CHSwitchGrid.SetDataWith(1, 1, ParameterStore.Get2InputsChangeChangeSV());

            SetSwichingDeadBandRange();
            CHSwitchGrid.SetDataWith(2, 1, ParameterStore.Get2InputsChangeDedBand());

            SetSwichingVariationLimitRange();
            CHSwitchGrid.SetDataWith(6, 1, ParameterStore.Get2InputsChangePVVariationLimit());

            SetSwichingRangeOfErrorRange();
            CHSwitchGrid.SetDataWith(8, 1, ParameterStore.Get2InputsChangeRangeOfError());
        }
        private void SetRangeAndDataOfPID()
        {
            SetPIDZoneSVRange();

            DispPIDZoneSVData(1);
            DispPIDZoneSVData(2);
        }
        private void SetRangeAndDataOfAlarm()
        {
            // Runs for alarms 1 through 8. Each alarm gets its dead band range and data, then its
            // value range and data.
            Enumerable.Range(1, 8)
                .ForEach(i =>
                {
                    SetAlarmDeadBandRange(i);
                    SetAlarmDeadBandData(i);

                    SetAlarmValueRange(i);
                    DispAlarmValueData(i);
                });
        }
        private void SetRangeAndDataOfAT()
        {
            SetATPresentSVRange(3);
            SetATPresentSVRange(6);
            SetATPresentSVRange(9);
            SetATPresentSVRange(12);
            DispATPresentSVData(3);
            DispATPresentSVData(6);
            DispATPresentSVData(9);
            DispATPresentSVData(12);
        }
        private void SetRangeAndDataOfOutput()
        {
            SetOutputZoneSVRange();

            DispOutputZoneSVData(1);
            DispOutputZoneSVData(2);
        }
        private void SetRangeAndDataOfLinearize(InputRangeContext context)
        {
            SetLinearizeInstructionRange(context, 1);
            SetLinearizeInstructionRange(context, 2);

            DispLinearizeInstructionData(1);
            DispLinearizeInstructionData(2);
        }
        private void SetRangeAndDataOfSensor()
        {
            SetSensorValueRange(2);
            SetSensorValueRange(4);
            SetSensorPointRange(3, 2);

            DispSensorBiasData();
        }
        private void SetRangeAndDataOfGuaranteeSoak()
        {
            SetGuaranteeSoakRange(1);

            DispGuaranteeSoakData();
        }
        private void SetRangeAndDataOfTransmission()
        {
            SetTransmissionScale();

            DispTransmissionScaleData(1);
            DispTransmissionScaleData(2);
        }
        private void SetRangeAndDataOfPattern()
        {
            var PatternNo = ProgramPatternTabControl.PatternNum;
            // When PatternNum is 0, the pattern grid is left unchanged.
            if (PatternNo == 0)
            {
                return;
            }
            // An unset step count is treated as 0.
            int UsedStep = ParameterStore.GetUsedSteps(PatternNo) ?? 0;
            SetStepSVandRateRange(UsedStep);

            SetPatternSVData();
            DispStepGradientData();
        }

        /// <summary>
        /// Builds a range list for the given channel and the selected device. It attaches the list
        /// to the named style and applies that style to row 1 of the column.
        /// </summary>
        private void SetInputRangeStyle(string styleName, CHFlag ch, int col)
        {
            var dataMap = new InputRangeDataMap().BuildWith(ch, SelectedDeviceType);
            InputGrid.Styles[styleName].SetDataMapWith(dataMap);
            InputGrid.SetCellStyleWith(1, col, styleName);
        }
        private void SetInputRangeControl(InputRange inputRange, int col)
        {
            var context = inputRange.GetContext();

            string dataMapUnit = col == 2 ? "UnitDataMapCH1" : "UnitDataMapCH2";   // Unit
            string dataMapSpan = col == 2 ? "SpanCH1" : "SpanCH2";                 // Span
            string dataMapZero = col == 2 ? "ZeroCH1" : "ZeroCH2";                 // Zero
            string dataMapMax = col == 2 ? "ScaleMaxCH1" : "ScaleMaxCH2";          // Scale Max
            string dataMapMin = col == 2 ? "ScaleMinCH1" : "ScaleMinCH2";          // Scale Min

            // The span and zero limits still come from the selected range's context; only the unit
            // list uses the substituted range.
            InputRange inputRangeTemp = inputRange;
            // When only one channel is non-linear, the unit list is built from Pt100orm1W3 rather
            // than the selected range.
            if (!IsSameUnitAttributes())
            {
                inputRangeTemp = InputRange.Pt100orm1W3;
            }
            SetUnitStyle(inputRangeTemp, col, dataMapUnit);
            SetRangeAndDecimalPoint(context, 4, col, dataMapSpan);
            SetRangeAndDecimalPoint(context, 5, col, dataMapZero);

            // The scale rows take their limits from the shared scale decimal point, not from the
            // range context.
            SetScaleAndDecimalPoint(6, col, dataMapMax);
            SetScaleAndDecimalPoint(7, col, dataMapMin);
            SetInputGridEditable(context, col);
        }
        private void SetUnitStyle(InputRange inputRange, int col, string styleName)
        {
            var dataMap = new UnitDataMap().BuildWith(inputRange);
            InputGrid.Styles[styleName].SetDataMapWith(dataMap);
            InputGrid.SetCellStyleWith(3, col, styleName);
        }
        /// <summary>
        /// The editor takes the context's decimal places. Row 4 gets the span limits and any other
        /// row gets the zero limits. The style's display format uses the same decimal point.
        /// </summary>
        private void SetRangeAndDecimalPoint(InputRangeContext context, int row, int col, string styleName)
        {
            var editor = InputGrid.GetCellStyle(row, col).Editor as SingleCellEditor;
            editor.SetDecimalPlacesWith(context.DecimalPoint);
            editor.SetLimitWith(context.RangeZeroMin, context.RangeZeroMax);
            editor.SetLimitWith((row == 4) ? context.RangeSpanMin : context.RangeZeroMin,
                                (row == 4) ? context.RangeSpanMax : context.RangeZeroMax);

            InputGrid.Styles[styleName].SetFormatWith(context.DecimalPoint.ToDecimalFormat());
            InputGrid.SetCellStyleWith(row, col, styleName);
        }
        /// <summary>
        /// If no scale decimal point is stored, the cell's editor and style are left as they were.
        /// </summary>
        private void SetScaleAndDecimalPoint(int row, int col, string styleName)
        {
            var decimalPoint = ParameterStore.GetLinearScaleDecimalPoint();
            if (!decimalPoint.HasValue)
                return;

            var editor = InputGrid.GetCellStyle(row, col).Editor as SingleCellEditor;
            editor.SetDecimalPlacesWith(decimalPoint.Value);

            // The limits keep five digits at any decimal point. For example, a decimal point of 2
            // gives 10^2 = 100, a step of 0.01 and limits of −999.99 to 999.99, while 0 gives
            // ±99999.
            var edgeNum = Math.Pow(10, decimalPoint.Value);
            float edgeValue = 1f / (float)edgeNum;
            editor.SetLimitWith((-99999 * edgeValue), (99999 * edgeValue));

            InputGrid.Styles[styleName].SetFormatWith(decimalPoint.Value.ToDecimalFormat());
            InputGrid.SetCellStyleWith(row, col, styleName);
        }
        /// <summary>
        /// Sets which cells of the column can be edited, either through a style's back colour or by
        /// switching a cell between the Valid and Invalid styles.
        /// </summary>
        private void SetInputGridEditable(InputRangeContext context, int col)
        {
            string dataMapUnit = col == 2 ? "UnitDataMapCH1" : "UnitDataMapCH2";   // Unit
            string dataMapSpan = col == 2 ? "SpanCH1" : "SpanCH2";                 // Span
            string dataMapZero = col == 2 ? "ZeroCH1" : "ZeroCH2";                 // Zero
            string dataMapMax = col == 2 ? "ScaleMaxCH1" : "ScaleMaxCH2";          // Scale Max
            string dataMapMin = col == 2 ? "ScaleMinCH1" : "ScaleMinCH2";          // Scale Min

            InputGrid.SetCellStyleWith(2, col, context.RJEditable ? "Valid" : "Invalid");
            // The unit starts from the context flag. With no stored input type for the column's
            // channel it becomes editable, and a type whose range is unit-fixed makes it
            // read-only.
            bool unitEditable = context.UnitEditable;
            int ch = col == 2 ? 1 : 2;
            var InputType = ParameterStore.GetInputType(ch);
            if (!InputType.HasValue)
            {
                unitEditable = true;
            }
            if (InputType.HasValue && InputType.Value.ToInputRange().IsUnitFixedK())
            {
                unitEditable = false;
            }
            SetStylesEditableColor(dataMapUnit, unitEditable);
            InputGrid.SetCellStyleWith(3, col, dataMapUnit);

            SetStylesEditableColor(dataMapSpan, context.RangeEditable);
            SetStylesEditableColor(dataMapZero, context.RangeEditable);
            InputGrid.SetCellStyleWith(4, col, dataMapSpan);
            InputGrid.SetCellStyleWith(5, col, dataMapZero);

            SetStylesEditableColor(dataMapMin, context.ScaleEditable);
            SetStylesEditableColor(dataMapMax, context.ScaleEditable);
            InputGrid.SetCellStyleWith(6, col, dataMapMin);
            InputGrid.SetCellStyleWith(7, col, dataMapMax);
            InputGrid.SetCellStyleWith(8, col, context.ScaleEditable ? "Valid" : "Invalid");

            InputGrid.SetCellStyleWith(11, col, context.BurnOutEditable ? "Valid" : "Invalid");

            InputGrid.SetCellStyleWith(12, col, context.CalcEditable ? "Valid" : "Invalid");
        }
        /// <summary>
        /// Editable styles get the system window colour, and read-only ones get the grid's invalid
        /// back colour.
        /// </summary>
        private void SetStylesEditableColor(string styleName, bool editable)
        {
            if (editable)
                InputGrid.Styles[styleName].SetBackColorWith(SystemColors.Window);
            else
                InputGrid.Styles[styleName].SetInvalidBackColorWith();
        }
    }
}
