/*
 * Grid cell editor that edits a time as plain text and checks it with a SimpleTimeParser under the
 * current TimeUnit. The grid passes the stored value in through C1EditorInitialize and asks
 * C1EditorValueIsValid before committing. It then reads the raw text back from C1EditorGetValue,
 * so the cell keeps a string rather than a parsed number. Range checking lives apart in
 * IsWithinRange, which callers must invoke themselves, and SetTimeUnitWith changes the unit and
 * its upper bound together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using static MileNix.ExtensionOfTimeUnit;
using C1.Win.C1FlexGrid;

namespace MileNix.C1Grid.Editor
{
    public class SimpleTimeTextEditor : TextBox, IC1EmbeddedEditor
    {
        public SimpleTimeParser SimpleTimeParser { get; set; } = new SimpleTimeParser();
        public TimeUnit TimeUnit { get; set; }
        public int Min { get; private set; }
        public int Max { get; private set; }

        public SimpleTimeTextEditor()
            : this(TimeUnit.MinuteSecond)
        { }

        public SimpleTimeTextEditor(TimeUnit timeUnit)
        {
            this.TimeUnit = timeUnit;
            this.Min = 0;
            // The upper bound depends on the unit, and Min is always 0.
            this.Max = timeUnit.GetMaxVlaue();
        }

        private AutoCompleteStringCollection BuildAutoCompleteCustomSource(AutoCompleteStringCollection instance)
        {
            return instance;
        }

        /// <summary>
        /// Returns this editor so it can be configured inline, for example while passing it to a
        /// column's editor setter; Min stays at 0.
        /// </summary>
        public SimpleTimeTextEditor SetTimeUnitWith(TimeUnit timeUnit)
        {
            this.TimeUnit = timeUnit;
            this.Max = timeUnit.GetMaxVlaue();
            return this;
        }

        /// <summary>
        /// Parses under the current unit first, then compares the parsed number with Min and Max;
        /// text that fails to parse counts as out of range.
        /// </summary>
        public bool IsWithinRange(string value)
        {
            int sValue = 0;
            if (!this.SimpleTimeParser.TryParse(value, TimeUnit, out sValue))
            {
                return false;
            }
            return ((int?)sValue).IsBetween(Min, Max);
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
            return this.Text;
        }

        public void C1EditorInitialize(object value, IDictionary editorAttributes)
        {
            this.Font = (Font)editorAttributes["Font"];
            this.BackColor = (Color)editorAttributes["BackColor"];
            this.ForeColor = (Color)editorAttributes["ForeColor"];

            if (value == null)
            {
                this.Text = string.Empty;
            }
            else
            {
                this.Text = value.ToString();
            }
        }

        /// <summary>
        /// KeyData carries modifier bits, so only the bare keys listed end the edit; Shift+Tab, for
        /// example, does not match.
        /// </summary>
        public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
        {
            return (new Keys[] { Keys.Return, Keys.Return, Keys.Tab, Keys.Up, Keys.Down, Keys.Escape })
                .Any(o => e.KeyData == o);
        }

        public void C1EditorUpdateBounds(Rectangle rc)
        {
            this.Bounds = rc;
        }

        /// <summary>
        /// Dots are turned into colons and written back to Text before parsing, so input typed as
        /// 1.30 is both checked and later returned by C1EditorGetValue as 1:30.
        /// </summary>
        public bool C1EditorValueIsValid()
        {
            this.Text = this.Text.Replace('.',':');
            int sValue = 0;
            if (!this.SimpleTimeParser.TryParse(this.Text, TimeUnit, out sValue))
            {
                return false;
            }
            return true;
        }
    }
}
