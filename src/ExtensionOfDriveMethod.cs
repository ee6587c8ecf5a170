/*
 * Extension methods for DriveMethod: a localized label read from the DriveMethod resources by
 * member name, reflection over the member field's attributes, and unchecked casts between
 * DriveMethod and int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// DriveMethod の拡張クラスです。
    /// </summary>
    public static class ExtensionOfDriveMethod
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this DriveMethod source )
        {
            var s = MileNix.Properties.DriveMethod.ResourceManager.GetString( source.ToString() );
            // The member name is the fallback when the resource lacks text, so every value gets
            // some label.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this DriveMethod source ) where T : Attribute
        {
            // For a number that names no member, GetName returns null and GetField throws; for
            // named members this yields each declared attribute of type T.
            return ( from x in typeof( DriveMethod ).GetField( Enum.GetName( typeof( DriveMethod ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this DriveMethod source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// DriveMethod 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static DriveMethod ToDriveMethod( this int source )
        {
            return ( DriveMethod ) source;
        }
    }
}
