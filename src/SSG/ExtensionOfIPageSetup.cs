/*
 * Chainable setters for page header and footer text. Each one assigns a single string property on
 * the given IPageSetup and returns the same instance, so several can be set in one expression.
 */
using SpreadsheetGear;

namespace MileNix.SSG{

     
    public static class ExtensionOfIPageSetup  {
        public static IPageSetup SetCenterHeaderWith( this IPageSetup source , string value ) {
            source.CenterHeader = value;
            return source;
        }
        
        public static IPageSetup SetRightHeaderWith( this IPageSetup source , string value ) {
            source.RightHeader = value;
            return source;
        }
        public static IPageSetup SetRightFooterWith( this IPageSetup source , string value ) {
            source.RightFooter = value;
            return source;
        }
    }
}
