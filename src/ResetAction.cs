namespace MileNix
{
    /// <summary>
    /// リセット時の警報動作
    /// </summary>
    public enum ResetAction
    {
        /// <summary>
        /// Stored as one bit: false is Off and true is On.
        /// </summary>
        Off = 0,
        On = 1,
    }
}
