/*
 * Prog is 0 and Const is 1, so default(AdjustmentForm) is Prog.
 */
using MileNix.Attributes;

namespace MileNix
{
    /// <summary>
    /// 調整形態
    /// </summary>
    public enum AdjustmentForm
    {
        Prog = 0,
        Const,
    }
}
