/*
 * Keeps the pattern grid on the program-pattern tab and ParameterStore in step for the selected
 * pattern. The Set...Value handlers take an edited cell and either store its value or, when
 * IsWithinRange rejects it, write the stored value back into the cell. SetPatternEditable rebuilds
 * which cells can be edited from the used step count. Columns 2 to step+1 hold used steps, column
 * step+2 takes entry for the next step, and later columns are locked and cleared. Other helpers
 * set editor ranges and formats from the scale and step-rate settings, reload SV cells, and write
 * default step or pattern data into ParameterStore.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MileNix.C1Grid;
using MileNix.C1Grid.Editor;
using MileNix.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using MileNix.Windows.Forms;

namespace MileNix.Windows.Forms {
   public partial class MainForm : Form {

      /// <summary>
      /// Store-or-revert handler for the pattern link cell. The int? cell value is narrowed to
      /// byte? before storing, and a rejected entry is overwritten with the link already stored for
      /// this pattern.
      /// </summary>
      private void SetPatternLinkValue(PatternGrid grid, C1.Win.C1FlexGrid.RowColEventArgs e, int pattern) {
         if (grid.IsWithinRange(e)) {
            ParameterStore.SetPatternLink(pattern, (grid.GetCellValue<int?>(e)).ToByteOrNull());
         } else {
            grid.SetDataWith(e.Row, e.Col, ParameterStore.GetPatternLink(pattern));
         }
      }

      /// <summary>
      /// Unlike the other handlers, this one takes no pattern number, and the repeat value is
      /// stored as int? without any byte conversion.
      /// </summary>
      private void SetPatternRepeatValue(PatternGrid grid, C1.Win.C1FlexGrid.RowColEventArgs e) {
         if (grid.IsWithinRange(e)) {
            ParameterStore.SetPatternRepeat(grid.GetCellValue<int?>(e));
         } else {
            grid.SetDataWith(e.Row, e.Col, ParameterStore.GetPatternRepeat());
         }
      }

      private void SetEndMode1Value(PatternGrid grid, C1.Win.C1FlexGrid.RowColEventArgs e, int pattern) {
         if (grid.IsWithinRange(e)) {
            ParameterStore.SetEndMode1(pattern, (grid.GetCellValue<int?>(e)).ToByteOrNull());
         } else {
            grid.SetDataWith(e.Row, e.Col, ParameterStore.GetEndMode1(pattern));
         }
      }

      /// <summary>
      /// Output values are floats, so the cell is read as float? and stored without narrowing.
      /// </summary>
      private void SetOutputValue1Value(PatternGrid grid, C1.Win.C1FlexGrid.RowColEventArgs e, int pattern) {
         if (grid.IsWithinRange(e)) {
            ParameterStore.SetOutputValue1(pattern, grid.GetCellValue<float?>(e));
         } else {
            grid.SetDataWith(e.Row, e.Col, ParameterStore.GetOutputValue1(pattern));
         }
      }

      private void SetEndMode2Value(PatternGrid grid, C1.Win.C1FlexGrid.RowColEventArgs e, int pattern) {
         if (grid.IsWithinRange(e)) {
            ParameterStore.SetEndMode2(pattern, (grid.GetCellValue<int?>(e)).ToByteOrNull());
         } else {
            grid.SetDataWith(e.Row, e.Col, ParameterStore.GetEndMode2(pattern));
         }
      }
      private void SetOutputValue2Value(PatternGrid grid, C1.Win.C1FlexGrid.RowColEventArgs e, int pattern) {
         if (grid.IsWithinRange(e)) {
            ParameterStore.SetOutputValue2(pattern, grid.GetCellValue<float?>(e));
         } else {
            grid.SetDataWith(e.Row, e.Col, ParameterStore.GetOutputValue2(pattern));
         }
      }

      private void SetResetSvValue(PatternGrid grid, C1.Win.C1FlexGrid.RowColEventArgs e, int pattern) {
         if (grid.IsWithinRange(e)) {
            ParameterStore.SetResetSv(pattern, grid.GetCellValue<float?>(e));
         } else {
            grid.SetDataWith(e.Row, e.Col, ParameterStore.GetResetSv(pattern));
         }
      }


      /// <summary>
      /// Reapplies every editability style for one pattern. The order matters: later calls
      /// overwrite styles set by the earlier loops, so the pattern-setting-type locks and the
      /// circle step-amount locks take effect.
      /// </summary>
      private void SetPatternEditable(int patternNum) {
         var grid = ProgramPatternTabControl.Pattern.PatternFlexGrid;
         // A pattern with no stored step count is treated as having zero used steps. It then has
         // no used-step columns, and its next-step column is column 2.
         int? step = ParameterStore.GetUsedSteps(patternNum);
         if (!step.HasValue) step = 0;

         ProgramPatternTabControl.Pattern.StepCountTextBox.Text = step.Value.ToString();
         //セルの編集可否の変更
         grid.SetCellStyleWith(2, 1, "ValidSingle1");

         //スタンバイ中はスタンバイ時メソッド設定[A]編集不可
         grid.Styles[PatternGridCellStyle.PatternMethod.ToString()].SetBackColorWith(Color.LightYellow);
         // PatternMethod is first reset to light yellow and is greyed out again only when at least
         // one step is used. Without the reset, an invalid color left over from an earlier pattern
         // would remain.
         if (step.Value > 0) {
            grid.Styles[PatternGridCellStyle.PatternMethod.ToString()] // [A]を設定不可とする
               .SetInvalidBackColorWith();
         }
         // The stored end mode of each output decides whether its output-value style is shown as
         // editable.
         SetCellStyleOfOutput(grid, ParameterStore.GetEndMode1(patternNum), PatternGridCellStyle.OutputValue1.ToString());
         SetCellStyleOfOutput(grid, ParameterStore.GetEndMode2(patternNum), PatternGridCellStyle.OutputValue2.ToString());

         //変化時間設定
         SetCellStyleOfStepTime(grid, patternNum);

         //ステップデータ設定[B]内編集不可設定
         Enumerable.Range(2, 24 * 2)
            .SelectMany(o => Enumerable.Range(2, step.Value), (f, s) => new { Row = f, Col = s })
            .Where(o => step.Value > 0)
            .ForEach(o => {
               // Visits rows 2 to 49 (Range(2, 48)) in each used-step column. Every row in that
               // span matches one branch below, so each cell gets a named style.
               var styleName = string.Empty;

               if (o.Row == 2) { styleName = "ValidSingle1"; }
               else if (o.Row == 3) { styleName = "ValidSingle3"; }
               else if (o.Row == 4) { styleName = "VlidStepTime"; }
               else if (o.Row == 5) { styleName = "ValidInt4"; }
               else if (o.Row == 6) { styleName = "ValidStepAmount"; }
               else if (o.Row == 7 || o.Row == 10 || o.Row == 11 || o.Row == 12 ||
                        (o.Row >= 17 && o.Row <= 20)) { styleName = "ValidInt2"; }
               else if (o.Row == 8 || o.Row == 9 || (o.Row >= 13 && o.Row <= 16) ||
                        o.Row == 21) { styleName = "ValidInt3"; }
               else if (o.Row >= 22 && o.Row <= 49) {
                  // TS rows 22 to 49 map to TS numbers 1 to 28, and the column maps to a step
                  // number. For example, row 22 in column 3 is step 2, TS 1. The style depends on
                  // the TS number stored there.
                  styleName = GetTSNumberStyleName(patternNum, o.Col - 1, o.Row - 21);
               }

               grid.SetCellStyleWith(o.Row, o.Col, styleName);
            });

         //次ステップでのデータ入力予約の編集可セル設定
         Enumerable.Range(2, 24 * 2)
            .Select(o => new { Row = o })
            .Where(o => step.Value < 199)
            .ForEach(o => {
               // Styles the single next-step column. It runs only while fewer than 199 steps are
               // used, and it uses the same row mapping with Next-prefixed styles. TS rows all get
               // one style here, whatever is stored.
               var styleName = string.Empty;

               if (o.Row == 2) { styleName = "NextValidSingle1"; }
               else if (o.Row == 3) { styleName = "NextValidSingle3"; }
               else if (o.Row == 4) { styleName = "NextValidStepTime"; }
               else if (o.Row == 5) { styleName = "NextValidInt4"; }
               else if (o.Row == 6) { styleName = "NextValidStepAmount"; }
               else if (o.Row == 7 || o.Row == 10 || o.Row == 11 || o.Row == 12 ||
                        (o.Row >= 17 && o.Row <= 20)) { styleName = "NextValidInt2"; }
               else if (o.Row == 8 || o.Row == 9 || (o.Row >= 13 && o.Row <= 16) ||
                        o.Row == 21) { styleName = "NextValidInt3"; }
               else if (o.Row >= 22 && o.Row <= 49) {
                  styleName = "NextValidTSNumber";
               }

               // The next-step column is step+2, so 5 used steps give column 7. Clearing it
               // removes data left behind when the step count drops.
               var col = 1 + step.Value + 1;
               grid.SetCellStyleWith(o.Row, col, styleName);
               grid.SetData(o.Row, col, null);
            });

         //使用ステップ数分より大きい番号のステップの編集不可設定
         var startCol = 1 + step.Value + 1 + 1;
         // Locks and clears rows 2 to 49 from column step+3 to the last grid column. For example,
         // 5 used steps lock column 8 onward. Rows outside 2 to 49, such as the reset SV row 55,
         // are not touched.
         if (step.Value < 198) {
            Enumerable.Range(2, 24 * 2)
               .SelectMany(o => Enumerable.Range(startCol, grid.Cols.Count - startCol), (f, s) => new { Row = f, Col = s })
               .ForEach(o => {
                  grid.SetCellStyleWith(o.Row, o.Col, ValidityCheckName.Invalid.ToString());
                  grid.SetData(o.Row, o.Col, null);
               });
         }

         //パターン設定タイプごとの編集可否設定
         SetPatternSettingtypeEditable(grid, patternNum, step.Value);

         //I/II型使用時円制御ステップの編集可否設定
         Enumerable.Range(1, step.Value)
            .Select(o => new { Step = o, Col = 1 + o })
            .ForEach(o => {
               // Each used step n sits in column n+1. Its circle step-amount cell in row 6 is
               // enabled or locked from the stored step time.
               SetCirclStepAmountEditable(grid, patternNum, o.Step, o.Col);
            });

         //ステップデータ設定[B]内設定値に合わせて範囲設定とデータ設定
         SetStepSVandRateRange(step.Value);

      }
      /// <summary>
      /// With no stored time setting type, 0 is converted to the time unit. The unit is pushed into
      /// whichever shared editor is chosen, so both time styles pick it up.
      /// </summary>
      private void SetCellStyleOfStepTime(PatternGrid grid, int patternNum) {
         var timeSettingType = ParameterStore.GetTimeSetaType() ?? 0;
         var unit = timeSettingType.ToTimeUnit();
         var patternSettingType = ParameterStore.GetPatternSettingType(patternNum).ToInt32OrNull();
         // The Rate pattern type gets the simple time editor for both the used and next-step time
         // cells; every other type, including an unknown one, gets the step editor.
         if (patternSettingType == PatternSettingType.Rate.ToInt32()) {
            SimpleEditor.SetTimeUnitWith(unit);
            grid.Styles[PatternGridCellStyle.VlidStepTime.ToString()].SetEditorWith(SimpleEditor);
            grid.Styles[PatternGridCellStyle.NextValidStepTime.ToString()].SetEditorWith(SimpleEditor);
         } else {
            StepEditor.SetTimeUnitWith(unit);
            grid.Styles[PatternGridCellStyle.VlidStepTime.ToString()].SetEditorWith(StepEditor);
            grid.Styles[PatternGridCellStyle.NextValidStepTime.ToString()].SetEditorWith(StepEditor);
         }
      }
      /// <summary>
      /// The style is first reset to light yellow. It is greyed out only when the end mode equals
      /// Control, and a null end mode leaves it editable-colored.
      /// </summary>
      private void SetCellStyleOfOutput(PatternGrid grid, byte? endMode, string styleName) {
         grid.Styles[styleName].SetBackColorWith(Color.LightYellow);
         //終了出力設定でARBの場合、[BA]の出力値は編集不可
         if (endMode == EndMode.Control.ToByte()) {
            grid.Styles[styleName].SetInvalidBackColorWith();
         }
      }

      private void SetPatternSettingtypeEditable(PatternGrid grid, int pattern, int step) {
         var patternSettingType = ParameterStore.GetPatternSettingType(pattern);
         // With no stored pattern setting type, no cells are locked.
         if (!patternSettingType.HasValue) return;

         // The Rate type locks row 2 in every used step and the next-step column; other types lock
         // row 3 instead.
         var row = 3;
         if (patternSettingType.Value.ToPatternSettingType() == PatternSettingType.Rate) {
            row = 2;
         }
         // Locks and clears the chosen row in columns 2 to step+1. This overrides the valid styles
         // SetPatternEditable has just applied.
         Enumerable.Range(1, step)
            .Select(o => o + 1)
            .ForEach(o => {
               grid.SetCellStyleWith(row, o, ValidityCheckName.Invalid.ToString());
               grid.SetData(row, o, null);
            });

         // At 199 or more used steps there is no next-step column to lock.
         if (step >= 199) { return; }
         var col = 1 + step + 1;
         grid.SetCellStyleWith(row, col, ValidityCheckName.Invalid.ToString());
         grid.SetData(row, col, null);

         // Row 6 of the next-step column is locked for every setting type. For example, 3 used
         // steps lock rows 3 (or 2) and 6 of column 5.
         grid.SetCellStyleWith(6, col, ValidityCheckName.Invalid.ToString());
         grid.SetData(6, col, null);
      }

      /// <summary>
      /// A step with no stored step time keeps its current row-6 style. A time of -1 leaves the
      /// amount editable. Any other time locks the cell and also writes 0.0 into ParameterStore, so
      /// calling this changes stored data, not just the view.
      /// </summary>
      private void SetCirclStepAmountEditable(PatternGrid grid, int pattern, int step, int col) {

         var stepTime = ParameterStore.GetStepTime(pattern, step);
         if (!stepTime.HasValue) return;
         grid.SetCellStyleWith(6, col, "ValidStepAmount");

         if (stepTime.Value != -1) {
            grid.SetCellStyleWith(6, col, ValidityCheckName.InvalidStepAmount.ToString());
            ParameterStore.SetCircleStepValue(pattern, step, 0.0f);
            grid.SetData(6, col, 0);
         }
      }

      /// <summary>
      /// A stored TS number of 31 selects ValidTSNumber2. Any other value, or none stored, selects
      /// ValidTSNumber1.
      /// </summary>
      private string GetTSNumberStyleName(int pattern, int step, int tsNo) {
         var tsNumber = ParameterStore.GetTSNo(pattern, step, tsNo);
         if (!tsNumber.HasValue) return ValidityCheckName.ValidTSNumber1.ToString();

         if (tsNumber.Value == 31) {
            return ValidityCheckName.ValidTSNumber2.ToString();
         } else {
            return ValidityCheckName.ValidTSNumber1.ToString();
         }
      }

      /// <summary>ステップデータ設定[B]内設定値に合わせて範囲設定とデータ設定</summary>
      private void SetStepSVandRateRange(int step) {
         // For each used column 2 to step+1, sets the SV range in row 2 and the gradient range in
         // row 3.
         Enumerable.Range(1, step).Select(o => o + 1)
            .ForEach(o => {
               SetPatternSVRange(2, o, "ValidSingle1");
               SetStepGradientRange(o);
            });

         //設定されているステップ数が 0 でも計画値のレンジを更新する
         SetPatternSVRange(2, 1, "ValidSingle1");

         //復帰値のレンジを更新する
         SetPatternSVRange(55, 1, ValidityCheckName.ResetSV.ToString());
      }

      /// <summary>
      /// Applies decimal places and scale limits to the SingleCellEditor of one cell. Cells whose
      /// editor is another type, and setups with no stored decimal point, are left unchanged. The
      /// format is set both on the named style, which is shared by other cells, and on this cell's
      /// own style.
      /// </summary>
      private void SetPatternSVRange(int row, int col, string styleName) {
         var grid = ProgramPatternTabControl.Pattern.PatternFlexGrid;
         var editor = grid.GetCellStyle(row, col).Editor as SingleCellEditor;
         if (editor.IsNull()) return;

         var dicimalPoint = ParameterStore.GetLinearScaleDecimalPoint();
         if (!dicimalPoint.HasValue) return;

         editor.SetDecimalPlacesWith(dicimalPoint.Value);
         float? min; float? max;
         GetScaleMinMax(dicimalPoint.Value, out min, out max);
         editor.SetLimitWith((float)min, (float)max);
         grid.Styles[styleName].SetFormatWith(dicimalPoint.Value.ToDecimalFormat());
         grid.GetCellStyle(row, col).SetFormatWith(dicimalPoint.Value.ToDecimalFormat());
      }

      /// <summary>
      /// Limits scale with the device's step-rate digits. For example, a StepRate of 2 gives r =
      /// 0.01, so values from -999.99 to 999.99 are accepted and shown with 2 decimals.
      /// </summary>
      private void SetStepGradientRange(int col) {
         var grid = ProgramPatternTabControl.Pattern.PatternFlexGrid;
         var editor = grid.GetCellStyle(3, col).Editor as SingleCellEditor;
         if (editor.IsNull()) return;

         var step_rate = ParameterStore.ToDecimalContxt(SelectedDeviceType).StepRate;
         float r = 1.0f / (float)Math.Pow(10, step_rate);
         editor.SetDecimalPlacesWith(step_rate);
         editor.SetLimitWith(-99999.0f * r, 99999.0f * r);
         grid.Styles[PatternGridCellStyle.ValidSingle3.ToString()].SetFormatWith(step_rate.ToDecimalFormat());
         grid.GetCellStyle(3, col).SetFormatWith(step_rate.ToDecimalFormat());
      }

      /// <summary>
      /// Pattern number 0 means no pattern is selected, so nothing is loaded.
      /// </summary>
      private void SetPatternSVData() {
         var pattern = ProgramPatternTabControl.PatternNum;
         if (pattern == 0) { return; }
         var grid = ProgramPatternTabControl.Pattern.PatternFlexGrid;

         var step = ParameterStore.GetUsedSteps(pattern);
         if (!step.HasValue) step = 0;
         //パターンSV/ 変化設定値は 0 ~ step まで
         grid.SetDataWith(2, 1, ParameterStore.GetStartSv(pattern));
         // Row 2 holds the start SV in column 1 and the SV of step n in column n+1, for n from 1
         // to the used count.
         Enumerable.Range(1, step.Value).ForEach(o => grid.SetDataWith(2, 1 + o, ParameterStore.GetStepSv(pattern, o)));
         //復帰値
         grid.SetDataWith(55, 1, ParameterStore.GetResetSv(pattern));
      }

      /// <summary>
      /// Step 1 gets its own defaults, and every later step shares the Step2Later defaults.
      /// </summary>
      private void SetStepInitlalData(int pattern, int step) {
         var initialData = StepInitialData.Step1;
         if (step != 1) initialData = StepInitialData.Step2Later;

         SetStepData(initialData, pattern, step);
      }

      /// <summary>
      /// Writes one step's values into ParameterStore only, without touching the grid.
      /// </summary>
      private void SetStepData(StepData stepData, int pattern, int step) {
         ParameterStore.SetStepSv(pattern, step, stepData.StepSV);
         ParameterStore.SetStepTime(pattern, step, stepData.StepTime);
         ParameterStore.SetStepRate(pattern, step, stepData.StepRate);
         ParameterStore.SetStepRepeat(pattern, step, stepData.StepRepeat);
         ParameterStore.SetCircleStepValue(pattern, step, stepData.CircleStepValue);
         ParameterStore.SetPIDNo1(pattern, step, stepData.PIDNo1.ToByteOrNull());
         // TSCollection is indexed from 1 to 28, matching the TS numbers passed to SetTSNo.
         Enumerable.Range(1, 28)
            .ForEach(o => ParameterStore.SetTSNo(pattern, step, o,
                                   stepData.TSCollection[o].ToByteOrNull()));

         // When the first device-series check holds, only the fields above are written.
         if (SelectedDeviceType.IsDP3000GSeries()) return;
         ParameterStore.SetEventNoBasics(pattern, step, stepData.EventNoBasics.ToByteOrNull());
         ParameterStore.SetEventNoEnhanced(pattern, step, stepData.EventNoEnhanced.ToByteOrNull());
         ParameterStore.SetOutputScaleNo1(pattern, step, stepData.OutputScaleNo1.ToByteOrNull());
         ParameterStore.SetOutputLimitNo1(pattern, step, stepData.OutputLimitNo1.ToByteOrNull());
         ParameterStore.SetOutputVariationLimitNo1(pattern, step, stepData.OutputVariationLimitNo1.ToByteOrNull());
         ParameterStore.SetGuaranteeSoakNo(pattern, step, stepData.GuaranteeSoakNo.ToByteOrNull());
         ParameterStore.SetWaitingTimeAlarmNo(pattern, step, stepData.WaitingTimeAlarmNo.ToByteOrNull());
         ParameterStore.SetMassFlowSvNo(pattern, step, stepData.MassFlowSvNo.ToByteOrNull());
         ParameterStore.SetPIDNo2(pattern, step, stepData.PIDNo2.ToByteOrNull());
         ParameterStore.SetOutputScaleNo2(pattern, step, stepData.OutputScaleNo2.ToByteOrNull());
         ParameterStore.SetOutputLimitNo2(pattern, step, stepData.OutputLimitNo2.ToByteOrNull());
         ParameterStore.SetOutputVariationLimitNo2(pattern, step, stepData.OutputVariationLimitNo2.ToByteOrNull());
         // When the second series check holds, the event, output, soak, flow and PID2 fields are
         // written, but the sensor biases are skipped.
         if (SelectedDeviceType.IsDP2000GSeries()) return;
         ParameterStore.SetSensorBiasNo1(pattern, step, stepData.SensorBiasNo1.ToByteOrNull());
         ParameterStore.SetSensorBiasNo2(pattern, step, stepData.SensorBiasNo2.ToByteOrNull());
      }
      /// <summary>
      /// Writes the pattern-wide defaults into ParameterStore. The byte-sized selections are
      /// narrowed from nullable ints, and nothing is redrawn in the grid.
      /// </summary>
      private void SetPatternCommonData(PatternCommonInitialData patternCommonData, int pattern) {
         ParameterStore.SetUsedSteps(pattern, patternCommonData.StepNum);
         ParameterStore.SetStartTypeSelection(pattern, patternCommonData.StartType.ToByteOrNull());
         ParameterStore.SetStartSv(pattern, patternCommonData.StartSV);
         ParameterStore.SetPatternSettingType(pattern, patternCommonData.PatternSettingType.ToByteOrNull());
         ParameterStore.SetPatternLink(pattern, patternCommonData.PatternLink.ToByteOrNull());
         ParameterStore.SetEndMode1(pattern, patternCommonData.EndMode1.ToByteOrNull());
         ParameterStore.SetOutputValue1(pattern, patternCommonData.OutputValue1);
         ParameterStore.SetEndMode2(pattern, patternCommonData.EndMode2.ToByteOrNull());
         ParameterStore.SetOutputValue2(pattern, patternCommonData.OutputValue2);
         ParameterStore.SetResetSv(pattern, patternCommonData.ResetSv);

      }

      /// <summary>
      /// Unlike SetCellStyleOfStepTime, this returns without changes when the pattern, step count
      /// or time setting type is missing, instead of defaulting the type to 0.
      /// </summary>
      private void SetStepTimeEditorAndDataMap() {
         //変化時間関連の動的変更項目
         var pattern = ProgramPatternTabControl.PatternNum;
         if (pattern == 0) { return; }
         int? step = ParameterStore.GetUsedSteps(pattern);
         if (!step.HasValue) return;
         int? type = ParameterStore.GetTimeSetaType();
         if (!type.HasValue) return;

         var unit = type.Value.ToTimeUnit();
         // The unit goes into the shared StepEditor before that editor is attached to the used
         // step-time cells in row 4.
         StepEditor.SetTimeUnitWith(unit);
         var grid = ProgramPatternTabControl.Pattern.PatternFlexGrid;
         Enumerable.Range(1, step.Value).Select(o => o + 1)
            .Where(o => step.Value > 0)
            .ForEach(o => {
               grid.Styles[PatternGridCellStyle.VlidStepTime.ToString()].SetEditorWith(StepEditor);
               grid.SetCellStyleWith(4, o, PatternGridCellStyle.VlidStepTime.ToString());
            });

         // Below 199 used steps the next-step time cell gets the step editor here and is cleared,
         // even with zero used steps, where it is column 2.
         if (step.Value >= 199) return;
         var col = 1 + step.Value + 1;
         grid.Styles[PatternGridCellStyle.NextValidStepTime.ToString()].SetEditorWith(StepEditor);
         grid.SetCellStyleWith(4, col, PatternGridCellStyle.NextValidStepTime.ToString());
         grid.SetData(4, col, null);

      }
   }
}
