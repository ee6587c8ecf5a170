/*
 * Keeps the rows of a file map in a list and lets callers address them by row number instead of
 * list position, shifting each index by Origin in the overrides below. Expand grows the list with
 * empty FileMapRecord rows, each given its own row number.
 */
using System.Collections.Generic;
using MileNix.Collections.Generic;

namespace MileNix.IO
{
    /// <summary>
    /// Rows numbered from 1. Row n sits at list index n-1.
    /// </summary>
    public class FileMapRecordCollection : CustomList<FileMapRecord>
    {
        public FileMapRecordCollection()
        {
            Origin = 1;
        }

        public int Origin { get; private set; }

        public int LastNumber
        {
            // With three rows, the last number is 1+3-1=3; an empty collection gives -1.
            get { return (Count == 0) ? -1 : Origin + Count - 1; }
        }

        public bool ContainsNumber(int number)
        {
            // An empty collection never contains any number, because -1 is below Origin.
            return number >= Origin
                && number <= LastNumber;
        }

        /// <summary>
        /// Adds empty rows up to the given number, so gaps are filled; Expand(3) on an empty
        /// collection creates rows 1, 2 and 3.
        /// </summary>
        public void Expand(int index)
        {
            if (index <= LastNumber) return;

            // Continues after the current last row, so Expand(5) on rows 1 to 3 adds only rows 4
            // and 5.
            for (int i = LastNumber == -1 ? Origin : LastNumber + 1; i <= index; i++)
            {
                Add(new FileMapRecord(i));
            }
        }

        public override void CopyTo(FileMapRecord[] array, int arrayIndex) { base.CopyTo(array, arrayIndex); }
        public override void CopyTo(System.Array array, int index) { base.CopyTo(array, index); }
        public override int IndexOf(FileMapRecord item) { return base.IndexOf(item) + Origin; }
        public override int IndexOf(object value) { return base.IndexOf(value) + Origin; }
        public override void Insert(int index, FileMapRecord item) { base.Insert(index - Origin, item); }
        public override void Insert(int index, object value) { base.Insert(index - Origin, value); }
        public override void RemoveAt(int index) { base.RemoveAt(index - Origin); }
        public override FileMapRecord this[int index]
        {
            get { return base[index - Origin]; }
            set { base[index - Origin] = value; }
        }
    }
}
