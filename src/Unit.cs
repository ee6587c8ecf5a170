namespace MileNix
{
    /// <summary>
    /// 単位
    /// </summary>
    public enum Unit
    {
        /// <summary>
        /// The units for temperature and linear ranges must stay below InchOfWaterColumn:
        /// the unit list offers the members from InchOfWaterColumn on only for zircon oxide ranges.
        /// </summary>
        Celsius = 0,
        K = 1,
        mV = 2,
        V = 3,
        mA = 4,
        InchOfWaterColumn = 5,
        ppm = 6,
    }
}
