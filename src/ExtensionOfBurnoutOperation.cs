/*
 * Extension methods for BurnoutOperation: display text backed by resources, attributes on the
 * matching enum field, and casts to and from int.
 */
using System;
using System.Linq;
using MileNix.Properties;

namespace MileNix
{
    public static class ExtensionOfBurnoutOperation
    {
        /// <summary>
        /// 表示用のテキストを返します
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string GetDisplayText(this BurnoutOperation source)
        {
            // Uses the enum name as the resource key and returns that name when the resource is
            // missing or empty. A value with no name gives its number as text.
            var res = Properties.BurnoutOperation.ResourceManager.GetString(source.ToString());
            return string.IsNullOrEmpty(res) ? source.ToString() : res;
        }
        /// <summary>
        /// 指定されたカスタム属性を返します
        /// </summary>
        public static System.Collections.Generic.IEnumerable<T> EnumerateCustomAttributes<T>(this BurnoutOperation source) where T : Attribute
        {
            // Returns only attributes declared directly on the field. For an undefined value
            // GetName gives null, and GetField then throws ArgumentNullException.
            return typeof(BurnoutOperation)
                   .GetField(Enum.GetName(typeof(BurnoutOperation), source))
                   .GetCustomAttributes(typeof(T), false)
                   .Cast<T>();
        }
        /// <summary>
        /// 値を返す
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static int ToInt32(this BurnoutOperation source)
        {
            return (int)source;
        }
        /// <summary>
        /// 型に変換して返す
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static BurnoutOperation ToBurnoutOperation(this int source)
        {
            // Unchecked cast: out-of-range integers become undefined BurnoutOperation values, and
            // ToInt32 turns them back into the same number.
            return (BurnoutOperation)source;
        }
    }
}
