namespace MileNix
{
    /// <summary>
    /// 2入力切替方式
    /// </summary>
    public enum InputSwitchingMethod
    {
        /// <summary>
        /// Auto switches at the switching point; Ext switches by an external contact.
        /// </summary>
        Auto = 0,
        Ext = 1,
    }
}
