/*
 * Extension methods on Unit: resource-based display text, reflection-based attribute lookup, a
 * test for linear-range units, and int casts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MileNix
{
    /// <summary>
    /// 単位の拡張メソッド
    /// </summary>
    public static class ExtensionOfUnit
    {
        /// <summary>
        /// 表示用テキストを取得する
        /// </summary>
        /// <param name="source">単位</param>
        /// <returns>表示用テキスト</returns>
        public static string GetDisplayText(this Unit source)
        {
            // The resource key is the member name; a missing or empty string returns the name
            // itself.
            string text = Properties.Unit.ResourceManager.GetString(source.ToString());
            if (string.IsNullOrEmpty(text))
            {
                return source.ToString();
            }
            return text;
        }

        /// <summary>
        /// 属性情報を列挙する
        /// </summary>
        /// <param name="source">単位</param>
        /// <returns>attribute</returns>
        public static IEnumerable<T> EnumerateCustomAttributes<T>(this Unit source) where T : System.Attribute
        {
            // Returns only attributes declared on the member's own field.
            return typeof(Unit).GetField(Enum.GetName(typeof(Unit), source)).GetCustomAttributes(typeof(T), false).Cast<T>();
        }

        /// <summary>
        /// リニアレンジの単位であるか
        /// </summary>
        /// <param name="source">単位</param>
        /// <returns>true:mV,V,mA</returns>
        public static bool IsLinearRangeUnit(this Unit source)
        {
            // Exactly mV, V and mA count as linear-range units; every other Unit, such as Celsius,
            // returns false.
            if (source == Unit.mV
                || source == Unit.V
                || source == Unit.mA)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unit.Int32強制キャスト
        /// </summary>
        public static int ToInt32(this Unit source)
        {
            return (int)source;
        }

        /// <summary>
        /// Int.Unit強制キャスト
        /// </summary>
        public static Unit ToUnit(this int source)
        {
            // No range check is made, so an int that names no Unit member still converts.
            return (Unit)source;
        }
    }
}
