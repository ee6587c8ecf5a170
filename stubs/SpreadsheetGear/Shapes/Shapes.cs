// Stand-in for SpreadsheetGear (shapes on a worksheet): only the members this project calls,
// over the drawings that EPPlus reads from the xlsx file.
using System.Collections;
using System.Linq;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Drawing.Chart;

namespace SpreadsheetGear.Shapes
{
    /// <summary>The shapes of a worksheet, in drawing order.</summary>
    public interface IShapes : IEnumerable { }

    public interface IShape
    {
        bool HasChart { get; }
        /// <summary>The chart the shape holds, or null.</summary>
        Charts.IChart Chart { get; }
    }

    internal class ShapeList : IShapes
    {
        private readonly Worksheet sheet;

        internal ShapeList(Worksheet sheet) { this.sheet = sheet; }

        public IEnumerator GetEnumerator()
        {
            return sheet.Sheet.Drawings.Cast<ExcelDrawing>().Select(o => new Shape(sheet, o)).GetEnumerator();
        }
    }

    internal class Shape : IShape
    {
        private readonly Worksheet sheet;
        private readonly ExcelDrawing drawing;

        internal Shape(Worksheet sheet, ExcelDrawing drawing)
        {
            this.sheet = sheet;
            this.drawing = drawing;
        }

        public bool HasChart => drawing is ExcelChart;
        public Charts.IChart Chart => HasChart ? new Charts.Chart(sheet, (ExcelChart)drawing) : null;
    }
}
