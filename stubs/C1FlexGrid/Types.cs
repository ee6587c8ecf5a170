// Stand-in for ComponentOne C1FlexGrid: the small types of the grid (editor interface, enums,
// event arguments, cell ranges, borders), written from the MileNix code that uses them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>A control that the grid hosts as the editor of a cell.</summary>
    public interface IC1EmbeddedEditor
    {
        /// <summary>Called with the raw cell value (may be null) and the attributes "Font", "BackColor", "ForeColor".</summary>
        void C1EditorInitialize(object value, IDictionary editorAttributes);
        object C1EditorGetValue();
        bool C1EditorValueIsValid();
        void C1EditorUpdateBounds(Rectangle rc);
        string C1EditorFormat(object value, string mask);
        UITypeEditorEditStyle C1EditorGetStyle();
        /// <summary>True when the key ends the edit.</summary>
        bool C1EditorKeyDownFinishEdit(KeyEventArgs e);
    }

    public enum AllowSortingEnum { None }

    public enum AllowDraggingEnum { None }

    /// <summary>None: no merging; Custom and Cells: the ranges in MergedRanges are drawn and edited as one block.</summary>
    public enum AllowMergingEnum { None, Custom, Cells }

    public enum TextAlignEnum { LeftCenter, CenterCenter }

    [Flags]
    public enum DrawCellFlags { Background = 1, Border = 2 }

    /// <summary>Options of PrintGrid; the stand-in prints the same way for every value.</summary>
    [Flags]
    public enum PrintGridFlags { }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; }
        public int Col { get; }
        /// <summary>Set to true to stop the edit.</summary>
        public bool Cancel { get; set; }
    }

    /// <summary>Arguments for drawing a cell by hand.</summary>
    public class OwnerDrawCellEventArgs : EventArgs
    {
        private readonly C1FlexGrid grid;

        internal OwnerDrawCellEventArgs(C1FlexGrid grid, Graphics graphics, int row, int col, Rectangle bounds)
        {
            this.grid = grid;
            Graphics = graphics;
            Row = row;
            Col = col;
            Bounds = bounds;
        }

        public int Row { get; }
        public int Col { get; }
        public Rectangle Bounds { get; }
        public Graphics Graphics { get; }
        /// <summary>True when the handler has drawn the cell itself.</summary>
        public bool Handled { get; set; }

        /// <summary>Draws the given parts of the cell as the grid would.</summary>
        public void DrawCell(DrawCellFlags flags)
        {
            grid.DrawCellParts(Graphics, Bounds, Row, Col, flags, false);
        }
    }

    /// <summary>A block of cells from (r1, c1) to (r2, c2), both corners included.</summary>
    public struct CellRange
    {
        internal int r1, c1, r2, c2;

        internal CellRange(int row1, int col1, int row2, int col2)
        {
            r1 = Math.Min(row1, row2);
            r2 = Math.Max(row1, row2);
            c1 = Math.Min(col1, col2);
            c2 = Math.Max(col1, col2);
        }

        internal bool Contains(int row, int col)
        {
            return r1 <= row && row <= r2 && c1 <= col && col <= c2;
        }

    }

    /// <summary>The merged ranges of a grid.</summary>
    public class CellRangeCollection
    {
        private readonly List<CellRange> list = new List<CellRange>();
        private readonly C1FlexGrid grid;

        internal CellRangeCollection(C1FlexGrid grid)
        {
            this.grid = grid;
        }

        public int Add(CellRange range)
        {
            list.Add(range);
            grid.Invalidate();
            return list.Count - 1;
        }

        /// <summary>The first range that holds the cell, or null.</summary>
        internal CellRange? Find(int row, int col)
        {
            foreach (var r in list)
            {
                if (r.Contains(row, col))
                {
                    return r;
                }
            }
            return null;
        }
    }

    /// <summary>The lines drawn on the right and bottom edges of a cell.</summary>
    public class CellBorder
    {
        private readonly CellStyle owner;
        private Color color;

        internal CellBorder(CellStyle owner)
        {
            this.owner = owner;
        }

        public Color Color
        {
            get { return color; }
            set { color = value; owner.Changed(); }
        }
    }
}
