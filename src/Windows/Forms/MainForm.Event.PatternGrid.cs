/*
 * Event handlers of the main form that copy values edited in the DO grid and the pattern grid into
 * ParameterStore. In the DO grid, rows 1 to 28 map to DO assignment numbers. In the pattern grid,
 * the edited row picks which setting is written and the column, minus one, picks the step of the
 * current pattern. Each per-setting setter works the same way: if grid.IsWithinRange(e) holds, the
 * cell value is stored; otherwise the stored value is written back to the cell, undoing the edit.
 * StartEdit, BeforeEdit and AfterEdit run in that order around one pattern-grid edit and do
 * nothing while PatternNum is 0; AfterEdit ends by redrawing the pattern from the store.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using MileNix;
using MileNix.C1Grid;
using MileNix.C1Grid.DataMap;
using MileNix.Linq;

namespace MileNix.Windows.Forms
{
    /// <summary>
    /// DPGグラフエディタのメインフォーム。
    /// </summary>
    public partial class MainForm : Form
    {
        #region DO設定関連のフォーム操作。

        /// <summary>
        /// DO設定グリッドビューの編集完了時のイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DOGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Every number from 1 to 28 is compared with the edited row, and the setter runs only
            // on a match. The row number is therefore also the DO assignment number: editing row 5
            // calls SetDOFunctionAssignmentValue(e, 5), while rows 0 and 29 or above are ignored.
            Sequence.ForEach(Enumerable.Range(1, 28),
                o =>
                {
                    if (e.Row == o)
                    {
                        SetDOFunctionAssignmentValue(e, o);
                    }
                });
        }

        /// <summary>
        /// 編集完了後のDO機能割り当てに値を設定する。
        /// </summary>
        /// <param name="e"></param>
        /// <param name="num"></param>
        private void SetDOFunctionAssignmentValue(RowColEventArgs e, int num)
        {
            // An accepted value is read as int? and stored, so an emptied cell is stored as null.
            if (DOGrid.IsWithinRange(e))
            {
                ParameterStore.SetDOFunctionAssignment(num, DOGrid.GetCellValue<int?>(e));
            }
            else
            {
                // A rejected value is replaced by the assignment already held for this number, so
                // the cell and the store stay equal.
                DOGrid.SetDataWith(e.Row, e.Col, ParameterStore.GetDOFunctionAssignment(num));
            }
        }

        /// <summary>
        /// DO設定グリッドの機能割り当てのデータマップを設定する。
        /// </summary>
        private void SetDODataMap()
        {
            // Only column 1 gets the map, and its choices are built from SelectedDeviceType as it
            // is at the time of this call.
            DOGrid.Cols[1].SetDataMapWith(new DOFunctionDataMap().BuildWith(SelectedDeviceType));
        }

        #endregion


        #region プログラム設定関連のフォーム操作。

        /// <summary>
        /// 編集開始されたイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PatternGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // プログラム番号が無ければ終了
            var patternNum = ProgramPatternTabControl.PatternNum;
            if (patternNum == 0)
            {
                return;
            }

            // The `as` cast yields null when sender is not a PatternGrid; grid is used here only
            // in the tooltip call.
            var grid = sender as PatternGrid;

            // パターン設定タイプの値が「アイドル時」なら無視(=無効)
            var burnOut = ParameterStore.GetPatternSettingType(patternNum);
            // A missing setting type is treated like SV. In both cases no tooltip is
            // shown.
            if (!burnOut.HasValue || burnOut.Value.ToPatternSettingType() == PatternSettingType.SV)
            {
                return;
            }

            // ステップ時間の編集開始で、サークル計算のヘルプ表示させる
            if (e.Row == 4)
            {
                // Row 4 is the step-time row that AfterEdit passes to SetStepTimeValue, and that
                // same branch calls HideDescriptionToolTip to remove this tooltip once the edit
                // ends.
                ShowDescriptionToolTip(grid, e, MileNix.Properties.PatternToolTip.Circle);
            }
        }

        /// <summary>
        /// セルの編集前の処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PatternGrid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // プログラム番号が無ければ終了
            var patternNum = ProgramPatternTabControl.PatternNum;
            if (patternNum == 0)
            {
                return;
            }
            // grid is dereferenced below without a null check, so this handler expects sender to
            // be a PatternGrid.
            var grid = sender as PatternGrid;

            // 見た目に変更はないと想定されるが無効化セルの背景色を無効化にする
            ExtensionOfC1Grid.InvalidateCellsOperation(grid, e);

            // コンテキストメニュー一時的に彼クリア(編集中にメニュー操作されない為)
            grid.Tag = e.Col;
            // The edited column is kept in Tag, and the menu is removed before any early return
            // below. When usedSteps has no value, the grid is left without a context menu for this
            // edit.
            grid.ContextMenuStrip = null;

            // 編集ステップ数の値を取得して
            var usedSteps = ParameterStore.GetUsedSteps(patternNum);
            // Without a used-step count, no column is treated as a step column, so the menu stays
            // cleared.
            if (!usedSteps.HasValue) { return; }

            // ステップ行で編集可能なら操作可能にする(1は行ヘッダを考慮している)
            if (e.Col > 1 && (e.Col) <= usedSteps.Value + 1)
            {
                // Column 1 is the START column, and step columns begin at column 2. With 3 used
                // steps, columns 2 to 4 get the step menu, while column 5 (the next free step) and
                // column 1 do not.
                grid.ContextMenuStrip = ProgramPatternTabControl.Pattern.OperateStepContextMenuStrip;
            }
        }

        /// <summary>
        /// セル編集後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PatternGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // プログラム番号が無ければ終了
            int num = ProgramPatternTabControl.PatternNum;
            if (num == 0)
            {
                return;
            }
            // grid is handed to the setters and redraw calls below without a null check.
            var grid = sender as PatternGrid;

            // グリッドの編集アドレスをStepの配列インデックスに合わせる
            var step = e.Col - 1;

            // 使用ステップ数を取得し、最終列ならプログラムストアに設定する
            var usedSteps = ParameterStore.GetUsedSteps(num);
            // A missing count is treated as no steps used, so the first free step column is then
            // column 2.
            if (!usedSteps.HasValue) usedSteps = 0;
            // This matches the first column after the last used step. With 3 used steps, editing
            // column 5 (step 4) raises the count to 4 and initializes step 4. Rows 53 and 54 are
            // excluded because their columns 1 and 2 hold end-mode and output values, not step
            // data. This runs before the row-specific setter, so the edited value is written on
            // top of the freshly initialized step.
            if (e.Col == 1 + usedSteps.Value + 1 && e.Row != 53
                                                 && e.Row != 54)
            {
                // usedSteps is non-null at this point, so the nullable sum always has a value.
                ParameterStore.SetUsedSteps(num, usedSteps + 1);
                SetStepInitlalData(num, step);
            }

            // 1行目データ更新
            if (e.Row == 1)
            {
                // Start type belongs to the whole pattern, so no step index is passed.
                SetStartTypeValue(grid, e, num);
            }

            // スタートタイプが1以外なら入力文字を数値にする
            if (e.Row == 2)
            {
                // Row 2 mixes two settings: column 1 is the START SV and every other column is a
                // step SV, and SetSVValue chooses between them.
                SetSVValue(grid, e, num, step);
            }

            // ステップ時間の行編集後なら
            if (e.Row == 4)
            {
                SetStepTimeValue(grid, e, num, step);

                // The time unit is read again here because formatting and the circle-step check
                // apply only when a unit is set; the value itself was already handled by
                // SetStepTimeValue.
                var timeUnit = ParameterStore.GetTimeSetaType();
                if (timeUnit.HasValue)
                {
                    // The cell is reformatted for the current unit after the store has been
                    // updated.
                    grid.SetStepTimeFormatData(e, timeUnit.Value.ToTimeUnit());
                    // The column is passed together with the step, so the check can use either the
                    // grid position or the stored step.
                    SetCirclStepAmountEditable(grid, num, step, e.Col);
                }
                // This runs whether or not a time unit exists, so the tooltip opened by
                // PatternGrid_StartEdit is always closed after a row-4 edit.
                HideDescriptionToolTip(grid);
            }

            // ステップレートの行編集後なら
            if (e.Row == 3)
            {
                SetStepRateValue(grid, e, num, step);
            }

            // ステップリピートの行編集後
            if (e.Row == 5)
            {
                SetStepRepeatValue(grid, e, num, step);
            }

            // サークルステップの行編集後
            if (e.Row == 6)
            {
                SetCircleStepValue(grid, e, num, step);
            }

            // PID No1の行編集後
            if (e.Row == 7)
            {
                SetPIDNo1Value(grid, e, num, step);
            }

            // イベントNoBasicsの行編集後
            if (e.Row == 8)
            {
                SetEventNoBasicsValue(grid, e, num, step);
            }

            // イベントNoEnhancedの行編集後
            if (e.Row == 9)
            {
                SetEventNoEnhancedValue(grid, e, num, step);
            }

            // OutScaleNo1の行編集後
            if (e.Row == 10)
            {
                SetOutputScaleNo1Value(grid, e, num, step);
            }

            // OutputLimitNo1の行編集後
            if (e.Row == 11)
            {
                SetOutputLimitNo1Value(grid, e, num, step);
            }

            // OutputVariationLimitNo1の行編集後
            if (e.Row == 12)
            {
                SetOutputVariationLimitNo1Value(grid, e, num, step);
            }

            // SensorBiasNo1の行編集後
            if (e.Row == 13)
            {
                SetSensorBiasNo1Value(grid, e, num, step);
            }

            // Guarantee SoakNoの行編集後
            if (e.Row == 14)
            {
                SetGuaranteeSoakNoValue(grid, e, num, step);
            }

            // Waiting Time AlarmNoの行編集後
            if (e.Row == 15)
            {
                SetWaitingTimeAlarmNoValue(grid, e, num, step);
            }

            // Mass Flow SvNoの行編集後
            if (e.Row == 16)
            {
                SetMassFlowSvNoValue(grid, e, num, step);
            }

            // PID No2の行編集後
            if (e.Row == 17)
            {
                SetPIDNo2Value(grid, e, num, step);
            }

            // OutputScaleNo2の行編集後
            if (e.Row == 18)
            {
                SetOutputScaleNo2Value(grid, e, num, step);
            }

            // OutputLimitNo2の行編集後
            if (e.Row == 19)
            {
                SetOutputLimitNo2Value(grid, e, num, step);
            }

            // OutputVariationLimitNo2の行編集後
            if (e.Row == 20)
            {
                SetOutputVariationLimitNo2Value(grid, e, num, step);
            }

            // SensorBiasNo2の行編集後
            if (e.Row == 21)
            {
                SetSensorBiasNo2Value(grid, e, num, step);
            }

            // TSNoの行編集後
            if (22 <= e.Row && e.Row <= 49)
            {
                // Rows 22 to 49 map to TS numbers 1 to 28: row 22 gives 1 and row 49 gives 28.
                var test = e.Row - 21;

                // The TS number is passed as a separate index, next to the step, so each step
                // holds its own 28 TS values.
                SetTSNoValue(grid, e, num, step, test);

                // TSNo列のみ文字フォーマットを変更する(1,2,3,,,とすると高さが広がる為)
                grid.SetCellStyle(e.Row, e.Col, GetTSNumberStyleName(num, step, test));
            }

            // 入力パターンの行編集後
            if (e.Row == 50)
            {
                // Rows 50 to 52 are pattern-wide settings, so no step index is passed to their
                // setters.
                SetPatternSettingTypeValue(grid, e, num);
            }

            // パターンリンクの行編集後
            if (e.Row == 51)
            {
                // Only the pattern number is passed here; the step index from the column is not
                // used.
                SetPatternLinkValue(grid, e, num);
            }

            // パターンリピートの行編集後
            if (e.Row == 52)
            {
                SetPatternRepeatValue(grid, e);
            }

            // エンドモード1行目の編集後
            if (e.Row == 53)
            {
                // In the end-mode rows, only columns 1 and 2 carry data: column 1 is the mode and
                // column 2 its output value. Edits in other columns of these rows store nothing.
                if (e.Col == 1)
                {
                    SetEndMode1Value(grid, e, num);
                }

                if (e.Col == 2)
                {
                    SetOutputValue1Value(grid, e, num);
                }
            }

            // エンドモード2行目の編集後
            if (e.Row == 54)
            {
                // The second end-mode row follows the same column layout as row 53: mode in column
                // 1, output value in column 2.
                if (e.Col == 1)
                {
                    SetEndMode2Value(grid, e, num);
                }

                if (e.Col == 2)
                {
                    SetOutputValue2Value(grid, e, num);
                }
            }

            // エンドモードの値が0なら出力値は0になるようにする。
            // 0以外は出力値が残ったままになる
            var endMode1 = ParameterStore.GetEndMode1(num);
            // This runs after every edit, not only edits to rows 53 and 54. Whenever the stored
            // end mode equals the byte for EndMode.Control, its output value is forced to 0,
            // including an output typed into column 2 during this same edit, since that was stored
            // just before.
            if (endMode1.HasValue && endMode1.Value == ExtensionOfEndMode.ToByte(EndMode.Control))
            {
                ParameterStore.SetOutputValue1(num, 0);
            }
            var endMode2 = ParameterStore.GetEndMode2(num);
            // The second end mode is checked on its own, so the two output values are reset
            // independently.
            if (endMode2.HasValue && endMode2.Value == ExtensionOfEndMode.ToByte(EndMode.Control))
            {
                ParameterStore.SetOutputValue2(num, 0);
            }

            // リセットSVの行編集後
            if (e.Row == 55)
            {
                // The reset SV row is handled after the end-mode reset; the two touch different
                // settings, so their order has no effect here.
                SetResetSvValue(grid, e, num);
            }

            // 編集後にパターン情報を再読み込む
            Cursor = Cursors.WaitCursor;

            // The grid is rebuilt from ParameterStore, so it shows stored values, including
            // reverted cells and outputs forced to 0 above. SetPatternEditable runs afterwards so
            // that editability follows the updated state, such as a new used-step count.
            DispPattern(num);
            SetPatternEditable(num);

            Cursor = Cursors.Default;
            // Invalidating the tab control makes it repaint after the grid has been reloaded.
            ProgramPatternTabControl.Invalidate();
        }

        /// <summary>
        /// 編集世後のスタートタイプに値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="num"></param>
        private void SetStartTypeValue(PatternGrid grid, RowColEventArgs e, int num)
        {
            if (grid.IsWithinRange(e))
            {
                // The cell is read as int? and converted with ToByteOrNull before storing, because
                // start type is kept as a nullable byte.
                ParameterStore.SetStartTypeSelection(num, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetStartTypeSelection(num));
            }
        }

        /// <summary>
        /// 編集後のSVに値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="patternNum"></param>
        /// <param name="step"></param>
        private void SetSVValue(PatternGrid grid, RowColEventArgs e, int patternNum, int step)
        {
            // Column 1 maps to step 0 through e.Col - 1, which is why the START value is handled
            // apart from the step SVs.
            if (e.Col == 1) // "START"の行の列はこっち
            {
                SetStartSVValue(grid, e, patternNum );
            }
            else
            {
                SetStepSVValue(grid, e, patternNum, step);
            }
        }

        /// <summary>
        /// 編集世後のスタートSVに値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="num"></param>
        private void SetStartSVValue(PatternGrid grid, RowColEventArgs e, int num)
        {
            if (grid.IsWithinRange(e))
            {
                // A START SV is written with SetStartSv and not the per-step setter, although step
                // would be 0 for this column.
                ParameterStore.SetStartSv(num, grid.GetCellValue<float?>(e));
            }
            else
            {
                // On rejection, the value put back into the cell is read as plot point 0, which is
                // the index column 1 has.
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetPlotSv(num, 0));
            }
        }

        /// <summary>
        /// 編集世後のステップSVに値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetStepSVValue(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                // Step SVs are stored as float?, so an emptied cell clears the value.
                ParameterStore.SetStepSv(pattern, step, grid.GetCellValue<float?>(e));
            }
            else
            {
                // Reverting reads the plot SV at the same step index that the edited column maps
                // to.
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetPlotSv(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のステップ時間に値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetStepTimeValue(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            // The unit is read once and used both to parse the entered text and to format the text
            // written back, so both use the same unit.
            var unit = ParameterStore.GetTimeSetaType().ToTimeUnit();

            if (grid.IsWithinRange(e))
            {
                var s = grid.GetCellValue<string>(e);

                int time;
                // The store is written only when parsing succeeds; when it fails, the stored step
                // time keeps its previous value.
                if (StepParser.TryParse(s, unit, out time))
                {
                    ParameterStore.SetStepTime(pattern, step, time);
                }

                // The cell is rewritten with the formatted form of time, so accepted text appears
                // in the grid's own format for the unit.
                grid[e.Row, e.Col] = StepParser.ConvertToString(time, unit);
            }
            else
            {
                // The stored time is converted to text for the current unit and then written into
                // the cell, undoing the edit.
                ParameterStore.GetStepTime(pattern, step)
                    .Pipe(o => StepParser.ConvertToString(o, unit))
                    .Do(o => grid.SetDataWith(e.Row, e.Col, o));
            }
        }

        /// <summary>
        /// 編集後のステップレートに値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetStepRateValue(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                // Step rates are stored as float? with no further check here; range rules come
                // only from IsWithinRange.
                ParameterStore.SetStepRate(pattern, step, grid.GetCellValue<float?>(e));
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetStepRate(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のステップリピートに値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetStepRepeatValue(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                // A step repeat must pass two checks: the grid's own range, and the extra band
                // rejected by IsStepRepeatValueOutOfRange. A value failing either one is reverted
                // to the stored repeat count.
                if (IsStepRepeatValueOutOfRange(grid, e))
                {
                    grid.SetDataWith(e.Row, e.Col, ParameterStore.GetStepRepeat(pattern, step));
                }
                else
                {
                    // Only a value that passes both checks reaches the store, as an int?.
                    ParameterStore.SetStepRepeat(pattern, step, grid.GetCellValue<int?>(e));    
                }
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetStepRepeat(pattern, step));
            }
        }

        /// <summary>
        /// 入力値の範囲判定
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool IsStepRepeatValueOutOfRange(PatternGrid grid, RowColEventArgs e)
        {
            var value = grid.GetCellValue<int?>(e);
            // An empty cell is not counted as out of range, so it passes this check and is stored
            // as null.
            if (value.HasValue == false) return false;

            // Only the band from 100 to 254 inclusive is rejected here. For example, 99 and 255
            // pass, and 150 is reverted.
            if (value.Value >= 100 && value.Value <= 254) return true;

            return false;
        }

        /// <summary>
        /// 編集後のサークルステップに値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetCircleStepValue(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                // Circle step values are stored as float?, unlike the per-step number settings
                // below, which are stored as bytes.
                ParameterStore.SetCircleStepValue(pattern, step, grid.GetCellValue<float?>(e));
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetCircleStepValue(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のPIDNo1に値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetPIDNo1Value(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            // From here through SensorBiasNo2, each setter reads the cell as int?, narrows it with
            // ToByteOrNull and stores it under the same pattern and step. A rejected value is
            // reverted from the matching getter.
            if (grid.IsWithinRange(e))
            {
                ParameterStore.SetPIDNo1(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetPIDNo1(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のEventNoBasicsに値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetEventNoBasicsValue(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                // The basic and enhanced event numbers, in rows 8 and 9, are stored as separate
                // values for the same step.
                ParameterStore.SetEventNoBasics(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetEventNoBasics(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のEventNoEnhancedに値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetEventNoEnhancedValue(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                ParameterStore.SetEventNoEnhanced(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetEventNoEnhanced(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のOutputScaleNo1に値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetOutputScaleNo1Value(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                // The settings suffixed No1 (rows 7 and 10 to 13) are separate from the No2
                // settings (rows 17 to 21) and are stored through different store methods.
                ParameterStore.SetOutputScaleNo1(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetOutputScaleNo1(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のOutputLimitNo1に値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetOutputLimitNo1Value(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                ParameterStore.SetOutputLimitNo1(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetOutputLimitNo1(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のOutputVariationLimitNo1に値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetOutputVariationLimitNo1Value(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                ParameterStore.SetOutputVariationLimitNo1(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetOutputVariationLimitNo1(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のSensorBiasNo1に値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetSensorBiasNo1Value(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                ParameterStore.SetSensorBiasNo1(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetSensorBiasNo1(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のGuaranteeSoakNoに値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetGuaranteeSoakNoValue(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                // Guarantee soak, waiting-time alarm and mass-flow SV numbers (rows 14 to 16) have
                // no No2 counterpart in this grid.
                ParameterStore.SetGuaranteeSoakNo(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetGuaranteeSoakNo(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のWaitingTimeAlarmNoに値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetWaitingTimeAlarmNoValue(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                ParameterStore.SetWaitingTimeAlarmNo(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetWaitingTimeAlarmNo(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のMassFlowSvNoに値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetMassFlowSvNoValue(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                ParameterStore.SetMassFlowSvNo(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetMassFlowSvNo(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のPIDNo2に値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetPIDNo2Value(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                // PID No2 is the first of the No2 settings, stored apart from PID No1 in row 7.
                ParameterStore.SetPIDNo2(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetPIDNo2(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のOutputScaleNo2に値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetOutputScaleNo2Value(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                ParameterStore.SetOutputScaleNo2(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetOutputScaleNo2(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のOutputLimitNo2に値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetOutputLimitNo2Value(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                ParameterStore.SetOutputLimitNo2(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetOutputLimitNo2(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のOutputVariationLimitNo2に値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetOutputVariationLimitNo2Value(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                ParameterStore.SetOutputVariationLimitNo2(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetOutputVariationLimitNo2(pattern, step));
            }
        }

        /// <summary>
        /// 編集後のSensorBiasNo2に値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        private void SetSensorBiasNo2Value(PatternGrid grid, RowColEventArgs e, int pattern, int step)
        {
            if (grid.IsWithinRange(e))
            {
                ParameterStore.SetSensorBiasNo2(pattern, step, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetSensorBiasNo2(pattern, step));
            }
        }


        /// <summary>
        /// 編集後のTSNoに値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        /// <param name="step"></param>
        /// <param name="num"></param>
        private void SetTSNoValue(PatternGrid grid, RowColEventArgs e, int pattern, int step, int num)
        {
            if (grid.IsWithinRange(e))
            {
                // num is the TS index from 1 to 28 worked out in PatternGrid_AfterEdit, not the
                // pattern number, which is passed as pattern.
                ParameterStore.SetTSNo(pattern, step, num, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                // Reverting reads the same pattern, step and TS index, so only the edited TS cell
                // is restored.
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetTSNo(pattern, step, num));
            }
        }

        /// <summary>
        /// 編集後のパターン入力に値を設定する。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="pattern"></param>
        private void SetPatternSettingTypeValue(PatternGrid grid, RowColEventArgs e, int pattern)
        {
            if (grid.IsWithinRange(e))
            {
                // The setting type stored here is what PatternGrid_StartEdit reads through
                // GetPatternSettingType, so a change affects whether the step-time tooltip appears
                // from the next edit onward.
                ParameterStore.SetPatternSettingType(pattern, (grid.GetCellValue<int?>(e)).ToByteOrNull());
            }
            else
            {
                grid.SetDataWith(e.Row, e.Col, ParameterStore.GetPatternSettingType(pattern));
            }
        }

        #endregion
    }
}
