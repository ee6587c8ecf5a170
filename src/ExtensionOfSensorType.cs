/*
 * Reflection-based attribute lookup and int casts for SensorType. Unlike the other enum helpers,
 * it has no display-text method.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MileNix
{
    /// <summary>
    /// 入力設定の種類の属性情報などを取得する
    /// </summary>
    public static class ExtensionOfSensorType
    {
        /// <summary>
        /// 属性情報を列挙する
        /// </summary>
        /// <param name="source">入力設定の種類</param>
        /// <returns>attribute</returns>
        public static IEnumerable<T> EnumerateCustomAttributes<T>(this SensorType source) where T : System.Attribute
        {
            // Reads the attributes of type T from the field named after the value; a value with no
            // member name makes the lookup throw.
            return typeof(SensorType).GetField(Enum.GetName(typeof(SensorType), source)).GetCustomAttributes(typeof(T), false).Cast<T>();
        }

        /// <summary>
        /// SensorType.Int32強制キャスト
        /// </summary>
        public static int ToInt32(this SensorType source)
        {
            return (int)source;
        }

        /// <summary>
        /// Int.SensorType強制キャスト
        /// </summary>
        public static SensorType ToSensorType(this int source)
        {
            return (SensorType)source;
        }
    }
}
