namespace MileNix
{
    /// <summary>
    /// 入力センサの種類
    /// </summary>
    public enum SensorType
    {
        /// <summary>
        /// Never stored in a file; only the InputRange attributes use these values.
        /// </summary>
        Thermocouple = 0,
        Resistor,
        LinearRange,
        ZirconOxide,
    }
}
