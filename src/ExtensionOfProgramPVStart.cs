/*
 * Extension methods for ProgramPVStart: a localized label read by member name from the
 * ProgramPVStart resources, reflection over attributes on the enum member's field, and casts to
 * and from int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// ProgramPVStart の拡張クラスです。
    /// </summary>
    public static class ExtensionOfProgramPVStart
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this ProgramPVStart source )
        {
            var s = MileNix.Properties.ProgramPVStart.ResourceManager.GetString( source.ToString() );
            // A missing or empty resource string leaves the plain member name as the label.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this ProgramPVStart source ) where T : Attribute
        {
            // An undefined number has no name, so GetField receives null and throws; named members
            // yield their declared attributes of type T.
            return ( from x in typeof( ProgramPVStart ).GetField( Enum.GetName( typeof( ProgramPVStart ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this ProgramPVStart source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// ProgramPVStart 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static ProgramPVStart ToProgramPVStart( this int source )
        {
            // Any int converts, even one that names no member.
            return ( ProgramPVStart ) source;
        }
    }
}
