/*
 * One row of a file, kept as a list of strings addressed by field number rather than list index,
 * where field Origin is list slot 0. Each write through the indexer, Insert or RemoveAt recomputes
 * LastFieldInUse, the highest field holding a non-empty value. ToString emits the used-field count
 * followed by fields Origin through LastFieldInUse, so trailing empty fields are dropped while
 * empty fields in between stay as empty items.
 */
using System.Collections.Generic;
using System.Linq;
using MileNix.Collections.Generic;
using MileNix.Linq;

namespace MileNix.IO
{
    public class FileMapRecord : CustomList<string>
    {
        public FileMapRecord(int row, int origin = 2, int count = 29)
        {
            Origin = origin;
            // With the defaults this creates fields 2 to 30; field 31 would be out of range.
            foreach (int _ in Enumerable.Range(0, count)) Add(string.Empty);
            LastFieldInUse = -1;
            Row = row;
        }

        public int Origin { get; private set; }

        public int Row { get; set; }

        public int LastFieldInUse { get; private set; }
        private int FindLastFieldInUse()
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                // Returns a field number, not a slot: slot 4 with origin 2 gives field 6.
                if (!string.IsNullOrEmpty(base[i])) return i + Origin;
            }

            return -1;
        }

        public int UseFieldCount
        {
            // Example with origin 2: last used field 6 gives 5 used fields, 2 through 6.
            get { return LastFieldInUse == -1 ? 0 : LastFieldInUse - Origin + 1; }
        }

        public IEnumerable<string> EnumerateUseField()
        {
            // Goes through the indexer, so i is a field number.
            foreach (int i in Enumerable.Range(Origin, UseFieldCount))
                yield return this[i];
        }

        /// <summary>
        /// All index members except CopyTo take field numbers and convert them by Origin.
        /// </summary>
        public override void CopyTo(string[] array, int arrayIndex) { base.CopyTo(array, arrayIndex); }
        public override void CopyTo(System.Array array, int index) { base.CopyTo(array, index); }
        public override int IndexOf(string item) { return base.IndexOf(item) + Origin; }
        public override int IndexOf(object value) { return base.IndexOf(value) + Origin; }
        public override void Insert(int index, string item)
        {
            base.Insert(index - Origin, item);
            LastFieldInUse = FindLastFieldInUse();
        }
        public override void Insert(int index, object value)
        {
            base.Insert(index - Origin, value);
            LastFieldInUse = FindLastFieldInUse();
        }
        public override void RemoveAt(int index)
        {
            base.RemoveAt(index - Origin);
            LastFieldInUse = FindLastFieldInUse();
        }
        public override string this[int index]
        {
            get { return base[index - Origin]; }
            set
            {
                base[index - Origin] = value;
                LastFieldInUse = FindLastFieldInUse();
            }
        }

        public override string ToString()
        {
            // Example: fields 2 "A", 3 empty and 4 "B" give "3,A,,B".
            return Enumerable.Empty<string>()
                // 有効フィールド数がひとつ目の番号になる
                .Concat(UseFieldCount.ToString().ToEnumerable())
                // 有効フィールドの値そのものになる
                .Concat(EnumerateUseField())
                .Join(",");
        }
    }
}
