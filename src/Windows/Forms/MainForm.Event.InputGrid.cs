/*
 * Handles edits in the input settings grid, where column 2 holds channel 1 and later columns hold
 * channel 2. Each edited row is checked and written to ParameterStore, or the cell is reset to the
 * stored value. Depending on the row, the handler then rebuilds that column's styles and refreshes
 * the limits and shown values in the other setting grids. Those refresh steps read the store
 * again, so each runs only after its row's setter. On DP2000G series devices, several checks
 * compare the two channels' input types and scale limits.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace MileNix.Windows.Forms
{
    using C1Grid;

    public partial class MainForm
    {
        /// <summary>
        /// Handles every committed edit in the grid. It reads the column's input type, switches on
        /// the edited row, stores the value, and then runs the refresh steps that depend on that
        /// row.
        /// </summary>
        private void InputGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // The column picks the channel: column 2 gives ch 1, and column 3 or later gives ch 2.
            var ch = e.Col < 3 ? 1 : 2;

            // The input type is always read from row 1 of the edited column, whatever row changed.
            // If that cell is empty, the handler returns before any store write, so an edit in
            // such a column is not saved.
            var sourceType = InputGrid.GetCellValue<int?>(1, e.Col);
            if (sourceType == null) return;
            var inputRange = sourceType.Value.ToInputRange();
            // This runs for every row edit, before the row-specific steps.
            SetLinearizeEditable(inputRange.GetContext(), ch);

            switch (e.Row)
            {
            case 1:
                // The store must hold the new input type before the steps below run. They read it
                // back, for example through IsSameUnitAttributes and
                // IsInputRangeOtherThanLinearRange.
                SetRangeNumValue(e, ch);

                // These steps rebuild the edited column's style, unit list, span and zero limits
                // and editability from the new range, then align the other channel's unit,
                // thermocouple scale and PV decimal point.
                SetRangeSwitchingValue(inputRange, inputRange.GetContext(), e.Col, ch);
                SetInputRangeControl(inputRange, e.Col);
                SetLinearizeVoltRange(inputRange.GetContext(), ch);
                SwichDisplayLinearizeVolt(ch);
                SetUnitOfAnotherCH(ch);
                SetScaleDataOfThermocouple(ch);
                SetPVDispDecimalPointOfAnotherCH(ch);

                // Each grid is refreshed from the store after both channels are settled, so its
                // limits reflect the new input type.
                InitializeSV();
                SetRangeAndDataOfCHSwich();
                SetRangeAndDataOfPID();
                SetRangeAndDataOfAlarm();
                SetRangeAndDataOfAT();
                SetRangeAndDataOfOutput();
                SetRangeAndDataOfLinearize(inputRange.GetContext());
                SetRangeAndDataOfSensor();
                SetRangeAndDataOfGuaranteeSoak();
                SetRangeAndDataOfTransmission();
                SetRangeAndDataOfPattern();

                DispZoneSvNo8();
                IsOrderScaleMaxMinValue();
                break;

            case 2:
                SetRJValue(e, ch);
                break;

            // The unit is one stored value shared by both channels, so the other channel's unit,
            // range and scale are updated here as well.
            case 3:
                SetUnitValue(e);

                SetLinearRange(ch, inputRange.GetContext(), e.Col);
                SetLiniarScale(ch, inputRange.GetContext(), e.Col);

                SetUnitOfAnotherCH(ch);
                SetRangeAndScaleOfAnotherCH(ch);

                InitializeSV();
                SetRangeAndDataOfPID();
                SetRangeAndDataOfAT();
                SetRangeAndDataOfOutput();
                SetRangeAndDataOfSensor();
                DispZoneSvNo8();
                IsOrderScaleMaxMinValue();
                break;

            // A span at or below the stored zero is rejected. The cell then shows the stored span
            // again and nothing is written.
            case 4:
                if (!IsNotReverseSpan(InputGrid.GetCellValue<float?>(e), ch)) {
                    MessageBox.ShowReverseZeroSapn(this);
                    InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetLinearRangeSpan(ch));
                    break;
                }
                SetLinearRangeSpanValue(e, ch);
                break;

            // A zero at or above the stored span is rejected in the same way, and the stored zero
            // is put back.
            case 5:
                if (!IsNotReverseZero(InputGrid.GetCellValue<float?>(e), ch)) {
                    MessageBox.ShowReverseZeroSapn(this);
                    InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetLinearRangeZero(ch));
                    break;
                }
                SetLinearRangeZeroValue(e, ch);
                break;

            // Rows 6 and 7 both refresh the same grids after the scale limit is stored.
            case 6:
                SetScaleMaxValue(e, ch);

                InitializeSV();
                SetRangeAndDataOfCHSwich();
                SetRangeAndDataOfPID();
                SetRangeAndDataOfAlarm();
                SetRangeAndDataOfAT();
                SetRangeAndDataOfOutput();
                SetRangeAndDataOfLinearize(inputRange.GetContext());
                SetRangeAndDataOfSensor();
                SetRangeAndDataOfGuaranteeSoak();
                SetRangeAndDataOfTransmission();
                SetRangeAndDataOfPattern();
                DispZoneSvNo8();
                IsOrderScaleMaxMinValue();
                break;

            case 7:
                SetScaleMinValue(e, ch);

                InitializeSV();
                SetRangeAndDataOfCHSwich();
                SetRangeAndDataOfPID();
                SetRangeAndDataOfAlarm();
                SetRangeAndDataOfAT();
                SetRangeAndDataOfOutput();
                SetRangeAndDataOfLinearize(inputRange.GetContext());
                SetRangeAndDataOfSensor();
                SetRangeAndDataOfGuaranteeSoak();
                SetRangeAndDataOfTransmission();
                SetRangeAndDataOfPattern();
                IsOrderScaleMaxMinValue();
                break;

            // On DP2000G, the warning appears when either channel is non-linear, and the cell is
            // set back to the stored scale decimal point. The steps below then run with that
            // restored cell.
            case 8:
                if (IsThermocouplAnotherCH())
                {
                    MessageBox.ShowWarning(this, MileNix.Properties.MessageBoxes.NotChangeDecimalPoint);
                    InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetLinearScaleDecimalPoint());
                }

                SetScalePointValue(e);
                // The scale decimal point is shared by both channels, so both are rescaled and
                // every dependent grid is refreshed.
                SetScaleData(inputRange.GetContext(), e.Col, ch);
                SetScaleDataOfAnotherCH(ch);

                SetRangeAndDataOfCHSwich();
                SetRangeAndDataOfPID();
                SetRangeAndDataOfAlarm();
                SetRangeAndDataOfAT();
                SetRangeAndDataOfOutput();
                SetRangeAndDataOfLinearize(inputRange.GetContext());
                SetRangeAndDataOfSensor();
                SetRangeAndDataOfGuaranteeSoak();
                SetRangeAndDataOfTransmission();
                SetRangeAndDataOfPattern();

                DispZoneSvNo8();
                break;

            case 9:
                SetPVPointValue(e);
                SetPVDispDecimalPointOfAnotherCH(ch);
                break;

            case 10:
                SetDigitalFilterValue(e, ch);
                break;

            case 11:
                SetBurnOutValue(e, ch);
                break;

            case 12:
                SetInputCalculationValue(e, ch);
                break;
            }
        }
        /// <summary>
        /// Each setter below follows the same rule. A value within the cell's range is stored, and
        /// any other value is rejected by writing the stored value back into the cell.
        /// </summary>
        private void SetRangeNumValue(RowColEventArgs e, int ch)
        {
            if (InputGrid.IsWithinRange(e))
                ParameterStore.SetInputType(ch, InputGrid.GetCellValue<int?>(e));
            else
                InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetInputType(ch));
        }
        private void SetRJValue(RowColEventArgs e, int ch)
        {
            if (InputGrid.IsWithinRange(e))
                ParameterStore.SetRJ(ch, InputGrid.GetCellValue<int?>(e));
            else
                InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetRJ(ch));
        }
        /// <summary>
        /// There is no channel argument here: the unit is a single stored value.
        /// </summary>
        private void SetUnitValue(RowColEventArgs e)
        {
            if (InputGrid.IsWithinRange(e))
                ParameterStore.SetUnitNumber(InputGrid.GetCellValue<int?>(e));
            else
                InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetUnitNumber());
        }
        private void SetLinearRangeSpanValue(RowColEventArgs e, int ch)
        {
            if (InputGrid.IsWithinRange(e))
                ParameterStore.SetLinearRangeSpan(ch, InputGrid.GetCellValue<float?>(e));
            else
                InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetLinearRangeSpan(ch));
        }
        private void SetLinearRangeZeroValue(RowColEventArgs e, int ch)
        {
            if (InputGrid.IsWithinRange(e))
                ParameterStore.SetLinearRangeZero(ch, InputGrid.GetCellValue<float?>(e));
            else
                InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetLinearRangeZero(ch));
        }
        private void SetScaleMaxValue(RowColEventArgs e, int ch)
        {
            if (InputGrid.IsWithinRange(e))
                ParameterStore.SetLinearScaleMax(ch, InputGrid.GetCellValue<float?>(e));
            else
                InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetLinearScaleMax(ch));
        }
        private void SetScaleMinValue(RowColEventArgs e, int ch)
        {
            if (InputGrid.IsWithinRange(e))
                ParameterStore.SetLinearScaleMin(ch, InputGrid.GetCellValue<float?>(e));
            else
                InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetLinearScaleMin(ch));
        }
        /// <summary>
        /// The scale decimal point is also one value for both channels.
        /// </summary>
        private void SetScalePointValue(RowColEventArgs e)
        {
            if (InputGrid.IsWithinRange(e))
                ParameterStore.SetLinearScaleDecimalPoint(InputGrid.GetCellValue<int?>(e), true);
            else
                InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetLinearScaleDecimalPoint());
        }
        /// <summary>
        /// The PV decimal point has no channel argument either.
        /// </summary>
        private void SetPVPointValue(RowColEventArgs e)
        {
            if (InputGrid.IsWithinRange(e))
                ParameterStore.SetPvDecimalPoint(InputGrid.GetCellValue<int?>(e));
            else
                InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetPvDecimalPoint());
        }
        private void SetDigitalFilterValue(RowColEventArgs e, int ch)
        {
            if (InputGrid.IsWithinRange(e))
                ParameterStore.SetDigitalFilter(ch, InputGrid.GetCellValue<float?>(e));
            else
                InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetDigitalFilter(ch));
        }
        private void SetBurnOutValue(RowColEventArgs e, int ch)
        {
            if (InputGrid.IsWithinRange(e))
                ParameterStore.SetBurnOut(ch, InputGrid.GetCellValue<int?>(e));
            else
                InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetBurnOut(ch));
        }
        private void SetInputCalculationValue(RowColEventArgs e, int ch)
        {
            if (InputGrid.IsWithinRange(e))
                ParameterStore.SetInputCalculation(ch, InputGrid.GetCellValue<int?>(e));
            else
                InputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetInputCalculation(ch));
        }
        /// <summary>
        /// Only DP2000G series devices are checked; other devices always pass. The check warns
        /// unless CH2 min ≤ CH1 min ≤ CH2 max ≤ CH1 max. For example, CH1 0–100 with CH2 −10–50
        /// passes, but a CH2 min of 10 fails because 10 &gt; 0. Lifted comparisons with null are
        /// false, so an unset limit never triggers the warning. Only a warning is shown; the store
        /// is not changed.
        /// </summary>
        private bool IsOrderScaleMaxMinValue()
        {
            if (!SelectedDeviceType.IsDP2000GSeries())
            {
                return true;
            }
            float? ScaleMin1 = ParameterStore.GetLinearScaleMin(1);
            float? ScaleMin2 = ParameterStore.GetLinearScaleMin(2);
            float? ScaleMax1 = ParameterStore.GetLinearScaleMax(1);
            float? ScaleMax2 = ParameterStore.GetLinearScaleMax(2);

            //CH2スケール上限値＜CH1スケール下限値
            if ((ScaleMin2 > ScaleMin1  ) ||
                (ScaleMin1 > ScaleMax2  ) ||
                (ScaleMax2 > ScaleMax1  )
                )
            {
                MessageBox.ShowWarning(this, MileNix.Properties.MessageBoxes.ScaleSettingErr);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true on DP2000G when either channel's input range is non-linear. The single |
        /// evaluates both channels.
        /// </summary>
        private bool IsThermocouplAnotherCH()
        {
            if (!SelectedDeviceType.IsDP2000GSeries())
            {
                return false;
            }
            if ((IsInputRangeOtherThanLinearRange(1))
            | (IsInputRangeOtherThanLinearRange(2)) )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// On DP2000G, this returns false when exactly one channel is non-linear, meaning the
        /// channels' unit kinds differ. Callers then fall back to the Pt100orm1W3 unit list.
        /// </summary>
        private bool IsSameUnitAttributes()
        {
            if (!SelectedDeviceType.IsDP2000GSeries())
            {
                return true;
            }
            // A false result from either check below means exactly one channel is non-linear.
            if( (IsInputRangeOtherThanLinearRange(1))
            &&  (!IsInputRangeOtherThanLinearRange(2)) )
            {
                return false;
            }
            if ((!IsInputRangeOtherThanLinearRange(1))
            &&  (IsInputRangeOtherThanLinearRange(2)))
            {
                return false;
            }
            return true;
        }
        private bool IsInputRangeOtherThanLinearRange(int ch)
        {
            // A channel with no stored input type is treated as Pt100orm1W3.
            var inputType = ParameterStore.GetInputType(ch) ??
                            InputRange.Pt100orm1W3.ToInt32();
            if (inputType.ToInputRange().IsOtherThanLinearRange())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns whether the stored type maps to a thermocouple range. An unset type uses the
        /// same Pt100orm1W3 fallback as the method above.
        /// </summary>
        private bool IsInputRangeThermocouple(int ch)
        {
            var inputType = ParameterStore.GetInputType(ch) ??
                            InputRange.Pt100orm1W3.ToInt32();
            if (inputType.ToInputRange().IsThermocouple())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true when there is nothing to compare: an empty entry or no stored zero. For
        /// example, with a stored zero of 4.0, a span of 4.0 returns false.
        /// </summary>
        private bool IsNotReverseSpan(float? value, int ch)
        {
            if (!value.HasValue)
            {
                return true;
            }
            var ZeroValue = ParameterStore.GetLinearRangeZero(ch);
            if (!ZeroValue.HasValue)
            {
                return true;
            }
            if(value <= ZeroValue )
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// This is the mirror of IsNotReverseSpan. With a stored span of 10.0, a zero of 10.0 or
        /// more returns false, and an empty entry or an unset span returns true.
        /// </summary>
        private bool IsNotReverseZero(float? value, int ch)
        {
            if (!value.HasValue)
            {
                return true;
            }
            var SpanValue = ParameterStore.GetLinearRangeSpan(ch);
            if (!SpanValue.HasValue)
            {
                return true;
            }
            if (value >= SpanValue)
            {
                return false;
            }
            return true;
        }
    }
}
