using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MileNix.Properties;

namespace MileNix.IO
{
    public abstract class DPGFileReader
    {
        public DPGFileReader()
        {
            // UTF-8 without a byte order mark, the same default the writer uses; assign Encoding
            // before reading to change it.
            Encoding = new UTF8Encoding(false);
        }

        public Encoding Encoding { get; set; }

        public FileMetaInfo GetMetaInfo(string filePath)
        {
            try
            {
                FieldReader reader = File.ReadLines(filePath, Encoding).Take(3).ToArray()
                    .Pipe(o => new FieldReader(o, 1, 1));
                return new FileMetaInfo()
                    .SetFilePathWith(new FileInfo(filePath))
                    .EditFileCreationInfo(o =>
                    {
                        int row = 1;
                        // Value throws when the field holds '@', because GetString returns empty
                        // and GetByte then returns null; the catch below turns that into a
                        // FileFormatException.
                        o.CryptogramCode = reader.GetByte(row, 3).Value;
                        o.ShortTypeCode = reader.GetString(row, 4);
                        o.Servo = reader.GetBoolean(row, 5).Value;
                    })
                    .EditDPGSideInfo(o =>
                    {
                        int row = 2;
                        o.TypeCode = reader.GetString(row, 2);
                        o.SerialNumber = reader.GetString(row, 3);
                        o.MainCPUVersion = reader.GetString(row, 4);
                        o.MainCPUUpdateTime = reader.GetString(row, 5);
                        o.ControlCPUVersion = reader.GetString(row, 6);
                        o.ControlCPUUpdateTime = reader.GetString(row, 7);
                        o.InputCPU1Version = reader.GetString(row, 8);
                        o.InputCPU1UpdateTime = reader.GetString(row, 9);
                        o.InputCPU2Version = reader.GetString(row, 10);
                        o.InputCPU2UpdateTime = reader.GetString(row, 11);
                        // These may end up null, since an '@' field gives null and DPGSideInfo
                        // stores nullable ints.
                        o.AfterProductionElapsedTime = reader.GetInt32(row, 12);
                        o.ElectricityTime = reader.GetInt32(row, 13);
                    })
                    .EditPCSideInfo(o =>
                    {
                        int row = 3;

                        // 3行目は空行ということもある
                        if (reader.IsEmptyRow(row)) return;

                        o.SoftwareVersion = reader.GetString(row, 2);
                        o.SoftwareUpdateTime = reader.GetString(row, 3);
                        // With canThrow false a short line yields an empty setting name instead of
                        // failing the whole header.
                        o.SettingName = reader.GetString(row, 4, false);
                    });
            }
            catch (OutOfMemoryException) { throw; }
            catch (FileNotFoundException) { throw; }
            catch (Exception ex) { throw new FileFormatException(ExceptionMessage.FileFormat, ex); }
        }

        public IEnumerable<string> ReadLinesWithDecode(string filePath, byte code)
        {
            // Lines stay lazy; indexes 0 to 2 are the header lines and are returned undecoded.
            return File.ReadLines(filePath, Encoding)
                .Select((o, i) => i >= 3 ? o.DecodeDPGSecureString(code) : o);
        }

        public virtual string Dump(string filePath)
        {
            // The file is opened twice, first for the header to learn the code and then to stream
            // the decoded lines, numbered from 1 so the first decoded line appears as "4: ...".
            FileMetaInfo meta = GetMetaInfo(filePath);
            return ReadLinesWithDecode(filePath, meta.FileCreationInfo.CryptogramCode)
                .Select((o, i) => string.Format("{0}: {1}", i + 1, o))
                .Pipe(o => string.Join(Environment.NewLine, o));
        }
    }
}
