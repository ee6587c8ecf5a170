/*
 * Fluent CellStyle extensions. Each sets one property on the style passed in and returns that same
 * style, so that calls can chain.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Drawing;

namespace MileNix.C1Grid
{
	public static class ExtensionOfCellStyle
	{
		public static CellStyle SetForeColorWith(this CellStyle source ,Color color)
		{
			source.ForeColor = color;
			return source;
		}

		public static CellStyle SetBackColorWith(this CellStyle source ,Color color)
		{
			source.BackColor = color;
			return source;
		}

		public static CellStyle SetInvalidBackColorWith(this CellStyle source)
		{
			// The alpha is 255, so the background is fully opaque.
			source.BackColor = Color.FromArgb((int) byte.MaxValue, 236, 233, 216);
			return source;
		}

		public static CellStyle SetFormatWith(this CellStyle source ,string format)
		{
			source.Format = format;
			return source;
		}

		/// <summary>
		/// The constraint accepts only a Control that also implements IC1EmbeddedEditor, such as
		/// DecimalCellEditor.
		/// </summary>
		public static CellStyle SetEditorWith<T>(this CellStyle source ,T editor) where T : Control, IC1EmbeddedEditor
		{
			source.Editor = editor;
			return source;
		}

		public static CellStyle SetDataMapWith(this CellStyle source ,System.Collections.IDictionary dataMap)
		{
			source.DataMap = dataMap;
			return source;
		}

		/// <summary>
		/// A null action throws ArgumentNullException before the border is touched. Otherwise the
		/// action edits the style's own border object in place.
		/// </summary>
		public static CellStyle EditBorderWith(this CellStyle source ,Action<C1.Win.C1FlexGrid.CellBorder> action)
		{
			if (action == null)
			{
				throw new ArgumentNullException();
			}

			action(source.Border);
			return source;
		}
		
	}
}
