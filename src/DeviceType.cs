/*
 * Device models numbered 0 to 4 by position, cited by the DeviceType attribute lists.
 */
namespace MileNix
{
    public enum DeviceType
    {
        DP1000G,
        DP1000GServo,
        DP2000G,
        DP2000GServo,
        DP3000G,
    }
}
