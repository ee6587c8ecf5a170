/*
 * Position is 0 and Speed is 1, so default(Algorithm) is Position.
 */
using MileNix.Attributes;

namespace MileNix
{
    /// <summary>
    /// 操作方式
    /// </summary>
    public enum Algorithm
    {
        Position = 0,
        Speed,
    }
}
