namespace MileNix
{
    /// <summary>
    /// アラームタイプに関するコンテキスト情報を格納する
    /// </summary>
    public class AlarmTypeContext
    {
        /// <summary>
        /// 初期化する
        /// </summary>
        public AlarmTypeContext()
        {
            // The defaults are unbounded and non-editable, so a context made here, including the
            // one for a null type, allows any value and no editing.
            AlarmType = null;
            // float.MinValue is the most negative float, not the smallest positive one, so Min and
            // Max together cover the whole float range.
            Max = float.MaxValue;
            Min = float.MinValue;
            HasDelay = false;
            DelayEditable = false;
            // The int limits default to the full int range and are not narrowed anywhere in the
            // shown code.
            DelayMax = int.MaxValue;
            DelayMin = int.MinValue;
            HasDeadBand = false;
            DeadBandEditable = false;
            DeadBandMax = float.MaxValue;
            DeadBandMin = float.MinValue;
            HasJudgmentCHEditable = false;
            JudgmentCHEditable = false;
            HasWait = false;
            WaitEditable = false;
            HasLatch = false;
            LatchEditable = false;
            HasResetAction = false;
            ResetActionEditable = false;
            HasJudgmentTime = false;
            JudgmentTimeEditable = false;
            JudgmentTimeMax = int.MaxValue;
            JudgmentTimeMin = int.MinValue;
        }

        /// <summary>
        /// アラームタイプ
        /// </summary>
        public AlarmType? AlarmType { get; internal set; }

        /// <summary>
        /// 最大値
        /// </summary>
        public float Max { get; internal set; }

        /// <summary>
        /// 最小値
        /// </summary>
        public float Min { get; internal set; }

        /// <summary>
        /// アラームディレイを入力できるか
        /// </summary>
        public bool HasDelay { get; internal set; }

        /// <summary>
        /// ディレイを編集する許可を与えるか
        /// </summary>
        public bool DelayEditable { get; internal set; }

        /// <summary>
        /// ディレイ最大値
        /// </summary>
        public int DelayMax { get; internal set; }

        /// <summary>
        /// ディレイ最小値
        /// </summary>
        public int DelayMin { get; internal set; }

        /// <summary>
        /// 不感帯を編集できるか
        /// </summary>
        public bool HasDeadBand { get; internal set; }

        /// <summary>
        /// 不感帯を編集する許可を与えるか
        /// </summary>
        public bool DeadBandEditable { get; internal set; }

        /// <summary>
        /// 不感帯最大値
        /// </summary>
        public float DeadBandMax { get; internal set; }

        /// <summary>
        /// 不感帯最小値
        /// </summary>
        public float DeadBandMin { get; internal set; }

        /// <summary>
        /// 判定CHを編集できるか
        /// </summary>
        public bool HasJudgmentCHEditable { get; internal set; }

        /// <summary>
        /// 判定CHを編集する許可を与えるか
        /// </summary>
        public bool JudgmentCHEditable { get; internal set; }

        /// <summary>
        /// ウエイトを編集できるか
        /// </summary>
        public bool HasWait { get; internal set; }

        /// <summary>
        /// ウエイトを編集する許可を与えるか
        /// </summary>
        public bool WaitEditable { get; internal set; }

        /// <summary>
        /// ラッチを編集できるか
        /// </summary>
        public bool HasLatch { get; internal set; }

        /// <summary>
        /// ラッチを編集する許可を与えるか
        /// </summary>
        public bool LatchEditable { get; internal set; }

        /// <summary>
        /// リセットアクションを編集できるか
        /// </summary>
        public bool HasResetAction { get; internal set; }

        /// <summary>
        /// リセットアクションを編集する許可を与えるか
        /// </summary>
        public bool ResetActionEditable { get; internal set; }

        /// <summary>
        /// 判定時間を編集できるか
        /// </summary>
        public bool HasJudgmentTime { get; internal set; }

        /// <summary>
        /// 判定時間を編集する許可を与えるか
        /// </summary>
        public bool JudgmentTimeEditable { get; internal set; }

        /// <summary>
        /// 判定時間の最大値
        /// </summary>
        public int JudgmentTimeMax { get; internal set; }

        /// <summary>
        /// 判定時間の最小値
        /// </summary>
        public int JudgmentTimeMin { get; internal set; }
    }
}
