/*
 * Helpers for SpreadsheetGear ranges. Two of them measure the total width or height of the merged
 * block that a range belongs to. The rest merge, set one format or value property, or clear the
 * value, and each returns the same range so calls chain.
 */
using SpreadsheetGear;
using SpreadsheetGear.Charts;



namespace MileNix.SSG{
    public static class ExtensionOfIRange {


        /// <summary>
        /// Adds the width of each column in the merge area, then subtracts one. For example, two
        /// merged columns of width 48 give 48 + 48 - 1 = 95.
        /// </summary>
        public static double GetMargeAreaWidth( this IRange source ) {
            var sum = 0d;
            foreach ( IRange col in source.MergeArea.Columns ) {
                sum += col.Width;
            }
            return sum - 1d;
        }
        
        /// <summary>
        /// Works the same way over rows, so two merged rows of height 15 give 29.
        /// </summary>
        public static double GetMargeAreaHeight( this IRange source ) {
            var sum = 0d;
            foreach ( IRange row in source.MergeArea.Rows ) {
                sum += row.Height;
            }
            return sum - 1d;
        }

        public static IRange MergeWith( this IRange source ) {
            source.Merge();
            return source;
        }
        


        public static IRange SetHorizontalAlignmentWith( this IRange source , HAlign align ) {
            source.HorizontalAlignment = align;
            return source;
        }

        
        public static IRange SetWrapTextWith( this IRange source , bool value ) {
            source.WrapText = value;
            return source;
        }
        
        
        public static IRange SetNumberFormatWith( this IRange source , string value ) {
            source.NumberFormat = value;
            return source;
        }
        
        public static IRange SetFontColorWith( this IRange source , Color color ) {
            source.Font.Color = color;
            return source;
        }
        
        public static IRange SetValueWith( this IRange source , object value ) {
            source.Value = value;
            return source;
        }
        
        
        public static IRange ClearValue( this IRange source ) {
            source.Value = null;
            return source;
        }
    }
    
}
