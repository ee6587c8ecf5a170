/*
 * Holds PC-side details saved with a file: software version, software update time and a setting
 * name. The constructor empties all three strings, then fills the version and update time from the
 * assembly that contains this class; SettingName stays empty until set.
 */
using System.Reflection;
using MileNix.Reflection;

namespace MileNix.IO
{
    /// <summary>
    /// DPG本体起動には必要ないが、保存時にPC上の各種情報を格納するクラスです
    /// </summary>
    public class PCSideInfo
    {
        /// <summary>
        /// コンストラクタ（インスタンス生成時に即時で初期化処理を行います）
        /// </summary>
        public PCSideInfo()
        {
            SoftwareVersion = string.Empty;
            SoftwareUpdateTime = string.Empty;
            SettingName = string.Empty;

            UpdateSoftwareInfo();
        }

        /// <summary>
        /// ソフトウェアのバージョン
        /// </summary>
        public string SoftwareVersion { get; set; }

        /// <summary>
        /// ソフトウェアの最終更新日
        /// </summary>
        public string SoftwareUpdateTime { get; set; }

        /// <summary>
        /// 設定の名称
        /// </summary>
        public string SettingName { get; set; }


        /// <summary>
        /// Re-reads version and update time from the executing assembly and leaves SettingName
        /// unchanged; PatternWriter.Write calls it before each save.
        /// </summary>
        public void UpdateSoftwareInfo()
        {
            SoftwareVersion = Assembly.GetExecutingAssembly().GetInformationalVersion();
            SoftwareUpdateTime = Assembly.GetExecutingAssembly().GetUpdateTime();
        }
    }
}
