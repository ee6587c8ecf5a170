/*
 * Produces the layout DPGFileReader consumes. The protected Build helpers put FileMetaInfo into
 * rows 1 to 3 of a FileMapBuilder at the same field numbers GetMetaInfo reads, so a written header
 * reads back field for field. WriteInternal then turns the builder into comma lines, shifts every
 * line after the third with the cryptogram code, and writes all the text at once.
 */
using System.IO;
using System.Linq;
using System.Text;
using MileNix.Linq;

namespace MileNix.IO
{
    public abstract class DPGFileWriter
    {
        public DPGFileWriter(DeviceType deviceType)
        {
            DeviceType = deviceType;
            // Same default as DPGFileReader, so written files decode with the reader's default
            // encoding.
            Encoding = new UTF8Encoding(false);
        }

        public DeviceType DeviceType { get; private set; }
        public Encoding Encoding { get; set; }

        protected string CreateSecureContents(FileMapBuilder builder, byte cryptogramCode)
        {
            // Index i counts from 0, so i >= 3 leaves rows 1 to 3 plain; the trailing newline ends
            // the last row as well.
            return builder.BuildRowString()
                .Select((s, i) =>
                    (i >= 3) ? s.EncodeDPGSecureString(cryptogramCode) : s)
                .Join(System.Environment.NewLine)
                + System.Environment.NewLine;
        }

        protected void WriteInternal(string filePath, FileMapBuilder builder, byte cryptogramCode)
        {
            string contents = CreateSecureContents(builder, cryptogramCode);
            // WriteAllText replaces any existing file at filePath.
            File.WriteAllText(filePath, contents, Encoding);
        }

        protected void BuildFileCreationInfo(FileMapBuilder builder, FileMetaInfo info)
        {
            int row = 1;
            builder
                .Append(row, 3, info.FileCreationInfo.CryptogramCode)
                .Append(row, 4, info.FileCreationInfo.ShortTypeCode, true)
                .Append(row, 5, info.FileCreationInfo.Servo);
        }

        protected void BuildDPGSideInfo(FileMapBuilder builder, FileMetaInfo info)
        {
            int row = 2;
            builder
                .Append(row, 2, info.DPGSideInfo.TypeCode, true)
                .Append(row, 3, info.DPGSideInfo.SerialNumber, true)
                .Append(row, 4, info.DPGSideInfo.MainCPUVersion, true)
                .Append(row, 5, info.DPGSideInfo.MainCPUUpdateTime, true)
                .Append(row, 6, info.DPGSideInfo.ControlCPUVersion, true)
                .Append(row, 7, info.DPGSideInfo.ControlCPUUpdateTime, true)
                .Append(row, 8, info.DPGSideInfo.InputCPU1Version, true)
                .Append(row, 9, info.DPGSideInfo.InputCPU1UpdateTime, true)
                .Append(row, 10, info.DPGSideInfo.InputCPU2Version, true)
                .Append(row, 11, info.DPGSideInfo.InputCPU2UpdateTime, true)
                .Append(row, 12, info.DPGSideInfo.AfterProductionElapsedTime)
                .Append(row, 13, info.DPGSideInfo.ElectricityTime);
        }

        protected void BuildPCSideInfo(FileMapBuilder builder, FileMetaInfo info)
        {
            int row = 3;
            // Row 3 is always written, although the reader also accepts it empty.
            builder
                .Append(row, 2, info.PCSideInfo.SoftwareVersion, true)
                .Append(row, 3, info.PCSideInfo.SoftwareUpdateTime, true)
                .Append(row, 4, info.PCSideInfo.SettingName, true);
        }
    }
}
