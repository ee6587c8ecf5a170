/*
 * Input calculation choices; Log10 takes 2 by following SquareRoot = 1.
 */
using MileNix.Attributes;

namespace MileNix
{
    public enum InputCalculation
    {
        None = 0,
        SquareRoot = 1,
        Log10
    }
}
