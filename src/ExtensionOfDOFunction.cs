/*
 * Extension methods for DOFunction: a display label from the DOFunction resource table, reflection
 * over attributes of type T on the member's field, and plain casts between DOFunction and int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// DOFunction の拡張クラスです。
    /// </summary>
    public static class ExtensionOfDOFunction
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this DOFunction source )
        {
            var s = MileNix.Properties.DOFunction.ResourceManager.GetString( source.ToString() );
            // A value with no resource entry, or with an empty one, is shown by its member name.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を取得します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の型</typeparam>
        /// <param name="source">カスタム属性を取得する対象の値</param>
        public static IEnumerable<T> GetCustomAttributes<T>( this DOFunction source ) where T : Attribute
        {
            // Only attributes on the member field itself are returned; an undefined numeric value
            // makes GetField throw ArgumentNullException.
            return ( from x in typeof( DOFunction ).GetField( Enum.GetName( typeof( DOFunction ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this DOFunction source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// DOFunction 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static DOFunction ToDOFunction( this int source )
        {
            // The cast performs no range check.
            return ( DOFunction ) source;
        }
    }
}
