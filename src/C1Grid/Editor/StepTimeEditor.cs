/*
 * Grid cell editor that edits a step time under a TimeUnit and stores the parsed integer rather
 * than the text. StepTimeParser.ConvertToString renders the incoming cell value for editing, and
 * TryParse turns the edited text back. The two must agree on format for a value to round-trip.
 * Autocomplete offers the single word CIRCLE as a suggestion, Min is -1, and Max follows the unit.
 */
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
    public class StepTimeEditor : TextBox, IC1EmbeddedEditor
    {
        public StepTimeParser StepTimeParser { get; set; } = new StepTimeParser();
        /// <summary>
        /// Private here, so the unit can change only through SetTimeUnitWith, which keeps Max in
        /// step with it.
        /// </summary>
        private TimeUnit TimeUnit { get; set; }
        public int Min { get; private set; }
        public int Max { get; private set; }

        public StepTimeEditor()
            : this(TimeUnit.MinuteSecond)
        { }

        public StepTimeEditor(TimeUnit timeUnit)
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

        public StepTimeEditor SetTimeUnitWith(TimeUnit timeUnit)
        {
            this.TimeUnit = timeUnit;
            this.Max = timeUnit.GetMaxVlaue();
            return this;
        }

        /// <summary>
        /// Takes an already parsed value, unlike the string overloads of the text editors, and
        /// leaves the bounds test entirely to IsBetween.
        /// </summary>
        public bool IsWithinRange(int? value)
        {
            if (!value.IsBetween(Min, Max))
            {
                return false;
            }
            return true;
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
        /// The parser's success flag is not consulted here; C1EditorValueIsValid runs the same
        /// parse to decide whether the text may be committed.
        /// </summary>
        public object C1EditorGetValue()
        {
            
            int sValue = 0;
            this.StepTimeParser.TryParse(this.Text, this.TimeUnit, out sValue);
            return sValue;
        }

        public void C1EditorInitialize(object value, IDictionary editorAttributes)
        {
            this.Font = (Font)editorAttributes["Font"];
            this.BackColor = (Color)editorAttributes["BackColor"];
            this.ForeColor = (Color)editorAttributes["ForeColor"];
            this.Text = this.StepTimeParser.ConvertToString(value, this.TimeUnit);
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
        /// Only parsing is checked, so a value outside Min..Max still passes unless a caller also
        /// uses IsWithinRange; no dot-to-colon rewrite is done here.
        /// </summary>
        public bool C1EditorValueIsValid()
        {
            int sValue = 0;
            if (!this.StepTimeParser.TryParse(this.Text, this.TimeUnit, out sValue))
            {
                return false;
            }
            return true;
        }
    }
}
