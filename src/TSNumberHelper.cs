/*
 * Packs and unpacks a TS selection held in one int. The low six bits carry the kind number, bit 6
 * marks reverse phase and bit 7 enables repeat, while the whole values 31 and 32 stand for OFF and
 * ON. CreateNumberValue and TryParseTsNumber build such values, and ToTSString turns them back
 * into text such as "No5-R". EnumerateDisplayText lists OFF, ON and every flag combination for
 * kinds 1 to 30, and text that ToTSString produces for these parses back to the same number.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace MileNix
{
    public static class TSNumberHelper
    {
        /// <summary>
        /// OFF値
        /// </summary>
        public const int OFF = 31;

        /// <summary>
        /// ON値
        /// </summary>
        public const int ON = 32;

        /// <summary>
        /// 逆相出力フラグ
        /// </summary>
        public const int ReversePhase = 1 << 6;

        /// <summary>
        /// リピート出力許可
        /// </summary>
        public const int RepeatEnable = 1 << 7;

        /// <summary>
        /// 種類マスク
        /// </summary>
        public const int KindMask = 63;

        /// <summary>
        /// 値パーツから数値を取得する
        /// </summary>
        /// <param name="kind">番号</param>
        /// <param name="isReverse">逆相</param>
        /// <param name="isRepeat">リピート</param>
        public static int CreateNumberValue(int kind, bool isReverse, bool isRepeat)
        {
            // The kind is masked to six bits before the flags are ORed in. Kind 5 with both flags
            // gives 5 | 64 | 128 = 197, while an out-of-range kind such as 70 loses its upper bits
            // and becomes 6.
            return ((kind & TSNumberHelper.KindMask)
                | (isReverse ? TSNumberHelper.ReversePhase : 0)
                | (isRepeat ? TSNumberHelper.RepeatEnable : 0));
        }

        /// <summary>
        /// 時号選択番号を取得する
        /// </summary>
        /// <param name="source">値</param>
        /// <returns>種類番号</returns>
        public static int ToTSKind(this int source)
        {
            // Strips both flag bits, so 197 gives back 5.
            return source & TSNumberHelper.KindMask;
        }

        /// <summary>
        /// OFFか？
        /// </summary>
        /// <param name="source">時号選択</param>
        /// <returns>True:OFF</returns>
        public static bool IsTSOff(this int source)
        {
            // Compares the whole value, so 31 with a flag bit set, such as 95, is not OFF.
            return source == TSNumberHelper.OFF;
        }

        /// <summary>
        /// ONか？
        /// </summary>
        /// <param name="source">時号選択</param>
        /// <returns>True:ON</returns>
        public static bool IsTSOn(this int source)
        {
            return source == TSNumberHelper.ON;
        }

        /// <summary>
        /// 逆相であるか
        /// </summary>
        /// <param name="source">値</param>
        /// <returns>true:逆相</returns>
        public static bool IsTSReversePhase(this int source)
        {
            // Tests bit 6 alone, independent of the kind and repeat bits.
            return (source & TSNumberHelper.ReversePhase) != 0;
        }

        /// <summary>
        /// リピートであるか
        /// </summary>
        /// <param name="source">値</param>
        /// <returns>true:リピート</returns>
        public static bool IsTSRepeat(this int source)
        {
            return (source & TSNumberHelper.RepeatEnable) != 0;
        }

        /// <summary>
        /// 逆相を示す記号を取得する
        /// </summary>
        /// <param name="source">値(逆相判定に使用)</param>
        /// <returns>正相(正信号)は+、逆相(反転信号となるもの)は-を返す</returns>
        public static string ToTSPhaseSymbol(this int source)
        {
            // Values without bit 6, including OFF, ON and 0, yield "+".
            if (!source.IsTSReversePhase())
            {
                return "+";
            }
            return "-";
        }

        /// <summary>
        /// リピートであることを記号を取得する
        /// </summary>
        /// <param name="source">値</param>
        /// <returns>リピートであるものはR、それ以外は<see cref="string.Empty"/></returns>
        public static string ToTSRepeatSymbol(this int source)
        {
            if (!source.IsTSRepeat())
            {
                return string.Empty;
            }
            return "R";
        }

        /// <summary>
        /// 文字列に指定されたTS設定に変換して、結果を返す
        /// </summary>
        /// <param name="source">文字列</param>
        /// <param name="number">数値に変換された値(成功時のみ設定)</param>
        /// <returns>成功時true</returns>
        public static bool TryParseTsNumber(this string source, out int number)
        {
            // Null or empty input is accepted and yields 0, the same value that ToTSString renders
            // as an empty string.
            if (string.IsNullOrEmpty(source))
            {
                number = 0;
                return true;
            }

            // Trimming and upper-casing make " no3+ " and "NO3+" equivalent, and let ToTSString's
            // "No" prefix parse.
            string target = source.Trim().ToUpper();

            if (target == "OFF")
            {
                number = TSNumberHelper.OFF;
                return true;
            }

            if (target == "ON")
            {
                number = TSNumberHelper.ON;
                return true;
            }

            // 名前付きキャプチャは使わない。
            var pattern = @"^NO([1-9]|1[0-9]|2[0-9]|3[0])[+|\-]R?$";
            // The kind must be 1 to 30, so a plain kind never reaches 31 or 32 and cannot be
            // mistaken for OFF or ON, and any flag lifts the value to 64 or more. Text that does
            // not match yields 0 and false.
            if (!Regex.IsMatch(target, pattern))
            {
                number = 0;
                return false;
            }

            //TS種類
            int kind = int.Parse(target.Replace("NO", string.Empty).Replace("+", string.Empty).Replace("-", string.Empty).Replace("R", string.Empty));

            //反転フラグ
            // + → 0
            // - → TSNumberHelper.ReversePhase
            int phase = target.Contains("+") ? 0 : TSNumberHelper.ReversePhase;

            //リピートフラグ
            // "" → 0
            // R → TSNumberHelper.RepeatEnable
            int repeat = target.Contains("R") ? TSNumberHelper.RepeatEnable : 0;

            // For example, "NO12-R" gives kind 12, phase 64 and repeat 128, so 12 | 64 | 128 =
            // 204.
            number = kind | phase | repeat;
            return true;
        }

        public static IEnumerable<KeyValuePair<int, string>> EnumerateDisplayText()
        {
            // OFF and ON come first. Then, for each kind from 1 to 30, come the plain value,
            // repeat, reverse and both, giving 2 + 30 × 4 = 122 pairs, each paired with its
            // ToTSString text.
            yield return Pipeline.Pipe(TSNumberHelper.OFF, o => new KeyValuePair<int, string>(o, o.ToTSString()));
            yield return Pipeline.Pipe(TSNumberHelper.ON, o => new KeyValuePair<int, string>(o, o.ToTSString()));

            foreach (var kind in Enumerable.Range(1, 30).Select(o => o))
            {
                yield return Pipeline.Pipe(kind, o => new KeyValuePair<int, string>(o, o.ToTSString()));
                yield return Pipeline.Pipe(kind | TSNumberHelper.RepeatEnable, o => new KeyValuePair<int, string>(o, o.ToTSString()));
                yield return Pipeline.Pipe(kind | TSNumberHelper.ReversePhase, o => new KeyValuePair<int, string>(o, o.ToTSString()));
                yield return Pipeline.Pipe(kind | TSNumberHelper.ReversePhase | TSNumberHelper.RepeatEnable, o => new KeyValuePair<int, string>(o, o.ToTSString()));
            }
        }

        /// <summary>
        /// TS番号の数字を文字列表現に変換する
        /// </summary>
        /// <param name="source">TS番号</param>
        /// <returns>変換された文字列</returns>
        public static string ToTSString(this int source)
        {
            if (source == TSNumberHelper.OFF)
            {
                return "OFF";
            }

            if (source == TSNumberHelper.ON)
            {
                return "ON";
            }

            // Zero, the unset value, renders as empty text. Other values become "No", then the
            // kind, the phase sign and an optional R; for example, 204 gives "No12-R".
            if (source == 0)
            {
                return string.Empty;
            }

            return new StringBuilder().Append(string.Format("No{0}", source.ToTSKind())).Append(source.ToTSPhaseSymbol()).Append(source.ToTSRepeatSymbol()).ToString();
        }

        /// <summary>
        /// 印刷用に時号選択番号を文字列表現に変換する
        /// </summary>
        /// <param name="source">TS番号</param>
        /// <returns>変換された文字列</returns>
        public static string ToTSStringAsPrint(this int source)
        {
            // The print output is identical to ToTSString.
            return source.ToTSString();
        }
    }
}
