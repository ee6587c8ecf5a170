namespace MileNix.Settings
{
    /// <summary>
    /// 帳票の設定です。
    /// </summary>
    public class ReportConfig
    {
        /// <summary>
        /// 既定値で初期化します。
        /// </summary>
        public ReportConfig()
        {
            ChartSvMin = 0;
            ChartSvMax = 100;
        }

        /// <summary>
        /// 指定した設定の複製を生成します。
        /// </summary>
        /// <param name="source">複製元の設定</param>
        public ReportConfig(ReportConfig source)
        {
            ChartSvMin = source.ChartSvMin;
            ChartSvMax = source.ChartSvMax;
        }

        /// <summary>
        /// グラフの SV 軸の最小値を取得または設定します。
        /// </summary>
        public decimal ChartSvMin { get; set; }

        /// <summary>
        /// グラフの SV 軸の最大値を取得または設定します。
        /// </summary>
        public decimal ChartSvMax { get; set; }
    }
}
