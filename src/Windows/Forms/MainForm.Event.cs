/*
 * Handles the main form's user events and writes accepted edits into ParameterStore, which these
 * handlers share along with SelectedDeviceType. Device menu items built from the DeviceType values
 * lead to ChangeDevice, which resets and redisplays control and pattern data unless it is called
 * for loading. Tab selection and owner drawing depend on each pattern's used-step count in
 * ParameterStore. The step context menu inserts or deletes steps by copying neighbouring steps,
 * then redisplays the pattern. Grid AfterEdit handlers route by row to setters that either store
 * an in-range value or write the stored value back into the cell.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using MileNix.C1Grid;
using MileNix.Linq;
using MileNix.Properties;

namespace MileNix.Windows.Forms
{
    /// <summary>
    /// メイン画面
    /// </summary>
	public partial class MainForm : Form
	{
        #region 内部関数(画面初期設定)
        /// <summary>
        /// 機種選択メニュー設定
        /// </summary>
        private void SetDeviceTypeMenue()
        {
            // One menu item is built per DeviceType value, and its Tag holds that value so
            // DeviceMenuItem_Click can cast it back. Select is lazy, so the items and their Click
            // subscriptions only come into being when the sequence is enumerated below.
            var toolstripmenu = Enum<DeviceType>.Enumerate()
                                          .Select(o =>
                                          {
                                              var item = new ToolStripMenuItem().SetTagWith(o).SetTextWith(o.GetDisplayText());
                                              item.Click += DeviceMenuItem_Click;
                                              return item;
                                          });

            // Enumerating the deferred query here creates the items and adds them to the drop-down
            // in the order Enum<DeviceType>.Enumerate yields them.
            toolstripmenu.ForEach(o => DeviceTypeSelectionMenu.DropDownItems.Add(o));

        }
        #endregion

        #region 内部関数(機種選択)
        /// <summary>
        /// 機種選択メニュー選択
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント衝き値</param>
        private void DeviceMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag was set to a DeviceType in SetDeviceTypeMenue, so the cast is only valid for
            // items built there.
            var newDeviceType = (DeviceType)((ToolStripMenuItem)sender).Tag;

            // Choosing the device already selected returns before the confirmation dialog, so
            // nothing is saved or reset.
            if (SelectedDeviceType.Equals(newDeviceType))
            {
                //明示的に同一選択は抜ける
                return;
            }

            // 初期化するか確認
            var result = MessageBox.ShowChangeDeviceType(this);

            // 初期化選択
            switch (result)
            {
                // No means "keep the current data": the user picks a folder and both control and
                // pattern files are written before switching. Cancel aborts the switch, and any
                // other result, such as Yes, goes straight to the change without saving.
                case DialogResult.No:
                    // If SpecifyDataFolder returns false, the whole device change is abandoned and
                    // the old device stays selected.
                    if (!SpecifyDataFolder())
                    {
                        // 保存を見送られた場合は処理中断
                        return;
                    }

                    // ファイル保存
                    OpenWriteControlDialog();
                    OpenWritePatternDialog();
                    break;
                case DialogResult.Cancel:
                    return;
            }

            // ChangeDevice is bracketed by ReleaseEvents and AssignEvents, so the handlers those
            // two manage stay off while the control and pattern data are reset and redisplayed;
            // AssignEvents has to run afterwards for them to work again.
            ReleaseEvents();
            // 機種変更
            ChangeDevice(newDeviceType);
            AssignEvents();

            // プログラムパターンタブ画面更新
            ProgramPatternTabControl.Invalidate();

            // After the reset the shown data no longer comes from the previously opened files, so
            // both path labels are blanked.
            ControlPathLabel.Text = string.Empty;
            PatternPathLabel.Text = string.Empty;
        }

        /// <summary>
        /// 機種変更
        /// </summary>
        /// <param name="type">機種</param>
        /// <param name="reader">読込時か</param>
        private void ChangeDevice(DeviceType type, bool reader = false)
        {
            // With reader true, only the selection and its text box change and the data in
            // ParameterStore is kept as loaded. With reader false, the control data and every
            // pattern are reset for the new type.
            SelectedDeviceType = type;
            SelectedDeviceTypeBox.Text = type.GetDisplayText();
            // Mono fits the hosted text box only when the item's size is set, so it is set to fit the new text.
            SelectedDeviceTypeBox.Size = SelectedDeviceTypeBox.GetPreferredSize(Size.Empty);

            // DoEvents processes pending messages so the wait cursor appears before the reset
            // below starts.
            this.Cursor = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();

            // Each store reset runs before its matching display call, so the screens show the
            // freshly initialised values for the new type.
            if (!reader)
            {
                // 制御条件を初期化
                this.ParameterStore.ClearControl(SelectedDeviceType);
                DispIniControlData();

                // プログラムパターンを初期化
                ClearAllPattern();
                DispIniPatternData();
            }

            this.Cursor = Cursors.Default;
        }
        #endregion

        #region 内部関数(プログラムパターンタブ選択)
        /// <summary>
        /// プログラムパターンタブ選択
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント衝き値</param>
        private void ProgramPatternTabControl_Selected(object sender, TabControlEventArgs e)
        {
            // Only the Selected action is handled; any other action returns without work.
            if (e.Action != TabControlAction.Selected)
            {
                return;
            }

            // Pattern number 0 is the pattern list tab, which is simply redrawn from
            // ParameterStore. Any other number is one pattern's step tab.
            var patternNum = ProgramPatternTabControl.PatternNum;
            //プログラムパターン表示
            if (patternNum == 0)
            {
                //プログラムパターンリストの描画
                ProgramPatternTabControl.PatternList.SetPatternListData(this.ParameterStore);
                return;
            }

            // イベント解除
            var patternGrid = ProgramPatternTabControl.Pattern.PatternFlexGrid as C1FlexGridBase;
            var patternNameBox = ProgramPatternTabControl.Pattern.PatternNameTextBox;
            var contextMenu = ProgramPatternTabControl.Pattern.OperateStepContextMenuStrip;
            // These handlers are detached so that DispPattern and SetPatternEditable refilling the
            // grid and name box do not run as if they were user edits. Each one is added back once
            // at the end, so the subscription count is unchanged after a tab switch.
            patternGrid.BeforeEdit -= PatternGrid_BeforeEdit;
            patternGrid.AfterEdit -= PatternGrid_AfterEdit;
            patternNameBox.TextChanged -= PatternNameBox_TextChanged;
            contextMenu.ItemClicked -= OperateStepMenu_ItemClicked;

            //オペレートステップ数がnullの場合はプログラムパターンに初期値を設定する
            var steps = this.ParameterStore.GetUsedSteps(patternNum);
            // A null used-step count means the pattern has never been set up, so it is filled from
            // PatternCommonInitialData before being displayed.
            if (steps == null)
            {
                //プログラムパターン初期化の暫定対応
                SetPatternCommonData(this.PatternCommonInitialData, patternNum);
            }

            this.Cursor = Cursors.WaitCursor;

            //オペレートステップタブ表示
            DispPattern(patternNum);
            //オペレートステップの制御
            SetPatternEditable(patternNum);

            this.Cursor = Cursors.Default;

            // イベント再登録
            patternGrid.BeforeEdit += PatternGrid_BeforeEdit;
            patternGrid.AfterEdit += PatternGrid_AfterEdit;
            patternNameBox.TextChanged += PatternNameBox_TextChanged;
            contextMenu.ItemClicked += OperateStepMenu_ItemClicked;
        }
        #endregion

        #region 内部関数(プログラムパターンタブ選択編集可否)
        /// <summary>
        /// プログラムパターンタブ選択編集可否
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント衝き値</param>
        private void ProgramPatternTabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            //タブヘッダーの描画情報
            var format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            var fore = Brushes.Black;
            var backNotEditable = SystemBrushes.Control;
            // The tab control is owner drawn, so this handler paints every tab header itself,
            // centred with the StringFormat above.
            var tabControl = sender as TabControl;

            //プログラムパターンタブの描画
            e.Graphics.DrawString(tabControl.TabPages[0].Text, e.Font, fore, e.Bounds, format);

            // The tab index is used directly as the pattern number, so tab order must match
            // pattern numbering.
            var patternNum = e.Index;
            if (patternNum == 0)
            {
                //プログラムパターンタブの為、終了
                return;
            }

            //オペレートステップタブの描画

            //ステップオーダが"-"もしくは"0"ならば編集不可
            var stepOrder = this.ParameterStore.GetUsedSteps(patternNum);
            if (stepOrder == null)
            {
                // Null is treated as zero steps. For example, null becomes 0, which is below 1 and
                // gives the darker background; 3 steps keep the normal Control background.
                stepOrder = 0;
            }
            if (stepOrder < 1)
            {
                backNotEditable = SystemBrushes.ControlDark;
            }

            // Only pattern tabs get a filled background, which marks whether the pattern has any
            // used steps.
            e.Graphics.FillRectangle(backNotEditable, e.Bounds);
            e.Graphics.DrawString(tabControl.TabPages[e.Index].Text, e.Font, fore, e.Bounds, format);
        }
        #endregion

        #region 内部関数(制御条件変更)
        /// <summary>
        /// 加熱冷却画面開始時ギャップ値変更
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント衝き値</param>
        private void GapBox_ValueChanged(object sender, EventArgs e)
        {
            // The decimal Value of the up-down box is narrowed to float before it is stored.
            float? startingGap = (float)GapBox.Value;
            this.ParameterStore.SetHCGap(startingGap);

            //C1グリッドにも設定
            HCCascadeGrid.SetDataWith(5, 2, this.ParameterStore.GetHCGap());
        }

        /// <summary>
        /// 駆動系設定変更
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント衝き値</param>
        private void DriveSelectBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns without writing while ParameterStore.IsNull() reports true.
            if (this.ParameterStore.IsNull())
            {
                return;
            }

            // The selected enum value is stored as a nullable int.
            var driveSelect = (DriveSelection)DriveSelectBox.SelectedValue;
            this.ParameterStore.SetProgramExtDrvSelection(driveSelect.ToNullableInt32());

            //DP2000-G用の設定
            if (SelectedDeviceType.IsDP2000GSeries())
            {
                //DP2000-G用設定値を確定
                StoreInvalidOfDP2000G();

                //DP2000-G用画面を無効にする
                DispInvalidOfDP2000G();

                return;
            }

            //その他DP2000-G用設定値を確定
            StoreInvalidOfOtherDP2000G();

            //その他DP2000-G用画面を無効にする
            DispInvalidOfOtherDP2000G();
        }

        /// <summary>
        /// FAST推奨操作設定変更
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント衝き値</param>
        private void FastBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ParameterStore.IsNull())
            {
                return;
            }

            // FASTOperation is stored through the same enum-to-nullable-int conversion as the
            // drive selection.
            var fastOperation = (FASTOperation)FastBox.SelectedValue;
            this.ParameterStore.SetFastDOAction(fastOperation.ToNullableInt32());
        }

        /// <summary>
        /// オペレートステップ進行メソッド設定変更
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント衝き値</param>
        private void OutputMethodBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ParameterStore.IsNull())
            {
                return;
            }

            // A null SelectedValue would fail the unboxing cast below, so it returns instead.
            if (OutputMethodBox.SelectedValue.IsNull())
            {
                return;
            }

            var settingMethod = (OutputSettingMethod)OutputMethodBox.SelectedValue;
            this.ParameterStore.SetOutputSettingType(settingMethod.ToNullableInt32());

            //出力設定の編集可否を設定する
            SetOutputEditable();
        }

        /// <summary>
        /// オペレートステップ時間単位設定変更
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント衝き値</param>
        private void TimeDisplaySystemBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ParameterStore.IsNull())
            {
                return;
            }

            // The unit is stored first, and then the three SetChanged methods run for the
            // time-setting, wait-alarm and pattern-time data with that unit.
            var timeUnit = (TimeUnit)TimeDisplaySystemBox.SelectedValue;
            this.ParameterStore.SetTimeSetaType(timeUnit.ToNullableInt32());

            //必要に応じて単位欄を変更する
            SetChangedTSData(timeUnit);
            SetChangedWaitAlarmData(timeUnit);
            SetChangedPatternTimeData(timeUnit);

            //単位変更(制御条件設定-時間設定)
            TimeUnitLabel.Text = timeUnit == TimeUnit.HourMinute ? TimeUnitNotation.HM : TimeUnitNotation.MS;

            //単位変更(制御条件設定-アラムチェンジ)
            CompensationGrid.Rows[0].SetCellValueWith(2, timeUnit == TimeUnit.HourMinute ? CompensationGridCol.AlarmHM : CompensationGridCol.AlarmMS);

            //単位変更(プログラムパターン詳細設定-制御途中経過時間、傾斜値)
            ProgramPatternTabControl.Pattern.PatternFlexGrid.Cols[0].SetCellValueWith(4, timeUnit == TimeUnit.HourMinute ? PatternGridRow.TimeHM : PatternGridRow.TimeMS)
                                                                    .SetCellValueWith(3, timeUnit == TimeUnit.HourMinute ? PatternGridRow.GradientM : PatternGridRow.GradientS);
        }

        /// <summary>
        /// オペレートステップ編集右クリック操作
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント衝き値</param>
        private void OperateStepMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            //選択中のパターン番号を取得
            var num = ProgramPatternTabControl.PatternNum;
            // Tab 0 is the pattern list and has no steps to edit.
            if (num == 0)
            {
                return;
            }

            //パターン数に関わらない操作
            //編集中のステップ行と列が取得できない場合は、左クリック以外の操作が行われた場合だが不明なため制御しない
            var flexGrid = ProgramPatternTabControl.Pattern.PatternFlexGrid;
            var stepOrder = this.ParameterStore.GetUsedSteps(num);
            // A pattern with a null step count has no step data, so the menu does nothing.
            if (stepOrder == null)
            {
                return;
            }

            // The grid's Tag carries the clicked column as an int. When it is null, the operation
            // cannot be placed and is ignored.
            if (flexGrid.Tag.IsNull())
            {
                return;
            }
            var col = (int)flexGrid.Tag;

            //選択した操作
            if (e.ClickedItem.Name == "Insert")
            {
                //挿入
                InsertStep(flexGrid, num, stepOrder.Value, col);
            }

            if (e.ClickedItem.Name == "Delete")
            {
                //削除
                DeleteStep(flexGrid, num, stepOrder.Value, col);
            }

            if (e.ClickedItem.Name == "DeleteAfter")
            {
                //以後全削除
                DeleteAfterStep(flexGrid, num, stepOrder.Value, col);
            }
        }

        /// <summary>
        /// プログラムパターン内ステップ挿入
        /// </summary>
        /// <param name="grid">グリッド</param>
        /// <param name="pattern">変更対象行番号</param>
        /// <param name="step">使用中のパターンのステップ数</param>
        /// <param name="col">選択したステップ数</param>
        private void InsertStep(PatternGrid grid, int pattern, int step, int col)
        {
            //最大ステップ数以上は挿入できない
            if (step >= 198)
            {
                // Inserting is refused once the pattern already has 198 or more used steps.
                return;
            }

            //使用中ステップ数を一行上方に移動させ挿入を行う
            this.ParameterStore.SetUsedSteps(pattern, step + 1);
            var columnStep = col - 1;
            // Example with 5 used steps and column 3: columnStep is 2 and loopCount is 5 − 2 + 2 =
            // 5. Range gives 2..6, and reversed that is 6,5,4,3,2.
            var loopCount = step - columnStep + 2;

            //挿入のため、使用中ステップの最終行からコピー元ステップを開始して、使用中ステップとなるまで一行繰り返し行う。
            Enumerable.Range(columnStep, loopCount).Reverse()
                                                   .Pairwise()
                                                   .ForEach(o => this.ParameterStore.CopyStepInPattern(pattern, o.Item2, o.Item1));

            //選択したステップの初期値を挿入する
            SetStepInitlalData(pattern, columnStep);

            //再表示
            DispPattern(pattern);
            //オペレートステップの制御
            SetPatternEditable(pattern);
        }

        /// <summary>
        /// プログラムパターン内ステップ削除
        /// </summary>
        /// <param name="grid">グリッド</param>
        /// <param name="pattern">変更対象行番号</param>
        /// <param name="step">使用中のパターンのステップ数</param>
        /// <param name="col">選択したステップ数</param>
        private void DeleteStep(PatternGrid grid, int pattern, int step, int col)
        {
            // The used count is lowered first. Nothing here checks for a count of zero.
            this.ParameterStore.SetUsedSteps(pattern, step - 1);
            var columnStep = col - 1;
            // Example with 5 used steps and column 3: columnStep is 2 and loopCount is 5 − 2 + 1 =
            // 4. Range gives 2,3,4,5, and the pairs (2,3),(3,4),(4,5) pass (3,2),(4,3),(5,4)
            // upward, so each later step moves down by one.
            var loopCount = step - columnStep + 1;

            //削除対象の行からコピー元ステップを開始して、使用中ステップとなるまで一行繰り返し行う。
            Enumerable.Range(columnStep, loopCount).Pairwise()
                                                   .ForEach(o => this.ParameterStore.CopyStepInPattern(pattern, o.Item2, o.Item1));
            
            // 最大ステップを初期化
            SetStepData(new StepData(), pattern, step);

            //再表示
            DispPattern(pattern);
            //オペレートステップの制御
            SetPatternEditable(pattern);
            //プログラムパターンタブ画面更新
            ProgramPatternTabControl.Invalidate();
        }

        /// <summary>
        /// プログラムパターン内ステップ以後全削除
        /// </summary>
        /// <param name="grid">グリッド</param>
        /// <param name="pattern">変更対象行番号</param>
        /// <param name="step">使用中のパターンのステップ数</param>
        /// <param name="col">選択したステップ数</param>
        private void DeleteAfterStep(PatternGrid grid, int pattern, int step, int col)
        {
            var columnStep = col - 1;
            // Example with 5 used steps and column 3: columnStep is 2 and loopCount is 4, so steps
            // 2,3,4,5 are cleared.
            var loopCount = step - columnStep + 1;
            var usedStep = step;

            Enumerable.Range(columnStep, loopCount)
                      .ForEach(o => this.ParameterStore.ClearStep(pattern, o, --usedStep));

            //再表示
            DispPattern(pattern);
            //オペレートステップの制御
            SetPatternEditable(pattern);
            //プログラムパターンタブ画面更新
            ProgramPatternTabControl.Invalidate();
        }
        #endregion

        #region 内部関数(制御条件設定)
        /// <summary>
        /// オペレーティングコンディション編集完了時
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント衝き値</param>
        private void OperatingConditionGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // 駆動系設定
            if (e.Row == 1)
            {
                // Rows 1 to 4 each go to their own setter. Edits in any other row are ignored.
                SetDriveSystemValue(e);
                return;
            }

            // 選択方法 
            if (e.Row == 2)
            {
                SetSelectMethodValue(e);
                return;
            }

            // 調整コンスト切替
            if (e.Row == 3)
            {
                SetAdjustmentValue(e);
                return;
            }

            // パワースイッチを入れたとき
            if (e.Row == 4)
            {
                SetRecoveryValue(e);
                return;
            }
        }

        /// <summary>
        /// 駆動系設定変更
        /// </summary>
        /// <param name="e">イベント衝き値</param>
        private void SetDriveSystemValue(RowColEventArgs e)
        {
            // 値の範囲内か
            if (OperatingConditionGrid.IsWithinRange(e))
            {
                // C1FlexGrid から値を取得してパラメータストアに設定
                this.ParameterStore.SetProgramDriveType(OperatingConditionGrid.GetCellValue<int?>(e));
                // An in-range value is stored and the method returns. Otherwise, the cell is
                // overwritten with the value still held in ParameterStore, which undoes the edit.
                // The setters below follow the same pattern.
                return;
            }

            // 値の範囲外の場合は、値を元の値に戻す
            OperatingConditionGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetProgramDriveType());
        }

        /// <summary>
        /// 選択方法変更
        /// </summary>
        /// <param name="e">イベント衝き値</param>
        private void SetSelectMethodValue(RowColEventArgs e)
        {
            // 値の範囲内か
            if (OperatingConditionGrid.IsWithinRange(e))
            {
                // C1FlexGrid から値を取得してパラメータストアに設定
                this.ParameterStore.SetPatternSelectionType(OperatingConditionGrid.GetCellValue<int?>(e));
                // Pattern selection type is read from the cell as int? and either stored or
                // reverted like the drive type.
                return;
            }

            // 値の範囲外の場合は、値を元の値に戻す
            OperatingConditionGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetPatternSelectionType());
        }

        /// <summary>
        /// 調整コンスト切替設定変更
        /// </summary>
        /// <param name="e">イベント衝き値</param>
        private void SetAdjustmentValue(RowColEventArgs e)
        {
            // 値の範囲内か
            if (OperatingConditionGrid.IsWithinRange(e))
            {
                // C1FlexGrid から値を取得してパラメータストアに設定
                this.ParameterStore.SetConstProgSwitching(OperatingConditionGrid.GetCellValue<int?>(e));
                // The adjustment const switching value is an int? and follows the same
                // store-or-revert rule.
                return;
            }

            // 値の範囲外の場合は、値を元の値に戻す
            OperatingConditionGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetConstProgSwitching());
        }

        /// <summary>
        /// パワースイッチを入れたとき設定変更
        /// </summary>
        /// <param name="e">イベント衝き値</param>
        private void SetRecoveryValue(RowColEventArgs e)
        {
            // 値の範囲内か
            if (OperatingConditionGrid.IsWithinRange(e))
            {
                // C1FlexGrid から値を取得してパラメータストアに設定
                this.ParameterStore.SetActionWhenThePowerSwitchIsTurnedOn(OperatingConditionGrid.GetCellValue<int?>(e));
                // The power-on action is an int? and follows the same store-or-revert rule.
                return;
            }

            // 値の範囲外の場合は、値を元の値に戻す
            OperatingConditionGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetActionWhenThePowerSwitchIsTurnedOn());
        }

        /// <summary>
        /// CH2-CH1*切り替えスイッチ操作条件設定編集完了時
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント衝き値</param>
        private void CHSwitchGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // 設定点
            if (e.Row == 1)
            {
                // Rows 1 to 8 map to the switch settings. Rows 1, 2, 6 and 8 hold float values,
                // the others int values, matching the GetCellValue types in each setter.
                SetPointValue(e);
                return;
            }

            // デッドバンド
            if (e.Row == 2)
            {
                SetDeadBandValue(e);
                return;
            }

            // 切替方法
            if (e.Row == 3)
            {
                SetMethodValue(e);
                return;
            }

            // PV起動設定
            if (e.Row == 4)
            {
                SetPVStartValue(e);
                return;
            }

            // 切替バンプレス
            if (e.Row == 5)
            {
                SetChangeBumplessValue(e);
                return;
            }

            // PV変化量制限
            if (e.Row == 6)
            {
                SetVariationLimitValue(e);
                return;
            }

            // 異常時の操作
            if (e.Row == 7)
            {
                SetErrOperationValue(e);
                return;
            }

            // 異常判定範囲
            if (e.Row == 8)
            {
                SetErrRangeValue(e);
                return;
            }
        }

        /// <summary>
        /// 設定点対象
        /// </summary>
        /// <param name="e">イベント衝き値</param>
        private void SetPointValue(RowColEventArgs e)
        {
            // 値の範囲内か
            if (CHSwitchGrid.IsWithinRange(e))
            {
                // C1FlexGrid から値を取得してパラメータストアに設定
                this.ParameterStore.Set2InputsChangeChangeSV(CHSwitchGrid.GetCellValue<float?>(e));
                // The set point is read as float? and stored, or reverted when outside the limits
                // from SetSettingPointRange.
                return;
            }

            // 値の範囲外の場合は、値を元の値に戻す
            CHSwitchGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.Get2InputsChangeChangeSV());
        }

        /// <summary>
        /// デッドバンド設定変更
        /// </summary>
        /// <param name="e">イベント衝き値</param>
        private void SetDeadBandValue(RowColEventArgs e)
        {
            // 値の範囲内か
            if (CHSwitchGrid.IsWithinRange(e))
            {
                // C1FlexGrid から値を取得してパラメータストアに設定
                this.ParameterStore.Set2InputsChangeDedBand(CHSwitchGrid.GetCellValue<float?>(e));
                // The dead band is a float? whose limits come from SetSwichingDeadBandRange.
                return;
            }

            // 値の範囲外の場合は、値を元の値に戻す
            CHSwitchGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.Get2InputsChangeDedBand());
        }

        /// <summary>
        /// 切替方法設定変更
        /// </summary>
        /// <param name="e">イベント衝き値</param>
        private void SetMethodValue(RowColEventArgs e)
        {
            // 値の範囲内か
            if (CHSwitchGrid.IsWithinRange(e))
            {
                // C1FlexGrid から値を取得してパラメータストアに設定
                this.ParameterStore.Set2InputsChangeInputChangeType(CHSwitchGrid.GetCellValue<int?>(e));
                // The switching method is an int? and is stored or reverted like the other rows.
                return;
            }

            // 値の範囲外の場合は、値を元の値に戻す
            CHSwitchGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.Get2InputsChangeInputChangeType());
        }

        /// <summary>
        /// PV起動設定変更
        /// </summary>
        /// <param name="e">イベント衝き値</param>
        private void SetPVStartValue(RowColEventArgs e)
        {
            // 値の範囲内か
            if (CHSwitchGrid.IsWithinRange(e))
            {
                // C1FlexGrid から値を取得してパラメータストアに設定
                this.ParameterStore.Set2InputsChangePVStart(CHSwitchGrid.GetCellValue<int?>(e));
                // The PV start setting is an int? and follows the same store-or-revert rule.
                return;
            }

            // 値の範囲外の場合は、値を元の値に戻す
            CHSwitchGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.Get2InputsChangePVStart());
        }

        /// <summary>
        /// 切替バンプレス設定変更
        /// </summary>
        /// <param name="e">イベント衝き値</param>
        private void SetChangeBumplessValue(RowColEventArgs e)
        {
            // 値の範囲内か
            if (CHSwitchGrid.IsWithinRange(e))
            {
                // C1FlexGrid から値を取得してパラメータストアに設定
                this.ParameterStore.Set2InputsChangeBumpless(CHSwitchGrid.GetCellValue<int?>(e));
                // Bumpless switching is an int? and follows the same store-or-revert rule.
                return;
            }

            // 値の範囲外の場合は、値を元の値に戻す
            CHSwitchGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.Get2InputsChangeBumpless());
        }

        /// <summary>
        /// PV変化量制設定定変更
        /// </summary>
        /// <param name="e">イベント衝き値</param>
        private void SetVariationLimitValue(RowColEventArgs e)
        {
            // 値の範囲内か
            if (CHSwitchGrid.IsWithinRange(e))
            {
                // C1FlexGrid から値を取得してパラメータストアに設定
                this.ParameterStore.Set2InputsChangePVVariationLimit(CHSwitchGrid.GetCellValue<float?>(e));
                // The PV variation limit is a float? whose limits come from
                // SetSwichingVariationLimitRange.
                return;
            }

            // 値の範囲外の場合は、値を元の値に戻す
            CHSwitchGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.Get2InputsChangePVVariationLimit());
        }

        /// <summary>
        /// 異常時の操作設定変更
        /// </summary>
        /// <param name="e">イベント衝き値</param>
        private void SetErrOperationValue(RowColEventArgs e)
        {
            // 値の範囲内か
            if (CHSwitchGrid.IsWithinRange(e))
            {
                // C1FlexGrid から値を取得してパラメータストアに設定
                this.ParameterStore.Set2InputsChangeActionInError(CHSwitchGrid.GetCellValue<int?>(e));
                // The error-time action is an int? and follows the same store-or-revert rule.
                return;
            }

            // 値の範囲外の場合は、値を元の値に戻す
            CHSwitchGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.Get2InputsChangeActionInError());
        }

        /// <summary>
        /// 異常判定範囲設定変更
        /// </summary>
        /// <param name="e">イベント衝き値</param>
        private void SetErrRangeValue(RowColEventArgs e)
        {
            // 値の範囲内か
            if (CHSwitchGrid.IsWithinRange(e))
            {
                // C1FlexGrid から値を取得してパラメータストアに設定
                this.ParameterStore.Set2InputsChangeRangeOfError(CHSwitchGrid.GetCellValue<float?>(e));
                // The error range is a float? whose limits come from SetSwichingRangeOfErrorRange.
                return;
            }

            // 値の範囲外の場合は、値を元の値に戻す
            CHSwitchGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.Get2InputsChangeRangeOfError());
        }
        #endregion

        #region 内部関数(制御条件設定-スイッチ操作条件設定)
        /// <summary>
        /// 設定点の範囲を設定
        /// </summary>
        private void SetSettingPointRange()
        {
            // 設定の小数点桁数の取得
            var dot = this.ParameterStore.ToDecimalContxt(SelectedDeviceType).TwoInputsChangeChangeSV;
            // Row 1's editor gets the decimal places for the selected device type and limits that
            // span both inputs' scaling ranges.
            var editor = CHSwitchGrid.Rows[1].GetEditor<SingleCellEditor>();

            // 桁数情報
            editor.SetDecimalPlacesWith(dot);

            // 最小値と最大値の範囲を作成
            editor.SetLimitWith(GetSettingPointMin(), GetSettingPointMax());
            
            // フォーマット情報
            CHSwitchGrid.Rows[1].SetFormatWith(dot.ToDecimalFormat());
        }

        /// <summary>
        /// 設定点の最小値を取得
        /// </summary>
        /// <returns>設定点の最小値</returns>
        private float GetSettingPointMin()
        {
            // PVスケーリング下限
            var scaleMin1 = this.ParameterStore.GetLinearScaleMin(1);

            // CPVスケーリング下限
            var scaleMin2 = this.ParameterStore.GetLinearScaleMin(2);
            
            // With no lower limit stored for either input, −9999 is used.
            if (scaleMin1 == null && scaleMin2 == null)
            {
                return -9999;
            }

            // When only one input has a lower limit, that input's limit is used.
            if (scaleMin1 == null)
            {
                return scaleMin2.Value;
            }

            if (scaleMin2 == null)
            {
                return scaleMin1.Value;
            }

            // When both inputs have a lower limit, the smaller is taken; for example, −50 and 0
            // give −50, so the set point can reach the lower of the two ranges.
            return scaleMin1.Value < scaleMin2.Value ? scaleMin1.Value : scaleMin2.Value;
        }

        /// <summary>
        /// 設定点の最大値を取得
        /// </summary>
        /// <returns>設定点の最大値</returns>
        private float GetSettingPointMax()
        {
            // PVスケーリング上限
            var scaleMax1 = this.ParameterStore.GetLinearScaleMax(1);

            // CPVスケーリング上限
            var scaleMax2 = this.ParameterStore.GetLinearScaleMax(2);

            // With no upper limit stored for either input, 9999 is used.
            if (scaleMax1 == null && scaleMax2 == null)
            {
                return 9999;
            }

            if (scaleMax1 == null)
            {
                return scaleMax2.Value;
            }

            if (scaleMax2 == null)
            {
                return scaleMax1.Value;
            }

            // When both inputs have an upper limit, the larger is taken; for example, 1000 and
            // 1372 give 1372, so together with the minimum the set point covers both scales.
            return scaleMax1.Value > scaleMax2.Value ? scaleMax1.Value : scaleMax2.Value;
        }

        /// <summary>
        /// デッドバンドの範囲を設定
        /// </summary>
        private void SetSwichingDeadBandRange()
        {
            // デッドバンドの小数点桁数
            var dot = this.ParameterStore.ToDecimalContxt(SelectedDeviceType).TwoInputsChangeDedBand;
            // The dead band occupies row 2, and its editor and display format follow the decimal
            // places stored for the device type.
            var editor = CHSwitchGrid.Rows[2].GetEditor<SingleCellEditor>();

            // 桁数情報
            editor.SetDecimalPlacesWith(dot);

            // 最小値と最大値を取得
            var mindPace = 1f / (float)Math.Pow(10, dot);
            var min = 0f * mindPace;
            var max = 99999f * mindPace;

            // 最小値と最大値を作成
            editor.SetLimitWith(min, max);
            
            // フォーマット情報
            CHSwitchGrid.Rows[2].SetFormatWith(dot.ToDecimalFormat());
        }

        /// <summary>
        /// PV変化量制限の範囲を設定
        /// </summary>
        private void SetSwichingVariationLimitRange()
        {
            // PV変化量制限の小数点桁数
            var dot = this.ParameterStore.ToDecimalContxt(SelectedDeviceType).TwoInputsChangePVVariationLimit;
            // The PV variation limit occupies row 6.
            var editor = CHSwitchGrid.Rows[6].GetEditor<SingleCellEditor>();

            // 桁数情報
            editor.SetDecimalPlacesWith(dot);

            // 最小値と最大値を取得
            var mindPace = 1f / (float)Math.Pow(10, dot);
            // Unlike the dead band, the minimum is one unit rather than zero. For example, dot = 2
            // gives 0.01 to about 99.99.
            var min = 1f * mindPace;
            var max = 9999f * mindPace;

            // 最小値と最大値を作成
            editor.SetLimitWith(min, max);
            
            // フォーマット情報
            CHSwitchGrid.Rows[6].SetFormatWith(dot.ToDecimalFormat());
        }

        /// <summary>
        /// 異常判定範囲の範囲を設定
        /// </summary>
        private void SetSwichingRangeOfErrorRange()
        {
            // 異常判定範囲の小数点桁数
            var dot = this.ParameterStore.ToDecimalContxt(SelectedDeviceType).TwoInputsChangeRangeOfError;
            // The error range occupies row 8 and uses the same 0 to 99999-unit span as the dead
            // band.
            var editor = CHSwitchGrid.Rows[8].GetEditor<SingleCellEditor>();

            // 桁数情報
            editor.SetDecimalPlacesWith(dot);

            // 最小値と最大値を取得
            var mindPace = 1f / (float)Math.Pow(10, dot);
            // For example, dot = 0 gives 0 to 99999, and dot = 1 gives 0 to about 9999.9.
            var min = 0f * mindPace;
            var max = 99999f * mindPace;

            // 最小値と最大値を作成
            editor.SetLimitWith(min, max);
            
            // フォーマット情報
            CHSwitchGrid.Rows[8].SetFormatWith(dot.ToDecimalFormat());
        }
        #endregion

        #region 内部関数(制御条件設定-PIDパターン設定)
        /// <summary>
        /// 表示値編集時のダウンキー押下時
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント衝き値</param>
        private void PidGrid_StartEdit(object sender, RowColEventArgs e)
        {
            //動作保障値、プリセットパワーと機能無し時の計算結果欄は、編集のキー押下操作を行わないため除外する
            if (e.Row <= 1)
            {
                return;
            }

            // Row 9 separates the step rows 2 to 8 from the zone rows 10 to 17 that
            // PidGrid_AfterEdit handles, so it is skipped along with rows 0 and 1 and columns 0
            // and 1.
            if (e.Row == 9)
            {
                return;
            }

            if (e.Col <= 1)
            {
                return;
            }

            //セル単位で編集操作を制御する
            (sender as PIDGrid).InvalidateCellsOperation(e);
        }

        /// <summary>
        /// PIDパターングリッド編集完了時
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント衝き値</param>
        private void PidGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            //列単位のパターン番号
            var pattern = 1;

            //列単位とステップ番号
            var columnStep = e.Col - 1;

            //列が動作保障値からProgStep2はPIDパターン2を指すため、参照部分を変更する
            if (e.Col >= 10)
            {
                // Columns from 10 upward belong to PID pattern 2, and subtracting 8 restarts their
                // step count. For example, column 3 gives pattern 1 step 2, column 10 gives
                // pattern 2 step 1, and column 12 gives pattern 2 step 3.
                pattern = 2;
                columnStep -= 8;
            }

            // PID比例値
            if (e.Row == 2)
            {
                // Rows 2 to 8 hold step PID values, each routed with the pattern and step computed
                // above.
                SetStepPValue(e, pattern, columnStep);
                return;
            }

            // PID積分値
            if (e.Row == 3)
            {
                SetStepIValue(e, pattern, columnStep);
                return;
            }

            // PID微分値
            if (e.Row == 4)
            {
                SetStepDValue(e, pattern, columnStep);
                return;
            }

            //上限リセット幅
            if (e.Row == 5)
            {
                SetStepARWHValue(e, pattern, columnStep);
                return;
            }

            //下限リセット幅
            if (e.Row == 6)
            {
                SetStepARWLValue(e, pattern, columnStep);
                return;
            }

            //不感帯
            if (e.Row == 7)
            {
                SetStepDeadBandValue(e, pattern, columnStep);

                //動作保証値の位置変更時はカスケード設定な画面の値を更新する。
                if (e.Col != 10)
                {
                    // Only column 10, which is pattern 2 step 1, is also shown on the cascade
                    // screen, so other columns stop here.
                    return;
                }
                // Row 6, column 2 of the cascade grid is refilled from the stored value, so both
                // screens show the same dead band.
                HCCascadeGrid.SetDataWith(6, 2, this.ParameterStore.GetStepPIDDeadBand(2,1));
                return;
            }

            //プリセットパワー
            if (e.Row == 8)
            {
                SetStepPresetValue(e, pattern, columnStep);
                return;
            }

            // SV値
            if (e.Row == 10)
            {
                // 制御ゾーンSVの設定値
                SetPIDZoneSVValue(e, pattern, columnStep);

                // 制御ゾーンSVの範囲設定
                SetPIDZoneSVRange();

                // 前後のSVの範囲制限
                SetATPresentSVRange(6);
                // The range limits tied to the zone SV are rebuilt for both arguments, 6 and 12,
                // after every zone SV edit.
                SetATPresentSVRange(12);
                return;
            }

            // 比例値
            if (e.Row == 11)
            {
                // Rows 11 to 17 hold the zone PID values and use the same pattern and step routing
                // as the step rows.
                SetZonePValue(e, pattern, columnStep);
                return;
            }

            // 積分値
            if (e.Row == 12)
            {
                SetZoneIValue(e, pattern, columnStep);
                return;
            }

            // 微分値 
            if (e.Row == 13)
            {
                SetZoneDValue(e, pattern, columnStep);
                return;
            }

            // 上限リセット幅
            if (e.Row == 14)
            {
                SetZoneARWHValue(e, pattern, columnStep);
                return;
            }

            // 下限リセット幅
            if (e.Row == 15)
            {
                SetZoneARWLValue(e, pattern, columnStep);
                return;
            }

            // 不感帯
            if (e.Row == 16)
            {
                // The zone dead band, unlike the step dead band in row 7, does not update the
                // cascade grid.
                SetZoneDeadBandValue(e, pattern, columnStep);
                return;
            }

            // プリセットパワー
            if (e.Row == 17)
            {
                // Row 17 is the last one handled. Edits in rows 0, 1, 9 or beyond 17 fall through
                // without storing anything.
                SetZonePresetValue(e, pattern, columnStep);
                return;
            }
        }
        #endregion
    }
}
