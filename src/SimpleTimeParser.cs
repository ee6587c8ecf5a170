using System.Collections.Generic;
using System.Linq;
using System;
using System.Text;
using MileNix.Text;

namespace MileNix
{
    /// <summary>
    /// 簡易時間変換
    /// </summary>
    public class SimpleTimeParser
    {
        /// <summary>
        /// 初期化する
        /// </summary>
        public SimpleTimeParser()
        {
        }

        /// <summary>
        /// 時間文字列→秒
        /// </summary>
        /// <param name="source">時間文字列</param>
        /// <param name="timeUnit">表現タイプ</param>
        /// <param name="number">秒</param>
        /// <returns>変換ＯＫ</returns>
        public virtual bool TryParse(string source, TimeUnit timeUnit, out int number)
        {
            // Empty input counts as a successful parse giving 0, so a cleared field is read as
            // zero.
            if (string.IsNullOrEmpty(source))
            {
                number = 0;
                return true;
            }

            int sec = 0;
            // Colon form is tried first; a plain number is read only when that fails.
            if (TryParceSecond(source, timeUnit, out sec))
            {
                number = sec;
                return true;
            }

            // TryParse sets number to 0 on failure, and the assignment below makes that explicit.
            if (!int.TryParse(source, out number))
            {
                number = 0;
                return false;
            }

            // A plain number is taken as the total in the unit's lowest time level, converted to
            // seconds and clamped to 0 through the unit maximum; larger values are reduced, not rejected.
            number = timeUnit.ConvertToSecond(0, number.Limit(0, timeUnit.GetMaxVlaue())).Limit(0, timeUnit.GetMaxVlaue());
            return true;
        }

        /// <summary>
        ///  値を文字列に変換する
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="timeUnit">表現タイプ</param>
        /// <returns>(HH:)MM:SS</returns>
        public virtual string ConvertToString(object value, TimeUnit timeUnit)
        {
            return this.ConvertToString(value, timeUnit, 0);
        }

        /// <summary>
        ///  値を文字列に変換する
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="timeUnit">表現タイプ</param>
        /// <param name="zeroFill">ゼロ埋め桁数</param>
        /// <returns>(HH:)MM:SS</returns>
        public virtual string ConvertToString(object value, TimeUnit timeUnit, int zeroFill)
        {
            if (value == null)
            {
                return string.Empty;
            }

            int time = 0;
            // The value goes through its string form, so both a boxed int and a numeric string are
            // accepted.
            if (!int.TryParse(value.ToString(), out time))
            {
                return string.Empty;
            }

            // Negative values show as blank, so special negative codes must be handled before this
            // point.
            if (time < 0)
            {
                return string.Empty;
            }

            return this.ConvertToTimeFormat(time, timeUnit, zeroFill);
        }

        /// <summary>
        /// 表示テキストを列挙する
        /// </summary>
        /// <param name="timeUnit">表現タイプ</param>
        public virtual IEnumerable<KeyValuePair<int, string>> EnumerateDisplayText(TimeUnit timeUnit)
        {
            // Enumerable.Range(0, max) stops at max minus one, so the maximum value itself is not
            // listed.
            foreach (int time in Enumerable.Range(0, timeUnit.GetMaxVlaue()).Select(o => o))
            {
                yield return new KeyValuePair<int, string>(time, ConvertToTimeFormat(time, timeUnit));
            }
        }

        /// <summary>
        /// 表示テキストを取得する
        /// </summary>
        /// <param name="sec">秒</param>
        /// <param name="timeUnit">表現タイプ</param>
        /// <returns>表示テキスト</returns>
        public virtual string GetDisplayText(int sec, TimeUnit timeUnit)
        {
            return this.ConvertToTimeFormat(sec, timeUnit);
        }

        /// <summary>
        ///  値を文字列に変換する
        /// </summary>
        /// <param name="sec">対象値(秒)</param>
        /// <returns>(HH:)MM:SS</returns>
        protected string ConvertToTimeFormat(int sec, TimeUnit timeUnit, int zeroFill = 0)
        {
            if (timeUnit == TimeUnit.None)
            {
                return string.Empty;
            }

            // With zeroFill 2 the format is "{0:00}:{1:00}"; with zeroFill 0 it is "{0:}:{1:00}",
            // leaving the first part unpadded.
            string format = new StringBuilder().Append("{0").AppendIf(zeroFill >= 0, ":" + Linq.Sequence.Join(Enumerable.Repeat("0", zeroFill), string.Empty)).Append("}").Append(":{1:00}").ToString();

            if (timeUnit != TimeUnit.MinuteSecond)
            {
                // Any unit other than MinuteSecond and None shows hours and minutes, and hours are not
                // wrapped at 24, so 90000 gives 25:00.
                return string.Format(format, (int)Math.Truncate(new TimeSpan(0, 0, sec).TotalHours), new TimeSpan(0, 0, sec).Minutes);
            }
            else
            {
                // Minutes are not wrapped at 60, so 3725 seconds gives 62:05.
                return string.Format(format, (int)Math.Truncate(new TimeSpan(0, 0, sec).TotalMinutes), new TimeSpan(0, 0, sec).Seconds);
            }
        }

        /// <summary>
        /// テキストから秒を取得する
        /// </summary>
        /// <param name="input">入力テキスト</param>
        /// <param name="timeUnit">表現タイプ</param>
        /// <param name="sec">秒</param>
        /// <returns>true:成功</returns>
        protected bool TryParceSecond(string input, TimeUnit timeUnit, out int sec)
        {
            sec = 0;

            if (timeUnit == TimeUnit.None)
            {
                return false;
            }

            // Exactly one colon is required, so an "HH:MM:SS" string is rejected.
            string[] buff = input.Split(':');

            if (buff.Length != 2)
            {
                return false;
            }

            int minOrHours = 0;
            if (!int.TryParse(buff[0], out minOrHours))
            {
                return false;
            }

            int sOrMinutes = 0;
            if (!int.TryParse(buff[1], out sOrMinutes))
            {
                return false;
            }

            sec = timeUnit.ConvertToSecond(minOrHours, sOrMinutes);
            // The clamp is applied to the converted total, so out-of-range parts such as 5:99 are
            // accepted and then clamped.
            sec = sec.Limit(0, timeUnit.GetMaxVlaue());
            return true;
        }

        /// <summary>
        /// 最下段の時間単位の合計に変換する
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="timeUnit">表現タイプ</param>
        /// <returns>計算結果</returns>
        public int ToTotalLowTime(int value, TimeUnit timeUnit)
        {
            // The value is read as seconds, and new TimeSpan throws if it is out of TimeSpan's
            // range.
            TimeSpan time = new TimeSpan(0, 0, value);

            if (timeUnit == TimeUnit.None)
            {
                return 0;
            }

            if (timeUnit == TimeUnit.MinuteSecond)
            {
                return (int)time.TotalSeconds;
            }

            // For units other than MinuteSecond this truncates to whole minutes, so 150 gives 2.
            return (int)time.TotalMinutes;
        }
    }
}
