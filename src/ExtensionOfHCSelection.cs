/*
 * Keeps a table, built once by the static constructor, that maps None, Split and Proportion to
 * HCSelectionContext objects whose flags say which settings are editable; GetContext reads from
 * that table. Split enables only the two split flags, Proportion enables only the cool
 * coefficient, gap and dead-band flags, and None enables none. The remaining members give a
 * resource-based display label, attribute reflection and int casts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MileNix
{
    /// <summary>
    /// HCSelection の拡張クラスです。
    /// </summary>
    public static class ExtensionOfHCSelection
    {
        static ExtensionOfHCSelection()
        {
            // Runs before the first use of any member, so Contexts is filled before GetContext can
            // read it.
            Contexts = BuildContexts( new Dictionary<HCSelection, HCSelectionContext>() );
        }
        /// <summary>
        /// コンテキストを取得します。
        /// </summary>
        public static Dictionary<HCSelection, HCSelectionContext> Contexts { get; private set; }
        /// <summary>
        /// 関連するコンテキストを取得します。
        /// </summary>
        /// <param name="source">判別クラス</param>
        public static HCSelectionContext GetContext( this HCSelection source )
        {
            // Returns the shared instance stored in the table, so changes made through it are seen
            // by every later caller; a value other than the three registered members throws
            // KeyNotFoundException.
            return Contexts[ source ];
        }
        /// <summary>
        /// 関連するコンテキストを取得します。
        /// </summary>
        /// <param name="source">判別クラス</param>
        public static HCSelectionContext GetContext( this HCSelection? source )
        {
            // Null gives a fresh HCSelectionContext with its constructor's defaults, a new object
            // on each call; a non-null value goes through the same lookup and follows the same
            // KeyNotFoundException rule as the non-nullable overload.
            return ( source.HasValue ) ? Contexts[ source.Value ] : new HCSelectionContext();
        }
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this HCSelection source )
        {
            var s = MileNix.Properties.HCSelection.ResourceManager.GetString( source.ToString() );
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// カスタム属性を列挙します。
        /// </summary>
        /// <typeparam name="T">取得するカスタム属性の Type</typeparam>
        /// <param name="source">対象の値</param>
        public static IEnumerable<T> EnumerateCustomAttributes<T>( this HCSelection source ) where T : Attribute
        {
            return ( from x in typeof( HCSelection ).GetField( Enum.GetName( typeof( HCSelection ), source ) ).GetCustomAttributes( typeof( T ), false ) select ( T ) x );
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this HCSelection source )
        {
            return ( int ) source;
        }
        /// <summary>
        /// HCSelection 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static HCSelection ToHCSelection( this int source )
        {
            return ( HCSelection ) source;
        }
        /// <summary>
        /// コンテキストを作成します。
        /// </summary>
        /// <param name="instance">クラス</param>
        static Dictionary<HCSelection, HCSelectionContext> BuildContexts( Dictionary<HCSelection, HCSelectionContext> instance )
        {
            // Indexer assignment overwrites an existing key instead of throwing, so if a member is
            // registered twice, the last context is kept.
            instance[ HCSelection.None ] = new HCSelectionContext()
            {
                HCSelection = HCSelection.None,
                SplitDirectEditable = false,
                SplitReverseEditable = false,
                CoolPCoeEditable = false,
                HCGapEditable = false,
                HCDeadBandEditable = false,
            };
            instance[ HCSelection.Split ] = new HCSelectionContext()
            {
                HCSelection = HCSelection.Split,
                SplitDirectEditable = true,
                SplitReverseEditable = true,
                CoolPCoeEditable = false,
                HCGapEditable = false,
                HCDeadBandEditable = false,
            };
            instance[ HCSelection.Proportion ] = new HCSelectionContext()
            {
                HCSelection = HCSelection.Proportion,
                SplitDirectEditable = false,
                SplitReverseEditable = false,
                CoolPCoeEditable = true,
                HCGapEditable = true,
                HCDeadBandEditable = true,
            };
            // Returns the same dictionary it was given, now filled, so the static constructor can
            // assign it directly.
            return instance;
        }
    }
}
