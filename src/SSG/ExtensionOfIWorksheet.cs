/*
 * Collects every cell on a worksheet that matches a text by calling Find repeatedly, each time
 * starting from the previous match. It stops when Find returns null or wraps back to a cell that
 * is not further along than the last start. Also lists the charts held by the worksheet's shapes.
 */
using System.Collections.Generic;
using System.Linq;
using SpreadsheetGear;
using SpreadsheetGear.Charts;
using SpreadsheetGear.Shapes;

namespace MileNix.SSG{
     

    public static class ExtensionOfIWorksheet {

        /// <summary>
        /// Lazy: each enumeration step makes one Find call, and nothing is searched until the
        /// result is enumerated.
        /// </summary>
        public static IEnumerable<IRange> FindCells( this IWorksheet source , string text , FindLookIn lookIn = (FindLookIn)1 , SpreadsheetGear.LookAt lookAt = (SpreadsheetGear.LookAt)1 , SearchOrder order = SearchOrder.ByRows , SearchDirection direction = SearchDirection.Next , bool matchCase = true ) {
            // Search starts after the first cell (before the last cell when searching backwards), so a
            // match there is reached only when Find wraps back to it, and then the end check stops the search.
            var latest = direction == SearchDirection.Previous ? source.Cells[source.Cells.RowCount-1,source.Cells.ColumnCount-1] : source.Cells[0,0];
            
            // Chosen by order and direction, so "further along" is measured in the same sense that
            // Find walks.
            System.Func<IRange,IRange,bool> isEndOfSearch;
            {
                if ( order == SearchOrder.ByRows && direction == SearchDirection.Next ) {
                    isEndOfSearch = IsEndOfNextSearchByRow;
                } else if ( order == SearchOrder.ByColumns && direction == SearchDirection.Next ) {
                    isEndOfSearch = IsEndOfNextSearchByColumn;
                } else if ( order == SearchOrder.ByRows && direction == SearchDirection.Previous ) {
                    isEndOfSearch = IsEndOfPrevSearchByRow;
                } else {
                    isEndOfSearch = IsEndOfPrevSearchByColumn;
                }
            }
                

            while ( true ) {
                var currentSearchResult = source.Cells.Find( text , latest , lookIn , lookAt , order , direction , matchCase );
                // Example, forward by rows with matches at B2 and C5: B2 and C5 are yielded. Find
                // from C5 wraps to B2, whose row is smaller, so the loop stops.
                if ( isEndOfSearch( currentSearchResult , latest ) ) break;
                
                latest = source.Cells[currentSearchResult.Row,currentSearchResult.Column];
                
                yield return currentSearchResult;
            }
        }

        

        /// <summary>
        /// A match on an earlier row, or on the same row at or left of prev, means Find has
        /// wrapped.
        /// </summary>
        private static bool IsEndOfNextSearchByRow ( IRange current , IRange prev ) {
            if ( current == null ) return true;//null指定 or 最後まで行った
            if ( current.Row < prev.Row ) return true;//行を見て最後まで行った
            if ( current.Row == prev.Row && current.Column <= prev.Column ) return true;//列を見て最後まで行った
            return false;
        }
        
        /// <summary>
        /// This is the column-first counterpart: an earlier column, or the same column at or above
        /// prev, means a wrap.
        /// </summary>
        private static bool IsEndOfNextSearchByColumn ( IRange current , IRange prev ) {
            if ( current == null ) return true;//null指定 or 最後まで行った
            if ( current.Column < prev.Column ) return true;//列を見て最後まで行った
            if ( current.Column == prev.Column && current.Row <= prev.Row ) return true;//行を見て最後まで行った

            return false;
        }
        
        
        /// <summary>
        /// In a backward search, a later row, or the same row at or right of prev, means a wrap.
        /// </summary>
        private static bool IsEndOfPrevSearchByRow ( IRange current , IRange prev ) {
            if ( current == null ) return true;//null指定 or 最後まで行った
            if ( current.Row > prev.Row ) return true;//行を見て最後まで行った
            if ( current.Row == prev.Row && current.Column >= prev.Column ) return true;//列を見て最後まで行った
            return false;

        }
        
        /// <summary>
        /// In a backward column search, a later column, or the same column at or below prev, means
        /// a wrap.
        /// </summary>
        private static bool IsEndOfPrevSearchByColumn ( IRange current , IRange prev ) {
            if ( current == null ) return true;//null指定 or 最後まで行った
            if ( current.Column > prev.Column ) return true;//列を見て最後まで行った
            if ( current.Column == prev.Column && current.Row >= prev.Row ) return true;//行を見て最後まで行った
            return false;
        }
        
        
        /// <summary>
        /// Keeps only shapes that hold a chart and yields their chart objects, reading the shapes
        /// when enumerated.
        /// </summary>
        public static IEnumerable<IChart> EnumerateChart( this IWorksheet source ) {
            return source.Shapes.Cast<IShape>().Where( o => o.HasChart ).Select(o=>o.Chart);
        }
    }
  
}
