/*
 * Extension methods on BitArray that pack its bits into bytes, set a run of bits to one value, and
 * read bits lazily from an offset. Before any reordering, bit 0 of the array becomes the lowest
 * bit of the first byte.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MileNix.Collections
{
    public static class ExtensionOfBitArray
    {
        /// <summary>
        /// 指定された<see cref="BitArray"/>を、ビッグエンディアンの<see cref="Byte"/>配列に変換します。
        /// 変換時、左にビットが足りない場合は、足りないビットを0で補います。
        /// </summary>
        /// <param name="source">変換対象</param>
        /// <returns><see cref="BitArray"/>のビッグエンディアンで表されたリトルエンディアンの<see cref="Byte"/>配列</returns>
        public static Byte[] ToBigEndianBytes(this BitArray source)
        {
            // The byte count is Length divided by 8, rounded up, so 10 bits need 2 bytes; the
            // unused high bits of the last byte stay 0.
            var wordArray = new Byte[source.Length % 8 == 0 ? source.Length / 8 : (source.Length / 8) + 1];
            source.CopyTo(wordArray, 0);
            // Only the byte order is reversed, not the bits inside each byte, so bits 0 to 7 end
            // up in the last byte.
            return wordArray.Reverse().ToArray();
        }

        /// <summary>
        /// 指定された<see cref="BitArray"/>を、<see cref="Byte"/>に変換します。
        /// </summary>
        /// <param name="source">変換対象</param>
        /// <param name="index">参照位置</param>
        /// <returns>変換された<see cref="Byte"/></returns>
        private static Byte ToByte(this BitArray source, Int32 index)
        {
            var result = 0;
            var length = source.Length > index + 8 ? index + 8 : source.Length;
            var mask = 1;
            for (var i = index; i < length; i++)
            {
                // The end is clamped to Length, and bit i lands at position i minus index; with
                // index 8, a set bit 10 adds 1 << 2 = 4.
                result |= source[i] ? mask << i - index : 0;
            }
            return (Byte)result;
        }

        /// <summary>
        /// 指定された<see cref="BitArray"/>の指定位置から次の指定位置-1までを0か1で設定する
        /// </summary>
        /// <param name="source">配列</param>
        /// <param name="index">指定位置</param>
        /// <param name="count">対象数</param>
        /// <param name="value">設定値</param>
        public static void Set(this BitArray source, Int32 index, Int32 count, Boolean value)
        {
            // The end is clamped to Length; with Length 10, index 8 and count 5 only bits 8 and 9
            // are set, and a count of 0 sets nothing.
            var length = source.Length < index + count ? source.Length : index + count;
            for (var i = index; i < length; i++)
            {
                source.Set(i, value);
            }
        }

        /// <summary>
        /// 指定された<see cref="BitArray"/>を<see cref="Boolean"/>の列挙に変換します。
        /// </summary>
        /// <param name="source">変換対象</param>
        /// <param name="index">開始位置</param>
        /// <returns>列挙型の<see cref="Boolean"/></returns>
        public static IEnumerable<Boolean> Enumerate(this BitArray source, Int32 index = 0)
        {
            // The loop runs lazily, so bits are read as they are iterated and later changes to the
            // array show up; an index at or past Length yields nothing.
            for (var i = index; i < source.Length; i++)
            {
                yield return source[i];
            }
        }
    }
}
