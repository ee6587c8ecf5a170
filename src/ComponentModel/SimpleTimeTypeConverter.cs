/*
 * Turns strings into SimpleTime values and back, using SimpleTime.Parse and SimpleTime.ToString
 * with the given culture, or the current culture when none is given; every other type goes to the
 * base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace MileNix.ComponentModel
{
    /// <summary>
    /// Converts a SimpleTime to and from its text form ("h:mm") with the given culture.
    /// </summary>
    public class SimpleTimeTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var s = value as string;
            // Only strings are parsed here; any other value goes to the base, which throws
            // NotSupportedException for it.
            if (s != null)
            {
                return SimpleTime.Parse(s, culture ?? CultureInfo.CurrentCulture);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A value of another type, or another target type, falls through to the base
            // conversion.
            if (destinationType == typeof(string) && value is SimpleTime)
            {
                return ((SimpleTime)value).ToString(culture ?? CultureInfo.CurrentCulture);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
