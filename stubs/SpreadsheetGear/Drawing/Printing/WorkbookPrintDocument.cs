// Stand-in for SpreadsheetGear (printing workbooks): a plain renderer that draws each sheet on
// one page: cell text, fills, borders, merged cells, and line charts on their value axis range.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml.Style;
using SpreadsheetGear.Charts;

namespace SpreadsheetGear.Drawing.Printing
{
    /// <summary>
    /// Prints the given sheets in order, one page each, scaled down to fit the page's margins.
    /// The document owns the sheets' workbooks and closes them when disposed.
    /// </summary>
    public class WorkbookPrintDocument : PrintDocument
    {
        private readonly List<Worksheet> sheets;
        private int page;

        public WorkbookPrintDocument(IEnumerable<IPrintable> printables)
        {
            sheets = printables.Cast<Worksheet>().ToList();
            // Chart series usually read formula cells; compute them in memory (nothing is saved).
            foreach (var book in sheets.Select(o => o.Book).Distinct())
                book.Package.Workbook.Calculate();
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            page = 0;
            base.OnBeginPrint(e);
        }

        /// <summary>Each page takes the orientation and margins of its sheet's page setup.</summary>
        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            if (page < sheets.Count) {
                var setup = sheets[page].Sheet.PrinterSettings;
                e.PageSettings.Landscape = setup.Orientation == eOrientation.Landscape;
                e.PageSettings.Margins = new Margins((int)(setup.LeftMargin * 100), (int)(setup.RightMargin * 100),
                    (int)(setup.TopMargin * 100), (int)(setup.BottomMargin * 100));
            }
            base.OnQueryPageSettings(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // The page setup's headers and footers are never drawn in this stub, unlike
            // SpreadsheetGear, which prints them with the page.
            if (page < sheets.Count)
                new SheetPainter(sheets[page], e.Graphics).Paint(e.MarginBounds);
            page++;
            // Each sheet yields exactly one page here, its whole area scaled down to fit, unlike
            // SpreadsheetGear, which follows Excel and spreads an area that does not fit over
            // several pages.
            e.HasMorePages = page < sheets.Count;
            base.OnPrintPage(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (var book in sheets.Select(o => o.Book).Distinct())
                    book.Close();
            base.Dispose(disposing);
        }
    }

    /// <summary>Draws one sheet's print area (or used area) in points, scaled to a rectangle.</summary>
    internal class SheetPainter
    {
        private const float Emu = 12700f;
        private readonly Worksheet owner;
        private readonly ExcelWorksheet sheet;
        private readonly Graphics g;
        private int row1, column1, row2, column2;
        private float[] x, y;
        private List<ExcelAddress> merged;

        internal SheetPainter(Worksheet owner, Graphics g)
        {
            this.owner = owner;
            this.sheet = owner.Sheet;
            this.g = g;
        }

        /// <summary>Left edge of a 1-based column (or of the area's end) in points.</summary>
        private float X(int column) => x[Math.Max(0, Math.Min(column - column1, x.Length - 1))];
        private float Y(int row) => y[Math.Max(0, Math.Min(row - row1, y.Length - 1))];

        internal void Paint(Rectangle margins)
        {
            var area = (ExcelAddressBase)sheet.PrinterSettings.PrintArea ?? sheet.Dimension;
            if (area == null) return;
            row1 = area.Start.Row; column1 = area.Start.Column; row2 = area.End.Row; column2 = area.End.Column;
            if (sheet.PrinterSettings.PrintArea == null)
                foreach (OfficeOpenXml.Drawing.ExcelDrawing d in sheet.Drawings) {
                    row2 = Math.Max(row2, d.To.Row + 1);
                    column2 = Math.Max(column2, d.To.Column + 1);
                }
            x = new float[column2 - column1 + 2];
            for (var c = column1; c <= column2; c++) x[c - column1 + 1] = x[c - column1] + (float)Range.ColumnWidthPoints(sheet, c - 1);
            y = new float[row2 - row1 + 2];
            for (var r = row1; r <= row2; r++) y[r - row1 + 1] = y[r - row1] + (float)Range.RowHeightPoints(sheet, r - 1);
            merged = sheet.MergedCells.Where(o => o != null).Select(o => new ExcelAddress(o)).ToList();

            // Page units are hundredths of an inch (as MarginBounds); the sheet is laid out in points
            // and fonts are sized in those world units.
            var state = g.Save();
            float width = x[x.Length - 1], height = y[y.Length - 1];
            var scale = Math.Min(1f, Math.Min(margins.Width * 0.72f / width, margins.Height * 0.72f / height));
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TranslateTransform(margins.Left, margins.Top);
            g.ScaleTransform(scale * 100f / 72f, scale * 100f / 72f);
            PaintCells();
            foreach (OfficeOpenXml.Drawing.ExcelDrawing d in sheet.Drawings)
                if (d is ExcelChart chart)
                    PaintChart(chart);
            g.Restore(state);
        }

        private ExcelAddress MergeOf(int row, int column)
        {
            return merged.FirstOrDefault(a => a.Start.Row <= row && row <= a.End.Row && a.Start.Column <= column && column <= a.End.Column);
        }

        private void PaintCells()
        {
            for (var r = row1; r <= row2; r++) {
                if (Y(r + 1) == Y(r)) continue;
                for (var c = column1; c <= column2; c++) {
                    if (X(c + 1) == X(c)) continue;
                    var merge = MergeOf(r, c);
                    var cell = sheet.Cells[r, c];
                    var style = cell.Style;
                    int lastRow = merge?.End.Row ?? r, lastColumn = merge?.End.Column ?? c;
                    var isAnchor = merge == null || (merge.Start.Row == r && merge.Start.Column == c);
                    if (isAnchor) {
                        var rect = RectangleF.FromLTRB(X(c), Y(r), X(lastColumn + 1), Y(lastRow + 1));
                        if (style.Fill.PatternType == ExcelFillStyle.Solid)
                            using (var brush = new SolidBrush(ToColor(style.Fill.BackgroundColor.Rgb, System.Drawing.Color.White)))
                                g.FillRectangle(brush, rect);
                        PaintText(cell, rect, r, lastColumn, merge == null);
                    }
                    // Only the sides on the edge of a merged area are drawn.
                    var b = style.Border;
                    if (merge == null || merge.Start.Row == r) Line(b.Top.Style, X(c), Y(r), X(c + 1), Y(r));
                    if (merge == null || merge.End.Row == r) Line(b.Bottom.Style, X(c), Y(r + 1), X(c + 1), Y(r + 1));
                    if (merge == null || merge.Start.Column == c) Line(b.Left.Style, X(c), Y(r), X(c), Y(r + 1));
                    if (merge == null || merge.End.Column == c) Line(b.Right.Style, X(c + 1), Y(r), X(c + 1), Y(r + 1));
                }
            }
        }

        private void PaintText(ExcelRange cell, RectangleF rect, int row, int lastColumn, bool mayOverflow)
        {
            var text = cell.Text;
            if (string.IsNullOrEmpty(text)) return;
            var style = cell.Style;
            var format = new StringFormat();
            var numeric = cell.Value != null && !(cell.Value is string);
            switch (style.HorizontalAlignment) {
            case ExcelHorizontalAlignment.Center:
            case ExcelHorizontalAlignment.CenterContinuous: format.Alignment = StringAlignment.Center; break;
            case ExcelHorizontalAlignment.Right: format.Alignment = StringAlignment.Far; break;
            case ExcelHorizontalAlignment.General: format.Alignment = numeric ? StringAlignment.Far : StringAlignment.Near; break;
            default: format.Alignment = StringAlignment.Near; break;
            }
            // Bottom (the default) is drawn centred: the row heights are made for the template's font,
            // and a substituted font may be taller.
            format.LineAlignment = style.VerticalAlignment == ExcelVerticalAlignment.Top ? StringAlignment.Near : StringAlignment.Center;
            if (!style.WrapText) {
                format.FormatFlags |= StringFormatFlags.NoWrap;
                // Unwrapped left-aligned text runs on over empty cells to its right, as in Excel.
                if (mayOverflow && format.Alignment == StringAlignment.Near)
                    for (var c = lastColumn + 1; c <= column2 && sheet.GetValue(row, c) == null && MergeOf(row, c) == null; c++)
                        rect = RectangleF.FromLTRB(rect.Left, rect.Top, X(c + 1), rect.Bottom);
            }
            var f = style.Font;
            var fontStyle = (f.Bold ? FontStyle.Bold : 0) | (f.Italic ? FontStyle.Italic : 0) | (f.UnderLine ? FontStyle.Underline : 0);
            using (var font = new Font(f.Name, f.Size > 0 ? f.Size : 11, fontStyle, GraphicsUnit.World))
            using (var brush = new SolidBrush(ToColor(f.Color.Rgb, System.Drawing.Color.Black))) {
                rect.Inflate(-2, 0);
                DrawText(text, font, brush, rect, format.Alignment, format.LineAlignment, style.WrapText);
            }
        }

        /// <summary>
        /// Text drawn as a filled outline, clipped to the rectangle. (Mono's printer graphics place
        /// DrawString text off its position; outlines follow the transform like any shape.)
        /// </summary>
        private void DrawText(string text, Font font, Brush brush, RectangleF rect, StringAlignment horizontal, StringAlignment vertical, bool wrap = false)
        {
            // A layout box lower than one line would drop the line, so it is given room; the clip keeps the cell's edge.
            var layout = rect;
            var room = font.Size * 1.6f;
            if (layout.Height < room)
                layout.Inflate(0, (room - layout.Height) / 2);
            using (var path = new GraphicsPath())
            using (var format = new StringFormat(wrap ? 0 : StringFormatFlags.NoWrap) { Alignment = horizontal, LineAlignment = vertical }) {
                path.AddString(text, font.FontFamily, (int)font.Style, font.Size, layout, format);
                var clip = g.Clip;
                g.SetClip(rect, CombineMode.Intersect);
                g.FillPath(brush, path);
                g.Clip = clip;
            }
        }

        private void Line(ExcelBorderStyle style, float x1, float y1, float x2, float y2)
        {
            if (style == ExcelBorderStyle.None) return;
            var width = style == ExcelBorderStyle.Thick ? 2f : style == ExcelBorderStyle.Medium || style == ExcelBorderStyle.Double ? 1.2f : 0.5f;
            using (var pen = new Pen(System.Drawing.Color.Black, width)) {
                if (style == ExcelBorderStyle.Dotted || style == ExcelBorderStyle.Hair) pen.DashStyle = DashStyle.Dot;
                if (style == ExcelBorderStyle.Dashed) pen.DashStyle = DashStyle.Dash;
                g.DrawLine(pen, x1, y1, x2, y2);
            }
        }

        private static System.Drawing.Color ToColor(string argb, System.Drawing.Color fallback)
        {
            if (string.IsNullOrEmpty(argb) || !uint.TryParse(argb, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v))
                return fallback;
            return System.Drawing.Color.FromArgb(255, (int)(v >> 16) & 255, (int)(v >> 8) & 255, (int)v & 255);
        }

        /// <summary>A line chart: frame, title, value gridlines and labels, categories, series lines.</summary>
        private void PaintChart(ExcelChart drawing)
        {
            var bounds = RectangleF.FromLTRB(X(drawing.From.Column + 1) + drawing.From.ColumnOff / Emu, Y(drawing.From.Row + 1) + drawing.From.RowOff / Emu,
                X(drawing.To.Column + 1) + drawing.To.ColumnOff / Emu, Y(drawing.To.Row + 1) + drawing.To.RowOff / Emu);
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            var chart = new Chart(owner, drawing);
            g.FillRectangle(Brushes.White, bounds);
            g.DrawRectangle(Pens.Gray, bounds.X, bounds.Y, bounds.Width, bounds.Height);
            using (var font = new Font(FontFamily.GenericSansSerif, 8f, GraphicsUnit.World)) {
                var top = bounds.Top + 6;
                var title = chart.Title;
                if (!string.IsNullOrEmpty(title)) {
                    using (var bold = new Font(font, FontStyle.Bold))
                        DrawText(title, bold, Brushes.Black, new RectangleF(bounds.Left, top, bounds.Width, 14), StringAlignment.Center, StringAlignment.Near);
                    top += 16;
                }
                var plot = RectangleF.FromLTRB(bounds.Left + 44, top + 4, bounds.Right - 10, bounds.Bottom - 20);
                if (plot.Width <= 0 || plot.Height <= 0) return;

                var valueAxis = (Axis)((IChart)chart).Axes[AxisType.Value];
                var (min, max) = valueAxis.Range();
                if (max <= min) max = min + 1;
                float Yv(double v) => (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);
                var unit = Chart.MajorUnit(min, max);
                using (var grid = new Pen(System.Drawing.Color.LightGray, 0.5f))
                    for (var v = Math.Ceiling(min / unit) * unit; v <= max + unit * 1e-9; v += unit) {
                        g.DrawLine(grid, plot.Left, Yv(v), plot.Right, Yv(v));
                        DrawText(v.ToString("G6", CultureInfo.CurrentCulture), font, Brushes.Black, new RectangleF(bounds.Left, Yv(v) - 7, 40, 14), StringAlignment.Far, StringAlignment.Center);
                    }
                g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
                // The category axis is drawn where it crosses the value axis, kept inside the range.
                var crossing = valueAxis.Crosses == AxisCrosses.Minimum ? min : valueAxis.Crosses == AxisCrosses.Maximum ? max : valueAxis.CrossesAt ?? 0;
                var axisY = Yv(Math.Max(min, Math.Min(max, crossing)));
                g.DrawLine(Pens.Black, plot.Left, axisY, plot.Right, axisY);

                var series = chart.Series().ToList();
                var count = series.Select(o => chart.Numbers(o.Values).Length).DefaultIfEmpty(0).Max();
                if (count == 0) return;
                var between = drawing.ChartXml.SelectSingleNode("//c:valAx/c:crossBetween[@val='midCat']", chart.Names) == null;
                float Xi(int i) => between ? plot.Left + (i + 0.5f) * plot.Width / count
                    : plot.Left + (count == 1 ? 0 : i * plot.Width / (count - 1));
                var labels = chart.Texts(series[0].Categories);
                var every = Math.Max(1, (int)Math.Ceiling(count * 24 / plot.Width));
                for (var i = 0; i < count; i += every)
                    DrawText(i < labels.Length ? labels[i] : (i + 1).ToString(CultureInfo.CurrentCulture), font, Brushes.Black, new RectangleF(Xi(i) - 20, plot.Bottom + 3, 40, 14), StringAlignment.Center, StringAlignment.Near);

                var colors = new[] { System.Drawing.Color.RoyalBlue, System.Drawing.Color.OrangeRed, System.Drawing.Color.SeaGreen, System.Drawing.Color.Purple };
                var clip = g.Clip;
                g.SetClip(plot);
                // Every chart is drawn as lines joining its series points, whatever its chart
                // type, unlike SpreadsheetGear, which renders each chart in its own type.
                for (var s = 0; s < series.Count; s++) {
                    var values = chart.Numbers(series[s].Values);
                    using (var pen = new Pen(colors[s % colors.Length], 1.5f))
                        for (var i = 1; i < values.Length; i++)
                            if (values[i - 1].HasValue && values[i].HasValue)
                                g.DrawLine(pen, Xi(i - 1), Yv(values[i - 1].Value), Xi(i), Yv(values[i].Value));
                }
                g.Clip = clip;
            }
        }
    }
}
