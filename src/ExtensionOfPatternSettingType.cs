/*
 * Extension methods for PatternSettingType: a resource-based display label, attribute reflection
 * on the member field, and conversions to and from both int and byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// PatternSettingType の拡張クラスです。
    /// </summary>
    public static class ExtensionOfPatternSettingType
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this PatternSettingType source )
        {
            var s = MileNix.Properties.PatternSettingType.ResourceManager.GetString( source.ToString() );
            // Falls back to the member name when the resource has no text for it.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this PatternSettingType source ) where T : Attribute
        {
            // Throws if source has no named member, since GetName returns null; returns only
            // attributes of type T declared directly on the field.
            return ( from x in typeof( PatternSettingType ).GetField( Enum.GetName( typeof( PatternSettingType ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this PatternSettingType source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// 8 ビット符号なし整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static byte ToByte( this PatternSettingType source )
        {
            // Unless overflow checking is on, the cast keeps only the low 8 bits of the numeric
            // value, so 300 would become 44; values from 0 to 255 survive a round trip through
            // ToPatternSettingType(byte).
            return ( byte ) source;
        }
        /// <summary>
        /// PatternSettingType 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static PatternSettingType ToPatternSettingType( this int source )
        {
            return ( PatternSettingType ) source;
        }
        /// <summary>
        /// PatternSettingType 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static PatternSettingType ToPatternSettingType( this byte source )
        {
            // Only values from 0 to 255 can arrive this way, and none is checked against the
            // defined members.
            return ( PatternSettingType ) source;
        }
    }
}
