/*
 * Lists three power-on recovery behaviours, numbered 0, 1 and 2.
 */
namespace MileNix
{
    /// <summary>
    /// 電源投入時の復帰動作
    /// </summary>
    public enum RecoveryOperation
    {
        Reset = 0,
        Continue = 1,
        Hold = 2,
    }
}
