using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Drawing.Design;
using System.Linq;

namespace MileNix.C1Grid
{
    /// <summary>
    /// Int 型の編集のための C1FlexGrid セルエディタ クラス
    /// </summary>
    public class IntCellEditor : NumericUpDown, IC1EmbeddedEditor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IntCellEditor() : this(0, 100) { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public IntCellEditor(float min, float max)
        {
            // 
            // NumericUpDown
            // 
            BeginInit();
            // The float bounds are converted to decimal; a float outside the decimal range throws
            // here.
            Minimum = (decimal)min;
            Maximum = (decimal)max;
            AutoSize = false;
            BorderStyle = BorderStyle.None;
            // Zero decimal places with a step of one keeps the spin box on whole numbers.
            DecimalPlaces = 0;
            Increment = decimal.One;
            EndInit();
        }

        /// <summary>
        /// Min/Max 値をセットする。
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public IntCellEditor SetLimitWith(int min, int max)
        {
            BeginInit();
            Minimum = (decimal)min;
            Maximum = (decimal)max;
            EndInit();
            return this;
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
            // The cast to int truncates any fraction toward zero.
            return (int)Value;
        }

        public void C1EditorInitialize(object value, IDictionary editorAttributes)
        {
            try
            {
                // A null cell keeps whatever value the spin box already holds, so an empty cell
                // shows the previous or minimum value.
                if (value == null)
                {
                    SelectAll();
                    return;
                }
                // Any boxed number is converted and clamped to Minimum..Maximum; a value that
                // cannot be converted throws and is swallowed below, leaving the old value.
                decimal d = System.Convert.ToDecimal(value);
                Value = System.Math.Max(Minimum, System.Math.Min(Maximum, d));
                SelectAll();
            }
            catch
            {
                // 変換エラーのときは無視
            }
        }

        private void SelectAll()
        {
            // Selecting the whole text lets typing replace the value instead of appending to it.
            int max = Text.Length;
            Select(0, max);
        }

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
            // The spin box clamps to Minimum and Maximum itself, so no extra range check is done.
            return true;
        }
    }
}
