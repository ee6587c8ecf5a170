/*
 * Extension methods for Algorithm values: a localized label from the Algorithm resource table,
 * attributes read off the enum field by reflection, and casts to and from int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// Algorithm の拡張クラスです。
    /// </summary>
    public static class ExtensionOfAlgorithm
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this Algorithm source )
        {
            var s = MileNix.Properties.Algorithm.ResourceManager.GetString( source.ToString() );
            // Falls back to the member name when the resource has no entry or an empty one.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this Algorithm source ) where T : Attribute
        {
            // Enum.GetName gives null for an undefined number, which makes GetField throw
            // ArgumentNullException; attributes are filtered by type T, so the cast cannot fail.
            return ( from x in typeof( Algorithm ).GetField( Enum.GetName( typeof( Algorithm ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this Algorithm source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// Algorithm 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static Algorithm ToAlgorithm( this int source )
        {
            // The cast accepts any int without checking that it names a member.
            return ( Algorithm ) source;
        }
    }
}
