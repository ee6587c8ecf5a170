using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MileNix.C1Grid;

namespace MileNix.Windows.Forms
{
	partial class MainForm
	{
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 10D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 10D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 40D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint5 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 40D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint6 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
			System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint7 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 1D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint8 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 1D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint9 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 1D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint10 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
			System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
			this.ProgramSplitContainer = new System.Windows.Forms.SplitContainer();
			this.PatternChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.RootMenu = new System.Windows.Forms.MenuStrip();
			this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenControlMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenPatternMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.SaveControlMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.SavePatternMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.PrintMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.DataFolderSettingMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.CloseMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.EditMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ClearMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.CopyMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.DeviceTypeSelectionMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.LanguageMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.JapaneseMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.EnglishMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.VersionMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.SelectedDeviceTypeBox = new System.Windows.Forms.ToolStripTextBox();
			this.FileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DeviceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RootTabControl = new System.Windows.Forms.TabControl();
			this.ProgramPatternPage = new System.Windows.Forms.TabPage();
			this.ControlParameterPage = new System.Windows.Forms.TabPage();
			this.ControlParameterNameBox = new System.Windows.Forms.TextBox();
			this.ControlParameterNameLabel = new System.Windows.Forms.Label();
			this.ControlParameterTabControl = new System.Windows.Forms.TabControl();
			this.Mode1Page = new System.Windows.Forms.TabPage();
			this.CHSwitchLabel = new System.Windows.Forms.Label();
			this.Mode3PIDPage = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.GapLabel = new System.Windows.Forms.Label();
			this.GapBox = new System.Windows.Forms.NumericUpDown();
			this.Mode3AlarmPage = new System.Windows.Forms.TabPage();
			this.Mode3ATPage = new System.Windows.Forms.TabPage();
			this.Mode4OutputPage = new System.Windows.Forms.TabPage();
			this.Mode4ControlPage = new System.Windows.Forms.TabPage();
			this.CascadeBox = new System.Windows.Forms.GroupBox();
			this.ArithmeticExpressionLabel = new System.Windows.Forms.Label();
			this.Mode5InputPage = new System.Windows.Forms.TabPage();
			this.Mode5FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.InputSettingPanel = new System.Windows.Forms.Panel();
			this.InputLabel = new System.Windows.Forms.Label();
			this.LinearizeLabel = new System.Windows.Forms.Label();
			this.SensorLabel = new System.Windows.Forms.Label();
			this.SettingOutputPanel = new System.Windows.Forms.Panel();
			this.SettingOutputLabel = new System.Windows.Forms.Label();
			this.Mode6Page = new System.Windows.Forms.TabPage();
			this.TimeUnitLabel = new System.Windows.Forms.Label();
			this.CompensationLabel = new System.Windows.Forms.Label();
			this.MassFlowLabel = new System.Windows.Forms.Label();
			this.TSLabel = new System.Windows.Forms.Label();
			this.Mode7Page = new System.Windows.Forms.TabPage();
			this.Mode10Page = new System.Windows.Forms.TabPage();
			this.TimeDisplaySystemBox = new System.Windows.Forms.ComboBox();
			this.TimeDisplaySystemLabel = new System.Windows.Forms.Label();
			this.OutputMethodBox = new System.Windows.Forms.ComboBox();
			this.OutputMethodLabel = new System.Windows.Forms.Label();
			this.DOBox = new System.Windows.Forms.GroupBox();
			this.DOAllocatLabel = new System.Windows.Forms.Label();
			this.FastBox = new System.Windows.Forms.ComboBox();
			this.FastLabel = new System.Windows.Forms.Label();
			this.DIBox = new System.Windows.Forms.GroupBox();
			this.DIAllocatLabel = new System.Windows.Forms.Label();
			this.DriveSelectBox = new System.Windows.Forms.ComboBox();
			this.DriveSelectLabel = new System.Windows.Forms.Label();
			this.DescriptionTip = new System.Windows.Forms.ToolTip(this.components);
			this.PathStatusStrip = new System.Windows.Forms.StatusStrip();
			this.ControlLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.ControlPathLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.PatternLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.PatternPathLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.ProgramPatternTabControl = new MileNix.Windows.Forms.PatternTabControl();
			this.OperatingConditionGrid = new MileNix.C1Grid.OperatingConditionGrid();
			this.CHSwitchGrid = new MileNix.C1Grid.CHSwitchGrid();
			this.PidGrid = new MileNix.C1Grid.PIDGrid();
			this.AlarmGrid = new MileNix.C1Grid.AlarmGrid();
			this.ATGrid = new MileNix.C1Grid.ATGrid();
			this.OutputGrid = new MileNix.C1Grid.OutputGrid();
			this.CtrlErrPulseGrid = new MileNix.C1Grid.CtrlErrPulseGrid();
			this.HCCascadeGrid = new MileNix.C1Grid.HCCascadeGrid();
			this.LinearizeGrid = new MileNix.C1Grid.LinearizeGrid();
			this.InputGrid = new MileNix.C1Grid.InputGrid();
			this.SensorGrid = new MileNix.C1Grid.SensorGrid();
			this.SettingOutputGrid = new MileNix.C1Grid.SettingOutputGrid();
			this.CompensationGrid = new MileNix.C1Grid.CompensationGrid();
			this.MassFlowGrid = new MileNix.C1Grid.MassFlowGrid();
			this.TimeSignalGrid = new MileNix.C1Grid.TimeSignalGrid();
			this.TransmissionGrid = new MileNix.C1Grid.TransmissionGrid();
			this.DOGrid = new MileNix.C1Grid.DOGrid();
			this.DIGrid = new MileNix.C1Grid.DIGrid();
			((System.ComponentModel.ISupportInitialize)(this.ProgramSplitContainer)).BeginInit();
			this.ProgramSplitContainer.Panel1.SuspendLayout();
			this.ProgramSplitContainer.Panel2.SuspendLayout();
			this.ProgramSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PatternChart)).BeginInit();
			this.RootMenu.SuspendLayout();
			this.RootTabControl.SuspendLayout();
			this.ProgramPatternPage.SuspendLayout();
			this.ControlParameterPage.SuspendLayout();
			this.ControlParameterTabControl.SuspendLayout();
			this.Mode1Page.SuspendLayout();
			this.Mode3PIDPage.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GapBox)).BeginInit();
			this.Mode3AlarmPage.SuspendLayout();
			this.Mode3ATPage.SuspendLayout();
			this.Mode4OutputPage.SuspendLayout();
			this.Mode4ControlPage.SuspendLayout();
			this.CascadeBox.SuspendLayout();
			this.Mode5InputPage.SuspendLayout();
			this.Mode5FlowLayoutPanel.SuspendLayout();
			this.InputSettingPanel.SuspendLayout();
			this.SettingOutputPanel.SuspendLayout();
			this.Mode6Page.SuspendLayout();
			this.Mode7Page.SuspendLayout();
			this.Mode10Page.SuspendLayout();
			this.DOBox.SuspendLayout();
			this.DIBox.SuspendLayout();
			this.PathStatusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OperatingConditionGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CHSwitchGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PidGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AlarmGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ATGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OutputGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CtrlErrPulseGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HCCascadeGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LinearizeGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SensorGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SettingOutputGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CompensationGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MassFlowGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeSignalGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TransmissionGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DOGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DIGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// ProgramSplitContainer
			// 
			this.ProgramSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.ProgramSplitContainer, "ProgramSplitContainer");
			this.ProgramSplitContainer.Name = "ProgramSplitContainer";
			// 
			// ProgramSplitContainer.Panel1
			// 
			this.ProgramSplitContainer.Panel1.Controls.Add(this.PatternChart);
			// 
			// ProgramSplitContainer.Panel2
			// 
			this.ProgramSplitContainer.Panel2.Controls.Add(this.ProgramPatternTabControl);
			resources.ApplyResources(this.ProgramSplitContainer.Panel2, "ProgramSplitContainer.Panel2");
			// 
			// PatternChart
			// 
			this.PatternChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			chartArea1.AxisX.Interval = 1D;
			chartArea1.AxisX.IntervalOffset = 0.5D;
			chartArea1.AxisX.LabelStyle.Format = "D";
			chartArea1.AxisX.MajorGrid.Enabled = false;
			chartArea1.AxisX.Maximum = 199.5D;
			chartArea1.AxisX.Minimum = 0.5D;
			chartArea1.AxisX.MinorGrid.Enabled = true;
			chartArea1.AxisX.MinorGrid.Interval = 1D;
			chartArea1.AxisX.ScaleView.Size = 14D;
			chartArea1.AxisX.ScaleView.SizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
			chartArea1.AxisX.ScaleView.Zoomable = false;
			chartArea1.AxisX.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
			chartArea1.AxisX.Title = "ステップ";
			chartArea1.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
			chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
			chartArea1.AxisY.IsStartedFromZero = false;
			chartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Stacked;
			chartArea1.AxisY.Title = "SV";
			chartArea1.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
			chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
			chartArea1.AxisY2.Interval = 1D;
			chartArea1.AxisY2.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
			chartArea1.AxisY2.LabelStyle.Format = "TS{0}";
			chartArea1.AxisY2.LabelStyle.IsEndLabelVisible = false;
			chartArea1.AxisY2.LabelStyle.TruncatedLabels = true;
			chartArea1.AxisY2.MajorGrid.Enabled = false;
			chartArea1.AxisY2.Maximum = 29D;
			chartArea1.AxisY2.Minimum = 0D;
			chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			chartArea1.Name = "ChartArea1";
			this.PatternChart.ChartAreas.Add(chartArea1);
			resources.ApplyResources(this.PatternChart, "PatternChart");
			legend1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			legend1.Name = "Legend1";
			this.PatternChart.Legends.Add(legend1);
			this.PatternChart.Name = "PatternChart";
			series1.BorderWidth = 2;
			series1.ChartArea = "ChartArea1";
			series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series1.Color = System.Drawing.Color.Blue;
			series1.Legend = "Legend1";
			series1.LegendText = "SV";
			series1.Name = "Series1";
			series1.Points.Add(dataPoint1);
			series1.Points.Add(dataPoint2);
			series1.Points.Add(dataPoint3);
			series1.Points.Add(dataPoint4);
			series1.Points.Add(dataPoint5);
			series1.Points.Add(dataPoint6);
			series2.BorderWidth = 2;
			series2.ChartArea = "ChartArea1";
			series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series2.Color = System.Drawing.Color.Fuchsia;
			series2.Legend = "Legend1";
			series2.LegendText = "TS設定あり";
			series2.Name = "Series2";
			dataPoint10.IsEmpty = true;
			series2.Points.Add(dataPoint7);
			series2.Points.Add(dataPoint8);
			series2.Points.Add(dataPoint9);
			series2.Points.Add(dataPoint10);
			series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			this.PatternChart.Series.Add(series1);
			this.PatternChart.Series.Add(series2);
			title1.Name = "Title1";
			this.PatternChart.Titles.Add(title1);
			// 
			// RootMenu
			// 
			this.RootMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FileMenu,
			this.EditMenu,
			this.DeviceTypeSelectionMenu,
			this.LanguageMenu,
			this.HelpMenu,
			this.SelectedDeviceTypeBox});
			resources.ApplyResources(this.RootMenu, "RootMenu");
			this.RootMenu.Name = "RootMenu";
			// 
			// FileMenu
			// 
			this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.OpenControlMenu,
			this.OpenPatternMenu,
			this.toolStripSeparator1,
			this.SaveControlMenu,
			this.SavePatternMenu,
			this.toolStripMenuItem2,
			this.PrintMenu,
			this.toolStripMenuItem3,
			this.DataFolderSettingMenu,
			this.toolStripSeparator2,
			this.CloseMenu});
			this.FileMenu.Name = "FileMenu";
			resources.ApplyResources(this.FileMenu, "FileMenu");
			// 
			// OpenControlMenu
			// 
			this.OpenControlMenu.Name = "OpenControlMenu";
			resources.ApplyResources(this.OpenControlMenu, "OpenControlMenu");
			this.OpenControlMenu.Click += new System.EventHandler(this.OpenControlMenu_Click);
			// 
			// OpenPatternMenu
			// 
			this.OpenPatternMenu.Name = "OpenPatternMenu";
			resources.ApplyResources(this.OpenPatternMenu, "OpenPatternMenu");
			this.OpenPatternMenu.Click += new System.EventHandler(this.OpenPatternMenu_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// SaveControlMenu
			// 
			this.SaveControlMenu.Name = "SaveControlMenu";
			resources.ApplyResources(this.SaveControlMenu, "SaveControlMenu");
			this.SaveControlMenu.Click += new System.EventHandler(this.SaveControlMenu_Click);
			// 
			// SavePatternMenu
			// 
			this.SavePatternMenu.Name = "SavePatternMenu";
			resources.ApplyResources(this.SavePatternMenu, "SavePatternMenu");
			this.SavePatternMenu.Click += new System.EventHandler(this.SavePatternMenu_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// PrintMenu
			// 
			this.PrintMenu.Name = "PrintMenu";
			resources.ApplyResources(this.PrintMenu, "PrintMenu");
			this.PrintMenu.Click += new System.EventHandler(this.PrintMenu_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			// 
			// DataFolderSettingMenu
			// 
			this.DataFolderSettingMenu.Name = "DataFolderSettingMenu";
			resources.ApplyResources(this.DataFolderSettingMenu, "DataFolderSettingMenu");
			this.DataFolderSettingMenu.Click += new System.EventHandler(this.DataFolderSettingMenu_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// CloseMenu
			// 
			this.CloseMenu.Name = "CloseMenu";
			resources.ApplyResources(this.CloseMenu, "CloseMenu");
			this.CloseMenu.Click += new System.EventHandler(this.CloseMenu_Click);
			// 
			// EditMenu
			// 
			this.EditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ClearMenu,
			this.toolStripMenuItem4,
			this.CopyMenu});
			this.EditMenu.Name = "EditMenu";
			resources.ApplyResources(this.EditMenu, "EditMenu");
			// 
			// ClearMenu
			// 
			this.ClearMenu.Name = "ClearMenu";
			resources.ApplyResources(this.ClearMenu, "ClearMenu");
			this.ClearMenu.Click += new System.EventHandler(this.ClearMenu_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
			// 
			// CopyMenu
			// 
			this.CopyMenu.Name = "CopyMenu";
			resources.ApplyResources(this.CopyMenu, "CopyMenu");
			this.CopyMenu.Click += new System.EventHandler(this.CopyMenu_Click);
			// 
			// DeviceTypeSelectionMenu
			// 
			this.DeviceTypeSelectionMenu.Name = "DeviceTypeSelectionMenu";
			resources.ApplyResources(this.DeviceTypeSelectionMenu, "DeviceTypeSelectionMenu");
			// 
			// LanguageMenu
			// 
			this.LanguageMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.JapaneseMenu,
			this.EnglishMenu});
			this.LanguageMenu.Name = "LanguageMenu";
			resources.ApplyResources(this.LanguageMenu, "LanguageMenu");
			// 
			// JapaneseMenu
			// 
			this.JapaneseMenu.CheckOnClick = true;
			this.JapaneseMenu.Name = "JapaneseMenu";
			resources.ApplyResources(this.JapaneseMenu, "JapaneseMenu");
			this.JapaneseMenu.Tag = "ja";
			// 
			// EnglishMenu
			// 
			this.EnglishMenu.CheckOnClick = true;
			this.EnglishMenu.Name = "EnglishMenu";
			resources.ApplyResources(this.EnglishMenu, "EnglishMenu");
			this.EnglishMenu.Tag = "en";
			// 
			// HelpMenu
			// 
			this.HelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.VersionMenu});
			this.HelpMenu.Name = "HelpMenu";
			resources.ApplyResources(this.HelpMenu, "HelpMenu");
			// 
			// VersionMenu
			// 
			this.VersionMenu.Name = "VersionMenu";
			resources.ApplyResources(this.VersionMenu, "VersionMenu");
			this.VersionMenu.Click += new System.EventHandler(this.VersionMenu_Click);
			// 
			// SelectedDeviceTypeBox
			// 
			this.SelectedDeviceTypeBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.SelectedDeviceTypeBox, "SelectedDeviceTypeBox");
			this.SelectedDeviceTypeBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SelectedDeviceTypeBox.Name = "SelectedDeviceTypeBox";
			this.SelectedDeviceTypeBox.ReadOnly = true;
			// 
			// FileMenuItem
			// 
			this.FileMenuItem.Name = "FileMenuItem";
			resources.ApplyResources(this.FileMenuItem, "FileMenuItem");
			// 
			// EditMenuItem
			// 
			this.EditMenuItem.Name = "EditMenuItem";
			resources.ApplyResources(this.EditMenuItem, "EditMenuItem");
			// 
			// DeviceMenuItem
			// 
			this.DeviceMenuItem.Name = "DeviceMenuItem";
			resources.ApplyResources(this.DeviceMenuItem, "DeviceMenuItem");
			// 
			// HelpMenuItem
			// 
			this.HelpMenuItem.Name = "HelpMenuItem";
			resources.ApplyResources(this.HelpMenuItem, "HelpMenuItem");
			// 
			// RootTabControl
			// 
			resources.ApplyResources(this.RootTabControl, "RootTabControl");
			this.RootTabControl.Controls.Add(this.ProgramPatternPage);
			this.RootTabControl.Controls.Add(this.ControlParameterPage);
			this.RootTabControl.Name = "RootTabControl";
			this.RootTabControl.SelectedIndex = 0;
			// 
			// ProgramPatternPage
			// 
			this.ProgramPatternPage.Controls.Add(this.ProgramSplitContainer);
			resources.ApplyResources(this.ProgramPatternPage, "ProgramPatternPage");
			this.ProgramPatternPage.Name = "ProgramPatternPage";
			this.ProgramPatternPage.UseVisualStyleBackColor = true;
			// 
			// ControlParameterPage
			// 
			this.ControlParameterPage.Controls.Add(this.ControlParameterNameBox);
			this.ControlParameterPage.Controls.Add(this.ControlParameterNameLabel);
			this.ControlParameterPage.Controls.Add(this.ControlParameterTabControl);
			resources.ApplyResources(this.ControlParameterPage, "ControlParameterPage");
			this.ControlParameterPage.Name = "ControlParameterPage";
			this.ControlParameterPage.UseVisualStyleBackColor = true;
			// 
			// ControlParameterNameBox
			// 
			resources.ApplyResources(this.ControlParameterNameBox, "ControlParameterNameBox");
			this.ControlParameterNameBox.Name = "ControlParameterNameBox";
			// 
			// ControlParameterNameLabel
			// 
			resources.ApplyResources(this.ControlParameterNameLabel, "ControlParameterNameLabel");
			this.ControlParameterNameLabel.Name = "ControlParameterNameLabel";
			// 
			// ControlParameterTabControl
			// 
			resources.ApplyResources(this.ControlParameterTabControl, "ControlParameterTabControl");
			this.ControlParameterTabControl.Controls.Add(this.Mode1Page);
			this.ControlParameterTabControl.Controls.Add(this.Mode3PIDPage);
			this.ControlParameterTabControl.Controls.Add(this.Mode3AlarmPage);
			this.ControlParameterTabControl.Controls.Add(this.Mode3ATPage);
			this.ControlParameterTabControl.Controls.Add(this.Mode4OutputPage);
			this.ControlParameterTabControl.Controls.Add(this.Mode4ControlPage);
			this.ControlParameterTabControl.Controls.Add(this.Mode5InputPage);
			this.ControlParameterTabControl.Controls.Add(this.Mode6Page);
			this.ControlParameterTabControl.Controls.Add(this.Mode7Page);
			this.ControlParameterTabControl.Controls.Add(this.Mode10Page);
			this.ControlParameterTabControl.Multiline = true;
			this.ControlParameterTabControl.Name = "ControlParameterTabControl";
			this.ControlParameterTabControl.SelectedIndex = 0;
			// 
			// Mode1Page
			// 
			resources.ApplyResources(this.Mode1Page, "Mode1Page");
			this.Mode1Page.Controls.Add(this.OperatingConditionGrid);
			this.Mode1Page.Controls.Add(this.CHSwitchLabel);
			this.Mode1Page.Controls.Add(this.CHSwitchGrid);
			this.Mode1Page.Name = "Mode1Page";
			this.Mode1Page.UseVisualStyleBackColor = true;
			// 
			// CHSwitchLabel
			// 
			resources.ApplyResources(this.CHSwitchLabel, "CHSwitchLabel");
			this.CHSwitchLabel.Name = "CHSwitchLabel";
			// 
			// Mode3PIDPage
			// 
			resources.ApplyResources(this.Mode3PIDPage, "Mode3PIDPage");
			this.Mode3PIDPage.Controls.Add(this.panel1);
			this.Mode3PIDPage.Controls.Add(this.PidGrid);
			this.Mode3PIDPage.Name = "Mode3PIDPage";
			this.Mode3PIDPage.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.GapLabel);
			this.panel1.Controls.Add(this.GapBox);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// GapLabel
			// 
			resources.ApplyResources(this.GapLabel, "GapLabel");
			this.GapLabel.Name = "GapLabel";
			// 
			// GapBox
			// 
			resources.ApplyResources(this.GapBox, "GapBox");
			this.GapBox.Name = "GapBox";
			this.GapBox.ValueChanged += new System.EventHandler(this.GapBox_ValueChanged);
			// 
			// Mode3AlarmPage
			// 
			this.Mode3AlarmPage.Controls.Add(this.AlarmGrid);
			resources.ApplyResources(this.Mode3AlarmPage, "Mode3AlarmPage");
			this.Mode3AlarmPage.Name = "Mode3AlarmPage";
			this.Mode3AlarmPage.UseVisualStyleBackColor = true;
			// 
			// Mode3ATPage
			// 
			this.Mode3ATPage.Controls.Add(this.ATGrid);
			resources.ApplyResources(this.Mode3ATPage, "Mode3ATPage");
			this.Mode3ATPage.Name = "Mode3ATPage";
			this.Mode3ATPage.UseVisualStyleBackColor = true;
			// 
			// Mode4OutputPage
			// 
			this.Mode4OutputPage.Controls.Add(this.OutputGrid);
			resources.ApplyResources(this.Mode4OutputPage, "Mode4OutputPage");
			this.Mode4OutputPage.Name = "Mode4OutputPage";
			this.Mode4OutputPage.UseVisualStyleBackColor = true;
			// 
			// Mode4ControlPage
			// 
			resources.ApplyResources(this.Mode4ControlPage, "Mode4ControlPage");
			this.Mode4ControlPage.Controls.Add(this.CascadeBox);
			this.Mode4ControlPage.Controls.Add(this.CtrlErrPulseGrid);
			this.Mode4ControlPage.Controls.Add(this.HCCascadeGrid);
			this.Mode4ControlPage.Name = "Mode4ControlPage";
			this.Mode4ControlPage.UseVisualStyleBackColor = true;
			// 
			// CascadeBox
			// 
			this.CascadeBox.Controls.Add(this.ArithmeticExpressionLabel);
			resources.ApplyResources(this.CascadeBox, "CascadeBox");
			this.CascadeBox.Name = "CascadeBox";
			this.CascadeBox.TabStop = false;
			// 
			// ArithmeticExpressionLabel
			// 
			resources.ApplyResources(this.ArithmeticExpressionLabel, "ArithmeticExpressionLabel");
			this.ArithmeticExpressionLabel.Name = "ArithmeticExpressionLabel";
			// 
			// Mode5InputPage
			// 
			this.Mode5InputPage.Controls.Add(this.Mode5FlowLayoutPanel);
			resources.ApplyResources(this.Mode5InputPage, "Mode5InputPage");
			this.Mode5InputPage.Name = "Mode5InputPage";
			this.Mode5InputPage.UseVisualStyleBackColor = true;
			// 
			// Mode5FlowLayoutPanel
			// 
			resources.ApplyResources(this.Mode5FlowLayoutPanel, "Mode5FlowLayoutPanel");
			this.Mode5FlowLayoutPanel.Controls.Add(this.InputSettingPanel);
			this.Mode5FlowLayoutPanel.Controls.Add(this.SettingOutputPanel);
			this.Mode5FlowLayoutPanel.Name = "Mode5FlowLayoutPanel";
			// 
			// InputSettingPanel
			// 
			this.InputSettingPanel.Controls.Add(this.LinearizeGrid);
			this.InputSettingPanel.Controls.Add(this.InputLabel);
			this.InputSettingPanel.Controls.Add(this.LinearizeLabel);
			this.InputSettingPanel.Controls.Add(this.InputGrid);
			this.InputSettingPanel.Controls.Add(this.SensorLabel);
			this.InputSettingPanel.Controls.Add(this.SensorGrid);
			resources.ApplyResources(this.InputSettingPanel, "InputSettingPanel");
			this.InputSettingPanel.Name = "InputSettingPanel";
			// 
			// InputLabel
			// 
			resources.ApplyResources(this.InputLabel, "InputLabel");
			this.InputLabel.Name = "InputLabel";
			// 
			// LinearizeLabel
			// 
			resources.ApplyResources(this.LinearizeLabel, "LinearizeLabel");
			this.LinearizeLabel.Name = "LinearizeLabel";
			// 
			// SensorLabel
			// 
			resources.ApplyResources(this.SensorLabel, "SensorLabel");
			this.SensorLabel.Name = "SensorLabel";
			// 
			// SettingOutputPanel
			// 
			this.SettingOutputPanel.Controls.Add(this.SettingOutputGrid);
			this.SettingOutputPanel.Controls.Add(this.SettingOutputLabel);
			resources.ApplyResources(this.SettingOutputPanel, "SettingOutputPanel");
			this.SettingOutputPanel.Name = "SettingOutputPanel";
			// 
			// SettingOutputLabel
			// 
			resources.ApplyResources(this.SettingOutputLabel, "SettingOutputLabel");
			this.SettingOutputLabel.Name = "SettingOutputLabel";
			// 
			// Mode6Page
			// 
			resources.ApplyResources(this.Mode6Page, "Mode6Page");
			this.Mode6Page.Controls.Add(this.TimeUnitLabel);
			this.Mode6Page.Controls.Add(this.CompensationLabel);
			this.Mode6Page.Controls.Add(this.CompensationGrid);
			this.Mode6Page.Controls.Add(this.MassFlowLabel);
			this.Mode6Page.Controls.Add(this.TSLabel);
			this.Mode6Page.Controls.Add(this.MassFlowGrid);
			this.Mode6Page.Controls.Add(this.TimeSignalGrid);
			this.Mode6Page.Name = "Mode6Page";
			this.Mode6Page.UseVisualStyleBackColor = true;
			// 
			// TimeUnitLabel
			// 
			resources.ApplyResources(this.TimeUnitLabel, "TimeUnitLabel");
			this.TimeUnitLabel.Name = "TimeUnitLabel";
			// 
			// CompensationLabel
			// 
			resources.ApplyResources(this.CompensationLabel, "CompensationLabel");
			this.CompensationLabel.Name = "CompensationLabel";
			// 
			// MassFlowLabel
			// 
			resources.ApplyResources(this.MassFlowLabel, "MassFlowLabel");
			this.MassFlowLabel.Name = "MassFlowLabel";
			// 
			// TSLabel
			// 
			resources.ApplyResources(this.TSLabel, "TSLabel");
			this.TSLabel.Name = "TSLabel";
			// 
			// Mode7Page
			// 
			resources.ApplyResources(this.Mode7Page, "Mode7Page");
			this.Mode7Page.Controls.Add(this.TransmissionGrid);
			this.Mode7Page.Name = "Mode7Page";
			this.Mode7Page.UseVisualStyleBackColor = true;
			// 
			// Mode10Page
			// 
			resources.ApplyResources(this.Mode10Page, "Mode10Page");
			this.Mode10Page.Controls.Add(this.TimeDisplaySystemBox);
			this.Mode10Page.Controls.Add(this.TimeDisplaySystemLabel);
			this.Mode10Page.Controls.Add(this.OutputMethodBox);
			this.Mode10Page.Controls.Add(this.OutputMethodLabel);
			this.Mode10Page.Controls.Add(this.DOBox);
			this.Mode10Page.Controls.Add(this.DIBox);
			this.Mode10Page.Name = "Mode10Page";
			this.Mode10Page.UseVisualStyleBackColor = true;
			// 
			// TimeDisplaySystemBox
			// 
			this.TimeDisplaySystemBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TimeDisplaySystemBox.FormattingEnabled = true;
			resources.ApplyResources(this.TimeDisplaySystemBox, "TimeDisplaySystemBox");
			this.TimeDisplaySystemBox.Name = "TimeDisplaySystemBox";
			// 
			// TimeDisplaySystemLabel
			// 
			resources.ApplyResources(this.TimeDisplaySystemLabel, "TimeDisplaySystemLabel");
			this.TimeDisplaySystemLabel.Name = "TimeDisplaySystemLabel";
			// 
			// OutputMethodBox
			// 
			this.OutputMethodBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.OutputMethodBox.FormattingEnabled = true;
			resources.ApplyResources(this.OutputMethodBox, "OutputMethodBox");
			this.OutputMethodBox.Name = "OutputMethodBox";
			// 
			// OutputMethodLabel
			// 
			resources.ApplyResources(this.OutputMethodLabel, "OutputMethodLabel");
			this.OutputMethodLabel.Name = "OutputMethodLabel";
			// 
			// DOBox
			// 
			resources.ApplyResources(this.DOBox, "DOBox");
			this.DOBox.Controls.Add(this.DOAllocatLabel);
			this.DOBox.Controls.Add(this.FastBox);
			this.DOBox.Controls.Add(this.DOGrid);
			this.DOBox.Controls.Add(this.FastLabel);
			this.DOBox.Name = "DOBox";
			this.DOBox.TabStop = false;
			// 
			// DOAllocatLabel
			// 
			resources.ApplyResources(this.DOAllocatLabel, "DOAllocatLabel");
			this.DOAllocatLabel.Name = "DOAllocatLabel";
			// 
			// FastBox
			// 
			this.FastBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FastBox.FormattingEnabled = true;
			resources.ApplyResources(this.FastBox, "FastBox");
			this.FastBox.Name = "FastBox";
			// 
			// FastLabel
			// 
			resources.ApplyResources(this.FastLabel, "FastLabel");
			this.FastLabel.Name = "FastLabel";
			// 
			// DIBox
			// 
			resources.ApplyResources(this.DIBox, "DIBox");
			this.DIBox.Controls.Add(this.DIAllocatLabel);
			this.DIBox.Controls.Add(this.DriveSelectBox);
			this.DIBox.Controls.Add(this.DriveSelectLabel);
			this.DIBox.Controls.Add(this.DIGrid);
			this.DIBox.Name = "DIBox";
			this.DIBox.TabStop = false;
			// 
			// DIAllocatLabel
			// 
			resources.ApplyResources(this.DIAllocatLabel, "DIAllocatLabel");
			this.DIAllocatLabel.Name = "DIAllocatLabel";
			// 
			// DriveSelectBox
			// 
			this.DriveSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DriveSelectBox.FormattingEnabled = true;
			resources.ApplyResources(this.DriveSelectBox, "DriveSelectBox");
			this.DriveSelectBox.Name = "DriveSelectBox";
			// 
			// DriveSelectLabel
			// 
			resources.ApplyResources(this.DriveSelectLabel, "DriveSelectLabel");
			this.DriveSelectLabel.Name = "DriveSelectLabel";
			// 
			// PathStatusStrip
			// 
			this.PathStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ControlLabel,
			this.ControlPathLabel,
			this.PatternLabel,
			this.PatternPathLabel});
			resources.ApplyResources(this.PathStatusStrip, "PathStatusStrip");
			this.PathStatusStrip.Name = "PathStatusStrip";
			// 
			// ControlLabel
			// 
			this.ControlLabel.Name = "ControlLabel";
			resources.ApplyResources(this.ControlLabel, "ControlLabel");
			// 
			// ControlPathLabel
			// 
			this.ControlPathLabel.Name = "ControlPathLabel";
			resources.ApplyResources(this.ControlPathLabel, "ControlPathLabel");
			this.ControlPathLabel.Spring = true;
			// 
			// PatternLabel
			// 
			this.PatternLabel.Name = "PatternLabel";
			resources.ApplyResources(this.PatternLabel, "PatternLabel");
			// 
			// PatternPathLabel
			// 
			this.PatternPathLabel.Name = "PatternPathLabel";
			resources.ApplyResources(this.PatternPathLabel, "PatternPathLabel");
			this.PatternPathLabel.Spring = true;
			// 
			// ProgramPatternTabControl
			// 
			resources.ApplyResources(this.ProgramPatternTabControl, "ProgramPatternTabControl");
			this.ProgramPatternTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.ProgramPatternTabControl.Name = "ProgramPatternTabControl";
			this.ProgramPatternTabControl.SelectedIndex = 0;
			this.OperatingConditionGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.OperatingConditionGrid.AutoClipboard = true;
			resources.ApplyResources(this.OperatingConditionGrid, "OperatingConditionGrid");
			this.OperatingConditionGrid.Name = "OperatingConditionGrid";
			this.OperatingConditionGrid.Rows.Count = 5;
			this.OperatingConditionGrid.Rows.DefaultSize = 18;
			this.CHSwitchGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.CHSwitchGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.CHSwitchGrid.AutoClipboard = true;
			resources.ApplyResources(this.CHSwitchGrid, "CHSwitchGrid");
			this.CHSwitchGrid.Name = "CHSwitchGrid";
			this.CHSwitchGrid.Rows.Count = 9;
			this.CHSwitchGrid.Rows.DefaultSize = 18;
			this.PidGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.PidGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.PidGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.PidGrid, "PidGrid");
			this.PidGrid.AutoClipboard = true;
			this.PidGrid.Name = "PidGrid";
			this.PidGrid.Rows.Count = 18;
			this.PidGrid.Rows.DefaultSize = 18;
			this.PidGrid.Rows.Fixed = 2;
			this.PidGrid.StyleInfo = ((string)(resources.GetObject("PidGrid.StyleInfo")));
			this.AlarmGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.AlarmGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.AlarmGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.AlarmGrid.AutoClipboard = true;
			resources.ApplyResources(this.AlarmGrid, "AlarmGrid");
			this.AlarmGrid.Name = "AlarmGrid";
			this.AlarmGrid.Rows.Count = 19;
			this.AlarmGrid.Rows.DefaultSize = 18;
			this.AlarmGrid.Rows.Fixed = 2;
			this.AlarmGrid.StyleInfo = ((string)(resources.GetObject("AlarmGrid.StyleInfo")));
			this.ATGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.ATGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.ATGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.ATGrid.AutoClipboard = true;
			resources.ApplyResources(this.ATGrid, "ATGrid");
			this.ATGrid.Name = "ATGrid";
			this.ATGrid.Rows.Count = 13;
			this.ATGrid.Rows.DefaultSize = 18;
			this.OutputGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.OutputGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.OutputGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.OutputGrid.AutoClipboard = true;
			resources.ApplyResources(this.OutputGrid, "OutputGrid");
			this.OutputGrid.Name = "OutputGrid";
			this.OutputGrid.Rows.Count = 17;
			this.OutputGrid.Rows.DefaultSize = 18;
			this.OutputGrid.Rows.Fixed = 2;
			this.OutputGrid.StyleInfo = ((string)(resources.GetObject("OutputGrid.StyleInfo")));
			this.OutputGrid.Click += new System.EventHandler(this.OutputGrid_Click);
			this.CtrlErrPulseGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.CtrlErrPulseGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.CtrlErrPulseGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.CtrlErrPulseGrid.AutoClipboard = true;
			resources.ApplyResources(this.CtrlErrPulseGrid, "CtrlErrPulseGrid");
			this.CtrlErrPulseGrid.Name = "CtrlErrPulseGrid";
			this.CtrlErrPulseGrid.Rows.Count = 9;
			this.CtrlErrPulseGrid.Rows.DefaultSize = 18;
			this.HCCascadeGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.HCCascadeGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.HCCascadeGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.HCCascadeGrid.AutoClipboard = true;
			resources.ApplyResources(this.HCCascadeGrid, "HCCascadeGrid");
			this.HCCascadeGrid.Name = "HCCascadeGrid";
			this.HCCascadeGrid.Rows.Count = 11;
			this.HCCascadeGrid.Rows.DefaultSize = 18;
			this.LinearizeGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.LinearizeGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.LinearizeGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.LinearizeGrid.AutoClipboard = true;
			resources.ApplyResources(this.LinearizeGrid, "LinearizeGrid");
			this.LinearizeGrid.Name = "LinearizeGrid";
			this.LinearizeGrid.Rows.Count = 22;
			this.LinearizeGrid.Rows.DefaultSize = 18;
			this.LinearizeGrid.Rows.Fixed = 2;
			this.InputGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.InputGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.InputGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.InputGrid.AutoClipboard = true;
			resources.ApplyResources(this.InputGrid, "InputGrid");
			this.InputGrid.Name = "InputGrid";
			this.InputGrid.Rows.Count = 13;
			this.InputGrid.Rows.DefaultSize = 18;
			this.InputGrid.StyleInfo = ((string)(resources.GetObject("InputGrid.StyleInfo")));
			this.SensorGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.SensorGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.SensorGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.SensorGrid.AutoClipboard = true;
			resources.ApplyResources(this.SensorGrid, "SensorGrid");
			this.SensorGrid.Name = "SensorGrid";
			this.SensorGrid.Rows.Count = 11;
			this.SensorGrid.Rows.DefaultSize = 18;
			this.SensorGrid.Rows.Fixed = 2;
			this.SettingOutputGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.SettingOutputGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.SettingOutputGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.SettingOutputGrid.AutoClipboard = true;
			resources.ApplyResources(this.SettingOutputGrid, "SettingOutputGrid");
			this.SettingOutputGrid.Name = "SettingOutputGrid";
			this.SettingOutputGrid.Rows.Count = 5;
			this.SettingOutputGrid.Rows.DefaultSize = 18;
			this.SettingOutputGrid.StyleInfo = ((string)(resources.GetObject("SettingOutputGrid.StyleInfo")));
			this.CompensationGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.CompensationGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.CompensationGrid.AutoClipboard = true;
			resources.ApplyResources(this.CompensationGrid, "CompensationGrid");
			this.CompensationGrid.Name = "CompensationGrid";
			this.CompensationGrid.Rows.Count = 9;
			this.CompensationGrid.Rows.DefaultSize = 18;
			this.MassFlowGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.MassFlowGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.MassFlowGrid.AutoClipboard = true;
			resources.ApplyResources(this.MassFlowGrid, "MassFlowGrid");
			this.MassFlowGrid.Name = "MassFlowGrid";
			this.MassFlowGrid.Rows.Count = 9;
			this.MassFlowGrid.Rows.DefaultSize = 18;
			this.TimeSignalGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.TimeSignalGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.TimeSignalGrid, "TimeSignalGrid");
			this.TimeSignalGrid.AutoClipboard = true;
			this.TimeSignalGrid.Name = "TimeSignalGrid";
			this.TimeSignalGrid.Rows.Count = 31;
			this.TimeSignalGrid.Rows.DefaultSize = 18;
			this.TransmissionGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.TransmissionGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.TransmissionGrid.AutoClipboard = true;
			resources.ApplyResources(this.TransmissionGrid, "TransmissionGrid");
			this.TransmissionGrid.Name = "TransmissionGrid";
			this.TransmissionGrid.Rows.Count = 4;
			this.TransmissionGrid.Rows.DefaultSize = 18;
			this.DOGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.DOGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.DOGrid, "DOGrid");
			this.DOGrid.AutoClipboard = true;
			this.DOGrid.Name = "DOGrid";
			this.DOGrid.Rows.Count = 29;
			this.DOGrid.Rows.DefaultSize = 18;
			this.DIGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.DIGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.DIGrid, "DIGrid");
			this.DIGrid.AutoClipboard = true;
			this.DIGrid.Name = "DIGrid";
			this.DIGrid.Rows.Count = 17;
			this.DIGrid.Rows.DefaultSize = 18;
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PathStatusStrip);
			this.Controls.Add(this.RootTabControl);
			this.Controls.Add(this.RootMenu);
			this.MainMenuStrip = this.RootMenu;
			this.Name = "MainForm";
			this.ProgramSplitContainer.Panel1.ResumeLayout(false);
			this.ProgramSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ProgramSplitContainer)).EndInit();
			this.ProgramSplitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PatternChart)).EndInit();
			this.RootMenu.ResumeLayout(false);
			this.RootMenu.PerformLayout();
			this.RootTabControl.ResumeLayout(false);
			this.ProgramPatternPage.ResumeLayout(false);
			this.ControlParameterPage.ResumeLayout(false);
			this.ControlParameterPage.PerformLayout();
			this.ControlParameterTabControl.ResumeLayout(false);
			this.Mode1Page.ResumeLayout(false);
			this.Mode1Page.PerformLayout();
			this.Mode3PIDPage.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.GapBox)).EndInit();
			this.Mode3AlarmPage.ResumeLayout(false);
			this.Mode3ATPage.ResumeLayout(false);
			this.Mode4OutputPage.ResumeLayout(false);
			this.Mode4ControlPage.ResumeLayout(false);
			this.CascadeBox.ResumeLayout(false);
			this.CascadeBox.PerformLayout();
			this.Mode5InputPage.ResumeLayout(false);
			this.Mode5FlowLayoutPanel.ResumeLayout(false);
			this.InputSettingPanel.ResumeLayout(false);
			this.InputSettingPanel.PerformLayout();
			this.SettingOutputPanel.ResumeLayout(false);
			this.SettingOutputPanel.PerformLayout();
			this.Mode6Page.ResumeLayout(false);
			this.Mode6Page.PerformLayout();
			this.Mode7Page.ResumeLayout(false);
			this.Mode10Page.ResumeLayout(false);
			this.Mode10Page.PerformLayout();
			this.DOBox.ResumeLayout(false);
			this.DOBox.PerformLayout();
			this.DIBox.ResumeLayout(false);
			this.DIBox.PerformLayout();
			this.PathStatusStrip.ResumeLayout(false);
			this.PathStatusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.OperatingConditionGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CHSwitchGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PidGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AlarmGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ATGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OutputGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CtrlErrPulseGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HCCascadeGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LinearizeGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SensorGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SettingOutputGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CompensationGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MassFlowGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeSignalGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TransmissionGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DOGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DIGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
	}
}
