// Stand-in for ComponentOne C1FlexGrid: rows, columns and their collections, written from the
// MileNix code that uses them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>What rows and columns share: settings for all their cells.</summary>
    public abstract class RowCol
    {
        internal readonly C1FlexGrid grid;
        private Type dataType;
        private IDictionary dataMap;
        private Control editor;
        private string format, comboList;
        private bool allowEditing = true, visible = true;
        internal TextAlignEnum? textAlign, textAlignFixed;

        internal RowCol(C1FlexGrid grid, int index)
        {
            this.grid = grid;
            Index = index;
        }

        public int Index { get; }

        /// <summary>Type that cell values are converted to (null: kept as given).</summary>
        public Type DataType { get { return dataType; } set { dataType = value; grid.Invalidate(); } }
        /// <summary>Values are keys; the cells show the map's text for them.</summary>
        public IDictionary DataMap { get { return dataMap; } set { dataMap = value; grid.Invalidate(); } }
        public Control Editor { get { return editor; } set { editor = value; } }
        public string Format { get { return format; } set { format = value; grid.Invalidate(); } }
        /// <summary>Choices of a drop-down editor, separated by '|'.</summary>
        public string ComboList { get { return comboList; } set { comboList = value; } }
        public bool AllowEditing { get { return allowEditing; } set { allowEditing = value; } }
        public bool Visible { get { return visible; } set { visible = value; grid.LayoutChanged(); } }
        public TextAlignEnum TextAlign { get { return textAlign ?? TextAlignEnum.LeftCenter; } set { textAlign = value; grid.Invalidate(); } }
        public TextAlignEnum TextAlignFixed { get { return textAlignFixed ?? TextAlignEnum.LeftCenter; } set { textAlignFixed = value; grid.Invalidate(); } }
    }

    public class Row : RowCol
    {
        private CellStyle style;

        internal Row(C1FlexGrid grid, int index) : base(grid, index) { }

        public C1FlexGrid Grid { get { return grid; } }

        /// <summary>Style for the cells of the row that have none of their own.</summary>
        public CellStyle Style { get { return style; } set { style = value; grid.Invalidate(); } }

        public object this[int col]
        {
            get { return grid.GetData(Index, col); }
            set { grid.SetData(Index, col, value); }
        }
    }

    public class Column : RowCol
    {
        private int width = -1;

        internal Column(C1FlexGrid grid, int index) : base(grid, index) { }

        /// <summary>Width in pixels; a negative value means the default width.</summary>
        public int Width
        {
            get { return width < 0 ? C1FlexGrid.DefaultColumnWidth : width; }
            set { width = value; grid.LayoutChanged(); }
        }

        public object this[int row]
        {
            get { return grid.GetData(row, Index); }
            set { grid.SetData(row, Index, value); }
        }
    }

    /// <summary>Base of the row and column collections: a count that can grow and shrink, and fixed (header) items in front.</summary>
    public abstract class RowColCollection<T> : IEnumerable where T : RowCol
    {
        internal readonly C1FlexGrid grid;
        internal readonly List<T> items = new List<T>();
        private int fixedCount;

        internal RowColCollection(C1FlexGrid grid)
        {
            this.grid = grid;
        }

        internal abstract T Create(int index);

        /// <summary>Growing adds items with default settings; shrinking drops the last items and their cells.</summary>
        public int Count
        {
            get { return items.Count; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
                grid.FinishEditing(true);
                while (items.Count < value) items.Add(Create(items.Count));
                if (items.Count > value)
                {
                    items.RemoveRange(value, items.Count - value);
                    grid.CountShrunk();
                }
                grid.LayoutChanged();
            }
        }

        /// <summary>Number of header items at the start; they are drawn with Styles.Fixed, don't scroll and are never edited.</summary>
        public int Fixed
        {
            get { return fixedCount; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
                grid.FinishEditing(true);
                fixedCount = value;
                grid.LayoutChanged();
            }
        }

        public T this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class RowCollection : RowColCollection<Row>
    {
        private int defaultSize = 18;

        internal RowCollection(C1FlexGrid grid) : base(grid) { }

        internal override Row Create(int index)
        {
            return new Row(grid, index);
        }

        /// <summary>Height of the rows in pixels.</summary>
        public int DefaultSize
        {
            get { return defaultSize; }
            set { defaultSize = value; grid.LayoutChanged(); }
        }

        /// <summary>The rows of the current selection, top to bottom.</summary>
        public IEnumerable<Row> Selected
        {
            get { return grid.SelectedRows(); }
        }
    }

    public class ColumnCollection : RowColCollection<Column>
    {
        internal ColumnCollection(C1FlexGrid grid) : base(grid) { }

        internal override Column Create(int index)
        {
            return new Column(grid, index);
        }
    }
}
