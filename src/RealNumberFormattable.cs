/*
 * Turns a count of decimal places into a numeric format string made of zeros.
 */
using System.Linq;
using System.Text;

namespace MileNix
{
    /// <summary>
    /// 小数点位置をフォーマットに変換する
    /// </summary>
    public static class RealNumberFormattable
    {
        /// <summary>
        /// 小数点位置をフォーマットに変換する
        /// </summary>
        /// <param name="source">小数点位置</param>
        /// <returns>フォーマット文字列</returns>
        public static string ToDecimalFormat(this int source)
        {
            StringBuilder builder = new StringBuilder("0");

            // Zero or negative counts give "0", which shows integers only.
            if (source < 1)
            {
                return builder.ToString();
            }

            builder.Append(".");

            // Appends one zero per place after the dot; for example, 2 gives "0.00".
            return Enumerable.Repeat("0", source).Aggregate(builder, (a, s) => a.Append(s)).ToString();
        }
    }
}
