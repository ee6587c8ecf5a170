/*
 * Extension methods that check whether a C1FlexGrid cell's value fits the editor or data map
 * attached to it, plus helpers that format time cells and cancel edits. IsWithinRange reads the
 * cell's data type through GetType and dispatches on it. float? goes to the SingleCellEditor
 * bounds check and string to the two text time editors. Any other type goes to the integer branch,
 * which tries IntCellEditor, IntTextCellEditor, SimpleTimeEditor, StepTimeEditor and then the data
 * map's keys, in that order, and uses the first match. Data type, editor and data map lookups
 * share one precedence: the cell's own style first, then the row, then the column. When no
 * matching editor or map is found, the dispatching methods return false.
 */
namespace MileNix.C1Grid {
    using C1.Win.C1FlexGrid;
    using MileNix.C1Grid.Editor;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public static class ExtensionOfC1Grid {

        /// <summary>
        /// SimpleTimeのText書式を適用します。
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="e">The <see cref="RowColEventArgs"/> instance containing the event data.</param>
        /// <param name="timeUnit">送出時間単位</param>
        public static void SetSimpleTimeFormatData(this C1FlexGrid source, RowColEventArgs e, TimeUnit timeUnit) {
            // The cell is read as a nullable integer time, and a blank cell is left untouched.
            int? timevalue = source.GetCellValue<int?>(e);
            if (!timevalue.HasValue) return;
            // The integer is turned into display text for the given unit, and that text is written
            // back into the same cell.
            string disptext = new SimpleTimeParser().GetDisplayText(timevalue.Value, timeUnit);
            source.SetDataWith(e.Row, e.Col, disptext);
        }

        /// <summary>
        /// StepTimeのText書式を適用します。
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="e">The <see cref="RowColEventArgs"/> instance containing the event data.</param>
        /// <param name="timeUnit">送出時間単位</param>
        public static void SetStepTimeFormatData(this C1FlexGrid source, RowColEventArgs e, TimeUnit timeUnit) {
            // The string already in the cell is written back to the same cell as it is.
            string disptext = source.GetCellValue<string>(e);
            source.SetDataWith(e.Row, e.Col, disptext);
        }

        /// <summary>
        /// 値が範囲内にあるか判定します
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="e">The <see cref="RowColEventArgs"/> instance containing the event data.</param>
        /// <returns>
        /// 範囲内にあれば true
        /// </returns>
        public static bool IsWithinRange(this C1FlexGrid source, RowColEventArgs e) {
            // For example, when a cell's style, row or column declares float?, the value is
            // checked against that SingleCellEditor's Minimum and Maximum; a null type gives
            // false.
            Type value = source.GetType(e);
            if (value.IsNull()) return false;
            if (value == typeof(float?)) return source.IsWithinRangeForSingle(e);
            // String cells are judged only by the text time editors, not by the integer editors or
            // data maps.
            if (value == typeof(string)) return source.IsWithinRangeToString(e);
            //それ以外はその他の判定へ
            return source.IsWithinRangeToInteger(e);
        }

        /// <summary>
        /// string の 値が範囲内にあるか判定します
        /// </summary>
        private static bool IsWithinRangeToString(this C1FlexGrid source, RowColEventArgs e) {
            // Each text time editor judges the raw text itself, and a string cell with any other
            // editor, or with none, gives false.
            string value = source.GetCellValue<string>(e);
            //以下は判定を簡素化させるため、キャストすれば判定できるようにします

            //シンプルタイム
            if (source.GetEditor<SimpleTimeTextEditor>(e).NotNull()) return source.GetEditor<SimpleTimeTextEditor>(e).IsWithinRange(value);
            //ステップタイム
            if (source.GetEditor<StepTimeTextEditor>(e).NotNull()) return source.GetEditor<StepTimeTextEditor>(e).IsWithinRange(value);
            return false;
        }

        /// <summary>
        /// 整数値の 値が範囲内にあるか判定します
        /// </summary>
        private static bool IsWithinRangeToInteger(this C1FlexGrid source, RowColEventArgs e) {
            //以下は判定を簡素化させるため、キャストすれば判定できるようにします
            //IntCellEditor
            if (source.GetEditor<IntCellEditor>(e).NotNull()) return source.IsWithinRangeByIntCellEditor(e);
            //IntTextCellEditor
            if (source.GetEditor<IntTextCellEditor>(e).NotNull()) return source.IsWithinRangeForInt32(e);
            //シンプルタイム
            if (source.GetEditor<SimpleTimeEditor>(e).NotNull()) return source.IsWithinRangeForTime(e);
            //ステップタイム
            if (source.GetEditor<StepTimeEditor>(e).NotNull()) return source.IsWithinRangeForStep(e);
            //DataMapがDictionary。 値がそもそも登録されているか
            if (source.GetDataMap<int, string>(e).NotNull()) return source.ContainsKeyForDataMap(e);

            //※そもそもChoiceOnlyじゃない限り、Nullableで整数値が来る
            return false;
        }

        /// <summary>
        /// IntCellEditorの値が範囲内にあるか判定します
        /// </summary>
        public static bool IsWithinRangeByIntCellEditor(this C1FlexGrid source, RowColEventArgs e) {
            // Fetches the editor again rather than relying on the dispatcher, so a direct call on
            // a cell without this editor returns false.
            IntCellEditor editor = source.GetEditor<IntCellEditor>(e);
            if (editor.IsNull()) return false;
            // Minimum and Maximum are cast to int before comparing, so a bound such as 0.5 becomes
            // 0.
            if (!source.GetCellValue<int?>(e).IsBetween(((int)(editor.Minimum)), ((int)(editor.Maximum)))) return false;
            return true;
        }

        /// <summary>
        /// IntTextCellEditorの値が範囲内にあるか判定します
        /// </summary>
        public static bool IsWithinRangeForInt32(this C1FlexGrid source, RowColEventArgs e) {
            IntTextCellEditor editor = source.GetEditor<IntTextCellEditor>(e);
            if (editor.IsNull()) return false;
            // Min and Max are compared without conversion, unlike the casts in the IntCellEditor
            // check.
            if (!(source.GetCellValue<int?>(e)).IsBetween(editor.Min, editor.Max)) return false;
            return true;
        }

        /// <summary>
        /// SingleCellEditorの値が範囲内にあるか判定します
        /// </summary>
        public static bool IsWithinRangeForSingle(this C1FlexGrid source, RowColEventArgs e) {
            SingleCellEditor editor = source.GetEditor<SingleCellEditor>(e);
            if (editor.IsNull()) return false;
            // Bounds are cast to float, so a limit such as 9999.9 is compared in single precision
            // against the cell's float? value.
            if (!(source.GetCellValue<float?>(e)).IsBetween(((float)(editor.Minimum)), ((float)(editor.Maximum)))) return false;
            return true;
        }

        /// <summary>
        /// SimpleTimeEditorの値が範囲内にあるか判定します
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="e">The e.</param>
        /// <returns></returns>
        public static bool IsWithinRangeForTime(this C1FlexGrid source, RowColEventArgs e) {
            // When reached through IsWithinRange, this runs only after a SimpleTimeEditor was
            // found, and that editor judges the nullable int itself.
            return source.GetEditor<SimpleTimeEditor>(e).IsWithinRange(source.GetCellValue<int?>(e));
        }

        /// <summary>
        /// StepTimeEditorの値が範囲内にあるか判定します
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="e">The e.</param>
        /// <returns></returns>
        public static bool IsWithinRangeForStep(this C1FlexGrid source, RowColEventArgs e) {
            // When reached through IsWithinRange, this runs only after a StepTimeEditor was found,
            // and that editor judges the value.
            return source.GetEditor<StepTimeEditor>(e).IsWithinRange(source.GetCellValue<int?>(e));
        }

        /// <summary>
        /// Dictionaryとして登録された値が範囲内にあるか判定します
        /// </summary>
        public static bool ContainsKeyForDataMap(this C1FlexGrid source, RowColEventArgs e) {
            // A blank cell fails; otherwise the value must be a key of the map, e.g. with keys 0
            // and 1, 1 passes and 2 fails.
            int? value = source.GetCellValue<int?>(e);
            if (!value.HasValue) return false;
            if (!source.GetDataMap<int, string>(e).ContainsKey(value.Value)) return false;

            return true;
        }

        /// <summary>
        /// セルの型を取得します
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="e">The e.</param>
        /// <returns>
        /// float?, int?, string... 
        /// </returns>
        public static Type GetType(this C1FlexGrid source, RowColEventArgs e) {
            // The first of cell style, row and column that is set decides; once a cell style
            // exists, its DataType is returned as it is and row and column are not consulted.
            if (source.GetCellStyle(e.Row, e.Col).NotNull()) { return source.GetCellStyle(e.Row, e.Col).DataType; }
            if (source.Rows[e.Row].DataType.NotNull()) { return source.Rows[e.Row].DataType; }
            if (source.Cols[e.Col].DataType.NotNull()) { return source.Cols[e.Col].DataType; }
            return null;
        }

        /// <summary>
        /// 設定されているeditorのうちから取り出す
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The source.</param>
        /// <param name="e">The e.</param>
        /// <returns>
        /// 見つかればNotNull、見つからなければNullを返却
        /// </returns>
        public static T GetEditor<T>(this C1FlexGrid source, RowColEventArgs e) where T : Control, IC1EmbeddedEditor {
            T editor = source.GetEditor<T>(e.Row, e.Col);
            if (editor.NotNull()) { return editor; }
            return null;
        }

        /// <summary>
        /// 設定されているeditorのうちから取り出す
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The source.</param>
        /// <param name="row">The row.</param>
        /// <param name="col">The col.</param>
        /// <returns>
        /// 見つかればNotNull、見つからなければNullを返却
        /// </returns>
        public static T GetEditor<T>(this C1FlexGrid source, int row, int col) where T : Control, IC1EmbeddedEditor {
            // Once a cell style exists it ends the search, even when its editor is of another
            // type, in which case the 'as' cast yields null; row and column are asked only if they
            // carry an editor.
            if (source.GetCellStyle(row, col).NotNull()) return source.GetCellStyle(row, col).Editor as T;
            if (source.Rows[row].Editor.NotNull()) { return source.Rows[row].GetEditor<T>(); }
            if (source.Cols[col].Editor.NotNull()) { return source.Cols[col].GetEditor<T>(); }
            return null;
        }

        /// <summary>
        /// 設定されているDataMapのうちから取り出す
        /// </summary>
        /// <typeparam name="TKey">The type of the t key.</typeparam>
        /// <typeparam name="TValue">The type of the t value.</typeparam>
        /// <param name="source">The source.</param>
        public static IDictionary<TKey, TValue> GetDataMap<TKey, TValue>(this C1FlexGrid source, RowColEventArgs e) {
            // Each level's map is cast with 'as', so a map that is not an IDictionary of the
            // requested key and value types yields null, which callers treat as no map.
            if (source.GetCellStyle(e.Row, e.Col).NotNull()) { 
                return source.GetCellStyle(e.Row, e.Col).DataMap as IDictionary<TKey, TValue>;
            }
            if (source.Rows[e.Row].DataMap.NotNull()) { 
                return source.Rows[e.Row].DataMap as IDictionary<TKey, TValue>;
            }
            if (source.Cols[e.Col].DataMap.NotNull()) { 
                return source.Cols[e.Col].DataMap as IDictionary<TKey, TValue>; 
            }
            return null;
        }

        /// <summary>
        /// セルの操作を無効にします
        /// </summary>
        /// <param name="source">The source.</param>
        public static void InvalidateCellsOperation(this C1FlexGrid source, RowColEventArgs e) {
            // Only cells with their own style are checked; cells styled only through their row or
            // column are never cancelled here.
            CellStyle style = source.GetCellStyle(e.Row, e.Col);
            if (style.IsNull()) return;
            // Editing is cancelled only when the style's back color equals exactly this ARGB
            // value.
            if (style.BackColor == Color.FromArgb(255, 236, 233, 216)) {
                e.Cancel = true;
            }
        }

    }
}
