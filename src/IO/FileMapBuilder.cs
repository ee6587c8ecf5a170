/*
 * Collects field values into numbered rows before writing. Each Append calls Expand for the row,
 * converts the value to field text through FileMapConverter, stores it at the given field number
 * and returns the builder for chaining. BuildRowString then writes the record count into field 2
 * of row 1 and yields one comma line per record.
 */
using System.Collections.Generic;
using System.Linq;
using MileNix.Linq;

namespace MileNix.IO
{
    public class FileMapBuilder
    {
        public FileMapBuilder()
        {
            Records = new FileMapRecordCollection();
        }

        private FileMapRecordCollection Records { get; set; }

        public FileMapBuilder Append(int row, int field, bool value)
        {
            Records.Expand(row);
            Records[row][field] = value.ToFileMapString();

            return this;
        }

        public FileMapBuilder Append(int row, int field, byte value)
        {
            Records.Expand(row);
            Records[row][field] = value.ToString(); // こちらは必ず値がある

            return this;
        }

        public FileMapBuilder Append(int row, int field, byte? value)
        {
            Records.Expand(row);
            Records[row][field] = value.ToFileMapString();

            return this;
        }

        public FileMapBuilder Append(int row, int field, int? value)
        {
            Records.Expand(row);
            Records[row][field] = value.ToFileMapString();

            return this;
        }

        public FileMapBuilder Append(int row, int field, float? value)
        {
            Records.Expand(row);
            Records[row][field] = value.ToFileMapString();

            return this;
        }

        public FileMapBuilder Append(int row, int field, float? value, string format)
        {
            Records.Expand(row);
            Records[row][field] = value.ToFileMapString(format);

            return this;
        }

        public FileMapBuilder Append(int row, int field, float? value, string format, int totalWidth)
        {
            Records.Expand(row);
            Records[row][field] = value.ToFileMapString(format, totalWidth);

            return this;
        }

        public FileMapBuilder Append(int row, int field, string value, bool convert = true)
        {
            Records.Expand(row);
            // With convert false a null or empty value is stored as an empty field rather than
            // '@', and an empty last field is dropped by FileMapRecord because it only counts
            // non-empty fields as used.
            if(convert) Records[row][field] = value.ToFileMapString();
            else Records[row][field] = string.IsNullOrEmpty(value) ? string.Empty : value;
            
            return this;
        }

        public IEnumerable<string> BuildRowString()
        {
            // Being inside an iterator, this runs only once enumeration starts and again on every
            // enumeration, so Dump and a write both overwrite row 1 field 2 with the current
            // count.
            Records[1][2] = Records.Count.ToString();   // 総ステップ数
            foreach (var elem in Records) yield return elem.ToString();
        }

        public string Dump()
        {
            return BuildRowString().Join(System.Environment.NewLine);
        }
    }
}
