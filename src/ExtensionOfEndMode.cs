using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// EndMode の拡張クラスです。
    /// </summary>
    public static class ExtensionOfEndMode
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this EndMode source )
        {
            // The resource key is the member name; renaming a member needs the matching resource
            // entry renamed as well.
            var s = MileNix.Properties.EndMode.ResourceManager.GetString( source.ToString() );
            // When no text is found, the member name is shown instead of an empty label.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this EndMode source ) where T : Attribute
        {
            // Only defined members have a field; an undefined value gives a null field and the
            // call throws.
            return ( from x in typeof( EndMode ).GetField( Enum.GetName( typeof( EndMode ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this EndMode source )
        {
            // The underlying number is passed through unchanged, so member numbers must stay
            // stable.
            return ( int ) source;
        }
        /// <summary>
        /// EndMode 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static EndMode ToEndMode( this int source )
        {
            // Any int is accepted without a check, including values with no named member.
            return ( EndMode ) source;
        }
        /// <summary>
        /// 8 ビット符号なし整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static byte ToByte( this EndMode source )
        {
            // Values above 255 are truncated in an unchecked context, so this is only sound while
            // every member fits in a byte.
            return ( byte ) source;
        }
        /// <summary>
        /// EndMode 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static EndMode ToEndMode( this byte source )
        {
            // Every byte value is accepted, whether or not it names a member.
            return ( EndMode ) source;
        }
    }
}
