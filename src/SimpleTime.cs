/*
 * Stores a span of hours and minutes as one count of minutes in _value, which every constructor,
 * conversion, comparison and equality check reads. Hours and minutes are derived from that count
 * by division by 60. The text form is hours, the current or given culture's time separator, then
 * two-digit minutes. Parsing builds a regex around that separator and goes back through the
 * hours-and-minutes constructor, so that constructor's range checks apply to text input too. The
 * default struct value holds zero minutes and so equals Zero.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.ComponentModel;
using MileNix.ComponentModel;

namespace MileNix
{
    [Serializable]
    [TypeConverter(typeof(SimpleTimeTypeConverter))]
    public struct SimpleTime : IComparable, IComparable<SimpleTime>
    {
        /// <summary>
        /// ゼロの時刻を取得します。
        /// </summary>
        public static readonly SimpleTime Zero = new SimpleTime(0);

        /// <summary>
        /// Total minutes; HighValue and LowValue split it, so 125 gives 2 and 5.
        /// </summary>
        private int _value;

        /// <summary>
        /// 簡易型の時刻を表す構造体オブジェクトを初期化します。
        /// </summary>
        /// <param name="highValue">時を表す0～999の整数を指定します。</param>
        /// <param name="lowValue">分を表す0～59の整数を指定します。</param>
        public SimpleTime(int highValue, int lowValue)
        {
            if (highValue < 0 || highValue > 999)
            {
                throw new ArgumentOutOfRangeException("highValue");
            }
            if (lowValue < 0 || lowValue > 59)
            {
                throw new ArgumentOutOfRangeException("lowValue");
            }
            // For example, 12 hours and 30 minutes store 12 * 60 + 30 = 750.
            _value = highValue * 60 + lowValue;
        }

        /// <summary>
        /// 分数から簡易型の時刻を表す構造体オブジェクトを初期化します。
        /// </summary>
        /// <param name="timeData">時刻を表すデータを指定します。</param>
        public SimpleTime(int timeData)
        {
            if (timeData < 0)
            {
                throw new ArgumentOutOfRangeException("timeData");
            }
            _value = timeData;
        }

        /// <summary>
        /// 時刻を表すデータと時刻データの単位から簡易型の時刻を表す構造体オブジェクトを初期化します。
        /// </summary>
        /// <param name="timeData">時刻を表すデータを指定します。</param>
        /// <param name="unitData">時刻を表すデータの単位を指定します。<see langword="0 (秒)"/><see langword="1 (分)"/>
        /// のいずれかを指定します。</param>
        public SimpleTime(ulong timeData, int unitData)
        {
            if (timeData < 0)
            {
                throw new ArgumentOutOfRangeException("timeData");
            }

            // Unit 0 means seconds and is truncated to whole minutes, so 150 gives 150 / 60 = 2;
            // any other unit takes the data as minutes unchanged.
            if (unitData == 0)  // 秒
            {
                _value = (int)timeData / 60;
            }
            else
            {
                _value = (int)timeData;
            }
        }

        /// <summary>
        /// 現在のカルチャに対する時刻区切り記号を取得します。
        /// </summary>
        private static char TimeSeparator
        {
            get
            {
                return DateTimeFormatInfo.CurrentInfo.TimeSeparator[0];
            }
        }

        /// <summary>
        /// Goes through the int constructor, so converting a negative int throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static implicit operator SimpleTime(int value)
        {
            return new SimpleTime(value);
        }

        public static explicit operator int(SimpleTime value)
        {
            return value.ToInt32();
        }

        /// <summary>
        /// 現在の簡易型時刻表記の期間に含まれる分数を返します。
        /// </summary>
        /// <returns>時刻表記の期間の分数を表す整数を返します。</returns>
        public int ToInt32()
        {
            return _value;
        }

        /// <summary>
        /// 分数を表す整数から簡易型時刻表記のデータを新規に作成します。
        /// </summary>
        /// <param name="timeData">時刻を表すデータを指定します。</param>
        public static SimpleTime FromInt32(int timeData)
        {
            return new SimpleTime(timeData);
        }

        /// <summary>
        /// 現在の簡易型の時刻表現オブジェクトから時を表す値を取得します。
        /// </summary>
        public int HighValue
        {
            get
            {
                return _value / 60;
            }
        }

        /// <summary>
        /// 現在の簡易型の時刻表現オブジェクトから分を表す値を取得します。
        /// </summary>
        public int LowValue
        {
            get
            {
                return _value % 60;
            }
        }

        public static bool operator ==(SimpleTime x, SimpleTime y)
        {
            return x._value == y._value;
        }

        public static bool operator !=(SimpleTime x, SimpleTime y)
        {
            return !(x == y);
        }

        public override string ToString()
        {
            return FormatSimpleTime(this, DateTimeFormatInfo.CurrentInfo);
        }

        /// <summary>
        /// DateTimeFormatInfo.GetInstance falls back to the current culture when provider is null.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return FormatSimpleTime(this, DateTimeFormatInfo.GetInstance(provider));
        }


        private static string FormatSimpleTime(SimpleTime value, DateTimeFormatInfo info)
        {
            // Hours are not padded and minutes always take two digits, so 65 minutes print as 1:05
            // with a colon separator.
            return string.Format("{0:0}{1}{2:00}", value.HighValue, info.TimeSeparator[0], value.LowValue);
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }

        public bool Equals(SimpleTime other)
        {
            return this == other;
        }

        public override bool Equals(object value)
        {
            // A boxed value of another type, or null, is never equal.
            if (!(value is SimpleTime))
            {
                return false;
            }
            return Equals((SimpleTime)value);
        }

        public static SimpleTime Parse(string s)
        {
            return ParseSimpleTime(s, DateTimeFormatInfo.CurrentInfo);
        }

        public static SimpleTime Parse(string s, IFormatProvider provider)
        {
            return ParseSimpleTime(s, DateTimeFormatInfo.GetInstance(provider));
        }

        private static SimpleTime ParseSimpleTime(string s, DateTimeFormatInfo info)
        {
            // Hours may have any number of digits but minutes must be exactly two digits from 00
            // to 59; with a colon separator, "1:05" matches and gives 65 minutes.
            string pattern = string.Format(@"^(?<high>[0-9]+){0}(?<low>[0-5][0-9])$", info.TimeSeparator[0]);
            Match match = Regex.Match(s, pattern);
            // On a failed match both groups report no success, so any text that does not fit the
            // whole pattern ends in FormatException.
            if (match.Groups["high"].Success && match.Groups["low"].Success)
            {
                int highValue = int.Parse(match.Groups["high"].Value);
                int lowValue = int.Parse(match.Groups["low"].Value);
                // Hours above 999 pass the regex but the constructor rejects them with
                // ArgumentOutOfRangeException; a very long digit run makes int.Parse throw
                // OverflowException first.
                return new SimpleTime(highValue, lowValue);
            }
            else
            {
                throw new FormatException();
            }
        }

        public static bool TryParse(string s, out SimpleTime result)
        {
            try
            {
                // Every exception from Parse, including the one Regex.Match throws for null input,
                // is swallowed here and reported as false with result set to Zero.
                result = Parse(s);
                return true;
            }
            catch
            { }
            result = Zero;
            return false;
        }

        /// <summary>
        /// Orders by total minutes and returns only -1, 0 or 1; the four comparison operators below
        /// all call this.
        /// </summary>
        public int CompareTo(SimpleTime other)
        {
            if (_value < other._value)
            {
                return -1;
            }
            if (_value > other._value)
            {
                return 1;
            }
            return 0;
        }

        int IComparable.CompareTo(object obj)
        {
            if (!(obj is SimpleTime))
            {
                // Null also lands here, since null is not a SimpleTime.
                throw new ArgumentException("引数はSimpleTime型ではありません。");
            }

            SimpleTime other = (SimpleTime)obj;
            return this.CompareTo(other);
        }

        public static bool operator <(SimpleTime left, SimpleTime right)
        {
            return left.CompareTo(right) < 0;
        }

        public static bool operator <=(SimpleTime left, SimpleTime right)
        {
            return left.CompareTo(right) <= 0;
        }

        public static bool operator >=(SimpleTime left, SimpleTime right)
        {
            return left.CompareTo(right) >= 0;
        }

        public static bool operator >(SimpleTime left, SimpleTime right)
        {
            return left.CompareTo(right) > 0;
        }
    }
}
