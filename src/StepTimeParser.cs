using System.Collections.Generic;

namespace MileNix
{
    /// <summary>
    /// パターン_ステップから利用する変換クラス
    /// </summary>
    public class StepTimeParser : SimpleTimeParser
    {
        /// <summary>
        /// サークルの表現定義値を取得する
        /// </summary>
        public const int CIRCLE = -1;

        /// <summary>
        /// サークルの文字列定数を取得する
        /// </summary>
        public const string CircleString = "CIRCLE";

        /// <summary>
        /// 初期化する
        /// </summary>
        public StepTimeParser()
        {
        }

        /// <summary>
        /// 時間文字列→秒
        /// </summary>
        /// <param name="source">時間文字列</param>
        /// <param name="timeUnit">表現タイプ</param>
        /// <param name="number">秒</param>
        /// <returns>変換ＯＫ</returns>

        public override bool TryParse(string source, TimeUnit timeUnit, out int number)
        {
            // The base parse is tried first, so an empty string returns 0 and never CIRCLE.
            if (base.TryParse(source, timeUnit, out number))
            {
                return true;
            }

            // This throws on null, but null never reaches here because the base call already
            // accepted it.
            if (source.Trim().ToUpper() == StepTimeParser.CircleString)
            {
                // CIRCLE is -1, which lies outside the clamped time range, so it cannot collide
                // with a real time.
                number = CIRCLE;
                return true;
            }

            return false;
        }

        /// <summary>
        ///  値を文字列に変換する
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="timeUnit">表現タイプ</param>
        /// <returns>(HH:)MM:SS</returns>
        public override string ConvertToString(object value, TimeUnit timeUnit)
        {
            // Only a boxed int is checked for CIRCLE; anything else, null included, is left to
            // the base.
            if (value is int && IsCircle((int)value))
            {
                return StepTimeParser.CircleString;
            }

            var text = base.ConvertToString(value, timeUnit);
            if (text.IsNullOrEmpty())
            {
                return string.Empty;
            }
            return text;
        }

        /// <summary>
        /// サークルであるか
        /// </summary>
        /// <param name="source">値</param>
        /// <returns>True サークル</returns>
        private bool IsCircle(int source)
        {
            return source == StepTimeParser.CIRCLE;
        }

        /// <summary>
        /// 表示テキストを列挙する
        /// </summary>
        /// <param name="timeUnit">表現タイプ</param>
        public override IEnumerable<KeyValuePair<int, string>> EnumerateDisplayText(TimeUnit timeUnit)
        {
            // CIRCLE is listed first, ahead of the time values.
            yield return new KeyValuePair<int, string>(StepTimeParser.CIRCLE, StepTimeParser.CircleString);

            foreach (var item in base.EnumerateDisplayText(timeUnit))
            {
                yield return item;
            }
        }

        /// <summary>
        /// 表示テキストを取得する
        /// </summary>
        /// <param name="time">秒</param>
        /// <param name="timeUnit">表現タイプ</param>
        /// <returns>表示テキスト</returns>
        public override string GetDisplayText(int time, TimeUnit timeUnit)
        {
            // Without this check -1 would be formatted as a time, not as CIRCLE.
            if (time == StepTimeParser.CIRCLE)
            {
                return StepTimeParser.CircleString;
            }
            return base.GetDisplayText(time, timeUnit);
        }
    }
}
