/*
 * Handles edits on two C1FlexGrid-based grids, ATGrid and OutputGrid, and moves the values between
 * the grid cells and ParameterStore. Each AfterEdit handler looks at the edited row and, for the
 * output grid, the column. It then calls one small setter for that row. Each setter checks the
 * cell with IsWithinRange. If the check passes, it writes the cell value into ParameterStore; if
 * not, it writes the stored value back into the cell, so the grid never keeps a rejected entry.
 * The AT section also sets decimal places and limits on the SV editors, and fills eight stored AT
 * SV values from a scale span.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using MileNix.C1Grid;
using MileNix.Linq;

namespace MileNix.Windows.Forms
{
    public partial class MainForm : Form
    {
        #region ATGrid

        #region GridSetting

        /// <summary>
        /// The rows come in four blocks of three, one block each for AT2, AT3, AT5 and AT6: a start
        /// row, an on/off row and an SV row. For example, rows 7–9 go to AT5. Per-column setters
        /// get e.Col - 1 as their index, so column 2 becomes index 1. The start setters take no
        /// index. Rows above 12 match no branch, and their edits are not stored.
        /// </summary>
        private void ATGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // The handler needs sender to be an ATGrid, because g is used without a null check.
            // The guards read the fixed row and column counts from g. The setters below work on
            // ATGrid, not on g.
            var g = sender as ATGrid;
            if (e.Col < g.Cols.Fixed)
            {
                // Casa(E)で書き込んでいる時はReturn.
                return;
            }

            if (e.Row < g.Rows.Fixed)
            {
                //パラメータ書込時はReturn.
                return;
            }

            // Rows 6 and 12 are the AT3 and AT6 SV rows. The description tooltip is hidden first,
            // and then the value for that row is still stored further down.
            if (e.Row == 6 || e.Row == 12)
            {
                HideDescriptionToolTip(g);
            }

            if (e.Row == 1)
            {
                SetAT2StartValue(e); return;
            }

            if (e.Row == 2)
            {
                SetAT2OnOffValue(e, e.Col - 1); return;
            }

            if (e.Row == 3)
            {
                SetAT2SvValue(e, e.Col - 1); return;
            }

            if (e.Row == 4)
            {
                SetAT3StartValue(e); return;
            }

            if (e.Row == 5)
            {
                SetAT3OnOffValue(e, e.Col - 1); return;
            }

            if (e.Row == 6)
            {
                SetAT3SvValue(e, e.Col - 1); return;
            }

            if (e.Row == 7)
            {
                SetAT5StartValue(e); return;
            }

            if (e.Row == 8)
            {
                SetAT5OnOffValue(e, e.Col - 1); return;
            }

            if (e.Row == 9)
            {
                SetAT5SvValue(e, e.Col - 1); return;
            }

            if (e.Row == 10)
            {
                SetAT6StartValue(e); return;
            }
            if (e.Row == 11)
            {
                SetAT6OnOffValue(e, e.Col - 1); return;
            }

            if (e.Row == 12)
            {
                SetAT6SvValue(e, e.Col - 1); return;
            }
        }

        #endregion
        #region ATManualSetParameter

        #region AT2

        /// <summary>
        /// Start direction is one value, not one per column, so the column index is not used. If
        /// the check fails, the stored value is written back into the cell, and the store keeps its
        /// old value.
        /// </summary>
        private void SetAT2StartValue(RowColEventArgs e)
        {
            if (ATGrid.IsWithinRange(e))
            {
                ParameterStore.SetAT2StartDirection(ATGrid.GetCellValue<int?>(e));
            }
            else
            {
                ATGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetAT2StartDirection());
            }
        }

        /// <summary>
        /// num is the column index worked out by the handler, for example column 5 gives num 4. The
        /// on/off value is read as int? and stored for that index.
        /// </summary>
        private void SetAT2OnOffValue(RowColEventArgs e, int num)
        {
            if (ATGrid.IsWithinRange(e))
            {
                ParameterStore.SetAT2OnOff(num, ATGrid.GetCellValue<int?>(e));
            }
            else
            {
                ATGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetAT2OnOff(num));
            }

        }

        /// <summary>
        /// SV values are read as float?, while the start and on/off values use int?. Otherwise this
        /// works the same way: store the value if it is in range, or restore the cell if not.
        /// </summary>
        private void SetAT2SvValue(RowColEventArgs e, int num)
        {
            if (ATGrid.IsWithinRange(e))
            {
                ParameterStore.SetAT2Sv(num, ATGrid.GetCellValue<float?>(e));
            }
            else
            {
                ATGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetAT2Sv(num));
            }
        }

        #endregion

        #region AT3

        /// <summary>
        /// Works the same as the AT2 start setter, but reads and writes the AT3 start direction.
        /// </summary>
        private void SetAT3StartValue(RowColEventArgs e)
        {
            if (ATGrid.IsWithinRange(e))
            {
                ParameterStore.SetAT3StartDirection(ATGrid.GetCellValue<int?>(e));
            }
            else
            {
                ATGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetAT3StartDirection());
            }
        }

        /// <summary>
        /// Works the same as the AT2 on/off setter, but for the AT3 on/off entry at index num.
        /// </summary>
        private void SetAT3OnOffValue(RowColEventArgs e, int num)
        {
            if (ATGrid.IsWithinRange(e))
            {
                ParameterStore.SetAT3OnOff(num, ATGrid.GetCellValue<int?>(e));
            }
            else
            {
                ATGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetAT3OnOff(num));
            }
        }

        /// <summary>
        /// Handles the AT3 SV row (row 6). Rows 6 and 12 get per-cell editor limits in
        /// SetPresentSVEditor, so the range check here works against those limits.
        /// </summary>
        private void SetAT3SvValue(RowColEventArgs e, int num)
        {
            if (ATGrid.IsWithinRange(e))
            {
                ParameterStore.SetAT3Sv(num, ATGrid.GetCellValue<float?>(e));
            }
            else
            {
                ATGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetAT3Sv(num));
            }
        }

        #endregion

        #region AT5

        /// <summary>
        /// Works the same as the AT2 start setter, but for AT5 (row 7).
        /// </summary>
        private void SetAT5StartValue(RowColEventArgs e)
        {
            if (ATGrid.IsWithinRange(e))
            {
                ParameterStore.SetAT5StartDirection(ATGrid.GetCellValue<int?>(e));
            }
            else
            {
                ATGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetAT5StartDirection());
            }
        }

        /// <summary>
        /// Works the same as the AT2 on/off setter, but for AT5 (row 8).
        /// </summary>
        private void SetAT5OnOffValue(RowColEventArgs e, int num)
        {
            if (ATGrid.IsWithinRange(e))
            {
                ParameterStore.SetAT5OnOff(num, ATGrid.GetCellValue<int?>(e));
            }
            else
            {
                ATGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetAT5OnOff(num));
            }
        }

        /// <summary>
        /// Works the same as the AT2 SV setter, but for AT5 (row 9), using a float? value.
        /// </summary>
        private void SetAT5SvValue(RowColEventArgs e, int num)
        {
            if (ATGrid.IsWithinRange(e))
            {
                ParameterStore.SetAT5Sv(num, ATGrid.GetCellValue<float?>(e));
            }
            else
            {
                ATGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetAT5Sv(num));
            }
        }

        #endregion

        #region AT6

        /// <summary>
        /// Works the same as the AT2 start setter, but for AT6 (row 10).
        /// </summary>
        private void SetAT6StartValue(RowColEventArgs e)
        {
            if (ATGrid.IsWithinRange(e))
            {
                ParameterStore.SetAT6StartDirection(ATGrid.GetCellValue<int?>(e));
            }
            else
            {
                ATGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetAT6StartDirection());
            }
        }

        /// <summary>
        /// Works the same as the AT2 on/off setter, but for AT6 (row 11).
        /// </summary>
        private void SetAT6OnOffValue(RowColEventArgs e, int num)
        {
            if (ATGrid.IsWithinRange(e))
            {
                ParameterStore.SetAT6OnOff(num, ATGrid.GetCellValue<int?>(e));
            }
            else
            {
                ATGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetAT6OnOff(num));
            }

        }

        /// <summary>
        /// Handles the AT6 SV row (row 12), which shares the per-cell zone limits with row 6.
        /// </summary>
        private void SetAT6SvValue(RowColEventArgs e, int num)
        {
            if (ATGrid.IsWithinRange(e))
            {
                ParameterStore.SetAT6Sv(num, ATGrid.GetCellValue<float?>(e));
            }
            else
            {
                ATGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetAT6Sv(num));
            }
        }
        #endregion

        #endregion

        #region ATManualCellSetting

        /// <summary>
        /// Sets up the SV cells of one row in data columns 2–9. Most rows use one shared style,
        /// ATCH1, or ATCH2 when the row is 9. Rows 6 and 12 use a separate style per cell instead.
        /// Because of this, the format is set again on the shared style for every column, but on a
        /// different style for each cell in rows 6 and 12.
        /// </summary>
        private void SetATPresentSVRange(int row)
        {
            var styleName = "ATCH1";
            if (row == 9)
            {
                styleName = "ATCH2";
            }

            // o runs from 1 to 8, and Col = o + 1, so the columns are 2–9 and Num is 1–8.
            Enumerable.Range(1, 8)
                .Select(o => new { Col = 1 + o, Num = o })
                .ForEach(o =>
                {
                    // The decimal point is read again for each column. If it is null, the return
                    // only leaves the lambda, so that column is skipped and the loop moves on.
                    var point = ParameterStore.GetLinearScaleDecimalPoint();
                    if (!point.HasValue)
                    {
                        return;
                    }
                    SetPresentSVEditor(row, o.Col, point.Value, o.Num);
                    if (row == 6 || row == 12)
                    {
                        // Example: row 12 with Num 3 gives "PresentSVEditor23". Row 6 gives the
                        // prefix 1 and row 12 the prefix 2. This replaces styleName on every pass
                        // through the loop.
                        styleName = string.Format("PresentSVEditor{0}{1}", row == 6 ? 1 : 2, o.Num);
                    }
                    ATGrid.Styles[styleName].SetFormatWith(point.Value.ToDecimalFormat());
                    ATGrid.SetCellStyleWith(row, o.Col, styleName);

                });
        }

        /// <summary>
        /// Sets the decimal places and the min/max limits on the SingleCellEditor for one cell.
        /// </summary>
        private void SetPresentSVEditor(int row, int col, int point, int num)
        {
            if (row == 6 || row == 12)
            {
                // Rows 6 and 12 get their editor from the cell's own style, so every column has
                // its own limits. The as cast yields null if the editor is not a SingleCellEditor.
                var editor = ATGrid.GetCellStyle(row, col).Editor as SingleCellEditor;
                editor.SetDecimalPlacesWith(point);

                // Zoneの場合、
                var zone = row == 6 ? 1 : 2;
                // The lower limit comes from index num - 1 and the upper limit from index num. For
                // example, num 3 gives a min from index 2 and a max from index 3.
                var min = GetMinPIDZoenSV(num - 1, zone);
                var max = GetMaxPIDZoenSV(num, zone);

                editor.SetLimitWith(min, max);
            }
            else
            {
                // The other rows share one editor per row. So the limits below apply to every
                // column of that row, and the last call wins.
                var editor = ATGrid.Rows[row].GetEditor<SingleCellEditor>();
                editor.SetDecimalPlacesWith(point);

                float? min, max;
                GetScaleMinMax(point, out min, out max);

                // .Value here needs GetScaleMinMax to return a value for both min and max.
                editor.SetLimitWith(min.Value, max.Value);
            }
        }

        /// <summary>
        /// Fills the eight stored SV values for one AT number. It does nothing if the decimal point
        /// is not set. Numbers other than 2, 3, 5 and 6 match no branch, and nothing is written.
        /// </summary>
        private void InitializeATSv(int atNum)
        {
            float? min, max;
            var point = ParameterStore.GetLinearScaleDecimalPoint();
            if (!point.HasValue)
            {
                return;
            }
            // The span for the SV values comes from the scale limits at the current decimal point.
            GetScaleMinMax(point.Value, out min, out max);

            if (atNum == 2)
            {
                SetAT2ExecutionSv(min.Value, max.Value);
            }

            if (atNum == 3)
            {
                SetAT3ExecutionSv(min.Value, max.Value);
            }

            if (atNum == 5)
            {
                SetAT5ExecutionSv(min.Value, max.Value);
            }

            if (atNum == 6)
            {
                SetAT6ExecutionSv(min.Value, max.Value);
            }

        }

        /// <summary>
        /// The span is split into tenths, and entry o gets min + o × offset, passed through
        /// RoundDown(0). Example: min 0 and max 100 give an offset of 10 and stored values of 10,
        /// 20, …, 80. The upper two tenths of the span are not used.
        /// </summary>
        private void SetAT2ExecutionSv(float min, float max)
        {
            var offset = (max - min) / 10f;

            // The sum is kept as a double, and the float offset is widened when it is added. Each
            // value builds on the one before, so any rounding error in the sum adds up from step
            // to step.
            var incValue = (double)min;
            Enumerable.Range(1, 8)
                .ForEach(o =>
                {
                    var next = incValue + offset;
                    ParameterStore.SetAT2Sv(o, next.RoundDown(0).ToSingleOrNull());
                    incValue = next;
                });
        }

        /// <summary>
        /// The span is split into eight equal parts, and each entry gets the middle of its part.
        /// Example: min 0 and max 100 give an offset of 12.5, so the values before RoundDown(0) are
        /// 6.25, 18.75, …, 93.75.
        /// </summary>
        private void SetAT3ExecutionSv(float min, float max)
        {
            var offset = (max - min) / 8f;

            var incValue = (double)min;
            Enumerable.Range(1, 8)
                .ForEach(o =>
                {
                    var next = incValue + offset;
                    // next - incValue is the same as offset, so this is incValue + offset / 2, the
                    // middle of the current part.
                    var center = incValue + (next - incValue) / 2;
                    ParameterStore.SetAT3Sv(o, center.RoundDown(0).ToSingleOrNull());
                    incValue = next;
                });
        }

        /// <summary>
        /// The same tenths layout as AT2: with min 0 and max 100, the AT5 values become 10 through
        /// 80.
        /// </summary>
        private void SetAT5ExecutionSv(float min, float max)
        {
            var offset = (max - min) / 10f;

            var incValue = (double)min;
            Enumerable.Range(1, 8)
                .ForEach(o =>
                {
                    var next = incValue + offset;
                    ParameterStore.SetAT5Sv(o, next.RoundDown(0).ToSingleOrNull());
                    incValue = next;
                });
        }

        /// <summary>
        /// The same middle-of-eight layout as AT3: with min 0 and max 100, AT6 gets 6.25 through
        /// 93.75 before rounding.
        /// </summary>
        private void SetAT6ExecutionSv(float min, float max)
        {
            var offset = (max - min) / 8f;

            var incValue = (double)min;
            Enumerable.Range(1, 8)
                .ForEach(o =>
                {
                    var next = incValue + offset;
                    var center = incValue + (next - incValue) / 2;
                    ParameterStore.SetAT6Sv(o, center.RoundDown(0).ToSingleOrNull());
                    incValue = next;
                });
        }

        #endregion
        #endregion

        #region OutputGrid

        #region GridSetting

        /// <summary>
        /// Before an edit starts, the grid's InvalidateCellsOperation is run for the cell. Rows
        /// 0–1, row 9 and columns 0–1 are left out, and their edits start without it.
        /// </summary>
        private void OutputGrid_StartEdit(object sender, RowColEventArgs e)
        {
            if (e.Row <= 1)
            {
                return;
            }

            //Selectedはコンボボックスのためキャッシュを削除する。
            if (e.Row == 9)
            {
                return;
            }

            if (e.Col <= 1)
            {
                return;
            }

            (sender as OutputGrid).InvalidateCellsOperation(e);
        }


        /// <summary>
        /// Columns below 10 belong to channel 1, with num = col - 1, so columns 2–9 give num 1–8.
        /// Columns 10 and up belong to channel 2, with num = col - 9, so column 10 gives num 1 and
        /// column 17 gives num 8. Rows 2–8 go to the step settings, rows 10–16 to the zone
        /// settings, and row 9 matches no branch.
        /// </summary>
        private void OutputGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            var ch = e.Col < 10 ? 1 : 2;
            var num = e.Col - 1;
            if (e.Col >= 10)
            {
                num -= 8;
            }

            // The manual output limit is stored once per channel, so num is not passed.
            if (e.Row == 2)
            {
                SetManualOutputLimitValue(e, ch); return;
            }

            if (e.Row == 3)
            {
                // Before the new upper limit is stored, it is checked against this channel and
                // index. If the check fails, a message is shown and the stored upper limit is put
                // back into the cell. None of the later row checks match row 3, so nothing else
                // runs.
                if (!IsNotReverseStepUpper(OutputGrid.GetCellValue<float?>(e), ch, num))
                {
                    MessageBox.ShowReverseUpperLower(this);
                    // 下限値から戻す
                    OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetStepOutputLimitUpperLimit(ch, num));
                }
                else
                {
                    // OK
                    SetStepMVLimitHighValue(e, ch, num); return;
                }
            }
            // The same check for the step lower limit. If it fails, the stored lower limit is
            // restored, and the new value never reaches the range check in the setter.
            if (e.Row == 4)
            {
                if (!IsNotReverseStepLower(OutputGrid.GetCellValue<float?>(e), ch, num))
                {
                    MessageBox.ShowReverseUpperLower(this);
                    // 下限値から戻す
                    OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetStepOutputLimitLowerLimit(ch, num));
                }
                else
                {
                    // OK
                    SetStepMVLimitLowValue(e, ch, num); return;
                }
            }

            // Rows 5–8 store the step scale and variation limits directly, with no check on
            // reversed values.
            if (e.Row == 5)
            {
                SetStepScaleMaxValue(e, ch, num); return;
            }

            if (e.Row == 6)
            {
                SetStepScaleMinValue(e, ch, num); return;
            }

            if (e.Row == 7)
            {
                SetStepMVVariationLimitHighValue(e, ch, num); return;
            }

            if (e.Row == 8)
            {
                SetStepMVVariationLimitLowValue(e, ch, num); return;
            }

            // The zone SV is stored, or restored if the range check fails, and then the zone SV
            // ranges are refreshed. This happens in both cases.
            if (e.Row == 10)
            {
                SetOutputZoneSVValue(e, ch, num);
                SetOutputZoneSVRange();
                return;
            }

            if (e.Row == 11)
            {
                // The zone upper limit goes through the same check as the step upper limit: if it
                // fails, the stored zone value is put back; if it passes, the value is stored.
                if (!IsNotReverseZoneUpper(OutputGrid.GetCellValue<float?>(e), ch, num))
                {
                    MessageBox.ShowReverseUpperLower(this);
                    // 下限値から戻す
                    OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetZoneOutputLimitUpperLimit(ch, num));
                }
                else
                {
                    // OK
                    SetZoneMVLimitHighValue(e, ch, num); return;
                }
            }

            if (e.Row == 12)
            {
                // The same reverse check for the zone lower limit, with a rollback from the stored
                // zone lower limit if it fails.
                if (!IsNotReverseZoneLower(OutputGrid.GetCellValue<float?>(e), ch, num))
                {
                    MessageBox.ShowReverseUpperLower(this);
                    // 下限値から戻す
                    OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetZoneOutputLimitLowerLimit(ch, num));
                }
                else
                {
                    // OK
                    SetZoneMVLimitLowValue(e, ch, num); return;
                }
            }

            // Rows 13–16 store the zone scale and variation limits without the reverse check.
            if (e.Row == 13)
            {
                SetZoneScaleMaxValue(e, ch, num); return;
            }

            if (e.Row == 14)
            {
                SetZoneScaleMinValue(e, ch, num); return;
            }

            if (e.Row == 15)
            {
                SetZoneMVVariationLimitHighValue(e, ch, num); return;
            }

            if (e.Row == 16)
            {
                SetZoneMVVariationLimitLowValue(e, ch, num); return;
            }
        }
        #endregion

        #region OutputManualSetParameter

        /// <summary>
        /// The checkbox is turned into a number: checked stores 0 and unchecked stores 1. There is
        /// no range check here, so the value is always stored for the channel.
        /// </summary>
        private void SetManualOutputLimitValue(RowColEventArgs e, int ch)
        {
            var isLimit = OutputGrid.GetCellValue<bool>(e);
            var num = new int?(isLimit ? 0 : 1);
            ParameterStore.SetManualOutputLimit(ch, num);
        }

        #endregion

        #region StepSet

        /// <summary>
        /// Step setters store the value by channel and index. If the value is out of range, the
        /// cell gets the stored value back, as the AT setters do.
        /// </summary>
        private void SetStepMVLimitHighValue(RowColEventArgs e, int ch, int num)
        {
            if (OutputGrid.IsWithinRange(e))
            {
                ParameterStore.SetStepOutputLimitUpperLimit(ch, num, OutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                // Casa(E)で書き込んでいる時は元の値を書き戻す。
                OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetStepOutputLimitUpperLimit(ch, num));
            }
        }

        /// <summary>
        /// Runs only after IsNotReverseStepLower has passed, and then applies the separate range
        /// check.
        /// </summary>
        private void SetStepMVLimitLowValue(RowColEventArgs e, int ch, int num)
        {
            if (OutputGrid.IsWithinRange(e))
            {
                ParameterStore.SetStepOutputLimitLowerLimit(ch, num, OutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetStepOutputLimitLowerLimit(ch, num));
            }
        }

        /// <summary>
        /// Stores the step scale upper limit for (ch, num). There is no check against the scale
        /// lower limit.
        /// </summary>
        private void SetStepScaleMaxValue(RowColEventArgs e, int ch, int num)
        {
            if (OutputGrid.IsWithinRange(e))
            {
                ParameterStore.SetStepOutputScaleUpperLimit(ch, num, OutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetStepOutputScaleUpperLimit(ch, num));
            }
        }

        /// <summary>
        /// Stores the step scale lower limit for (ch, num), with the same write-or-restore pattern.
        /// </summary>
        private void SetStepScaleMinValue(RowColEventArgs e, int ch, int num)
        {
            if (OutputGrid.IsWithinRange(e))
            {
                ParameterStore.SetStepOutputScaleLowerLimit(ch, num, OutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetStepOutputScaleLowerLimit(ch, num));
            }
        }

        /// <summary>
        /// The upper variation limit is read from the cell as float? and stored for (ch, num).
        /// </summary>
        private void SetStepMVVariationLimitHighValue(RowColEventArgs e, int ch, int num)
        {
            if (OutputGrid.IsWithinRange(e))
            {
                ParameterStore.SetStepVariationLimitUP(ch, num, OutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetStepVariationLimitUP(ch, num));
            }
        }

        /// <summary>
        /// The lower variation limit for (ch, num). Out-of-range input is replaced by the stored
        /// value.
        /// </summary>
        private void SetStepMVVariationLimitLowValue(RowColEventArgs e, int ch, int num)
        {
            if (OutputGrid.IsWithinRange(e))
            {
                ParameterStore.SetStepVariationLimitDW(ch, num, OutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetStepVariationLimitDW(ch, num));
            }
        }
        #endregion

        #region ZoneSet

        /// <summary>
        /// Stores the zone SV for (ch, num). The handler then calls SetOutputZoneSVRange.
        /// </summary>
        private void SetOutputZoneSVValue(RowColEventArgs e, int ch, int num)
        {
            if (OutputGrid.IsWithinRange(e))
            {
                ParameterStore.SetZoneSv(ch, num, OutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetZoneSv(ch, num));
            }
        }

        /// <summary>
        /// Runs only after IsNotReverseZoneUpper has passed. It stores the value if it is in range
        /// and restores the cell if not.
        /// </summary>
        private void SetZoneMVLimitHighValue(RowColEventArgs e, int ch, int num)
        {
            if (OutputGrid.IsWithinRange(e))
            {
                ParameterStore.SetZoneOutputLimitUpperLimit(ch, num, OutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetZoneOutputLimitUpperLimit(ch, num));
            }
        }

        /// <summary>
        /// Runs only after IsNotReverseZoneLower has passed, and works the same as the zone upper
        /// setter.
        /// </summary>
        private void SetZoneMVLimitLowValue(RowColEventArgs e, int ch, int num)
        {
            if (OutputGrid.IsWithinRange(e))
            {
                ParameterStore.SetZoneOutputLimitLowerLimit(ch, num, OutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetZoneOutputLimitLowerLimit(ch, num));
            }
        }

        /// <summary>
        /// Stores the zone scale upper limit for (ch, num), using the write-or-restore pattern.
        /// </summary>
        private void SetZoneScaleMaxValue(RowColEventArgs e, int ch, int num)
        {
            if (OutputGrid.IsWithinRange(e))
            {
                ParameterStore.SetZoneOutputScaleUpperLimit(ch, num, OutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetZoneOutputScaleUpperLimit(ch, num));
            }
        }

        /// <summary>
        /// Stores the zone scale lower limit for (ch, num), using the write-or-restore pattern.
        /// </summary>
        private void SetZoneScaleMinValue(RowColEventArgs e, int ch, int num)
        {
            if (OutputGrid.IsWithinRange(e))
            {
                ParameterStore.SetZoneOutputScaleLowerLimit(ch, num, OutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetZoneOutputScaleLowerLimit(ch, num));
            }
        }

        /// <summary>
        /// Stores the zone upper variation limit for (ch, num), or writes the stored value back
        /// into the cell.
        /// </summary>
        private void SetZoneMVVariationLimitHighValue(RowColEventArgs e, int ch, int num)
        {
            if (OutputGrid.IsWithinRange(e))
            {
                ParameterStore.SetZoneVariationLimitUP(ch, num, OutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetZoneVariationLimitUP(ch, num));
            }
        }

        /// <summary>
        /// Stores the zone lower variation limit for (ch, num), or writes the stored value back
        /// into the cell.
        /// </summary>
        private void SetZoneMVVariationLimitLowValue(RowColEventArgs e, int ch, int num)
        {
            if (OutputGrid.IsWithinRange(e))
            {
                ParameterStore.SetZoneVariationLimitDW(ch, num, OutputGrid.GetCellValue<float?>(e));
            }
            else
            {
                OutputGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetZoneVariationLimitDW(ch, num));
            }
        }
        #endregion
        #endregion
    }
}
