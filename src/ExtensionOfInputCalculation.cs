/*
 * Extension methods for InputCalculation: a display label looked up by member name in the
 * InputCalculation resource table, attributes of type T read from the enum member's field, and
 * casts between InputCalculation and int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// InputCalculation の拡張クラスです。
    /// </summary>
    public static class ExtensionOfInputCalculation
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this InputCalculation source )
        {
            var s = MileNix.Properties.InputCalculation.ResourceManager.GetString( source.ToString() );
            // No resource text, or empty text, means the member name is returned as the label.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this InputCalculation source ) where T : Attribute
        {
            // Throws for a number without a named member, because GetName returns null; inherited
            // attributes are ignored.
            return ( from x in typeof( InputCalculation ).GetField( Enum.GetName( typeof( InputCalculation ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this InputCalculation source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// InputCalculation 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static InputCalculation ToInputCalculation( this int source )
        {
            // There is no check that source names a member.
            return ( InputCalculation ) source;
        }
    }
}
