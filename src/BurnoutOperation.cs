/*
 * Up = 0, Down = 1 and None = 2, so the default is Up, not None.
 */
namespace MileNix
{
    /// <summary>
    /// バンアウト
    /// </summary>
    public enum BurnoutOperation
    {
        Up = 0,
        Down = 1,
        None = 2,
    }
}
