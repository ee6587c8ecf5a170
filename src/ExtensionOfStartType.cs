using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// StartType の拡張クラスです。
    /// </summary>
    public static class ExtensionOfStartType
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this StartType source )
        {
            // The resource key is the member name, so a rename needs its resource renamed.
            var s = MileNix.Properties.StartType.ResourceManager.GetString( source.ToString() );
            // Empty or missing text shows the member name.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this StartType source ) where T : Attribute
        {
            // An undefined value makes GetField return null and the call throw.
            return ( from x in typeof( StartType ).GetField( Enum.GetName( typeof( StartType ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this StartType source )
        {
            // The underlying number is passed through unchanged.
            return ( int ) source;
        }
        /// <summary>
        /// 8 ビット符号なし整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static byte ToByte( this StartType source )
        {
            // High bits are dropped in an unchecked context, so members must stay within byte
            // range.
            return ( byte ) source;
        }
        /// <summary>
        /// StartType 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static StartType ToStartType( this int source )
        {
            // Any int is accepted as is.
            return ( StartType ) source;
        }
        /// <summary>
        /// StartType 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static StartType ToStartType( this byte source )
        {
            // Every byte becomes a value, named or not.
            return ( StartType ) source;
        }
    }
}
