namespace MileNix
{
    /// <summary>
    /// ON/OFFパルス出力の更新方式
    /// </summary>
    public enum UpdateType
    {
        Cycle = 0,
        Immediate = 1,
    }
}
