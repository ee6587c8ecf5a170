// Stand-in for ComponentOne C1FlexGrid: named cell styles shared by cells, written from the
// MileNix code that uses them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// A named set of cell elements. Unset elements are null (Color.Empty for colours); the grid
    /// then takes them from the row, the column and the Normal or Fixed style. A change repaints
    /// every cell that uses the style.
    /// </summary>
    public class CellStyle
    {
        private readonly C1FlexGrid grid;
        private Color backColor, foreColor;
        private string format;
        private Control editor;
        private IDictionary dataMap;
        private Type dataType;
        private readonly CellBorder border;

        internal CellStyle(C1FlexGrid grid, string name)
        {
            this.grid = grid;
            this.name = name;
            border = new CellBorder(this);
        }

        private readonly string name;

        public virtual string Name { get { return name; } }
        public virtual Color BackColor { get { return backColor; } set { backColor = value; Changed(); } }
        public virtual Color ForeColor { get { return foreColor; } set { foreColor = value; Changed(); } }
        public virtual string Format { get { return format; } set { format = value; Changed(); } }
        public virtual Control Editor { get { return editor; } set { editor = value; Changed(); } }
        public virtual IDictionary DataMap { get { return dataMap; } set { dataMap = value; Changed(); } }
        public virtual Type DataType { get { return dataType; } set { dataType = value; Changed(); } }
        public virtual CellBorder Border { get { return border; } }

        internal void Changed()
        {
            grid?.Invalidate();
        }
    }

    /// <summary>
    /// What GetCellStyle returns: the cell's shared style as seen from that cell. Writes go to the
    /// shared style; an unset DataType, Editor, DataMap or Format reads as the cell's row's, then
    /// column's, so a style that sets only colours or a format leaves the cell's type and editor
    /// as they are.
    /// </summary>
    internal sealed class CellStyleOfCell : CellStyle
    {
        private readonly CellStyle shared;
        private readonly Row row;
        private readonly Column col;

        internal CellStyleOfCell(CellStyle shared, Row row, Column col) : base(null, shared.Name)
        {
            this.shared = shared;
            this.row = row;
            this.col = col;
        }

        public override string Name { get { return shared.Name; } }
        public override Color BackColor { get { return shared.BackColor; } set { shared.BackColor = value; } }
        public override Color ForeColor { get { return shared.ForeColor; } set { shared.ForeColor = value; } }
        public override string Format { get { return shared.Format ?? row.Format ?? col.Format; } set { shared.Format = value; } }
        public override Control Editor { get { return shared.Editor ?? row.Editor ?? col.Editor; } set { shared.Editor = value; } }
        public override IDictionary DataMap { get { return shared.DataMap ?? row.DataMap ?? col.DataMap; } set { shared.DataMap = value; } }
        public override Type DataType { get { return shared.DataType ?? row.DataType ?? col.DataType; } set { shared.DataType = value; } }
        public override CellBorder Border { get { return shared.Border; } }

        internal CellStyle Shared { get { return shared; } }
    }

    /// <summary>The named styles of a grid, with the built-in Normal and Fixed.</summary>
    public class CellStyleCollection
    {
        private readonly C1FlexGrid grid;
        private readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>();

        internal CellStyleCollection(C1FlexGrid grid)
        {
            this.grid = grid;
            Normal = Add("Normal");
            Normal.BackColor = SystemColors.Window;
            Normal.ForeColor = SystemColors.WindowText;
            Normal.Border.Color = Color.FromArgb(208, 208, 208);
            Fixed = Add("Fixed");
            Fixed.BackColor = SystemColors.Control;
            Fixed.ForeColor = SystemColors.ControlText;
            Fixed.Border.Color = SystemColors.ControlDark;
        }

        public CellStyle Normal { get; }
        public CellStyle Fixed { get; }

        /// <summary>Adds a style; a name that exists already gives the existing style.</summary>
        public CellStyle Add(string name)
        {
            CellStyle style;
            if (!styles.TryGetValue(name, out style))
            {
                style = new CellStyle(grid, name);
                styles.Add(name, style);
            }
            return style;
        }

        /// <summary>The style of that name, or null.</summary>
        public CellStyle this[string name]
        {
            get
            {
                CellStyle style;
                return name != null && styles.TryGetValue(name, out style) ? style : null;
            }
        }

        public bool Contains(string name)
        {
            return name != null && styles.ContainsKey(name);
        }
    }
}
