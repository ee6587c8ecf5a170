namespace MileNix.Settings
{
    /// <summary>
    /// 表示言語の設定です (Setting/Language.xml)。
    /// </summary>
    public class LanguageConfig
    {
        /// <summary>
        /// カルチャ名を取得または設定します。既定値は "ja" です。
        /// </summary>
        public string CultureName { get; set; } = "ja";
    }
}
