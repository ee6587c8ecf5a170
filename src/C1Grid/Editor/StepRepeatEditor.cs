/*
 * Grid cell editor for a whole-number step repeat count, with one reserved value, 255, that is
 * shown as NoneText instead of a number. C1EditorInitialize turns a stored 255 into NoneText, and
 * C1EditorGetValue turns NoneText back into 255. The cell therefore stores an int while the user
 * sees the label. Empty text maps to null and is accepted, which lets a cell be cleared. Any other
 * text must parse as an integer within Min and Max.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace MileNix.C1Grid.Editor
{
    public class StepRepeatEditor : TextBox, IC1EmbeddedEditor
    {
        public int Min { get; private set; }
        public int Max { get; private set; }
        private string NoneText { get; set; }
        private int NoneValue { get; set; }

        public StepRepeatEditor() : this(0, 100) {}

        public StepRepeatEditor(int min, int max)
        {
            this.NoneValue = 255;
            this.NoneText = StepRepeatHelper.ToStepRepeatString(NoneValue);
            this.Min = min;
            this.Max = max;

            // With AutoSize off, the box takes the full height of the cell rectangle later passed
            // to C1EditorUpdateBounds instead of its font-based height.
            this.AutoSize = false;
            this.BorderStyle = BorderStyle.None;
            this.TextAlign = HorizontalAlignment.Right;
        }

        public StepRepeatEditor SetLimitWith(int min, int max)
        {
            this.Min = min;
            this.Max = max;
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

        /// <summary>
        /// Text that does not parse, such as 12a, yields null here; C1EditorValueIsValid is what
        /// rejects such text before commit.
        /// </summary>
        public object C1EditorGetValue()
        {
            if (string.IsNullOrEmpty(this.Text)) { return null; }
            if (this.Text == NoneText) { return NoneValue; }

            int test = 0;
            if (!int.TryParse(this.Text, out test)) { return null; }

            return test;
        }

        public void C1EditorInitialize(object value, IDictionary editorAttributes)
        {
            this.Font = (Font)editorAttributes["Font"];
            this.BackColor = (Color)editorAttributes["BackColor"];
            this.ForeColor = (Color)editorAttributes["ForeColor"];

            if (value == null)
            {
                this.Text = string.Empty;
                return;
            }

            // The direct cast unboxes only a boxed int; a long, short or string value throws
            // InvalidCastException, which is caught and leaves the box empty.
            int castedValue = 0;
            try
            {
                castedValue = (int)value;
            }
            catch (InvalidCastException)
            {
                this.Text = string.Empty;
                return;
            }

            if (castedValue == NoneValue)
            {
                this.Text = NoneText;
                return;
            }

            this.Text = value.ToString();
        }

        /// <summary>
        /// Unlike the time editors in this folder, Escape is not in this list.
        /// </summary>
        public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
        {
            if (new[] { Keys.Return, Keys.Return, Keys.Tab, Keys.Up, Keys.Down }.Any(o => e.KeyData == o))
            {
                return true;
            }

            return false;
        }

        public void C1EditorUpdateBounds(Rectangle rc)
        {
            this.Bounds = rc;
        }

        public bool C1EditorValueIsValid()
        {
            #region nullable?
            if (string.IsNullOrEmpty(this.Text)) { return true; }
            #endregion

            #region 255
            // NoneText is valid only when 255 lies inside the limits. With the default range
            // 0..100 it is rejected, and SetLimitWith(0, 255) is needed to accept it.
            if (this.Text == NoneText)
            {
                return NoneValue >= this.Min && NoneValue <= this.Max;
            }
            #endregion

            #region real value check
            int test = 0;
            if (!int.TryParse(this.Text, out test))
            {
                return false;
            }

            return test >= this.Min && test <= this.Max;
            #endregion
        }
    }
}
