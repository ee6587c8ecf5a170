/*
 * Extension methods for TimeUnit: resource-based label and format text, a maximum value per unit,
 * attribute reflection, int and nullable conversions with None standing for null, and arithmetic
 * that turns a two-part time into seconds. The two GetChanged methods format a second count in the
 * opposite unit through a parser, split the text at the colon, and pass both numbers to
 * ConvertToSecond, which reads them in the source unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// TimeUnit の拡張クラスです。
    /// </summary>
    public static class ExtensionOfTimeUnit
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this TimeUnit source )
        {
            var s = MileNix.Properties.TimeUnit.ResourceManager.GetString( source.ToString() );
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// リソースから表示は式を取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetFormat( this TimeUnit source )
        {
            var s = MileNix.Properties.TimeUnitFormat.ResourceManager.GetString( source.ToString() );
            // Format strings come from a separate resource table; without an entry, the member
            // name is returned rather than a format.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// TimeUnitから最大値を取得します。
        /// </summary>
        /// <param name="source">TimeUnit</param>
        public static int GetMaxVlaue( this TimeUnit source )
        {
            // Only HourMinute gets the larger limit; MinuteSecond, None and any other value get
            // 59999.
            if ( source == TimeUnit.HourMinute )
            {
                return 3599940;
            }
            else
            {
                return 59999;
            }
        }
        /// <summary>
        /// TimeUnitから変更後の表示値を取得します。
        /// </summary>
        /// <param name="source">TimeUnit</param>
        public static int GetChangedSimpleTimeValue( this TimeUnit source, int sec )
        {
            // HourMinute swaps to MinuteSecond, and every other value, None included, swaps to
            // HourMinute.
            var changedUnit = source == TimeUnit.HourMinute ? TimeUnit.MinuteSecond : TimeUnit.HourMinute;
            var value = new SimpleTimeParser().GetDisplayText( sec, changedUnit );
            var values = value.Split( new char[] { ':' } );
            // Text without exactly one colon returns the input seconds unchanged.
            if ( values.Length != 2 ) return sec;
            // int.Parse throws FormatException if either part is not a plain integer.
            var value1 = int.Parse( values[ 0 ] );
            var value2 = int.Parse( values[ 1 ] );
            // The two parts are reread in the source unit: if source is MinuteSecond and the
            // parser yields "1:30" for HourMinute, the result is read as 1 minute 30 seconds,
            // which is 90.
            return source.ConvertToSecond( value1, value2 );
        }
        /// <summary>
        /// Follows the same steps as GetChangedSimpleTimeValue, but the text comes from
        /// StepTimeParser.
        /// </summary>
        public static int GetChangedStepTimeValue( this TimeUnit source, int sec )
        {
            var changedUnit = source == TimeUnit.HourMinute ? TimeUnit.MinuteSecond : TimeUnit.HourMinute;
            var value = new StepTimeParser().GetDisplayText( sec, changedUnit );
            var values = value.Split( new char[] { ':' } );
            if ( values.Length != 2 ) return sec;
            var value1 = int.Parse( values[ 0 ] );
            var value2 = int.Parse( values[ 1 ] );
            return source.ConvertToSecond( value1, value2 );
        }
        public static int ConvertToSecond( this TimeUnit source, int value1, int value2 )
        {
            // HourMinute reads the pair as hours and minutes, so (1, 30) gives 5400; any other
            // unit reads it as minutes and seconds, so (1, 30) gives 90. TotalSeconds is a whole
            // number here, so the int cast loses nothing within range.
            if ( source == TimeUnit.HourMinute )
                return ( int ) new TimeSpan( value1, value2, 0 ).TotalSeconds;
            else
                return ( int ) new TimeSpan( 0, value1, value2 ).TotalSeconds;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this TimeUnit source ) where T : Attribute
        {
            return ( from x in typeof( TimeUnit ).GetField( Enum.GetName( typeof( TimeUnit ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this TimeUnit source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// TimeUnitがNoneの場合は Null になります。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int? ToNullableInt32( this TimeUnit source )
        {
            // None maps to null, and ToTimeUnit(int?) maps null back to None, so a stored null and
            // None are interchangeable.
            return source.Equals( TimeUnit.None ) ? default( int? ) : ( int ) source;
        }
        /// <summary>
        /// TimeUnit値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static TimeUnit ToTimeUnit( this int source )
        {
            return ( TimeUnit ) source;
        }
        /// <summary>
        /// TimeUnit値に変換します。
        /// 変換元の値が Null の場合は None になります。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static TimeUnit ToTimeUnit( this int? source )
        {
            return ( source == null ) ? TimeUnit.None : ( TimeUnit ) source.Value;
        }
    }
}
