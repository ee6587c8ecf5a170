using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// DriveSelection の拡張クラスです。
    /// </summary>
    public static class ExtensionOfDriveSelection
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this DriveSelection source )
        {
            // The member name is the resource key, so resources must follow renames.
            var s = MileNix.Properties.DriveSelection.ResourceManager.GetString( source.ToString() );
            // Missing text falls back to the member name.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this DriveSelection source ) where T : Attribute
        {
            // Undefined values have no field and make the call throw.
            return ( from x in typeof( DriveSelection ).GetField( Enum.GetName( typeof( DriveSelection ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this DriveSelection source )
        {
            // The underlying number passes through unchanged.
            return ( int ) source;
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// DriveSelection が None の場合は Null になります。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int? ToNullableInt32( this DriveSelection source )
        {
            // None becomes null, so None and a null stored value mean the same thing.
            return source.Equals( DriveSelection.None ) ? default( int? ) : ( int ) source;
        }
        /// <summary>
        /// DriveSelection 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static DriveSelection ToDriveSelection( this int source )
        {
            // Any int is accepted without a check.
            return ( DriveSelection ) source;
        }
        /// <summary>
        /// DriveSelection 値に変換します。
        /// 変換元の値が Null の場合は None になります。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static DriveSelection ToDriveSelection( this int? source )
        {
            // Null maps back to None, undoing ToNullableInt32.
            return ( source == null ) ? DriveSelection.None : ( DriveSelection ) source.Value;
        }
    }
}
