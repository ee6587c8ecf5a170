/*
 * Extension methods on the RJ enum: a display name from resources with the member name as
 * fallback, attribute lookup by reflection on the member's field, and int conversions in plain and
 * nullable forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MileNix
{
    public static class ExtensionOfRJ
    {
        /// <summary>
        /// 表示用テキストを取得する
        /// </summary>
        /// <param name="source">R/J</param>
        /// <returns>表示用テキスト</returns>
        public static string GetDisplayText(this RJ source)
        {
            string text = Properties.RJ.ResourceManager.GetString(source.ToString());
            if (string.IsNullOrEmpty(text))
            {
                return source.ToString();
            }
            return text;
        }

        /// <summary>
        /// 属性情報を列挙する
        /// </summary>
        /// <param name="source">R/J</param>
        /// <returns>attribute</returns>
        public static IEnumerable<T> EnumerateCustomAttributes<T>(this RJ source) where T : System.Attribute
        {
            // Throws when the value has no member name, because Enum.GetName then returns null.
            return typeof(RJ).GetField(Enum.GetName(typeof(RJ), source)).GetCustomAttributes(typeof(T), false).Cast<T>();
        }

        /// <summary>
        /// R/J.Int32強制キャスト
        /// </summary>
        public static int ToInt32(this RJ source)
        {
            return (int)source;
        }

        /// <summary>
        /// R/J.Int32強制キャスト
        /// </summary>
        public static int? ToNullableInt32(this RJ? source)
        {
            // Null maps to null; any other value becomes its underlying int.
            return source == null ? (int?)null : (int)source;
        }

        /// <summary>
        /// Int.R/J強制キャスト
        /// </summary>
        public static RJ ToRJ(this int source)
        {
            return (RJ)source;
        }

        /// <summary>
        /// Int.R/J強制キャスト
        /// </summary>
        public static RJ? ToRJ(this int? source)
        {
            // Null stays null; any other int is cast without checking that it names an RJ member.
            return source == null ? (RJ?)null : (RJ)source;
        }
    }
}
