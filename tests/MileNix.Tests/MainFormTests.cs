/*
 * Runs the program's main window and checks its grids, menus and stored parameters together.
 * Private fields of MainForm are read by name through reflection, and user input is simulated by
 * invoking the protected OnKeyPress, OnKeyDown, OnMouseDown and OnItemClicked methods. Message
 * boxes raised while a menu item runs are answered by UiDriver.WhileAnswering, and their texts are
 * compared with the program's message resources. Expected start values come from the model's
 * initial files, read as the program reads them. Start must come before any field access, and
 * Dispose closes the form before the settings files are put back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using C1.Win.C1FlexGrid;
using MileNix.C1Grid;
using MileNix.IO;
using MileNix.Settings;
using MileNix.Windows.Forms;
using Xunit;

namespace MileNix.Tests
{
    /// <summary>
    /// The real MainForm as a user meets it: started for the model of Setting/DeviceType.xml,
    /// edited through its grids, menus and context menu, closed. Each test puts back
    /// Setting/*.xml afterwards. Needs an X display (Xvfb) under Mono.
    /// </summary>
    [Collection("MainForm")]
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Used both for the form's private fields and for the protected On* methods of Control and
        /// ToolStrip.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>PID grid: row of the step P value, column of step PID 1 of CH1.</summary>
        private const int StepP = 2, Pid1 = 2;

        /// <summary>Pattern grid: row of the SV.</summary>
        private const int SvRow = 2;

        /// <summary>
        /// Taken when the test object is built, before a test or the form writes any settings file.
        /// </summary>
        private readonly Action restoreSettings = UiDriver.KeepSettingFiles();
        private MainForm form;

        public void Dispose()
        {
            // form is null if a test failed before Start.
            form?.Dispose();
            restoreSettings();
        }

        /// <summary>Starts the program's main window, for the model written to DeviceType.xml first when given.</summary>
        private MainForm Start(DeviceType? model = null)
        {
            if (model.HasValue)
            {
                // Written before new MainForm, which takes its model from this file as it starts;
                // with no model the file stays as it is.
                XmlFileSerialization.ToXmlFile(new DeviceTypeConfig { Type = model.Value }, new Paths().DeviceTypeFile.FullName, null);
            }
            return form = UiDriver.Show(new MainForm());
        }

        private T Field<T>(string name)
        {
            // A renamed field makes GetField return null, and the call then throws a
            // NullReferenceException.
            return (T)typeof(MainForm).GetField(name, Private).GetValue(form);
        }

        private PatternTabControl Patterns => Field<PatternTabControl>("ProgramPatternTabControl");

        private PIDGrid PidGrid => Field<PIDGrid>("PidGrid");

        /// <summary>The model's initial control and pattern files, read as the program reads them.</summary>
        private static ParameterStore Initial(DeviceType model)
        {
            var store = new ParameterStore();
            var info = model.GetDeviceInfo();
            new ControlReader().ReadWithoutMetaInfo(new Paths().GetInitialFile(info.InitializeControlFileName), store);
            // The initial pattern goes into pattern 1, the pattern the tests open.
            new PatternReader().ReadWithoutMetaInfo(1, new Paths().GetInitialFile(info.InitializePatternFileName), store);
            return store;
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // Calls the protected handler directly, so the control reacts as to a real key or
            // mouse event.
            typeof(Control).GetMethod(method, Private).Invoke(control, new object[] { e });
        }

        /// <summary>Types text into a cell: the first key opens the cell's editor, the rest go into it, and leaving the cell stores it.</summary>
        private static void Type(C1FlexGrid grid, int row, int col, string text)
        {
            grid.Select(row, col);
            text.ToList().ForEach(o => Raise(grid, "OnKeyPress", new KeyPressEventArgs(o)));
            // Ending the edit here makes the grid's edit handlers run before the test reads the
            // cell or the store.
            grid.FinishEditing();
        }

        /// <summary>Pastes text into a cell with Ctrl+V.</summary>
        private static void Paste(C1FlexGrid grid, int row, int col, string text)
        {
            grid.Select(row, col);
            // Goes through the system clipboard, so the test needs clipboard access on its
            // display.
            Clipboard.SetText(text);
            Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.V));
        }

        /// <summary>
        /// Right-clicks a cell (the grid then offers the step menu of that cell) and clicks an item
        /// of that menu, which the menu reports with ItemClicked.
        /// </summary>
        private static void ContextMenu(C1FlexGrid grid, int row, int col, string item)
        {
            var cell = grid.GetCellRect(row, col);
            // The right button goes down two pixels inside the cell, so the grid prepares its
            // context menu for that cell before the item is looked up by name.
            Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0));
            var menu = grid.ContextMenuStrip;
            // ToolStrip.OnItemClicked is protected; invoking it runs the menu's ItemClicked
            // handlers as a real click would.
            typeof(ToolStrip).GetMethod("OnItemClicked", Private).Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items[item]) });
        }

        /// <summary>Clicks an item of the main menu, answering every message box with the result.</summary>
        private List<string> Click(ToolStripItem item, DialogResult result)
        {
            // Returns the texts of the boxes that were answered.
            return UiDriver.WhileAnswering(o => UiDriver.Close(o, result), item.PerformClick);
        }

        private ToolStripItem ModelItem(DeviceType model)
        {
            // Model items carry their DeviceType in Tag; Single throws unless exactly one item has
            // the model.
            return Field<ToolStripMenuItem>("DeviceTypeSelectionMenu").DropDownItems.Cast<ToolStripItem>().Single(o => model.Equals(o.Tag));
        }

        private void OpenPattern1()
        {
            Field<TabControl>("RootTabControl").SelectedIndex = 0;
            Patterns.SelectedIndex = 1;
            UiDriver.Pump();
        }

        [Theory]
        [InlineData(DeviceType.DP1000G)]
        [InlineData(DeviceType.DP2000G)]
        [InlineData(DeviceType.DP3000G)]
        public void TheModelOfDeviceTypeXmlIsStartedWithItsInitialData(DeviceType model)
        {
            // The expected values are read straight from the initial files before the form starts.
            var initial = Initial(model);
            Start(model);

            Assert.Equal(model.GetDisplayText(), Field<ToolStripTextBox>("SelectedDeviceTypeBox").Text);
            Assert.Equal(initial.GetStepP(1, 1), PidGrid[StepP, Pid1]);
            Assert.Equal(initial.GetStepP(1, 1), form.ParameterStore.GetStepP(1, 1));
            var alarms = Field<AlarmGrid>("AlarmGrid");
            // Every alarm column, 1 to 8, must hold a delay that its own range check accepts.
            Assert.All(Enumerable.Range(1, 8), o => Assert.True(alarms.IsWithinRange(new RowColEventArgs(AlarmGrid.RowIndex.Delay, o))));
            OpenPattern1();
            Assert.Equal(initial.GetUsedSteps(1).ToString(), Patterns.Pattern.StepCountTextBox.Text);
        }

        [Fact]
        public void AControlValueInRangeIsKeptAndOneOutOfRangeIsPutBack()
        {
            Start(DeviceType.DP1000G);
            // The value before editing is what an out-of-range entry must put back.
            var initial = form.ParameterStore.GetStepP(1, 1);

            Type(PidGrid, StepP, Pid1, "50");
            Assert.Equal(50f, PidGrid[StepP, Pid1]);
            Assert.Equal(50f, form.ParameterStore.GetStepP(1, 1));

            // 1000 in the next column is rejected, so both the cell and step PID 2 in the store
            // keep their initial value.
            Paste(PidGrid, StepP, Pid1 + 1, "1000");
            Assert.Equal(initial, PidGrid[StepP, Pid1 + 1]);
            Assert.Equal(initial, form.ParameterStore.GetStepP(1, 2));

            // An emptied cell is out of range as well.
            PidGrid.Select(StepP, Pid1);
            Raise(PidGrid, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(50f, PidGrid[StepP, Pid1]);
            // The store, like the grid, keeps the 50 typed before.
            Assert.Equal(50f, form.ParameterStore.GetStepP(1, 1));

            // A list cell keeps an item of its list.
            var alarms = Field<AlarmGrid>("AlarmGrid");
            var kinds = alarms.Rows[AlarmGrid.RowIndex.Kind].DataMap;
            // A key other than the current kind, so the assertion can only pass if the paste
            // changed it; the paste uses the item's display text, not its key.
            var kind = kinds.Keys.Cast<int>().First(o => o != form.ParameterStore.GetAlarmKind(1));
            Paste(alarms, AlarmGrid.RowIndex.Kind, 1, (string)kinds[kind]);
            Assert.Equal(kind, form.ParameterStore.GetAlarmKind(1));
        }

        [Fact]
        public void TheRowsOfTheChosenOutputSettingMethodAreTheEditableOnes()
        {
            Start(DeviceType.DP1000G);
            var grid = Field<OutputGrid>("OutputGrid");
            var store = form.ParameterStore;
            // The limit before editing, expected unchanged after typing into the limit row under
            // the scale method.
            var limit = store.GetStepOutputLimitUpperLimit(1, 1);

            // Under the scale method the scale row takes the 90, while the 90 typed into the limit
            // row does not reach the store.
            Field<ComboBox>("OutputMethodBox").SelectedValue = OutputSettingMethod.Scale;
            Type(grid, OutputGrid.RowIndex.StepMVScaleMax, 2, "90");
            Type(grid, OutputGrid.RowIndex.StepMVLimitHigh, 2, "90");

            Assert.Equal(90f, store.GetStepOutputScaleUpperLimit(1, 1));
            Assert.Equal(limit, store.GetStepOutputLimitUpperLimit(1, 1));

            // After switching to the limit method the same typing reaches the store.
            Field<ComboBox>("OutputMethodBox").SelectedValue = OutputSettingMethod.LimitSetting;
            Type(grid, OutputGrid.RowIndex.StepMVLimitHigh, 2, "90");
            Assert.Equal(90f, store.GetStepOutputLimitUpperLimit(1, 1));
        }

        [Fact]
        public void AnotherModelFromTheModelMenuReloadsItsInitialData()
        {
            Start(DeviceType.DP1000G);
            // The typed 50 must not survive the model change; the store is reloaded from the
            // DP2000G initial data.
            Type(PidGrid, StepP, Pid1, "50");

            // Yes answers the model-change question, the only box expected.
            var shown = Click(ModelItem(DeviceType.DP2000G), DialogResult.Yes);

            Assert.Equal(new[] { Properties.MessageBoxes.DeviceChange }, shown);
            Assert.Equal(DeviceType.DP2000G, form.SelectedDeviceType);
            Assert.Equal(DeviceType.DP2000G.GetDisplayText(), Field<ToolStripTextBox>("SelectedDeviceTypeBox").Text);
            Assert.Equal(Initial(DeviceType.DP2000G).GetStepP(1, 1), form.ParameterStore.GetStepP(1, 1));
            Assert.Equal(form.ParameterStore.GetStepP(1, 1), PidGrid[StepP, Pid1]);
        }

        [Fact]
        public void AnSvTypedAfterTheLastStepAddsAStepAndTheContextMenuInsertsAndDeletesSteps()
        {
            Start(DeviceType.DP1000G);
            OpenPattern1();
            var grid = Patterns.Pattern.PatternFlexGrid;
            var store = form.ParameterStore;
            // Null used steps count as zero.
            var steps = store.GetUsedSteps(1) ?? 0;

            // Step n is shown in column n + 1, so column steps + 2 is the first unused step: with
            // 3 used steps, typing into column 5 creates step 4.
            Type(grid, SvRow, steps + 2, "100");

            Assert.Equal(steps + 1, store.GetUsedSteps(1));
            Assert.Equal(100f, store.GetStepSv(1, steps + 1));
            Assert.Equal((steps + 1).ToString(), Patterns.Pattern.StepCountTextBox.Text);
            var sv = Field<Chart>("PatternChart").Series["SV"].Points;
            // The SV series has one point more than the used steps: after the new step, steps + 2
            // points, the last one at 100.
            Assert.Equal(steps + 2, sv.Count);
            Assert.Equal(100.0, sv.Last().YValues[0]);

            // The spin box holds the cell's value when the second number is typed.
            Type(grid, PatternGrid.RowIndex.PID1, steps + 2, "2");
            // The second typing into the same cell replaces 2 with 3.
            Type(grid, PatternGrid.RowIndex.PID1, steps + 2, "3");
            Assert.Equal((byte)3, store.GetPIDNo1(1, steps + 1));

            // Hour:minute takes step times up to 999:59.
            Field<ComboBox>("TimeDisplaySystemBox").SelectedValue = TimeUnit.HourMinute;
            // Row 4 holds the step time; 20:00 in hour:minute is 20 hours, stored as 72000
            // seconds.
            Type(grid, 4, steps + 2, "20:00");
            Assert.Equal(72000, store.GetStepTime(1, steps + 1));
            // With all 199 steps used there is no next step to prepare.
            store.SetUsedSteps(1, 199);
            Field<ComboBox>("TimeDisplaySystemBox").SelectedValue = TimeUnit.MinuteSecond;
            Assert.Equal("20:00", grid[4, steps + 2]);
            // The real count is put back, so the insert and delete below start from steps + 1.
            store.SetUsedSteps(1, steps + 1);

            grid.Select(SvRow, 1);
            // Insert at the new step pushes it back: the count grows by one and the 100 is now at
            // step steps + 2.
            ContextMenu(grid, SvRow, steps + 2, PatternControl.MenuName.Insert);
            Assert.Equal(steps + 2, store.GetUsedSteps(1));
            Assert.Equal(100f, store.GetStepSv(1, steps + 2));
            Assert.Equal(steps + 3, Field<Chart>("PatternChart").Series["SV"].Points.Count);

            // Delete at the same column removes the inserted step, and the 100 is back at step
            // steps + 1.
            ContextMenu(grid, SvRow, steps + 2, PatternControl.MenuName.Delete);
            Assert.Equal(steps + 1, store.GetUsedSteps(1));
            Assert.Equal(100f, store.GetStepSv(1, steps + 1));
        }

        [Fact]
        public void ClearPutsBackTheInitialControlValuesOnTheControlPageAndThePatternOnThePatternPage()
        {
            Start(DeviceType.DP1000G);
            var initial = form.ParameterStore.GetStepP(1, 1);
            Type(PidGrid, StepP, Pid1, "50");
            // With the control page selected, Clear restores the control values and shows the
            // control-clear message.
            Field<TabControl>("RootTabControl").SelectedIndex = 1;

            var shown = Click(Field<ToolStripMenuItem>("ClearMenu"), DialogResult.OK);

            Assert.Equal(new[] { Properties.MessageBoxes.ControlClear }, shown);
            Assert.Equal(initial, form.ParameterStore.GetStepP(1, 1));
            Assert.Equal(initial, PidGrid[StepP, Pid1]);

            // On the pattern page the same menu puts pattern 1 back to its step count before the
            // extra step was typed.
            OpenPattern1();
            var steps = form.ParameterStore.GetUsedSteps(1);
            Type(Patterns.Pattern.PatternFlexGrid, SvRow, (steps ?? 0) + 2, "100");
            Click(Field<ToolStripMenuItem>("ClearMenu"), DialogResult.OK);
            Assert.Equal(steps, form.ParameterStore.GetUsedSteps(1));
            Assert.Equal(steps.ToString(), Patterns.Pattern.StepCountTextBox.Text);
        }

        [Fact]
        public void ClosingAsksAndWritesTheModelToDeviceTypeXmlEvenWhenTheUserStays()
        {
            Start(DeviceType.DP1000G);
            Click(ModelItem(DeviceType.DP2000GServo), DialogResult.Yes);
            // Deleted after the model change, so the assertion below can only pass if closing
            // writes the file again.
            var file = new Paths().DeviceTypeFile.FullName;
            File.Delete(file);

            // No to the exit question keeps the form open, yet the model is already written.
            var shown = UiDriver.WhileAnswering(o => UiDriver.Close(o, DialogResult.No), form.Close);

            Assert.Equal(new[] { Properties.MessageBoxes.ExitConfirm }, shown);
            Assert.True(form.Visible);
            Assert.Equal(DeviceType.DP2000GServo, XmlFileSerialization.FromXmlFile<DeviceTypeConfig>(null, file, null).Type);

            // Yes lets the form close, leaving it disposed or hidden.
            UiDriver.WhileAnswering(o => UiDriver.Close(o, DialogResult.Yes), form.Close);
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void TheChartShowsTheSvLineAndTheTimeSignalsOfThePattern()
        {
            Start(DeviceType.DP1000G);
            OpenPattern1();
            var grid = Patterns.Pattern.PatternFlexGrid;
            // Steps 1 to 3 get SV 100, 100 and 50 through columns 2 to 4.
            Type(grid, SvRow, 2, "100");
            Type(grid, SvRow, 3, "100");
            Type(grid, SvRow, 4, "50");
            // Set in the store directly, bypassing the grid, so the chart shows them only after it
            // is drawn again.
            form.ParameterStore.SetTSNo(1, 1, 1, 1).SetTSNo(1, 2, 1, 31).SetTSNo(1, 2, 2, 1).SetTSNo(1, 3, 2, 1);
            // Switching to another pattern tab and back makes the chart read pattern 1 again.
            Patterns.SelectedIndex = 2;
            UiDriver.Pump();
            Patterns.SelectedIndex = 1;
            UiDriver.Pump();

            var chart = Field<Chart>("PatternChart");
            // The first SV point is skipped; the others are the typed step SVs.
            Assert.Equal(new[] { 100.0, 100.0, 50.0 }, chart.Series["SV"].Points.Skip(1).Select(o => o.YValues[0]));
            var ts1 = chart.Series["TS1"].Points;
            // A new step takes 31 (off) for every signal from the step defaults: its points are empty.
            Assert.Equal(new[] { false, false, true, true, true, true }, ts1.Select(o => o.IsEmpty));
            // Rounding to six places keeps the first point's 0.500001 apart from 0.5.
            Assert.Equal(new[] { 0.500001, 1.5 }, ts1.Take(2).Select(o => Math.Round(o.XValue, 6)));
            Assert.Equal(new[] { 2.0, 2.0, 2.0, 2.0 }, chart.Series["TS2"].Points.Where(o => !o.IsEmpty).Select(o => o.YValues[0]));
        }

        [Fact]
        public void CopyPatternCopiesTheStepsAfterConfirmation()
        {
            Start(DeviceType.DP1000G);
            OpenPattern1();
            Type(Patterns.Pattern.PatternFlexGrid, SvRow, 2, "100");

            var shown = UiDriver.WhileAnswering(o =>
            {
                // The copy dialog is filled in and confirmed through its own controls, found by
                // name; every other window is answered with OK.
                if (o is PatternCopyDialog)
                {
                    ((NumericUpDown)UiDriver.Controls(o).Single(c => c.Name == "DestBox")).Value = 5;
                    ((Button)UiDriver.Controls(o).Single(c => c.Name == "OkButton")).PerformClick();
                    return true;
                }
                return UiDriver.Close(o, DialogResult.OK);
            }, Field<ToolStripMenuItem>("CopyMenu").PerformClick);

            Assert.Contains(Properties.MessageBoxes.CopyCompleted, shown);
            // Pattern 5 gets pattern 1's single step with SV 100.
            Assert.Equal(1, form.ParameterStore.GetUsedSteps(5));
            Assert.Equal(100f, form.ParameterStore.GetStepSv(5, 1));
        }

        [Fact]
        public void EnglishFromTheLanguageMenuAsksForARestartAndIsKeptInLanguageXml()
        {
            Start(DeviceType.DP1000G);

            // The language change only takes effect after a restart: the program asks for one,
            // writes en to the language file and unchecks the Japanese item.
            var shown = Click(Field<ToolStripMenuItem>("EnglishMenu"), DialogResult.OK);

            Assert.Equal(new[] { Properties.MessageBoxes.RebootRequestByLanguageSelection }, shown);
            Assert.Equal("en", XmlFileSerialization.FromXmlFile<LanguageConfig>(null, new Paths().LanguageFile.FullName, null).CultureName);
            Assert.False(Field<ToolStripMenuItem>("JapaneseMenu").Checked);
        }

        [Fact]
        public void VersionShowsTheProgramNameAndVersion()
        {
            Start(DeviceType.DP1000G);

            var shown = Click(Field<ToolStripMenuItem>("VersionMenu"), DialogResult.OK);

            Assert.Contains(Properties.Application.Name, shown.Single());
            // Version.ToString(3) gives major, minor and build, which must appear in the single
            // box shown.
            Assert.Contains(typeof(MainForm).Assembly.GetName().Version.ToString(3), shown.Single());
        }
    }
}
