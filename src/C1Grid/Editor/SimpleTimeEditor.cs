/*
 * Text-box cell editor for the C1FlexGrid that shows and accepts time values, converting between
 * cell integers and text through SimpleTimeParser in the editor's current TimeUnit. The grid hands
 * it the starting value and colours in C1EditorInitialize, checks the typed text with
 * C1EditorValueIsValid, and reads the integer back with C1EditorGetValue. SetTimeUnitWith changes
 * the unit and the upper bound between edits.
 */
using C1.Win.C1FlexGrid;
using MileNix.Linq;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace MileNix.C1Grid.Editor
{
	public class SimpleTimeEditor : TextBox, IC1EmbeddedEditor
	{
		public SimpleTimeParser SimpleTimeParser { get; set; }

		private TimeUnit TimeUnit { get; set; }

		public int Min { get; private set; }
		public int Max { get; private set; }

		public SimpleTimeEditor()
			: this(default(TimeUnit))
		{ }

		public SimpleTimeEditor(TimeUnit timeUnit)
		{
            this.AutoCompleteCustomSource = this.BuildAutoCompleteCustomSource(new AutoCompleteStringCollection());
            this.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.AutoCompleteSource = AutoCompleteSource.CustomSource;

            SimpleTimeParser = new SimpleTimeParser();
			TimeUnit = timeUnit;
			Min = 0;
			Max = timeUnit.GetMaxVlaue();
		}

		private AutoCompleteStringCollection BuildAutoCompleteCustomSource(AutoCompleteStringCollection instance)
		{
            return instance;
        }

        /// <summary>
        /// Changes the unit and its upper bound together and returns this for chaining. Call it
        /// before an edit starts so that C1EditorInitialize formats the value in the new unit.
        /// </summary>
        public SimpleTimeEditor SetTimeUnitWith(TimeUnit timeUnit)
		{
			TimeUnit = timeUnit;
			Max = timeUnit.GetMaxVlaue();
			return this;
		}

		public bool IsWithinRange(int? value)
		{
			if (!value.IsBetween(Min, Max)) return false;
			return true;
		}

		#region IC1EmbeddedEditor メンバー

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
			int value;
			// The parse result is ignored, so unparseable text yields whatever TryParse leaves in
			// the out value. Validity is judged separately in C1EditorValueIsValid.
			SimpleTimeParser.TryParse(Text, TimeUnit, out value);
			return value;
		}

		public void C1EditorInitialize(object value, IDictionary editorAttributes)
		{
			Font = (Font)editorAttributes["Font"];
			BackColor = (Color)editorAttributes["BackColor"];
			ForeColor = (Color)editorAttributes["ForeColor"];
			Text = SimpleTimeParser.ConvertToString(value, TimeUnit);
		}

		public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
		{
			// KeyData carries modifier bits, so only the bare keys end the edit. For example,
			// Shift+Tab does not match Keys.Tab.
			return new[]
			{
				Keys.Return, Keys.Return, Keys.Tab,
				Keys.Up, Keys.Down,
				Keys.Escape,
			}.Any(o => e.KeyData == o);
		}

		public void C1EditorUpdateBounds(Rectangle rc)
		{
			Bounds = rc;
		}

		public bool C1EditorValueIsValid()
		{
			int value;
			if (!SimpleTimeParser.TryParse(Text, TimeUnit, out value)) return false;
			return true;
		}

		#endregion
	}
}
