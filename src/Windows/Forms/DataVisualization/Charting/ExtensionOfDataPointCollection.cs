/*
 * Searches, averages and trims a chart point collection by X value. Each double X is converted to
 * decimal before it is compared with the decimal arguments.
 */
using System;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace MileNix.Windows.Forms.DataVisualization.Charting
{
    public static class ExtensionOfDataPointCollection
    {
        public static int FindXFloorIndex(this DataPointCollection source, decimal xValue)
        {
            if (!source.Any())
                return -1;

            // Takes the last point in collection order with X ≤ xValue, which is the floor only if
            // X ascends. For example, X values 1, 3, 5 with xValue 4 give index 1. With xValue 0
            // no point matches, and IndexOf(null) gives -1.
            var dp = source.LastOrDefault(o => (decimal)o.XValue <= xValue);
            return source.IndexOf(dp);
        }

        public static int FindXCeilingIndex(this DataPointCollection source, decimal xValue)
        {
            if (!source.Any())
                return -1;

            var dp = source.FirstOrDefault(o => (decimal)o.XValue >= xValue);
            return source.IndexOf(dp);
        }

        /// <summary>
        /// Y値の平均を求める
        /// </summary>
        /// <param name="xMin">X開始値</param>
        /// <param name="xMax">X終了値</param>
        public static double AverageYByXSpan(this DataPointCollection source, decimal xMin, decimal xMax)
        {
            var count = 0;
            var allYValue = 0.0;

            // Both bounds are inclusive and empty points are skipped. For example, points (1,10),
            // (2,20), (3,30) over the span 2..3 average to 25. A span holding no point yields NaN.
            for (var s = 0; s < source.Count; s++)
            {
                var p = source[s];
                if (p.IsEmpty)
                    continue;

                var x = (decimal)p.XValue;
                if (x < xMin || x > xMax)
                    continue;
                allYValue += p.YValues[0];
                count++;
            }

            if (count == 0)
                return double.NaN;
            else
                return allYValue / count;
        }

        public static void RemoveFromFirst(this DataPointCollection source, Predicate<DataPoint> condition)
        {
            if (!source.Any())
                return;

            // Removal stops at the first point that fails the condition, so only a leading run is
            // removed.
            while (source.Any() && condition(source[0]))
            {
                source.RemoveAt(0);
            }
        }
    }
}
