/*
 * Fluent Row extensions that mirror the Column ones. They also add helpers that reach a cell's
 * style and display text through the owning grid, using the row's Index and the given column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;

namespace MileNix.C1Grid
{
	public static class ExtensionOfFlexGridRow
	{
		public static Row Setup(this Row source, Action<Row> action)
		{
			action(source);
			return source;
		}

		public static Row SetDataTypeWith(this Row source ,Type type)
		{
			source.DataType = type;
			return source;
		}

		public static Row SetDataMapWith(this Row source, IDictionary dataMap)
		{
			source.DataMap = dataMap;
			return source;
		}

		public static Row SetDataMapWith<TKey, TValue>(this Row source, DataMapBase<TKey, TValue> dataMap)
		{
			source.DataType = dataMap.GetKeyType();
			source.DataMap = dataMap;
			return source;
		}

		public static Row SetTextAlignWith(this Row source ,TextAlignEnum alignment)
		{
			source.TextAlign = alignment;
			return source;
		}

		public static Row SetTextAlignFixedWith(this Row source, TextAlignEnum alignment)
		{
			source.TextAlignFixed = alignment;
			return source;
		}

        public static Row SetComboListWith(this Row source, string list)
        {
            source.ComboList = list;
            return source;
        }

		public static Row SetEditorWith<T>(this Row source ,T editor) where T : Control ,IC1EmbeddedEditor
		{
			source.Editor = editor;
			return source;
		}

		/// <summary>
		/// Calling it with no argument turns editing on.
		/// </summary>
		public static Row SetAllowEditingWith(this Row source ,bool value = true)
		{
			source.AllowEditing = value;
			return source;
		}

		public static Row SetFormatWith(this Row source ,string format)
		{
			source.Format = format;
			return source;
		}

		public static Row SetVisibleWith(this Row source, bool value)
		{
			source.Visible = value;
			return source;
		}

		public static Row SetStyleWith(this Row source ,string name)
		{
			// An unknown style name is ignored and the row keeps its current style.
			if (!source.Grid.Styles.Contains(name))
			{
				return source;
			}

			var style = source.Grid.Styles[name];
			source.Style = style;
			return source;
		}

		/// <summary>
		/// Unlike the Column version, this constrains T to a class rather than a Control.
		/// </summary>
		public static T GetEditor<T>(this Row source) where T : class ,IC1EmbeddedEditor
		{
			return source.Editor as T;
		}

		public static Row SetCellValueWith<T>(this Row source, int col, T value)
		{
			source[col] = value;
			return source;
		}

		public static T GetCellValue<T>(this Row source, int col)
		{
			// A direct cast, so a boxed value must be exactly of type T.
			return (T) source[col];
		}

		public static Row GetCellValueWith<T>(this Row source, int col, Action<T> action)
		{
			action((T)source[col]);
			return source;
		}

		public static string GetDataDisplay(this Row source ,int col)
		{
			// Goes through source.Grid, so the row must belong to a grid.
			return source.Grid.GetDataDisplay(source.Index, col);
		}

		public static CellStyle GetCellStyle(this Row source, int col)
		{
			return source.Grid.GetCellStyle(source.Index, col);
		}

		public static void SetCellStyle(this Row source ,int col ,string name)
		{
			source.Grid.SetCellStyle(source.Index, col, name);
		}

		public static string GetCellStyleName(this Row source ,int col)
		{
			var style = source.Grid.GetCellStyle(source.Index, col);
			// Returns null when the grid gives back no style for the cell.
			return style != null ? style.Name : null;
		}


	}
}
