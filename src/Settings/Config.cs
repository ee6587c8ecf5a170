/*
 * Holds the application settings, which here are only the report section, and Report is never
 * null.
 */
namespace MileNix.Settings
{
    /// <summary>
    /// アプリケーションの設定です (Setting/Config.xml)。
    /// </summary>
    public class Config
    {
        /// <summary>
        /// Starts with defaults, so Report is non-null before any assignment.
        /// </summary>
        private ReportConfig report = new ReportConfig();

        /// <summary>
        /// 帳票の設定を取得または設定します。null を設定すると既定値になります。
        /// </summary>
        public ReportConfig Report
        {
            get { return report; }
            set { report = value ?? new ReportConfig(); }
        }
    }
}
