/*
 * Extension methods for PatternSelectionMethod: a display label from the PatternSelectionMethod
 * resources with the member name as fallback, reflection over attributes on the member's field,
 * and casts between the enum and int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// PatternSelectionMethod の拡張クラスです。
    /// </summary>
    public static class ExtensionOfPatternSelectionMethod
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this PatternSelectionMethod source )
        {
            var s = MileNix.Properties.PatternSelectionMethod.ResourceManager.GetString( source.ToString() );
            // GetString returns null for a key it does not hold, and the null-or-empty test turns
            // that into the raw member name.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this PatternSelectionMethod source ) where T : Attribute
        {
            // Only declared members can be inspected; for any other number GetName gives null and
            // GetField throws ArgumentNullException before enumeration begins.
            return ( from x in typeof( PatternSelectionMethod ).GetField( Enum.GetName( typeof( PatternSelectionMethod ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this PatternSelectionMethod source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// PatternSelectionMethod 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static PatternSelectionMethod ToPatternSelectionMethod( this int source )
        {
            // The cast does not validate the number.
            return ( PatternSelectionMethod ) source;
        }
    }
}
