/*
 * Resolves the application's folder and file locations from the folder that the executing assembly
 * is loaded from, plus one data folder held in static state that every instance shares. The static
 * constructor sets CodeBase and a default data folder beneath it, and SetDataFolder replaces that
 * default at any time. Each instance fixes its setting, temp, report and log locations once in its
 * constructor from CodeBase, but reads the data folder on every access, so only the data folder
 * follows later changes. The remaining methods list files in the data and setting folders or on
 * ready removable drives, and copy a per-culture template into the report temp folder.
 */
namespace MileNix.IO
{
    using MileNix.Drawing.Print;
    using MileNix.Linq;
    using MileNix.Reflection;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
	using System.Globalization;

    /// <summary>
    /// パスをまとめて管理します。
    /// </summary>
    public class Paths
    {
        static Paths()
        {
            // Runs once before Paths is first used; CodeBase must be assigned first because the
            // default data folder is built from it.
            CodeBase = Assembly.GetExecutingAssembly().GetCodeBaseFolder().Pipe(o => new DirectoryInfo(o));

            // Only a default, which SetDataFolder can overwrite; nothing is created on disk here.
            DataFolderInternal = CodeBase.AppendFolderName("Data");
        }

        public static DirectoryInfo CodeBase
        {
            get;
            private set;
        }

        /// <summary>
        /// Static, so a SetDataFolder call is seen at once by every existing and future instance.
        /// </summary>
        static DirectoryInfo DataFolderInternal
        {
            get;
            set;
        }

        /// <summary>
        /// The path is stored without checking that it exists or creating it; later enumeration and
        /// folder creation act on whatever was set.
        /// </summary>
        public static void SetDataFolder(string path)
        {
            DataFolderInternal = new DirectoryInfo(path);
        }

        public static void SetDataFolder(DirectoryInfo path)
        {
            DataFolderInternal = path;
        }

        /// <summary>
        /// データフォルダのパスを取得します。
        /// </summary>
        public static string GetDataFolder()
        {
            return DataFolderInternal.FullName;
        }

        /// <summary>
        /// Nothing is created on disk; these locations are fixed here and do not change when
        /// CodeBase or the culture changes later.
        /// </summary>
        public Paths()
        {
            ProgramFolder = CodeBase;

            SettingFolder = ProgramFolder.AppendFolderName("Setting");

            Config = SettingFolder.AppendFileName("Config.xml");
            StepInitial = SettingFolder.AppendFileName("StepInitial.xml");
            LanguageFile = SettingFolder.AppendFileName("Language.xml");
            DataFolderFile = SettingFolder.AppendFileName("DataFolder.xml");
            DeviceTypeFile = SettingFolder.AppendFileName("DeviceType.xml");

            TempFolder = ProgramFolder.AppendFolderName("Temp");

            ReportTempFolder = TempFolder.AppendFolderName("Report");

            LogFolder = ProgramFolder.AppendFolderName("Log");
        }

        /// <summary>
        /// プログラムフォルダを取得します。
        /// </summary>
        public DirectoryInfo ProgramFolder
        {
            get;
            private set;
        }

        /// <summary>
        /// データフォルダを取得します。
        /// </summary>
        public DirectoryInfo DataFolder
        {
            // Read through on each access rather than copied in the constructor, which is why this
            // is the only location that follows SetDataFolder.
            get { return DataFolderInternal; }
        }

        /// <summary>
        /// 設定フォルダを取得します。
        /// </summary>
        public DirectoryInfo SettingFolder
        {
            get;
            private set;
        }

        /// <summary>
        /// ログフォルダを取得します。
        /// </summary>
        public DirectoryInfo LogFolder
        {
            get;
            private set;
        }

        /// <summary>
        /// Tempフォルダを取得します。
        /// </summary>
        public DirectoryInfo TempFolder
        {
            get;
            private set;
        }

        public DirectoryInfo ReportTempFolder
        {
            get;
            private set;
        }

        /// <summary>
        /// Config.xmlファイルを取得します。
        /// </summary>
        public FileInfo Config
        {
            get;
            private set;
        }

        /// <summary>
        /// StepInitial.xmlファイルを取得します。
        /// </summary>
        public FileInfo StepInitial
        {
            get;
            private set;
        }

        public FileInfo LanguageFile
        {
            get;
            private set;
        }

        /// <summary>
        /// 起動時に読み込むデータフォルダのパスが記述されているファイルを取得します。
        /// </summary>
        public FileInfo DataFolderFile
        {
            get;
            private set;
        }

        public FileInfo DeviceTypeFile
        {
            get;
            private set;
        }

        /// <summary>
        /// データフォルダ以下に存在するファイルを列挙し、フルパスを取得します。
        /// </summary>
        public IEnumerable<string> GetFileInDataFolder(string serchPattern)
        {
            // Runs lazily inside the iterator, so the search, including any error for a missing
            // data folder, happens only when the caller starts enumerating, not when this method
            // is called.
            var fileInfos = DataFolder.EnumerateFiles(serchPattern, SearchOption.AllDirectories);

            foreach (var item in fileInfos)
            {
                yield return item.FullName;
            }
        }

        public string GetInitialFile(string serchPattern)
        {
            // The search is recursive, so a match in a subfolder of the setting folder also
            // counts; which match comes first depends on the order the file system returns.
            var files = SettingFolder.EnumerateFiles(serchPattern, SearchOption.AllDirectories);

            // Returns an empty string instead of throwing when nothing matches, so callers must
            // test the result before using it as a path.
            if (files.IsNullOrEmpty())
            {
                return string.Empty;
            }

            return files.First().FullName;
        }

        public DirectoryInfo CreateFolderInDataFolder(string name)
        {
            // Returns the folder whether it already existed or was just created; the creation is
            // conditioned on Exists being false.
            return DataFolder.AppendFolderName(name).CreateIf(o => o.Exists == false);
        }

        public DirectoryInfo CreateSETFolder(DirectoryInfo parent)
        {
            return parent.AppendFolderName("SET").CreateIf(o => o.Exists == false);
        }

        /// <summary>
        /// Unlike CreateSETFolder, this only builds the path and never touches the disk.
        /// </summary>
        public DirectoryInfo GetSETFolder(DirectoryInfo parent)
        {
            return parent.AppendFolderName("SET");
        }

        public DirectoryInfo CreatePATFolder(DirectoryInfo parent)
        {
            return parent.AppendFolderName("PAT").CreateIf(o => o.Exists == false);
        }

        public DirectoryInfo GetPATFolder(DirectoryInfo parent)
        {
            return parent.AppendFolderName("PAT");
        }

        public IEnumerable<DriveInfo> GetRemovableDrives()
        {
            // Drives that are not ready, for example a card reader with no card in it, are
            // filtered out before any folder on them is read.
            return DriveInfo.GetDrives()
                   .Where(o => o.DriveType == DriveType.Removable)
                   .Where(o => o.IsReady);
        }

        /// <summary>
        /// 制御ファイルのパスを全て取得します。
        /// </summary>
        public IEnumerable<string> GetControlFileInCF(string serchPattern)
        {
            // Only folders named SET at the top level are searched, and only files directly inside
            // them match; files in deeper subfolders are ignored.
            return GetRemovableDrives()
                   .SelectMany(o => o.EnumerateDirectories("SET", SearchOption.TopDirectoryOnly))
                   .SelectMany(o => o.EnumerateFiles(serchPattern, SearchOption.TopDirectoryOnly))
                   .Select(o => o.FullName);
        }

        /// <summary>
        /// パターンファイルのパスを全て取得します。
        /// </summary>
        public IEnumerable<string> GetPatternFileInCF(string serchPattern)
        {
            // Same search as GetControlFileInCF, but in folders named PAT.
            return GetRemovableDrives()
                   .SelectMany(o => o.EnumerateDirectories("PAT", SearchOption.TopDirectoryOnly))
                   .SelectMany(o => o.EnumerateFiles(serchPattern, SearchOption.TopDirectoryOnly))
                   .Select(o => o.FullName);
        }

        public DirectoryInfo TemplateFolder
        {
            get
            {
                // Read on every access, so a change to the thread's UI culture switches templates
                // to another Setting subfolder named after that culture.
                var languageFolderName = CultureInfo.CurrentUICulture.Name;

                return SettingFolder.AppendFolderName(languageFolderName);
            }
        }

        public FileInfo GetControlTemplateFile(DeviceType deviceType)
        {
            // The file name comes from the device info of the given type, resolved inside the
            // current culture's template folder.
            return TemplateFolder.AppendFileName(deviceType.GetDeviceInfo().ControlTemplate);
        }

        public FileInfo GetPatternTemplateFile(DeviceType deviceType)
        {
            return TemplateFolder.AppendFileName(deviceType.GetDeviceInfo().PatternTemplate);
        }

        public FileInfo GetReportFile(ReportID id)
        {
            // Takes the first ReportFileAttribute on the enum value; if the value carries none,
            // First throws.
            return id.EnumerateCustomAttributes<ReportFileAttribute>()
                   .First()
                   .Pipe(o => ReportTempFolder.AppendFileName(o.Name));
        }

        /// <summary>
        /// Picks the control template only for the Control report; every other ReportID gets
        /// the pattern template. The copy does not overwrite, so it throws if the report file
        /// already exists in ReportTempFolder.
        /// </summary>
        public void CopyToReportFile(DeviceType deviceType, ReportID id)
        {
            var templateFile = id == ReportID.Control ?
                                GetControlTemplateFile(deviceType) : GetPatternTemplateFile(deviceType);

            // Creates the destination folder first, because the copy cannot create missing
            // folders.
            if (ReportTempFolder.Exists == false)
            {
                ReportTempFolder.Create();
            }

            templateFile.CopyTo(GetReportFile(id).FullName);
        }
    }
}
