/*
 * Fills the pattern editing tab and its chart from the ParameterStore, and adjusts a few other
 * grids to the selected device type. Loading starts in DispIniPatternData, which reads the initial
 * pattern file into the store and then calls DispPattern, which sets row visibility, the pattern
 * list, the pattern grid and the chart in that order. In the pattern grid, rows 2 to 49 hold one
 * column per step (step n goes in column n + 1), and rows 50 to 55 hold pattern-wide values in
 * columns 1 and 2. Each display method reads the shared store again, so the store must be updated
 * before the matching display call. The name-box handlers write the other way, from the text boxes
 * into the store.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using MileNix.C1Grid;
using MileNix.C1Grid.DataMap;
using MileNix.Collections.Generic;
using MileNix.IO;
using MileNix.Linq;
using MileNix.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace MileNix.Windows.Forms
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Sets up the first column of DIGrid, whose contents depend on the drive selection. Row 5
        /// gets a style that combines the invalid background with a DI function data map, so the
        /// code stored there is shown through the map. Rows 1 to 5 then get a fixed set of function
        /// codes, picked by whether DriveSelectBox holds Type1.
        /// </summary>
        private void DispInvalidOfDP2000G() 
        {
            // The style name is built as "R5" and is tied only to cell (5, 1).
            string style = "R" + 5;
            DIGrid.Styles[style].SetInvalidBackColorWith();
            DIGrid.Styles[style].SetDataMapWith(new DIFunctionDataMap().BuildWith());
            DIGrid.SetCellStyleWith(5, 1, style);
            // Equals compares the selected value with the enum value itself, so any selection
            // other than Type1, null excepted, takes the DPI set below.
            if (DriveSelectBox.SelectedValue.Equals(DriveSelection.Type1))
            {
                DIGrid.SetDataWith(1, 1, DIFunction.Run.ToInt32())
                      .SetDataWith(2, 1, DIFunction.Adv.ToInt32())
                      .SetDataWith(3, 1, DIFunction.Reset.ToInt32())
                      .SetDataWith(4, 1, DIFunction.Wait.ToInt32())
                      .SetDataWith(5, 1, DIFunction.Fast.ToInt32()) ;
            }
            else
            {
                // Row 4 holds Wait in both sets, and the other four rows change to their DPI
                // variants.
                DIGrid.SetDataWith(1, 1, DIFunction.RunDPI.ToInt32())
                      .SetDataWith(2, 1, DIFunction.StopDPI.ToInt32())
                      .SetDataWith(3, 1, DIFunction.ResetDPI.ToInt32())
                      .SetDataWith(4, 1, DIFunction.Wait.ToInt32())
                      .SetDataWith(5, 1, DIFunction.AdvDPI.ToInt32());
            }
        }


        /// <summary>
        /// ｿﾞｰﾝ帳票番号を8to9に表示する
        /// </summary>
        private void DispZoneSvNo8()
        {
            // The same total scale maximum is written to both grids. A null value, meaning none is
            // configured for the device type, is passed through as null.
            float? totalScaleMax = ParameterStore.GetTotalScaleMax(SelectedDeviceType);
            // Zipping Range(1, 2) with {2, 10} gives pairs (1, 2) and (2, 10), so Col becomes 9
            // and 17. Row 10 of columns 9 and 17 is filled.
            Sequence.ForEach((Enumerable.Range(1, 2).Zip(new[] { 2, 10 }, (f, s) => new { Num = f, Col = s + 7 })), o =>
            {
                PidGrid.SetDataWith(10, o.Col, totalScaleMax);
                OutputGrid.SetDataWith(10, o.Col, totalScaleMax);
            });

        }

        /// <summary>
        /// 初期PTを表示する
        /// </summary>
        private void DispIniPatternData()
        {
            //初期ファイル取得
            var deviceInfo = SelectedDeviceType.GetDeviceInfo();
            // An empty or null result stops the load before the store is touched, so the previous
            // pattern stays on screen.
            var fileName = new Paths().GetInitialFile(deviceInfo.InitializePatternFileName);
            //初期ファイル名取得に失敗したら抜ける
            if (fileName.IsNullOrEmpty())
            {
                return;
            }

            //大工程は常に1で表示
            var majorProcessNumber = 1;
            //ファイル読み込み
            new PatternReader().ReadWithoutMetaInfo(majorProcessNumber, fileName, ParameterStore);
            // Patterns 1 to 200 all get the servo flag and short type code of the current device.
            // This overwrites whatever the file carried, so saved patterns match the selected
            // device.
            Sequence.ForEach(Enumerable.Range(1, 200), (o) =>
            {
                ParameterStore.PatternFileInfos[o].FileCreationInfo.Servo = SelectedDeviceType.IsServo();
                ParameterStore.PatternFileInfos[o].FileCreationInfo.ShortTypeCode = SelectedDeviceType.ToDefaultShortTypeCode();
            });

            //基本情報を更新
            PatternCommonInitialData.BuildWith(ParameterStore);

            //PT編集画面の書換え
            var grid = ProgramPatternTabControl.Pattern.PatternFlexGrid;
            // The style is reset to the normal window color first, so that switching away from a
            // DP3000G device clears the invalid shading left by an earlier load.
            grid.Styles["StartType"].SetBackColorWith(SystemColors.Window);
            if (SelectedDeviceType.IsDP3000GSeries())
            {
                grid.Styles["StartType"].SetInvalidBackColorWith();
            }
            // The display uses the values the loop and BuildWith have just written. Editability is
            // set only after the grid has been filled, and the first tab is brought to the front.
            DispPattern(majorProcessNumber);
            SetPatternEditable(majorProcessNumber);
            ProgramPatternTabControl.SelectedIndex = 0;
        }

        /// <summary>
        /// PTを設定する
        /// </summary>
        /// <param name="patternNum"></param>
        private void DispPattern(int patternNum)
        {
            //非表示行
            VisibleRowOfPattern();

            //PT一覧
            ProgramPatternTabControl.PatternList.SetPatternListData(ParameterStore);
            //PTデータ
            DispPatternData(patternNum, ParameterStore);
            //チャート
            DispChartData(patternNum, ParameterStore);
        }

        /// <summary>
        /// PT編集画面行の表示非表示設定
        /// </summary>
        private void VisibleRowOfPattern()
        {
            // The row indices here follow the grid layout that DispStepData writes: 7 to 21 are
            // step setting rows, and 53 and 54 are the end-mode rows.
            var grid = ProgramPatternTabControl.Pattern.PatternFlexGrid;
            //見出行
            var startType = SelectedDeviceType.IsDP3000GSeries() ? Properties.PatternGridRow.TransmissionSVNum : Properties.PatternGridRow.PID1;
            // Row 7 is relabelled instead of hidden. DP3000G devices reuse it for the transmission
            // SV number, and other devices use it for PID-1.
            grid.Cols[0].SetCellValueWith(7, startType);

            // Each Visible flag is recomputed on every call, so rows hidden for one device
            // reappear when another type is selected.
            grid.Rows[17].Visible = !SelectedDeviceType.IsDP3000GSeries(); //PID-2
            grid.Rows[8].Visible = !SelectedDeviceType.IsDP3000GSeries(); //output-2
            grid.Rows[9].Visible = !SelectedDeviceType.IsDP3000GSeries(); //limit-2
            grid.Rows[10].Visible = !SelectedDeviceType.IsDP3000GSeries(); //limit-2
            grid.Rows[18].Visible = !SelectedDeviceType.IsDP3000GSeries(); //sensor-2
            grid.Rows[11].Visible = !SelectedDeviceType.IsDP3000GSeries(); //event
            grid.Rows[19].Visible = !SelectedDeviceType.IsDP3000GSeries(); //event
            grid.Rows[12].Visible = !SelectedDeviceType.IsDP3000GSeries(); //TS
            grid.Rows[20].Visible = !SelectedDeviceType.IsDP3000GSeries(); //TS
            grid.Rows[14].Visible = !SelectedDeviceType.IsDP3000GSeries(); //ガ
            grid.Rows[15].Visible = !SelectedDeviceType.IsDP3000GSeries(); //待
            grid.Rows[16].Visible = !SelectedDeviceType.IsDP3000GSeries(); //マ
            // Rows 13 and 21 are hidden for both DP2000G and DP3000G devices, unlike the rows
            // above, which only DP3000G hides.
            grid.Rows[13].Visible = (!SelectedDeviceType.IsDP2000GSeries() && !SelectedDeviceType.IsDP3000GSeries()); //TS
            grid.Rows[21].Visible = (!SelectedDeviceType.IsDP2000GSeries() && !SelectedDeviceType.IsDP3000GSeries()); //TS
            grid.Rows[53].Visible = !SelectedDeviceType.IsDP3000GSeries(); //ゾ 8to9
            grid.Rows[54].Visible = !SelectedDeviceType.IsDP3000GSeries(); //ゾ 8to9
        }

        /// <summary>
        /// パターンの情報を表示する
        /// </summary>
        /// <param name="patternNum"></param>
        /// <param name="param"></param>
        private void DispPatternData(int patternNum, ParameterStore param)
        {
            //PT名称
            ProgramPatternTabControl.Pattern.PatternNameTextBox.Text = param.PatternFileInfos[patternNum].PCSideInfo.SettingName;

            //ステップ数
            var steps = param.GetUsedSteps(patternNum);
            // A pattern with no used-step count is treated as having zero steps. The text box then
            // shows "0", and the step loop below runs no times.
            if (steps is null) { steps = 0; }
            ProgramPatternTabControl.Pattern.StepCountTextBox.Text = steps.ToString();

            // Row 1 and rows 50 to 55 are pattern-wide. Rows 53 and 54 use column 2 for the output
            // values that go with their end modes.
            var grid = ProgramPatternTabControl.Pattern.PatternFlexGrid;
            //スタート形態変更について
            grid.SetDataWith(1, 1, param.GetStartTypeSelection(patternNum))
                //startSv
                .SetDataWith(2, 1, param.GetPlotSv(patternNum, 0))

            //設定種別
                .SetDataWith(50, 1, param.GetPatternSettingType(patternNum))
                //接続値
                .SetDataWith(51, 1, param.GetPatternLink(patternNum))
                //繰返し数
                .SetDataWith(52, 1, param.GetPatternRepeat())
                //運転終了
                .SetDataWith(53, 1, param.GetEndMode1(patternNum))
                .SetDataWith(54, 1, param.GetEndMode2(patternNum))
                //出力値
                .SetDataWith(53, 2, param.GetOutputValue1(patternNum))
                .SetDataWith(54, 2, param.GetOutputValue2(patternNum))


             //リセットSV
                .SetDataWith(55, 1, param.GetResetSv(patternNum))
                ;


            // The time unit comes from the shared store, and the same unit is passed on to
            // DispStepData for formatting step times.
            TimeUnit timeUnit = this.ParameterStore.GetTimeSetaType().ToTimeUnit();
            // The labels in rows 4 and 3 follow the stored time unit: hour/minute labels for
            // HourMinute, minute/second labels otherwise.
            grid.Cols[0].SetCellValueWith(4, timeUnit == TimeUnit.HourMinute ? Properties.PatternGridRow.TimeHM : Properties.PatternGridRow.TimeMS)
             .SetCellValueWith(3, timeUnit == TimeUnit.HourMinute ? Properties.PatternGridRow.GradientM : Properties.PatternGridRow.GradientS);


            // A missing setting type falls back to 0 before conversion, so the Rate check in
            // DispStepData still has a value.
            var type = this.ParameterStore.GetPatternSettingType(patternNum);
            if (type is null) { type = 0; }
            var patternSettingType = type.Value.ToPatternSettingType();

            //ステップ
            Sequence.ForEach(Enumerable.Range(1, (int)steps).Select(o => new { Num = o, Col = 1 + o }), te =>
            {
                // Only step columns 2 to steps + 1 are written. Columns beyond the used count keep
                // what an earlier pattern left there unless other code clears them.
                DispStepData(patternNum, param, te.Num, patternSettingType, timeUnit);
            });


        }

        /// <summary>
        /// PT編集画面のグラフを更新する
        /// </summary>
        /// <param name="patternNum"></param>
        /// <param name="param"></param>
        private void DispChartData(int patternNum, ParameterStore param)
        {
            // Clearing the limits to NaN lets the chart scale the Y axis to the data again. An
            // empty pattern gets a fixed 0 to 50 range instead, so an axis is still drawn.
            PatternChart.BeginInit();
            PatternChart.ChartAreas[0].AxisY.Maximum = double.NaN;
            PatternChart.ChartAreas[0].AxisY.Minimum = double.NaN;

            var steps = param.GetUsedSteps(patternNum);
            if (steps is null || steps == 0)
            {
                //初期値
                PatternChart.ChartAreas[0].AxisY.Maximum = 50;
                PatternChart.ChartAreas[0].AxisY.Minimum = 0;
            }

            // The title template is filled with the pattern number, its link value and the repeat
            // count, in that order.
            PatternChart.Titles.First().Text = string.Format(Properties.PatternChart.Title, patternNum,
                param.GetPatternLink(patternNum),
                param.GetPatternRepeat()
                );

            // The SV series and all 28 TS series are emptied before redrawing, so a pattern with
            // fewer steps leaves no points from the previous one.
            PatternChart.Series["SV"].Points.Clear();
            Enumerable.Range(1, 28).ForEach(
                i => PatternChart.Series[string.Format("TS{0}", i)].Points.Clear()
                );

            //先頭ステップ
            PatternChart.Series["SV"].Points.AddXY(0.5, param.GetStartSv(patternNum));

            // A null step count calls EndInit and returns after the start point has been drawn.
            // Zero falls through, and Range(1, 0) adds nothing.
            if (steps is null) { PatternChart.EndInit(); return; }

            //x軸目盛、プロットSV値
            Enumerable.Range(1, (int)steps).ForEach(i =>
            {
                // Step i is centred at i + 0.5, and the start point sits at 0.5. For example, step
                // 3 is plotted at x = 3.5.
                var x = i + 0.5;
                // A step with no plot SV adds no SV point, so the line joins the neighbouring
                // steps that do have values.
                if (param.GetPlotSv(patternNum, i).HasValue)
                {
                    PatternChart.Series["SV"].Points.AddXY(x, param.GetPlotSv(patternNum, i).Value);
                }

                //TSポイント
                Enumerable.Range(1, 28).Where(o => param.GetTSNo(patternNum, i, o).HasValue)
                    .ForEach(o =>
                {
                    //ON起点
                    using (DataPoint onPoint = new DataPoint())
                    {
                        //OFF起点
                        using (DataPoint offPoint = new DataPoint())
                        {

                            // Each TS number o is drawn as a horizontal segment at y = o across
                            // the step. For step 2, TS 5 runs from x = 1.500001 to 2.5.
                            onPoint.SetValueXY(x - 0.999999, o); //同値だとバグるため徐々にずらす
                            offPoint.SetValueXY(x, o);

                            // A stored value of 31 or 0 still adds both points, but marks them
                            // empty. The series keeps its point count per step while nothing is
                            // drawn.
                            if (param.GetTSNo(patternNum, i, o) == 31 || param.GetTSNo(patternNum, i, o) == 0)
                            {
                                //グラフ表示スキップ
                                onPoint.IsEmpty = true;
                                offPoint.IsEmpty = true;
                            }

                            PatternChart.Series[string.Format("TS{0}", o)].Points.Add(onPoint);
                            PatternChart.Series[string.Format("TS{0}", o)].Points.Add(offPoint);

                        }//using

                    }//using


                });
            });

            //greenlineと文字列の位置をステップの真ん中に調整する
            //スクロールしていないのに例外が発生するため処理した
            if (!double.IsNaN(PatternChart.ChartAreas[0].AxisX.ScaleView.Position))
            {
                // The rounding only happens when the view has a real position. With one step the
                // position is forced to 0.5. Otherwise it is rounded to one decimal, so 2.37
                // becomes 2.4.
                double scaleViewPosition = PatternChart.ChartAreas[0].AxisX.ScaleView.Position;
                //ステップが1の場合は手動設定
                scaleViewPosition = (steps == 1) ? 0.5 : Math.Round(scaleViewPosition, 1, MidpointRounding.AwayFromZero);
                PatternChart.ChartAreas[0].AxisX.ScaleView.Position = scaleViewPosition;
            }

            // EndInit pairs with the BeginInit above on this path. The early return for a null
            // step count also calls it.
            PatternChart.EndInit();
        }


        /// <summary>
        /// Refreshes the pattern-wide rows and then the column of the last used step only. For
        /// example, 4 used steps refreshes column 5. It suits the case where just the final step
        /// has changed.
        /// </summary>
        private void DispCurrentStepData(int patternNum, ParameterStore param)
        {
            var step = param.GetUsedSteps(patternNum);
            if (step is null) { step = 0; }

            ProgramPatternTabControl.Pattern.StepCountTextBox.Text = step.Value.ToString();

            var grid = this.ProgramPatternTabControl.Pattern.PatternFlexGrid;
            //表示値
            grid.SetDataWith(1, 1, param.GetStartTypeSelection(patternNum))
                //startSv
                .SetDataWith(2, 1, param.GetPlotSv(patternNum, 0))
            //設定種別
                .SetDataWith(50, 1, param.GetPatternSettingType(patternNum))
                //接続値
                .SetDataWith(51, 1, param.GetPatternLink(patternNum))
                //繰返し数
                .SetDataWith(52, 1, param.GetPatternRepeat())
                //運転終了
                .SetDataWith(53, 1, param.GetEndMode1(patternNum))
                .SetDataWith(54, 1, param.GetEndMode2(patternNum))
                //出力値
                .SetDataWith(53, 2, param.GetOutputValue1(patternNum))
                .SetDataWith(54, 2, param.GetOutputValue2(patternNum))

             //リセットSV
                .SetDataWith(55, 1, param.GetResetSv(patternNum))
                ;


            TimeUnit timeUnit = this.ParameterStore.GetTimeSetaType().ToTimeUnit();
            grid.Cols[0].SetCellValueWith(4, timeUnit == TimeUnit.HourMinute ? Properties.PatternGridRow.TimeHM : Properties.PatternGridRow.TimeMS)
             .SetCellValueWith(3, timeUnit == TimeUnit.HourMinute ? Properties.PatternGridRow.GradientM : Properties.PatternGridRow.GradientS);

            //ステップが0の場合は抜ける
            if (step <= 0) { return; }


            var s = this.ParameterStore.GetPatternSettingType(patternNum).Value.ToPatternSettingType();

            DispStepData(patternNum, param, step, s, timeUnit);
        }

        /// <summary>
        /// 1 ステップ分の列を表示する
        /// </summary>
        private void DispStepData(int patternNum, ParameterStore param, int? step, PatternSettingType s, TimeUnit timeUnit)
        {
            var grid = this.ProgramPatternTabControl.Pattern.PatternFlexGrid;
            //表示
            var col = 1 + step.Value;
            // Only the column of the given step is refreshed: step 3 writes column 4. By
            // default row 2 holds the SV and row 3 is cleared.
            grid.SetData(2, col, param.GetPlotSv(patternNum, step.Value));
            // Row 3 is cleared by default. In Rate mode the two rows swap roles: the SV row is
            // blanked and row 3 shows the step rate.
            grid.SetData(3, col, null);

            if (s == PatternSettingType.Rate)
            {
                grid.SetData(2, col, null);
                grid.SetData(3, col, param.GetStepRate(patternNum, step.Value));
            }


            //表示
            grid.SetDataWith(4, col, this.StepParser.ConvertToString(param.GetStepTime(patternNum, step.Value), timeUnit))
                .SetDataWith(5, col, param.GetStepRepeat(patternNum, step.Value))
                .SetDataWith(6, col, param.GetCircleStepValue(patternNum, step.Value))
                .SetDataWith(7, col, param.GetPIDNo1(patternNum, step.Value))
                .SetDataWith(8, col, param.GetEventNoBasics(patternNum, step.Value))
                .SetDataWith(9, col, param.GetEventNoEnhanced(patternNum, step.Value))
                .SetDataWith(10, col, param.GetOutputScaleNo1(patternNum, step.Value))
                .SetDataWith(11, col, param.GetOutputLimitNo1(patternNum, step.Value))
                .SetDataWith(12, col, param.GetOutputVariationLimitNo1(patternNum, step.Value))
                .SetDataWith(13, col, param.GetSensorBiasNo1(patternNum, step.Value))
                .SetDataWith(14, col, param.GetGuaranteeSoakNo(patternNum, step.Value))
                .SetDataWith(15, col, param.GetWaitingTimeAlarmNo(patternNum, step.Value))
                .SetDataWith(16, col, param.GetMassFlowSvNo(patternNum, step.Value))
                .SetDataWith(17, col, param.GetPIDNo2(patternNum, step.Value))
                .SetDataWith(18, col, param.GetOutputScaleNo2(patternNum, step.Value))
                .SetDataWith(19, col, param.GetOutputLimitNo2(patternNum, step.Value))
                .SetDataWith(20, col, param.GetOutputVariationLimitNo2(patternNum, step.Value))
                .SetDataWith(21, col, param.GetSensorBiasNo2(patternNum, step.Value))
               ;
            //TS1to28は21を+
            Sequence.ForEach(Enumerable.Range(1, 28)
                .Select((oTS) => new { Row = 21 + oTS, Num = oTS }),
                oTS => grid.SetDataWith(oTS.Row, col, param.GetTSNo(patternNum, step.Value, oTS.Num)));
        }

        /// <summary>
        /// Rewrites only row 3 (the rate) for every used step of the pattern shown on the tab,
        /// leaving the SV row untouched. Pattern number 0 stands for no selected pattern and is
        /// skipped.
        /// </summary>
        private void DispStepGradientData()
        {

            var patternNum = ProgramPatternTabControl.PatternNum;
            if (patternNum == 0) { return; }

            var grid = ProgramPatternTabControl.Pattern.PatternFlexGrid;
            var steps = this.ParameterStore.GetUsedSteps(patternNum);
            if (steps is null) { steps = 0; }


            //各ステップ
            Sequence.ForEach(Enumerable.Range(1, (int)steps), (o) =>
            {
                grid.SetDataWith(3, 1 + o, this.ParameterStore.GetStepRate(patternNum, o));
            });
        }
        /// <summary>
        /// Copies every text change into the control file's setting name, so the store always holds
        /// the current box text.
        /// </summary>
        private void ControlParameterNameBox_TextChanged(object sender, System.EventArgs e)
        {
            // The handler relies on being attached to a TextBox. With any other sender, box is
            // null and the next line throws.
            var box = sender as TextBox;
            this.ParameterStore.ControlFileInfo.PCSideInfo.SettingName = box.Text;
        }

        private void PatternNameBox_TextChanged(object sender, EventArgs e)
        {
            var box = sender as TextBox;
            var patternNum = this.ProgramPatternTabControl.PatternNum;
            // With no pattern selected, the edit is not stored anywhere.
            if (patternNum == 0)
            {
                return;
            }

            this.ParameterStore.PatternFileInfos[patternNum].PCSideInfo.SettingName = box.Text;

        }

        /// <summary>
        /// Places the tip 10 pixels to the right of the cell's right edge, level with its top. The
        /// position uses grid client coordinates from GetCellRect.
        /// </summary>
        private void ShowDescriptionToolTip(C1.Win.C1FlexGrid.C1FlexGrid grid, C1.Win.C1FlexGrid.RowColEventArgs e, string message)
        {
            var rc = grid.GetCellRect(e.Row, e.Col);
            DescriptionTip.Show(message, grid, rc.X + rc.Width + 10, rc.Y);
        }

        /// <summary>
        /// Hides the shared DescriptionTip for the given control, which should be the same grid
        /// passed to ShowDescriptionToolTip.
        /// </summary>
        private void HideDescriptionToolTip(System.Windows.Forms.Control control)
        {
            DescriptionTip.Hide(control);
        }
    }
}
