/*
 * Start direction with Up = 0 and Down = 1, so Up is the default.
 */
using MileNix.Attributes;

namespace MileNix
{
    public enum ATStartDirection
    {
        Up = 0,
        Down,
    }
}
