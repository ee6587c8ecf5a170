/*
 * Extension methods for ControlCycle: a resource-based display label, reflection over the member
 * field's attributes, and unchecked conversions between ControlCycle and int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// ControlCycle の拡張クラスです。
    /// </summary>
    public static class ExtensionOfControlCycle
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this ControlCycle source )
        {
            var s = MileNix.Properties.ControlCycle.ResourceManager.GetString( source.ToString() );
            // The key is the member name from ToString; if the table has no text for it, that name
            // is shown.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this ControlCycle source ) where T : Attribute
        {
            // Only named members work: for an undefined number GetName returns null and GetField
            // throws ArgumentNullException. The query's source is built at call time, so that
            // exception surfaces immediately rather than during enumeration.
            return ( from x in typeof( ControlCycle ).GetField( Enum.GetName( typeof( ControlCycle ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this ControlCycle source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// ControlCycle 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static ControlCycle ToControlCycle( this int source )
        {
            return ( ControlCycle ) source;
        }
    }
}
