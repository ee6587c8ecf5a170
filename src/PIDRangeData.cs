namespace MileNix
{
    /// <summary>
    /// PID の値範囲に関するデータを保持します。
    /// </summary>
    public class PIDRangeData
    {
        /// <summary>
        /// P の値範囲を取得、設定します。
        /// </summary>
        public RangeData<float> P { get; set; }

        /// <summary>
        /// I の値範囲を取得、設定します。
        /// </summary>
        public RangeData<int> I { get; set; }

        /// <summary>
        /// D の値範囲を取得、設定します。
        /// </summary>
        public RangeData<int> D { get; set; }

        /// <summary>
        /// ARWH の値範囲を取得、設定します。
        /// </summary>
        public RangeData<float> ARWH { get; set; }

        /// <summary>
        /// ARWL の値範囲を取得、設定します。
        /// </summary>
        public RangeData<float> ARWL { get; set; }

        /// <summary>
        /// DeadBand の値範囲を取得、設定します。
        /// </summary>
        public RangeData<float> DeadBand { get; set; }

        /// <summary>
        /// プリセット値の値範囲を取得、設定します。
        /// </summary>
        public RangeData<float> Preset { get; set; }


        /// <summary>
        /// 初期化します。
        /// </summary>
        public PIDRangeData()
        {
            P = new RangeData<float>();
            I = new RangeData<int>();
            D = new RangeData<int>();
            ARWH = new RangeData<float>();
            ARWL = new RangeData<float>();
            DeadBand = new RangeData<float>();
            Preset = new RangeData<float>();
        }

        /// <summary>
        /// 各プロパティに値をセットして、それらのデータを持つクラスを取得します。
        /// </summary>
        /// <returns>
        /// 値を設定したこのインスタンス。
        /// </returns>
        public PIDRangeData BuildWith()
        {
            // These fixed bounds are inclusive minimum and maximum pairs. Each field's Min must
            // stay at or below its Max.
            P.Min = 0.0F;
            P.Max = 999.9F;
            I.Min = 0;
            I.Max = 9999;
            D.Min = 0;
            D.Max = 9999;
            ARWH.Min = 0.0F;
            ARWH.Max = 100.0F;
            // ARWL ranges from -100.0 up to 0.0, mirroring ARWH's 0.0..100.0.
            ARWL.Min = -100.0F;
            ARWL.Max = 0.0F;
            DeadBand.Min = 0.0F;
            DeadBand.Max = 9.9F;
            Preset.Min = -100.0F;
            Preset.Max = 100.0F;
            // Returns this instance so that a call can be chained after the constructor.
            return this;
        }
    }
}
