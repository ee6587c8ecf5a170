/*
 * Three bool extension methods each turn a value into one of two strings taken from
 * Properties.BooleanToText: long enable/disable text, short enable/disable text, or On/Off. Each
 * has an optional isReverse flag that swaps the pairing so that false gets the enabled or On text.
 * The methods share no state and do not call each other.
 */
namespace MileNix
{
    /// <summary>
    /// bool型の値に関する拡張メソッドをまとめた静的クラス
    /// </summary>
    public static class BooleanToText
    {
        /// <summary>
        /// bool型の値を、対応するテキスト「有効化」「無効化」に変換した結果
        /// </summary>
        /// <param name="source">この拡張メソッドを適用する値</param>
        /// <param name="isReverse">逆順とするか</param>
        /// <returns>bool型の値が、対応するテキスト（「有効化」「無効化」）</returns>
        public static string GetLongEnabledText(this bool source, bool isReverse = false)
        {
            // When isReverse is true the pairing is inverted, so GetLongEnabledText(false, true)
            // returns LongEnable and GetLongEnabledText(true, true) returns LongDisable.
            if (isReverse == true)
            {
                if (source == false)
                    return Properties.BooleanToText.LongEnable;
                else
                    return Properties.BooleanToText.LongDisable;
            }
            else
            {
                // Default path: true gives LongEnable and false gives LongDisable.
                if (source == false)
                    return Properties.BooleanToText.LongDisable;
                else
                    return Properties.BooleanToText.LongEnable;
            }
        }

        /// <summary>
        /// bool型の値を、対応する短いテキスト（有効・無効）に変換した結果
        /// </summary>
        /// <param name="source">この拡張メソッドを適用する値</param>
        /// <param name="isReverse">逆順とするか</param>
        /// <returns>bool型の値が、対応する短いテキスト</returns>
        public static string GetShortEnabledText(this bool source, bool isReverse = false)
        {
            // This is the same inversion as in the long variant, but it returns ShortEnable and
            // ShortDisable instead.
            if (isReverse == true)
            {
                if (source == false)
                    return Properties.BooleanToText.ShortEnable;
                else
                    return Properties.BooleanToText.ShortDisable;
            }
            else
            {
                if (source == false)
                    return Properties.BooleanToText.ShortDisable;
                else
                    return Properties.BooleanToText.ShortEnable;
            }
        }

        /// <summary>
        /// bool型の値を、対応するテキスト「On」「Off」に変換した結果
        /// </summary>
        /// <param name="source">この拡張メソッドを適用する値</param>
        /// <param name="isReverse">逆順とするか</param>
        /// <returns>bool型の値が、対応するテキスト（「On」「Off」）</returns>
        public static string GetOnOffText(this bool source, bool isReverse = false)
        {
            // Inverted: false yields On and true yields Off.
            if (isReverse == true)
            {
                if (source == false)
                    return Properties.BooleanToText.On;
                else
                    return Properties.BooleanToText.Off;
            }
            else
            {
                // Because isReverse defaults to false, a plain call such as true.GetOnOffText()
                // lands here and returns On.
                if (source == false)
                    return Properties.BooleanToText.Off;
                else
                    return Properties.BooleanToText.On;
            }
        }
    }
}
