// Stand-in for ComponentOne C1FlexGrid: selection, keyboard and mouse, cell editing and the
// clipboard of the grid control, written from the MileNix code that uses them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        private int row = -1, col = -1, rowSel = -1, colSel = -1;
        private bool dragging;

        // The cell being edited and its editor (null when not editing).
        private Control editor;
        private int editRow, editCol;
        private TextBox textEditor;
        private ComboBox listEditor;
        private readonly List<object> listKeys = new List<object>();

        /// <summary>Raised when the edit starts, before the editor shows. Cancel stops the edit.</summary>
        public event RowColEventHandler StartEdit;

        #region Selection

        /// <summary>The row at the far end of the selection (-1: no selection).</summary>
        public int RowSel
        {
            get { return rowSel; }
        }

        /// <summary>Makes the cell the current cell.</summary>
        public void Select(int row, int col)
        {
            CheckCell(row, col);
            SetCurrent(row, col, false);
        }

        private bool InSelection(int r, int c)
        {
            if (row < 0 || col < 0) return false;
            return Math.Min(row, rowSel) <= r && r <= Math.Max(row, rowSel) && Math.Min(col, colSel) <= c && c <= Math.Max(col, colSel);
        }

        internal IEnumerable<Row> SelectedRows()
        {
            if (row < 0) yield break;
            for (int r = Math.Min(row, rowSel); r <= Math.Max(row, rowSel); r++) yield return Rows[r];
        }

        /// <summary>Moves the current cell (extend: only the far end of the selection); raises BeforeEdit for a new current cell.</summary>
        private void SetCurrent(int r, int c, bool extend)
        {
            FinishEditing();
            var range = MergedRange(r, c);
            if (extend && row >= 0)
            {
                rowSel = r;
                colSel = c;
            }
            else
            {
                bool changed = range.HasValue ? !range.Value.Contains(row, col) : (r != row || c != col);
                row = range.HasValue ? range.Value.r1 : r;
                col = range.HasValue ? range.Value.c1 : c;
                rowSel = range.HasValue ? range.Value.r2 : r;
                colSel = range.HasValue ? range.Value.c2 : c;
                if (changed && !IsFixed(row, col))
                {
                    OnBeforeEdit(new RowColEventArgs(row, col));
                }
            }
            ShowCell(r, c);
            Invalidate();
        }

        /// <summary>The next visible, non-fixed index in a direction, or the same one.</summary>
        private static int Step(int from, int delta, int fixedCount, int count, Func<int, bool> visible)
        {
            for (int i = from + delta; fixedCount <= i && i < count; i += delta)
            {
                if (visible(i)) return i;
            }
            return from;
        }

        private void MoveCurrent(int dr, int dc, bool extend)
        {
            if (row < 0 || col < 0)
            {
                int r0 = Step(Rows.Fixed - 1, 1, Rows.Fixed, Rows.Count, i => Rows[i].Visible);
                int c0 = Step(Cols.Fixed - 1, 1, Cols.Fixed, Cols.Count, i => Cols[i].Visible);
                if (r0 >= Rows.Fixed && c0 >= Cols.Fixed) SetCurrent(r0, c0, false);
                return;
            }
            int r = extend ? rowSel : row, c = extend ? colSel : col;
            // Step out of a merged block from its far side.
            var range = extend ? null : MergedRange(r, c);
            if (range.HasValue)
            {
                if (dr > 0) r = range.Value.r2;
                if (dc > 0) c = range.Value.c2;
            }
            if (dr != 0) r = Step(r, dr, Rows.Fixed, Rows.Count, i => Rows[i].Visible);
            if (dc != 0) c = Step(c, dc, Cols.Fixed, Cols.Count, i => Cols[i].Visible);
            SetCurrent(r, c, extend);
        }

        #endregion

        #region Keyboard and mouse

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Return:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || editor != null) return;
            bool shift = e.Shift;
            switch (e.KeyCode)
            {
                case Keys.Up: MoveCurrent(-1, 0, shift); break;
                case Keys.Down: MoveCurrent(1, 0, shift); break;
                case Keys.Left: MoveCurrent(0, -1, shift); break;
                case Keys.Right: MoveCurrent(0, 1, shift); break;
                case Keys.F2:
                case Keys.Return:
                    if (row >= 0 && col >= 0) StartEditing(row, col, null);
                    break;
                case Keys.Space:
                    if (row >= 0 && col >= 0 && IsCheckBoxCell(row, col)) ToggleCheckBox(row, col);
                    break;
                // Only Ctrl+C, Ctrl+V and Delete reach the clipboard code in this stub; Ctrl+X
                // falls to the default case and does nothing, unlike ComponentOne C1FlexGrid,
                // whose AutoClipboard also cuts.
                case Keys.C:
                    if (e.Control && AutoClipboard) CopySelection();
                    break;
                case Keys.V:
                    if (e.Control && AutoClipboard) PasteText(Clipboard.GetText());
                    break;
                case Keys.Delete:
                    if (AutoClipboard) ClearSelection();
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (editor != null && !e.Handled && !char.IsControl(e.KeyChar))
            {
                TypeInto(editor, e.KeyChar, false);
                e.Handled = true;
            }
            if (e.Handled || editor != null || row < 0 || col < 0) return;
            if (char.IsControl(e.KeyChar) || e.KeyChar == ' ' && IsCheckBoxCell(row, col)) return;
            StartEditing(row, col, e.KeyChar);
            e.Handled = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int r, c;
            FinishEditing();
            if (!HitTest(e.Location, out r, out c) || IsFixed(r, c)) return;
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                SetCurrent(r, c, e.Button == MouseButtons.Left && (ModifierKeys & Keys.Shift) != 0);
                dragging = e.Button == MouseButtons.Left;
                if (e.Button == MouseButtons.Left && IsCheckBoxCell(row, col) && e.Clicks == 1)
                {
                    ToggleCheckBox(row, col);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int r, c;
            if (dragging && editor == null && HitTest(e.Location, out r, out c) && !IsFixed(r, c) && (r != rowSel || c != colSel))
            {
                SetCurrent(r, c, true);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (row >= 0 && col >= 0 && editor == null && !IsCheckBoxCell(row, col)) StartEditing(row, col, null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!vScroll.Visible) return;
            int value = vScroll.Value - Math.Sign(e.Delta) * 3 * Math.Max(1, Rows.DefaultSize);
            vScroll.Value = Math.Max(0, Math.Min(value, vScroll.Maximum - vScroll.LargeChange + 1));
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        #endregion

        #region Editing

        private bool CanEdit(int r, int c)
        {
            return AllowEditing && !IsFixed(r, c) && Rows[r].AllowEditing && Cols[c].AllowEditing
                && Rows[r].Visible && Cols[c].Visible;
        }

        /// <summary>Raises BeforeEdit and StartEdit for an editable cell; false when it isn't editable or a handler cancels.</summary>
        private bool BeginCellEdit(int r, int c)
        {
            if (!CanEdit(r, c)) return false;
            var e = new RowColEventArgs(r, c);
            OnBeforeEdit(e);
            if (e.Cancel) return false;
            e = new RowColEventArgs(r, c);
            StartEdit?.Invoke(this, e);
            return !e.Cancel;
        }

        private void ToggleCheckBox(int r, int c)
        {
            if (!BeginCellEdit(r, c)) return;
            SetData(r, c, !(GetData(r, c) as bool? ?? false));
            OnAfterEdit(new RowColEventArgs(r, c));
        }

        /// <summary>Opens the cell's editor: its own editor control, else a list for a DataMap or ComboList, else a text box.</summary>
        private void StartEditing(int r, int c, char? typed)
        {
            if (editor != null || IsCheckBoxCell(r, c) || !BeginCellEdit(r, c)) return;
            var value = GetData(r, c);
            var ctl = CellEditor(r, c);
            var map = CellDataMap(r, c);
            var comboList = Rows[r].ComboList ?? Cols[c].ComboList;
            var bounds = GetCellRect(r, c);
            if (ctl is IC1EmbeddedEditor)
            {
                if (ctl.Parent != this) Controls.Add(ctl);
                var attributes = new Hashtable
                {
                    { "Font", Font },
                    { "BackColor", CellColor(r, c, s => s.BackColor) },
                    { "ForeColor", CellColor(r, c, s => s.ForeColor) },
                };
                ((IC1EmbeddedEditor)ctl).C1EditorInitialize(value, attributes);
                ((IC1EmbeddedEditor)ctl).C1EditorUpdateBounds(bounds);
            }
            else if (ctl != null || map != null || comboList != null)
            {
                if (ctl == null) ctl = FillList(map, comboList, value);
                if (ctl.Parent != this) Controls.Add(ctl);
                ctl.Bounds = bounds;
            }
            else
            {
                if (textEditor == null)
                {
                    textEditor = new TextBox { BorderStyle = BorderStyle.None, AutoSize = false, Visible = false };
                    Controls.Add(textEditor);
                }
                textEditor.Font = Font;
                textEditor.Text = value == null ? string.Empty : Convert.ToString(value);
                textEditor.Bounds = new Rectangle(bounds.X + 2, bounds.Y + 2, bounds.Width - 4, bounds.Height - 3);
                ctl = textEditor;
            }
            editor = ctl;
            editRow = r;
            editCol = c;
            ctl.Leave += Editor_Leave;
            ctl.Visible = true;
            ctl.BringToFront();
            ctl.Focus();
            if (typed.HasValue) TypeInto(ctl, typed.Value, true);
            if (ctl == listEditor) listEditor.DroppedDown = true;
        }

        /// <summary>
        /// Types a character into a text-like editor (a text box, or the one inside a control
        /// such as an up-down box): the first one replaces the text, later ones that reach the
        /// grid before the editor has the focus are added.
        /// </summary>
        private static void TypeInto(Control ctl, char ch, bool first)
        {
            var box = ctl as TextBoxBase ?? ctl.Controls.OfType<TextBoxBase>().FirstOrDefault();
            if (box == null) return;
            if (first) box.SelectAll();
            box.SelectedText = ch.ToString();
        }

        private Control FillList(IDictionary map, string comboList, object value)
        {
            if (listEditor == null)
            {
                listEditor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
                listEditor.SelectionChangeCommitted += (s, e) => BeginInvoke(new Action(() => { if (editor == listEditor) FinishEditing(); }));
                Controls.Add(listEditor);
            }
            listEditor.Font = Font;
            listEditor.Items.Clear();
            listKeys.Clear();
            if (map != null)
            {
                foreach (var key in map.Keys)
                {
                    listKeys.Add(key);
                    listEditor.Items.Add(Convert.ToString(map[key]));
                }
            }
            else
            {
                foreach (var item in comboList.Split('|'))
                {
                    listKeys.Add(item);
                    listEditor.Items.Add(item);
                }
            }
            listEditor.SelectedIndex = listKeys.FindIndex(k => Equals(k, value) || k != null && value != null && k.ToString() == value.ToString());
            return listEditor;
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            if (sender == editor && !editor.ContainsFocus && !CommitEditor()) FinishEditing(true);
        }

        /// <summary>Ends the edit, storing the editor's value and raising AfterEdit.</summary>
        public void FinishEditing()
        {
            FinishEditing(false);
        }

        /// <summary>Ends the edit; with cancel the cell keeps its value and no AfterEdit is raised.</summary>
        public void FinishEditing(bool cancel)
        {
            if (editor == null) return;
            if (cancel)
            {
                CloseEditor();
                return;
            }
            CommitEditor();
        }

        /// <summary>
        /// Stores the editor's value, closes the editor and raises AfterEdit. An invalid value or
        /// one that doesn't convert to the cell's type leaves the editor open and gives false; a
        /// list with nothing chosen just closes.
        /// </summary>
        private bool CommitEditor()
        {
            object value;
            if (editor == listEditor)
            {
                if (listEditor.SelectedIndex < 0)
                {
                    CloseEditor();
                    return true;
                }
                value = listKeys[listEditor.SelectedIndex];
            }
            else if (editor is IC1EmbeddedEditor)
            {
                var embedded = (IC1EmbeddedEditor)editor;
                // Under Mono an up-down box may take a typed text as its own change, and then its
                // value doesn't follow the text: the text is set again, as a change of its own.
                if (editor is UpDownBase)
                {
                    var text = editor.Text;
                    editor.Text = string.Empty;
                    editor.Text = text;
                }
                if (!embedded.C1EditorValueIsValid()) return false;
                value = embedded.C1EditorGetValue();
            }
            else
            {
                value = editor.Text.Length == 0 ? null : editor.Text;
            }
            object converted;
            if (!TryConvert(value, CellDataType(editRow, editCol), out converted)) return false;
            int r = editRow, c = editCol;
            CloseEditor();
            SetData(r, c, converted);
            OnAfterEdit(new RowColEventArgs(r, c));
            return true;
        }

        private void CloseEditor()
        {
            var ctl = editor;
            editor = null;
            ctl.Leave -= Editor_Leave;
            bool hadFocus = ctl.ContainsFocus;
            if (ctl == listEditor) listEditor.DroppedDown = false;
            ctl.Visible = false;
            if (hadFocus) Focus();
            Invalidate();
        }

        /// <summary>Keys while editing: Escape cancels; the editor's finishing keys (Return, Tab, Up, Down for the built-in ones) store the value and move on.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
            if (editor != null && (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN))
            {
                if (keyData == Keys.Escape)
                {
                    FinishEditing(true);
                    return true;
                }
                bool finish = editor is IC1EmbeddedEditor
                    ? ((IC1EmbeddedEditor)editor).C1EditorKeyDownFinishEdit(new KeyEventArgs(keyData))
                    : keyData == Keys.Return || keyData == Keys.Tab || editor == textEditor && (keyData == Keys.Up || keyData == Keys.Down);
                if (finish)
                {
                    if (!CommitEditor())
                    {
                        System.Media.SystemSounds.Beep.Play();
                        return true;
                    }
                    if (keyData == Keys.Up) MoveCurrent(-1, 0, false);
                    else if (keyData == Keys.Down) MoveCurrent(1, 0, false);
                    else if (keyData == Keys.Tab) MoveCurrent(0, 1, false);
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Clipboard

        private IEnumerable<int> Span(int a, int b, Func<int, bool> visible)
        {
            for (int i = Math.Min(a, b); i <= Math.Max(a, b); i++)
            {
                if (visible(i)) yield return i;
            }
        }

        private void CopySelection()
        {
            if (row < 0 || col < 0) return;
            var lines = Span(row, rowSel, i => Rows[i].Visible)
                .Select(r => string.Join("\t", Span(col, colSel, i => Cols[i].Visible).Select(c => GetDataDisplay(r, c))));
            var text = string.Join("\r\n", lines);
            if (text.Length > 0) Clipboard.SetText(text);
        }

        /// <summary>Pastes tab-separated text from the current cell on, each cell through BeforeEdit, StartEdit and AfterEdit.</summary>
        private void PasteText(string text)
        {
            if (row < 0 || col < 0 || string.IsNullOrEmpty(text)) return;
            var lines = text.Replace("\r\n", "\n").Split('\n').ToList();
            if (lines.Count > 1 && lines[lines.Count - 1].Length == 0) lines.RemoveAt(lines.Count - 1);
            var rows = Span(Math.Min(row, rowSel), Rows.Count - 1, i => Rows[i].Visible).Take(lines.Count).ToList();
            for (int i = 0; i < rows.Count; i++)
            {
                var cells = lines[i].Split('\t');
                var cols = Span(Math.Min(col, colSel), Cols.Count - 1, k => Cols[k].Visible).Take(cells.Length).ToList();
                for (int k = 0; k < cols.Count; k++) StoreByUser(rows[i], cols[k], cells[k]);
            }
        }

        private void ClearSelection()
        {
            if (row < 0 || col < 0) return;
            foreach (var r in Span(row, rowSel, i => Rows[i].Visible).ToList())
            {
                foreach (var c in Span(col, colSel, i => Cols[i].Visible).ToList()) StoreByUser(r, c, null);
            }
        }

        /// <summary>Stores text as if typed: a DataMap cell takes the key whose text matches.</summary>
        private void StoreByUser(int r, int c, string text)
        {
            var map = CellDataMap(r, c);
            object value = text;
            if (map != null && text != null)
            {
                foreach (var key in map.Keys)
                {
                    if (Convert.ToString(map[key]) == text) value = key;
                }
            }
            object converted;
            if (!TryConvert(value, CellDataType(r, c), out converted) || !BeginCellEdit(r, c)) return;
            SetData(r, c, converted);
            OnAfterEdit(new RowColEventArgs(r, c));
        }

        #endregion
    }
}
