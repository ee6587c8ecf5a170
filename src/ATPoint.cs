/*
 * Two-state setting with Off = 0 and On = 1, so Off is the default.
 */
using MileNix.Attributes;

namespace MileNix
{
    public enum ATPoint
    {
        Off = 0,
        On,
    }
}
