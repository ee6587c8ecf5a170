/*
 * Keeps the form's parameter store and several grids in step for input range, setting output,
 * sensor correction and linearize settings. Edit handlers write a cell's value to ParameterStore
 * when the grid reports it within range, and otherwise put the stored value back into the cell.
 * When the input range is switched, reference junction, unit, range, scale and decimal point are
 * derived in a fixed order, because later conversions read values stored earlier. The "AnotherCH"
 * helpers act only when IsDP2000GSeries holds, and copy the other channel's stored settings into
 * that channel's InputGrid column.
 */
using C1.Win.C1FlexGrid;
using MileNix.C1Grid;
using MileNix.C1Grid.DataMap;
using MileNix.Linq;
using MileNix.Windows.Forms;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace MileNix.Windows.Forms
{
    public partial class MainForm
    {
        #region 入力レンジ
        /// <summary>
        /// Applies a new input range to channel ch and InputGrid column col. InputGrid rows 2–8
        /// hold RJ, unit, span, zero, scale max, scale min and scale decimal point. The unit is
        /// stored before the range and scale are converted because ConvertToKelvin reads it back
        /// from ParameterStore. The decimal point is settled before the scale values are divided by
        /// it.
        /// </summary>
        private void SetRangeSwitchingValue(InputRange inputRange, InputRangeContext context, int col, int ch)
        {
            // A missing RJ is defaulted to Int. For a thermocouple range the stored RJ is
            // otherwise kept; for any other range the next block replaces it with the range's own
            // RJ, which may be null.
            if (!this.ParameterStore.GetRJ(ch).HasValue)
            {
                this.ParameterStore.SetRJ(ch, ExtensionOfRJ.ToInt32(RJ.Int));
                InputGrid.SetDataWith(2, col, ExtensionOfRJ.ToInt32(RJ.Int));
            }
            if (!IsInputRangeThermocouple(ch))
            {
                this.ParameterStore.SetRJ(ch, ExtensionOfRJ.ToNullableInt32(context.RJ));
                InputGrid.SetDataWith(2, col, ExtensionOfRJ.ToNullableInt32(context.RJ));
            }

            // The unit is picked in steps, and the last step that applies wins. The stored unit is
            // used, or Celsius if none is stored. A linear-range unit falls back to Celsius when
            // the range is not linear or the channels' unit attributes differ. A fixed-K range
            // forces K. On IsDP1000GSeries with a linear range, the range's own unit is used.
            var unitValue = this.ParameterStore.GetUnitNumber();
            if (!unitValue.HasValue)
            {
                unitValue = ExtensionOfUnit.ToInt32(Unit.Celsius);
            }
            if (IsInputRangeOtherThanLinearRange(ch) || !IsSameUnitAttributes())
            {
                if (ExtensionOfUnit.IsLinearRangeUnit(ExtensionOfUnit.ToUnit(unitValue.Value)))
                {
                    unitValue = ExtensionOfUnit.ToInt32(Unit.Celsius);
                }
            }
            if (ExtensionOfInputRange.IsUnitFixedK(inputRange))
            {
                unitValue = ExtensionOfUnit.ToInt32(Unit.K);
            }
            if (ExtensionOfDeviceType.IsDP1000GSeries(SelectedDeviceType)
                && !IsInputRangeOtherThanLinearRange(ch))
            {
                unitValue = ExtensionOfUnit.ToInt32(context.Unit);
            }
            this.ParameterStore.SetUnitNumber(unitValue);
            InputGrid.SetDataWith(3, col, unitValue);

            // ConvertToKelvin adds 273 only when the range is not linear, is not fixed-K and the
            // stored unit is K. For example, a context Max of 100 is stored as span 373.
            var max = ConvertToKelvin(ch, context.Max);
            var min = ConvertToKelvin(ch, context.Min);
            this.ParameterStore.SetLinearRangeSpan(ch, max);
            this.ParameterStore.SetLinearRangeZero(ch, min);
            InputGrid.SetDataWith(4, col, max)
                     .SetDataWith(5, col, min);

            // The decimal point comes from the grid cell, not from the store, and defaults to 0.
            // It is forced to 1 when IsThermocouplAnotherCH holds, or on IsDP1000GSeries when the
            // range checked is not linear.
            var scaleDecimalPoint = InputGrid.GetCellValue<int?>(8, col);
            if (!scaleDecimalPoint.HasValue)
            {
                scaleDecimalPoint = 0;
            }
            if (IsThermocouplAnotherCH())
            {
                scaleDecimalPoint = 1;
            }
            if (ExtensionOfDeviceType.IsDP1000GSeries(SelectedDeviceType) && IsInputRangeOtherThanLinearRange(1))
            {
                scaleDecimalPoint = 1;
            }
            this.ParameterStore.SetLinearScaleDecimalPoint(scaleDecimalPoint, true);
            InputGrid.SetDataWith(8, col, scaleDecimalPoint.Value);

            // Context scale limits are held as integers in the smallest digit. With decimal point
            // 2, the factor is 0.01, so a ScaleMax of 10000 becomes 100.0 before any Kelvin offset
            // is added.
            float decimalPointValue = 1.0F / (float)Math.Pow(10, scaleDecimalPoint.Value);
            var scaleMax = ConvertToKelvin(ch, context.ScaleMax * decimalPointValue);
            var scaleMin = ConvertToKelvin(ch, context.ScaleMin * decimalPointValue);
            this.ParameterStore.SetLinearScaleMax(ch, scaleMax);
            this.ParameterStore.SetLinearScaleMin(ch, scaleMin);
            InputGrid.SetDataWith(6, col, scaleMax)
                     .SetDataWith(7, col, scaleMin);

            // Recomputes the channel's displayed calculation after every stored value has been
            // updated.
            DispInputCalculation(ch);
        }

        /// <summary>
        /// Column 2 is CH1 and any other column uses the CH2 style names. The format and decimal
        /// style is applied before each value is written, so the cell shows the stored value with
        /// the current number of decimals.
        /// </summary>
        private void SetScaleData(InputRangeContext context, int col, int ch)
        {
            string pvDispFormat = (col == 2)
                ? "ScaleMaxCH1" : "ScaleMaxCH2";
            SetScaleAndDecimalPoint(6, col, pvDispFormat);
            InputGrid.SetDataWith(6, col,
                this.ParameterStore.GetLinearScaleMax(ch));

            pvDispFormat = (col == 2) ? "ScaleMinCH1" : "ScaleMinCH2";
            SetScaleAndDecimalPoint(7, col, pvDispFormat);
            InputGrid.SetDataWith(7, col,
                this.ParameterStore.GetLinearScaleMin(ch));

            InputGrid.SetDataWith(8, col,
                this.ParameterStore.GetLinearScaleDecimalPoint());
        }

        /// <summary>
        /// Passing ch 1 refreshes column 3 from channel 2's stored data, and passing ch 2 refreshes
        /// column 2 from channel 1. Nothing changes if the other channel has no input type.
        /// </summary>
        private void SetScaleDataOfAnotherCH(int ch)
        {
            if (!ExtensionOfDeviceType.IsDP2000GSeries(SelectedDeviceType))
            {
                return;
            }

            int thisColumn = (ch == 1) ? 3 : 2;
            int anotherCh = (ch == 1) ? 2 : 1;

            var inputType = this.ParameterStore.GetInputType(anotherCh);
            if (!inputType.HasValue)
            {
                return;
            }

            InputRange inputRange = ExtensionOfInputRange.ToInputRange(inputType.Value);
            SetScaleData(ExtensionOfInputRange.GetContext(inputRange), thisColumn, anotherCh);
        }

        /// <summary>
        /// Copies the shared stored unit into the other channel's unit cell, using a data map built
        /// from that channel's range.
        /// </summary>
        private void SetUnitOfAnotherCH(int ch)
        {
            if (!ExtensionOfDeviceType.IsDP2000GSeries(SelectedDeviceType))
            {
                return;
            }

            int thisColumn = (ch == 1) ? 3 : 2;
            int anotherCh = (ch == 1) ? 2 : 1;

            string styleName = (thisColumn == 2) ? "UnitDataMapCH1" : "UnitDataMapCH2";
            var inputType = this.ParameterStore.GetInputType(anotherCh);
            if (!inputType.HasValue)
            {
                return;
            }

            SetUnitStyle(ExtensionOfInputRange.ToInputRange(inputType.Value), thisColumn, styleName);
            InputGrid.SetDataWith(3, thisColumn, this.ParameterStore.GetUnitNumber());

            // The unit cell stays editable only if neither channel's range has a fixed K unit. If
            // the current channel has no input type, the method returns before the editable color
            // is set, so the style keeps its previous color.
            bool isEditable = !ExtensionOfInputRange.IsUnitFixedK(ExtensionOfInputRange.ToInputRange(inputType.Value));

            var currentInputType = this.ParameterStore.GetInputType(ch);
            if (!currentInputType.HasValue)
            {
                return;
            }
            if (ExtensionOfInputRange.IsUnitFixedK(ExtensionOfInputRange.ToInputRange(currentInputType.Value)))
            {
                isEditable = false;
            }
            SetStylesEditableColor(styleName, isEditable);
        }

        /// <summary>
        /// Rewrites the other channel's range and scale rows from its stored input type. The same
        /// column and channel mapping as SetScaleDataOfAnotherCH applies.
        /// </summary>
        private void SetRangeAndScaleOfAnotherCH(int ch)
        {
            if (!ExtensionOfDeviceType.IsDP2000GSeries(SelectedDeviceType))
            {
                return;
            }

            int thisColumn = (ch == 1) ? 3 : 2;
            int anotherCh = (ch == 1) ? 2 : 1;

            var inputType = this.ParameterStore.GetInputType(anotherCh);
            if (!inputType.HasValue)
            {
                return;
            }

            InputRange inputRange = ExtensionOfInputRange.ToInputRange(inputType.Value);
            SetLinearRange(anotherCh, ExtensionOfInputRange.GetContext(inputRange), thisColumn);
            SetLiniarScale(anotherCh, ExtensionOfInputRange.GetContext(inputRange), thisColumn);
        }

        /// <summary>
        /// Starts from the range context's Max and Min, converted with ConvertToKelvin. For a
        /// linear range, stored span and zero values take precedence one by one, so user-entered
        /// values survive a refresh. The chosen values are then written back to the store and to
        /// rows 4–5.
        /// </summary>
        private void SetLinearRange(int ch, InputRangeContext context, int col)
        {
            var spanValue = ConvertToKelvin(ch, context.Max);
            var zeroValue = ConvertToKelvin(ch, context.Min);
            if (!IsInputRangeOtherThanLinearRange(ch))
            {
                if (this.ParameterStore.GetLinearRangeSpan(ch).HasValue)
                {
                    spanValue = this.ParameterStore.GetLinearRangeSpan(ch).Value;
                }
                if (this.ParameterStore.GetLinearRangeZero(ch).HasValue)
                {
                    zeroValue = this.ParameterStore.GetLinearRangeZero(ch).Value;
                }
            }

            this.ParameterStore.SetLinearRangeSpan(ch, spanValue);
            this.ParameterStore.SetLinearRangeZero(ch, zeroValue);
            InputGrid.SetDataWith(4, col, spanValue)
                     .SetDataWith(5, col, zeroValue);
        }

        /// <summary>
        /// Works like SetLinearRange for scale max and min. Unlike SetRangeSwitchingValue, it reads
        /// the decimal point from the store, defaults it to 0, and does not change it.
        /// </summary>
        private void SetLiniarScale(int ch, InputRangeContext context, int col)
        {
            var scaleDecimalPoint = this.ParameterStore.GetLinearScaleDecimalPoint();
            if (!scaleDecimalPoint.HasValue)
            {
                scaleDecimalPoint = 0;
            }

            float decimalPointValue = 1.0F / (float)Math.Pow(10, scaleDecimalPoint.Value);
            var scaleMax = ConvertToKelvin(ch, context.ScaleMax * decimalPointValue);
            var scaleMin = ConvertToKelvin(ch, context.ScaleMin * decimalPointValue);
            if (!IsInputRangeOtherThanLinearRange(ch))
            {
                if (this.ParameterStore.GetLinearScaleMax(ch).HasValue)
                {
                    scaleMax = this.ParameterStore.GetLinearScaleMax(ch).Value;
                }
                if (this.ParameterStore.GetLinearScaleMin(ch).HasValue)
                {
                    scaleMin = this.ParameterStore.GetLinearScaleMin(ch).Value;
                }
            }

            this.ParameterStore.SetLinearScaleMax(ch, scaleMax);
            this.ParameterStore.SetLinearScaleMin(ch, scaleMin);
            InputGrid.SetDataWith(6, col, scaleMax)
                     .SetDataWith(7, col, scaleMin);
        }

        /// <summary>
        /// Copies the stored PV decimal point into row 9 of the other channel's column.
        /// </summary>
        private void SetPVDispDecimalPointOfAnotherCH(int ch)
        {
            if (!ExtensionOfDeviceType.IsDP2000GSeries(SelectedDeviceType))
            {
                return;
            }
            int thisColumn = (ch == 1) ? 3 : 2;
            InputGrid.SetDataWith(9, thisColumn,
                 this.ParameterStore.GetPvDecimalPoint());
        }

        /// <summary>
        /// Forces the scale decimal point to 1 before refreshing the other channel's scale rows, so
        /// those rows are drawn with one decimal place.
        /// </summary>
        private void SetScaleDataOfThermocouple(int ch)
        {
            if (!IsThermocouplAnotherCH())
            {
                return;
            }

            this.ParameterStore.SetLinearScaleDecimalPoint(1, true);
            SetScaleDataOfAnotherCH(ch);
        }

        /// <summary>
        /// Returns value unchanged in every case except one: a non-linear range that has an input
        /// type, is not fixed-K, and whose stored unit (Celsius when unset) is K.
        /// </summary>
        private float ConvertToKelvin(int ch, float value)
        {
            if (!IsInputRangeOtherThanLinearRange(ch))
            {
                return value;
            }

            var inputType = this.ParameterStore.GetInputType(ch);
            if(!inputType.HasValue)
            {
                return value;
            }
            if (ExtensionOfInputRange.IsUnitFixedK(ExtensionOfInputRange.ToInputRange(inputType.Value)))
            {
                return value;
            }

            var unitValue = this.ParameterStore.GetUnitNumber();
            if (!unitValue.HasValue)
            {
                unitValue = ExtensionOfUnit.ToInt32(Unit.Celsius);
            }
            if (ExtensionOfUnit.ToUnit(unitValue.Value) == Unit.K)
            {
                return value + 273f;
            }

            return value;
        }
        #endregion

        #region 設定SV
        /// <summary>
        /// Initializes the PID zone SVs for both channels, the AT SVs at indices 2, 3, 5 and 6, and
        /// the output zone SVs for both channels. It then lays out the evenly spaced sensor bias
        /// points from channel 2's scale.
        /// </summary>
        private void InitializeSV()
        {
            //CH1<PID zone SP>
            InitializePIDZoneSV(1);
            //CH2<PID zone SP>
            InitializePIDZoneSV(2);

            InitializeATSv(2);
            InitializeATSv(3);
            InitializeATSv(5);
            InitializeATSv(6);

            // CH1<出力ゾーン>
            InitializeOutputZoneSV(1);
            // CH2<出力ゾーン>
            InitializeOutputZoneSV(2);

            // CH2<センサバイアス・センサ補正>
            InitializeSensorPoint(2);
        }
        #endregion

        #region 設定出力
        /// <summary>
        /// Rows 1–4 of column 1 edit CH1's scale max, scale min, scale decimal point and the shared
        /// unit. After a scale edit the pattern range and data are rebuilt. A decimal point edit
        /// also re-formats rows 1–2 first, so their limits match the new number of decimals.
        /// </summary>
        private void SettingOutputGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            if (1 == e.Row)
            {
                SetSettingOutputScaleMaxValue(e);
                SetRangeAndDataOfPattern();
            }
            else if (2 == e.Row)
            {
                SetSettingOutputScaleMinValue(e);
                SetRangeAndDataOfPattern();
            }
            else if (3 == e.Row)
            {
                SetSettingOutputScalePointValue(e);
                SetSettingOutputScaleData();
                SetRangeAndDataOfPattern();
            }
            else if (4 == e.Row)
            {
                SetSettingOutputUnitValue(e);
            }
        }

        /// <summary>
        /// Uses the same pattern as the other SettingOutput setters. An in-range cell value is
        /// stored for channel 1. An out-of-range entry is replaced in the cell by the stored value,
        /// which may be null.
        /// </summary>
        private void SetSettingOutputScaleMaxValue(RowColEventArgs e)
        {
            if (SettingOutputGrid.IsWithinRange(e))
            {
                this.ParameterStore
                    .SetLinearScaleMax(1, SettingOutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                SettingOutputGrid.SetDataWith(e.Row, e.Col, this.ParameterStore
                    .GetLinearScaleMax(1));
            }
        }

        private void SetSettingOutputScaleMinValue(RowColEventArgs e)
        {
            if (SettingOutputGrid.IsWithinRange(e))
            {
                this.ParameterStore
                    .SetLinearScaleMin(1, SettingOutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                SettingOutputGrid.SetDataWith(e.Row, e.Col, this.ParameterStore
                    .GetLinearScaleMin(1));
            }
        }

        private void SetSettingOutputScalePointValue(RowColEventArgs e)
        {
            if (SettingOutputGrid.IsWithinRange(e))
            {
                this.ParameterStore.SetLinearScaleDecimalPoint(SettingOutputGrid.GetCellValue<int?>(e), true);
            }
            else
            {
                SettingOutputGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetLinearScaleDecimalPoint());
            }
        }

        private void SetSettingOutputUnitValue(RowColEventArgs e)
        {
            if (SettingOutputGrid.IsWithinRange(e))
            {
                this.ParameterStore.SetUnitNumber(SettingOutputGrid.GetCellValue<int?>(e));
            }
            else
            {
                SettingOutputGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetUnitNumber());
            }
        }

        /// <summary>
        /// Does nothing while no decimal point is stored. Otherwise the editor limits are -19999
        /// and 99999 in the smallest digit. With decimal point 1, for example, the allowed range is
        /// -1999.9 to 9999.9.
        /// </summary>
        private void SetSettingOutputScaleAndDecimalPoint(int row, string styleName)
        {
            var decimalPoint = this.ParameterStore.GetLinearScaleDecimalPoint();
            if (!decimalPoint.HasValue)
            {
                return;
            }

            SingleCellEditor cellEditor = ((SettingOutputGrid.GetCellStyle(row, 1) as CellStyle).Editor as SingleCellEditor);
            cellEditor.SetDecimalPlacesWith(decimalPoint.Value);
            float decimalPointValue = 1.0F / (float)Math.Pow(10, decimalPoint.Value);
            cellEditor.SetLimitWith(-19999 * decimalPointValue, 99999 * decimalPointValue);

            SettingOutputGrid.Styles[styleName].SetFormatWith(decimalPoint.Value.ToDecimalFormat());
            SettingOutputGrid.SetCellStyleWith(row, 1, styleName);
        }

        /// <summary>
        /// Rebuilds the unit drop-down from the given input range and attaches it to row 4, column
        /// 1.
        /// </summary>
        private void SetSettingOutputUnitStyle(InputRange inputRange)
        {
            SettingOutputGrid.Styles["SettingOutputUnit"].SetDataMapWith(new UnitDataMap().BuildWith(inputRange));
            SettingOutputGrid.SetCellStyleWith(4, 1, "SettingOutputUnit");
        }

        /// <summary>
        /// Each row is formatted before its value is written, so the value is shown with the
        /// current decimal places.
        /// </summary>
        private void SetSettingOutputScaleData()
        {
            SetSettingOutputScaleAndDecimalPoint(1, "ScaleMax");
            SettingOutputGrid.SetDataWith(1, 1,
                this.ParameterStore.GetLinearScaleMax(1));

            SetSettingOutputScaleAndDecimalPoint(2, "ScaleMin");
            SettingOutputGrid.SetDataWith(2, 1,
                this.ParameterStore.GetLinearScaleMin(1));

            SettingOutputGrid.SetDataWith(3, 1,
                this.ParameterStore.GetLinearScaleDecimalPoint());
        }
        #endregion

        #region センサー補正
        /// <summary>
        /// Rows 0–1 and column 0 return without calling InvalidateCellsOperation. Every other cell
        /// is passed to the sending grid's InvalidateCellsOperation.
        /// </summary>
        private void SensorGrid_StartEdit(object sender, RowColEventArgs e)
        {
            if (e.Row <= 1)
            {
                return;
            }

            if (e.Col <= 0)
            {
                return;
            }

            (sender as SensorGrid).InvalidateCellsOperation(e);
        }

        /// <summary>
        /// Columns below 3 belong to CH1 and the rest to CH2. Row r holds point r-1. Column 3 edits
        /// a bias point, which is stored by point number only, without a channel. Later points are
        /// then raised to keep order, and the editor limits of rows 3–9 are recalculated for CH2.
        /// </summary>
        private void SensorGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            int ch = (e.Col < 3) ? 1 : 2;
            int num = e.Row - 1;
            if (2 == e.Col)
            { //CH1<センサ・バイアス値1>
                SetSensorBiasValueValue(e, ch, num);
            }
            else if (4 == e.Col)
            { //CH2<センサ・バイアス値2>
                SetSensorBiasValueValue(e, ch, num);
            }
            else if (3 == e.Col)
            { //CH2<センサ・バイアス点1>
                SetSensorBiasPointValue(e, num);
                ChangedSensorPointValue(num);
                SetSensorPointRange(e.Col, 2);
            }
        }

        /// <summary>
        /// Stores the bias value per channel and point when the entry is within range. An
        /// out-of-range entry is replaced by the stored value.
        /// </summary>
        private void SetSensorBiasValueValue(RowColEventArgs e, int ch, int num)
        {
            if (SensorGrid.IsWithinRange(e))
            {
                this.ParameterStore
                    .SetSensorBiasValue(ch, num, SensorGrid.GetCellValue<float?>(e));
            }
            else
            {
                SensorGrid.SetDataWith(e.Row, e.Col, this.ParameterStore
                    .GetSensorBiasValue(ch, num));
            }
        }

        /// <summary>
        /// Works the same way for a bias point, which is keyed by point number only.
        /// </summary>
        private void SetSensorBiasPointValue(RowColEventArgs e, int num)
        {
            if (SensorGrid.IsWithinRange(e))
            {
                this.ParameterStore
                    .SetSensorBiasPoint(num, SensorGrid.GetCellValue<float?>(e));
            }
            else
            {
                SensorGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetSensorBiasPoint(num));
            }
        }

        /// <summary>
        /// Enumerable.Range(2, 9) covers rows 2–10. Cells are first reset to Valid, then limited
        /// further when IsDP2000GSeries holds.
        /// </summary>
        private void SetSensorEditable()
        {
            Enumerable.Range(2, 9).SelectMany(f => Enumerable.Range(1, 4), (f, s) => new { Row = f, Col = s })
                .Where(o => o.Col != 3 || o.Row < 3 && o.Row > 9)
                .ForEach(o => SensorGrid.SetCellStyleWith(o.Row, o.Col, "Valid"));

            if (!ExtensionOfDeviceType.IsDP2000GSeries(SelectedDeviceType))
            {
                return;
            }

            // On IsDP2000GSeries, column 1 is Invalid in rows 2–10, column 2 in rows 3–10, and
            // column 3 only in rows 2 and 10.
            Enumerable.Range(2, 9).ForEach(o =>
            {
                if (o >= 3)
                {
                    SensorGrid.SetCellStyleWith(o, 2, "Invalid");
                }
                SensorGrid.SetCellStyleWith(o, 1, "Invalid");

                if (o == 2 || o == 10)
                {
                    SensorGrid.SetCellStyleWith(o, 3, "Invalid");
                }
            });
        }

        /// <summary>
        /// The limits are ±99999 in the smallest digit of the SensorBias decimal setting. With 2
        /// decimals, for example, the editor allows -999.99 to 999.99.
        /// </summary>
        private void SetSensorValueRange(int col)
        {
            SingleCellEditor cellEditor = SensorGrid.Cols[col].GetEditor<SingleCellEditor>();
            int decimalPoint = this.ParameterStore.ToDecimalContxt(this.SelectedDeviceType).SensorBias;
            cellEditor.SetDecimalPlacesWith(decimalPoint);
            float decimalPointValue = 1.0F / (float)Math.Pow(10, decimalPoint);
            cellEditor.SetLimitWith(-99999 * decimalPointValue, 99999 * decimalPointValue);

            SensorGrid.Cols[col].SetFormatWith(decimalPoint.ToDecimalFormat());
        }

        private void SetSensorPointRange(int col, int ch)
        {
            // Rows 3–9 carry points 2–8 (row r holds point r-1, as in SensorGrid_AfterEdit); their
            // styles are SensorPoint{ch}3..9 of SensorGrid. Each row's minimum is the point above
            // it, so the entered points can only rise.
            Enumerable.Range(2, 7)
            .Select(o => new { Num = o, Row = o + 1 })
            .ForEach(o =>
            {
                var styleName = string.Format("SensorPoint{0}{1}", ch, o.Row);
                SingleCellEditor cellEditor = SensorGrid.Styles[styleName].Editor as SingleCellEditor;
                int decimalPoint = this.ParameterStore.ToDecimalContxt(this.SelectedDeviceType).SensorBiasPoint;
                cellEditor.SetDecimalPlacesWith(decimalPoint);

                // For row 3 (point 2), the call passes 1, so the minimum is the channel's linear
                // scale min. For row 4 (point 3), the call passes 2, so the minimum is point 2 if
                // set, and otherwise the scale min. The maximum is always the scale max.
                var minValue = GetMinSensorPoint(o.Num - 1, ch);
                var maxValue = GetMaxSensorPoint(ch);
                cellEditor.SetLimitWith(minValue, maxValue);

                SensorGrid.Styles[styleName].SetFormatWith(decimalPoint.ToDecimalFormat());
                SensorGrid.SetCellStyleWith(o.Row, col, styleName);
            });
        }

        /// <summary>
        /// If no scale min is stored, the result is -99999 whatever num is. Points are read by
        /// number only, so both channels share the same stored bias points.
        /// </summary>
        private float GetMinSensorPoint(int num, int ch)
        {
            var linearScaleMin = this.ParameterStore.GetLinearScaleMin(ch);
            if (!linearScaleMin.HasValue)
            {
                return -99999f;
            }

            if (num < 2)
            {
                return linearScaleMin.Value;
            }

            var sensorBiasPoint = this.ParameterStore.GetSensorBiasPoint(num);
            if (!sensorBiasPoint.HasValue)
            {
                return linearScaleMin.Value;
            }

            return sensorBiasPoint.Value;
        }

        /// <summary>
        /// If no scale max is stored, the result is 99999.
        /// </summary>
        private float GetMaxSensorPoint(int ch)
        {
            var linearScaleMax = this.ParameterStore.GetLinearScaleMax(ch);
            if (!linearScaleMax.HasValue)
            {
                return 99999f;
            }

            return linearScaleMax.Value;
        }

        /// <summary>
        /// Does nothing if the edited point has no value. For example, if point 3 is set to 50 and
        /// point 4 holds 40, point 4 is raised to 50 in the store and in column 3; a point 5 of 60
        /// stays as it is.
        /// </summary>
        private void ChangedSensorPointValue(int num)
        {
            var currentNumValue = this.ParameterStore.GetSensorBiasPoint(num);
            if (!currentNumValue.HasValue)
            {
                return;
            }

            // Walks the later points num+1..8 and raises any point at or below the edited one up
            // to it, so the bias points stay non-decreasing. Row o+1 shows point o. A point with
            // no value ends only its own lambda step, so later points are still checked.
            Enumerable.Range(num + 1, 8 - num)
            .Select(o => new { Num = o, Row = o + 1 })
            .ForEach(o =>
            {
                var cellValue = this.ParameterStore.GetSensorBiasPoint(o.Num);
                if (!cellValue.HasValue)
                {
                    return;
                }
                if (cellValue.Value <= currentNumValue.Value)
                {
                    this.ParameterStore.SetSensorBiasPoint(o.Num, currentNumValue);
                    SensorGrid.SetDataWith(o.Row, 3, currentNumValue);
                }
            });
        }

        /// <summary>
        /// Divides the channel's scale span into 8 equal steps and fills points 2–8 with the inner
        /// step values; points 1 and 9 are left as they are. If min, max or decimal point is
        /// missing, nothing is written.
        /// </summary>
        private void InitializeSensorPoint(int ch)
        {
            var min = this.ParameterStore.GetLinearScaleMin(ch);
            if (!min.HasValue)
            {
                return;
            }
            var max = this.ParameterStore.GetLinearScaleMax(ch);
            if (!max.HasValue)
            {
                return;
            }
            var decimalPoint = this.ParameterStore.GetLinearScaleDecimalPoint();
            if (!decimalPoint.HasValue)
            {
                return;
            }

            // For example, with min 0, max 100 and 1 decimal, the offset is 12.5 and points 2–8
            // become 12.5, 25 and so on up to 87.5.
            double offset = (max.Value - min.Value) / 8f;
            double incValue = min.Value;
            Enumerable.Range(2, 7)
                .ForEach(o =>
                {
                    // The running total keeps the unrounded sum. Only the stored value goes
                    // through RoundDown with the decimal point, so rounding never carries over
                    // into the next point.
                    var inc = incValue + offset;
                    this.ParameterStore.SetSensorBiasPoint(o, inc.RoundDown(decimalPoint.Value).ToSingleOrNull());
                    incValue = inc;
                });
        }
        #endregion

        #region リニアライズ
        /// <summary>
        /// Uses the same guard as the sensor grid: header rows 0–1 and column 0 are not passed to
        /// the sending grid's InvalidateCellsOperation.
        /// </summary>
        private void LinearizeGrid_StartEdit(object sender, RowColEventArgs e)
        {
            if (e.Row <= 1)
            {
                return;
            }

            if (e.Col <= 0)
            {
                return;
            }

            (sender as LinearizeGrid).InvalidateCellsOperation(e);
        }

        /// <summary>
        /// Columns 1 and 3 hold voltage, and columns 2 and 4 hold the indicated value, for CH1 and
        /// CH2 respectively. Row r holds point r-1, so the first editable row, 2, is point 1.
        /// </summary>
        private void LinearizeGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            int ch = (e.Col < 3) ? 1 : 2;
            int num = e.Row - 1;
            if (1 == e.Col)
            { //CH1<リニアライズ電圧値 点1>
                SetVoltValue(e, ch, num);
            }
            else if (2 == e.Col)
            { //CH1<リニアライズ指示値 点1>
                SetInstructionValue(e, ch, num);
            }
            else if (3 == e.Col)
            { //CH2<リニアライズ電圧値 点1>
                SetVoltValue(e, ch, num);
            }
            else if (4 == e.Col)
            { //CH2<リニアライズ指示値 点1>
                SetInstructionValue(e, ch, num);
            }
        }

        /// <summary>
        /// An in-range voltage is stored per channel and point. Otherwise the cell is reset to the
        /// stored voltage.
        /// </summary>
        private void SetVoltValue(RowColEventArgs e, int ch, int num)
        {
            if (LinearizeGrid.IsWithinRange(e))
            {
                this.ParameterStore
                    .SetLinearizeVoltage(ch, num, LinearizeGrid.GetCellValue<float?>(e));
            }
            else
            {
                LinearizeGrid.SetDataWith(e.Row, e.Col, this.ParameterStore
                    .GetLinearizeVoltage(ch, num));
            }
        }

        /// <summary>
        /// Uses the same pattern for the indicated value of a linearize point.
        /// </summary>
        private void SetInstructionValue(RowColEventArgs e, int ch, int num)
        {
            if (LinearizeGrid.IsWithinRange(e))
            {
                this.ParameterStore
                    .SetLinearizeValue(ch, num, LinearizeGrid.GetCellValue<float?>(e));
            }
            else
            {
                LinearizeGrid.SetDataWith(e.Row, e.Col, this.ParameterStore
                    .GetLinearizeValue(ch, num));
            }
        }
        #endregion
    }
}
