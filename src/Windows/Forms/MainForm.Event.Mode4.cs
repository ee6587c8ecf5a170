/*
 * Handles editing and cell styling for four settings grids of the main form: output,
 * control/pulse, heat-cool cascade and input. A StartEdit handler calls InvalidateCellsOperation
 * only on body cells. An AfterEdit handler picks a per-row setter by the edited row. Each setter
 * writes the cell value to ParameterStore when the grid says it is within range, and otherwise
 * puts the stored value back into the cell. The editable-switching methods first reset a named
 * style to the window colour, then grey it when the stored settings say it does not apply, and
 * then reassign that style to its cells.
 */
using C1.Win.C1FlexGrid;
using MileNix.C1Grid;
using MileNix.Linq;
using MileNix.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace MileNix.Windows.Forms
{
    /// <summary>
    /// メインフォームを提供します。
    /// </summary>
    public partial class MainForm : Form
    {

        /// <summary>
        /// 指定された増設の設定範囲の逆転を許容しないかどうかを返します。
        /// </summary>
        /// <remarks>
        /// 許容しない場合は、<c>true</c> を返します。
        /// </remarks>
        private bool IsNotReverseStepUpper(float? value, int ch, int num) {

            // A missing candidate value is never treated as a reversal, so the method returns
            // true.
            if (value == null) return true;
            // An upper value is checked against the stored lower limit of the same channel and
            // step number.
            var bound = ParameterStore.GetStepOutputLimitLowerLimit(ch, num);
            // With no stored lower limit there is nothing to compare against, so any upper value
            // passes.
            if (bound == null) return true;
            // Equality counts as a reversal: an upper of 10 against a stored lower of 10 returns
            // false, so the upper limit must be strictly greater.
            if (value <= bound) return false;

            return true;
        }

        /// <summary>
        /// 指定された増設の設定下限値を、上限値と設定範囲の逆転を許容しないかどうかを返します。
        /// </summary>
        /// <remarks>
        /// 許容しない場合は、<c>true</c> を返します。
        /// </remarks>
        private bool IsNotReverseStepLower(float? value, int ch, int num) {

            if (value == null) return true;
            // A lower value is checked against the stored upper limit. A lower of 10 against an
            // upper of 10 returns false, because the lower must be strictly smaller.
            var bound = ParameterStore.GetStepOutputLimitUpperLimit(ch, num);
            if (bound == null) return true;
            if (value >= bound) return false;

            return true;
        }

        /// <summary>
        /// 指定された増設のZONE境界設定値の上限値の逆転を許容しないかどうかを返します。
        /// </summary>
        /// <remarks>
        /// 許容しない場合は、<c>true</c> を返します。
        /// </remarks>
        private bool IsNotReverseZoneUpper(float? value, int ch, int num) {

            if (value == null) return true;
            // Same rule as the step check, but against the zone output's stored lower limit; an
            // equal value is rejected.
            var bound = ParameterStore.GetZoneOutputLimitLowerLimit(ch, num);
            if (bound == null) return true;
            if (value <= bound) return false;

            return true;
        }

        /// <summary>
        /// 指定された増設のZONE境界設定値の下限値の逆転を許容しないかどうかを返します。
        /// </summary>
        /// <remarks>
        /// 許容しない場合は、<c>true</c> を返します。
        /// </remarks>
        private bool IsNotReverseZoneLower(float? value, int ch, int num) {

            if (value == null) return true;
            // Mirror of the zone upper check: the candidate must be strictly below the stored zone
            // upper limit, or the limit must be absent.
            var bound = ParameterStore.GetZoneOutputLimitUpperLimit(ch, num);
            if (bound == null) return true;
            if (value >= bound) return false;

            return true;
        }

        /// <summary>
        /// 指定した増設の出力MV関連設定グリッドの境界設定値の各値を制御が可能な値に初期化します。
        /// </summary>
        private void InitializeOutputZoneSV(int ch) {

            // The decimal places drive both the scale range and the rounding, so without them no
            // zone boundary is changed.
            var floatUnit = ParameterStore.GetLinearScaleDecimalPoint();
            if (floatUnit == null) return;

            float? CompensationMin, CompensationMax;
            // Both outputs are dereferenced with .Value below, so this path expects GetScaleMinMax
            // to fill both for a known decimal setting.
            GetScaleMinMax(floatUnit.Value, out CompensationMin, out CompensationMax);
            // The range is split into 8 equal zones, which gives the 7 inner boundaries written
            // below. For example, min 0 and max 100 give offset 12.5 and boundaries 12.5, 25, …,
            // 87.5.
            double offset = ((CompensationMax.Value - CompensationMin.Value) / 8f);
            double incValue = CompensationMin.Value;

            Sequence.ForEach(Enumerable.Range(1, 7), o =>
            {

                // Each boundary is the previous unrounded boundary plus one zone width, so
                // rounding in one step does not shift the later boundaries.
                var num = incValue + offset;
                // Only the stored value is rounded down to the scale's decimal places; 12.5 with 0
                // decimals is stored as 12.
                ParameterStore.SetZoneSv(ch, o, num.RoundDown(floatUnit.Value).ToSingleOrNull());
                // The unrounded sum is carried forward to keep the running total exact.
                incValue = num;
            });
        }

        /// <summary>
        /// 設定グリッドの出力MV関連設定のスケール、リミット設定の有効値を切り替えます。
        /// </summary>
        private void SetOutputEditable() {

            // Without an output setting type the styles are left as they are.
            var mode = ParameterStore.GetOutputSettingType();
            if (mode == null) return;
            // The default state has Limit editable and Scale greyed. The Scale method below swaps
            // the two.
            OutputGrid.Styles["Limit"].SetBackColorWith(SystemColors.Window);
            OutputGrid.Styles["Scale"].SetInvalidBackColorWith();

            if (mode.Value.ToOutputSettingMethod() == OutputSettingMethod.Scale) {

                OutputGrid.Styles["Limit"].SetInvalidBackColorWith();
                OutputGrid.Styles["Scale"].SetBackColorWith(SystemColors.Window);
            }

            // Builds every pair of column 2 to 17 (16 columns) and offset 0 or 1, giving 32 pairs
            // that cover two adjacent rows per block.
            Sequence.ForEach(Enumerable.Range(2, 16).SelectMany(o => Enumerable.Range(0, 2), (f, s) => new
            {
                Col = f,
                Offset = s,
            }), o =>
            {

                // Rows 3–4 and 11–12 take the Limit style and rows 5–6 and 13–14 take Scale.
                // Reassigning the style is what applies the colours changed above.
                OutputGrid
                .SetCellStyleWith(3 + o.Offset, o.Col, "Limit")
                .SetCellStyleWith(5 + o.Offset, o.Col, "Scale")
                .SetCellStyleWith(11 + o.Offset, o.Col, "Limit")
                .SetCellStyleWith(13 + o.Offset, o.Col, "Scale");
            });
        }

        /// <summary>
        /// 指定した増設の出力MV関連設定グリッドの境界設定値の指定グリッドの有効範囲表示書式を設定します。
        /// </summary>
        private void SetOutputZoneSVRange() {

            // Pairs channel 1–2 with boundary number 1–8, giving 16 cells, all on row 10.
            Sequence.ForEach(Enumerable.Range(1, 2).SelectMany(o => Enumerable.Range(1, 8), (f, s) => new 
            {
                Num = s,
                CH = f,
            }), o =>
            {
                var row = 10;
                // Channel 1 uses columns 2–9 and channel 2 uses columns 10–17, so num 1 of channel
                // 2 lands in column 10.
                var col = (o.CH == 1 ? 2 : 10) + o.Num - 1; // 2 - 9 : 10 - 17
                var decimalPlaces = ParameterStore.GetLinearScaleDecimalPoint();
                // The return only leaves this iteration's lambda; the next pair reads the setting
                // again.
                if (decimalPlaces == null) return;

                var editor = OutputGrid.GetCellStyle(row, col).Editor as SingleCellEditor;
                editor.SetDecimalPlacesWith(decimalPlaces.Value);
                // Each boundary is limited by its neighbours: the minimum comes from boundary
                // num−1 and the maximum from num+1. For num 1 the minimum falls back to the total
                // scale minimum (num 0). For num 8 the maximum falls back to the total scale
                // maximum (num 9 > 7).
                editor.SetLimitWith(GetMinOutputZoenSV(o.Num - 1, o.CH), GetMaxOutputZoenSV(o.Num + 1, o.CH));

                // The style name is per cell, for example ZoneSVEditor23 for channel 2, boundary
                // 3, so each cell keeps its own format.
                var name = $"ZoneSVEditor{o.CH}{o.Num}";
                OutputGrid.Styles[name].SetFormatWith(decimalPlaces.Value.ToDecimalFormat());
                OutputGrid.SetCellStyleWith(row, col, name);
            });
        }

        /// <summary>
        /// 指定した配列の順番に従い、出力MV関連設定グリッドの境界設定値の下限値の有効範囲の最小値を返します。
        /// </summary>
        private float GetMinOutputZoenSV(int num, int ch) {

            // If the device type has no total scale minimum, a fixed wide floor is used instead.
            var min = ParameterStore.GetTotalScaleMin(SelectedDeviceType);
            if (min == null) return -99999.0f;
            // Index 0 means no lower neighbour boundary exists, so the scale minimum bounds the
            // range.
            if (num < 1) return min.Value;
            var value = ParameterStore.GetZoneSv(ch, num);
            // An unset neighbour boundary also falls back to the scale minimum.
            if (value == null) return min.Value;

            return value.Value;
        }

        /// <summary>
        /// 指定した配列の順番に従い、境界設定値の下限値の有効範囲の最大値を返します。
        /// </summary>
        private float GetMaxOutputZoenSV(int num, int ch) {

            var max = ParameterStore.GetTotalScaleMax(SelectedDeviceType);
            // If the device type has no total scale maximum, a fixed wide ceiling is used instead.
            if (max == null) return 99999.0f;
            // Only boundaries 1–7 exist, so any index above 7 falls back to the scale maximum.
            if (num > 7) return max.Value;
            var value = ParameterStore.GetZoneSv(ch, num);
            if (value == null) return max.Value;

            return value.Value;
        }
        
        /// <summary>
        /// 制御時間篩グリッドの編集開始時の動作を設定します。
        /// </summary>
        private void CtrlErrPulseGrid_StartEdit(object sender, RowColEventArgs e) {

            // InvalidateCellsOperation is called only for rows above 1 and columns above 1. For
            // other cells the method returns early without calling it.
            if (e.Row <= 1) return;
            if (e.Col <= 1) return;

            (sender as CtrlErrPulseGrid).InvalidateCellsOperation(e);
        }

        /// <summary>
        /// 制御時間篩グリッドの編集が終了した時の動作を設定します。
        /// </summary>
        private void CtrlErrPulseGrid_AfterEdit(object sender, RowColEventArgs e) {

            // Columns up to 2 belong to channel 1 and later columns to channel 2, matching the
            // columns 2 and 3 used in SetControlSettingEditable.
            var ch = e.Col < 3 ? 1 : 2;

            // 正逆方向
            if (e.Row == 1) {

                // Each row handler returns at once, so only one setting is written per edit.
                SetControlDirectionValue(e, ch);
                return; 
            }

            // ALM時制御アルゴリズム
            if (e.Row == 2) {

                SetControlAlgorismValue(e, ch);
                return;                
            }

            // ALM時動作間隔
            if (e.Row == 3) {

                // 間隔の制御インターバルを更新
                SetControlIntervalValue(e, 1);
                // The edited cell's value is written to both channels, so one edit sets the
                // interval for channel 1 and channel 2 alike.
                SetControlIntervalValue(e, 2);

                // 複数セルを操作することによる制御インターバルの値を一致するようにGUIの表示を更新
                DispControlSetting(ParameterStore);
                return;
            }

            // 上側偏差確定時
            if (e.Row == 4) {

                SetPvUpperErrorOutputValue(e, ch);
                return;                
            }

            // 下側偏差確定時
            if (e.Row == 5) {

                SetPvLowerErrorOutputValue(e, ch);
                return;                
            }

            // CPUﾓｰﾄﾞ異常時
            if (e.Row == 6) {

                SetAbnormalCPUOutputValue(e, ch);
                return;                
            }

            // ON-OFFパルス周期
            if (e.Row == 7) {

                SetOnOffPulseIntervalValue(e, ch);
                return;                
            }

            // ON-OFFパルス篩更新タイプ
            if (e.Row == 8) {

                SetOnOffPulseTypeValue(e, ch);
                return;                
            }
        }

        /// <summary>
        /// 制御設定グリッドの正逆方向の値を設定します。
        /// </summary>
        private void SetControlDirectionValue(RowColEventArgs e, int ch) {

            // Shared pattern of the setters below: an in-range value is stored as an int? under
            // the given channel. An out-of-range entry is overwritten in the grid with the value
            // already stored, so the store is left unchanged.
            if (CtrlErrPulseGrid.IsWithinRange(e))
                ParameterStore.SetControlDirection(ch, CtrlErrPulseGrid.GetCellValue<int?>(e));
            else
                CtrlErrPulseGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetControlDirection(ch));
        }

        /// <summary>
        /// 制御設定グリッドの制御アルゴリズムを設定します。
        /// </summary>
        private void SetControlAlgorismValue(RowColEventArgs e, int ch) {

            if (CtrlErrPulseGrid.IsWithinRange(e))
                ParameterStore.SetControlAlgorism(ch, CtrlErrPulseGrid.GetCellValue<int?>(e));
            else
                CtrlErrPulseGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetControlAlgorism(ch));
        }

        /// <summary>
        /// 制御設定グリッドの制御インターバルを設定します。
        /// </summary>
        private void SetControlIntervalValue(RowColEventArgs e, int ch) {

            if (CtrlErrPulseGrid.IsWithinRange(e))
                ParameterStore.SetControlInterval(ch, CtrlErrPulseGrid.GetCellValue<int?>(e));
            else
                CtrlErrPulseGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetControlInterval(ch));
        }

        /// <summary>
        /// 制御設定グリッドの上側偏差確定時の出力を設定します。
        /// </summary>
        private void SetPvUpperErrorOutputValue(RowColEventArgs e, int ch) {

            // This setting and the next two are read as float? rather than int?. The revert path
            // still restores the stored value.
            if (CtrlErrPulseGrid.IsWithinRange(e))
                ParameterStore.SetPvUpperErrorOutput(ch, CtrlErrPulseGrid.GetCellValue<float?>(e));
            else
                CtrlErrPulseGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetPvUpperErrorOutput(ch));
        }

        /// <summary>
        /// 制御設定グリッドの下側偏差確定時の出力を設定します。
        /// </summary>
        private void SetPvLowerErrorOutputValue(RowColEventArgs e, int ch) {

            if (CtrlErrPulseGrid.IsWithinRange(e))
                ParameterStore.SetPvLowerErrorOutput(ch, CtrlErrPulseGrid.GetCellValue<float?>(e));
            else
                CtrlErrPulseGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetPvLowerErrorOutput(ch));
        }

        /// <summary>
        /// 制御設定グリッドのCPUﾓｰﾄﾞ異常時の出力を設定します。
        /// </summary>
        private void SetAbnormalCPUOutputValue(RowColEventArgs e, int ch) {

            if (CtrlErrPulseGrid.IsWithinRange(e))
                ParameterStore.SetAbnormalCPUOutput(ch, CtrlErrPulseGrid.GetCellValue<float?>(e));
            else
                CtrlErrPulseGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetAbnormalCPUOutput(ch));
        }

        /// <summary>
        /// 制御設定グリッドのON-OFFパルスの周期を設定します。
        /// </summary>
        private void SetOnOffPulseIntervalValue(RowColEventArgs e, int ch) {

            // The pulse period and update type rows (7 and 8) are the same rows that
            // SetControlSettingEditable greys for servo devices.
            if (CtrlErrPulseGrid.IsWithinRange(e))
                ParameterStore.SetOnOffPulseInterval(ch, CtrlErrPulseGrid.GetCellValue<int?>(e));
            else
                CtrlErrPulseGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetOnOffPulseInterval(ch));
        }

        /// <summary>
        /// 制御設定グリッドのON-OFFパルスの更新タイプを設定します。
        /// </summary>
        private void SetOnOffPulseTypeValue(RowColEventArgs e, int ch) {

            if (CtrlErrPulseGrid.IsWithinRange(e))
                ParameterStore.SetOnOffPulseType(ch, CtrlErrPulseGrid.GetCellValue<int?>(e));
            else
                CtrlErrPulseGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetOnOffPulseType(ch));
        }

        /// <summary>
        /// 制御設定グリッドの編集可の値を切り替えます。
        /// </summary>
        private void SetControlSettingEditable() {

            // Both styles are reset first, so switching away from a servo device restores the
            // window colour.
            CtrlErrPulseGrid.Styles["PulseCycle"].SetBackColorWith(SystemColors.Window);
            CtrlErrPulseGrid.Styles["UpdateType"].SetBackColorWith(SystemColors.Window);

            if (SelectedDeviceType.IsServo()) {

                CtrlErrPulseGrid.Styles["PulseCycle"].SetInvalidBackColorWith();
                CtrlErrPulseGrid.Styles["UpdateType"].SetInvalidBackColorWith();
            }

            // Zips channel 1 with column 2 and channel 2 with column 3. Zip stops at the shorter
            // input, giving exactly two pairs.
            Sequence.ForEach(Enumerable.Range(1, 2).Zip(new[]{ 2, 3 }, (f, s) => new 
            {
                Ch = f,
                Column = s,            // 2, 3

            }), o =>
            {

                // Rows 7 and 8 match the pulse period and update type rows that the AfterEdit
                // handler dispatches.
                CtrlErrPulseGrid
                .SetCellStyleWith(7, o.Column, "PulseCycle")
                .SetCellStyleWith(8, o.Column, "UpdateType");
            });
        }        

        /// <summary>
        /// 冷熱カスケードグリッドの編集開始時の動作を設定します。
        /// </summary>
        private void HCCascadeGrid_StartEdit(object sender, RowColEventArgs e) {

            // As with the control grid, rows up to 1 and columns up to 1 return without calling
            // InvalidateCellsOperation.
            if (e.Row <= 1) return;
            if (e.Col <= 1) return;

            (sender as HCCascadeGrid).InvalidateCellsOperation(e);
        }

        /// <summary>
        /// 冷熱カスケードグリッドの編集が終了した時の動作を設定します。
        /// </summary>
        private void HCCascadeGrid_AfterEdit(object sender, RowColEventArgs e) {

            // 冷熱選択
            if (e.Row == 1) {

                // The selection is stored first, because SetHCEditable reads the stored selection
                // and not the cell.
                SetHCSelectionValue(e);
                SetHCEditable();
                return;
            }

            // 直接動作側
            if (e.Row == 2) {

                // The cascade grid's setters take no channel. Every value lives in the single
                // column 2 that the styling methods use.
                SetSplitDirectValue(e);
                return;
            }

            // 逆動作側
            if (e.Row == 3) {

                SetSplitReverseValue(e);
                return;
            }

            // 冷却側P係数
            if (e.Row == 4) {

                SetCoolPCoefficientValue(e);
                return;
            }

            // 冷熱不感帯幅
            if (e.Row == 5) {

                SetHCGapValue(e);
                // The stored gap, not the raw cell value, is mirrored into GapBox, so an
                // out-of-range entry leaves the box matching the restored cell.
                var gapValue = ParameterStore.GetHCGap();
                // With no stored gap, GapBox keeps its current value.
                if (gapValue == null) return;
                GapBox.Value = (decimal) gapValue.Value;
                return;
            }

            // 不感帯
            if (e.Row == 6) {

                SetHCDeadBandValue(e);
                // The stored dead band is copied into PidGrid cell row 7, column 10, so that cell
                // follows this grid's edits.
                PidGrid.SetDataWith(7, 10, ParameterStore.GetHCDeadBand());
                return;
            }

            // 主調節側操作 出力方向 最小
            if (e.Row == 7) {

                // The output direction is stored before SetCascadeEditable reads it back to grey
                // or enable constants A–C.
                SetCascadePrimaryControllerOutputValue(e);
                SetCascadeEditable();
                return;
            }

            // 主調節側操作 定数A
            if (e.Row == 8) {

                SetConstantAValue(e);
                return;
            }

            // 主調節側操作 定数B
            if (e.Row == 9) {

                SetConstantBValue(e);
                return;
            }

            // 主調節側操作 定数C
            if (e.Row == 10) {

                SetConstantCValue(e);
                return;
            }
        }

        /// <summary>
        /// 冷熱カスケード設定グリッドの冷熱選択の値を設定します。
        /// </summary>
        private void SetHCSelectionValue(RowColEventArgs e) {

            // Shared pattern of the cascade setters below: an in-range value is stored, and
            // otherwise the cell is reset to the stored value. Selection and output direction are
            // int?, and the other settings are float?.
            if (HCCascadeGrid.IsWithinRange(e))
                ParameterStore.SetHeatAndCoolSelection(HCCascadeGrid.GetCellValue<int?>(e));
            else
                HCCascadeGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetHeatAndCoolSelection());
        }

        /// <summary>
        /// 冷熱カスケード設定グリッドの直接動作側値を設定します。
        /// </summary>
        private void SetSplitDirectValue(RowColEventArgs e) {

            if (HCCascadeGrid.IsWithinRange(e))
                ParameterStore.SetSplitDirect(HCCascadeGrid.GetCellValue<float?>(e));
            else
                HCCascadeGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetSplitDirect());
        }

        /// <summary>
        /// 冷熱カスケード設定グリッドの逆動作側値を設定します。
        /// </summary>
        private void SetSplitReverseValue(RowColEventArgs e) {

            if (HCCascadeGrid.IsWithinRange(e))
                ParameterStore.SetSplitReverse(HCCascadeGrid.GetCellValue<float?>(e));
            else
                HCCascadeGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetSplitReverse());
        }

        /// <summary>
        /// 冷熱カスケード設定グリッドの冷却側Ｐ係数値を設定します。
        /// </summary>
        private void SetCoolPCoefficientValue(RowColEventArgs e) {

            if (HCCascadeGrid.IsWithinRange(e))
                ParameterStore.SetCoolPCoefficient(HCCascadeGrid.GetCellValue<float?>(e));
            else
                HCCascadeGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetCoolPCoefficient());
        }

        /// <summary>
        /// 冷熱カスケード設定グリッドの冷熱不感帯幅値を設定します。
        /// </summary>
        private void SetHCGapValue(RowColEventArgs e) {

            if (HCCascadeGrid.IsWithinRange(e))
                ParameterStore.SetHCGap(HCCascadeGrid.GetCellValue<float?>(e));
            else
                HCCascadeGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetHCGap());
        }

        /// <summary>
        /// 冷熱カスケード設定グリッドの不感帯値を設定します。
        /// </summary>
        private void SetHCDeadBandValue(RowColEventArgs e) {

            if (HCCascadeGrid.IsWithinRange(e))
                ParameterStore.SetHCDeadBand(HCCascadeGrid.GetCellValue<float?>(e));
            else
                HCCascadeGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetHCDeadBand());
        }

        /// <summary>
        /// 冷熱カスケード設定グリッドの主調節側操作 出力方向 最小値を設定します。
        /// </summary>
        private void SetCascadePrimaryControllerOutputValue(RowColEventArgs e) {

            if (HCCascadeGrid.IsWithinRange(e))
                ParameterStore.SetCascadePrimaryControllerOutputDirection(HCCascadeGrid.GetCellValue<int?>(e));
            else
                HCCascadeGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetCascadePrimaryControllerOutputDirection());
        }

        /// <summary>
        /// 冷熱カスケード設定グリッドの主調節側操作 定数A値を設定します。
        /// </summary>
        private void SetConstantAValue(RowColEventArgs e) {

            if (HCCascadeGrid.IsWithinRange(e))
                ParameterStore.SetPrimaryControllerConstantA(HCCascadeGrid.GetCellValue<float?>(e));
            else
                HCCascadeGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetPrimaryControllerConstantA());
        }

        /// <summary>
        /// 冷熱カスケード設定グリッドの主調節側操作 定数B値を設定します。
        /// </summary>
        private void SetConstantBValue(RowColEventArgs e) {

            if (HCCascadeGrid.IsWithinRange(e))
                ParameterStore.SetPrimaryControllerConstantB(HCCascadeGrid.GetCellValue<float?>(e));
            else
                HCCascadeGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetPrimaryControllerConstantB());
        }

        /// <summary>
        /// 冷熱カスケード設定グリッドの主調節側操作 定数C値を設定します。
        /// </summary>
        private void SetConstantCValue(RowColEventArgs e) {

            if (HCCascadeGrid.IsWithinRange(e))
                ParameterStore.SetPrimaryControllerConstantC(HCCascadeGrid.GetCellValue<float?>(e));
            else
                HCCascadeGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetPrimaryControllerConstantC());
        }

        /// <summary>
        /// 指定した値で冷熱カスケード設定グリッドの編集可の値を切り替えます。
        /// </summary>
        private void SetHCEditable() {

            var sel = ParameterStore.GetHeatAndCoolSelection();
            if (sel == null) return;
            // The stored selection is mapped to a context whose flags decide which of rows 2–6
            // stay editable.
            var context = sel.Value.ToHCSelection().GetContext();

            SetHCEditable(context.SplitDirectEditable, 2, "SplitDirect");
            SetHCEditable(context.SplitReverseEditable, 3, "SplitReverse");
            SetHCEditable(context.CoolPCoeEditable, 4, "CoolPCoe");
            SetHCEditable(context.HCGapEditable, 5, "HCGap");
            SetHCEditable(context.HCDeadBandEditable, 6, "HCDeadBand");
        }

        /// <summary>
        /// 指定した値と行と文字列の値で冷熱カスケード設定グリッドの編集可の値を切り替えます。
        /// </summary>
        private void SetHCEditable(bool editable, int row, string styleName) {

            // The style is always reset to the window colour first, so a setting that becomes
            // editable again loses its grey.
            HCCascadeGrid.Styles[styleName].SetBackColorWith(SystemColors.Window);

            if (!editable)
                HCCascadeGrid.Styles[styleName].SetInvalidBackColorWith();

            // Column 2 is the single value column of this grid.
            HCCascadeGrid.SetCellStyleWith(row, 2, styleName);
        }

        /// <summary>
        /// 冷熱カスケード設定グリッドのスタイルを主調節側操作 定数A,Bと定数Cを含め 変更可・不可に切り替えます。
        /// </summary>
        private void SetCascadeEditable() {

            var sel = ParameterStore.GetCascadePrimaryControllerOutputDirection();
            // With no stored output direction, the constant styles are left unchanged.
            if (sel == null) return;

            HCCascadeGrid.Styles["ConstA"].SetBackColorWith(SystemColors.Window);
            HCCascadeGrid.Styles["ConstB"].SetBackColorWith(SystemColors.Window);
            HCCascadeGrid.Styles["ConstC"].SetBackColorWith(SystemColors.Window);

            // The constants do not apply when the primary output is Off, so they are greyed
            // out.
            if (sel.Value.ToCascadeOutputDest() == CascadeOutputDest.Off) {

                HCCascadeGrid.Styles["ConstA"].SetInvalidBackColorWith();
                HCCascadeGrid.Styles["ConstB"].SetInvalidBackColorWith();
                HCCascadeGrid.Styles["ConstC"].SetInvalidBackColorWith();
            }

            // Reassigning the styles to rows 8–10 applies the colours set above to constants A, B
            // and C.
            HCCascadeGrid.SetCellStyleWith(8, 2, "ConstA") // 冷熱カスケード（８、２）
                         .SetCellStyleWith(9, 2, "ConstB")
                         .SetCellStyleWith(10, 2, "ConstC");
        }

        /// <summary>
        /// 設定グリッドの入力スケール設定関連グリッドの編集開始時の動作を設定します。
        /// </summary>
        private void InputGrid_StartEdit(object sender, RowColEventArgs e) {

            // Unlike the other two grids, only row 0 is skipped here, so row 1 is treated as a
            // body row. Columns 0 and 1 are still skipped.
            if (e.Row <= 0) return;
            if (e.Col <= 1) return;

            (sender as InputGrid).InvalidateCellsOperation(e);
        }
    }
}
