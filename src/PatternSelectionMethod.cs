/*
 * Lists three ways a pattern is chosen, numbered 0, 1 and 2.
 */
namespace MileNix
{
    /// <summary>
    /// パターン選択方式
    /// </summary>
    public enum PatternSelectionMethod
    {
        Key = 0,
        Ext = 1,
        Com = 2,
    }
}
