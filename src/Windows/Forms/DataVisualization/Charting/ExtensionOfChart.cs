/*
 * Keeps a hidden placeholder series and legend, both named "dummy", alongside a chart's real
 * content. AddDummySeries creates them or reuses them and fills the series with two points flagged
 * empty; RemoveDummySeries deletes both. The clear methods empty a collection but put the
 * placeholder back, and the enumerator skips it, so real series can be rebuilt without losing the
 * placeholder.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace MileNix.Windows.Forms.DataVisualization.Charting
{
    public static class ExtensionOfChart
    {
        private const string Dummy = "dummy";

        /// <summary>
        /// Filtering is by name only and deferred, so the collection is read when the result is
        /// enumerated, not when this method returns.
        /// </summary>
        public static IEnumerable<Series> EnumerateSeriesWithoutDummy(this Chart source) => source.Series.Where(o => o.Name != Dummy);

        public static void ClearLegendsWithoutDummy(this Chart source)
        {
            const string dummy = Dummy;
            // The placeholder is looked up before Clear because Clear removes it too; it is then
            // re-added as the only legend.
            var dummyLegend = source.Legends.FindByName(dummy);
            source.Legends.Clear();
            if (dummyLegend != null)
                source.Legends.Add(dummyLegend);
        }

        public static void ClearSeriesWithoutDummy(this Chart source)
        {
            const string dummy = Dummy;
            var dummySeries = source.Series.FindByName(dummy);
            source.Series.Clear();
            if (dummySeries != null)
                source.Series.Add(dummySeries);
        }

        /// <summary>
        /// area indexes ChartAreas by position, defaulting to 0, and the series is bound to that
        /// area's name.
        /// </summary>
        public static void AddDummySeries(this Chart source, double xMin, double xMax, double yMin, double yMax, int area = 0)
        {
            const string dummy = Dummy;

            var l = source.Legends.FindByName(dummy);
            if (l == null)
            {
                l = new Legend(dummy);
                source.Legends.Add(l);
            }
            l.Enabled = false;

            var s = source.Series.FindByName(dummy);
            if (s == null)
            {
                s = new Series(dummy);
                source.Series.Add(s);
            }
            // Clearing first keeps repeated calls at exactly two points instead of accumulating
            // them.
            s.Points.Clear();
            s.ChartType = SeriesChartType.FastPoint;
            s.IsVisibleInLegend = false;
            s.ChartArea = source.ChartAreas[area].Name;
            s.Legend = l.Name;
            s.Points.AddXY(xMin, yMin);
            s.Points.AddXY(xMax, yMax);
            foreach (var p in s.Points)
                p.IsEmpty = true;
        }

        public static void RemoveDummySeries(this Chart source)
        {
            const string dummy = Dummy;
            var legend = source.Legends.FindByName(dummy);
            if (legend != null)
                source.Legends.Remove(legend);

            var series = source.Series.FindByName(dummy);
            if (series != null)
                source.Series.Remove(series);
        }
    }
}
