/*
 * Positive = 0 and Reverse = 1, so default(ControlDirection) is Positive.
 */
using MileNix.Attributes;
namespace MileNix
{
    public enum ControlDirection
    {
        Positive = 0,
        Reverse = 1,
    }
}
