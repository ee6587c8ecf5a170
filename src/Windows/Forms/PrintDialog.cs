/*
 * A modal dialog for choosing reports (control sheet, pattern reports, pattern list), previewing
 * them in tabs, and printing them or exporting them to a folder. On load, the preview tab control
 * builds one ReportGenerator per report ID, and each tab's Tag keeps that generator for the print,
 * export, config and dispose paths to read back. The check boxes and the pattern-number box feed
 * EnumerateOutputReport. Both action buttons validate first, turn the selection into a set, then
 * run the work on a background task while the UI thread pumps messages until the task ends. Store
 * is not set by the constructor, so callers assign it before the pattern filters or generators use
 * it.
 */
namespace MileNix.Windows.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using C1.Win.C1FlexGrid;

    using MileNix;
    using MileNix.C1Grid;
    using MileNix.Drawing.Print;
    using MileNix.IO;
    using MileNix.Linq;
    using MileNix.Settings;

    public class PrintDialog: Form
    {
        private IContainer components;

        private FlowLayoutPanel ActionPanel;

        private Button CloseButton;

        private Button PrintButton;

        private Panel ContentsPanel;

        private Button ExcelButton;

        private GroupBox PreviewBox;

        private NumericUpDown ZoomBox;

        private Label ZoomLabel;

        private GroupBox OutputBox;

        private CheckBox PatternCheckBox;

        private CheckBox ControlCheckBox;

        /// <summary>
        /// Holds comma-separated pattern numbers or ranges such as "3,5-7"; left empty, it means
        /// every pattern that has a step in Store.
        /// </summary>
        private TextBox PatternNoBox;

        /// <summary>
        /// Each tab's Tag carries the ReportGenerator built in OnLoad; the print, export and config
        /// handlers look generators up through these tabs.
        /// </summary>
        private ReportPreviewTabControl PreviewTabControl;

        private FolderBrowserDialog FolderBrowserDialog;

        private Button ShowConfigButton;

        private Label PatternNoDescriptionLabel;

        private CheckBox PatternListCheckBox;

        public PrintDialog()
        {
            this.InitializeComponent();
            // Starts as Cancel; DeviceType defaults to DP1000G and Config to a new instance, while
            // Store stays null until the caller sets it.
            this.DialogResult = DialogResult.Cancel;
            this.MessageBoxes = new MessageBoxes(Properties.Application.Name);
            this.Paths = new Paths();
            this.DeviceType = DeviceType.DP1000G;
            this.Config = new Config();
        }

        private MessageBoxes MessageBoxes { get; set; }

        private Paths Paths { get; set; }

        public DeviceType DeviceType { get; set; }

        /// <summary>
        /// Passed to every generator and asked by HasStep which pattern numbers exist; it must be
        /// set before patterns are enumerated.
        /// </summary>
        public ParameterStore Store { get; set; }

        /// <summary>
        /// Only its Report part reaches the generators; ShowConfigButton_Click replaces that part
        /// after the user confirms.
        /// </summary>
        public Config Config { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            // Tabs are built before base.OnLoad runs, so Load handlers already see them; each
            // generator receives the DeviceType, Store and Config.Report values current at this
            // moment.
            this.PreviewTabControl.BuildTabPages((id) => new ReportGenerator()
                                                             {
                                                                 ReportID = id,
                                                                 DeviceType = this.DeviceType,
                                                                 Store = this.Store,
                                                                 Config = this.Config.Report
                                                             });

            base.OnLoad(e);

            // Generator documents are destroyed when the form is disposed; see
            // PrintDialog_Disposed.
            this.Disposed += this.PrintDialog_Disposed;

        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Only EndPreviewPrint is attached before the default tab is selected; the zoom and
            // Selected handlers are attached afterwards, so the initial selection does not fire
            // them.
            this.PreviewTabControl.EndPreviewPrint += this.PreviewTabControl_EndPreviewPrint;
            this.PreviewTabControl.SelectDefaultTab();
            this.ZoomBox.ValueChanged += this.ZoomBox_ValueChanged;
            this.PreviewTabControl.Selected += this.PreviewTabControl_Selected;
        }

        private void PreviewTabControl_EndPreviewPrint(object sender, EventArgs e)
        {
            // After a preview finishes rendering, zoom returns to 100% in both the preview and the
            // box; if the box held another value, its ValueChanged writes 100 again.
            this.PreviewTabControl.SelectedPreview.ZoomPercent = 100;
            this.ZoomBox.Value = 100;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            // Checks run in order: a report kind is checked, the pattern text is valid, then at
            // least one ID resolves when patterns are requested. Because the emptiness test uses
            // the whole set, having the control sheet checked as well lets a pattern request with
            // no matching steps pass.
            if (!this.IsReportSelection())
            {
                this.MessageBoxes.ShowReportSelectionRequest(this);
                return;
            }

            if (!this.ValidPatternNoBox())
            {
                this.MessageBoxes.ShowInvalidNumberSpecification(this);
                return;
            }

            // Each ID maps to itself and the dictionary serves only as a set; ToDictionary throws
            // on a repeated ID, so the enumeration must not yield one twice.
            var dic = this.EnumerateOutputReport().ToDictionary(o => o, o => o);

            if (!dic.Any() && this.PatternCheckBox.Checked)
            {
                this.MessageBoxes.ShowNotUsedPattern(this);
                return;
            }

            if (this.FolderBrowserDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            var destination = this.FolderBrowserDialog.GetSelectedPath();

            // The cancel button is hidden because the export task takes no cancellation token.
            var progress = new ProgressWindow { CancelButtonVisible = false };

            try
            {
                progress.Show(this);

                var task = Task.Factory.StartNew(
                    () =>
                        {
                            // Control is generated and copied first, then the pattern list, then
                            // the remaining selected tabs; copies overwrite existing files in the
                            // chosen folder.
                            if (dic.ContainsKey(ReportID.Control))
                            {
                                this.PreviewTabControl.TabPages
                                    .Enumerate()
                                    .Select(o => o.GetTag<ReportGenerator>())
                                    .Where(o => o.ReportID == ReportID.Control)
                                    .Select(o => o.Genarate())
                                    .ForEach(o => o.CopyTo(destination, overrideExists: true));
                            }

                            if (dic.ContainsKey(ReportID.PatternList))
                            {
                                // The pattern list has no tab; its grid is filled straight from
                                // Store.
                                var patternList = new PatternListGrid()
                                    .SetupExport()
                                    .SetPatternListData(this.Store);

                                // One Excel file is written for each ReportFileAttribute on the
                                // PatternList member, named after that attribute.
                                ReportID.PatternList
                                    .EnumerateCustomAttributes<ReportFileAttribute>()
                                    .Select(a => destination.AppendFileName(a.Name))
                                    .ForEach(f => patternList.SaveExcel(f.FullName));
                            }


                            // Only tabs whose ID is in the set are generated; Control is excluded
                            // because it was copied above.
                            this.PreviewTabControl.TabPages
                                .Enumerate()
                                .Select(o => o.GetTag<ReportGenerator>())
                                .Where(o => dic.ContainsKey(o.ReportID))
                                .Where(o => o.ReportID != ReportID.Control)
                                .Select(o => o.Genarate())
                                .ForEach(o => o.CopyTo(destination, overrideExists: true));
                        });

                // Polls every 100 ms and pumps messages so the progress window keeps repainting. A
                // fault inside the task surfaces here as an AggregateException from Wait and is
                // handled by the catch.
                while (!task.Wait(100))
                {
                    Application.DoEvents();
                    Thread.Yield();
                }

                progress.Close();
                this.MessageBoxes.ShowExported(this);
            }
            catch (Exception xe)
            {
                // The failure is only traced; files copied before it remain in the folder.
                System.Diagnostics.Trace.WriteLine(xe);
                progress.Close();
                this.MessageBoxes.ShowExportFailed(this);
            }
        }

        private void OutputPatternExcel(DirectoryInfo destination, Dictionary<ReportID, ReportID> dic)
        {
            var controlGenerator = this.PreviewTabControl.TabPages
                                       .Enumerate()
                                       .Select(o => o.GetTag<ReportGenerator>())
                                       .Where(o => o.ReportID == ReportID.Control)
                                       .FirstOrDefault();

            if (controlGenerator == null)
            {
                return;
            }

            this.PreviewTabControl.TabPages
                .Enumerate()
                .Select(o => o.GetTag<ReportGenerator>())
                .Where(o => dic.ContainsKey(o.ReportID))
                .Where(o => o.ReportID != ReportID.Control)
                .ForEach(
                    o =>
                        {
                            var c = controlGenerator.GetWorkbook();
                            var p = o.GetWorkbook();
                            var w = SpreadsheetGear.Factory.GetWorkbook();

                            try
                            {
                                c.Sheets.Cast<SpreadsheetGear.ISheet>().ForEach(sheet => w.ActiveSheet.CopyBefore(sheet));
                                p.Sheets.Cast<SpreadsheetGear.ISheet>().ForEach(sheet => w.ActiveSheet.CopyBefore(sheet));
                                w.SaveAs(destination.AppendFileName(o.GetFileInfo().Name).FullName, SpreadsheetGear.FileFormat.Excel8);
                            }
                            finally
                            {
                                c.Close();
                                p.Close();
                                w.Close();
                            }
                        });
        }

        /// <summary>
        /// Uses the same validation and set-building as ExcelButton_Click, but prints reports in
        /// tab order and allows cancelling between reports.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            if (!this.IsReportSelection())
            {
                this.MessageBoxes.ShowReportSelectionRequest(this);
                return;
            }

            if (!this.ValidPatternNoBox())
            {
                this.MessageBoxes.ShowInvalidNumberSpecification(this);
                return;
            }

            var dic = this.EnumerateOutputReport().ToDictionary(o => o, o => o);

            if (!dic.Any() && this.PatternCheckBox.Checked)
            {
                this.MessageBoxes.ShowNotUsedPattern(this);
                return;
            }

            var progress = new ProgressWindow { CancelButtonVisible = true };
            // Checked before each report and once more before the pattern list; a report that has
            // already started printing is not interrupted.
            var token = progress.CancellationToken;

            try
            {
                progress.Show(this);

                // The task returns false when cancelled and true otherwise.
                var printTask = Task<bool>.Factory.StartNew(
                    () =>
                        {
                            foreach (var report in this.PreviewTabControl.TabPages
                                                        .Enumerate()
                                                        .Select(o => o.GetTag<ReportGenerator>())
                                                        .Where(o => dic.ContainsKey(o.ReportID)))
                            {
                                if (token.IsCancellationRequested)
                                {
                                    return false;
                                }

                                // Reports that have no document are skipped. Mono's preview leaves its
                                // own controller (with a status window) on the document, so printing
                                // goes through the standard controller again.
                                report.GetDocument()
                                    .DoIf(d => d != null, d => { d.PrintController = new StandardPrintController(); d.Print(); });
                            }

                            if (token.IsCancellationRequested)
                            {
                                return false;
                            }

                            if (!dic.ContainsKey(ReportID.PatternList))
                            {
                                return true;
                            }

                            // The pattern list prints last, from a grid filled from Store rather
                            // than from a tab.
                            new PatternListGrid()
                                .SetupPrint()
                                .SetPatternListData(this.Store)
                                .Print();

                            return true;
                        });

                while (!printTask.Wait(100))
                {
                    Application.DoEvents();
                    Thread.Yield();
                }

                progress.Close();

                // False means only cancellation; a faulted task has already thrown from Wait into
                // the catch.
                if (!printTask.Result)
                {
                    this.MessageBoxes.ShowCanceled(this);
                    return;
                }

                this.MessageBoxes.ShowPrinted(this);
            }
            catch (Exception xe)
            {
                System.Diagnostics.Trace.WriteLine(xe);
                progress.Close();
                this.MessageBoxes.ShowPrintFailed(this);
            }
        }


        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private bool IsReportSelection()
        {
            // The pattern number box plays no part here; only the three check boxes count.
            return this.ControlCheckBox.Checked
                   || this.PatternCheckBox.Checked
                   || this.PatternListCheckBox.Checked;
        }

        private IEnumerable<ReportID> EnumerateOutputReport()
        {
            // The check boxes are read at call time, but the Store.HasStep filters run only when
            // the result is enumerated. The order is Control, PatternList, then patterns in
            // ascending enum or number order.
            IEnumerable<ReportID> enumerable = Enumerable.Empty<ReportID>();

            if (this.ControlCheckBox.Checked)
            {
                enumerable = enumerable.Concat(ReportID.Control.ToEnumerable());
            }

            if (this.PatternListCheckBox.Checked)
            {
                enumerable = enumerable.Concat(ReportID.PatternList.ToEnumerable());
            }

            if (this.PatternCheckBox.Checked && this.PatternNoBox.Text.IsNullOrEmpty())
            {
                // With the pattern box checked and no numbers entered, every pattern ID whose step
                // number exists in Store is taken.
                var patterns = Enum<ReportID>.Enumerate()
                               .Where(o => o.IsPattern())
                               .Where(o => this.Store.HasStep(o.ToInt32()));

                enumerable = enumerable.Concat(patterns);
            }

            if (this.PatternCheckBox.Checked && !this.PatternNoBox.Text.IsNullOrEmpty())
            {
                // Example: "2-4, 9" with steps 2, 3 and 9 in Store yields the pattern IDs for 2, 3
                // and 9.
                var reportIDs = this.ParseValidNumbers(this.PatternNoBox.Text.RemoveWhiteSpace())
                                    .Where(o => this.Store.HasStep(o))
                                    .Select(o => o.Value.ToReportID());

                enumerable = enumerable.Concat(reportIDs);
            }

            return enumerable;
        }

        /// <summary>
        /// Empty text counts as valid and means all patterns; the text is only checked while the
        /// pattern box is checked.
        /// </summary>
        private bool ValidPatternNoBox()
        {
            if (!this.PatternCheckBox.Checked)
            {
                return true;
            }

            if (this.PatternNoBox.Text.IsNullOrEmpty())
            {
                return true;
            }

            return this.IsValidNumberSpecification(this.PatternNoBox.Text);
        }

        private bool IsValidNumberSpecification(string specification)
        {
            // Valid when every whitespace-free, comma-separated piece is a number or a Low-High
            // range with Low <= High. The match must equal the whole piece, so "5a", "3-" and
            // "1-2-3" fail, and "7-3" fails on order. An empty piece, as in "1,,2", matches the
            // empty string and passes. A lone oversized number also passes, because only ranges
            // are parsed here.
            return !specification.RemoveWhiteSpace().Split(',')
                .Any(o =>
                         {
                             if (o != Regex.Match(o, @"^([0-9]+)(-[0-9]+)?").Value)
                             {
                                 return true;
                             }

                             if (!o.Contains('-'))
                             {
                                 return false;
                             }

                             try
                             {
                                 return o.Split('-')
                                     .Pipe(a => new { Low = int.Parse(a[0]), High = int.Parse(a[1]) })
                                     .Pipe(t => t.Low > t.High);
                             }
                             catch (OverflowException)
                             {
                                 // A range whose bound does not fit in an int is rejected.
                                 return true;
                             }
                         });
        }

        /// <summary>
        /// Expands a validated specification into distinct numbers from 1 to 200 in ascending
        /// order. Example: "5-7,3,6" gives 3, 5, 6, 7. The limit applies after expansion, so a
        /// range like 1-100000 is enumerated in full before being cut.
        /// </summary>
        private IEnumerable<int?> ParseValidNumbers(string specification)
        {
            return specification
                .Split(',')
                .Where(o => !o.IsNullOrEmpty())
                .SelectMany(
                    s =>
                        {
                            var tokens = s.Split('-');

                            // A piece without '-' is a single number; if it overflows, it becomes
                            // null and the HasValue filter drops it.
                            if (tokens.Length < 2)
                            {
                                try
                                {
                                    return new int?(int.Parse(s)).ToEnumerable();
                                }
                                catch (OverflowException)
                                {
                                    return default(int?).ToEnumerable();
                                }
                            }

                            // Ranges are parsed without an overflow catch, which depends on
                            // IsValidNumberSpecification having already rejected oversized bounds.
                            return tokens.Pipe(
                                a => new { Low = int.Parse(a[0]), High = int.Parse(a[1]) })
                                .Pipe(
                                    t =>
                                    Enumerable.Range(t.Low, t.High - t.Low + 1)
                                              .Select(v => new int?(v)));
                        })
                .Where(o => o.HasValue)
                .Where(o => o.Value >= 1 && o.Value <= 200)
                .Distinct()
                .OrderBy(o => o);
        }

        private void PreviewTabControl_Selected(object sender, TabControlEventArgs e)
        {
            var tabControl = sender as ReportPreviewTabControl;

            // Deselect and other actions are ignored; only the newly selected tab's zoom is copied
            // into the box.
            if (e.Action != TabControlAction.Selected)
            {
                return;
            }

            // Setting the box raises ZoomBox_ValueChanged, which writes the same percent back to
            // the preview.
            this.ZoomBox.Value = tabControl.SelectedPreview.ZoomPercent;
        }

        private void ZoomBox_ValueChanged(object sender, EventArgs e)
        {
            var numericUpDown = sender as NumericUpDown;
            // The box's 1..200 range bounds the percent given to the current preview.
            this.PreviewTabControl.SelectedPreview.ZoomPercent = (numericUpDown.Value).ToInt32();
        }

        private void ShowConfigButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new ReportConfigDialog())
            {
                // The dialog receives a new ReportConfig built from the current one; cancelling
                // returns before anything is assigned.
                dialog.Config = new ReportConfig(this.Config.Report);

                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                this.Config.Report = dialog.Config;
            }

            // Each pattern preview is detached from its document before its generator runs Delete
            // and DestroyDocument and takes the new config, so no preview holds a destroyed
            // document. Control and pattern list generators keep their earlier config.
            Enum<ReportID>.Enumerate()
                .Where(o => o.IsPattern())
                .ForEach(
                    o =>
                        {
                            this.PreviewTabControl.GetPreview(o).Document = null;

                            this.PreviewTabControl.GetTabPage(o).GetTag<ReportGenerator>()
                                .Do(
                                    g =>
                                        {
                                            g.Delete();
                                            g.DestroyDocument();
                                            g.Config = this.Config.Report;
                                        });
                        });

            // Rebuilds the preview documents after the pattern generators were reset.
            this.PreviewTabControl.ShowPrintDocument();
        }

        private void PrintDialog_Disposed(object sender, EventArgs e)
        {
            // The direct cast throws on a Tag of another type; tabs with no Tag are skipped by the
            // null filter.
            this.PreviewTabControl.TabPages.Enumerate()
                .Select(o => (ReportGenerator)(o.Tag))
                .Where(o => o != null)
                .ForEach(o => o.DestroyDocument());
        }

        protected override void Dispose(bool disposing)
        {
            // Frees designer components only; generator documents are released by
            // PrintDialog_Disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts and positions come from resources. CloseButton also serves as the form's cancel
        /// button, and ZoomBox is limited to 1..200, starting at 100.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintDialog));
            this.ActionPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.CloseButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.ExcelButton = new System.Windows.Forms.Button();
            this.ContentsPanel = new System.Windows.Forms.Panel();
            this.ShowConfigButton = new System.Windows.Forms.Button();
            this.OutputBox = new System.Windows.Forms.GroupBox();
            this.PatternNoDescriptionLabel = new System.Windows.Forms.Label();
            this.PatternListCheckBox = new System.Windows.Forms.CheckBox();
            this.PatternNoBox = new System.Windows.Forms.TextBox();
            this.PatternCheckBox = new System.Windows.Forms.CheckBox();
            this.ControlCheckBox = new System.Windows.Forms.CheckBox();
            this.PreviewBox = new System.Windows.Forms.GroupBox();
            this.ZoomBox = new System.Windows.Forms.NumericUpDown();
            this.ZoomLabel = new System.Windows.Forms.Label();
            this.FolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.PreviewTabControl = new MileNix.Windows.Forms.ReportPreviewTabControl();
            this.ActionPanel.SuspendLayout();
            this.ContentsPanel.SuspendLayout();
            this.OutputBox.SuspendLayout();
            this.PreviewBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZoomBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ActionPanel
            // 
            this.ActionPanel.Controls.Add(this.CloseButton);
            this.ActionPanel.Controls.Add(this.PrintButton);
            this.ActionPanel.Controls.Add(this.ExcelButton);
            resources.ApplyResources(this.ActionPanel, "ActionPanel");
            this.ActionPanel.Name = "ActionPanel";
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // PrintButton
            // 
            resources.ApplyResources(this.PrintButton, "PrintButton");
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // ExcelButton
            // 
            resources.ApplyResources(this.ExcelButton, "ExcelButton");
            this.ExcelButton.Name = "ExcelButton";
            this.ExcelButton.UseVisualStyleBackColor = true;
            this.ExcelButton.Click += new System.EventHandler(this.ExcelButton_Click);
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.ShowConfigButton);
            this.ContentsPanel.Controls.Add(this.PreviewTabControl);
            this.ContentsPanel.Controls.Add(this.OutputBox);
            this.ContentsPanel.Controls.Add(this.PreviewBox);
            resources.ApplyResources(this.ContentsPanel, "ContentsPanel");
            this.ContentsPanel.Name = "ContentsPanel";
            // 
            // ShowConfigButton
            // 
            resources.ApplyResources(this.ShowConfigButton, "ShowConfigButton");
            this.ShowConfigButton.Name = "ShowConfigButton";
            this.ShowConfigButton.UseVisualStyleBackColor = true;
            this.ShowConfigButton.Click += new System.EventHandler(this.ShowConfigButton_Click);
            // 
            // OutputBox
            // 
            resources.ApplyResources(this.OutputBox, "OutputBox");
            this.OutputBox.Controls.Add(this.PatternNoDescriptionLabel);
            this.OutputBox.Controls.Add(this.PatternListCheckBox);
            this.OutputBox.Controls.Add(this.PatternNoBox);
            this.OutputBox.Controls.Add(this.PatternCheckBox);
            this.OutputBox.Controls.Add(this.ControlCheckBox);
            this.OutputBox.Name = "OutputBox";
            this.OutputBox.TabStop = false;
            // 
            // PatternNoDescriptionLabel
            // 
            resources.ApplyResources(this.PatternNoDescriptionLabel, "PatternNoDescriptionLabel");
            this.PatternNoDescriptionLabel.Name = "PatternNoDescriptionLabel";
            // 
            // PatternListCheckBox
            // 
            resources.ApplyResources(this.PatternListCheckBox, "PatternListCheckBox");
            this.PatternListCheckBox.Name = "PatternListCheckBox";
            this.PatternListCheckBox.UseVisualStyleBackColor = true;
            // 
            // PatternNoBox
            // 
            resources.ApplyResources(this.PatternNoBox, "PatternNoBox");
            this.PatternNoBox.Name = "PatternNoBox";
            // 
            // PatternCheckBox
            // 
            resources.ApplyResources(this.PatternCheckBox, "PatternCheckBox");
            this.PatternCheckBox.Name = "PatternCheckBox";
            this.PatternCheckBox.UseVisualStyleBackColor = true;
            // 
            // ControlCheckBox
            // 
            resources.ApplyResources(this.ControlCheckBox, "ControlCheckBox");
            this.ControlCheckBox.Name = "ControlCheckBox";
            this.ControlCheckBox.UseVisualStyleBackColor = true;
            // 
            // PreviewBox
            // 
            resources.ApplyResources(this.PreviewBox, "PreviewBox");
            this.PreviewBox.Controls.Add(this.ZoomBox);
            this.PreviewBox.Controls.Add(this.ZoomLabel);
            this.PreviewBox.Name = "PreviewBox";
            this.PreviewBox.TabStop = false;
            // 
            // ZoomBox
            // 
            resources.ApplyResources(this.ZoomBox, "ZoomBox");
            this.ZoomBox.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.ZoomBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ZoomBox.Name = "ZoomBox";
            this.ZoomBox.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // ZoomLabel
            // 
            resources.ApplyResources(this.ZoomLabel, "ZoomLabel");
            this.ZoomLabel.Name = "ZoomLabel";
            // 
            // PreviewTabControl
            // 
            resources.ApplyResources(this.PreviewTabControl, "PreviewTabControl");
            this.PreviewTabControl.Name = "PreviewTabControl";
            this.PreviewTabControl.SelectedIndex = 0;
            // 
            // PrintDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.Controls.Add(this.ContentsPanel);
            this.Controls.Add(this.ActionPanel);
            this.MinimizeBox = false;
            this.Name = "PrintDialog";
            this.ActionPanel.ResumeLayout(false);
            this.ContentsPanel.ResumeLayout(false);
            this.OutputBox.ResumeLayout(false);
            this.OutputBox.PerformLayout();
            this.PreviewBox.ResumeLayout(false);
            this.PreviewBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZoomBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
