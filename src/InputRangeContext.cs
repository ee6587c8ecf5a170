/*
 * Holds the properties of one input range: its Min and Max, the decimal point, the scale limits,
 * the current R/J and unit, and flags for which related settings may be edited. Four read-only
 * properties derive the allowed bounds for zero and span from Min, Max and DecimalPoint, moving
 * one least-significant step inward from Max or Min.
 */
namespace MileNix
{
    /// <summary>
    /// 入力レンジに関するコンテキスト情報を格納する
    /// </summary>
    public class InputRangeContext
    {
        /// <summary>
        /// 初期化する
        /// </summary>
        public InputRangeContext()
        {
            // The defaults describe K1 from -200 to 1370 with one decimal place; only the R/J,
            // unit and burn-out settings are editable, and no R/J is chosen.
            InputRange = InputRange.K1;
            Max = 1370.0F;
            Min = -200.0F;
            DecimalPoint = 1;
            ScaleMax = 1370.0F;
            ScaleMin = -200.0F;
            RangeEditable = false;
            ScaleEditable = false;
            CalcEditable = false;
            RJEditable = true;
            RJ = null;
            UnitEditable = true;
            Unit = Unit.Celsius;
            BurnOutEditable = true;
            LinearizeEditable = false;
        }

        /// <summary>
        /// 入力レンジ
        /// </summary>
        public InputRange InputRange { get; internal set; }

        /// <summary>
        /// 最大値
        /// </summary>
        public float Max { get; internal set; }

        /// <summary>
        /// 最小値
        /// </summary>
        public float Min { get; internal set; }

        /// <summary>
        /// 最小スパンの最小値
        /// </summary>
        public float RangeZeroMin
        {
            get
            {
                // The lowest zero limit is Min itself, with no step added.
                return Min;
            }
        }

        /// <summary>
        /// 最小スパンの最大値
        /// </summary>
        public float RangeZeroMax
        {
            get
            {
                // One step of the last shown digit: DecimalPoint 1 gives 0.1, so the defaults give
                // 1370 - 0.1 = 1369.9. DecimalPoint 0 gives a whole step of 1.
                double minSpan = System.Math.Pow(10, DecimalPoint * -1);
                return (float)(Max - minSpan);
            }
        }

        /// <summary>
        /// フルスパンの最小値
        /// </summary>
        public float RangeSpanMin
        {
            get
            {
                // Mirrors RangeZeroMax from the bottom: with the defaults, -200 + 0.1 = -199.9.
                // The highest zero and the lowest span limit therefore stay one step inside Max
                // and Min.
                double minSpan = System.Math.Pow(10, DecimalPoint * -1);
                return (float)(Min + minSpan);
            }
        }

        /// <summary>
        /// フルスパンの最大値
        /// </summary>
        public float RangeSpanMax
        {
            get
            {
                return Max;
            }
        }

        /// <summary>
        /// 小数点位置
        /// </summary>
        public int DecimalPoint { get; internal set; }

        /// <summary>
        /// スケール上限
        /// </summary>
        public float ScaleMax { get; internal set; }

        /// <summary>
        /// スケール下限
        /// </summary>
        public float ScaleMin { get; internal set; }

        /// <summary>
        /// レンジ選択できるか
        /// </summary>
        public bool RangeEditable { get; internal set; }

        /// <summary>
        /// スケールを編集できるか
        /// </summary>
        public bool ScaleEditable { get; internal set; }

        /// <summary>
        /// 演算を編集できるか
        /// </summary>
        public bool CalcEditable { get; internal set; }

        /// <summary>
        /// R/J設定を編集できるか
        /// </summary>
        public bool RJEditable { get; internal set; }

        /// <summary>
        /// R/J設定
        /// </summary>
        public RJ? RJ { get; internal set; }

        /// <summary>
        /// 単位編集を編集できるか
        /// </summary>
        public bool UnitEditable { get; internal set; }

        /// <summary>
        /// 単位
        /// </summary>
        public Unit Unit { get; internal set; }

        /// <summary>
        /// 断線編集を編集できるか
        /// </summary>
        public bool BurnOutEditable { get; internal set; }

        /// <summary>
        /// リニアライズを編集できるか
        /// </summary>
        public bool LinearizeEditable { get; internal set; }
    }
}
