/*
 * Adapts NumericUpDown into an editor that a C1FlexGrid can host inside a cell. The grid hands it
 * the cell value through C1EditorInitialize, positions it with C1EditorUpdateBounds, and reads the
 * result back through C1EditorGetValue. The fluent setters change the limits and decimal places
 * after construction and return the same instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Drawing.Design;
using System.Collections;

namespace MileNix.C1Grid
{
	public class DecimalCellEditor : NumericUpDown, IC1EmbeddedEditor
	{
		/// <summary>
		/// The default range runs from 0 to 100.
		/// </summary>
		public DecimalCellEditor() : this(decimal.Zero, new decimal(100))
		{
		}

		public DecimalCellEditor(decimal min, decimal max)
		{
			// BeginInit and EndInit wrap the updates so that Minimum and Maximum can be set one
			// after the other without the value being clamped against the old limits midway.
			this.BeginInit();

			this.Minimum		= min;
			this.Maximum		= max;
			this.AutoSize		= false;
			this.BorderStyle	= BorderStyle.None;

			this.EndInit();
		}

		#region SetWith <Method>

		public DecimalCellEditor SetLimitWith(decimal min, decimal max)
		{
			this.BeginInit();

			this.Minimum = min;
			this.Maximum = max;

			this.EndInit();

			return this;
		}

		public DecimalCellEditor SetDecimalPlacesWith(int places)
		{
			this.BeginInit();

			this.DecimalPlaces = places;
			// Makes one arrow step change the last shown digit.
			this.Increment = this.CreateIncrementValue(places);

			this.EndInit();

			return this;
		}

		/// <summary>
		/// Divides 1 by ten once per place. For example, 2 places gives 1 → 0.1 → 0.01. Zero or
		/// negative places leave the increment at 1.
		/// </summary>
		private decimal CreateIncrementValue(int places)
		{
			var increment = decimal.One;
			for (var i = 0; i < places; i++)
			{
				increment /= new decimal(10);
			}
			return increment;
		}

		#endregion

		#region Implementation of IC1EmbeddedEditor

		public string C1EditorFormat(object value, string mask)
		{
			// A null value becomes an empty string. Any other value uses its own ToString.
			return value == null ? string.Empty : value.ToString();
		}

		public UITypeEditorEditStyle C1EditorGetStyle()
		{
			return UITypeEditorEditStyle.None;
		}

		public object C1EditorGetValue()
		{
			return this.Value;
		}

		public void C1EditorInitialize(object value, IDictionary editorAttributes)
		{
			if (value == null)
			{
				return;
			}

			// Values are converted to decimal and kept within Minimum and Maximum. Values that
			// cannot be converted leave the editor with its previous value.
			try
			{
				var number = Convert.ToDecimal(value);
				this.Value = Math.Max(this.Minimum, Math.Min(this.Maximum, number));
			}
			catch
			{
			}
		}

		public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
		{
			var keys = new Keys[] {Keys.Return, Keys.Return, Keys.Tab, Keys.Up, Keys.Down};
			// Because KeyData includes modifier keys, combinations such as Shift+Tab do not match
			// and so do not end editing here.
			return keys.Any(o => e.KeyData == o);
		}

		public void C1EditorUpdateBounds(Rectangle rc)
		{
			this.Bounds = rc;
		}

		public bool C1EditorValueIsValid()
		{
			return true;
		}

		#endregion
	}
}
