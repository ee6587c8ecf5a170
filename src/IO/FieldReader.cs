/*
 * Reads typed values out of comma lines by row and field numbers from the file format, subtracting
 * RowOrigin and FieldOrigin to get array indexes. GetString underlies every getter: a field
 * containing '@' gives an empty string, an empty field gives "0", and the typed getters turn an
 * empty result into null before parsing. Failures carry the row and field in the exception's Data
 * so callers that wrap them keep the location.
 */
using System;
using System.Linq;
using MileNix.Linq;

namespace MileNix.IO
{
    internal class FieldReader
    {
        // ひとつ目の行番号は1がほとんどなので1を初期値でよいと思う
        // ひとつ目のフィールド番号は1だったり2だったり
        public FieldReader(string[] dataSource, int rowOrigin = 1, int fieldOrigin = 1)
        {
            RowOrigin = rowOrigin;
            FieldOrigin = fieldOrigin;
            DataSource = dataSource;
        }

        public int RowOrigin { get; private set; }
        public int FieldOrigin { get; private set; }
        public string[] DataSource { get; private set; }

        public bool IsEmptyRow(int row) // 引数はファイルフォーマット書に準拠
        {
            // Example: with RowOrigin 4, row 4 maps to DataSource[0]; a row past the array end
            // throws IndexOutOfRangeException.
            int newRow = row - RowOrigin;
            return string.IsNullOrEmpty(DataSource[newRow]);
        }

        public string GetString(int row, int field, bool canThrow = true) // 引数はファイルフォーマット書に準拠
        {
            int newRow = row - RowOrigin;
            int newField = field - FieldOrigin;

            try
            {
                // The line is split again on each call; a field number beyond the line's items
                // throws and lands in the catch.
                string str = DataSource[newRow].Split(',')[newField];
                // So for numbers "" reads as 0 while "@" reads as null.
                if (str.Contains("@")) return string.Empty;
                return (str == string.Empty) ? "0" : str;
            }
            catch (Exception ex)
            {
                // The location is recorded under "map", then the error is either rethrown or, with
                // canThrow false, replaced by an empty string.
                ex.Data["map"] = string.Format("Row={0} Field={1}", row, field);
                if(canThrow) throw;
                else return string.Empty;
            }
        }

        public bool? GetBoolean(int row, int field) // 引数はファイルフォーマット書に準拠
        {
            string str = GetString(row, field);
            if (string.IsNullOrEmpty(str)) return null;
            try
            {
                // Parsed as an integer: 0 is false, any other integer is true, and text such as
                // "true" fails to parse.
                return Convert.ToBoolean(int.Parse(str));
            }
            catch (Exception ex)
            {
                SetExceptionData(ex, row, field);
                throw;
            }
            
        }

        public byte? GetByte(int row, int field) // 引数はファイルフォーマット書に準拠
        {
            string str = GetString(row, field);
            if (string.IsNullOrEmpty(str)) return null;
            try
            {
                // Values outside 0 to 255, e.g. "300", throw OverflowException.
                return byte.Parse(str);
            }
            catch (Exception ex)
            {
                SetExceptionData(ex, row, field);
                throw;
            }
        }

        public int? GetInt32(int row, int field) // 引数はファイルフォーマット書に準拠
        {
            string str = GetString(row, field);
            if (string.IsNullOrEmpty(str)) return null;
            try
            {
                return int.Parse(str);
            }
            catch (Exception ex)
            {
                SetExceptionData(ex, row, field);
                throw;
            } 
        }

        public float? GetSingle(int row, int field) // 引数はファイルフォーマット書に準拠
        {
            string str = GetString(row, field);
            if (string.IsNullOrEmpty(str)) return null;
            else
            {
                try
                {
                    // Invariant culture, so the decimal separator is '.', matching what
                    // FileMapConverter writes.
                    return float.Parse(str, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    SetExceptionData(ex, row, field);
                    throw;
                }
            }
        }

        private void SetExceptionData(Exception ex, int row, int field)
        {
            // Keys Row and Field are separate from the "map" key GetString sets.
            ex.Data.Add("Row", row);
            ex.Data.Add("Field", field);
        }

        public string Dump()
        {
            return DataSource.Join(Environment.NewLine);
        }

        public int GetFieldCount(int row) // 引数はファイルフォーマット書に準拠
        {
            // Field 1 of a line holds the number of used fields that follow, as
            // FileMapRecord.ToString writes it; '@' or an empty field gives 0.
            return GetInt32(row, 1) ?? 0;
        }
    }
}
