/*
 * Exposes a ColumnCollection as a typed IEnumerable<Column> so that LINQ queries can use it.
 */
using System.Collections.Generic;
using System.Linq;
using C1.Win.C1FlexGrid;

namespace MileNix.C1Grid
{
    public static class ExtensionOfColumnCollection
    {
        public static IEnumerable<Column> Enumerate(this ColumnCollection source)
        {
            return source.Cast<Column>();
        }
    }
}
