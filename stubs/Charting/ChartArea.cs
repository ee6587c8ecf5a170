// Stand-in for the .NET Framework chart control (System.Windows.Forms.DataVisualization.Charting):
// the chart area and its axes. The chart draws the range, interval, label format, grids, title
// and scroll view; the members after the blank line in Axis are only kept for the chained setters
// in 002.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The plot with its X axis, primary Y axis (left) and secondary Y axis (right).</summary>
    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
    }

    public class Axis
    {
        /// <summary>NaN: taken from the data.</summary>
        public double Minimum { get; set; } = double.NaN;

        /// <summary>NaN: taken from the data.</summary>
        public double Maximum { get; set; } = double.NaN;

        /// <summary>Distance between labels; 0 chooses one from the range.</summary>
        public double Interval { get; set; }

        /// <summary>The first label sits this far above Minimum.</summary>
        public double IntervalOffset { get; set; }

        public DateTimeIntervalType IntervalType { get; set; }

        /// <summary>With a range from the data, keeps 0 inside it.</summary>
        public bool IsStartedFromZero { get; set; } = true;

        public AxisEnabled Enabled { get; set; }
        public string Title { get; set; } = string.Empty;
        public StringAlignment TitleAlignment { get; set; } = StringAlignment.Center;
        public TextOrientation TextOrientation { get; set; }
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public Grid MajorGrid { get; set; } = new Grid { Enabled = true };
        public Grid MinorGrid { get; set; } = new Grid();
        public AxisScaleView ScaleView { get; set; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; set; } = new AxisScrollBar();

        public bool IsInterlaced { get; set; }
        public Color InterlacedColor { get; set; }
        public AxisArrowStyle ArrowStyle { get; set; }
        public TickMark MajorTickMark { get; set; } = new TickMark();
        public TickMark MinorTickMark { get; set; } = new TickMark();
        public bool IsLabelAutoFit { get; set; } = true;
        public int LabelAutoFitMinFontSize { get; set; }
        public int LabelAutoFitMaxFontSize { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public bool IsMarksNextToAxis { get; set; }
        public Color TitleForeColor { get; set; }
        public Font TitleFont { get; set; }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public float MaximumAutoSize { get; set; }
        public string ToolTip { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public bool IsReversed { get; set; }
        public bool IsMarginVisible { get; set; }
        public double Crossing { get; set; }
        public bool IsLogarithmic { get; set; }
        public double LogarithmBase { get; set; }
        public AxisScaleBreakStyle ScaleBreakStyle { get; set; }
    }

    public class LabelStyle
    {
        /// <summary>A .NET number format ("D"), or a composite format ("TS{0}") when it has a brace.</summary>
        public string Format { get; set; } = string.Empty;

        /// <summary>False leaves out the labels on Minimum and Maximum.</summary>
        public bool IsEndLabelVisible { get; set; } = true;

        public bool TruncatedLabels { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }

        /// <summary>0: the axis interval. Minor grid lines start at the axis minimum.</summary>
        public double Interval { get; set; }
    }

    /// <summary>The part of the axis in view: Size units from Position, with a scrollbar for the rest.</summary>
    public class AxisScaleView
    {
        /// <summary>NaN: the whole axis is in view.</summary>
        public double Size { get; set; } = double.NaN;

        public DateTimeIntervalType SizeType { get; set; }
        public bool Zoomable { get; set; } = true;

        /// <summary>Start of the view; NaN until it is scrolled or set, which means Minimum.</summary>
        public double Position { get; set; } = double.NaN;
    }

    public class AxisScrollBar
    {
        public ScrollBarButtonStyles ButtonStyle { get; set; }
    }

    public class TickMark { }

    public class AxisScaleBreakStyle { }
}
