/*
 * Zero-based channel choice, Ch1 = 0, unlike CHFlag where Ch1 is 0x01.
 */
namespace MileNix
{
    public enum DecideCH
    {
        Ch1 = 0,
        Ch2
    }
}
