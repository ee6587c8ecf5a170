namespace MileNix.Settings
{
    /// <summary>
    /// 選択中のデバイスの形式の設定です (Setting/DeviceType.xml)。
    /// </summary>
    public class DeviceTypeConfig
    {
        /// <summary>
        /// デバイスの形式を取得または設定します。
        /// </summary>
        public DeviceType Type { get; set; }
    }
}
