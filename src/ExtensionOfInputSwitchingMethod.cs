/*
 * Extension methods for InputSwitchingMethod: a localized label from its resource table keyed by
 * member name, reflection over attributes on the member field, and unchecked casts to and from
 * int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// InputSwitchingMethod の拡張クラスです。
    /// </summary>
    public static class ExtensionOfInputSwitchingMethod
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this InputSwitchingMethod source )
        {
            var s = MileNix.Properties.InputSwitchingMethod.ResourceManager.GetString( source.ToString() );
            // The member name serves both as the resource key and as the fallback label when the
            // key has no text.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this InputSwitchingMethod source ) where T : Attribute
        {
            // Undefined numeric values make Enum.GetName return null and GetField throw; named
            // ones yield only their own attributes of type T.
            return ( from x in typeof( InputSwitchingMethod ).GetField( Enum.GetName( typeof( InputSwitchingMethod ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this InputSwitchingMethod source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// InputSwitchingMethod 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static InputSwitchingMethod ToInputSwitchingMethod( this int source )
        {
            // Any int is cast unchanged, whether or not it is a defined member.
            return ( InputSwitchingMethod ) source;
        }
    }
}
