/*
 * Fluent setters for the appearance, label, marker, tooltip and legend properties of a chart data
 * point or series. Each method assigns one property and returns the same object typed as the
 * caller's T, so a chain started on a Series or a DataPoint keeps that type and can continue with
 * type-specific calls. Nothing is validated here: a null source throws NullReferenceException at
 * the assignment, and any range check belongs to the property setter itself. Calls apply in order,
 * so a later setter for the same property overwrites an earlier one.
 */
using System.Drawing;

using System.Windows.Forms.DataVisualization.Charting;

namespace MileNix.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// ExtensionOfDataPointCustomProperties
	/// </summary>
	public static class ExtensionOfDataPointCustomProperties
	{
		/// <summary>
		/// The label may contain chart keywords such as #VALY, which the chart expands when
		/// drawing.
		/// </summary>
		public static T SetLabelWith<T>(this T source, string value) where T : DataPointCustomProperties
		{
			source.Label = value;
			return source;
		}

		/// <summary>
		/// AxisLabel is the text shown on the X axis for this point, not on the point itself.
		/// </summary>
		public static T SetAxisLabelWith<T>(this T source, string value) where T : DataPointCustomProperties
		{
			source.AxisLabel = value;
			return source;
		}


		/// <summary>
		/// LabelFormat is a .NET format string applied to the shown value, so "N2" shows 1234.5 as
		/// 1,234.50 under an English culture.
		/// </summary>
		public static T SetLabelFormatWith<T>(this T source, string value) where T : DataPointCustomProperties
		{
			source.LabelFormat = value;
			return source;
		}


		/// <summary>
		/// When this is turned on, each point's Y value is shown as its label.
		/// </summary>
		public static T SetIsValueShownAsLabelWith<T>(this T source, bool value) where T : DataPointCustomProperties
		{
			source.IsValueShownAsLabel = value;
			return source;
		}


		public static T SetColorWith<T>(this T source, Color value) where T : DataPointCustomProperties
		{
			source.Color = value;
			return source;
		}


		public static T SetBorderColorWith<T>(this T source, Color value) where T : DataPointCustomProperties
		{
			source.BorderColor = value;
			return source;
		}


		public static T SetBorderDashStyleWith<T>(this T source, ChartDashStyle value) where T : DataPointCustomProperties
		{
			source.BorderDashStyle = value;
			return source;
		}


		public static T SetBorderWidthWith<T>(this T source, int value) where T : DataPointCustomProperties
		{
			source.BorderWidth = value;
			return source;
		}


		/// <summary>
		/// BackImage takes an image location as a string, which the chart resolves when drawing,
		/// not an Image object.
		/// </summary>
		public static T SetBackImageWith<T>(this T source, string value) where T : DataPointCustomProperties
		{
			source.BackImage = value;
			return source;
		}


		public static T SetBackImageWrapModeWith<T>(this T source, ChartImageWrapMode value) where T : DataPointCustomProperties
		{
			source.BackImageWrapMode = value;
			return source;
		}


		public static T SetBackImageTransparentColorWith<T>(this T source, Color value) where T : DataPointCustomProperties
		{
			source.BackImageTransparentColor = value;
			return source;
		}


		public static T SetBackImageAlignmentWith<T>(this T source, ChartImageAlignmentStyle value) where T : DataPointCustomProperties
		{
			source.BackImageAlignment = value;
			return source;
		}


		/// <summary>
		/// A gradient blends Color with the secondary color set through SetBackSecondaryColorWith,
		/// so the two are usually set together.
		/// </summary>
		public static T SetBackGradientStyleWith<T>(this T source, GradientStyle value) where T : DataPointCustomProperties
		{
			source.BackGradientStyle = value;
			return source;
		}


		public static T SetBackSecondaryColorWith<T>(this T source, Color value) where T : DataPointCustomProperties
		{
			source.BackSecondaryColor = value;
			return source;
		}


		/// <summary>
		/// A hatch pattern is drawn with Color and the secondary color as its two tones.
		/// </summary>
		public static T SetBackHatchStyleWith<T>(this T source, ChartHatchStyle value) where T : DataPointCustomProperties
		{
			source.BackHatchStyle = value;
			return source;
		}


		public static T SetFontWith<T>(this T source, Font value) where T : DataPointCustomProperties
		{
			source.Font = value;
			return source;
		}


		public static T SetLabelForeColorWith<T>(this T source, Color value) where T : DataPointCustomProperties
		{
			source.LabelForeColor = value;
			return source;
		}


		public static T SetLabelAngleWith<T>(this T source, int value) where T : DataPointCustomProperties
		{
			source.LabelAngle = value;
			return source;
		}


		public static T SetMarkerStyleWith<T>(this T source, MarkerStyle value) where T : DataPointCustomProperties
		{
			source.MarkerStyle = value;
			return source;
		}


		/// <summary>
		/// MarkerSize is in pixels.
		/// </summary>
		public static T SetMarkerSizeWith<T>(this T source, int value) where T : DataPointCustomProperties
		{
			source.MarkerSize = value;
			return source;
		}


		public static T SetMarkerImageWith<T>(this T source, string value) where T : DataPointCustomProperties
		{
			source.MarkerImage = value;
			return source;
		}


		public static T SetMarkerImageTransparentColorWith<T>(this T source, Color value) where T : DataPointCustomProperties
		{
			source.MarkerImageTransparentColor = value;
			return source;
		}


		public static T SetMarkerColorWith<T>(this T source, Color value) where T : DataPointCustomProperties
		{
			source.MarkerColor = value;
			return source;
		}


		public static T SetMarkerBorderColorWith<T>(this T source, Color value) where T : DataPointCustomProperties
		{
			source.MarkerBorderColor = value;
			return source;
		}


		public static T SetMarkerBorderWidthWith<T>(this T source, int value) where T : DataPointCustomProperties
		{
			source.MarkerBorderWidth = value;
			return source;
		}


		/// <summary>
		/// CustomPropertiesExtended takes a CustomProperties object, while SetCustomPropertiesWith
		/// takes the same settings as a comma-separated Name=Value string.
		/// </summary>
		public static T SetCustomPropertiesExtendedWith<T>(this T source, CustomProperties value) where T : DataPointCustomProperties
		{
			source.CustomPropertiesExtended = value;
			return source;
		}


		/// <summary>
		/// The string holds comma-separated Name=Value pairs, such as "DrawingStyle=Cylinder" for
		/// column charts.
		/// </summary>
		public static T SetCustomPropertiesWith<T>(this T source, string value) where T : DataPointCustomProperties
		{
			source.CustomProperties = value;
			return source;
		}


		/// <summary>
		/// Tooltips accept the same keywords as labels, such as #VALY.
		/// </summary>
		public static T SetToolTipWith<T>(this T source, string value) where T : DataPointCustomProperties
		{
			source.ToolTip = value;
			return source;
		}


		/// <summary>
		/// Hiding the point or series from the legend does not hide it in the plot.
		/// </summary>
		public static T SetIsVisibleInLegendWith<T>(this T source, bool value) where T : DataPointCustomProperties
		{
			source.IsVisibleInLegend = value;
			return source;
		}


		public static T SetLegendTextWith<T>(this T source, string value) where T : DataPointCustomProperties
		{
			source.LegendText = value;
			return source;
		}


		public static T SetLegendToolTipWith<T>(this T source, string value) where T : DataPointCustomProperties
		{
			source.LegendToolTip = value;
			return source;
		}


		public static T SetLabelBackColorWith<T>(this T source, Color value) where T : DataPointCustomProperties
		{
			source.LabelBackColor = value;
			return source;
		}


		public static T SetLabelBorderColorWith<T>(this T source, Color value) where T : DataPointCustomProperties
		{
			source.LabelBorderColor = value;
			return source;
		}


		public static T SetLabelBorderDashStyleWith<T>(this T source, ChartDashStyle value) where T : DataPointCustomProperties
		{
			source.LabelBorderDashStyle = value;
			return source;
		}


		/// <summary>
		/// Widths here and in SetBorderWidthWith are in pixels.
		/// </summary>
		public static T SetLabelBorderWidthWith<T>(this T source, int value) where T : DataPointCustomProperties
		{
			source.LabelBorderWidth = value;
			return source;
		}


		public static T SetLabelToolTipWith<T>(this T source, string value) where T : DataPointCustomProperties
		{
			source.LabelToolTip = value;
			return source;
		}


	}
}
