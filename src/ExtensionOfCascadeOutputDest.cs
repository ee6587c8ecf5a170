/*
 * Extension methods for CascadeOutputDest: a localized label from the matching resource table with
 * the member name as fallback, attribute lookup on the enum member's field, and casts between the
 * enum and int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// CascadeOutputDest の拡張クラスです。
    /// </summary>
    public static class ExtensionOfCascadeOutputDest
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this CascadeOutputDest source )
        {
            var s = MileNix.Properties.CascadeOutputDest.ResourceManager.GetString( source.ToString() );
            // Null or empty text from GetString means there is no entry, so the enum's own
            // ToString is shown instead.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this CascadeOutputDest source ) where T : Attribute
        {
            // An undefined value makes GetName return null and GetField throw; otherwise this
            // yields each attribute of type T declared on that member.
            return ( from x in typeof( CascadeOutputDest ).GetField( Enum.GetName( typeof( CascadeOutputDest ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this CascadeOutputDest source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// CascadeOutputDest 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static CascadeOutputDest ToCascadeOutputDest( this int source )
        {
            return ( CascadeOutputDest ) source;
        }
    }
}
