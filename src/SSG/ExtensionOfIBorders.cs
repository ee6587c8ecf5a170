/*
 * Fluent setters for SpreadsheetGear borders. Each method assigns one or more properties on the
 * given IBorders and returns that same instance, so several settings can be chained in one
 * expression.
 */
using SpreadsheetGear;

namespace MileNix.SSG{

     
    public static class ExtensionOfIBorders {

        /// <summary>
        /// Sets colour, line style and weight together. When style or weight is omitted, it falls
        /// back to a fixed enum value.
        /// </summary>
        public static IBorders SetBorderWith( this IBorders source , Color color , LineStyle style = (LineStyle)6 , BorderWeight weight = (BorderWeight)1 ) {
            source.Color = color;
            source.LineStyle = style;
            source.Weight = weight;
            return source;
        }

        public static IBorders SetColorWith( this IBorders source , Color value ) {
            source.Color = value;
            return source;
        }
          
        public static IBorders SetLineStyleWith( this IBorders source , LineStyle value ) {
            source.LineStyle = value;
            return source;
        }
         
        public static IBorders SetWeightWith( this IBorders source , BorderWeight value ) {
            source.Weight = value;
            return source;
        }
    }
    
}
