/*
 * Small helpers on a single DataPoint: they set X and one Y value fluently, overwrite the first Y
 * of empty points, and test for null or empty.
 */
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace MileNix.Windows.Forms.DataVisualization.Charting
{
    public static class ExtensionOfDataPoint
    {
        public static DataPoint SetValueXYWith(this DataPoint source, double xValue, double yValue)
        {
            source.XValue = xValue;
            // YValues is replaced by a new single-element array, so any extra Y values the point
            // had are dropped.
            source.YValues = yValue.ToEnumerable().ToArray();
            return source;
        }

        /// <summary>
        /// 空点の場合、空点として扱う値をYにセットする
        /// </summary>
        public static void ApplyEmptyPointValue(this DataPoint source)
        {
            if (source.IsEmpty == false)
                return;

            source.YValues[0] = 10000000;
        }

        public static bool IsNullOrEmpty(this DataPoint source)
        {
            if (source is null)
                return true;

            if (source.IsEmpty)
                return true;

            return false;
        }
    }
}
