// Stand-in for ComponentOne C1FlexGrid: printing the grid and saving it as a spreadsheet,
// written from the MileNix code that uses them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;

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
            using (var zip = new ZipArchive(File.Create(fileName), ZipArchiveMode.Create))
            {
                const string rels = "http://schemas.openxmlformats.org/package/2006/relationships";
                const string docRel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
                const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
                const string ct = "application/vnd.openxmlformats-officedocument.spreadsheetml.";
                WritePart(zip, "[Content_Types].xml", w =>
                {
                    w.WriteStartElement("Types", "http://schemas.openxmlformats.org/package/2006/content-types");
                    WriteEmpty(w, "Default", "Extension", "rels", "ContentType", "application/vnd.openxmlformats-package.relationships+xml");
                    WriteEmpty(w, "Default", "Extension", "xml", "ContentType", "application/xml");
                    WriteEmpty(w, "Override", "PartName", "/xl/workbook.xml", "ContentType", ct + "sheet.main+xml");
                    WriteEmpty(w, "Override", "PartName", "/xl/worksheets/sheet1.xml", "ContentType", ct + "worksheet+xml");
                });
                WritePart(zip, "_rels/.rels", w =>
                {
                    w.WriteStartElement("Relationships", rels);
                    WriteEmpty(w, "Relationship", "Id", "rId1", "Type", docRel + "/officeDocument", "Target", "xl/workbook.xml");
                });
                WritePart(zip, "xl/_rels/workbook.xml.rels", w =>
                {
                    w.WriteStartElement("Relationships", rels);
                    WriteEmpty(w, "Relationship", "Id", "rId1", "Type", docRel + "/worksheet", "Target", "worksheets/sheet1.xml");
                });
                WritePart(zip, "xl/workbook.xml", w =>
                {
                    w.WriteStartElement("workbook", main);
                    w.WriteAttributeString("xmlns", "r", null, docRel);
                    w.WriteStartElement("sheets");
                    w.WriteStartElement("sheet");
                    w.WriteAttributeString("name", string.IsNullOrEmpty(Name) ? "Sheet1" : Name);
                    w.WriteAttributeString("sheetId", "1");
                    w.WriteAttributeString("id", docRel, "rId1");
                });
                WritePart(zip, "xl/worksheets/sheet1.xml", w =>
                {
                    w.WriteStartElement("worksheet", main);
                    if (cols.Count > 0)
                    {
                        w.WriteStartElement("cols");
                        for (int i = 0; i < cols.Count; i++)
                        {
                            var n = (i + 1).ToString();
                            var width = (Cols[cols[i]].Width / 7.0).ToString("0.##", CultureInfo.InvariantCulture);
                            WriteEmpty(w, "col", "min", n, "max", n, "width", width, "customWidth", "1");
                        }
                        w.WriteEndElement();
                    }
                    w.WriteStartElement("sheetData");
                    for (int i = 0; i < rows.Count; i++)
                    {
                        w.WriteStartElement("row");
                        w.WriteAttributeString("r", (i + 1).ToString());
                        for (int k = 0; k < cols.Count; k++) WriteCell(w, ColumnName(k) + (i + 1), rows[i], cols[k]);
                        w.WriteEndElement();
                    }
                });
            }
        }

        private void WriteCell(XmlWriter w, string reference, int r, int c)
        {
            var value = GetData(r, c);
            var text = GetDataDisplay(r, c);
            if (value == null || text.Length == 0) return;
            w.WriteStartElement("c");
            w.WriteAttributeString("r", reference);
            bool number = CellDataMap(r, c) == null && string.IsNullOrEmpty(CellFormat(r, c))
                && (value is int || value is float || value is double || value is decimal || value is byte || value is short || value is long);
            if (number)
            {
                w.WriteElementString("v", Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            else
            {
                w.WriteAttributeString("t", "inlineStr");
                w.WriteStartElement("is");
                w.WriteElementString("t", text);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        private static string ColumnName(int index)
        {
            var name = string.Empty;
            for (int n = index + 1; n > 0; n = (n - 1) / 26) name = (char)('A' + (n - 1) % 26) + name;
            return name;
        }

        private static void WritePart(ZipArchive zip, string name, Action<XmlWriter> write)
        {
            using (var stream = zip.CreateEntry(name).Open())
            using (var w = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument(true);
                write(w);
                w.WriteEndDocument();
            }
        }

        private static void WriteEmpty(XmlWriter w, string element, params string[] attributes)
        {
            w.WriteStartElement(element);
            for (int i = 0; i < attributes.Length; i += 2) w.WriteAttributeString(attributes[i], attributes[i + 1]);
            w.WriteEndElement();
        }

        #endregion
    }
}
