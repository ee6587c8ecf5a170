/*
 * Loads values from a ParameterStore into the main form's setting grids and shows or hides
 * controls to suit the selected device type. VisibleControl decides visibility from the
 * device-type checks (DP3000G series, DP1000G servo, servo) and from the device info's
 * second-input flag. The DispMode methods fill grid cells through chained SetDataWith calls, then
 * call the range and editable setters once every cell of the region holds its loaded value. The
 * smaller Disp*Data methods refresh one region from ParameterStore rather than from a passed
 * parameter; DispAlarmValueData and DispAlarmJudgmentTime also write values back into that store.
 */
using System;
using System.Linq;
using System.Drawing.Imaging;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using MileNix.C1Grid;
using System.ComponentModel;
using MileNix.Linq;

namespace MileNix.Windows.Forms
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 判定のために使用する可視状態の制御を行ないます。
        /// </summary>
        private void VisibleControl()
        {
            // 動作条件設定
            OperatingConditionGrid.Rows[3].Visible = !SelectedDeviceType.IsDP3000GSeries();
            // Rows 3 and 4 are the ones DispMode1 fills with constant/program switching and the
            // power-on action, so on the DP3000G series only rows 1 and 2 stay visible.
            OperatingConditionGrid.Rows[4].Visible = !SelectedDeviceType.IsDP3000GSeries();

            // 2インプット CH2スイッチ
            CHSwitchLabel.Visible = SelectedDeviceType.GetDeviceInfo().HasInputCh2;
            // The label and the grid share one condition, so the CH switch section appears or
            // disappears as a whole.
            CHSwitchGrid.Visible = SelectedDeviceType.GetDeviceInfo().HasInputCh2;

            // PID設定グリッド
            PidGrid.ShowCH2(!SelectedDeviceType.IsDP1000GServo());
            // Two separate switches apply: a DP1000G servo keeps the grid but loses its CH2
            // columns, while the DP3000G series hides the whole grid.
            PidGrid.Visible = !SelectedDeviceType.IsDP3000GSeries();

            // 上位インタフェース
            GapLabel.Visible = !SelectedDeviceType.IsDP3000GSeries() && !SelectedDeviceType.IsDP1000GServo();
            // The gap controls are shown only when the device is neither a DP3000G series device
            // nor a DP1000G servo; either match hides both of them.
            GapBox.Visible = !SelectedDeviceType.IsDP3000GSeries() && !SelectedDeviceType.IsDP1000GServo();

            // 警報/DO出力
            AlarmGrid.Visible = !SelectedDeviceType.IsDP3000GSeries();

            // AT関連グリッド
            ATGrid.ShowAT5(!SelectedDeviceType.IsDP1000GServo());
            // DispATPresentSVData treats the AT5 and AT6 rows (9 and 12) as channel 2, so hiding
            // them for a DP1000G servo matches the CH2 columns hidden in the PID, output and
            // control grids.
            ATGrid.ShowAT6(!SelectedDeviceType.IsDP1000GServo());
            ATGrid.Visible = !SelectedDeviceType.IsDP3000GSeries();

            // 出力条件設定
            OutputGrid.ShowCH2(!SelectedDeviceType.IsDP1000GServo());
            OutputGrid.Visible = !SelectedDeviceType.IsDP3000GSeries();

            // 制御量/パルス操作量
            CtrlErrPulseGrid.ShowCH2(!SelectedDeviceType.IsDP1000GServo());
            CtrlErrPulseGrid.Visible = !SelectedDeviceType.IsDP3000GSeries();

            // HC/カスケードグリッド
            HCCascadeGrid.Visible = !SelectedDeviceType.IsDP3000GSeries() && !SelectedDeviceType.IsServo();
            // The servo check here is IsServo, which is wider than the IsDP1000GServo check used
            // above, so any servo type hides the HC/cascade controls.
            CascadeBox.Visible = !SelectedDeviceType.IsDP3000GSeries() && !SelectedDeviceType.IsServo();

            // 入力設定パネル
            InputSettingPanel.Visible = !SelectedDeviceType.IsDP3000GSeries();
            // The two panels take opposite conditions, so exactly one of them is visible for any
            // device type.
            SettingOutputPanel.Visible = SelectedDeviceType.IsDP3000GSeries();

            // All five CH2-related parts of the input, sensor and linearize grids follow
            // HasInputCh2 together, the same flag that controls the CH switch section.
            InputGrid.ShowCH2(SelectedDeviceType.GetDeviceInfo().HasInputCh2);
            SensorGrid.ShowCH1Point(SelectedDeviceType.GetDeviceInfo().HasInputCh2);
            SensorGrid.ShowCH2(SelectedDeviceType.GetDeviceInfo().HasInputCh2);
            SensorGrid.ShowLastRow(SelectedDeviceType.GetDeviceInfo().HasInputCh2);
            LinearizeGrid.ShowCH2(SelectedDeviceType.GetDeviceInfo().HasInputCh2);

            // 補正IN、温度補正
            CompensationGrid.Visible = !SelectedDeviceType.IsDP3000GSeries();
            CompensationLabel.Visible = !SelectedDeviceType.IsDP3000GSeries();

            // Mass Flowグリッド
            MassFlowGrid.Visible = !SelectedDeviceType.IsDP3000GSeries();
            MassFlowLabel.Visible = !SelectedDeviceType.IsDP3000GSeries();

            // 搬送グリッド
            TransmissionGrid.Visible = !SelectedDeviceType.IsDP3000GSeries();

            // 出力設定
            OutputMethodBox.Visible = !SelectedDeviceType.IsDP3000GSeries();
            OutputMethodLabel.Visible = !SelectedDeviceType.IsDP3000GSeries();
        }

        /// <summary>
        /// スイッチング画面を表示します。
        /// </summary>
        /// <param name="param">パラメータ</param>
        private void DispMode1(ParameterStore param)
        {
            // 動作条件示設定
            OperatingConditionGrid
                .SetDataWith(1, 1, param.GetProgramDriveType())
                .SetDataWith(2, 1, param.GetPatternSelectionType())
                .SetDataWith(3, 1, param.GetConstProgSwitching())
                .SetDataWith(4, 1, param.GetActionWhenThePowerSwitchIsTurnedOn());
            // CHスイッチ追従条件設定
            CHSwitchGrid
                .SetDataWith(1, 1, param.Get2InputsChangeChangeSV())
                .SetDataWith(2, 1, param.Get2InputsChangeDedBand())
                .SetDataWith(3, 1, param.Get2InputsChangeInputChangeType())
                .SetDataWith(4, 1, param.Get2InputsChangePVStart())
                .SetDataWith(5, 1, param.Get2InputsChangeBumpless())
                .SetDataWith(6, 1, param.Get2InputsChangePVVariationLimit())
                .SetDataWith(7, 1, param.Get2InputsChangeActionInError())
                .SetDataWith(8, 1, param.Get2InputsChangeRangeOfError());

            // 幅を設定
            SetSettingPointRange();
            // The four range setters run after every data cell has been written, so they see the
            // values just loaded from param.
            SetSwichingDeadBandRange();
            SetSwichingVariationLimitRange();
            SetSwichingRangeOfErrorRange();
        }

        /// <summary>
        /// マルティゾーン画面を表示します。
        /// </summary>
        /// <param name="param">パラメータ</param>
        private void DispMode3(ParameterStore param)
        {
            // The three regions are filled in the order PID, alarm, AT, and each one sets its own
            // ranges at its end.
            DispPID(param);
            DispAlarm(param);
            DispAT(param);
        }

        /// <summary>
        /// PID設定画面を表示します。
        /// </summary>
        /// <param name="param">パラメータ</param>
        private void DispPID(ParameterStore param)
        {
            // The cross join yields 16 pairs: channels 1 and 2, each with numbers 1 to 8.
            Enumerable
                .Range(1, 2)
                .SelectMany(o => Enumerable.Range(1, 8), (f, s) => new { CH = f, Num = s })
                .ForEach(o =>
                {
                    // CH1 fills columns 2 to 9 and CH2 fills columns 10 to 17; for example CH 2,
                    // Num 3 gives 10 + 3 - 1 = 12.
                    int col = (o.CH == 1 ? 2 : 10) + o.Num - 1;

                    PidGrid
                        .SetDataWith(2, col, param.GetStepP(o.CH, o.Num)) // ステップP
                        .SetDataWith(3, col, param.GetStepI(o.CH, o.Num)) // ステップI
                        .SetDataWith(4, col, param.GetStepD(o.CH, o.Num)) // ステップD
                        .SetDataWith(5, col, param.GetStepARWH(o.CH, o.Num)) // ステップARW H
                        .SetDataWith(6, col, param.GetStepARWL(o.CH, o.Num)) // ステップARW L
                        .SetDataWith(7, col, param.GetStepPIDDeadBand(o.CH, o.Num)) // ステップPIDデッドバンド
                        .SetDataWith(8, col, param.GetStepPIDOutputPreset(o.CH, o.Num)) // ステップPID出力プリセット
                        .SetDataWith(11, col, param.GetZoneP(o.CH, o.Num)) // ゾーンP
                        .SetDataWith(12, col, param.GetZoneI(o.CH, o.Num)) // ゾーンI
                        .SetDataWith(13, col, param.GetZoneD(o.CH, o.Num)) // ゾーンD
                        .SetDataWith(14, col, param.GetZoneARWH(o.CH, o.Num)) // ゾーンARW H
                        .SetDataWith(15, col, param.GetZoneARWL(o.CH, o.Num)) // ゾーンARW L
                        .SetDataWith(16, col, param.GetZonePIDDeadBand(o.CH, o.Num)) // ゾーンPIDデッドバンド
                        .SetDataWith(17, col, param.GetZonePIDOutputPreset(o.CH, o.Num)); // ゾーンPID出力プリセット

                    // Row 10 of the last column of each channel block (column 9 or 17) gets the
                    // total scale maximum for the device type instead of a zone SV. Both channels
                    // therefore receive the same value there.
                    if (o.Num == 8)
                    {
                        // CHの8番目のみ、ステップゾーンのタイトルが「各ch最大出力スケーリング」
                        PidGrid.SetDataWith(10, col, param.GetTotalScaleMax(SelectedDeviceType)); // 各CH最大出力スケーリング
                    }
                    else
                    {
                        // For numbers 1 to 7, row 10 holds the zone SV of that channel and number.
                        PidGrid.SetDataWith(10, col, param.GetPIDZoneSv(o.CH, o.Num)); // ゾーンSV
                    }
                });

            // 幅を設定
            SetPIDZoneSVRange();

            // 上位インタフェース
            if (param.GetHCGap().HasValue)
            {
                // GapBox is written only when the store holds a gap; if it holds none, the box
                // keeps whatever value it already showed.
                GapBox.Value = (decimal)param.GetHCGap().Value;
            }
        }

        /// <summary>
        /// 指定されたチャネルに基づいて、PID設定のゾーンの設定部分（9 - 17行目）のデータを表示します。
        /// </summary>
        /// <param name="ch">チャネル</param>
        private void DispPIDZoneSVData(int ch)
        {
            // Any channel other than 1 maps to the CH2 block that starts at column 10.
            int col = (ch == 1 ? 2 : 10);

            // Only numbers 1 to 7 are refreshed, so the eighth column of the block, which holds
            // the total scale maximum, is left as it is; for ch 2 this writes columns 10 to 16 of
            // row 10.
            Enumerable
                .Range(1, 7)
                .Select(o => new { Col = col + o - 1, Num = o })
                .ForEach(o =>
                {
                    PidGrid
                        .SetDataWith(10, o.Col, ParameterStore.GetPIDZoneSv(ch, o.Num)); // ゾーンSV
                });
        }

        /// <summary>
        /// アラーム設定画面を表示します。
        /// </summary>
        /// <param name="param">パラメータ</param>
        private void DispAlarm(ParameterStore param)
        {
            // アラームH/Lの数値は項目が異なるため先に設定を行っておく必要がある。
            Enumerable
                .Range(1, 8)
                .Select(o => new { Col = o, Level = o })
                .ForEach(o =>
                {
                    // 設定
                    AlarmGrid
                        .SetDataWith(2, o.Col, param.GetAlarmKind(o.Level)) // アラーム種類
                        .SetDataWith(3, o.Col, param.GetAlarmDelay(o.Level)) // アラーム遅延
                        .SetDataWith(4, o.Col, param.GetAlarmDeadBand(o.Level)) // アラームデッドバンド
                        .SetDataWith(5, o.Col, param.GetAlarmCH(o.Level)) // アラームCH
                        .SetDataWith(6, o.Col, param.GetAlarmWait(o.Level)) // アラームウェイト
                        .SetDataWith(7, o.Col, param.GetAlarmLatch(o.Level)) // アラームラッチ
                        .SetDataWith(8, o.Col, param.GetAlarmResetAction(o.Level)) // アラームリセット動作設定
                        .SetDataWith(11, o.Col, param.GetSettingAlarmValue1(o.Level)) // アラーム設定値1
                        .SetDataWith(12, o.Col, param.GetSettingAlarmValue2(o.Level)) // アラーム設定値2
                        .SetDataWith(13, o.Col, param.GetSettingAlarmValue3(o.Level)) // アラーム設定値3
                        .SetDataWith(14, o.Col, param.GetSettingAlarmValue4(o.Level)) // アラーム設定値4
                        .SetDataWith(15, o.Col, param.GetSettingAlarmValue5(o.Level)) // アラーム設定値5
                        .SetDataWith(16, o.Col, param.GetSettingAlarmValue6(o.Level)) // アラーム設定値6
                        .SetDataWith(17, o.Col, param.GetSettingAlarmValue7(o.Level)) // アラーム設定値7
                        .SetDataWith(18, o.Col, param.GetSettingAlarmValue8(o.Level)); // アラーム設定値8
                    // The judgment time for a level is written right after that level's other
                    // rows; the alarm kind is read from ParameterStore, not from param.
                    DispAlarmJudgmentTime(o.Level);
                });

            //
            // アラーム種類と可変ステップによって編集可否が決定するため後で設定を行う
            // デッドバンドの幅もアラーム種類によって変更が発生する可能性があるため後で設定を行う
            //
            Enumerable
                .Range(1, 8)
                .ForEach(i =>
                {
                    // This second pass starts only after all eight columns are filled, because
                    // editability and the dead band and value ranges depend on alarm kind and the
                    // other loaded values.
                    SetAlarmEditable(i);
                    SetAlarmDeadBandRange(i);
                    SetAlarmValueRange(i);
                });
        }

        /// <summary>
        /// 指定されたステップに基づいて、アラーム設定のアラーム設定値部分（11 - 18行目）のデータを表示します。
        /// </summary>
        /// <param name="level">ステップ</param>
        private void DispAlarmValueData(int level)
        {
            // Alarm levels 1 to 8 map directly to grid columns 1 to 8.
            int col = level;

            // Rows 11 to 18 hold setting values 1 to 8 of the given level.
            Enumerable
                    .Range(1, 8)
                    .Select(o => new { Row = 10 + o, Num = o })
                    .ForEach(o =>
                    {
                        // SingleCellEditorはdecimal型でしか編集できないため、編集細胞に合わせてパラメータの変更を行う。
                        var editor = AlarmGrid.GetCellStyle(o.Row, col).Editor as SingleCellEditor;
                        // Each of these cells must carry a SingleCellEditor; otherwise editor is
                        // null and reading its Minimum throws.
                        var tempParam = ParameterStore.GetSettingAlarmValue(level, o.Num);
                        // The stored value is clamped into the editor's limits; with Minimum -100
                        // and Maximum 100, a stored 150 becomes 100 and a stored -120 becomes
                        // -100.
                        if ((float)tempParam < (float)editor.Minimum)
                        {
                            tempParam = (float)editor.Minimum;
                        }
                        if ((float)tempParam > (float)editor.Maximum)
                        {
                            tempParam = (float)editor.Maximum;
                        }
                        // The clamped value goes back into the store so that the store and the
                        // grid show the same number.
                        ParameterStore.SetSettingAlarmValue(level, o.Num, tempParam);

                        // 設定
                        AlarmGrid
                            .SetDataWith(o.Row, col, tempParam); // アラームh/l
                    });
        }

        /// <summary>
        /// アラーム判定時間を表示します。
        /// </summary>
        /// <param name="level">アラームレベル</param>
        private void DispAlarmJudgmentTime(int level)
        {
            var alarmKind = ParameterStore.GetAlarmKind(level);
            // Without an alarm kind, the method returns before touching the store or the grid, so
            // row 9 keeps its earlier content.
            if (!alarmKind.HasValue) return;

            int defaultPmvStatusJudgmentTime = 20000;
            int? alarmJudgmentTime = null;

            // Only the LoopErr alarm type gets the fixed judgment time of 20000; every other
            // kind clears it to null in both the store and the grid.
            if (alarmKind.Value.ToAlarmType() == AlarmType.LoopErr)
            {
                alarmJudgmentTime = defaultPmvStatusJudgmentTime;
            }

            // The store is updated before the grid, and a null here also clears the stored
            // judgment time.
            ParameterStore.SetAlarmJudgmentTime(level, alarmJudgmentTime);
            // 設定
            int col = (int)level;
            // Row 9 of the level's column holds the judgment time, and it becomes blank whenever
            // the value is null.
            AlarmGrid
                .SetDataWith(9, col, alarmJudgmentTime); // アラーム判定時間

        }

        /// <summary>
        /// AT関連グリッドを表示します。
        /// </summary>
        /// <param name="param">パラメータ</param>
        private void DispAT(ParameterStore param)
        {
            // The four start directions sit in column 2 on rows 1, 4, 7 and 10, the first row of
            // each AT block.
            ATGrid
                .SetDataWith(1, 2, param.GetAT2StartDirection()) // AT2開始方向
                .SetDataWith(4, 2, param.GetAT3StartDirection()) // AT3開始方向
                .SetDataWith(7, 2, param.GetAT5StartDirection()) // AT5開始方向
                .SetDataWith(10, 2, param.GetAT6StartDirection()); // AT6開始方向

            // Steps 1 to 8 go to columns 2 to 9; in each block the ON/OFF row sits just below the
            // start direction row and the PRESENT SV row below that.
            Enumerable.Range(1, 8).ForEach(i =>
            {
                ATGrid
                    .SetDataWith(2, 1 + i, param.GetAT2OnOff(i)) // AT2 ON/OFF
                    .SetDataWith(3, 1 + i, param.GetAT2Sv(i)) // AT2 PRESENT SV

                    .SetDataWith(5, 1 + i, param.GetAT3OnOff(i)) // AT3 ON/OFF
                    .SetDataWith(6, 1 + i, param.GetAT3Sv(i)) // AT3 PRESENT SV

                    .SetDataWith(8, 1 + i, param.GetAT5OnOff(i)) // AT5 ON/OFF
                    .SetDataWith(9, 1 + i, param.GetAT5Sv(i)) // AT5 PRESENT SV

                    .SetDataWith(11, 1 + i, param.GetAT6OnOff(i)) // AT6 ON/OFF
                    .SetDataWith(12, 1 + i, param.GetAT6Sv(i)); // AT6 PRESENT SV
            });

            // 幅を設定
            SetATPresentSVRange(3);
            // Ranges are set only for the PRESENT SV rows 3, 6, 9 and 12, and only after all eight
            // columns are filled.
            SetATPresentSVRange(6);
            SetATPresentSVRange(9);
            SetATPresentSVRange(12);
        }

        /// <summary>
        /// 指定された行に基づいて、プレゼント設定値部分（1 - 8行目）のデータを表示します。
        /// </summary>
        /// <param name="row">行</param>
        private void DispATPresentSVData(int row)
        {
            // Rows 3 and 6 (AT2, AT3) count as channel 1; any other row, including 9 and 12,
            // counts as channel 2.
            int ch = (row == 3 || row == 6) ? 1 : 2;

            Enumerable
                .Range(1, 8)
                .Select(o => new { Col = 1 + o, Num = o })
                .ForEach(o =>
                {
                    // Each branch rewrites both PRESENT SV rows of its channel, so a call for row
                    // 3 also refreshes row 6.
                    if (ch == 1)
                    {
                        ATGrid
                            .SetDataWith(3, o.Col, ParameterStore.GetAT2Sv(o.Num)) // AT2 PRESENT SV
                            .SetDataWith(6, o.Col, ParameterStore.GetAT3Sv(o.Num)); // AT3 PRESENT SV
                    }
                    else
                    {
                        ATGrid
                            .SetDataWith(9, o.Col, ParameterStore.GetAT5Sv(o.Num)) // AT5 PRESENT SV
                            .SetDataWith(12, o.Col, ParameterStore.GetAT6Sv(o.Num)); // AT6 PRESENT SV
                    }
                });
        }

        /// <summary>
        /// 出力設定のマルティゾーン画面を表示します。
        /// </summary>
        /// <param name="param">パラメータ</param>
        private void DispMode4(ParameterStore param)
        {
            // Output conditions are filled first and control settings after them.
            DispOutput(param);
            DispControlSetting(param);
        }

        /// <summary>
        /// Fills the output condition grid for two channels of eight numbers each, then sets the
        /// zone SV ranges and the editable cells.
        /// </summary>
        private void DispOutput(ParameterStore param)
        {
            // 出力条件設定
            bool outputUPCH1 = param.GetManualOutputLimit(1) == 0;// CH1 手動出力制限上限値
            // Each flag is true only when the stored manual output limit equals 0.
            bool outputDWCH1 = param.GetManualOutputLimit(2) == 0;// CH2 手動出力制限下限値
            // The two flags go to row 2 at columns 2 and 10, the first column of each channel
            // block.
            OutputGrid.SetDataWith(2, 2, outputUPCH1); // CH1 手動出力制限上限値
            OutputGrid.SetDataWith(2, 10, outputDWCH1);// CH2 手動出力制限下限値

            // Here the outer loop runs over numbers and the inner loop over channels, the reverse
            // of DispPID, but the column formula is the same, so the same 16 cells are filled and
            // only the order of writes changes.
            Enumerable
                .Range(1, 8)
                .SelectMany(o => Enumerable.Range(1, 2), (f, s) => new { Num = f, CH = s })
                .ForEach(o =>
                {
                    // CH1 gives columns 2 to 9 and CH2 gives columns 10 to 17; for example Num 8,
                    // CH 1 gives column 9.
                    int col = (o.CH == 1 ? 2 : 10) + o.Num - 1;

                    OutputGrid
                        .SetDataWith(3, col, param.GetStepOutputLimitUpperLimit(o.CH, o.Num)) // ステップ出力制限上限値
                        .SetDataWith(4, col, param.GetStepOutputLimitLowerLimit(o.CH, o.Num)) // ステップ出力制限下限値
                        .SetDataWith(5, col, param.GetStepOutputScaleUpperLimit(o.CH, o.Num)) // ステップ出力スケール上限値
                        .SetDataWith(6, col, param.GetStepOutputScaleLowerLimit(o.CH, o.Num)) // ステップ出力スケール下限値
                        .SetDataWith(7, col, param.GetStepVariationLimitUP(o.CH, o.Num)) // ステップ変化率制限UP
                        .SetDataWith(8, col, param.GetStepVariationLimitDW(o.CH, o.Num)) // ステップ変化率制限DW
                        .SetDataWith(11, col, param.GetZoneOutputLimitUpperLimit(o.CH, o.Num)) // ゾーン出力制限上限値
                        .SetDataWith(12, col, param.GetZoneOutputLimitLowerLimit(o.CH, o.Num)) // ゾーン出力制限下限値
                        .SetDataWith(13, col, param.GetZoneOutputScaleUpperLimit(o.CH, o.Num)) // ゾーン出力スケール上限値
                        .SetDataWith(14, col, param.GetZoneOutputScaleLowerLimit(o.CH, o.Num)) // ゾーン出力スケール下限値
                        .SetDataWith(15, col, param.GetZoneVariationLimitUP(o.CH, o.Num)) // ゾーン変化率制限UP
                        .SetDataWith(16, col, param.GetZoneVariationLimitDW(o.CH, o.Num)); // ゾーン変化率制限DW


                    // As in the PID grid, row 10 of column 9 and of column 17 holds the total
                    // scale maximum for the device type.
                    if (o.Num == 8)
                    {
                        // CHの8番目のみ、ゾーンSVのタイトルが「各ch最大出力スケーリング」
                        OutputGrid.SetDataWith(10, col, param.GetTotalScaleMax(SelectedDeviceType)); // 各CH最大出力スケーリング
                    }
                    else
                    {
                        // For numbers 1 to 7, row 10 holds the output zone SV, which is read with
                        // GetZoneSv rather than the PID zone getter.
                        OutputGrid.SetDataWith(10, col, param.GetZoneSv(o.CH, o.Num)); // ゾーンSV
                    }
                });

            // 幅を設定
            SetOutputZoneSVRange();
            // 操作部分
            SetOutputEditable();
        }

        /// <summary>
        /// 指定されたチャネルに基づいて、出力条件設定のゾーンの設定部分（11 - 16行目）のデータを表示します。
        /// </summary>
        /// <param name="ch">チャネル</param>
        private void DispOutputZoneSVData(int ch)
        {
            // Any channel other than 1 maps to the block that starts at column 10.
            int col = (ch == 1 ? 2 : 10);

            // Only numbers 1 to 7 are refreshed in row 10, which leaves the total scale maximum in
            // the eighth column of the block unchanged.
            Enumerable
                .Range(1, 7)
                .Select(o => new { Col = col + o - 1, Num = o })
                .ForEach(o =>
                {
                    OutputGrid
                        .SetDataWith(10, o.Col, ParameterStore.GetZoneSv(ch, o.Num)); // ゾーンSV
                });
        }
    }
}
