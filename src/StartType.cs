using MileNix.Attributes;

namespace MileNix
{
    /// <summary>
    /// スタート方式
    /// </summary>
    public enum StartType
    {
        /// <summary>
        /// Stored as a byte. Only members with a DeviceType list are offered for a model.
        /// </summary>
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        SVStart = 0,
        /// <summary>
        /// DP3000G has no start type choice (its start cell is greyed), so only SVStart lists it.
        /// </summary>
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        PVStart = 1,
    }
}
