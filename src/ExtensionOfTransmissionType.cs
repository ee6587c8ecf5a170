/*
 * Extension methods for TransmissionType: a display label looked up by member name in the
 * TransmissionType resource table, reflection over attributes on the member's field, and unchecked
 * casts between the enum and int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// TransmissionType の拡張クラスです。
    /// </summary>
    public static class ExtensionOfTransmissionType
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this TransmissionType source )
        {
            var s = MileNix.Properties.TransmissionType.ResourceManager.GetString( source.ToString() );
            // Without resource text the member name is returned, so the label is never null.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this TransmissionType source ) where T : Attribute
        {
            // For an undefined number GetName returns null and GetField throws
            // ArgumentNullException; inherited attributes are not included.
            return ( from x in typeof( TransmissionType ).GetField( Enum.GetName( typeof( TransmissionType ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this TransmissionType source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// TransmissionType 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static TransmissionType ToTransmissionType( this int source )
        {
            // No range check is made on the int.
            return ( TransmissionType ) source;
        }
    }
}
