/*
 * Tests which reports PrintDialog selects and what its Print and Excel buttons produce, reaching
 * the dialog's private fields and handlers through reflection. Dialog builds a dialog over a store
 * with known step counts and sets its check boxes and pattern text, and Reports checks both guards
 * before listing the selection. The button tests click through UiDriver.WhileAnswering, which
 * answers each modal form with OK and returns the texts shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MileNix.Drawing.Print;
using MileNix.IO;
using MileNix.Windows.Forms;
using Xunit;
using PrintDialog = MileNix.Windows.Forms.PrintDialog;

namespace MileNix.Tests
{
    /// <summary>
    /// The report set PrintDialog prints and exports: Print and Excel both act on the set that
    /// EnumerateOutputReport computes from the check boxes and the pattern box (PrintDialog.cs).
    /// Needs an X display (Xvfb) under Mono.
    /// </summary>
    [Collection("MainForm")]
    public class PrintTests
    {
        /// <summary>
        /// The check boxes, text box and handlers used here are private instance members; without
        /// NonPublic, GetField and GetMethod return null and the helpers fail with
        /// NullReferenceException.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Patterns 1, 2, 7 and 200 have steps; pattern 3 has 0 steps; the rest are unset.</summary>
        private static PrintDialog Dialog(bool control, bool patternList, string patterns)
        {
            var store = new ParameterStore();
            // Pattern 3 gets 0 steps so a range naming it can show it is skipped, and pattern 200
            // is the top of the accepted range.
            store.SetUsedSteps(1, 5).SetUsedSteps(2, 19).SetUsedSteps(3, 0).SetUsedSteps(7, 1).SetUsedSteps(200, 199);
            var dialog = new PrintDialog { Store = store };
            Field<CheckBox>(dialog, "ControlCheckBox").Checked = control;
            Field<CheckBox>(dialog, "PatternListCheckBox").Checked = patternList;
            // The pattern box takes part only when this box is checked, and every test here passes
            // a non-null string.
            Field<CheckBox>(dialog, "PatternCheckBox").Checked = patterns != null;
            Field<TextBox>(dialog, "PatternNoBox").Text = patterns ?? string.Empty;
            return dialog;
        }

        private static T Field<T>(PrintDialog dialog, string name)
        {
            // A misspelt name gives a NullReferenceException and a wrong T an
            // InvalidCastException.
            return (T)typeof(PrintDialog).GetField(name, Private).GetValue(dialog);
        }

        private static object Call(PrintDialog dialog, string name, params object[] args)
        {
            // Invoke wraps anything the handler throws in a TargetInvocationException, and args
            // must match the method's parameters.
            return typeof(PrintDialog).GetMethod(name, Private).Invoke(dialog, args);
        }

        private static List<ReportID> Reports(PrintDialog dialog)
        {
            // Both guards are asserted first, so an empty list cannot come from a selection the
            // dialog would have refused.
            Assert.True((bool)Call(dialog, "IsReportSelection"));
            Assert.True((bool)Call(dialog, "ValidPatternNoBox"));
            return ((IEnumerable<ReportID>)Call(dialog, "EnumerateOutputReport")).ToList();
        }

        [Fact]
        public void ControlTheListAndARangeGiveThoseReportsAndAPatternWithoutStepsIsSkipped()
        {
            using (var dialog = Dialog(true, true, "1-3,7"))
            {
                // "1-3,7" names 1, 2, 3 and 7; 3 is dropped for having 0 steps, and Control and
                // PatternList come before the patterns.
                Assert.Equal(new[] { "Control", "PatternList", "Pattern001", "Pattern002", "Pattern007" }, Reports(dialog).Select(o => o.ToString()));
            }
        }

        [Fact]
        public void AnEmptyPatternBoxMeansEveryPatternWithSteps()
        {
            using (var dialog = Dialog(false, false, ""))
            {
                // With the box empty, every pattern given steps is listed, in ascending order, as
                // the cast to int shows.
                Assert.Equal(new[] { 1, 2, 7, 200 }, Reports(dialog).Select(o => (int)o));
            }
        }

        /// <summary>
        /// Traces: 0 and 250 fall outside; 199 has no steps and 201 to 205 are out of range;
        /// spaces, repeats and a number too big for int are tolerated and the result is sorted; an
        /// empty item between commas is ignored.
        /// </summary>
        [Theory]
        [InlineData("0,7,250", new[] { 7 })]
        [InlineData("199-205", new[] { 200 })]
        [InlineData("7, 2 ,1-2,99999999999", new[] { 1, 2, 7 })]
        [InlineData("7, ,1", new[] { 1, 7 })]
        public void NumbersOutside1To200AreDropped(string patterns, int[] expected)
        {
            using (var dialog = Dialog(false, false, patterns))
            {
                Assert.Equal(expected, Reports(dialog).Select(o => (int)o));
            }
        }

        /// <summary>
        /// A descending range, an open range and a non-number all make the box invalid.
        /// </summary>
        [Theory]
        [InlineData("5-2")]
        [InlineData("1-")]
        [InlineData("a")]
        public void AnInvalidSpecificationIsRejected(string patterns)
        {
            using (var dialog = Dialog(false, false, patterns))
            {
                Assert.False((bool)Call(dialog, "ValidPatternNoBox"));
            }
        }

        /// <summary>Clicks Print; the message box it shows is answered (UiDriver).</summary>
        [Fact]
        public void ARangeWithNoUsedPatternGivesItsMessageAndPrintsNothing()
        {
            // Pattern 3 has 0 steps and 4 to 6 are unset, so the range selects nothing.
            using (var dialog = Dialog(false, false, "3-6"))
            {
                Assert.Empty(Reports(dialog));
                var shown = UiDriver.WhileAnswering(
                    box => UiDriver.Close(box, DialogResult.OK),
                    () => Call(dialog, "PrintButton_Click", dialog, EventArgs.Empty));

                // Exactly one message box opens, and it is the one for patterns not in use.
                Assert.Equal(new[] { Properties.MessageBoxes.NotUsedPattern }, shown);
            }
        }

        /// <summary>
        /// Print sends Control, 1, 2 and 7 to the default printer (the CUPS queue of README.md)
        /// and the pattern list after them; Excel writes the same reports and the list into the
        /// folder. The reports come from the templates in Setting/en.
        /// </summary>
        [Fact]
        public void PrintAndExcelOutputTheChosenReports()
        {
            var culture = CultureInfo.CurrentUICulture;
            // The culture is switched so the templates come from Setting/en; the finally block
            // restores it.
            CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en");
            // A Guid in "N" form makes the folder name unique per run, so earlier exports cannot
            // change the file list checked below.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "MileNixExport" + Guid.NewGuid().ToString("N")));
            try
            {
                // As File -> Print does before it opens the dialog.
                var temp = new Paths().ReportTempFolder;
                temp.Create();
                temp.EnumerateFiles().ToList().ForEach(o => o.Delete());
                // Showing and pumping runs Load, which the preview tabs used below depend on.
                using (var dialog = UiDriver.Show(Dialog(true, true, "1-3,7")))
                {
                    var tabs = Field<ReportPreviewTabControl>(dialog, "PreviewTabControl");
                    var printed = new List<string>();
                    foreach (var id in new[] { 0, 1, 2, 3, 7 })
                    {
                        // The previews print through their own controller; printing uses the standard one.
                        ((ReportGenerator)tabs.TabPages[id].Tag).GetDocument().BeginPrint += (s, e) =>
                            {
                                // BeginPrint also fires when a preview renders; only the standard
                                // controller marks real printing.
                                if (((PrintDocument)s).PrintController is StandardPrintController)
                                {
                                    printed.Add(((PrintDocument)s).DocumentName);
                                }
                            };
                    }

                    var shown = UiDriver.WhileAnswering(box => UiDriver.Close(box, DialogResult.OK), () => Call(dialog, "PrintButton_Click", dialog, EventArgs.Empty));
                    Assert.Equal(new[] { Properties.MessageBoxes.Printed }, shown);
                    Assert.Equal(new[] { "Control", "Pattern001", "Pattern002", "Pattern007" }, printed);

                    Field<FolderBrowserDialog>(dialog, "FolderBrowserDialog").SelectedPath = folder.FullName;
                    shown = UiDriver.WhileAnswering(box => UiDriver.Close(box, DialogResult.OK), () => Call(dialog, "ExcelButton_Click", dialog, EventArgs.Empty));
                    // Last is used because the folder browser, also answered with OK, may show
                    // before the final message.
                    Assert.Equal(Properties.MessageBoxes.Exported, shown.Last());
                    // GetFiles gives no set order, so names are sorted ordinally before comparing.
                    Assert.Equal(new[] { "Control.xlsx", "Pattern001.xlsx", "Pattern002.xlsx", "Pattern007.xlsx", "PatternList.xlsx" },
                                 folder.GetFiles().Select(o => o.Name).OrderBy(o => o, StringComparer.Ordinal));
                }
            }
            finally
            {
                CultureInfo.CurrentUICulture = culture;
                // Recursive delete removes the exported workbooks along with the folder.
                folder.Delete(true);
            }
        }
    }
}
