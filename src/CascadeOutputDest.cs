/*
 * Output target codes from Off = 0 through trans2 = 4, each numbered explicitly.
 */
namespace MileNix
{
    public enum CascadeOutputDest
    {
        Off = 0,
        Output1 = 1,
        Output2 = 2,
        trans1 = 3,
        trans2 = 4,
    }
}
