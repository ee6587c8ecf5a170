using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// ResetAction の拡張クラスです。
    /// </summary>
    public static class ExtensionOfResetAction
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this ResetAction source )
        {
            // The member name is the resource key for the label.
            var s = MileNix.Properties.ResetAction.ResourceManager.GetString( source.ToString() );
            // Missing text falls back to the member name.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this ResetAction source ) where T : Attribute
        {
            // Only defined members have fields; others make the call throw.
            return ( from x in typeof( ResetAction ).GetField( Enum.GetName( typeof( ResetAction ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this ResetAction source )
        {
            // The underlying number passes through unchanged.
            return ( int ) source;
        }
        /// <summary>
        /// ResetAction 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static ResetAction ToResetAction( this int source )
        {
            // Any int is accepted without a check.
            return ( ResetAction ) source;
        }
        /// <summary>
        /// ResetAction 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static ResetAction ToResetAction( this bool source )
        {
            // False becomes 0 and true becomes 1, so this works only while the members keep those
            // two numbers.
            return ( ResetAction ) Convert.ToInt32( source );
        }
    }
}
