/*
 * Run = 0 and Stop = 1, both numbered explicitly, so Run is the default.
 */
namespace MileNix
{
    public enum AbnormalOperation
    {
        Run = 0,
        Stop = 1,
    }
}
