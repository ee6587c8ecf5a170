/*
 * Wraps the non-generic System.Enum calls so the enum type comes from the type parameter instead
 * of a Type argument. Enumerate, EnumerateValueAndName and GetName return nothing for a non-enum T
 * rather than throwing. Parse and IsDefined pass straight to System.Enum with no such check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace MileNix
{
    /// <summary>
    /// 汎用的な列挙型用のユーティリティクラスです。
    /// </summary>
    /// <typeparam name="T">列挙体の型を表します。</typeparam>
    public static class Enum<T>
    {
        /// <summary>
        /// 列挙体を列挙する列挙可能オブジェクトを取得します。
        /// </summary>
        /// <returns>列挙体を列挙する列挙可能オブジェクトを返します。</returns>
        public static IEnumerable<T> Enumerate()
        {
            // Because this is an iterator, the check runs only when enumeration starts, and a
            // non-enum T just yields an empty sequence.
            if (typeof(T).IsEnum == false)
            {
                yield break;
            }

            foreach(var item in Enum.GetValues(typeof(T)).Cast<T>())
            {
                yield return item;
            }
        }

        public static IEnumerable<KeyValuePair<T, string>> EnumerateValueAndName(Func<T, string> creater)
        {
            if (typeof(T).IsEnum == false)
            {
                yield break;
            }

            foreach (var item in Enum.GetValues(typeof(T)).Cast<T>())
            {
                // creater runs once per value, lazily, as the caller moves through the sequence,
                // and its result is paired with that value.
                yield return new KeyValuePair<T, string>(item, creater(item));
            }
        }

        public static string GetName(T source)
        {
            if (typeof(T).IsEnum == false)
            {
                return string.Empty;
            }
            return Enum.GetName(typeof(T), source);
        }

        public static T Parse(string value)
        {
            return (T)Enum.Parse(typeof(T), value);
        }

        public static bool IsDefined(object value)
        {
            return Enum.IsDefined(typeof(T), value);
        }
    }
}
