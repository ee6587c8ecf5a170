/*
 * End mode choices with Control = 0 and Const = 1, so Control is the default.
 */
using MileNix.Attributes;

namespace MileNix
{
    public enum EndMode
    {
        Control = 0,
        Const,
    }
}
