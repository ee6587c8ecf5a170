namespace MileNix
{
    /// <summary>
    /// 判別IDと判別に必要なコンテキストを保持します。
    /// </summary>
    public class AlarmTypeContext
    {
        /// <summary>
        /// クラスを初期化します。
        /// </summary>
        public AlarmTypeContext()
        {
            // A new context defaults to AbsoluteMax with every related setting locked; code that
            // builds contexts must unlock settings explicitly.
            AlarmType = AlarmType.AbsoluteMax;
            // The default range is -99999 to 99999. Both limits are floats, so fractional limits
            // are possible.
            Max = 99999;
            Min = -99999;
            // All editable flags start false, so a flag that is not set stays locked instead of
            // being opened by mistake.
            DelayEditable = false;
            DeadBandEditable = false;
            JudgmentCHEditable = false;
            WaitEditable = false;
            LatchEditable = false;
            ResetActionEditable = false;
            JudgmentTimeEditable = false;
        }
        /// <summary>
        /// AlarmTypeを取得します。
        /// </summary>
        public AlarmType AlarmType { get; internal set; }
        /// <summary>
        ///  Maxを取得します。
        /// </summary>
        public float Max { get; internal set; }
        /// <summary>
        ///  Minを取得します。
        /// </summary>
        public float Min { get; internal set; }
        /// <summary>
        /// Delayが有効であるかどうか
        /// </summary>
        public bool DelayEditable { get; internal set; }
        /// <summary>
        /// DeadBandが有効であるかどうか
        /// </summary>
        public bool DeadBandEditable { get; internal set; }
        /// <summary>
        /// JudgmentCHが有効であるかどうか
        /// </summary>
        public bool JudgmentCHEditable { get; internal set; }
        /// <summary>
        /// Waitが有効であるかどうか
        /// </summary>
        public bool WaitEditable { get; internal set; }
        /// <summary>
        /// Latchが有効であるかどうか
        /// </summary>
        public bool LatchEditable { get; internal set; }
        /// <summary>
        /// ResetActionが有効であるかどうか
        /// </summary>
        public bool ResetActionEditable { get; internal set; }
        /// <summary>
        /// JudgmentTimeが有効であるかどうか
        /// </summary>
        public bool JudgmentTimeEditable { get; internal set; }
    }
}
