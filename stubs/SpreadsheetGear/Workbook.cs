// Stand-in for SpreadsheetGear (workbooks and sheets): only the members this project calls,
// working on real xlsx files through EPPlus.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OfficeOpenXml;

namespace SpreadsheetGear
{
    /// <summary>Opens workbooks.</summary>
    public static class Factory
    {
        /// <summary>A new workbook with one empty sheet.</summary>
        public static IWorkbook GetWorkbook()
        {
            var package = new ExcelPackage();
            package.Workbook.Worksheets.Add("Sheet1");
            return new Workbook(null, package);
        }

        /// <summary>Reads the whole file into memory, so the file is not held open.</summary>
        public static IWorkbook GetWorkbook(string path)
        {
            return new Workbook(path, new ExcelPackage(new MemoryStream(File.ReadAllBytes(path))));
        }
    }

    public enum FileFormat { OpenXMLWorkbook, Excel8 }

    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }
        ISheets Sheets { get; }
        ISheet ActiveSheet { get; }
        void Save();
        void SaveAs(string path, FileFormat format);
        void Close();
    }

    public interface IWorksheets : IEnumerable { }

    public interface ISheets : IEnumerable
    {
        int Count { get; }
        ISheet this[int index] { get; }
    }

    /// <summary>Something that can be printed by WorkbookPrintDocument.</summary>
    public interface IPrintable { }

    public interface ISheet : IPrintable
    {
        /// <summary>Zero-based position in the workbook.</summary>
        int Index { get; }
        /// <summary>Removes the sheet with its drawings and names; later sheets move up.</summary>
        void Delete();
        /// <summary>Copies this sheet into the workbook of <paramref name="sheet"/>, before it.</summary>
        void CopyBefore(ISheet sheet);
    }

    public interface IWorksheet : ISheet
    {
        /// <summary>All cells of the sheet.</summary>
        IRange Cells { get; }
        Shapes.IShapes Shapes { get; }
    }

    internal class Workbook : IWorkbook, ISheets, IWorksheets
    {
        private readonly Dictionary<ExcelWorksheet, Worksheet> wrappers = new Dictionary<ExcelWorksheet, Worksheet>();

        internal Workbook(string path, ExcelPackage package)
        {
            this.Path = path;
            this.Package = package;
        }

        internal string Path { get; }
        internal ExcelPackage Package { get; private set; }

        internal Worksheet Wrap(ExcelWorksheet sheet)
        {
            if (!wrappers.TryGetValue(sheet, out var result))
                wrappers[sheet] = result = new Worksheet(this, sheet);
            return result;
        }

        internal List<Worksheet> List()
        {
            return Package.Workbook.Worksheets.Select(Wrap).ToList();
        }

        public IWorksheets Worksheets => this;
        public ISheets Sheets => this;
        public int Count => Package.Workbook.Worksheets.Count;
        public ISheet this[int index] => List()[index];
        public IEnumerator GetEnumerator() => List().GetEnumerator();

        public ISheet ActiveSheet => List()[Package.Workbook.View.ActiveTab];

        public void Save()
        {
            if (Path == null)
                throw new InvalidOperationException("The workbook has no file; use SaveAs.");
            SaveAs(Path, FileFormat.OpenXMLWorkbook);
        }

        /// <summary>Writes the xlsx package; other formats are not written by this stand-in.</summary>
        public void SaveAs(string path, FileFormat format)
        {
            if (format != FileFormat.OpenXMLWorkbook)
                throw new NotSupportedException("Only the xlsx format is written: " + format);
            var stream = new MemoryStream();
            Package.SaveAs(stream);
            File.WriteAllBytes(path, stream.ToArray());
        }

        public void Close()
        {
            Package.Dispose();
        }
    }

    internal class Worksheet : IWorksheet
    {
        internal Worksheet(Workbook book, ExcelWorksheet sheet)
        {
            Book = book;
            Sheet = sheet;
        }

        internal Workbook Book { get; }
        internal ExcelWorksheet Sheet { get; }

        public int Index => Book.List().IndexOf(this);

        public void Delete()
        {
            Book.Package.Workbook.Worksheets.Delete(Sheet);
        }

        public void CopyBefore(ISheet sheet)
        {
            var target = (Worksheet)sheet;
            var sheets = target.Book.Package.Workbook.Worksheets;
            var name = Sheet.Name;
            for (var i = 2; sheets[name] != null; i++)
                name = Sheet.Name + " (" + i + ")";
            sheets.Add(name, Sheet);
            sheets.MoveBefore(name, target.Sheet.Name);
        }

        public IRange Cells => new Range(this, 0, 0, ExcelPackage.MaxRows - 1, ExcelPackage.MaxColumns - 1);

        public Shapes.IShapes Shapes => new Shapes.ShapeList(this);
    }
}
