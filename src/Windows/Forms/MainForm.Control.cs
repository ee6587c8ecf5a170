/*
 * Sets up the main form's controls and loads control-parameter data into them. SetupControl lays
 * out the grids and fills the device-independent drop-down lists. SetupPattern builds the
 * program-pattern tabs and the pattern chart. SetStyle registers named cell styles, and
 * AssignEvents and ReleaseEvents add and remove one matching set of event handlers. SetStyle,
 * AssignEvents and ReleaseEvents all reach the pattern grid through
 * ProgramPatternTabControl.Pattern, so that object must exist before they run. DispIniControlData
 * reads an initial control file into ParameterStore and hands off to DispControlData, which
 * redraws the form from that store.
 */
namespace MileNix.Windows.Forms
{
    using C1.Win.C1FlexGrid;
    using MileNix.C1Grid;
    using MileNix.IO;
    using MileNix.Linq;
    using MileNix.Properties;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    partial class MainForm
    {
        /// <summary>
        /// Prepares every parameter grid and the fixed-content inputs; it does not touch
        /// ParameterStore, so it can run before any data is loaded.
        /// </summary>
        private void SetupControl()
        {
            this.OperatingConditionGrid.SetupRowCol();

            this.CHSwitchGrid.SetupRowCol();
            this.PidGrid.SetupRowCol();
            this.ATGrid.SetupRowCol();
            this.AlarmGrid.SetupRowCol();
            this.OutputGrid.SetupRowCol();
            this.CtrlErrPulseGrid.SetupRowCol();

            this.HCCascadeGrid.SetupRowCol();
            this.InputGrid.SetupRowCol();
            this.SettingOutputGrid.SetupRowCol();
            this.SensorGrid.SetupRowCol();
            this.LinearizeGrid.SetupRowCol();

            this.TimeSignalGrid.SetupRowCol();
            this.CompensationGrid.SetupRowCol();
            this.MassFlowGrid.SetupRowCol();

            this.TransmissionGrid.SetupRowCol();
            this.DIGrid.SetupRowCol();
            this.DOGrid.SetupRowCol();

            // GapBox accepts values from -100.0 to 100.0, shown with one decimal place; the M
            // suffix makes these decimal literals.
            this.GapBox.Maximum = 100.0M;
            this.GapBox.Minimum = -100.0M;
            this.GapBox.DecimalPlaces = 1;

            // These three lists do not depend on the selected device, so they are built once here,
            // unlike FastBox, which DispControlData rebuilds for each SelectedDeviceType.
            new DriveSelectionDropDownList().BuildWith()
                .Attach(this.DriveSelectBox);

            new OutputSettingMethodDropDownList().BuildWith()
                .Attach(this.OutputMethodBox);

            new TimeUnitDropDownList().BuildWith()
                .Attach(this.TimeDisplaySystemBox);
        }

        /// <summary>
        /// Builds the pattern tab pages first and then configures the chart that sits beside them.
        /// </summary>
        private void SetupPattern()
        {
            this.ProgramPatternTabControl.BuildTabPages();

            this.SetupChart();
        }

        private void SetupChart()
        {
            // Clears any existing titles and adds one empty one, leaving a single placeholder
            // title whose text starts blank.
            this.PatternChart.Titles.Clear();
            this.PatternChart.Titles.Add(string.Empty);

            // Indexing ChartAreas[0] assumes the chart already has at least one chart area; with
            // none this throws.
            this.PatternChart.ChartAreas[0].AxisX.Title = MileNix.Properties.PatternChart.AxisXTitle;
            this.PatternChart.ChartAreas[0].AxisY.Title = MileNix.Properties.PatternChart.AxisYTitle;

            // Clearing first means repeated setup ends with the same set of series and keeps
            // series names unique. That set is one "SV" series on the primary Y axis and the 28 TS
            // series on the secondary axis.
            this.PatternChart.Series.Clear();
            {
                var series = new Series("SV");
                series.LegendText = MileNix.Properties.PatternChart.SvLegendText;
                series.ChartType = SeriesChartType.Line;
                series.Color = Color.Blue;
                series.YAxisType = AxisType.Primary;

                this.PatternChart.Series.Add(series);
            }

            // Range(1, 28) yields 1 through 28, giving series named TS1 to TS28 that share one
            // legend text, colour and secondary axis.
            Enumerable.Range(1, 28).ForEach(i =>
            {
                var series = new Series("TS" + i);
                series.LegendText = MileNix.Properties.PatternChart.TsLegendText;
                series.ChartType = SeriesChartType.Line;
                series.Color = Color.Fuchsia;
                series.YAxisType = AxisType.Secondary;
                // Only TS1 appears in the legend, so the 28 series show as a single legend entry
                // instead of 28 identical ones.
                if (i == 1)
                {
                    series.IsVisibleInLegend = true;
                }
                else
                {
                    series.IsVisibleInLegend = false;
                }

                this.PatternChart.Series.Add(series);
            });

            // Replaces any existing legends with one docked at the bottom. Its opaque background
            // colour is built from red 0xFF, green 0xFF and blue 0xC0.
            this.PatternChart.Legends.Clear();
            {
                var legend = new Legend();
                legend.BackColor = Color.FromArgb(0xFF, 0xFF, 0xC0);
                legend.Docking = Docking.Bottom;

                this.PatternChart.Legends.Add(legend);
            }
        }

        /// <summary>
        /// Registers named cell styles on the grids. Styles are looked up by these strings, so any
        /// code that applies them must use exactly the same spelling.
        /// </summary>
        private void SetStyle()
        {
            // For each index 1 to 8, adds six styles per alarm: Delay_AL1 through
            // JudgmentTime_AL8, 48 styles in all.
            Enumerable.Range(1, 8).ForEach(o =>
            {
                this.AlarmGrid.AddCellStyle("Delay_AL" + o);
                this.AlarmGrid.AddCellStyle("JudgmentCH_AL" + o);
                this.AlarmGrid.AddCellStyle("Wait_AL" + o);
                this.AlarmGrid.AddCellStyle("Latch_AL" + o);
                this.AlarmGrid.AddCellStyle("ResetAction_AL" + o);
                this.AlarmGrid.AddCellStyle("JudgmentTime_AL" + o);
            });
            this.ATGrid.AddCellStyle("ATCH1");
            this.ATGrid.AddCellStyle("ATCH2");
            this.InputGrid.AddCellStyle("InputRangeCH1");
            this.InputGrid.AddCellStyle("InputRangeCH2");
            this.InputGrid.AddCellStyle("UnitDataMapCH1");
            this.InputGrid.AddCellStyle("UnitDataMapCH2");

            // Reused for each style that gets a colour. Names registered without keeping the
            // return value, such as ATCH1, keep whatever settings AddCellStyle gives them.
            CellStyle style = null;

            // Valid and Invalid form a pair on InputGrid, SensorGrid, LinearizeGrid and the
            // pattern grid. Valid uses the normal window background, and Invalid uses the colour
            // chosen by SetInvalidBackColorWith.
            style = this.InputGrid.AddCellStyle("Valid");
            style.SetBackColorWith(SystemColors.Window);

            style = this.InputGrid.AddCellStyle("Invalid");
            style.SetInvalidBackColorWith();

            this.SettingOutputGrid.AddCellStyle("SettingOutputUnit");

            style = this.SensorGrid.AddCellStyle("Valid");
            style.SetBackColorWith(SystemColors.Window);

            style = this.SensorGrid.AddCellStyle("Invalid");
            style.SetInvalidBackColorWith();

            style = this.LinearizeGrid.AddCellStyle("Valid");
            style.SetBackColorWith(SystemColors.Window);

            style = this.LinearizeGrid.AddCellStyle("Invalid");
            style.SetInvalidBackColorWith();

            this.TransmissionGrid.AddCellStyle("KindCh1");
            this.TransmissionGrid.AddCellStyle("KindCh2");

            // The pattern grid gets its cell editors and TS numbering before its styles are added.
            // The block braces only group these calls and do not limit the scope of patGrid.
            var patGrid = this.ProgramPatternTabControl.Pattern.PatternFlexGrid;
            {
                patGrid.SetSingleCellEditor();
                patGrid.SetIntTextCellEditor();
                patGrid.SetTSNumber();

                // Three states for step cells: VlidStepTime uses the window colour,
                // NextValidStepTime uses light cyan, and Invalid uses the invalid colour.
                style = patGrid.AddCellStyle("VlidStepTime");
                style.SetBackColorWith(SystemColors.Window);

                style = patGrid.AddCellStyle("NextValidStepTime");
                style.SetBackColorWith(Color.LightCyan);

                style = patGrid.AddCellStyle("Invalid");
                style.SetInvalidBackColorWith();
            }
        }

        /// <summary>
        /// Subscribes every form-level handler. Each += adds another delegate, so calling this
        /// twice without ReleaseEvents in between makes each handler run twice per event.
        /// </summary>
        private void AssignEvents()
        {
            this.ControlParameterNameBox.TextChanged += this.ControlParameterNameBox_TextChanged;
            this.DriveSelectBox.SelectedIndexChanged += this.DriveSelectBox_SelectedIndexChanged;
            this.FastBox.SelectedIndexChanged += this.FastBox_SelectedIndexChanged;
            this.OutputMethodBox.SelectedIndexChanged += this.OutputMethodBox_SelectedIndexChanged;
            this.TimeDisplaySystemBox.SelectedIndexChanged += this.TimeDisplaySystemBox_SelectedIndexChanged;

            this.PidGrid.StartEdit += this.PidGrid_StartEdit;
            this.PidGrid.AfterEdit += this.PidGrid_AfterEdit;

            this.ATGrid.StartEdit += this.ATGrid_StartEdit;
            this.ATGrid.AfterEdit += this.ATGrid_AfterEdit;

            this.AlarmGrid.StartEdit += this.AlarmGrid_StartEdit;
            this.AlarmGrid.AfterEdit += this.AlarmGrid_AfterEdit;

            this.OutputGrid.StartEdit += this.OutputGrid_StartEdit;
            this.OutputGrid.AfterEdit += this.OutputGrid_AfterEdit;

            // Some grids subscribe only to AfterEdit, with no StartEdit handler: TimeSignalGrid,
            // SettingOutputGrid, MassFlowGrid, DOGrid, CHSwitchGrid, CompensationGrid and
            // OperatingConditionGrid.
            this.TimeSignalGrid.AfterEdit += this.TimeSignalGrid_AfterEdit;

            this.HCCascadeGrid.StartEdit += this.HCCascadeGrid_StartEdit;
            this.HCCascadeGrid.AfterEdit += this.HCCascadeGrid_AfterEdit;

            this.InputGrid.StartEdit += this.InputGrid_StartEdit;
            this.InputGrid.AfterEdit += this.InputGrid_AfterEdit;

            this.SettingOutputGrid.AfterEdit += this.SettingOutputGrid_AfterEdit;
            this.MassFlowGrid.AfterEdit += this.MassFlowGrid_AfterEdit;

            this.TransmissionGrid.StartEdit += this.TransmissionGrid_StartEdit;
            this.TransmissionGrid.AfterEdit += this.TransmissionGrid_AfterEdit;

            this.DIGrid.StartEdit += this.DIGrid_StartEdit;
            this.DIGrid.AfterEdit += this.DIGrid_AfterEdit;

            this.DOGrid.AfterEdit += this.DOGrid_AfterEdit;

            // Written without this., but it names the same method, so the matching -= in
            // ReleaseEvents still removes it.
            this.CHSwitchGrid.AfterEdit += CHSwitchGrid_AfterEdit;

            this.SensorGrid.StartEdit += this.SensorGrid_StartEdit;
            this.SensorGrid.AfterEdit += this.SensorGrid_AfterEdit;
            this.CompensationGrid.AfterEdit += this.CompensationGrid_AfterEdit;
            this.LinearizeGrid.StartEdit += this.LinearizeGrid_StartEdit;
            this.LinearizeGrid.AfterEdit += this.LinearizeGrid_AfterEdit;

            this.OperatingConditionGrid.AfterEdit += this.OperatingConditionGrid_AfterEdit;

            this.CtrlErrPulseGrid.StartEdit += this.CtrlErrPulseGrid_StartEdit;
            this.CtrlErrPulseGrid.AfterEdit += this.CtrlErrPulseGrid_AfterEdit;

            this.ProgramPatternTabControl.Selected += this.ProgramPatternTabControl_Selected;
            this.ProgramPatternTabControl.DrawItem += this.ProgramPatternTabControl_DrawItem;

            // The pattern grid is the only grid here with a BeforeEdit handler as well as
            // StartEdit and AfterEdit.
            var flex = this.ProgramPatternTabControl.Pattern.PatternFlexGrid;
            flex.StartEdit += this.PatternGrid_StartEdit;
            flex.BeforeEdit += this.PatternGrid_BeforeEdit;
            flex.AfterEdit += this.PatternGrid_AfterEdit;

            this.ProgramPatternTabControl.Pattern.PatternNameTextBox.TextChanged +=
                    this.PatternNameBox_TextChanged;

            // Step operations come from the pattern's context menu, so clicks on its items are
            // routed to OperateStepMenu_ItemClicked.
            this.ProgramPatternTabControl.Pattern.OperateStepContextMenuStrip.ItemClicked +=
                    this.OperateStepMenu_ItemClicked;
        }

        /// <summary>
        /// Mirrors AssignEvents entry for entry, and any handler added there must be removed here
        /// as well. Removing a handler that is not subscribed has no effect, so calling this first
        /// does not throw.
        /// </summary>
        private void ReleaseEvents()
        {
            this.ControlParameterNameBox.TextChanged -= this.ControlParameterNameBox_TextChanged;
            this.DriveSelectBox.SelectedIndexChanged -= this.DriveSelectBox_SelectedIndexChanged;
            this.FastBox.SelectedIndexChanged -= this.FastBox_SelectedIndexChanged;
            this.OutputMethodBox.SelectedIndexChanged -= this.OutputMethodBox_SelectedIndexChanged;
            this.TimeDisplaySystemBox.SelectedIndexChanged -= this.TimeDisplaySystemBox_SelectedIndexChanged;

            this.PidGrid.StartEdit -= this.PidGrid_StartEdit;
            this.PidGrid.AfterEdit -= this.PidGrid_AfterEdit;

            this.ATGrid.StartEdit -= this.ATGrid_StartEdit;
            this.ATGrid.AfterEdit -= this.ATGrid_AfterEdit;

            this.AlarmGrid.StartEdit -= this.AlarmGrid_StartEdit;
            this.AlarmGrid.AfterEdit -= this.AlarmGrid_AfterEdit;

            this.OutputGrid.StartEdit -= this.OutputGrid_StartEdit;
            this.OutputGrid.AfterEdit -= this.OutputGrid_AfterEdit;

            this.TimeSignalGrid.AfterEdit -= this.TimeSignalGrid_AfterEdit;

            this.HCCascadeGrid.StartEdit -= this.HCCascadeGrid_StartEdit;
            this.HCCascadeGrid.AfterEdit -= this.HCCascadeGrid_AfterEdit;

            this.InputGrid.StartEdit -= this.InputGrid_StartEdit;
            this.InputGrid.AfterEdit -= this.InputGrid_AfterEdit;

            this.SettingOutputGrid.AfterEdit -= this.SettingOutputGrid_AfterEdit;
            this.MassFlowGrid.AfterEdit -= this.MassFlowGrid_AfterEdit;

            this.TransmissionGrid.StartEdit -= this.TransmissionGrid_StartEdit;
            this.TransmissionGrid.AfterEdit -= this.TransmissionGrid_AfterEdit;

            this.DIGrid.StartEdit -= this.DIGrid_StartEdit;
            this.DIGrid.AfterEdit -= this.DIGrid_AfterEdit;

            this.DOGrid.AfterEdit -= this.DOGrid_AfterEdit;

            this.CHSwitchGrid.AfterEdit -= CHSwitchGrid_AfterEdit;

            this.SensorGrid.StartEdit -= this.SensorGrid_StartEdit;
            this.SensorGrid.AfterEdit -= this.SensorGrid_AfterEdit;
            this.CompensationGrid.AfterEdit -= this.CompensationGrid_AfterEdit;
            this.LinearizeGrid.StartEdit -= this.LinearizeGrid_StartEdit;
            this.LinearizeGrid.AfterEdit -= this.LinearizeGrid_AfterEdit;

            this.OperatingConditionGrid.AfterEdit -= this.OperatingConditionGrid_AfterEdit;

            this.CtrlErrPulseGrid.StartEdit -= this.CtrlErrPulseGrid_StartEdit;
            this.CtrlErrPulseGrid.AfterEdit -= this.CtrlErrPulseGrid_AfterEdit;

            this.ProgramPatternTabControl.Selected -= this.ProgramPatternTabControl_Selected;
            this.ProgramPatternTabControl.DrawItem -= this.ProgramPatternTabControl_DrawItem;

            var flex = this.ProgramPatternTabControl.Pattern.PatternFlexGrid;
            flex.StartEdit -= this.PatternGrid_StartEdit;
            flex.BeforeEdit -= this.PatternGrid_BeforeEdit;
            flex.AfterEdit -= this.PatternGrid_AfterEdit;

            this.ProgramPatternTabControl.Pattern.PatternNameTextBox.TextChanged -=
                    this.PatternNameBox_TextChanged;

            this.ProgramPatternTabControl.Pattern.OperateStepContextMenuStrip.ItemClicked -=
                    this.OperateStepMenu_ItemClicked;
        }

        /// <summary>
        /// Loads the initial control file for the selected device type. If Paths returns no file
        /// name, it returns early and leaves both ParameterStore and the display unchanged.
        /// </summary>
        private void DispIniControlData()
        {
            var deviceInfo = this.SelectedDeviceType.GetDeviceInfo();

            var filename = new Paths().GetInitialFile(deviceInfo.InitializeControlFileName);
            if (filename.IsNullOrEmpty())
            {
                return;
            }

            var reader = new ControlReader();
            // Reads parameter values into the existing ParameterStore. The file's meta information
            // is skipped, so the creation info is filled in from the device type below.
            reader.ReadWithoutMetaInfo(filename, this.ParameterStore);

            var p = this.ParameterStore;
            // Set after the read so the servo flag and short type code always match
            // SelectedDeviceType rather than what the read left in place.
            p.ControlFileInfo.FileCreationInfo.Servo = this.SelectedDeviceType.IsServo();
            p.ControlFileInfo.FileCreationInfo.ShortTypeCode = this.SelectedDeviceType.ToDefaultShortTypeCode();

            this.DispControlData();
        }

        /// <summary>
        /// Redraws the form from ParameterStore and is reached both after loading the initial file
        /// and directly. FastBox is rebuilt first because its options depend on SelectedDeviceType.
        /// </summary>
        private void DispControlData()
        {
            new FASTOperationDropDownList().BuildWith(this.SelectedDeviceType)
                .Attach(this.FastBox);

            this.VisibleControl();

            // The setting name comes from the PC-side info of the loaded file. The mode-specific
            // display methods below each read their values from the same store.
            this.ControlParameterNameBox.Text = this.ParameterStore.ControlFileInfo.PCSideInfo.SettingName;

            this.DispMode1(this.ParameterStore);
            this.DispMode3(this.ParameterStore);
            this.DispMode4(this.ParameterStore);
            this.DispMode5(this.ParameterStore);
            this.DispMode6(this.ParameterStore);
            this.DispMode7(this.ParameterStore);

            this.DispMode10(this.ParameterStore);
        }
    }
}
