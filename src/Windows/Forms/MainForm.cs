/*
 * Main window of the tool. OnLoad reads the device type, application config, step initial data and
 * data folder from XML files, using new default objects when a file gives nothing, and then builds
 * an empty ParameterStore and fills the control and pattern views. The menu handlers open dialogs
 * to read or write one control file or a folder of numbered pattern files, and each one first
 * calls SpecifyDataFolder. Every handler that reloads or clears the store wraps that work between
 * ReleaseEvents and AssignEvents and shows a wait cursor. The language items write a culture name
 * to the language file, and closing the form writes the device type back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MileNix.Collections.Generic;
using MileNix.Linq;
using MileNix.Settings;
using MileNix.C1Grid;
using MileNix.C1Grid.Editor;
using MileNix.IO;

namespace MileNix.Windows.Forms
{
    /// <summary>
    /// IO 形式制御器 DPG の PC 側ツールのメインフォームです。
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// コンテナを取得または設定します。
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Child controls of the form, which the constructor's InitializeComponent call sets up
        /// before OnLoad and the menu handlers use them.
        /// </summary>
        private MenuStrip RootMenu;
        private ToolStripMenuItem FileMenuItem;
        private ToolStripMenuItem EditMenuItem;
        private ToolStripMenuItem DeviceMenuItem;
        private ToolStripMenuItem HelpMenuItem;
        private TabControl RootTabControl;
        private TabPage ProgramPatternPage;
        private SplitContainer ProgramSplitContainer;
        private TabPage ControlParameterPage;
        private TabControl ControlParameterTabControl;
        private TabPage Mode1Page;
        private TabPage Mode3PIDPage;
        private TabPage Mode3AlarmPage;
        private TabPage Mode3ATPage;
        private TabPage Mode4OutputPage;
        private TabPage Mode4ControlPage;
        private TabPage Mode5InputPage;
        private TabPage Mode6Page;
        private TabPage Mode7Page;
        private TabPage Mode10Page;
        private TextBox ControlParameterNameBox;
        private Label ControlParameterNameLabel;
        private PIDGrid PidGrid;
        private ATGrid ATGrid;
        private AlarmGrid AlarmGrid;
        private OutputGrid OutputGrid;
        private TimeSignalGrid TimeSignalGrid;
        private HCCascadeGrid HCCascadeGrid;
        private InputGrid InputGrid;
        private MassFlowGrid MassFlowGrid;
        private TransmissionGrid TransmissionGrid;
        private DIGrid DIGrid;
        private DOGrid DOGrid;
        private Label SensorLabel;
        private Label InputLabel;
        private Label TSLabel;
        private NumericUpDown GapBox;
        private Label GapLabel;
        private Label MassFlowLabel;
        private GroupBox DOBox;
        private Label DOAllocatLabel;
        private ComboBox FastBox;
        private Label FastLabel;
        private GroupBox DIBox;
        private Label DIAllocatLabel;
        private ComboBox DriveSelectBox;
        private Label DriveSelectLabel;
        private ToolStripMenuItem FileMenu;
        private ToolStripMenuItem EditMenu;
        private ToolStripMenuItem DeviceTypeSelectionMenu;
        private ToolStripMenuItem HelpMenu;
        private ToolStripMenuItem OpenControlMenu;
        private ToolStripMenuItem SaveControlMenu;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem PrintMenu;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem CloseMenu;
        private ToolStripMenuItem ClearMenu;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem CopyMenu;
        private ToolStripMenuItem VersionMenu;
        private ComboBox OutputMethodBox;
        private Label OutputMethodLabel;
        private Chart PatternChart;
        private ComboBox TimeDisplaySystemBox;
        private Label TimeDisplaySystemLabel;
        private Panel panel1;
        private ToolTip DescriptionTip;
        /// <summary>
        /// Shows the display text of SelectedDeviceType; OnLoad resizes it to fit that text.
        /// </summary>
        private ToolStripTextBox SelectedDeviceTypeBox;
        private Label CHSwitchLabel;
        private CHSwitchGrid CHSwitchGrid;
        private Label LinearizeLabel;
        private SensorGrid SensorGrid;
        private Label CompensationLabel;
        private CompensationGrid CompensationGrid;
        private FlowLayoutPanel Mode5FlowLayoutPanel;
        private Panel InputSettingPanel;
        private Panel SettingOutputPanel;
        private SettingOutputGrid SettingOutputGrid;
        private Label SettingOutputLabel;
        /// <summary>
        /// Its PatternNum gives the pattern being shown, where 0 means no pattern page is selected;
        /// ClearMenu_Click returns on 0 and CopyAndDispPattern redraws only when it is above 0.
        /// </summary>
        private PatternTabControl ProgramPatternTabControl;
        private LinearizeGrid LinearizeGrid;
        private OperatingConditionGrid OperatingConditionGrid;
        private CtrlErrPulseGrid CtrlErrPulseGrid;
        private ToolStripMenuItem OpenPatternMenu;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem SavePatternMenu;
        /// <summary>
        /// The Tag of each item under this menu holds a culture name, which is compared with
        /// CultureInfo.CurrentUICulture.Name and written to the language file.
        /// </summary>
        private ToolStripMenuItem LanguageMenu;
        private ToolStripMenuItem JapaneseMenu;
        private ToolStripMenuItem EnglishMenu;
        private StatusStrip PathStatusStrip;
        private ToolStripStatusLabel ControlLabel;
        /// <summary>
        /// Gets the path of the last control file read through OpenReadControlDialog.
        /// </summary>
        private ToolStripStatusLabel ControlPathLabel;
        private ToolStripStatusLabel PatternLabel;
        /// <summary>
        /// Gets the folder of the last pattern read through OpenReadPatternDialog.
        /// </summary>
        private ToolStripStatusLabel PatternPathLabel;
        private ToolStripMenuItem DataFolderSettingMenu;
        private ToolStripSeparator toolStripSeparator2;
        private Label TimeUnitLabel;
        private GroupBox CascadeBox;
        private Label ArithmeticExpressionLabel;
        /// <summary>
        /// デバイスの形式を取得または設定します。
        /// </summary>
        public DeviceType SelectedDeviceType { get; private set; }
        /// <summary>
        /// 制御パラメータの格納を取得または設定します。
        /// </summary>
        public ParameterStore ParameterStore { get; private set; }
        /// <summary>
        /// ファイルパスを取得または設定します。
        /// </summary>
        public Paths Paths { get; private set; }
        /// <summary>
        /// アプリケーションに対する設定を取得または設定します。
        /// </summary>
        public Config Config { get; set; }
        /// <summary>
        /// ステップの初期値を取得または設定します。
        /// </summary>
        public StepInitialData StepInitialData { get; set; }
        /// <summary>
        /// パターンの初期値を取得または設定します。
        /// </summary>
        public PatternCommonInitialData PatternCommonInitialData { get; set; }
        /// <summary>
        /// メッセージボックスを取得または設定します。
        /// </summary>
        private MessageBoxes MessageBox { get; set; }
        /// <summary>
        /// データフォルダの設定を取得または設定します。
        /// </summary>
        private DataFolderConfig DataFolderConfig { get; set; }
        /// <summary>
        /// Loaded in OnLoad from the device type file, and its Type is set from SelectedDeviceType
        /// and saved again in OnClosing.
        /// </summary>
        private DeviceTypeConfig DeviceTypeConfig { get; set; }
        private SimpleTimeTextEditor SimpleEditor { get; set; } 
        private StepTimeTextEditor StepEditor { get; set; }
        private StepTimeParser StepParser { get; set; }
        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        public MainForm()
        {
            // Runs first so every control field exists before any later line or handler touches
            // it.
            InitializeComponent();
            // Created here because OnLoad reads all of its file locations before it does anything
            // else.
            Paths = new Paths();
            SimpleEditor = new SimpleTimeTextEditor();
            StepEditor = new StepTimeTextEditor();
            StepParser = new StepTimeParser();
        }
        /// <summary>
        /// <see cref="Form.Load"/> イベントを発生させます。
        /// </summary>
        /// <param name="e">発生したイベントデータを格納している <see cref="EventArgs"/>。</param>
        protected override void OnLoad(EventArgs e)
        {
            // The wait cursor is set and DoEvents is called so the cursor change shows before the
            // slow file loading below; the same pair appears in each long-running handler.
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            SetDeviceTypeMenue();
            // A null result from the read is replaced by a new default config, so the form can
            // start without the file.
            DeviceTypeConfig = XmlFileSerialization.FromXmlFile<DeviceTypeConfig>(null, Paths.DeviceTypeFile.FullName, null) 
                ?? new DeviceTypeConfig();
            SelectedDeviceType = DeviceTypeConfig.Type;
            SelectedDeviceTypeBox.Text = SelectedDeviceType.GetDisplayText();
            // Passing Size.Empty asks for the unconstrained preferred size, so the box grows or
            // shrinks to fit the device type text.
            SelectedDeviceTypeBox.Size = SelectedDeviceTypeBox.GetPreferredSize(System.Drawing.Size.Empty);
            Config = XmlFileSerialization.FromXmlFile<Config>(null, Paths.Config.FullName, null) ?? new Config();
            StepInitialData = XmlFileSerialization.FromXmlFile<StepInitialData>(null, Paths.StepInitial.FullName, null);
            // Unlike the other settings, missing step initial data is built with defaults and
            // written out right away, so the file is there on the next start.
            if (this.StepInitialData.IsNull())
            {
                this.StepInitialData = new StepInitialData().BuildWith();
                XmlFileSerialization.ToXmlFile(StepInitialData, Paths.StepInitial.FullName, null);
            }
            DataFolderConfig = XmlFileSerialization.FromXmlFile<DataFolderConfig>(null, Paths.DataFolderFile.FullName, null) 
                ?? new DataFolderConfig();
            // The data folder must be applied to Paths before any dialog or SpecifyDataFolder
            // checks Paths.DataFolder.
            Paths.SetDataFolder(DataFolderConfig.Path);
            ParameterStore = new ParameterStore();
            PatternCommonInitialData = new PatternCommonInitialData();
            MessageBox = new MessageBoxes(Properties.Application.Name);
            // Style is set first. Then the control views are set up and filled with initial data,
            // then the pattern views, and AssignEvents comes last, after everything is shown.
            SetStyle();
            SetupControl();
            DispIniControlData();
            SetupPattern();
            DispIniPatternData();
            AssignEvents();
            // The base Load event is raised only after all settings and views are ready.
            base.OnLoad(e);
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// <see cref="Form.Shown"/> イベントを発生させます。
        /// </summary>
        /// <param name="e">発生したイベントデータを格納している <see cref="EventArgs"/>。</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The menu checks are set before the handlers are attached, so this first setting does
            // not run PrepareLanguageChange. That keeps it from showing the restart message or
            // writing the language file at start-up.
            SelectLanguageByCulture();
            JapaneseMenu.CheckedChanged += JapaneseMenu_CheckedChanged;
            EnglishMenu.CheckedChanged += EnglishMenu_CheckedChanged;
        }
        /// <summary>
        /// <see cref="Form.Closing"/> イベントを発生させます。
        /// </summary>
        /// <param name="e">発生したイベントデータを格納している <see cref="CancelEventArgs"/>。</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // If the exit confirmation is declined, closing is cancelled.
            if (!MessageBox.ShowExitConfirm(this))
            {
                e.Cancel = true;
            }
            // Stores the current model so that the next OnLoad starts with it selected.
            DeviceTypeConfig.Type = SelectedDeviceType;
            XmlFileSerialization.ToXmlFile(DeviceTypeConfig, Paths.DeviceTypeFile.FullName, null);
        }
        /// <summary>
        /// 制御データの読み込み要求を実行します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータを格納している <see cref="EventArgs"/>。</param>
        private void OpenControlMenu_Click(object sender, EventArgs e)
        {
            // Returns false when the data folder is missing and the user cancels the folder
            // dialog, and then nothing is opened.
            if (!SpecifyDataFolder())
            {
                return;
            }
            OpenReadControlDialog();
        }
        /// <summary>
        /// 制御データの読込ダイアログを表示後、読込を実行します。
        /// </summary>
        private void OpenReadControlDialog()
        {
            using (var dialog = new ReadControlDialog())
            {
                // The dialog is given the current model before it is shown.
                dialog.SelectedDeviceType = SelectedDeviceType;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // When the user declines to discard the current settings, both save dialogs
                // are offered before the store is cleared and the chosen file read.
                if (!MessageBox.ShowDiscardSettings(this))
                {
                    OpenWriteControlDialog();
                    OpenWritePatternDialog();
                }
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                // The store is cleared for the current model and then read while the handlers are
                // released; AssignEvents is called again on both the success path and the fallback
                // path.
                ReleaseEvents();
                this.ParameterStore.ClearControl(SelectedDeviceType);
                try
                {
                    new ControlReader().Read(dialog.FilePath, this.ParameterStore);
                    // The model is taken from the file's creation info; if it gives null, the
                    // current model is kept. Both cases go to ChangeDevice with true.
                    var deviceType = ParameterStore.ControlFileInfo.FileCreationInfo.ToDeviceType();
                    ChangeDevice(deviceType ?? SelectedDeviceType, true);
                }
                catch (Exception ex)
                {
                    // On any read failure the error is traced and reported, and the model's
                    // initial control file is read without meta info in place of the chosen file.
                    Trace.WriteLine(ex);
                    MessageBox.ShowNotReadControlFile(this);
                    var deviceInfo = SelectedDeviceType.GetDeviceInfo();
                    var path = new Paths().GetInitialFile(deviceInfo.InitializeControlFileName);
                    if (path.IsNullOrEmpty())
                    {
                        // No initial control file exists for this model: the handlers are
                        // reattached and the cursor put back before returning.
                        AssignEvents();
                        Cursor = Cursors.Default;
                        return;
                    }
                    new ControlReader().ReadWithoutMetaInfo(path, ParameterStore);
                }            
                ControlPathLabel.Text = dialog.FilePath;
                DispControlData();
                AssignEvents();
                // Redraws the pattern tabs after the control data changes.
                ProgramPatternTabControl.Invalidate();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 制御データの読み込み要求を実行します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータを格納している <see cref="EventArgs"/>。</param>
        private void OpenPatternMenu_Click(object sender, EventArgs e)
        {
            if (!SpecifyDataFolder())
            {
                return;
            }
            OpenReadPatternDialog();
        }
        /// <summary>
        /// パターンデータの読込ダイアログを表示後、読込を実行します。
        /// </summary>
        private void OpenReadPatternDialog()
        {
            using (var dialog = new ReadPatternDialog())
            {
                dialog.SelectedDeviceType = SelectedDeviceType;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                ReleaseEvents();
                // The pattern file name format is taken from the current model's device info; the
                // initial pattern file path is resolved once here and used as the fallback for
                // each failed file.
                var folder = new DirectoryInfo(dialog.FolderPath);
                var patternFileNameFormat = SelectedDeviceType.GetDeviceInfo().PatternFileNameFormat;
                var notreaded = new List<int>();
                var paths = new Paths();
                var deviceInfo = SelectedDeviceType.GetDeviceInfo();
                var path = paths.GetInitialFile(deviceInfo.InitializePatternFileName);
                // Every pattern is cleared first, so pattern numbers whose file is missing in the
                // folder stay empty.
                ClearAllPattern();
                // Tries numbers 1 to 200, builds each file name from the format and the number,
                // and reads only the files that exist.
                Enumerable.Range(1, 200)
                    .Select(i => new { Path = folder.AppendFileName(patternFileNameFormat, i), Num = i })
                    .Where(o => o.Path.Exists)
                    .ForEach(o =>
                    {
                        try
                        {
                            new PatternReader().Read(o.Num, o.Path.FullName, ParameterStore);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex);
                            // This return leaves only the lambda for the current number, and the
                            // loop goes on with the next number.
                            if (path.IsNullOrEmpty())
                            {
                                return;
                            }
                            // A file that fails to read is replaced by the initial pattern data,
                            // and its number is kept for the message; for example, if files 3 and
                            // 7 fail, the list is {3, 7}.
                            new PatternReader().ReadWithoutMetaInfo(o.Num, path, ParameterStore);
                            notreaded.Add(o.Num);
                        }
                    });
                if (notreaded.Any())
                {
                    MessageBox.ShowNotReadPatternFile(this, notreaded);
                }
                PatternPathLabel.Text = folder.ToString();
                // After loading, pattern 1 is shown and made editable, and the first pattern tab
                // is selected.
                var patternNum = 1;
                DispPattern(patternNum);
                SetPatternEditable(patternNum);
                ProgramPatternTabControl.SelectedIndex = 0;
                ProgramPatternTabControl.Invalidate();
                AssignEvents();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 制御データの保存要求を実行します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータを格納している <see cref="EventArgs"/>。</param>
        private void SaveControlMenu_Click(object sender, EventArgs e)
        {
            if (!SpecifyDataFolder())
            {
                return;
            }
            OpenWriteControlDialog();
        }
        /// <summary>
        /// 制御データの保存ダイアログを表示後、保存を実行します。
        /// </summary>
        private void OpenWriteControlDialog()
        {
            using (var dialog = new WriteControlDialog())
            {
                dialog.Device = SelectedDeviceType;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                // The writer is created for the current model, which it takes as input along with
                // the target path and the store.
                new ControlWriter(SelectedDeviceType).Write(dialog.FilePath, this.ParameterStore);
                Cursor = Cursors.Default;
                MessageBox.ShowFileSaved(this);
            }
        }
        /// <summary>
        /// パターンデータの保存要求を実行します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータを格納している <see cref="EventArgs"/>。</param>
        private void SavePatternMenu_Click(object sender, EventArgs e)
        {
            if (!SpecifyDataFolder())
            {
                return;
            }
            OpenWritePatternDialog();
        }
        /// <summary>
        /// パターンデータの保存ダイアログを表示後、保存を実行します。
        /// </summary>
        private void OpenWritePatternDialog()
        {
            using (var dialog = new WritePatternDialog())
            {
                // The property name is used here as it is spelled on the dialog.
                dialog.ParemeterStore = ParameterStore;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                var folder = new DirectoryInfo(dialog.FolderPath);
                var patternFileNameFormat = SelectedDeviceType.GetDeviceInfo().PatternFileNameFormat;
                // Only pattern numbers 1 to 200 whose used step count has a value above 0 are
                // written. A pattern with 0 or null used steps gets no file.
                Enumerable.Range(1, 200)
                    .Select(i => new { Path = folder.AppendFileName(patternFileNameFormat, i), Num = i })
                    .Where(o => ParameterStore.GetUsedSteps(o.Num).HasValue)
                    .Where(o => ParameterStore.GetUsedSteps(o.Num).Value > 0)
                    .ForEach(o =>
                    {
                        // Before each pattern is written, its file creation info is stamped with
                        // the current model's servo flag and default short type code.
                        ParameterStore.PatternFileInfos[o.Num].FileCreationInfo.Servo = SelectedDeviceType.IsServo();
                        ParameterStore.PatternFileInfos[o.Num].FileCreationInfo.ShortTypeCode = SelectedDeviceType.ToDefaultShortTypeCode();
                        new PatternWriter(SelectedDeviceType).Write(o.Path.FullName, ParameterStore, o.Num);
                    });
                Cursor = Cursors.Default;
                MessageBox.ShowFileSaved(this);
            }
        }
        /// <summary>
        /// 印刷要求を実行します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータを格納している <see cref="EventArgs"/>。</param>
        private void PrintMenu_Click(object sender, EventArgs e)
        {
            // The report temp folder is created if it is missing, and all of its files are deleted
            // before printing.
            Paths.ReportTempFolder.CreateIf(o => o.Exists is false);
            Paths.ReportTempFolder.EnumerateFiles().ForEach(o => o.Delete());
            using (var dialog = new PrintDialog())
            {
                // The chart SV range is taken from the store's total scale for this model; when
                // the store gives null, the range already in Config is kept.
                if (ParameterStore.GetTotalScaleMax(SelectedDeviceType).HasValue)
                {
                    Config.Report.ChartSvMax = (decimal)ParameterStore.GetTotalScaleMax(SelectedDeviceType).Value;
                }
                if (ParameterStore.GetTotalScaleMin(SelectedDeviceType).HasValue)
                {
                    Config.Report.ChartSvMin = (decimal)ParameterStore.GetTotalScaleMin(SelectedDeviceType).Value;
                }
                dialog.Config = Config;
                dialog.DeviceType = SelectedDeviceType;
                dialog.Store = ParameterStore;
                dialog.ShowDialog(this);
                // Config is saved after the print dialog closes, whatever the dialog returned, so
                // report settings changed in it persist.
                XmlFileSerialization.ToXmlFile(Config, Paths.Config.FullName, null);
            }
        }
        /// <summary>
        /// 閉じる要求を実行します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータを格納している <see cref="EventArgs"/>。</param>
        private void CloseMenu_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// データフォルダの設定ダイアログを起動します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータを格納している <see cref="EventArgs"/>。</param>
        private void DataFolderSettingMenu_Click(object sender, EventArgs e)
        {
            OpenDataFolderSetting();
        }
        /// <summary>
        /// データフォルダの設定要求を実行します。
        /// </summary>
        /// <returns>設定可否を示す値。</returns>
        private bool OpenDataFolderSetting()
        {
            using (var dialog = new DataFolderSettingDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                // After the dialog returns OK, the folder that Paths now reports is written to the
                // data folder file.
                DataFolderConfig.Path = Paths.GetDataFolder();
                XmlFileSerialization.ToXmlFile(DataFolderConfig, Paths.DataFolderFile.FullName, null);
                return true;
            }
        }
        /// <summary>
        /// データフォルダの設定が存在しない場合、設定ダイアログを起動します。
        /// </summary>
        /// <returns>設定済みの場合は True を返し、それ以外の場合は結果を返します。</returns>
        private bool SpecifyDataFolder()
        {
            // Prompts only when the configured folder does not exist on disk; an existing folder
            // returns true without showing a dialog.
            if (Directory.Exists(Paths.DataFolder.FullName) is false)
            {
                MessageBox.ShowFolderSelectionRequest(this);
                return OpenDataFolderSetting();
            }
            return true;
        }
        /// <summary>
        /// クリア要求を実行します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータを格納している <see cref="EventArgs"/>。</param>
        private void ClearMenu_Click(object sender, EventArgs e)
        {
            // Tab index 0 clears the selected pattern; any other tab clears the control data for
            // the current model.
            if (RootTabControl.SelectedIndex == 0)
            {
                var targetNum = ProgramPatternTabControl.PatternNum;
                if (targetNum == 0)
                {
                    return;
                }
                if (MessageBox.ShowPatternClearConfirm(this, targetNum) is false)
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                ReleaseEvents();
                // The pattern is cleared and then given the common initial data again before it is
                // redrawn.
                this.ParameterStore.ClearPattern(SelectedDeviceType, targetNum);
                SetPatternCommonData(PatternCommonInitialData, targetNum);
                DispPattern(targetNum);
                SetPatternEditable(targetNum);
                AssignEvents();
                ProgramPatternTabControl.Invalidate();
                Cursor = Cursors.Default;
            }
            else
            {
                if (MessageBox.ShowControlClearConfirm(this) is false)
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                ReleaseEvents();
                this.ParameterStore.ClearControl(SelectedDeviceType);
                DispIniControlData();
                AssignEvents();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Copies one pattern to another through PatternCopyDialog. Choosing the same source and
        /// destination does nothing. The confirmation gets Button1 as its default when the
        /// destination has no used steps or null, and Button2 otherwise; for example, a destination
        /// with 12 used steps gets Button2.
        /// </summary>
        private void CopyMenu_Click(object sender, EventArgs e)
        {
            using (var dialog = new PatternCopyDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) 
                {
                    return; 
                }
                if (dialog.SourcePatternNumber == dialog.DestinationPatternNumber)
                {
                    return;
                }
                // Despite its name, this holds the used step count of the destination pattern.
                var using_from_steps = ParameterStore.GetUsedSteps(dialog.DestinationPatternNumber);
                var db = MessageBoxDefaultButton.Button2;
                if ((using_from_steps.HasValue is false) || (using_from_steps.Value == 0))
                {
                    db = MessageBoxDefaultButton.Button1;
                }
                CopyAndDispPattern(dialog.SourcePatternNumber, dialog.DestinationPatternNumber, db);
            }
        }
        /// <summary>
        /// パターン設定をコピーし、画面に表示します。
        /// </summary>
        /// <param name="from">コピー元の番号。</param>
        /// <param name="to">コピー先の番号。</param>
        /// <param name="defaultButton">既定のボタン。</param>
        private void CopyAndDispPattern(int from, int to, MessageBoxDefaultButton defaultButton)
        {
            if (MessageBox.ShowCopyConfirm(this, defaultButton) is false)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            // The destination is cleared before the copy, and its setting name is rebuilt from the
            // format using the source number.
            ParameterStore.ClearPattern(SelectedDeviceType, to);
            ParameterStore.CopyPattern(from, to);
            ParameterStore.PatternFileInfos[to].PCSideInfo.SettingName = string.Format(Properties.PatternCopy.SettingNameFormat, from);
            // Redraws the pattern page that is currently selected, which may not be the
            // destination.
            var num = ProgramPatternTabControl.PatternNum;
            if (num > 0)
            {
                DispPattern(num);
                SetPatternEditable(num);
            }
            Cursor = Cursors.Default;
            MessageBox.ShowCopyCompleted(this);
            ProgramPatternTabControl.Invalidate();
        }
        /// <summary>
        /// カルチャに紐付く表示言語を選択します。
        /// </summary>
        private void SelectLanguageByCulture()
        {
            // Checks each language item whose Tag equals the current UI culture name and unchecks
            // every other item; if no Tag matches, all of them end up unchecked.
            LanguageMenu.DropDownItems.OfType<ToolStripMenuItem>()
                .ForEach(o => o.Checked = o.Tag as string == CultureInfo.CurrentUICulture.Name);
        }
        /// <summary>
        /// 言語選択を可変させたときの準備を行います。
        /// </summary>
        /// <param name="menu">イベントを発生させた言語メニュー項目。</param>
        private void PrepareLanguageChange(ToolStripMenuItem menu)
        {
            // The restart message appears only when the chosen culture differs from the one
            // running now, but the language file is written in both cases.
            if (menu.Tag as string != CultureInfo.CurrentUICulture.Name)
            {
                MessageBox.ShowRebootRequestByLanguageSelection(this);
            }
            // The existing language config is loaded so that only CultureName changes before it is
            // saved again.
            var ln = XmlFileSerialization.FromXmlFile<LanguageConfig>(null, Paths.LanguageFile.FullName, null) 
                ?? new LanguageConfig();
            ln.CultureName = menu.Tag as string;
            XmlFileSerialization.ToXmlFile(ln, Paths.LanguageFile.FullName, null);
        }
        private void JapaneseMenu_CheckedChanged(object sender, EventArgs e)
        {
            var menu = sender as ToolStripMenuItem;
            // Both handlers are detached so that setting the other items' Checked below does not
            // run these handlers again. Every other item gets the opposite of the sender's state,
            // so checking Japanese unchecks English and unchecking it checks English.
            JapaneseMenu.CheckedChanged -= JapaneseMenu_CheckedChanged;
            EnglishMenu.CheckedChanged -= EnglishMenu_CheckedChanged;
            menu.Owner.Items.OfType<ToolStripMenuItem>()
                .Where(o => o != menu)
                .ForEach(o => o.Checked = !menu.Checked);
            PrepareLanguageChange(menu);
            JapaneseMenu.CheckedChanged += JapaneseMenu_CheckedChanged;
            EnglishMenu.CheckedChanged += EnglishMenu_CheckedChanged;
        }
        private void EnglishMenu_CheckedChanged(object sender, EventArgs e)
        {
            // Works the same way as the Japanese handler, with English as the sender.
            var menu = sender as ToolStripMenuItem;
            JapaneseMenu.CheckedChanged -= JapaneseMenu_CheckedChanged;
            EnglishMenu.CheckedChanged -= EnglishMenu_CheckedChanged;
            menu.Owner.Items.OfType<ToolStripMenuItem>()
                .Where(o => o != menu)
                .ForEach(o => o.Checked = !menu.Checked);
            PrepareLanguageChange(menu);
            JapaneseMenu.CheckedChanged += JapaneseMenu_CheckedChanged;
            EnglishMenu.CheckedChanged += EnglishMenu_CheckedChanged;
        }
        /// <summary>
        /// バージョン情報ダイアログを開きます。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータを格納している <see cref="EventArgs"/>。</param>
        private void VersionMenu_Click(object sender, EventArgs e)
        {
            // The version dialog is shown modally and then disposed by the using block.
            using (var dialog = new AboutBox())
            {
                dialog.ShowDialog(this);
            }
        }
    }
}
