/*
 * Extension methods for Bmpless: a display label looked up in its resource table by member name,
 * reflection over attributes on the member's field, and unchecked casts between Bmpless and int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// Bmpless の拡張クラスです。
    /// </summary>
    public static class ExtensionOfBmpless
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this Bmpless source )
        {
            var s = MileNix.Properties.Bmpless.ResourceManager.GetString( source.ToString() );
            // A missing or empty resource entry leaves the label as the member name.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this Bmpless source ) where T : Attribute
        {
            // Throws when source has no named member, since GetName returns null; inherited
            // attributes are not searched.
            return ( from x in typeof( Bmpless ).GetField( Enum.GetName( typeof( Bmpless ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this Bmpless source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// Bmpless値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static Bmpless ToTempCorrectionMethod( this int source )
        {
            // Any int is cast as is; it is not checked against the defined members.
            return ( Bmpless ) source;
        }
    }
}
