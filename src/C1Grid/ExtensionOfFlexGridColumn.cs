/*
 * Fluent Column extensions. The setters change one property and return the same column. The typed
 * getters cast raw cell values, and the range and params overloads write one value into many rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;

namespace MileNix.C1Grid
{
	public static class ExtensionOfFlexGridColumn
	{
		/// <summary>
		/// Runs arbitrary configuration on the column inside a fluent chain.
		/// </summary>
		public static Column Setup(this Column source, Action<Column> action)
		{
			action(source);
			return source;
		}

		public static Column SetDataTypeWith(this Column source, Type type)
		{
			source.DataType = type;
			return source;
		}

		public static Column SetDataMapWith(this Column source, IDictionary dataMap)
		{
			source.DataMap = dataMap;
			return source;
		}

		/// <summary>
		/// Sets the column DataType to the map's key type before assigning the map, so that cell
		/// values are typed like the keys.
		/// </summary>
		public static Column SetDataMapWith<TKey, TValue>(this Column source, DataMapBase<TKey, TValue> dataMap)
		{
			source.DataType = dataMap.GetKeyType();
			source.DataMap = dataMap;
			return source;
		}

		public static Column SetTextAlignWith(this Column source ,TextAlignEnum alignment)
		{
			source.TextAlign = alignment;
			return source;
		}

		public static Column SetTextAlignFixedWith(this Column source ,TextAlignEnum alignment)
		{
			source.TextAlignFixed = alignment;
			return source;
		}

		public static Column SetComboListWith(this Column source, string list)
		{
			source.ComboList = list;
			return source;
		}

		public static Column SetEditorWith<T>(this Column source ,T editor) where T : Control, IC1EmbeddedEditor
		{
			source.Editor = editor;
			return source;
		}

		public static Column SetAllowEditingWith(this Column source ,bool value)
		{
			source.AllowEditing = value;
			return source;
		}

		public static Column SetFormatWith(this Column source ,string format)
		{
			source.Format = format;
			return source;
		}

		public static Column SetVisibleWith(this Column source, bool value)
		{
			source.Visible = value;
			return source;
		}

		public static T GetEditor<T>(this Column source) where T : Control ,IC1EmbeddedEditor
		{
			// Returns null when there is no editor or it is not of type T.
			return source.Editor as T;
		}

		public static Column SetCellValueWith<T>(this Column source, int row, T value)
		{
			source[row] = value;
			return source;
		}

		public static Column SetCellValueWith<T>(this Column source, int startRow, int endRow, T value)
		{
			// Both ends are inclusive. For example, 2 to 4 writes rows 2, 3 and 4. A startRow past
			// endRow writes nothing.
			for (var row = startRow; row <= endRow; row++)
			{
				source[row] = value;
			}

			return source;
		}

		/// <summary>
		/// Writes the value into each listed row in turn. An empty list of rows writes nothing.
		/// </summary>
		public static Column SetCellValueWith<T>(this Column source, T value, params int[] rows)
		{
			foreach (var row in rows)
			{
				source[row] = value;
			}

			return source;
		}

		public static T GetCellValue<T>(this Column source, int row)
		{
			// A direct cast, so an unboxed value must be exactly of type T.
			return (T) source[row];
		}

		public static Column GetCellValueWith<T>(this Column source, int row, Action<T> action)
		{
			// If the cast throws, the action never runs.
			action((T) source[row]);
			return source;
		}
	}
}
