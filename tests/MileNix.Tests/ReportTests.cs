/*
 * Tests the workbooks ReportGenerator writes from the shipped templates by opening them with
 * SpreadsheetGear. The constructor sets the UI culture to "en" and Dispose puts it back; xUnit
 * makes a new instance for each test, so every test runs under "en". Generate deletes any earlier
 * output before generating, and TextAt finds a placeholder in the template and reads the report
 * cell at the same sheet index, row and column.
 */
using System;
using System.Globalization;
using System.Linq;
using MileNix.Drawing.Print;
using MileNix.IO;
using MileNix.Settings;
using MileNix.SSG;
using SpreadsheetGear;
using SpreadsheetGear.Charts;
using Xunit;

namespace MileNix.Tests
{
    /// <summary>Reports made by ReportGenerator from the shipped templates (Setting/en), read back through the spreadsheet stand-in.</summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so this holds the culture from
        /// before the switch to "en".
        /// </summary>
        private readonly CultureInfo culture = CultureInfo.CurrentUICulture;

        public ReportTests()
        {
            CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en");
        }

        public void Dispose()
        {
            CultureInfo.CurrentUICulture = culture;
        }

        /// <summary>Makes the report afresh and opens it.</summary>
        private static IWorkbook Generate(ReportID id, ParameterStore store)
        {
            // The SV range -50 to 250 is what the chart test expects on every value axis.
            var generator = new ReportGenerator { ReportID = id, Store = store, Config = new ReportConfig { ChartSvMin = -50, ChartSvMax = 250 } };
            // Deleting first means the workbook opened is the one this call generates.
            generator.Delete();
            return Factory.GetWorkbook(generator.Genarate().FullName);
        }

        /// <summary>The text the report shows where the template has the placeholder.</summary>
        private static string TextAt(IWorkbook report, IWorkbook template, string placeholder)
        {
            for (var i = 0; i < template.Sheets.Count; i++) {
                // FindCells may also return cells that merely contain the placeholder, so only an
                // exact text match is taken.
                var cell = ((IWorksheet)template.Sheets[i]).FindCells(placeholder).FirstOrDefault(o => o.Text == placeholder);
                if (cell != null)
                    return ((IWorksheet)report.Sheets[i]).Cells[cell.Row, cell.Column].Text;
            }
            throw new ArgumentException("Not in the template: " + placeholder);
        }

        [Fact]
        public void TheControlReportHasNoPlaceholderLeftAndShowsTheStoreValues()
        {
            var store = new ParameterStore();
            store.ControlFileInfo.PCSideInfo.SettingName = "Oven A";
            store.SetStepI(1, 3, 120).SetStepD(1, 8, 30);
            var report = Generate(ReportID.Control, store);
            var template = Factory.GetWorkbook(new Paths().GetControlTemplateFile(DeviceType.DP1000G).FullName);
            try {
                // No cell may still contain "@", so every placeholder was replaced.
                Assert.Empty(report.Worksheets.Enumerate().SelectMany(o => o.FindCells("@")).Select(o => o.Text));
                Assert.Equal("Oven A", TextAt(report, template, "@Name"));
                Assert.Equal("120", TextAt(report, template, "@M3SI:1:3"));
                Assert.Equal("30", TextAt(report, template, "@M3SD:1:8"));
            } finally {
                // Closing in finally releases both workbooks even when an assertion fails.
                report.Close();
                template.Close();
            }
        }

        [Fact]
        public void APatternOf25StepsKeepsTwoSheetsAndTheChartsTakeTheConfiguredSvRange()
        {
            var store = new ParameterStore();
            store.SetUsedSteps(5, 25);
            var report = Generate(ReportID.Pattern005, store);
            try {
                Assert.Equal(2, report.Sheets.Count);
                var axes = report.Worksheets.Enumerate().SelectMany(o => o.EnumerateChart()).Select(o => o.Axes[AxisType.Value]).ToList();
                Assert.Equal(2, axes.Count);
                // Each value axis must use the fixed configured bounds rather than automatic
                // scaling.
                Assert.All(axes, o => {
                    Assert.False(o.MaximumScaleIsAuto);
                    Assert.Equal(-50, o.MinimumScale);
                    Assert.Equal(250, o.MaximumScale);
                });
            } finally {
                report.Close();
            }
        }
    }
}
