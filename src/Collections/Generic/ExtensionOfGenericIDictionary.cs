/*
 * Adds one key and value to a dictionary and returns the same dictionary as its own type, so
 * further calls can be chained.
 */
using System.Collections.Generic;

namespace MileNix.Collections.Generic
{
    public static class ExtensionOfGenericIDictionary
    {
        /// <summary>
        /// 指定された 要素をリストに追加し、指定された追加済リストを返す
        /// </summary>
        public static TSource AddWith<TSource, TKey, TValue>(this TSource source, TKey key, TValue value) where TSource : IDictionary<TKey, TValue>
        {
            source.Add(key, value);
            return source;
        }
    }
}
