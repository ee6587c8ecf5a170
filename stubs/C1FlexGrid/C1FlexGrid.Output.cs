// Stand-in for ComponentOne C1FlexGrid: printing the grid and saving it as a spreadsheet,
// written from the MileNix code that uses them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using OfficeOpenXml;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        #region Printing

        /// <summary>
        /// Prints the grid on the default printer without any dialog, so it can run off the UI
        /// thread. The fixed rows repeat on each page and the columns are scaled to the page width.
        /// ExtendLastCol widens the last column to the page. header and footer are split at tabs into a left, centre and right part; {0} is the page
        /// number and {1} the page count.
        /// </summary>
        public void PrintGrid(string docName, PrintGridFlags flags, string header, string footer)
        {
            FinishEditing(true);
            var widths = Enumerable.Range(0, Cols.Count).Select(c => Cols[c].Visible ? Math.Max(0, Cols[c].Width) : 0).ToArray();
            var fixedRows = Enumerable.Range(0, Math.Min(Rows.Fixed, Rows.Count)).Where(r => Rows[r].Visible).ToList();
            int first = Math.Min(Rows.Fixed, Rows.Count);
            var bodyRows = Enumerable.Range(first, Rows.Count - first).Where(r => Rows[r].Visible).ToList();
            List<List<int>> pages = null;
            int page = 0;
            using (var doc = new PrintDocument())
            {
                doc.DocumentName = docName;
                doc.PrintController = new StandardPrintController();
                doc.PrintPage += (s, e) =>
                {
                    var area = e.MarginBounds;
                    int last = Array.FindLastIndex(widths, w => w > 0);
                    if (pages == null && ExtendLastCol && last >= 0 && widths.Sum() < area.Width) widths[last] += area.Width - widths.Sum();
                    float scale = Math.Min(1f, area.Width / (float)Math.Max(1, widths.Sum()));
                    float rowH = Rows.DefaultSize * scale, textH = Font.GetHeight(e.Graphics) + 4;
                    float bodyH = area.Height - 2 * textH - fixedRows.Count * rowH;
                    if (pages == null)
                    {
                        int perPage = Math.Max(1, (int)(bodyH / rowH));
                        pages = new List<List<int>>();
                        for (int i = 0; i < bodyRows.Count || pages.Count == 0; i += perPage)
                        {
                            pages.Add(bodyRows.Skip(i).Take(perPage).ToList());
                        }
                    }
                    DrawHeaderText(e.Graphics, header, new RectangleF(area.X, area.Y, area.Width, textH), page + 1, pages.Count);
                    DrawHeaderText(e.Graphics, footer, new RectangleF(area.X, area.Bottom - textH, area.Width, textH), page + 1, pages.Count);
                    var state = e.Graphics.Save();
                    e.Graphics.TranslateTransform(area.X, area.Y + textH);
                    e.Graphics.ScaleTransform(scale, scale);
                    DrawRowsForPrint(e.Graphics, fixedRows.Concat(pages[page]).ToList(), widths);
                    e.Graphics.Restore(state);
                    page++;
                    e.HasMorePages = page < pages.Count;
                };
                doc.Print();
            }
        }

        private void DrawHeaderText(Graphics g, string text, RectangleF rect, int page, int pageCount)
        {
            if (string.IsNullOrEmpty(text)) return;
            var parts = text.Split('\t');
            var alignments = new[] { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
            for (int i = 0; i < Math.Min(3, parts.Length); i++)
            {
                var part = parts[i].Replace("{0}", page.ToString()).Replace("{1}", pageCount.ToString());
                if (part.Length > 0) DrawText(g, part, rect, alignments[i], Color.Black, false);
            }
        }

        /// <summary>Draws the rows one under the other from (0, 0), in pixels of the screen layout.</summary>
        private void DrawRowsForPrint(Graphics g, List<int> rows, int[] widths)
        {
            var top = new Dictionary<int, int>();
            for (int i = 0; i < rows.Count; i++) top[rows[i]] = i * Rows.DefaultSize;
            var left = new int[widths.Length + 1];
            for (int c = 0; c < widths.Length; c++) left[c + 1] = left[c] + widths[c];
            var drawn = new HashSet<CellRange>();
            foreach (var r in rows)
            {
                for (int c = 0; c < widths.Length; c++)
                {
                    if (widths[c] == 0) continue;
                    var range = MergedRange(r, c);
                    if (range.HasValue && !drawn.Add(range.Value)) continue;
                    var cell = range ?? new CellRange(r, c, r, c);
                    var onPage = rows.Where(o => cell.r1 <= o && o <= cell.r2).ToList();
                    var rect = Rectangle.FromLTRB(left[cell.c1], top[onPage.First()], left[cell.c2 + 1], top[onPage.Last()] + Rows.DefaultSize);
                    DrawCellParts(g, rect, cell.r1, cell.c1, DrawCellFlags.Background | DrawCellFlags.Border | DrawContent, true);
                }
            }
        }

        #endregion

        #region Spreadsheet

        /// <summary>
        /// Saves the visible cells, as they are shown, in an Office Open XML workbook (.xlsx) with
        /// one sheet. Numbers without a DataMap are stored as numbers, everything else as text.
        /// </summary>
        public void SaveExcel(string fileName)
        {
            FinishEditing(true);
            var rows = Enumerable.Range(0, Rows.Count).Where(r => Rows[r].Visible).ToList();
            var cols = Enumerable.Range(0, Cols.Count).Where(c => Cols[c].Visible).ToList();
            using (var package = new ExcelPackage())
            {
                var sheet = package.Workbook.Worksheets.Add(string.IsNullOrEmpty(Name) ? "Sheet1" : Name);
                for (int k = 0; k < cols.Count; k++)
                {
                    sheet.Column(k + 1).Width = Cols[cols[k]].Width / 7.0;
                }
                for (int i = 0; i < rows.Count; i++)
                {
                    for (int k = 0; k < cols.Count; k++)
                    {
                        var value = GetData(rows[i], cols[k]);
                        var text = GetDataDisplay(rows[i], cols[k]);
                        if (value == null || text.Length == 0) continue;
                        // A plain number stays a number; mapped or formatted cells keep their text.
                        bool number = CellDataMap(rows[i], cols[k]) == null && string.IsNullOrEmpty(CellFormat(rows[i], cols[k]))
                            && (value is int || value is float || value is double || value is decimal || value is byte || value is short || value is long);
                        sheet.Cells[i + 1, k + 1].Value = number ? (object)Convert.ToDouble(value, CultureInfo.InvariantCulture) : text;
                    }
                }
                package.SaveAs(new FileInfo(fileName));
            }
        }

        #endregion
    }
}
