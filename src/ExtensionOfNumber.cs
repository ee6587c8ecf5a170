using System;
using System.Globalization;

namespace MileNix
{
    /// <summary>
    /// Conversions, rounding and range checks on numbers that may be null. Null stays null.
    /// </summary>
    public static class ExtensionOfNumber
    {
        public static byte? ToByteOrNull(this int? source)
        {
            return source.HasValue ? (byte?)Convert.ToByte(source.Value) : null;
        }

        public static int? ToInt32OrNull(this byte? source)
        {
            return source.HasValue ? (int?)source.Value : null;
        }

        public static int? ToNullableInt(this byte? source)
        {
            return source.ToInt32OrNull();
        }

        public static float? ToSingleOrNull(this double? source)
        {
            return source.HasValue ? (float?)source.Value : null;
        }

        public static float? ToSingleOrNull(this double source)
        {
            return (float)source;
        }

        public static double? ToDoubleOrNull(this float? source)
        {
            return source.HasValue ? (double?)source.Value.ToDouble() : null;
        }

        /// <summary>
        /// Through the shortest text of the float, so that 0.1f gives 0.1 and not 0.100000001490116.
        /// </summary>
        public static double ToDouble(this float source)
        {
            return double.Parse(source.ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        public static float ToSingle(this double source)
        {
            return (float)source;
        }

        public static double ToDouble(this decimal source)
        {
            return (double)source;
        }

        public static int ToInt32(this decimal source)
        {
            return (int)source;
        }

        /// <summary>
        /// Moves the decimal point of a value stored for oldPoint places to newPoint places: 12.3
        /// with 1 place becomes 1.23 with 2 places, as the stored integer 123 keeps its digits.
        /// </summary>
        public static double ShiftDecimalPoint(this double source, int newPoint, int oldPoint)
        {
            return source * Math.Pow(10, oldPoint - newPoint);
        }

        public static double? ShiftDecimalPoint(this double? source, int newPoint, int oldPoint)
        {
            return source.HasValue ? (double?)source.Value.ShiftDecimalPoint(newPoint, oldPoint) : null;
        }

        public static double Round(this double source, int digits)
        {
            return Math.Round(source, digits, MidpointRounding.AwayFromZero);
        }

        public static double? Round(this double? source, int digits)
        {
            return source.HasValue ? (double?)source.Value.Round(digits) : null;
        }

        /// <summary>
        /// Cuts the digits after the given number of decimal places.
        /// </summary>
        public static double? RoundDown(this double source, int digits)
        {
            return ((double?)source).RoundDown(digits);
        }

        public static double? RoundDown(this double? source, int digits)
        {
            if (!source.HasValue)
            {
                return null;
            }
            var scale = Math.Pow(10, digits);
            return Math.Truncate(Math.Round(source.Value * scale, 6)) / scale;
        }

        public static bool IsBetween(this int? source, int min, int max)
        {
            return source.HasValue && min <= source.Value && source.Value <= max;
        }

        public static bool IsBetween(this float? source, float min, float max)
        {
            return source.HasValue && min <= source.Value && source.Value <= max;
        }

        public static int Limit(this int source, int min, int max)
        {
            return Math.Min(Math.Max(source, min), max);
        }

        public static float LimitByLow(this float source, float min)
        {
            return Math.Max(source, min);
        }

        public static float LimitByHigh(this float source, float max)
        {
            return Math.Min(source, max);
        }

        /// <summary>
        /// Divides, and passes the quotient through ifRemainder when something is left over: 25
        /// steps in groups of 19 with q => q + 1 give 2.
        /// </summary>
        public static int Divide(this int source, int divisor, Func<int, int> ifRemainder)
        {
            var quotient = source / divisor;
            return (source % divisor == 0) ? quotient : ifRemainder(quotient);
        }

        /// <summary>
        /// Null gives an empty text.
        /// </summary>
        public static string ToString(this float? source, string format)
        {
            return source.HasValue ? source.Value.ToString(format) : string.Empty;
        }
    }
}
