namespace MileNix
{
    /// <summary>
    /// パターン設定方式
    /// </summary>
    public enum PatternSettingType
    {
        /// <summary>
        /// Stored as a byte. SV is the default when no setting type is stored.
        /// </summary>
        SV = 0,
        Rate = 1,
    }
}
