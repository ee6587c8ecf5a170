/*
 * Splits a list lazily into consecutive lists of count items, with a shorter last list for any
 * remainder.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MileNix.Collections.Generic
{
    public static class ExtensionOfIList
    {
        /// <summary>
        /// 指定されたコレクションを<paramref name="count"/>の倍数で分割された列挙にして返します。
        /// </summary>
        public static IEnumerable<List<T>> Block<T>(this IList<T> source, Int32 count)
        {
            var buffer = new List<T>();
            for (var i = 0; i < source.Count; i++)
            {
                buffer.Add(source[i]);
                // With count 3, a chunk closes at i = 2, 5 and so on, so 7 items give lists of 3,
                // 3 and 1; a count of 0 throws once the first item is read.
                var index = i % count;
                if (index == count - 1)
                {
                    yield return buffer.ToList();
                    buffer.Clear();
                }
            }
            if (buffer.Any())
                yield return buffer.ToList();
        }
    }
}
