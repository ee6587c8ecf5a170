/*
 * Lists the two program PV start choices for two-input switching, stored as 0 and 1.
 */
namespace MileNix
{
    /// <summary>
    /// 2入力切替時のプログラムPVスタート
    /// </summary>
    public enum ProgramPVStart
    {
        UsePV = 0,
        UseSP = 1,
    }
}
