/*
 * Fluent setters for series-level chart settings such as data binding, value types, axes, chart
 * type and target area. Each method assigns one property and returns the series typed as T.
 * Because Series derives from DataPointCustomProperties, a chain can mix these with the data-point
 * setters.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace MileNix.Windows.Forms.DataVisualization.Charting
{
	public static class ExtensionOfSeries
	{
		/// <summary>
		/// XValueMember and YValueMembers name the data-source fields used when the chart is
		/// data-bound.
		/// </summary>
		public static T SetXValueMemberWith<T>(this T source, string value) where T : Series
		{
			source.XValueMember = value;
			return source;
		}

		/// <summary>
		/// Several Y fields go in one comma-separated string, such as "Low,High", and their number
		/// should match YValuesPerPoint.
		/// </summary>
		public static T SetYValueMembersWith<T>(this T source, string value) where T : Series
		{
			source.YValueMembers = value;
			return source;
		}

		public static T SetLegendWith<T>(this T source, string value) where T : Series
		{
			source.Legend = value;
			return source;
		}



		public static T SetXValueTypeWith<T>(this T source, ChartValueType value) where T : Series
		{
			source.XValueType = value;
			return source;
		}



		/// <summary>
		/// When the series is indexed, points are placed by their order (1, 2, 3...) and their X
		/// values are not used for positioning.
		/// </summary>
		public static T SetIsXValueIndexedWith<T>(this T source, bool value) where T : Series
		{
			source.IsXValueIndexed = value;
			return source;
		}



		public static T SetYValueTypeWith<T>(this T source, ChartValueType value) where T : Series
		{
			source.YValueType = value;
			return source;
		}



		/// <summary>
		/// Chart types that need several values per point expect this count, such as 2 for a range
		/// chart or 4 for a stock chart.
		/// </summary>
		public static T SetYValuesPerPointWith<T>(this T source, int value) where T : Series
		{
			source.YValuesPerPoint = value;
			return source;
		}



		public static T SetEmptyPointStyleWith<T>(this T source, DataPointCustomProperties value) where T : Series
		{
			source.EmptyPointStyle = value;
			return source;
		}



		public static T SetPaletteWith<T>(this T source, ChartColorPalette value) where T : Series
		{
			source.Palette = value;
			return source;
		}



		public static T SetMarkerStepWith<T>(this T source, int value) where T : Series
		{
			source.MarkerStep = value;
			return source;
		}


		public static T SetShadowOffsetWith<T>(this T source, int value) where T : Series
		{
			source.ShadowOffset = value;
			return source;
		}


		public static T SetShadowColorWith<T>(this T source, Color value) where T : Series
		{
			source.ShadowColor = value;
			return source;
		}


		public static T SetXAxisTypeWith<T>(this T source, AxisType value) where T : Series
		{
			source.XAxisType = value;
			return source;
		}


		public static T SetYAxisTypeWith<T>(this T source, AxisType value) where T : Series
		{
			source.YAxisType = value;
			return source;
		}


		public static T SetEnabledWith<T>(this T source, bool value) where T : Series
		{
			source.Enabled = value;
			return source;
		}


		public static T SetChartTypeWith<T>(this T source, SeriesChartType value) where T : Series
		{
			source.ChartType = value;
			return source;
		}


		/// <summary>
		/// ChartTypeName sets the same type by name, so whichever of this and SetChartTypeWith runs
		/// last decides the series type.
		/// </summary>
		public static T SetChartTypeNameWith<T>(this T source, string value) where T : Series
		{
			source.ChartTypeName = value;
			return source;
		}


		/// <summary>
		/// ChartArea and Legend are names looked up in the chart's collections, not objects.
		/// </summary>
		public static T SetChartAreaWith<T>(this T source, string value) where T : Series
		{
			source.ChartArea = value;
			return source;
		}


		public static T SetSmartLabelStyleWith<T>(this T source, SmartLabelStyle value) where T : Series
		{
			source.SmartLabelStyle = value;
			return source;
		}
	}
}
