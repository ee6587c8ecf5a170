/*
 * Spin-box cell editor for C1FlexGrid that edits fractional values within Minimum..Maximum.
 * C1EditorInitialize converts the cell value to decimal, clamps it into range and selects the
 * shown text. C1EditorGetValue returns the spin value rounded to DecimalPlaces as a boxed decimal.
 * SetLimitWith and SetDecimalPlacesWith return the editor, so they can be chained after
 * construction.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Drawing.Design;
using System.Linq;

namespace MileNix.C1Grid
{
    /// <summary>
    /// Single 型の編集のための C1FlexGrid セルエディタ クラス
    /// </summary>
    public class SingleCellEditor : NumericUpDown, IC1EmbeddedEditor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SingleCellEditor() : this(0, 100) { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public SingleCellEditor(float min, float max)
        {
            // 
            // NumericUpDown
            // 
            BeginInit();
            // A float argument too large for decimal, or NaN, makes the explicit conversion throw
            // OverflowException.
            Minimum = (decimal)min;
            Maximum = (decimal)max;
            AutoSize = false;
            BorderStyle = BorderStyle.None;
            EndInit();
        }

        /// <summary>
        /// Min/Max 値をセットする。
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public SingleCellEditor SetLimitWith(float min, float max)
        {
            BeginInit();
            Minimum = (decimal)min;
            Maximum = (decimal)max;
            EndInit();
            return this;
        }

        /// <summary>
        /// 少数部の桁数をセットする。
        /// </summary>
        /// <param name="places"></param>
        /// <returns></returns>
        public SingleCellEditor SetDecimalPlacesWith(int places)
        {
            BeginInit();
            DecimalPlaces = places;

            // When places is 0 or less, Increment is left as it was.
            if (0 < places)
            {
                Increment = CreateIncrementValue(places);
            }

            EndInit();
            return this;
        }

        private decimal CreateIncrementValue(int places)
        {
            // For places 2, this gives 1 / 100 = 0.01, so each arrow step moves one unit in the
            // last shown digit.
            return decimal.One / (decimal)Math.Pow(10, places);
        }

        public string C1EditorFormat(object value, string mask)
        {
            return value == null ? string.Empty : value.ToString();
        }

        public UITypeEditorEditStyle C1EditorGetStyle()
        {
            return UITypeEditorEditStyle.None;
        }

        public object C1EditorGetValue()
        {
            // Midpoint values round away from zero. For example, 2.345 with 2 places gives 2.35
            // rather than banker's 2.34.
            return Math.Round(Value, DecimalPlaces, MidpointRounding.AwayFromZero);
        }

        public void C1EditorInitialize(object value, IDictionary editorAttributes)
        {
            try
            {
                // A null cell value leaves the editor's previous Value in place and only selects
                // its text.
                if (value == null)
                {
                    SelectAll();
                    return;
                }
                // Any numeric cell value is converted and clamped to the spin box range.
                decimal v = Convert.ToDecimal(value);
                // With range 0..100, a cell value of 150 becomes 100 and -3 becomes 0. Clamping
                // first avoids the exception NumericUpDown throws for an out-of-range Value.
                Value = Math.Max(Minimum, Math.Min(Maximum, v));
                SelectAll();
            }
            catch
            {
                // 変換エラーのときは無視
            }
        }

        /// <summary>
        /// Selecting the whole text lets the first keystroke replace the shown number instead of
        /// inserting into it.
        /// </summary>
        private void SelectAll()
        {
            int max = Text.Length;
            Select(0, max);
        }

        /// <summary>
        /// Because KeyData includes modifier keys, Shift+Tab or Ctrl+Enter do not match and do not
        /// finish the edit here.
        /// </summary>
        public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
        {
            // スクロールボタン押下、Enter、Tab で値を反映する。
            // 下方向キーを押したとき、Text は大きい方にしか変更されない。
            //  そのため、RaiseDropDownButtonClick をフックして検出しようとしてもできない。
            // シフトキーを押下しながら下方向キーを押したとき、大(Text)⇔小(Value) になる。
            //  そのため、反映されない。
            return new Keys[] { Keys.Return, Keys.Enter, Keys.Tab, Keys.Up, Keys.Down }.Any(o => e.KeyData == o);
        }

        public void C1EditorUpdateBounds(Rectangle rc)
        {
            Bounds = rc;
        }

        public bool C1EditorValueIsValid()
        {
            // No text check is done here. The clamp in C1EditorInitialize and NumericUpDown's own
            // range handling govern Value instead.
            return true;
        }
    }
}
