// Stand-in for SpreadsheetGear (cell ranges and their formats): only the members this project
// calls, working on real xlsx files through EPPlus.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace SpreadsheetGear
{
    public enum FindLookIn { Values = 1 }
    /// <summary>Part: the cell text contains the search text.</summary>
    public enum LookAt { Part = 1 }
    public enum SearchOrder { ByRows, ByColumns }
    public enum SearchDirection { Next, Previous }
    public enum HAlign { General, Left, Center, Right }
    /// <summary>Border line styles; the project only passes cast values.</summary>
    public enum LineStyle { }
    /// <summary>Border weights; the project only passes cast values.</summary>
    public enum BorderWeight { }

    public struct Color
    {
        public Color(byte r, byte g, byte b) { R = r; G = g; B = b; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
    }

    public interface IFont
    {
        Color Color { get; set; }
    }

    public interface IBorders
    {
        Color Color { get; set; }
        LineStyle LineStyle { get; set; }
        BorderWeight Weight { get; set; }
    }

    public interface IPageSetup
    {
        string CenterHeader { get; set; }
        string RightHeader { get; set; }
        string RightFooter { get; set; }
    }

    /// <summary>
    /// A block of cells. Rows and columns are 0-based. Enumerating gives its cells, or its rows or
    /// columns when it came from Rows or Columns.
    /// </summary>
    public interface IRange : IEnumerable
    {
        /// <summary>The cell at (row, column) counted from this range's top-left cell.</summary>
        IRange this[int row, int column] { get; }
        int Row { get; }
        int Column { get; }
        int RowCount { get; }
        int ColumnCount { get; }
        /// <summary>The top-left cell's text as displayed.</summary>
        string Text { get; }
        /// <summary>The top-left cell's value; setting it sets every cell, null empties them.</summary>
        object Value { get; set; }
        /// <summary>
        /// The first cell after <paramref name="after"/> (by rows, wrapping around, the after cell
        /// last) whose text contains <paramref name="what"/>, or null.
        /// </summary>
        IRange Find(object what, IRange after, FindLookIn lookIn, LookAt lookAt, SearchOrder searchOrder, SearchDirection searchDirection, bool matchCase);
        IRange MergeArea { get; }
        IRange Rows { get; }
        IRange Columns { get; }
        /// <summary>Width in points.</summary>
        double Width { get; }
        /// <summary>Height in points.</summary>
        double Height { get; }
        void Merge();
        HAlign HorizontalAlignment { get; set; }
        bool WrapText { get; set; }
        string NumberFormat { get; set; }
        IFont Font { get; }
    }

    internal class Range : IRange, IFont
    {
        private enum Kind { Cells, Rows, Columns }

        private readonly Worksheet owner;
        private readonly Kind kind;

        internal Range(Worksheet owner, int row1, int column1, int row2, int column2)
            : this(owner, row1, column1, row2, column2, Kind.Cells) { }

        private Range(Worksheet owner, int row1, int column1, int row2, int column2, Kind kind)
        {
            this.owner = owner;
            Row = row1;
            Column = column1;
            LastRow = row2;
            LastColumn = column2;
            this.kind = kind;
        }

        public int Row { get; }
        public int Column { get; }
        internal int LastRow { get; }
        internal int LastColumn { get; }
        public int RowCount => LastRow - Row + 1;
        public int ColumnCount => LastColumn - Column + 1;

        private ExcelWorksheet Sheet => owner.Sheet;
        private ExcelRange Cells => Sheet.Cells[Row + 1, Column + 1, LastRow + 1, LastColumn + 1];
        private ExcelRange First => Sheet.Cells[Row + 1, Column + 1];

        public IRange this[int row, int column] => new Range(owner, Row + row, Column + column, Row + row, Column + column);

        public string Text => First.Text;

        public object Value
        {
            get { return Sheet.GetValue(Row + 1, Column + 1); }
            set { Cells.Value = value; }
        }

        public IEnumerator GetEnumerator()
        {
            if (kind == Kind.Rows)
                return Enumerable.Range(Row, LastRow - Row + 1).Select(r => new Range(owner, r, Column, r, LastColumn)).GetEnumerator();
            if (kind == Kind.Columns)
                return Enumerable.Range(Column, LastColumn - Column + 1).Select(c => new Range(owner, Row, c, LastRow, c)).GetEnumerator();
            return (from r in Enumerable.Range(Row, LastRow - Row + 1)
                    from c in Enumerable.Range(Column, LastColumn - Column + 1)
                    select new Range(owner, r, c, r, c)).GetEnumerator();
        }

        public IRange Find(object what, IRange after, FindLookIn lookIn, LookAt lookAt, SearchOrder searchOrder, SearchDirection searchDirection, bool matchCase)
        {
            // The program searches values only, for a part of the text, by rows, forwards and
            // matching case: the other choices are not read.
            var text = Convert.ToString(what, CultureInfo.CurrentCulture);
            var used = Sheet.Dimension;
            if (used == null || string.IsNullOrEmpty(text))
                return null;
            // Only the used part of the range can hold a match.
            int r1 = Math.Max(Row, used.Start.Row - 1), r2 = Math.Min(LastRow, used.End.Row - 1);
            int c1 = Math.Max(Column, used.Start.Column - 1), c2 = Math.Min(LastColumn, used.End.Column - 1);
            if (r1 > r2 || c1 > c2)
                return null;

            // Cells are numbered row by row; an after cell outside the used part is put between its
            // neighbours.
            var width = c2 - c1 + 1;
            var count = (r2 - r1 + 1) * width;
            var start = after ?? this[0, 0];
            int position;
            if (start.Row < r1) position = -1;
            else if (start.Row > r2) position = count - 1;
            else position = (start.Row - r1) * width + Math.Min(Math.Max(start.Column - c1, -1), width - 1);

            for (var step = 1; step <= count; step++) {
                var p = (position + step) % count;
                int row = r1 + p / width, column = c1 + p % width;
                var value = Sheet.GetValue(row + 1, column + 1);
                if (value == null)
                    continue;
                var cellText = value as string ?? Sheet.Cells[row + 1, column + 1].Text;
                if (cellText.Contains(text))
                    return new Range(owner, row, column, row, column);
            }
            return null;
        }

        public IRange MergeArea
        {
            get {
                foreach (var address in Sheet.MergedCells) {
                    if (address == null) continue;
                    var a = new ExcelAddress(address);
                    if (a.Start.Row <= Row + 1 && Row + 1 <= a.End.Row && a.Start.Column <= Column + 1 && Column + 1 <= a.End.Column)
                        return new Range(owner, a.Start.Row - 1, a.Start.Column - 1, a.End.Row - 1, a.End.Column - 1);
                }
                return new Range(owner, Row, Column, Row, Column);
            }
        }

        public IRange Rows => new Range(owner, Row, Column, LastRow, LastColumn, Kind.Rows);
        public IRange Columns => new Range(owner, Row, Column, LastRow, LastColumn, Kind.Columns);

        public double Width => Enumerable.Range(Column, LastColumn - Column + 1).Sum(c => ColumnWidthPoints(Sheet, c));
        public double Height => Enumerable.Range(Row, LastRow - Row + 1).Sum(r => RowHeightPoints(Sheet, r));

        /// <summary>Column width in points (character widths of the default font, 7 px each, plus 5 px).</summary>
        internal static double ColumnWidthPoints(ExcelWorksheet sheet, int column)
        {
            var c = sheet.Column(column + 1);
            if (c.Hidden) return 0;
            return (c.Width * 7 + 5) * 0.75;
        }

        internal static double RowHeightPoints(ExcelWorksheet sheet, int row)
        {
            var r = sheet.Row(row + 1);
            return r.Hidden ? 0 : r.Height;
        }

        public void Merge() => Cells.Merge = true;

        public HAlign HorizontalAlignment
        {
            get {
                switch (First.Style.HorizontalAlignment) {
                case ExcelHorizontalAlignment.Left: return HAlign.Left;
                case ExcelHorizontalAlignment.Center: return HAlign.Center;
                case ExcelHorizontalAlignment.Right: return HAlign.Right;
                default: return HAlign.General;
                }
            }
            set {
                Cells.Style.HorizontalAlignment = value == HAlign.Left ? ExcelHorizontalAlignment.Left
                    : value == HAlign.Center ? ExcelHorizontalAlignment.Center
                    : value == HAlign.Right ? ExcelHorizontalAlignment.Right
                    : ExcelHorizontalAlignment.General;
            }
        }

        public bool WrapText
        {
            get { return First.Style.WrapText; }
            set { Cells.Style.WrapText = value; }
        }

        public string NumberFormat
        {
            get { return First.Style.Numberformat.Format; }
            set { Cells.Style.Numberformat.Format = value; }
        }

        public IFont Font => this;

        Color IFont.Color
        {
            get {
                var rgb = First.Style.Font.Color.Rgb;
                if (string.IsNullOrEmpty(rgb)) return new Color(0, 0, 0);
                var argb = uint.Parse(rgb, NumberStyles.HexNumber);
                return new Color((byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
            }
            set { Cells.Style.Font.Color.SetColor(System.Drawing.Color.FromArgb(value.R, value.G, value.B)); }
        }
    }
}
