namespace MileNix
{
    /// <summary>
    /// 基準接点補償 (R/J)
    /// </summary>
    public enum RJ
    {
        Int = 0,
        Ext = 1,
    }
}
