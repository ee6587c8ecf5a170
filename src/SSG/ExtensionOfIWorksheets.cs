/*
 * Exposes a worksheet collection as a typed IWorksheet sequence for LINQ queries.
 */
using System.Collections.Generic;
using System.Linq;
using SpreadsheetGear;

namespace MileNix.SSG{
    
    public static class ExtensionOfIWorksheets {

        public static IEnumerable<IWorksheet> Enumerate( this IWorksheets source ) {
            return source.Cast<IWorksheet>();
        }
    }
}
