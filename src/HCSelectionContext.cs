namespace MileNix
{
    /// <summary>
    /// 冷熱選択に関するコンテキスト情報を格納する
    /// </summary>
    public class HCSelectionContext
    {
        /// <summary>
        /// 初期化する
        /// </summary>
        public HCSelectionContext()
        {
            // A context for no selection locks every setting.
            HCSelection = HCSelection.None;
            SplitDirectEditable = false;
            SplitReverseEditable = false;
            CoolPCoeEditable = false;
            HCGapEditable = false;
            HCDeadBandEditable = false;
        }

        /// <summary>
        /// 冷熱選択
        /// </summary>
        public HCSelection HCSelection { get; internal set; }

        /// <summary>
        /// 分割正動作を編集できるか
        /// </summary>
        public bool SplitDirectEditable { get; internal set; }

        /// <summary>
        /// 分割逆動作を編集できるか
        /// </summary>
        public bool SplitReverseEditable { get; internal set; }

        /// <summary>
        /// 冷却側比例帯係数を編集できるか
        /// </summary>
        public bool CoolPCoeEditable { get; internal set; }

        /// <summary>
        /// 冷熱ギャップを編集できるか
        /// </summary>
        public bool HCGapEditable { get; internal set; }

        /// <summary>
        /// 冷熱不感帯を編集できるか
        /// </summary>
        public bool HCDeadBandEditable { get; internal set; }
    }
}
