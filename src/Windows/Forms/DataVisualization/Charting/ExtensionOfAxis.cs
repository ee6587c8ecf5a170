/*
 * Fluent setters for chart axes: each extension method writes one Axis property on the instance it
 * is given and returns that same instance, so several settings can be chained in one expression.
 * The generic parameter T, constrained to Axis, keeps the caller's static type through the chain,
 * so a derived axis type is still that type after each call. The methods share no state and need
 * no call order. Each assignment takes effect at once, and a later call in a chain overwrites an
 * earlier one for the same property.
 */
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace MileNix.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Every method changes its argument in place rather than producing a new axis. The returned
    /// reference is source itself, so a chain's final result can be discarded without losing the
    /// settings. A null source fails with a NullReferenceException at the assignment, before
    /// anything is returned.
    /// </summary>
    public static class ExtensionOfAxis
    {
        /// <summary>
        /// Returning T rather than Axis lets a call such as
        /// axis.SetTextOrientationWith(x).SetIsInterlacedWith(true) continue with the same static
        /// type.
        /// </summary>
        public static T SetTextOrientationWith<T>(this T source, TextOrientation value) where T : Axis
        {
            source.TextOrientation = value;
            return source;
        }

        public static T SetIsInterlacedWith<T>(this T source, bool value) where T : Axis
        {
            source.IsInterlaced = value;
            return source;
        }

        /// <summary>
        /// The colour and the interlacing flag are separate properties, so setting one here leaves
        /// the other as it was.
        /// </summary>
        public static T SetInterlacedColorWith<T>(this T source, Color value) where T : Axis
        {
            source.InterlacedColor = value;
            return source;
        }

        public static T SetArrowStyleWith<T>(this T source, AxisArrowStyle value) where T : Axis
        {
            source.ArrowStyle = value;
            return source;
        }

        public static T SetMajorGridWith<T>(this T source, Grid value) where T : Axis
        {
            source.MajorGrid = value;
            return source;
        }

        public static T SetMinorGridWith<T>(this T source, Grid value) where T : Axis
        {
            source.MinorGrid = value;
            return source;
        }

        public static T SetMajorTickMarkWith<T>(this T source, TickMark value) where T : Axis
        {
            source.MajorTickMark = value;
            return source;
        }

        public static T SetMinorTickMarkWith<T>(this T source, TickMark value) where T : Axis
        {
            source.MinorTickMark = value;
            return source;
        }

        public static T SetIsLabelAutoFitWith<T>(this T source, bool value) where T : Axis
        {
            source.IsLabelAutoFit = value;
            return source;
        }

        /// <summary>
        /// The minimum and maximum auto-fit font sizes are set by two independent calls, and
        /// nothing here compares them, so a chain passes each value through exactly as given.
        /// </summary>
        public static T SetLabelAutoFitMinFontSizeWith<T>(this T source, int value) where T : Axis
        {
            source.LabelAutoFitMinFontSize = value;
            return source;
        }

        public static T SetLabelAutoFitMaxFontSizeWith<T>(this T source, int value) where T : Axis
        {
            source.LabelAutoFitMaxFontSize = value;
            return source;
        }

        public static T SetLabelAutoFitStyleWith<T>(this T source, LabelAutoFitStyles value) where T : Axis
        {
            source.LabelAutoFitStyle = value;
            return source;
        }

        public static T SetIsMarksNextToAxisWith<T>(this T source, bool value) where T : Axis
        {
            source.IsMarksNextToAxis = value;
            return source;
        }

        /// <summary>
        /// The title text and its colour, alignment and font are four separate properties, set by
        /// this method and the next three, so each can be changed without resetting the others.
        /// </summary>
        public static T SetTitleWith<T>(this T source, string value) where T : Axis
        {
            source.Title = value;
            return source;
        }

        public static T SetTitleForeColorWith<T>(this T source, Color value) where T : Axis
        {
            source.TitleForeColor = value;
            return source;
        }

        public static T SetTitleAlignmentWith<T>(this T source, StringAlignment value) where T : Axis
        {
            source.TitleAlignment = value;
            return source;
        }

        public static T SetTitleFontWith<T>(this T source, Font value) where T : Axis
        {
            source.TitleFont = value;
            return source;
        }

        public static T SetLineColorWith<T>(this T source, Color value) where T : Axis
        {
            source.LineColor = value;
            return source;
        }

        public static T SetLineWidthWith<T>(this T source, int value) where T : Axis
        {
            source.LineWidth = value;
            return source;
        }

        public static T SetLineDashStyleWith<T>(this T source, ChartDashStyle value) where T : Axis
        {
            source.LineDashStyle = value;
            return source;
        }

        public static T SetMaximumAutoSizeWith<T>(this T source, float value) where T : Axis
        {
            source.MaximumAutoSize = value;
            return source;
        }

        public static T SetToolTipWith<T>(this T source, string value) where T : Axis
        {
            source.ToolTip = value;
            return source;
        }

        /// <summary>
        /// Interval, IntervalOffset and their DateTimeIntervalType counterparts are separate
        /// properties. A chain that sets a numeric interval leaves the interval type untouched
        /// unless SetIntervalTypeWith is also called.
        /// </summary>
        public static T SetIntervalWith<T>(this T source, double value) where T : Axis
        {
            source.Interval = value;
            return source;
        }

        public static T SetIntervalOffsetWith<T>(this T source, double value) where T : Axis
        {
            source.IntervalOffset = value;
            return source;
        }

        public static T SetIntervalTypeWith<T>(this T source, DateTimeIntervalType value) where T : Axis
        {
            source.IntervalType = value;
            return source;
        }

        public static T SetIntervalOffsetTypeWith<T>(this T source, DateTimeIntervalType value) where T : Axis
        {
            source.IntervalOffsetType = value;
            return source;
        }

        public static T SetLabelStyleWith<T>(this T source, LabelStyle value) where T : Axis
        {
            source.LabelStyle = value;
            return source;
        }

        public static T SetIntervalAutoModeWith<T>(this T source, IntervalAutoMode value) where T : Axis
        {
            source.IntervalAutoMode = value;
            return source;
        }

        public static T SetIsReversedWith<T>(this T source, bool value) where T : Axis
        {
            source.IsReversed = value;
            return source;
        }

        public static T SetIsStartedFromZeroWith<T>(this T source, bool value) where T : Axis
        {
            source.IsStartedFromZero = value;
            return source;
        }

        public static T SetIsMarginVisibleWith<T>(this T source, bool value) where T : Axis
        {
            source.IsMarginVisible = value;
            return source;
        }

        /// <summary>
        /// Maximum and Minimum are assigned one at a time. In a chain such as
        /// SetMinimumWith(0).SetMaximumWith(100), the axis holds the new minimum with the old
        /// maximum between the two calls.
        /// </summary>
        public static T SetMaximumWith<T>(this T source, double value) where T : Axis
        {
            source.Maximum = value;
            return source;
        }

        public static T SetMinimumWith<T>(this T source, double value) where T : Axis
        {
            source.Minimum = value;
            return source;
        }

        public static T SetCrossingWith<T>(this T source, double value) where T : Axis
        {
            source.Crossing = value;
            return source;
        }

        public static T SetEnabledWith<T>(this T source, AxisEnabled value) where T : Axis
        {
            source.Enabled = value;
            return source;
        }

        /// <summary>
        /// This method changes only IsLogarithmic and leaves LogarithmBase as it is; the base has
        /// its own setter below.
        /// </summary>
        public static T SetIsLogarithmicWith<T>(this T source, bool value) where T : Axis
        {
            source.IsLogarithmic = value;
            return source;
        }

        public static T SetLogarithmBaseWith<T>(this T source, double value) where T : Axis
        {
            source.LogarithmBase = value;
            return source;
        }

        public static T SetScaleBreakStyleWith<T>(this T source, AxisScaleBreakStyle value) where T : Axis
        {
            source.ScaleBreakStyle = value;
            return source;
        }

        /// <summary>
        /// ScaleView and ScrollBar each take a whole object of their library type, and the
        /// assignment replaces the property value in one step rather than editing fields of the
        /// current one.
        /// </summary>
        public static T SetScaleViewWith<T>(this T source, AxisScaleView value) where T : Axis
        {
            source.ScaleView = value;
            return source;
        }

        public static T SetScrollBarWith<T>(this T source, AxisScrollBar value) where T : Axis
        {
            source.ScrollBar = value;
            return source;
        }
    }
}
