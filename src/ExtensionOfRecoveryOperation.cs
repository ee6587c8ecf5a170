/*
 * Extension methods on RecoveryOperation that resolve a display name from resources, read
 * attributes from the enum member's field by reflection, and cast to and from int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MileNix
{
    /// <summary>
    /// 復帰動作の表示用テキストなどを取得する
    /// </summary>
    public static class ExtensionOfRecoveryOperation
    {
        /// <summary>
        /// 表示用テキストを取得する
        /// </summary>
        /// <param name="source">復帰動作</param>
        /// <returns>表示用テキスト</returns>
        public static string GetDisplayText(this RecoveryOperation source)
        {
            // An absent or empty resource string falls back to the member name.
            string text = Properties.RecoveryOperation.ResourceManager.GetString(source.ToString());
            if (string.IsNullOrEmpty(text))
            {
                return source.ToString();
            }
            return text;
        }

        /// <summary>
        /// 属性情報を列挙する
        /// </summary>
        /// <param name="source">復帰動作</param>
        /// <returns>attribute</returns>
        public static IEnumerable<T> EnumerateCustomAttributes<T>(this RecoveryOperation source) where T : System.Attribute
        {
            // Returns only attributes declared directly on the member's field. An unnamed value
            // makes GetField throw, because Enum.GetName returns null for it.
            return typeof(RecoveryOperation).GetField(Enum.GetName(typeof(RecoveryOperation), source)).GetCustomAttributes(typeof(T), false).Cast<T>();
        }

        /// <summary>
        /// RecoveryOperation.Int32強制キャスト
        /// </summary>
        public static int ToInt32(this RecoveryOperation source)
        {
            return (int)source;
        }

        /// <summary>
        /// Int.RecoveryOperation強制キャスト
        /// </summary>
        public static RecoveryOperation ToRecoveryOperation(this int source)
        {
            // The cast accepts any int, including one that names no member.
            return (RecoveryOperation)source;
        }
    }
}
