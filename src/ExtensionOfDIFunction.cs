/*
 * Extension methods for DIFunction: a localized label looked up by member name in the DIFunction
 * resources, attributes of a chosen type read from the member's field, and casts between
 * DIFunction and int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// DIFunction の拡張クラスです。
    /// </summary>
    public static class ExtensionOfDIFunction
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this DIFunction source )
        {
            var s = MileNix.Properties.DIFunction.ResourceManager.GetString( source.ToString() );
            // Falls back to the member name when no resource text exists.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を取得します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の型</typeparam>
        /// <param name="source">カスタム属性を取得する対象の値</param>
        public static IEnumerable<T> GetCustomAttributes<T>( this DIFunction source ) where T : Attribute
        {
            // GetName returns null for an unnamed number, so GetField throws before any attribute
            // is read; the type filter makes the cast to T always succeed.
            return ( from x in typeof( DIFunction ).GetField( Enum.GetName( typeof( DIFunction ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this DIFunction source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// DIFunction 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static DIFunction ToDIFunction( this int source )
        {
            return ( DIFunction ) source;
        }
    }
}
