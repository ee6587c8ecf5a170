/*
 * Grid cell editor that edits a step time as text and hands that text back to the grid, using
 * StepTimeParser only to validate and range-check it. It shares the CIRCLE suggestion and the Min
 * of -1 with StepTimeEditor, but stores strings. C1EditorInitialize shows value.ToString() and
 * C1EditorGetValue returns Text. SetTimeUnitWith is the path that updates TimeUnit and Max
 * together.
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
    public class StepTimeTextEditor : TextBox, IC1EmbeddedEditor
    {
        public StepTimeParser StepTimeParser { get; set; } = new StepTimeParser();
        public TimeUnit TimeUnit { get; set; }
        public int Min { get; private set; }
        public int Max { get; private set; }

        public StepTimeTextEditor()
            : this(TimeUnit.MinuteSecond)
        { }

        public StepTimeTextEditor(TimeUnit timeUnit)
        {
            this.AutoCompleteCustomSource = BuildAutoCompleteCustomSource(new AutoCompleteStringCollection());
            this.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.TimeUnit = timeUnit;
            this.Min = -1;
            this.Max = timeUnit.GetMaxVlaue();
        }

        private AutoCompleteStringCollection BuildAutoCompleteCustomSource(AutoCompleteStringCollection instance)
        {
            instance.Add("CIRCLE");
            return instance;
        }

        public StepTimeTextEditor SetTimeUnitWith(TimeUnit timeUnit)
        {
            this.TimeUnit = timeUnit;
            this.Max = timeUnit.GetMaxVlaue();
            return this;
        }

        /// <summary>
        /// Both the parse and Max depend on TimeUnit, so the same text can pass under one unit and
        /// fail under another; text that does not parse returns false.
        /// </summary>
        public bool IsWithinRange(string value)
        {
            int sValue = 0;
            if (!this.StepTimeParser.TryParse(value, TimeUnit, out sValue))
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

        /// <summary>
        /// The cell receives a string, after the rewrite done in C1EditorValueIsValid, not a
        /// number, so code reading this column has to parse it itself.
        /// </summary>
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
        /// The colon-normalized text is assigned back before parsing. When the edit is accepted,
        /// the grid therefore receives the rewritten string: 2.05 is stored as 2:05.
        /// </summary>
        public bool C1EditorValueIsValid()
        {
            this.Text = this.Text.Replace('.',':');
            int sValue = 0;
            if (!this.StepTimeParser.TryParse(this.Text, TimeUnit, out sValue))
            {
                return false;
            }
            return true;
        }
    }
}
