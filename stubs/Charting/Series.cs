// Stand-in for the .NET Framework chart control (System.Windows.Forms.DataVisualization.Charting):
// series and data points. What the chart draws is Color, BorderWidth, ChartType, YAxisType, the
// legend entry and the points; the rest is only kept for the chained setters in 002.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The look shared by a series and its points.</summary>
    public class DataPointCustomProperties
    {
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public bool IsVisibleInLegend { get; set; } = true;
        public string LegendText { get; set; } = string.Empty;

        public string Label { get; set; }
        public string AxisLabel { get; set; }
        public string LabelFormat { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public string BackImage { get; set; }
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public Font Font { get; set; }
        public Color LabelForeColor { get; set; }
        public int LabelAngle { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; }
        public string MarkerImage { get; set; }
        public Color MarkerImageTransparentColor { get; set; }
        public Color MarkerColor { get; set; }
        public Color MarkerBorderColor { get; set; }
        public int MarkerBorderWidth { get; set; }
        public CustomProperties CustomPropertiesExtended { get; set; }
        public string CustomProperties { get; set; }
        public string ToolTip { get; set; }
        public string LegendToolTip { get; set; }
        public Color LabelBackColor { get; set; }
        public Color LabelBorderColor { get; set; }
        public ChartDashStyle LabelBorderDashStyle { get; set; }
        public int LabelBorderWidth { get; set; }
        public string LabelToolTip { get; set; }
    }

    public class CustomProperties { }

    public class SmartLabelStyle { }

    /// <summary>A named list of points drawn on one chart area and one of its Y axes.</summary>
    public class Series : DataPointCustomProperties
    {
        public Series() { }

        public Series(string name)
        {
            this.Name = name;
        }

        public string Name { get; set; }

        /// <summary>Name of the chart area; empty or unknown means the first one.</summary>
        public string ChartArea { get; set; }

        /// <summary>Name of the legend; empty or unknown means the first one.</summary>
        public string Legend { get; set; }

        public SeriesChartType ChartType { get; set; }
        public AxisType YAxisType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();

        public AxisType XAxisType { get; set; }
        public bool Enabled { get; set; } = true;
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
        public ChartValueType XValueType { get; set; }
        public bool IsXValueIndexed { get; set; }
        public ChartValueType YValueType { get; set; }
        public int YValuesPerPoint { get; set; } = 1;
        public DataPointCustomProperties EmptyPointStyle { get; set; }
        public ChartColorPalette Palette { get; set; }
        public int MarkerStep { get; set; }
        public int ShadowOffset { get; set; }
        public Color ShadowColor { get; set; }
        public string ChartTypeName { get; set; }
        public SmartLabelStyle SmartLabelStyle { get; set; }
    }

    /// <summary>One point: an X value and its Y values. An empty point is not drawn and breaks the line.</summary>
    public class DataPoint : DataPointCustomProperties, IDisposable
    {
        public DataPoint() { }

        public DataPoint(double xValue, double yValue)
        {
            this.XValue = xValue;
            this.YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public bool IsEmpty { get; set; }

        /// <summary>Takes numbers of any type; a null Y value makes the point empty.</summary>
        public void SetValueXY(object xValue, params object[] yValue)
        {
            this.XValue = Convert.ToDouble(xValue, CultureInfo.InvariantCulture);
            this.YValues = yValue.Select(o => o is null ? 0.0 : Convert.ToDouble(o, CultureInfo.InvariantCulture)).ToArray();
            if (yValue.Any(o => o is null)) { this.IsEmpty = true; }
        }

        /// <summary>Holds nothing to release: a point disposed after it was added is still drawn with its values.</summary>
        public void Dispose() { }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Action Changed;

        public int AddXY(double xValue, double yValue)
        {
            this.Add(new DataPoint(xValue, yValue));
            return this.Count - 1;
        }

        /// <summary>A null Y value (e.g. a float? without value) adds an empty point.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            var point = new DataPoint();
            point.SetValueXY(xValue, yValue);
            this.Add(point);
            return this.Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); this.Changed?.Invoke(); }
        protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); this.Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); this.Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); this.Changed?.Invoke(); }
    }
}
