/*
 * Turns values into field text: null and empty strings become '@', which FieldReader.GetString
 * reads back as no value, booleans become 1 or 0, and numbers use plain or formatted
 * invariant-culture text.
 */
namespace MileNix.IO
{
    public static class FileMapConverter
    {
        public static string ToFileMapString(this bool source)
        {
            // Matches GetBoolean, which parses the field as an integer.
            return source ? "1" : "0";
        }

        public static string ToFileMapString(this byte? source)
        {
            return (source == null) ? "@" : source.Value.ToString();
        }

        public static string ToFileMapString(this int? source)
        {
            return (source == null) ? "@" : source.Value.ToString();
        }

        public static string ToFileMapString(this float? source)
        {
            // Uses the invariant culture, so the decimal separator is the same on every machine.
            return (source == null) ? "@" : source.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string ToFileMapString(this float? source, string format)
        {
            return (source == null) ? "@" : source.Value.ToString(format, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// PadLeft adds leading spaces up to totalWidth; e.g. 1.5f with format "0.0" and width 6
        /// gives "   1.5".
        /// </summary>
        public static string ToFileMapString(this float? source, string format, int totalWidth)
        {
            return (source == null) ? "@" : source.Value.ToString(format, System.Globalization.CultureInfo.InvariantCulture).PadLeft(totalWidth);
        }

        public static string ToFileMapString(this string source)
        {
            return (string.IsNullOrEmpty(source)) ? "@" : source.ToString();
        }
    }
}
