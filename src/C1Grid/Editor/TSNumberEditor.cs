/*
 * Text-box cell editor for the C1FlexGrid whose text is a TS number code, with typing suggestions
 * drawn from TSNumberHelper's display texts. C1EditorInitialize turns the cell integer into text,
 * and C1EditorValueIsValid and C1EditorGetValue parse it back with
 * TSNumberHelper.TryParseTsNumber.
 */
using C1.Win.C1FlexGrid;
using MileNix.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Collections;

namespace MileNix.C1Grid.Editor
{
	public class TSNumberEditor : TextBox, IC1EmbeddedEditor
	{
		public TSNumberEditor()
		{
			this.AutoCompleteCustomSource = this.BuildAutoCompleteCustomSource(new AutoCompleteStringCollection());
			this.AutoCompleteMode = AutoCompleteMode.Suggest;
			this.AutoCompleteSource = AutoCompleteSource.CustomSource;
		}

		private AutoCompleteStringCollection BuildAutoCompleteCustomSource(AutoCompleteStringCollection instance)
		{
			// Suggestions are the Value text of each entry from the same helper enumeration that
			// TSNumberDataMap fills itself from.
			TSNumberHelper.EnumerateDisplayText()
				.ForEach(o => instance.Add(o.Value));
			return instance;
		}

		#region IC1EmbeddedEditorメンバー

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
			// The parse result is not checked here; C1EditorValueIsValid is the method that
			// reports whether the text parses.
			TSNumberHelper.TryParseTsNumber(Text, out value);
			return value;
		}

		public void C1EditorInitialize(object value, IDictionary editorAttributes)
		{
			Font = (Font)editorAttributes["Font"];
			BackColor = (Color)editorAttributes["BackColor"];
			ForeColor = (Color)editorAttributes["ForeColor"];
			if (value == null)
			{
				Text = string.Empty;
				return;
			}
			// A non-null value must be a boxed int, or this cast throws.
			var val = (int)value;
			// Zero is tested before the OFF and ON checks, so 0 always shows blank. Any other code
			// is written as its kind, phase symbol and repeat symbol joined together.
			if (val == 0) { Text = string.Empty; return; }
			if (TSNumberHelper.IsTSOff(val)) { Text = "OFF"; return; }
			if (TSNumberHelper.IsTSOn(val)) { Text = "ON"; return; }
			Text = val.ToTSKind().ToString() + val.ToTSPhaseSymbol() + val.ToTSRepeatSymbol();
		}

		public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
		{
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
			if (!TSNumberHelper.TryParseTsNumber(Text, out value)) return false;
			return true;
		}
		#endregion

	}
}
