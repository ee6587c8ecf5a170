using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// FASTOperation の拡張クラスです。
    /// </summary>
    public static class ExtensionOfFASTOperation
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this FASTOperation source, DeviceType type )
        {
            // The general resource table is read first and supplies the text for every device type
            // outside the series checked next.
            var s = MileNix.Properties.FASTOperation.ResourceManager.GetString( source.ToString() );
            // For that series the series-specific table takes over completely, so its text wins.
            if ( type.IsDP3000GSeries() )
            {
                // This overwrites the earlier text even with null; a missing key here falls back
                // to the member name, not to the general text.
                s = MileNix.Properties.FASTOperationDP3000G.ResourceManager.GetString( source.ToString() );
            }
            // An empty or missing result shows the member name instead.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this FASTOperation source ) where T : Attribute
        {
            // An undefined value has no field, so GetField gives null and the call throws.
            return ( from x in typeof( FASTOperation ).GetField( Enum.GetName( typeof( FASTOperation ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this FASTOperation source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// FASTOperation が None の場合は Null になります。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int? ToNullableInt32( this FASTOperation source )
        {
            // None becomes null, so None and a null storage value stand for the same unset state.
            return source.Equals( FASTOperation.None ) ? default( int? ) : ( int ) source;
        }
        /// <summary>
        /// FASTOperation 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static FASTOperation ToFASTOperation( this int source )
        {
            // No check is made; out-of-range numbers pass through unchanged.
            return ( FASTOperation ) source;
        }
        /// <summary>
        /// FASTOperation 値に変換します。
        /// 変換元の値が Null の場合は None になります。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static FASTOperation ToFASTOperation( this int? source )
        {
            // Null maps back to None, the inverse of ToNullableInt32, so the round trip keeps the
            // unset state.
            return ( source == null ) ? FASTOperation.None : ( FASTOperation ) source.Value;
        }
    }
}
