using MileNix.Attributes;

namespace MileNix
{
    /// <summary>
    /// アナログ伝送出力の種類
    /// </summary>
    public enum TransmissionType
    {
        /// <summary>
        /// Members ending in 2 belong to the second channel (DP2000G models only), and Mfb (motor
        /// feedback) to the servo models. The list keeps value order.
        /// </summary>
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        None = 0,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        Pv1 = 1,
        [DeviceType(DeviceType.DP2000G, DeviceType.DP2000GServo)]
        Pv2 = 2,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        Sv1 = 3,
        [DeviceType(DeviceType.DP2000G, DeviceType.DP2000GServo)]
        Sv2 = 4,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        Dev1 = 5,
        [DeviceType(DeviceType.DP2000G, DeviceType.DP2000GServo)]
        Dev2 = 6,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        Mv1 = 7,
        [DeviceType(DeviceType.DP2000G, DeviceType.DP2000GServo)]
        Mv2 = 8,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        Mfsv = 9,
        [DeviceType(DeviceType.DP1000GServo, DeviceType.DP2000GServo)]
        Mfb = 10,
        /// <summary>
        /// NoContent has no DeviceType list, so it is never offered.
        /// </summary>
        NoContent = 99,
    }
}
