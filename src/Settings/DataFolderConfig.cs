using MileNix.IO;

namespace MileNix.Settings
{
    /// <summary>
    /// データフォルダの設定です (Setting/DataFolder.xml)。
    /// </summary>
    public class DataFolderConfig
    {
        /// <summary>
        /// データフォルダのパスを取得または設定します。既定値はプログラムフォルダの Data フォルダです。
        /// </summary>
        public string Path { get; set; } = Paths.GetDataFolder();
    }
}
