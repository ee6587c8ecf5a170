/*
 * None is marked Disp(false) and is the default; Type1 and Type2 are marked Disp(true).
 */
using MileNix.Attributes;

namespace MileNix
{
    public enum DriveSelection
    {
        [Disp(false)]
        None = 0,
        [Disp(true)]
        Type1 = 1,
        [Disp(true)]
        Type2 = 2
    }
}
