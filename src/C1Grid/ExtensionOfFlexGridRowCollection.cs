/*
 * Helpers on RowCollection that count, resize, enumerate or clear only the rows below the fixed
 * header rows, and that fetch the first selected row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;

namespace MileNix.C1Grid
{
    public static class ExtensionOfFlexGridRowCollection
    {
        public static int NonFiexedCount(this RowCollection source)
        {
            // Floors the result at zero when there are no rows beyond the fixed ones.
            if (source.Count <= source.Fixed)
            {
                return 0;
            }

            return source.Count - source.Fixed;
        }

        public static RowCollection ClearNonFixedWith(this RowCollection source)
        {
            // Drops every non-fixed row and keeps the headers.
            source.Count = source.Fixed;
            return source;
        }

        public static RowCollection SetNonFixedCountWith(this RowCollection source, int count)
        {
            source.Count = source.Fixed + count;
            return source;
        }

        public static IEnumerable<Row> EnumerateNonFixedRow(this RowCollection source)
        {
            // This is a lazy iterator, so Fixed and the rows are read when enumeration starts, not
            // when the method is called.
            foreach (var row in source.Cast<Row>().Skip(source.Fixed))
            {
                yield return row;
            }
        }

        public static Row GetSelectedTop(this RowCollection source)
        {
            // First throws InvalidOperationException when no row is selected.
            return source.Selected.Cast<Row>().First();
        }
    }
}
