/*
 * Renders step-repeat counts as text, with one special marker value and a nullable overload.
 */
namespace MileNix
{
    public static class StepRepeatHelper
    {
        /// <summary>
        /// ステップリピートの文字列表現に変換する
        /// </summary>
        /// <param name="source">値</param>
        /// <returns>文字列表現</returns>
        public static string ToStepRepeatString(this int source)
        {
            // 255 is shown as a dash instead of digits; every other value prints as its decimal
            // number.
            if (source == 255)
            {
                return "-";
            }
            return source.ToString();
        }

        /// <summary>
        /// ステップリピートの文字列表現に変換する
        /// </summary>
        /// <param name="source">値</param>
        /// <returns>文字列表現</returns>
        public static string ToStepRepeatString(this int? source)
        {
            // Null gives an empty string rather than the dash.
            if (!source.HasValue)
            {
                return string.Empty;
            }
            return source.Value.ToStepRepeatString();
        }
    }
}
