/*
 * Holds the three header rows of a file as separate objects, FileCreationInfo for row 1,
 * DPGSideInfo for row 2 and PCSideInfo for row 3, along with the FileInfo they came from. The
 * sections are created in the constructor and have private setters, so only their properties
 * change afterwards, which the Edit extensions depend on. FileCreationInfo also maps its short
 * type code and servo flag to a DeviceType.
 */
using System;
using System.IO;
using System.Text;

namespace MileNix.IO
{
    public class FileMetaInfo
    {
        public FileMetaInfo()
        {
            FilePath = null;
            FileCreationInfo = new FileCreationInfo();
            DPGSideInfo = new DPGSideInfo();
            PCSideInfo = new PCSideInfo();
        }

        public FileInfo FilePath { get; set; }
        public FileCreationInfo FileCreationInfo { get; private set; }
        public DPGSideInfo DPGSideInfo { get; private set; }
        public PCSideInfo PCSideInfo { get; private set; }

        public string FileAndSetting
        {
            get
            {
                // No file gives empty text; otherwise the name, followed by the setting name in
                // parentheses when one is set, e.g. "a.txt(Setting1)".
                if (FilePath == null) return string.Empty;
                var builder = new StringBuilder().Append(FilePath.Name);
                if(PCSideInfo != null && !PCSideInfo.SettingName.IsNullOrEmpty())
                    return builder.AppendFormat("({0})", PCSideInfo.SettingName)
                        .ToString();
                return builder.ToString();
            }
        }
    }

    public class DPGSideInfo
    {
        public DPGSideInfo()
        {
            TypeCode = string.Empty;
            SerialNumber = string.Empty;
            MainCPUVersion = string.Empty;
            MainCPUUpdateTime = string.Empty;
            ControlCPUVersion = string.Empty;
            ControlCPUUpdateTime = string.Empty;
            InputCPU1Version = string.Empty;
            InputCPU1UpdateTime = string.Empty;
            InputCPU2Version = string.Empty;
            InputCPU2UpdateTime = string.Empty;
            // The nullable counters start at 0, not null; only a read of '@' makes them null.
            AfterProductionElapsedTime = 0;
            ElectricityTime = 0;
        }

        public Nullable<int> AfterProductionElapsedTime { get; set; }
        public Nullable<int> ElectricityTime { get; set; }

        public string TypeCode { get; set; }
        public string SerialNumber { get; set; }

        public string MainCPUVersion { get; set; }
        public string MainCPUUpdateTime { get; set; }
        public string ControlCPUVersion { get; set; }
        public string ControlCPUUpdateTime { get; set; }

        public string InputCPU1Version { get; set; }
        public string InputCPU1UpdateTime { get; set; }
        public string InputCPU2Version { get; set; }
        public string InputCPU2UpdateTime { get; set; }
    }

    public class FileCreationInfo
    {
        public FileCreationInfo()
        {
            // Default code used when a FileMetaInfo is built without reading a file.
            CryptogramCode = 10;
            ShortTypeCode = string.Empty;
            Servo = false;
        }

        public byte CryptogramCode { get; set; }
        public string ShortTypeCode { get; set; }
        public bool Servo { get; set; }

        public Nullable<DeviceType> ToDeviceType()
        {
            if (string.IsNullOrEmpty(ShortTypeCode)) return null;
            // Checked in order by substring, so a code containing both DP1 and DP2 maps to a
            // DP1000G type; for DP3 the servo flag is ignored.
            if (ShortTypeCode.Contains("DP1")) return (Servo) ? DeviceType.DP1000GServo : DeviceType.DP1000G;
            if (ShortTypeCode.Contains("DP2")) return (Servo) ? DeviceType.DP2000GServo : DeviceType.DP2000G;
            if (ShortTypeCode.Contains("DP3")) return DeviceType.DP3000G;
            // Any other code gives null, as an empty one does.
            return null;
        }
    }
}
