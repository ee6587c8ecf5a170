using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MileNix.Drawing.Print;
using Xunit;
using PrintDialog = MileNix.Windows.Forms.PrintDialog;

namespace MileNix.Tests
{
    /// <summary>
    /// The report set PrintDialog prints and exports: Print and Excel both act on the set that
    /// EnumerateOutputReport computes from the check boxes and the pattern box (PrintDialog.cs).
    /// Needs an X display (Xvfb) under Mono.
    /// </summary>
    public class PrintTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Patterns 1, 2, 7 and 200 have steps; pattern 3 has 0 steps; the rest are unset.</summary>
        private static PrintDialog Dialog(bool control, bool patternList, string patterns)
        {
            var store = new ParameterStore();
            store.SetUsedSteps(1, 5).SetUsedSteps(2, 19).SetUsedSteps(3, 0).SetUsedSteps(7, 1).SetUsedSteps(200, 199);
            var dialog = new PrintDialog { Store = store };
            Field<CheckBox>(dialog, "ControlCheckBox").Checked = control;
            Field<CheckBox>(dialog, "PatternListCheckBox").Checked = patternList;
            Field<CheckBox>(dialog, "PatternCheckBox").Checked = patterns != null;
            Field<TextBox>(dialog, "PatternNoBox").Text = patterns ?? string.Empty;
            return dialog;
        }

        private static T Field<T>(PrintDialog dialog, string name)
        {
            return (T)typeof(PrintDialog).GetField(name, Private).GetValue(dialog);
        }

        private static object Call(PrintDialog dialog, string name, params object[] args)
        {
            return typeof(PrintDialog).GetMethod(name, Private).Invoke(dialog, args);
        }

        private static List<ReportID> Reports(PrintDialog dialog)
        {
            Assert.True((bool)Call(dialog, "IsReportSelection"));
            Assert.True((bool)Call(dialog, "ValidPatternNoBox"));
            return ((IEnumerable<ReportID>)Call(dialog, "EnumerateOutputReport")).ToList();
        }

        [Fact]
        public void ControlTheListAndARangeGiveThoseReportsAndAPatternWithoutStepsIsSkipped()
        {
            using (var dialog = Dialog(true, true, "1-3,7"))
            {
                Assert.Equal(new[] { "Control", "PatternList", "Pattern001", "Pattern002", "Pattern007" }, Reports(dialog).Select(o => o.ToString()));
            }
        }

        [Fact]
        public void AnEmptyPatternBoxMeansEveryPatternWithSteps()
        {
            using (var dialog = Dialog(false, false, ""))
            {
                Assert.Equal(new[] { 1, 2, 7, 200 }, Reports(dialog).Select(o => (int)o));
            }
        }

        [Theory]
        [InlineData("0,7,250", new[] { 7 })]
        [InlineData("199-205", new[] { 200 })]
        [InlineData("7, 2 ,1-2,99999999999", new[] { 1, 2, 7 })]
        public void NumbersOutside1To200AreDropped(string patterns, int[] expected)
        {
            using (var dialog = Dialog(false, false, patterns))
            {
                Assert.Equal(expected, Reports(dialog).Select(o => (int)o));
            }
        }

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

        /// <summary>
        /// Clicks Print: a timer closes the message box the dialog shows and keeps its text (Mono's
        /// message box keeps it in the field msgbox_text).
        /// </summary>
        [Fact]
        public void ARangeWithNoUsedPatternGivesItsMessageAndPrintsNothing()
        {
            using (var dialog = Dialog(false, false, "3-6"))
            using (var timer = new Timer { Interval = 200 })
            {
                Assert.Empty(Reports(dialog));
                var shown = new List<string>();
                timer.Tick += (s, e) =>
                    {
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(o => o != dialog).ToList())
                        {
                            shown.Add(box.GetType().GetField("msgbox_text", Private)?.GetValue(box) as string ?? box.Text);
                            box.Close();
                        }
                    };
                timer.Start();
                Call(dialog, "PrintButton_Click", dialog, EventArgs.Empty);
                timer.Stop();

                Assert.Equal(new[] { Properties.MessageBoxes.NotUsedPattern }, shown);
            }
        }
    }
}
