/*
 * Extension methods that turn AdjustmentForm values into display text, their field attributes and
 * integers, and turn integers back into AdjustmentForm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileNix.Properties;

namespace MileNix
{
    public static class ExtensionOfAdjustmentForm
    {
        /// <summary>
        /// 指定された調整画面に対して、表示用のテキストを返します
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string GetDisplayText(this AdjustmentForm source)
        {
            // Looks up a resource string keyed by the enum name; a missing or empty entry falls
            // back to that name. An undefined value falls back to its number as text.
            var res = Properties.AdjustmentForm.ResourceManager.GetString(source.ToString());
            return string.IsNullOrEmpty(res) ? source.ToString() : res;
        }
        /// <summary>
        /// 指定されたカスタム属性を返します
        /// </summary>
        public static IEnumerable<T> EnumerateCustomAttributes<T>(this AdjustmentForm source) where T : Attribute
        {
            // Reads attributes declared directly on the enum field of the same name, not inherited
            // ones. Enum.GetName returns null for an undefined value, so GetField then throws
            // ArgumentNullException.
            return typeof(AdjustmentForm)
                   .GetField(Enum.GetName(typeof(AdjustmentForm), source))
                   .GetCustomAttributes(typeof(T), false)
                   .Cast<T>();
        }
        /// <summary>
        /// AdjustmentForm.XXX の値を返す
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static int ToInt32(this AdjustmentForm source)
        {
            return (int)source;
        }
        /// <summary>
        /// AdjustmentForm型に変換して返す
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static AdjustmentForm ToAdjustmentForm(this int source)
        {
            // The cast does no range check, so any int becomes an AdjustmentForm, whether the
            // value is defined or not.
            return (AdjustmentForm)source;
        }
    }
}
