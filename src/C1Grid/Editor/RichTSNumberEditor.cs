/*
 * Edits an integer grid cell through radio buttons and a numeric box embedded in a C1FlexGrid. The
 * grid calls C1EditorInitialize to load the cell value into the controls, then C1EditorGetValue to
 * read it back: 31 and 32 map to the Off and On buttons, and any other value is split into kind,
 * phase and repeat through TSNumberHelper. Enter, Leave and KeyDown handlers let Return and Escape
 * end the edit from whichever child control has focus.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using C1.Win.C1FlexGrid;

namespace MileNix.C1Grid.Editor
{
    /// <summary>
    /// リッチTSナンバー
    /// </summary>
    public partial class RichTSNumberEditor : UserControl, IC1EmbeddedEditor
    {
        public RichTSNumberEditor()
        {
            InitializeComponent();

            // Enter , Leaveイベントはグリッドが発生させるので
            // グリッドではなくコントロールにキーダウンイベントを登録させる
            OffButton.Enter += new EventHandler(Control_Enter);
            // Each child adds the KeyDown handler on Enter and removes it on Leave, so only the
            // focused control listens and handlers do not pile up across repeated focus changes.
            OffButton.Leave += new EventHandler(Control_Leave);
            OnButton.Enter += new EventHandler(Control_Enter);
            OnButton.Leave += new EventHandler(Control_Leave);
            NumberButton.Enter += new EventHandler(Control_Enter);
            NumberButton.Leave += new EventHandler(Control_Leave);
            KindBox.Enter += new EventHandler(Control_Enter);
            KindBox.Leave += new EventHandler(Control_Leave);
            RepeatBox.Enter += new EventHandler(Control_Enter);
            RepeatBox.Leave += new EventHandler(Control_Leave);
            NormalPhaseButton.Enter += new EventHandler(Control_Enter);
            NormalPhaseButton.Leave += new EventHandler(Control_Leave);
            ReversePhaseButton.Enter += new EventHandler(Control_Enter);
            ReversePhaseButton.Leave += new EventHandler(Control_Leave);
        }

        #region キーダウンイベントでセルを確定させる

        private void Control_Leave(object sender, System.EventArgs e)
        {
            (sender as Control).KeyDown -= new KeyEventHandler(Control_KeyDown);
        }

        private void Control_Enter(object sender, System.EventArgs e)
        {
            (sender as Control).KeyDown += new KeyEventHandler(Control_KeyDown);
        }

        /// <summary>
        /// 選択セルを確定させる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The editor is assumed to be hosted directly by the grid, so its Parent is the
            // C1FlexGrid.
            var grid = Parent as C1FlexGrid;
            if (e.KeyCode == Keys.Return)
            {
                grid.FinishEditing();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Passing true makes the grid cancel the edit instead of committing the value.
                grid.FinishEditing(true);
            }
        }

        #endregion

        /// <summary>
        /// デフォルト表示
        /// </summary>
        private void ShowDefault()
        {
            // Checking OffButton unchecks NumberButton, whose CheckedChanged handler then disables
            // NumberGroupBox.
            OffButton.Checked = true;
            KindBox.Value = 1;
            NormalPhaseButton.Checked = true;
            RepeatBox.Checked = false;
        }

        #region IC1EmbeddedEditor メンバ

        public string C1EditorFormat(object value, string mask)
        {
            // The mask is ignored; the cell shows the raw value's text, or empty for null.
            return value == null ? string.Empty : value.ToString();
        }

        public UITypeEditorEditStyle C1EditorGetStyle()
        {
            // None means the grid shows no drop-down or dialog button for this editor.
            return UITypeEditorEditStyle.None;
        }

        public object C1EditorGetValue()
        {
            if (OffButton.Checked) { return 31; }
            if (OnButton.Checked) { return 32; }

            // Reached only when NumberButton is checked, because the three radio buttons are
            // mutually exclusive.
            return TSNumberHelper.CreateNumberValue((int)KindBox.Value,
                                                    ReversePhaseButton.Checked,
                                                    RepeatBox.Checked);
        }

        public void C1EditorInitialize(object value, IDictionary editorAttributes)
        {
            // Values that are not exactly int, such as a long or a string, reset every control to
            // the default state.
            if (value == null || value.GetType() != typeof(int))
            {
                ShowDefault();
                return;
            }

            var number = (int)value;
            if (number == 31)
            {
                OffButton.Checked = true;
                // On the Off and On paths the kind, phase and repeat controls keep whatever they
                // held before.
                return;
            }
            if (number == 32)
            {
                OnButton.Checked = true;
                return;
            }

            NumberButton.Checked = true;
            // NumericUpDown throws if the kind falls outside the designer's range of 1 to 30.
            KindBox.Value = TSNumberHelper.ToTSKind(number);
            NormalPhaseButton.Checked = !TSNumberHelper.IsTSReversePhase(number);
            ReversePhaseButton.Checked = TSNumberHelper.IsTSReversePhase(number);
            RepeatBox.Checked = TSNumberHelper.IsTSRepeat(number);
        }

        public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
        {
            // KeyData is matched exactly, so a key pressed with a modifier, for example
            // Shift+Down, does not end the edit.
            return new Keys[] { Keys.Return, Keys.Return, Keys.Up,
                                Keys.Down, Keys.Escape }.Any(o => e.KeyData == o);
        }

        public void C1EditorUpdateBounds(Rectangle rc)
        {
            // Only the cell's top-left corner is used; the editor keeps its own designed size
            // rather than stretching to the cell.
            var r = new Rectangle(rc.Left, rc.Top, this.Width, this.Height);

            this.Bounds = r;
        }

        public bool C1EditorValueIsValid()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// TS数字選択時のみ編集可能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumberButton_CheckedChanged(object sender, EventArgs e)
        {
            var button = (sender as RadioButton);
            // The kind, phase and repeat controls can be used only while NumberButton is checked.
            NumberGroupBox.Enabled = button.Checked;
        }
    }
}
