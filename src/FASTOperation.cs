/*
 * FAST choices in which every member except None is marked Disp(true) and tagged with device
 * types.
 */
using MileNix.Attributes;

namespace MileNix
{
    public enum FASTOperation
    {
        /// <summary>
        /// None = 99 lies outside 0 to 3, so default(FASTOperation) is TsOffAlOff, not None.
        /// </summary>
        [Disp(false)]
        None = 99,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        [Disp(true)]
        TsOffAlOff = 0,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        [Disp(true)]
        TsHoldAlOff = 1,
        /// <summary>
        /// The two AlHold members omit DP3000G from their lists.
        /// </summary>
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        [Disp(true)]
        TsOffAlHold = 2,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        [Disp(true)]
        TsHoldAlHold =3,
    }
}
