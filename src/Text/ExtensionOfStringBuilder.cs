/*
 * Conditional versions of StringBuilder's Append, AppendLine, Insert and Remove for fluent chains
 * where some pieces are optional. Every method throws ArgumentNullException for a null builder. It
 * then either returns the builder untouched or performs the wrapped call and returns its result,
 * which is the same builder, so a chain keeps working whether or not a step fires. Overloads take
 * either a fixed bool or a Predicate evaluated against the builder's current contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MileNix.Text
{
	public static class ExtensionOfStringBuilder
	{
		#region AppendIf

		/// <summary>
		/// Appends "True" or "False" when condition holds. Arguments are evaluated before the call,
		/// so a value expression still runs, and can still throw, even when condition is false.
		/// </summary>
		public static StringBuilder AppendIf(this StringBuilder source
		, bool condition
		, bool value)
		{
			// The null check comes before the condition, so a null builder throws even when
			// nothing would be appended, and the exception carries no parameter name.
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Append(value);
		}

		/// <summary>
		/// The byte is written as decimal digits, not as a character: 65 appends "65", not "A".
		/// </summary>
		public static StringBuilder AppendIf(this StringBuilder source
		, bool condition
		, byte value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Append(value);
		}

		public static StringBuilder AppendIf(this StringBuilder source
		, bool condition
		, char value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Append(value);
		}

		/// <summary>
		/// Appends every element of the array in order, so {'a','b'} adds "ab".
		/// </summary>
		public static StringBuilder AppendIf(this StringBuilder source
		, bool condition
		, char[] value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Append(value);
		}

		/// <summary>
		/// Decimal, double and float are formatted with the current culture, so 1.5 may appear as
		/// "1,5" on a machine whose culture uses a comma as the decimal separator.
		/// </summary>
		public static StringBuilder AppendIf(this StringBuilder source
		, bool condition
		, decimal value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Append(value);
		}

		public static StringBuilder AppendIf(this StringBuilder source
		, bool condition
		, double value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Append(value);
		}

		/// <summary>
		/// The integral overloads (short, int, long) append the plain decimal form, so 42 adds
		/// "42".
		/// </summary>
		public static StringBuilder AppendIf(this StringBuilder source
		, bool condition
		, short value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Append(value);
		}

		public static StringBuilder AppendIf(this StringBuilder source
		, bool condition
		, int value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Append(value);
		}

		public static StringBuilder AppendIf(this StringBuilder source
		, bool condition
		, long value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Append(value);
		}

		/// <summary>
		/// An object is appended through its ToString result. A null value appends nothing, and the
		/// builder is still returned.
		/// </summary>
		public static StringBuilder AppendIf(this StringBuilder source
		, bool condition
		, object value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Append(value);
		}

		public static StringBuilder AppendIf(this StringBuilder source
		, bool condition
		, float value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Append(value);
		}

		/// <summary>
		/// A null or empty string leaves the contents unchanged but still returns the builder.
		/// </summary>
		public static StringBuilder AppendIf(this StringBuilder source
		, bool condition
		, string value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Append(value);
		}



		/// <summary>
		/// Adds the environment's newline sequence only when condition holds, for example to
		/// separate optional sections.
		/// </summary>
		public static StringBuilder AppendLineIf(this StringBuilder source
		, bool condition)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.AppendLine();
		}

		/// <summary>
		/// The predicate receives the builder itself, so the decision can depend on what is already
		/// written. With sb =&gt; sb.Length &gt; 0, a line break is added only after some content
		/// exists.
		/// </summary>
		public static StringBuilder AppendLineIf(this StringBuilder source
		, Predicate<StringBuilder> condition)
		{
			// Both the builder and the predicate are checked before the predicate is called, so a
			// null predicate throws instead of being skipped.
			if (source == null || condition == null) { throw new ArgumentNullException(); }
			if (!condition(source)) { return source; }

			return source.AppendLine();
		}

		#endregion


		#region InsertIf

		/// <summary>
		/// Insertion shifts existing characters right: "abc" with index 1 and 'X' becomes "aXbc".
		/// The index must lie between 0 and Length inclusive, but StringBuilder checks it only when
		/// the condition is true.
		/// </summary>
		public static StringBuilder InsertIf(this StringBuilder source
		, bool condition
		, int index, bool value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			// Because the range check is inside StringBuilder.Insert, a false condition with index
			// 99 on a three-character builder returns quietly instead of throwing
			// ArgumentOutOfRangeException.
			if (!condition) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, bool condition
		, int index, byte value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, bool condition
		, int index, char value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, bool condition
		, int index, char[] value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Insert(index, value);
		}

		/// <summary>
		/// Like Append, the decimal, double and float insert overloads format the value with the
		/// current culture.
		/// </summary>
		public static StringBuilder InsertIf(this StringBuilder source
		, bool condition
		, int index, decimal value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, bool condition
		, int index, double value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, bool condition
		, int index, short value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, bool condition
		, int index, int value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, bool condition
		, int index, long value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, bool condition
		, int index, object value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, bool condition
		, int index, float value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Insert(index, value);
		}

		/// <summary>
		/// Inserting at index Length is the same as appending: "ab" with index 2 and "cd" gives
		/// "abcd".
		/// </summary>
		public static StringBuilder InsertIf(this StringBuilder source
		, bool condition
		, int index, string value)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Insert(index, value);
		}



		/// <summary>
		/// The predicate overloads run the predicate on the builder before inserting, so it sees
		/// the contents without the new value. For example, a prefix can be inserted only when the
		/// text is not already empty.
		/// </summary>
		public static StringBuilder InsertIf(this StringBuilder source
		, Predicate<StringBuilder> condition
		, int index, bool value)
		{
			if (source == null || condition == null) { throw new ArgumentNullException(); }
			// The predicate is called exactly once per call, so any side effects inside it happen
			// once even when the insertion is skipped.
			if (!condition(source)) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, Predicate<StringBuilder> condition
		, int index, byte value)
		{
			if (source == null || condition == null) { throw new ArgumentNullException(); }
			if (!condition(source)) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, Predicate<StringBuilder> condition
		, int index, char value)
		{
			if (source == null || condition == null) { throw new ArgumentNullException(); }
			if (!condition(source)) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, Predicate<StringBuilder> condition
		, int index, char[] value)
		{
			if (source == null || condition == null) { throw new ArgumentNullException(); }
			if (!condition(source)) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, Predicate<StringBuilder> condition
		, int index, decimal value)
		{
			if (source == null || condition == null) { throw new ArgumentNullException(); }
			if (!condition(source)) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, Predicate<StringBuilder> condition
		, int index, double value)
		{
			if (source == null || condition == null) { throw new ArgumentNullException(); }
			if (!condition(source)) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, Predicate<StringBuilder> condition
		, int index, short value)
		{
			if (source == null || condition == null) { throw new ArgumentNullException(); }
			if (!condition(source)) { return source; }

			return source.Insert(index, value);
		}

		/// <summary>
		/// The index argument is fixed at the call site and is not recomputed after the predicate
		/// runs, so a predicate that reads Length cannot move the insertion point.
		/// </summary>
		public static StringBuilder InsertIf(this StringBuilder source
		, Predicate<StringBuilder> condition
		, int index, int value)
		{
			if (source == null || condition == null) { throw new ArgumentNullException(); }
			if (!condition(source)) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, Predicate<StringBuilder> condition
		, int index, long value)
		{
			if (source == null || condition == null) { throw new ArgumentNullException(); }
			if (!condition(source)) { return source; }

			return source.Insert(index, value);
		}

		/// <summary>
		/// Object values are turned into text by ToString at insertion time, after the predicate
		/// has already been evaluated.
		/// </summary>
		public static StringBuilder InsertIf(this StringBuilder source
		, Predicate<StringBuilder> condition
		, int index, object value)
		{
			if (source == null || condition == null) { throw new ArgumentNullException(); }
			if (!condition(source)) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, Predicate<StringBuilder> condition
		, int index, float value)
		{
			if (source == null || condition == null) { throw new ArgumentNullException(); }
			if (!condition(source)) { return source; }

			return source.Insert(index, value);
		}

		public static StringBuilder InsertIf(this StringBuilder source
		, Predicate<StringBuilder> condition
		, int index, string value)
		{
			if (source == null || condition == null) { throw new ArgumentNullException(); }
			if (!condition(source)) { return source; }

			return source.Insert(index, value);
		}

		#endregion


		#region RemoveIf
		
		/// <summary>
		/// Removes length characters starting at startIndex: "abcdef" with 1 and 2 becomes "adef".
		/// startIndex plus length must not exceed Length, but as with insertion, StringBuilder
		/// enforces this only when the condition is true.
		/// </summary>
		public static StringBuilder RemoveIf(this StringBuilder source
		, bool condition
		, int startIndex, int length)
		{
			if (source == null) { throw new ArgumentNullException(); }
			if (!condition) { return source; }

			return source.Remove(startIndex, length);
		}

		
		/// <summary>
		/// The predicate sees the contents before removal. A guard such as sb =&gt; sb.Length &gt;=
		/// startIndex + length therefore skips a removal that would otherwise be out of range.
		/// </summary>
		public static StringBuilder RemoveIf(this StringBuilder source
		, Predicate<StringBuilder> condition
		, int startIndex, int length)
		{
			if (source == null || condition == null) { throw new ArgumentNullException(); }
			if (!condition(source)) { return source; }

			return source.Remove(startIndex, length);
		}

		#endregion
	}
}
