namespace MileNix
{
    /// <summary>
    /// データの最小値と最大値を保持するクラスです。
    /// </summary>
    /// <typeparam name="T">データの型</typeparam>
    public class RangeData<T>
    {
        /// <summary>
        /// 値の最小値を取得、設定します。
        /// </summary>
        public T Min { get; set; }

        /// <summary>
        /// 値の最大値を取得、設定します。
        /// </summary>
        public T Max { get; set; }

        /// <summary>
        /// Both bounds start at default(T), which is 0 for int and float, until BuildWith or the
        /// caller sets them.
        /// </summary>
        public RangeData()
        {
            Min = default(T);
            Max = default(T);
        }
    }
}
