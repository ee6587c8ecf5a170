/*
 * Cycle choices numbered 0 to 3 by position, so Ms500 has value 3, not 5.
 */
using MileNix.Attributes;

namespace MileNix
{
    public enum ControlCycle
    {
        Ms100 = 0,
        Ms200,
        Ms300,
        Ms500,
    }
}
