/*
 * Three choices numbered 0 to 2, with None as the default zero.
 */
using MileNix.Attributes;

namespace MileNix
{
    public enum HCSelection
    {
        None = 0,
        Split,
        Proportion,
    }
}
