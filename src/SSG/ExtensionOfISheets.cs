/*
 * Gives typed enumeration of a sheet collection and deletes every sheet that a predicate matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SpreadsheetGear;

namespace MileNix.SSG{

    public static class ExtensionOfISheets {

        public static IEnumerable<ISheet> Enumerate( this ISheets source ) {
            return source.Cast<ISheet>();
        }
        
        public static void Remove( this ISheets source , Predicate<ISheet> predicate ) {
            // The index moves only when a sheet is kept, because deleting shifts the next sheet
            // into slot i and lowers Count.
            for ( var i = 0 ; i < source.Count ; ) {
                if ( predicate( source[i] ) ) {
                    source[i].Delete();
                } else {
                    i++;
                }
            }
        }
    }
}
