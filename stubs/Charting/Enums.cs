// Stand-in for the .NET Framework chart control (System.Windows.Forms.DataVisualization.Charting):
// the enums the program names, each with only the members it uses. The empty ones are named only
// by the chained setters in 002 Windows/Forms/DataVisualization/Charting.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>How a series is drawn: a line through its points, or a dot on each point.</summary>
    public enum SeriesChartType { Line, FastPoint }

    /// <summary>The Y axis a series is drawn on: AxisY (primary) or AxisY2 (secondary).</summary>
    public enum AxisType { Primary, Secondary }

    public enum AxisEnabled { True }

    /// <summary>Where a legend sits: a row under the chart area.</summary>
    public enum Docking { Bottom }

    /// <summary>Auto writes a vertical axis title turned on its side; Stacked writes it one character under the other.</summary>
    public enum TextOrientation { Auto, Stacked }

    public enum DateTimeIntervalType { Number }

    public enum ScrollBarButtonStyles { SmallScroll }

    public enum AxisArrowStyle { }

    public enum LabelAutoFitStyles { }

    public enum ChartDashStyle { }

    public enum IntervalAutoMode { }

    public enum ChartValueType { }

    public enum ChartColorPalette { }

    public enum ChartImageWrapMode { }

    public enum ChartImageAlignmentStyle { }

    public enum GradientStyle { }

    public enum ChartHatchStyle { }

    public enum MarkerStyle { }
}
