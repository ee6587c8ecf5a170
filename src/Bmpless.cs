/*
 * Three choices numbered 0 to 2; Bmp is zero and so the default.
 */
using MileNix.Attributes;

namespace MileNix
{
    public enum Bmpless
    {
        Bmp = 0,
        BmpLess1,
        BmpLess2
    }
}
