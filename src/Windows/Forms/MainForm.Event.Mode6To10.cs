/*
 * These handlers keep the form's grids (time signal, compensation, mass flow, transmission, DI,
 * linearize) in step with ParameterStore. Each AfterEdit handler picks a setter by row or column.
 * That setter writes the edited cell into the store when IsWithinRange accepts the edit, and
 * otherwise writes the stored value back over the cell. Time values go through SimpleTimeParser in
 * a unit derived from the store's time setting. When that unit changes, the SetChanged methods
 * convert the stored values, redisplay them and then install new editors. The remaining methods
 * set editors, limits, formats and styles from store values and the selected device type.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MileNix;
using MileNix.Linq;
using MileNix.C1Grid;
using MileNix.C1Grid.DataMap;
using C1.Win.C1FlexGrid;

namespace MileNix.Windows.Forms {
	/// <summary>
	/// メインフォーム
	/// </summary>
	public partial class MainForm : Form {
		/// <summary>
		/// タイムシグナル入力設定の値が変更されたときに実行する処理
		/// </summary>
		/// <param name="sender">イベントの発生源</param>
		/// <param name="e">イベントのデータ</param>
		private void TimeSignalGrid_AfterEdit(Object sender, RowColEventArgs e) {
			// The grid row is passed on as the setting number, so row N edits time-signal setting
			// N; edits in any column other than 1 or 2 are ignored.
			Int32 row = e.Row;
			switch (e.Col) {
				case 1: this.SetTSOnValue(e, row); break;
				case 2: this.SetTSOffValue(e, row); break;
			}
		}
		/// <summary>
		/// オンパルス幅が変更された時に実行する処理
		/// </summary>
		/// <param name="e">イベントのデータ</param>
		/// <param name="num">設定番号</param>
		private void SetTSOnValue(C1.Win.C1FlexGrid.RowColEventArgs e, Int32 num) {
			var parser = new SimpleTimeParser();
			// The unit is read on every edit, so what the user types is parsed in whatever time
			// setting is current.
			TimeUnit timeUnit = this.ParameterStore.GetTimeSetaType().ToTimeUnit();
			// タイムシグナルグリッドの変更セルの値の取得
			if (this.TimeSignalGrid.IsWithinRange(e)) {
				// 単位フォーマットの分解と数値への変換
				String strTime = this.TimeSignalGrid.GetCellValue<String>(e);
				Int32 time;
				// When parsing fails, time is left as the parser's out default and the store
				// keeps its previous value.
				if (parser.TryParse(strTime, timeUnit, out time)) {
					this.ParameterStore.SetTSOnTime(num, time);
				}
				// Writing the formatted text back normalizes what was typed into the unit's
				// display format, so the cell shows how the value is read.
				this.TimeSignalGrid[e.Row, e.Col] = parser.ConvertToString(time, timeUnit);

			} else {
				// For a rejected edit, the stored on-time is formatted in the current unit and
				// written back over the cell, undoing the entry.
				this.ParameterStore
					.GetTSOnTime(num)
					.Pipe(o => parser.ConvertToString(o, timeUnit))
					.Do(o => this.TimeSignalGrid.SetDataWith(e.Row, e.Col, o));
			}
		}
		/// <summary>
		/// オフパルス幅が変更された時に実行する処理
		/// </summary>
		/// <param name="e">イベントのデータ</param>
		/// <param name="num">設定番号</param>
		private void SetTSOffValue(C1.Win.C1FlexGrid.RowColEventArgs e, Int32 num) {
			// Mirrors SetTSOnValue, but reads and writes the off-pulse time of the same setting
			// number.
			var parser = new SimpleTimeParser();
			TimeUnit timeUnit = this.ParameterStore.GetTimeSetaType().ToTimeUnit();
			// タイムシグナルグリッドの変更セルの値の取得
			if (this.TimeSignalGrid.IsWithinRange(e)) {
				// 単位フォーマットの分解と数値への変換
				String strTime = this.TimeSignalGrid.GetCellValue<String>(e);
				Int32 time;
				// As with the on-time, a failed parse leaves the stored off-time as it was.
				if (parser.TryParse(strTime, timeUnit, out time)) {
					this.ParameterStore.SetTSOffTime(num, time);
				}
				this.TimeSignalGrid[e.Row, e.Col] = parser.ConvertToString(time, timeUnit);

			} else {
				this.ParameterStore
					.GetTSOffTime(num)
					.Pipe(o => parser.ConvertToString(o, timeUnit))
					.Do(o => this.TimeSignalGrid.SetDataWith(e.Row, e.Col, o));
			}
		}
		/// <summary>
		/// タイムシグナルグリッドのテキストエディタとデータマップを設定する
		/// </summary>
		private void SetTSEditorAndDataMap() {
			// With no time setting stored, the method returns early and the columns keep whatever
			// editors they already had.
			var timeSetaKind = this.ParameterStore.GetTimeSetaType();
			if (!timeSetaKind.HasValue) {
				return;
			}
			TimeUnit timeUnit = timeSetaKind.Value.ToTimeUnit();
			var map = new SimpleTimeDataMap();
			map.TimeUnit = timeUnit;
			// Range(1, 2) yields columns 1 and 2, the on-time and off-time columns; each gets its
			// own editor bound to the same unit.
			Sequence.ForEach(Enumerable.Range(1, 2),
				o => this.TimeSignalGrid.Cols[o].SetEditorWith(new C1Grid.Editor.SimpleTimeTextEditor(timeUnit))
			);
		}
		/// <summary>
		/// 時間単位を保存されている時間情報を、設定されいてる単位に変換して
		/// </summary>
		/// <param name="timeUnit">時間単位</param>
		private void SetChangedTSData(TimeUnit timeUnit) {
			var parser = new SimpleTimeParser();
			// Settings 1 through 30 are converted, and each setting is shown on the grid row with
			// the same number.
			Sequence.ForEach(Enumerable.Range(1, 30).Select(o => new { Num = o, Row = o }),
				o => {
					// A setting with no stored on-time is skipped, so its cell is left as it is.
					Int32? tsOntime = this.ParameterStore.GetTSOnTime(o.Num);
					if (tsOntime.HasValue) {
						// The stored number is converted for the new unit, and the converted value
						// goes to the store before the grid, so both end up holding the same
						// converted time.
						Int32 changedOnVal = timeUnit.GetChangedSimpleTimeValue(tsOntime.Value);
						this.ParameterStore.SetTSOnTime(o.Num, changedOnVal);
						this.TimeSignalGrid.SetDataWith(o.Row, 1, parser.ConvertToString(changedOnVal, timeUnit));
					}
					Int32? tsOfftime = this.ParameterStore.GetTSOffTime(o.Num);
					if (tsOfftime.HasValue) {
						Int32 changedOffVal = timeUnit.GetChangedSimpleTimeValue(tsOfftime.Value);
						this.ParameterStore.SetTSOffTime(o.Num, changedOffVal);
						this.TimeSignalGrid.SetDataWith(o.Row, 2, parser.ConvertToString(changedOffVal, timeUnit));
					}
				}
			);
			// The editors are rebuilt only after the conversion, so later edits are parsed in the
			// new unit.
			this.SetTSEditorAndDataMap();
		}
		/// <summary>
		/// 補償動作の値が変更されたときに実行する処理
		/// </summary>
		/// <param name="sender">イベントの発生源</param>
		/// <param name="e">イベントのデータ</param>
		private void CompensationGrid_AfterEdit(Object sender, RowColEventArgs e) {
			Int32 row = e.Row;
			// Column 1 holds the guarantee soak value and column 2 the waiting-time alarm; any
			// other column does nothing.
			if (e.Col == 1) { this.SetGuaranteeSoakValue(e, row); return; }
			if (e.Col == 2) { this.SetWaitingTimeAlarmValue(e, row); return; }
		}
		/// <summary>
		/// 保証ソーク時間のが変更されたときに実行する処理
		/// </summary>
		/// <param name="e">イベントのデータ</param>
		/// <param name="num">設定番号</param>
		private void SetGuaranteeSoakValue(C1.Win.C1FlexGrid.RowColEventArgs e, Int32 num) {
			if (this.CompensationGrid.IsWithinRange(e)) {
				// No text parsing happens here; the cell's value is read as a nullable Single and
				// stored unchanged.
				this.ParameterStore.SetGuaranteeSoak(num, this.CompensationGrid.GetCellValue<Single?>(e));
			}else{
				// A rejected edit is replaced by the value already in the store for this setting.
				this.CompensationGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetGuaranteeSoak(num));
			}
		}
		/// <summary>
		/// 待機タイムアラームが変更された時に実行する処理
		/// </summary>
		/// <param name="e">イベントのデータ</param>
		/// <param name="num">設定番号</param>
		private void SetWaitingTimeAlarmValue(C1.Win.C1FlexGrid.RowColEventArgs e, Int32 num) {
			// Follows the same parse, store and reformat path as the time-signal setters, but
			// targets the waiting-time alarm of the given setting.
			var parser = new SimpleTimeParser();
			TimeUnit timeUnit = this.ParameterStore.GetTimeSetaType().ToTimeUnit();
			// 補償動作グリッドの値の取得
			if (this.CompensationGrid.IsWithinRange(e)) {
				// 単位フォーマットの分解と数値への変換
				String strTime = this.CompensationGrid.GetCellValue<String>(e);
				Int32 time;
				// A failed parse leaves the stored alarm unchanged while the cell is still
				// reformatted from time below.
				if (parser.TryParse(strTime, timeUnit, out time)) {
					this.ParameterStore.SetWaitingTimeAlarm(num, time);
				}
				// グリッドに表示させるフォーマットに設定
				this.CompensationGrid[e.Row, e.Col] = parser.ConvertToString(time, timeUnit);
			}else{
				this.ParameterStore
					.GetWaitingTimeAlarm(num)
					.Pipe(o => parser.ConvertToString(o, timeUnit))
					.Do(o => this.CompensationGrid.SetDataWith(e.Row, e.Col, o));
			}
		}
		/// <summary>
		/// 保証ソーク時間の範囲の設定
		/// </summary>
		/// <param name="col">列</param>
		private void SetGuaranteeSoakRange(Int32 col) {
			// The editor is fetched before the decimal-point check but is changed only when a
			// decimal point is stored.
			SingleCellEditor edit = this.CompensationGrid.Cols[col].GetEditor<SingleCellEditor>();
			Int32? decimalPoint = this.ParameterStore.GetLinearScaleDecimalPoint();
			// Without a stored decimal point, the editor's places, limits and the column format
			// all stay unchanged.
			if (!decimalPoint.HasValue) {
				return;
			}
			edit.SetDecimalPlacesWith(decimalPoint.Value);
			// 小数点からの有効範囲
			Single decimalValidRange = 1.0f / (Single)Math.Pow(10, decimalPoint.Value);
			// The limits are the integers 1 to 99999 scaled by the decimal places. For example,
			// with decimalPoint 2 the scale is 1/100 = 0.01, so the editor accepts 0.01 to 999.99.
			edit.SetLimitWith(1.0f * decimalValidRange, 99999.0f * decimalValidRange);
			this.CompensationGrid.Cols[col].SetFormatWith(decimalPoint.Value.ToDecimalFormat());
		}
		/// <summary>
		/// 待機タイムアラームのデータマップと編集モードを設定する
		/// </summary>
		private void SetWaitAlarmEditorAndDataMap() {
			var timeSetaKind = this.ParameterStore.GetTimeSetaType();
			if (!timeSetaKind.HasValue) {
				return;
			}
			TimeUnit timeUnit = timeSetaKind.Value.ToTimeUnit();
			var map = new SimpleTimeDataMap();
			map.TimeUnit = timeUnit;
			// Only column 2 of the compensation grid holds times, so only that column gets the
			// time editor.
			this.CompensationGrid.Cols[2].SetEditorWith(new C1Grid.Editor.SimpleTimeTextEditor(timeUnit));
		}
		/// <summary>
		/// 待機タイムアラーム時間を保存されている時間情報を、設定されいてる単位に変換して
		/// </summary>
		/// <param name="timeUnit">時間単位</param>
		private void SetChangedWaitAlarmData(TimeUnit timeUnit) {
			var parser = new SimpleTimeParser();
			// Waiting-time alarms exist for settings 1 through 8, each on the grid row with the
			// same number.
			Sequence.ForEach(Enumerable.Range(1, 8).Select(o => new { Num = o, Row = o }),
				o => {
					Int32? waitAlarm = this.ParameterStore.GetWaitingTimeAlarm(o.Num);
					if (!waitAlarm.HasValue) {
						// The return is inside the lambda, so it skips only this setting; the loop
						// carries on with the next one.
						return;
					}
					Int32 changedWaitVal = timeUnit.GetChangedSimpleTimeValue(waitAlarm.Value);
					this.ParameterStore.SetWaitingTimeAlarm(o.Num, changedWaitVal);
					this.CompensationGrid.SetDataWith(o.Row, 2, parser.ConvertToString(changedWaitVal, timeUnit));
				}
			);
			// As with the time signals, the editor is replaced after conversion so that new input
			// uses the new unit.
			this.SetWaitAlarmEditorAndDataMap();
		}
		/// <summary>
		/// 質量流量の値が変更されたときに実行する処理
		/// </summary>
		/// <param name="sender">イベントの発生源</param>
		/// <param name="e">イベントのデータ</param>
		private void MassFlowGrid_AfterEdit(Object sender, RowColEventArgs e) {
			Int32 row = e.Row;
			// Column 1 holds the mass-flow set value; edits in any other column are ignored.
			if (e.Col == 1) { this.SetMassFlowSvValue(e, row); return; }
		}
		/// <summary>
		/// 設定値が変更された時に実行する処理
		/// </summary>
		/// <param name="e">イベントのデータ</param>
		/// <param name="num">設定番号</param>
		private void SetMassFlowSvValue(C1.Win.C1FlexGrid.RowColEventArgs e, Int32 num) {
			if (this.MassFlowGrid.IsWithinRange(e)) {
				this.ParameterStore.SetMassFlowSv(num, this.MassFlowGrid.GetCellValue<Single?>(e));
			}else{
				this.MassFlowGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetMassFlowSv(num));
			}
		}
		/// <summary>
		/// トランスミッションの編集開始時に実行する処理
		/// </summary>
		/// <param name="sender">イベント発生源</param>
		/// <param name="e">イベントのデータ</param>
		private void TransmissionGrid_StartEdit(Object sender, RowColEventArgs e) {
			// Edits that start in the header row or header column (index 0 or less) pass through
			// untouched; only data cells reach InvalidateCellsOperation.
			if (e.Row <= 0) { return; }
			if (e.Col <= 0) { return; }
			(sender as TransmissionGrid).InvalidateCellsOperation(e);
		}
		/// <summary>
		/// トランスミッションの値が変更されたときに実行する処理
		/// </summary>
		/// <param name="sender">イベントの発生源</param>
		/// <param name="e">イベントのデータ</param>
		private void TransmissionGrid_AfterEdit(Object sender, RowColEventArgs e) {
			// Column 1 is channel 1, and every other column is treated as channel 2.
			Int32 ch = e.Col == 1 ? 1 : 2;
			if (1 == e.Row) {
				// Row 1 holds the output kind. After it is stored, editability and both scale rows
				// are refreshed, so the max and min cells follow the new kind.
				this.SetTransmissionTypeValue(e, ch);
				this.SetTransmissionEditable(ch);
				String styleMaxName = ch == 1 ? "MaxCh1" : "MaxCh2";
				String styleMinName = ch == 1 ? "MinCh1" : "MinCh2";
				// Rows 2 and 3 hold the scale maximum and minimum. Their decimal places and limits
				// are reapplied under the channel's styles.
				this.SetTransmissionScaleRange(ch, 2, styleMaxName);
				this.SetTransmissionScaleRange(ch, 3, styleMinName);
			} else if (2 == e.Row) {
				this.SetTransmissionMaxValue(e, ch);
			} else if (3 == e.Row) {
				this.SetTransmissionMinValue(e, ch);
			}
		}
		/// <summary>
		/// アナログ出力形式の値が変更された時に実行する処理
		/// </summary>
		/// <param name="e">イベントのデータ</param>
		/// <param name="ch">チャンネル</param>
		private void SetTransmissionTypeValue(C1.Win.C1FlexGrid.RowColEventArgs e, Int32 ch) {
			if (this.TransmissionGrid.IsWithinRange(e)) {
				// The kind is read as a nullable Int32, which is the value behind the data-map
				// entry chosen in the cell.
				this.ParameterStore.SetAnalogTransmissionKind(ch, this.TransmissionGrid.GetCellValue<Int32?>(e));
			}else{
				this.TransmissionGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetAnalogTransmissionKind(ch));
			}
		}
		/// <summary>
		/// アナログトランスミッションの出力最大時の値が変更された時に実行する処理
		/// </summary>
		/// <param name="e">イベントのデータ</param>
		/// <param name="ch">チャンネル</param>
		private void SetTransmissionMaxValue(C1.Win.C1FlexGrid.RowColEventArgs e, Int32 ch) {
			if (TransmissionGrid.IsWithinRange(e)) {
				this.ParameterStore.SetTransMissionScaleMax(ch, TransmissionGrid.GetCellValue<Single?>(e));
			} else {
				this.TransmissionGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetTransMissionScaleMax(ch));
			}
		}
		/// <summary>
		/// アナログトランスミッションの出力最小時の値が変更された時に実行する処理
		/// </summary>
		/// <param name="e">イベントのデータ</param>
		/// <param name="ch">チャンネル</param>
		private void SetTransmissionMinValue(C1.Win.C1FlexGrid.RowColEventArgs e, Int32 ch) {
			if (TransmissionGrid.IsWithinRange(e)) {
				this.ParameterStore.SetTransMissionScaleMin(ch, TransmissionGrid.GetCellValue<Single?>(e));
			} else {
				this.TransmissionGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetTransMissionScaleMin(ch));
			}
		}
		/// <summary>
		/// アナログトランスミッション形式のスタイル設定
		/// </summary>
		/// <param name="styleName">スタイル名</param>
		private void SetTransmissionKindStyle(String styleName, Int32 col) {
			// The data map is built for the selected device type, so the offered output kinds
			// depend on the device. The style is then applied to row 1 of the given column.
			this.TransmissionGrid.Styles[styleName].SetDataMapWith(new TransmissionTypeDataMap().BuildWith(this.SelectedDeviceType));
			this.TransmissionGrid.SetCellStyleWith(1, col, styleName);
		}
		/// <summary>
		/// 選択されている出力形式から編集出来る状態を設定する
		/// </summary>
		private void SetTransmissionEditable(Int32 ch) {
			Int32? kind = this.ParameterStore.GetAnalogTransmissionKind(ch);
			// With no stored kind, the styles and cells are left as they are.
			if (!kind.HasValue) {
				return;
			}
			String styleMaxName = ch == 1 ? "MaxCh1" : "MaxCh2";
			String styleMinName = ch == 1 ? "MinCh1" : "MinCh2";
			Int32 col = ch == 1 ? 1 : 2;
			// Both backgrounds are reset to the window color first, so that changing away from
			// None clears the invalid coloring.
			this.TransmissionGrid.Styles[styleMaxName].SetBackColorWith(System.Drawing.SystemColors.Window);
			this.TransmissionGrid.Styles[styleMinName].SetBackColorWith(System.Drawing.SystemColors.Window);
			// Only the None kind marks the max and min cells with the invalid background.
			if (kind.Value.ToTransmissionType() == TransmissionType.None) {
				this.TransmissionGrid.Styles[styleMaxName].SetInvalidBackColorWith();
				this.TransmissionGrid.Styles[styleMinName].SetInvalidBackColorWith();
			}
			// The refreshed styles are applied to rows 2 and 3 of the channel's column.
			this.TransmissionGrid.SetCellStyleWith(2, col, styleMaxName)
				.SetCellStyleWith(3, col, styleMinName);
		}
		/// <summary>
		/// トランスミッションの出力範囲のデータマップと編集モードを設定する
		/// </summary>
		private void SetTransmissionScale() {
			this.SetTransmissionScaleRange(1, 2, "MaxCh1");
			this.SetTransmissionScaleRange(1, 3, "MinCh1");
			this.SetTransmissionScaleRange(2, 2, "MaxCh2");
			this.SetTransmissionScaleRange(2, 3, "MinCh2");
		}
		/// <summary>
		/// トランスミッションの出力範囲の値を設定する
		/// </summary>
		/// <param name="ch">チャンネル</param>
		/// <param name="row">行</param>
		/// <param name="styleName">スタイル名</param>
		private void SetTransmissionScaleRange(Int32 ch, Int32 row, String styleName) {
			// The decimal places come from a context built for the selected device type, and can
			// differ by channel.
			var decimalcontext = this.ParameterStore.ToDecimalContxt(this.SelectedDeviceType);
			var decimalPoint = decimalcontext.GetTransmissionScale(ch);
			// For example, with decimalPoint 1 the scale is 0.1, and the limits set below become
			// -9999.9 to 9999.9.
			Single range = 1.0f / (Single)Math.Pow(10, decimalPoint);
			Int32 col = ch == 1 ? 1 : 2;
			// The editor is taken from the cell's current style, so the cell must already carry a
			// style whose editor is a SingleCellEditor.
			SingleCellEditor editor = this.TransmissionGrid.GetCellStyle(row, col).Editor as SingleCellEditor;
			editor.SetDecimalPlacesWith(decimalPoint);
			editor.SetLimitWith(-99999.0f * range, 99999.0f * range);
			this.TransmissionGrid.Styles[styleName].SetFormatWith(decimalPoint.ToDecimalFormat());
			// Assigning the named style to the cell after setting its format makes the new format
			// take effect in the grid.
			this.TransmissionGrid.SetCellStyleWith(row, col, styleName);
		}
		/// <summary>
		/// DIのセルの編集直前に実行する処理
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">編集のデータ</param>
		private void DIGrid_StartEdit(Object sender, RowColEventArgs e) {
			// As with the transmission grid, header-row and header-column edits are ignored.
			if (e.Row <= 0) { return; }
			if (e.Col <= 0) { return; }
			(sender as DIGrid).InvalidateCellsOperation(e);
		}
		/// <summary>
		/// DIのセルの編集が終了したときに実行する処理
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">編集のデータ</param>
		private void DIGrid_AfterEdit(Object sender, RowColEventArgs e) {
			// Rows 1 through 16 map to the DI input of the same number; an edit in any other row
			// stores nothing.
			Sequence.ForEach(Enumerable.Range(1, 16),
				o => { if (e.Row == o) { this.SetDIFunctionAssignmentValue(e, o); } }
			);
		}
		/// <summary>
		/// 機能割り付けの値が変更された時に実行する処理
		/// </summary>
		/// <param name="e">イベントのデータ</param>
		/// <param name="num">設定番号</param>
		private void SetDIFunctionAssignmentValue(C1.Win.C1FlexGrid.RowColEventArgs e, Int32 num) {
			if (this.DIGrid.IsWithinRange(e)) {
				// The stored value is the Int32 behind the chosen function in the cell's data map.
				this.ParameterStore.SetDIFunctionAssignment(num, this.DIGrid.GetCellValue<Int32?>(e));
			}else{
				this.DIGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetDIFunctionAssignment(num));
			}
		}
		/// <summary>
		/// DP3000XP系、DP6000XP系、Batch-DP-2000の無効を保存しておく
		/// </summary>
		private void StoreInvalidOfOtherDP2000G() {
			// Under Type1 drive, inputs 1 to 5 get the level functions; otherwise they get
			// the DPI variants, and input 5 is set to None.
			if (this.DriveSelectBox.SelectedValue.Equals(DriveSelection.Type1)) {
				this.ParameterStore.SetDIFunctionAssignment(1, DIFunction.Run.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(2, DIFunction.Adv.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(3, DIFunction.Reset.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(4, DIFunction.Fast.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(5, DIFunction.None.ToInt32());
			} else {
				this.ParameterStore.SetDIFunctionAssignment(1, DIFunction.RunDPI.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(2, DIFunction.StopDPI.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(3, DIFunction.ResetDPI.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(4, DIFunction.AdvDPI.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(5, DIFunction.None.ToInt32());
			}
		}
		/// <summary>
		/// DP2000G系、DP6000系(DP7000XGA)、DP7000G系、DP※(DPF)
		/// </summary>
		private void StoreInvalidOfDP2000G() {
			// Under Type1 drive, inputs 1 to 5 get the level functions. Both branches put
			// Wait on input 4.
			if (this.DriveSelectBox.SelectedValue.Equals(DriveSelection.Type1)) {
				this.ParameterStore.SetDIFunctionAssignment(1, DIFunction.Run.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(2, DIFunction.Adv.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(3, DIFunction.Reset.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(4, DIFunction.Wait.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(5, DIFunction.Fast.ToInt32());
			} else {
				this.ParameterStore.SetDIFunctionAssignment(1, DIFunction.RunDPI.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(2, DIFunction.StopDPI.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(3, DIFunction.ResetDPI.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(4, DIFunction.Wait.ToInt32());
				this.ParameterStore.SetDIFunctionAssignment(5, DIFunction.AdvDPI.ToInt32());
			}
		}
		/// <summary>
		/// 機能割り付けのスタイル設定
		/// </summary>
		private void SetDIStyle() {
			// Range(6, 11) covers rows 6 through 16. Each row gets its own style, named R6 to R16,
			// carrying a data map built for the selected device type.
			Sequence.ForEach(Enumerable.Range(6, 11),
				o => {
					var styleName = String.Format("R{0}", o);
					this.DIGrid.Styles[styleName].SetDataMapWith(new DIFunctionDataMap().BuildWith(this.SelectedDeviceType));
					this.DIGrid.SetCellStyleWith(o, 1, styleName);
				}
			);
			// Inputs 1 to 5 get fixed assignments, stored and displayed by series; the assignments
			// also depend on the selected drive type.
			if(this.SelectedDeviceType.IsDP2000GSeries()){
				this.StoreInvalidOfDP2000G();
				this.DispInvalidOfDP2000G();
			}else{
				this.StoreInvalidOfOtherDP2000G();
				this.DispInvalidOfOtherDP2000G();
			}
		}
		/// <summary>
		/// チャンネルの線形化グリッドの値入力編集モード切り替え
		/// </summary>
		/// <param name="ch">チャンネル</param>
		private void SetLinearizeEditable(InputRangeContext context, Int32 ch) {
			// Channel 1 uses columns 1 and 2, and channel 2 uses columns 3 and 4.
			Int32 col = ch == 1 ? 1 : 3;
			String styleName = context.LinearizeEditable ? "Valid" : "Invalid";
			// Rows 2 through 21 (20 rows) times the channel's two columns gives 40 cells, all
			// switched to the Valid or Invalid style together.
			Sequence.ForEach(Enumerable.Range(2, 20).SelectMany(o => Enumerable.Range(col, 2), (f, s) => new { Row = f, Col = s }),
				o => this.LinearizeGrid.SetCellStyleWith(o.Row, o.Col, styleName)
			);
		}
		/// <summary>
		/// チャンネルの線形化グリッドの電圧値入力範囲の設定
		/// </summary>
		/// <param name="ch">チャンネル</param>
		private void SetLinearizeVoltRange(InputRangeContext context, Int32 ch) {
			Int32 col = ch == 1 ? 1 : 3;
			SingleCellEditor edit = this.LinearizeGrid.Cols[col].GetEditor<SingleCellEditor>();
			edit.SetDecimalPlacesWith(context.DecimalPoint);
			// The voltage limits are the stored linear range zero and span. Either one falls back
			// to the context's Min or Max when it is not stored.
			Single zero = this.ParameterStore.GetLinearRangeZero(ch) ?? context.Min;
			Single span = this.ParameterStore.GetLinearRangeSpan(ch) ?? context.Max;
			edit.SetLimitWith(zero, span);
			this.LinearizeGrid.Cols[col].SetFormatWith(context.DecimalPoint.ToDecimalFormat());
		}
		/// <summary>
		/// チャンネルの線形化グリッドの入力指示入力範囲の設定
		/// </summary>
		/// <param name="ch">チャンネル</param>
		private void SetLinearizeInstructionRange(InputRangeContext context, Int32 ch) {
			// The instruction values sit in the column right of each channel's voltage column:
			// column 2 for channel 1 and column 4 for channel 2.
			Int32 col = ch == 1 ? 2 : 4;
			SingleCellEditor edit = this.LinearizeGrid.Cols[col].GetEditor<SingleCellEditor>();
			Int32? decimalPoint = this.ParameterStore.GetLinearScaleDecimalPoint();
			if(!decimalPoint.HasValue){
				return;
			}
			edit.SetDecimalPlacesWith(decimalPoint.Value);
			// 小数点からの有効範囲
			Single decimalValidRange = 1.0f / (Single)Math.Pow(10, decimalPoint.Value);
			// With no stored scale limits, the fallback is ±99999 scaled by the decimal places;
			// for example, decimalPoint 3 gives -99.999 to 99.999.
			Single zero = this.ParameterStore.GetLinearScaleMin(ch) ?? (-99999.0f * decimalValidRange);
			Single span = this.ParameterStore.GetLinearScaleMax(ch) ?? (99999.0f * decimalValidRange);
			edit.SetLimitWith(zero, span);
			this.LinearizeGrid.Cols[col].SetFormatWith(decimalPoint.Value.ToDecimalFormat());
		}
		/// <summary>
		/// 入力指針の入力範囲について
		/// </summary>
		/// <param name="ch">チャンネル</param>
		private void SwichDisplayLinearizeVolt(Int32 ch) {
			// With no stored input type, channel 1's ±5 V user range is assumed, so the header shows
			// voltage.
			Int32? input = this.ParameterStore.GetInputType(ch) ?? InputRange.PlusMinus5VUSER1.ToInt32();
			// Only the 0–20 mA user ranges show the current header; every other range shows voltage.
			String nowInputRange = input.Value.ToInputRange() == InputRange.Zero20mAUSER1 || input.Value.ToInputRange() == InputRange.Zero20mAUSER2 ?
				Properties.LinearizeGridCol.Current : Properties.LinearizeGridCol.Voltage;
			// The header text is written to row 1 of the channel's voltage column.
			Int32 col = ch == 1 ? 1 : 3;
			this.LinearizeGrid.SetDataWith(1, col, nowInputRange);
		}
	}
}
