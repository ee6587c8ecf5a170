using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace MileNix.Tests
{
    /// <summary>The chart stand-in as the pattern chart (MainForm.4.cs DispChartData) uses it.</summary>
    public class ChartTests
    {
        [Fact]
        public void PointsKeepTheirValuesAfterDisposeAndANullSvIsAnEmptyPoint()
        {
            var series = new Series("TS1");
            using (var on = new DataPoint())
            {
                on.SetValueXY(1.5 - 0.999999, 1);
                series.Points.Add(on);
            }
            series.Points.AddXY(0.5, (float?)null);

            Assert.Equal(0.500001, series.Points[0].XValue, 6);
            Assert.Equal(1.0, series.Points[0].YValues[0]);
            Assert.False(series.Points[0].IsEmpty);
            Assert.True(series.Points[1].IsEmpty);
        }

        /// <summary>Needs an X display (Xvfb) under Mono.</summary>
        [Fact]
        public void AnEmptyPointBreaksTheLineAndANaNAxisTakesItsRangeFromTheData()
        {
            using (var chart = new Chart { Size = new Size(400, 300), BackColor = Color.White })
            using (var bitmap = new Bitmap(400, 300))
            {
                chart.ChartAreas.Add(new ChartArea());
                chart.ChartAreas[0].AxisX.Minimum = 0.5;
                chart.ChartAreas[0].AxisX.Maximum = 5.5;
                chart.ChartAreas[0].AxisY.IsStartedFromZero = false;
                var series = new Series("SV") { ChartType = SeriesChartType.Line, Color = Color.Blue, BorderWidth = 3 };
                chart.Series.Add(series);
                // Far outside any fixed default range: seen only if the Y range comes from the data.
                series.Points.AddXY(1.0, 1000.0);
                series.Points.AddXY(2.0, 1000.0);
                series.Points.AddXY(3.0, (float?)null);
                series.Points.AddXY(4.0, 1000.0);
                series.Points.AddXY(5.0, 1000.0);
                chart.DrawToBitmap(bitmap, new Rectangle(0, 0, 400, 300));

                bool IsBlue(int x, int y) { var c = bitmap.GetPixel(x, y); return c.B > 200 && c.R < 80 && c.G < 80; }
                var row = Enumerable.Range(0, 300).OrderByDescending(y => Enumerable.Range(0, 400).Count(x => IsBlue(x, y))).First();
                var blue = Enumerable.Range(0, 400).Where(x => IsBlue(x, row)).ToList();
                Assert.NotEmpty(blue);
                // X = 1 .. 5 spans the blue columns; X = 2.5 .. 3.5 (the gap around the empty point) has none.
                int Column(double xValue) => blue.First() + (int)((blue.Last() - blue.First()) * (xValue - 1) / 4);
                Assert.DoesNotContain(blue, x => x > Column(2.5) && x < Column(3.5));
                Assert.Contains(blue, x => x < Column(2.0));
                Assert.Contains(blue, x => x > Column(4.0));
            }
        }
    }
}
