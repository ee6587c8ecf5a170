/*
 * Extension methods for UpdateType: a localized label from the UpdateType resources, attributes of
 * type T read from the member's field, and casts between UpdateType and int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// UpdateType の拡張クラスです。
    /// </summary>
    public static class ExtensionOfUpdateType
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this UpdateType source )
        {
            var s = MileNix.Properties.UpdateType.ResourceManager.GetString( source.ToString() );
            // Falls back to the member name when the resource entry is missing or empty.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this UpdateType source ) where T : Attribute
        {
            // Named members yield only their declared attributes; a number with no member name
            // makes GetField throw.
            return ( from x in typeof( UpdateType ).GetField( Enum.GetName( typeof( UpdateType ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this UpdateType source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// UpdateType 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static UpdateType ToUpdateType( this int source )
        {
            // Any int becomes an UpdateType without validation, so undefined numbers pass through.
            return ( UpdateType ) source;
        }
    }
}
