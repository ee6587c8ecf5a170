// Stand-in for SpreadsheetGear (charts and their axes): only the members this project calls,
// reading and changing the chart part (DrawingML chart XML) of the xlsx file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;

namespace SpreadsheetGear.Charts
{
    public enum AxisType { Category, Value }

    /// <summary>Where the other axis crosses this one: at zero, at the minimum, the maximum, or at a set value.</summary>
    public enum AxisCrosses { Automatic, Minimum, Maximum, Custom }

    public interface IChart
    {
        IAxes Axes { get; }
    }

    public interface IAxes
    {
        IAxis this[AxisType type] { get; }
    }

    public interface IAxis
    {
        /// <summary>False once a maximum is set.</summary>
        bool MaximumScaleIsAuto { get; set; }
        /// <summary>Setting it fixes the maximum.</summary>
        double MaximumScale { get; set; }
        /// <summary>Setting it fixes the minimum.</summary>
        double MinimumScale { get; set; }
        /// <summary>Where the perpendicular axis crosses this one.</summary>
        AxisCrosses Crosses { get; set; }
    }

    internal class Chart : IChart, IAxes
    {
        internal const string Namespace = "http://schemas.openxmlformats.org/drawingml/2006/chart";

        internal Chart(Worksheet sheet, ExcelChart chart)
        {
            Sheet = sheet;
            Drawing = chart;
            Names = new XmlNamespaceManager(chart.ChartXml.NameTable);
            Names.AddNamespace("c", Namespace);
            Names.AddNamespace("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
        }

        internal Worksheet Sheet { get; }
        internal ExcelChart Drawing { get; }
        internal XmlNamespaceManager Names { get; }
        internal XmlElement PlotArea => (XmlElement)Drawing.ChartXml.SelectSingleNode("/c:chartSpace/c:chart/c:plotArea", Names);

        public IAxes Axes => this;

        public IAxis this[AxisType type]
        {
            get {
                var path = type == AxisType.Value ? "c:valAx" : "c:catAx|c:dateAx";
                var element = (XmlElement)PlotArea.SelectSingleNode(path, Names);
                if (element == null)
                    throw new InvalidOperationException("The chart has no " + type + " axis.");
                return new Axis(this, element);
            }
        }

        /// <summary>The chart title, or null.</summary>
        internal string Title
        {
            get {
                var title = Drawing.ChartXml.SelectSingleNode("/c:chartSpace/c:chart/c:title", Names);
                if (title == null) return null;
                return string.Concat(title.SelectNodes(".//a:t", Names).Cast<XmlNode>().Select(o => o.InnerText));
            }
        }

        /// <summary>Series formulas of the plot area: categories and values.</summary>
        internal IEnumerable<(string Categories, string Values)> Series()
        {
            foreach (XmlNode ser in PlotArea.SelectNodes("*/c:ser", Names)) {
                var cat = ser.SelectSingleNode("c:cat//c:f", Names)?.InnerText;
                var val = ser.SelectSingleNode("c:val//c:f", Names)?.InnerText;
                yield return (cat, val);
            }
        }

        /// <summary>The cells a series formula names, as numbers (null where a cell holds none).</summary>
        internal double?[] Numbers(string formula)
        {
            return Cells(formula).Select(o => {
                if (o == null || o is ExcelErrorValue) return (double?)null;
                if (o is string s)
                    return double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out var d) ? d : (double?)null;
                try { return Convert.ToDouble(o, CultureInfo.InvariantCulture); } catch (Exception) { return null; }
            }).ToArray();
        }

        internal string[] Texts(string formula)
        {
            return Cells(formula).Select(o => Convert.ToString(o, CultureInfo.CurrentCulture)).ToArray();
        }

        private IEnumerable<object> Cells(string formula)
        {
            if (string.IsNullOrEmpty(formula)) yield break;
            // 'Sheet name'!$A$1:$B$2 or Sheet!A1:B2 or A1:B2
            var bang = formula.LastIndexOf('!');
            var name = bang < 0 ? null : formula.Substring(0, bang).Trim('\'').Replace("''", "'");
            var address = new ExcelAddress(formula.Substring(bang + 1));
            var sheet = name == null ? Sheet.Sheet : Sheet.Sheet.Workbook.Worksheets[name];
            if (sheet == null) yield break;
            for (var r = address.Start.Row; r <= address.End.Row; r++)
                for (var c = address.Start.Column; c <= address.End.Column; c++)
                    yield return sheet.GetValue(r, c);
        }

        /// <summary>The value range the data alone would give: from zero where the data allow, on round steps.</summary>
        internal (double Min, double Max) AutoRange()
        {
            var values = Series().SelectMany(o => Numbers(o.Values)).Where(o => o.HasValue).Select(o => o.Value).ToList();
            double low = values.Any() ? values.Min() : 0, high = values.Any() ? values.Max() : 1;
            if (low >= 0 && low < high * 5 / 6) low = 0;
            if (high <= 0 && high > low * 5 / 6) high = 0;
            if (high <= low) high = low + 1;
            var unit = MajorUnit(low, high);
            return (Math.Floor(low / unit) * unit, Math.Ceiling(high / unit) * unit);
        }

        /// <summary>A step of 1, 2 or 5 times a power of ten that gives about 5 to 10 divisions.</summary>
        internal static double MajorUnit(double min, double max)
        {
            var raw = (max - min) / 8;
            if (raw <= 0) return 1;
            var power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            var unit = new[] { 1d, 2d, 5d, 10d }.Select(o => o * power).First(o => o >= raw);
            return unit;
        }
    }

    internal class Axis : IAxis
    {
        private readonly Chart chart;

        internal Axis(Chart chart, XmlElement element)
        {
            this.chart = chart;
            Element = element;
        }

        internal XmlElement Element { get; }

        private XmlElement Scaling => (XmlElement)Element.SelectSingleNode("c:scaling", chart.Names);

        private double? Get(string name)
        {
            var node = (XmlElement)Scaling?.SelectSingleNode("c:" + name, chart.Names);
            return node == null ? (double?)null : double.Parse(node.GetAttribute("val"), CultureInfo.InvariantCulture);
        }

        /// <summary>Writes c:max or c:min in schema order (max before min), or removes it for null.</summary>
        private void Set(string name, double? value)
        {
            var node = (XmlElement)Scaling.SelectSingleNode("c:" + name, chart.Names);
            if (value == null) {
                node?.ParentNode.RemoveChild(node);
                return;
            }
            if (node == null) {
                node = Element.OwnerDocument.CreateElement("c", name, Chart.Namespace);
                var before = Scaling.SelectSingleNode(name == "max" ? "c:min|c:extLst" : "c:extLst", chart.Names);
                Scaling.InsertBefore(node, before);
            }
            node.SetAttribute("val", value.Value.ToString("R", CultureInfo.InvariantCulture));
        }

        /// <summary>The range in use: the fixed ends, the automatic range elsewhere.</summary>
        internal (double Min, double Max) Range()
        {
            var auto = chart.AutoRange();
            return (Get("min") ?? auto.Min, Get("max") ?? auto.Max);
        }

        public bool MaximumScaleIsAuto
        {
            get { return Get("max") == null; }
            set {
                if (value) Set("max", null);
                else if (Get("max") == null) Set("max", Range().Max);
            }
        }

        public double MaximumScale
        {
            get { return Range().Max; }
            set { Set("max", value); }
        }

        public double MinimumScale
        {
            get { return Range().Min; }
            set { Set("min", value); }
        }

        /// <summary>The axis that crosses this one (its c:axId is this axis's c:crossAx).</summary>
        internal XmlElement Perpendicular
        {
            get {
                var id = ((XmlElement)Element.SelectSingleNode("c:crossAx", chart.Names)).GetAttribute("val");
                return chart.PlotArea.SelectNodes("c:valAx|c:catAx|c:dateAx|c:serAx", chart.Names).OfType<XmlElement>()
                    .First(o => o != Element && ((XmlElement)o.SelectSingleNode("c:axId", chart.Names)).GetAttribute("val") == id);
            }
        }

        /// <summary>The value of this axis where the perpendicular axis crosses it, or null for automatic.</summary>
        internal double? CrossesAt
        {
            get {
                var node = (XmlElement)Perpendicular.SelectSingleNode("c:crossesAt", chart.Names);
                return node == null ? (double?)null : double.Parse(node.GetAttribute("val"), CultureInfo.InvariantCulture);
            }
        }

        public AxisCrosses Crosses
        {
            get {
                var other = Perpendicular;
                if (other.SelectSingleNode("c:crossesAt", chart.Names) != null) return AxisCrosses.Custom;
                var crosses = ((XmlElement)other.SelectSingleNode("c:crosses", chart.Names))?.GetAttribute("val");
                return crosses == "min" ? AxisCrosses.Minimum : crosses == "max" ? AxisCrosses.Maximum : AxisCrosses.Automatic;
            }
            set {
                var other = Perpendicular;
                // Custom keeps a crossing value already set; otherwise the axis crosses at 0.
                var at = CrossesAt ?? 0;
                var old = (XmlElement)other.SelectSingleNode("c:crosses|c:crossesAt", chart.Names);
                XmlElement node;
                if (value == AxisCrosses.Custom) {
                    node = other.OwnerDocument.CreateElement("c", "crossesAt", Chart.Namespace);
                    node.SetAttribute("val", at.ToString("R", CultureInfo.InvariantCulture));
                } else {
                    node = other.OwnerDocument.CreateElement("c", "crosses", Chart.Namespace);
                    node.SetAttribute("val", value == AxisCrosses.Minimum ? "min" : value == AxisCrosses.Maximum ? "max" : "autoZero");
                }
                if (old != null) other.ReplaceChild(node, old);
                else other.InsertAfter(node, other.SelectSingleNode("c:crossAx", chart.Names));
            }
        }
    }
}
