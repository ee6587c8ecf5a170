/*
 * Extension methods for C1FlexGrid that cover fluent setup, typed cell reads, walks over non-fixed
 * rows and cells, and editing of Color and Font cells. Methods that are generic over the grid
 * return the caller's own grid type, so chained calls keep a derived grid's members.
 * OwnerDrawColorCell expects the arguments of an owner-draw event. ShowDialogByColor and
 * ShowDialogByFont expect the row and column of a cell event, and they write to the cell only when
 * the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace MileNix.C1Grid
{
	public static class ExtensionOfFlexGrid
	{

		/// <summary>
		/// Adds the rectangle whose corners are (topRow, leftCol) and (bottomRow, rightCol) to the
		/// grid's MergedRanges.
		/// </summary>
		public static T AddCustomMargeWith<T>(this T source, int topRow, int leftCol, int bottomRow, int rightCol) where T : C1FlexGrid
		{
			var range = source.GetCellRange(topRow, leftCol, bottomRow, rightCol);
			source.MergedRanges.Add(range);

			return source;
		}

		public static CellStyle AddCellStyle(this C1FlexGrid source, string name)
		{
			return source.Styles.Add(name);
		}

		public static TSource SetCellStyleWith<TSource>(this TSource source ,int row ,int col ,string styleName) where TSource : C1FlexGrid
		{
			source.SetCellStyle(row ,col ,styleName);
			return source;
		}

		public static C1FlexGrid SetNonFixedRowCountWith(this C1FlexGrid source ,int count)
		{
			// The count excludes fixed rows. For example, with 1 fixed row and count 5, Rows.Count
			// becomes 6.
			source.Rows.Count = source.Rows.Fixed + count;
			return source;
		}

		public static T SetDataWith<T ,TValue>(this T source ,int row ,int col ,TValue value) where T : C1FlexGrid
		{
			source.SetData(row ,col ,value);
			return source;
		}

		public static T GetCellValue<T>(this C1FlexGrid source, RowColEventArgs e)
		{
			// The cast through object is an unbox or reference cast, so T must match the stored
			// type exactly. An int cell read as long throws InvalidCastException, and a null cell
			// read as a value type throws.
			return (T)(object)(source[e.Row, e.Col]);
		}

		public static T GetCellValue<T>(this C1FlexGrid source, int row, int col)
		{
			return (T)(object)(source[row, col]);
		}

		public static IEnumerable<Row> EnumerateNonFiexdRow(this C1FlexGrid source)
		{
			// Skips the header rows at the top, which number Rows.Fixed.
			return source.Rows.Cast<Row>().Skip(source.Rows.Fixed);
		}

		public static IEnumerable<Row> EnumerateRow(this C1FlexGrid source)
		{
			return source.Rows.Cast<Row>();
		}

		public static TSource ScanNonFixedCell<TSource>(this TSource source, Action<TSource, int, int> action) where TSource : C1FlexGrid
		{
			// Visits cells row by row, skipping fixed rows and fixed columns. With 1 fixed row and
			// 1 fixed column in a 3×3 grid, it visits (1,1), (1,2), (2,1) and (2,2). The counts
			// are re-read on each pass, so an action that adds rows or columns changes how many
			// cells are visited.
			for (int r = 0; r < source.Rows.Count; r++)
			{
				if (r < source.Rows.Fixed)
				{
					continue;
				}

				for (int c = 0; c < source.Cols.Count; c++)
				{
					if (c < source.Cols.Fixed)
					{
						continue;
					}

					action(source, r, c);
				}
			}

			return source;
		}

		public static void SelectNonFixdRowTop<TSource>(this TSource source, int col) where TSource : C1FlexGrid
		{
			source.Select(source.Rows.Fixed, col);
		}

		public static Row GetRowSelRow<TSource>(this TSource source) where TSource : C1FlexGrid
		{
			// A negative RowSel, meaning no selection, yields null instead of an index error.
			if (source.RowSel < 0)
			{
				return null;
			}

			return source.Rows[source.RowSel];
		}

		public static TSource OwnerDrawColorCell<TSource>(this TSource source, OwnerDrawCellEventArgs e) where TSource : C1FlexGrid
		{
			// Non-Color data gives null here, so the method returns without setting Handled and
			// the grid draws the cell as usual.
			var color = source.GetData(e.Row, e.Col) as Color?;
			if (!color.HasValue)
			{
				return source;
			}

			e.DrawCell(DrawCellFlags.Background);
			e.DrawCell(DrawCellFlags.Border);

			// Insets the swatch by 3 pixels on the left and top and by 5 on the right and bottom.
			// For example, bounds of (0,0,100,20) give (3,3,92,12).
			var rect = new Rectangle(e.Bounds.Left + 3, e.Bounds.Top + 3, e.Bounds.Width - 8, e.Bounds.Height - 8);
			using (var pen = new Pen(Color.Black))
			using (var brush = new SolidBrush(color.Value))
			{
				e.Graphics.FillRectangle(brush, rect);
				e.Graphics.DrawRectangle(pen, rect);
			}

			// Marks the event as handled so that the grid's default drawing does not paint over
			// the swatch.
			e.Handled = true;
			return source;
		}

		public static TSource ShowDialogByColor<TSource>(this TSource source ,RowColEventArgs e) where TSource : C1FlexGrid
		{
			var colDef = source.Cols[e.Col];
			if (colDef.DataType != typeof (Color))
			{
				return source;
			}

			// A null or non-Color cell starts the dialog at Color.Empty.
			var color = (colDef[e.Row] as Color?) ?? Color.Empty;
			using (var dlg = new ColorDialog())
			{
				dlg.Color = color;
				if (dlg.ShowDialog(source) != DialogResult.OK)
				{
					return source;
				}

				source.SetData(e.Row, e.Col, dlg.Color);
			}


			return source;
		}

		public static TSource ShowDialogByFont<TSource>(this TSource source ,RowColEventArgs e) where TSource : C1FlexGrid
		{
			var colDef = source.Cols[e.Col];
			if (colDef.DataType != typeof (Font))
			{
				return source;
			}

			// A null or non-Font cell starts the dialog at the system default font.
			var color = (colDef[e.Row] as Font) ?? SystemFonts.DefaultFont;
			using( var dlg = new FontDialog() )
			{
				dlg.Font = color;
				if (dlg.ShowDialog(source) != DialogResult.OK)
				{
					return source;
				}

				source.SetData(e.Row, e.Col, dlg.Font);
			}

			return source;
		}
	}
}
