/*
 * Text-box cell editor for C1FlexGrid that edits whole numbers. C1EditorInitialize copies the
 * cell's font, colors and value into the box. C1EditorValueIsValid checks the typed text against
 * Min..Max, and C1EditorGetValue reads the text back as a boxed int. Empty text is accepted and
 * comes back as null, so a cell can be cleared.
 */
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
    public class IntTextCellEditor : TextBox, IC1EmbeddedEditor
    {
        /// <summary>
        /// 値の最小値を取得する。
        /// </summary>
        public int Min { get; private set; }

        /// <summary>
        /// 値の最大値を取得する。
        /// </summary>
        public int Max { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IntTextCellEditor() : this(0, 100) { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public IntTextCellEditor(int min, int max)
        {
            // min and max are stored as given and are only used by C1EditorValueIsValid. They are
            // not compared with each other here.
            Min = min;
            Max = max;
            // With AutoSize off and no border, the box can take exactly the cell rectangle passed
            // to C1EditorUpdateBounds.
            AutoSize = false;
            BorderStyle = BorderStyle.None;
            TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>
        /// Min/Max 値をセットする。
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public IntTextCellEditor SetLimitWith(int min, int max)
        {
            Min = min;
            Max = max;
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
            // Returning null for empty text matches C1EditorValueIsValid, which accepts empty text
            // as a way to clear the cell.
            if (string.IsNullOrEmpty(Text))
            {
                return null;
            }

            int i = 0;
            // Text that is not a plain int, such as "3.5", "12a" or "99999999999" (beyond int
            // range), gives null instead of throwing.
            if (int.TryParse(Text, out i) == false)
            {
                return null;
            }

            return i;
        }

        public void C1EditorInitialize(object value, IDictionary editorAttributes)
        {
            // フォント等の情報を設定する。
            this.Font = (Font)editorAttributes[(object)"Font"];
            this.BackColor = (Color)editorAttributes[(object)"BackColor"];
            this.ForeColor = (Color)editorAttributes[(object)"ForeColor"];

            // 値を設定する。
            this.Text = value == null ? string.Empty : value.ToString();
        }

        /// <summary>
        /// KeyData includes modifier keys, so Shift+Tab or Ctrl+Enter match no entry here. Return
        /// and Enter are the same key value.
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
            if (string.IsNullOrEmpty(this.Text))
            {
                // 消す時は OK
                return true;
            }

            int i = 0;
            // With Min 0 and Max 100, "50" and "100" pass, "101" and "-1" fail the range test, and
            // "abc" fails the parse.
            if (int.TryParse(this.Text, out i) == false)
            {
                return false;
            }
            else if (Min <= i && i <= Max)
            {
                // 範囲内であればOK
                return true;
            }

            return false;
        }
    }
}
