using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// OutputSettingMethod の拡張クラスです。
    /// </summary>
    public static class ExtensionOfOutputSettingMethod
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this OutputSettingMethod source )
        {
            // The lookup key is the member name, so resource entries must follow renames.
            var s = MileNix.Properties.OutputSettingMethod.ResourceManager.GetString( source.ToString() );
            // An empty or missing entry shows the member name instead.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this OutputSettingMethod source ) where T : Attribute
        {
            // Only named members work; an undefined value gives a null field and throws.
            return ( from x in typeof( OutputSettingMethod ).GetField( Enum.GetName( typeof( OutputSettingMethod ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this OutputSettingMethod source )
        {
            // The underlying number passes through unchanged.
            return ( int ) source;
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// OutputSettingMethod が None の場合は Null になります。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int? ToNullableInt32( this OutputSettingMethod source )
        {
            // None is turned into null, so None is never stored as its own number.
            return source.Equals( OutputSettingMethod.None ) ? default( int? ) : ( int ) source;
        }
        /// <summary>
        /// OutputSettingMethod 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static OutputSettingMethod ToOutputSettingMethod( this int source )
        {
            // No check is made; any int becomes a value.
            return ( OutputSettingMethod ) source;
        }
        /// <summary>
        /// OutputSettingMethod 値に変換します。
        /// 変換元の値が Null の場合は None になります。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static OutputSettingMethod ToOutputSettingMethod( this int? source )
        {
            // Null maps back to None, undoing ToNullableInt32.
            return ( source == null ) ? OutputSettingMethod.None : ( OutputSettingMethod ) source.Value;
        }
    }
}
