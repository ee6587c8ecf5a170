/*
 * Modal dialog for editing the minimum and maximum of a chart scale held in a ReportConfig. The
 * caller may replace Config before showing the dialog. OnShown copies ChartSvMin and ChartSvMax
 * into two numeric boxes. Only OkButton_Click writes the boxes back into that same Config object
 * and closes with OK. Cancel, Escape or closing the window leaves Config untouched and the result
 * as Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MileNix.Settings;

namespace MileNix.Windows.Forms
{
    /// <summary>
    /// レポート設定ダイアログ
    /// </summary>
    public class ReportConfigDialog :
        Form
    {
        /// <summary>
        /// フォームを構成するコンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.FlowLayoutPanel ActionPanel;
        private System.Windows.Forms.Button CancellationButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Panel ContentsPanel;
        private System.Windows.Forms.GroupBox ChartScaleBox;
        private System.Windows.Forms.Label ChartScaleMinLabel;
        private System.Windows.Forms.NumericUpDown ChartScaleMinBox;
        private System.Windows.Forms.Label ChartScaleMaxLabel;
        private System.Windows.Forms.NumericUpDown ChartScaleMaxBox;

        /// <summary>
        /// ReportConfigDialog initialization
        /// </summary>
        public ReportConfigDialog()
        {
            InitializeComponent();

            // 戻り値の初期化
            this.DialogResult = DialogResult.Cancel;

            // This default instance gives OnShown something to read when the caller does not
            // supply a config.
            this.Config = new ReportConfig();
        }

        /// <summary>
        /// Config is changed in place: OkButton_Click updates the object the caller assigned rather
        /// than a copy.
        /// </summary>
        public ReportConfig Config { get; set; }

        #region dialog event override

        /// <summary>
        /// The processing being performed at the time of first display of the form.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

        }

        protected override void OnShown(EventArgs e)
        {
            // The boxes are loaded in OnShown, after Load. A value outside the Minimum and Maximum
            // set in InitializeComponent makes the NumericUpDown Value setter throw
            // ArgumentOutOfRangeException.
            this.ChartScaleMinBox.Value = this.Config.ChartSvMin;
            this.ChartScaleMaxBox.Value = this.Config.ChartSvMax;
            
            base.OnShown(e);
        }


        /// <summary>
        /// The processing being performed at the time of closing the form.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }


        /// <summary>
        /// The processing being performed when the form is closed.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
        }

        #endregion

        #region form event

        /// <summary>
        /// Event of OkButton clicked.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Only the OK path copies the boxes back, so Config changes only when the user
            // confirms.
            this.Config.ChartSvMin = this.ChartScaleMinBox.Value;
            this.Config.ChartSvMax = this.ChartScaleMaxBox.Value;

            // OK must be set before Close so that ShowDialog returns it; Enter also reaches this
            // handler because OkButton is the AcceptButton.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Event of Cancelbutton clicked.
        /// </summary>
        private void CancellationButton_Click(object sender, EventArgs e)
        {
            // DialogResult is still Cancel from the constructor, so this close reports Cancel and
            // Config keeps its values.
            this.Close();
        }
        #endregion

        #region


        /// <summary>
        /// Releases the used resources.
        /// </summary>
        /// <param name="disposing">==true then disposed managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; base.Dispose disposes
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Initialize the components.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportConfigDialog));
            this.ActionPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.CancellationButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.ContentsPanel = new System.Windows.Forms.Panel();
            this.ChartScaleBox = new System.Windows.Forms.GroupBox();
            this.ChartScaleMinLabel = new System.Windows.Forms.Label();
            this.ChartScaleMinBox = new System.Windows.Forms.NumericUpDown();
            this.ChartScaleMaxLabel = new System.Windows.Forms.Label();
            this.ChartScaleMaxBox = new System.Windows.Forms.NumericUpDown();
            this.ActionPanel.SuspendLayout();
            this.ContentsPanel.SuspendLayout();
            this.ChartScaleBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartScaleMinBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartScaleMaxBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ActionPanel
            // 
            this.ActionPanel.Controls.Add(this.CancellationButton);
            this.ActionPanel.Controls.Add(this.OkButton);
            resources.ApplyResources(this.ActionPanel, "ActionPanel");
            this.ActionPanel.Name = "ActionPanel";
            // 
            // CancellationButton
            // 
            this.CancellationButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CancellationButton, "CancellationButton");
            this.CancellationButton.Name = "CancellationButton";
            this.CancellationButton.UseVisualStyleBackColor = true;
            this.CancellationButton.Click += new System.EventHandler(this.CancellationButton_Click);
            // 
            // OkButton
            // 
            resources.ApplyResources(this.OkButton, "OkButton");
            this.OkButton.Name = "OkButton";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.ChartScaleBox);
            resources.ApplyResources(this.ContentsPanel, "ContentsPanel");
            this.ContentsPanel.Name = "ContentsPanel";
            // 
            // ChartScaleBox
            // 
            this.ChartScaleBox.Controls.Add(this.ChartScaleMinLabel);
            this.ChartScaleBox.Controls.Add(this.ChartScaleMinBox);
            this.ChartScaleBox.Controls.Add(this.ChartScaleMaxLabel);
            this.ChartScaleBox.Controls.Add(this.ChartScaleMaxBox);
            resources.ApplyResources(this.ChartScaleBox, "ChartScaleBox");
            this.ChartScaleBox.Name = "ChartScaleBox";
            this.ChartScaleBox.TabStop = false;
            // 
            // ChartScaleMinLabel
            // 
            resources.ApplyResources(this.ChartScaleMinLabel, "ChartScaleMinLabel");
            this.ChartScaleMinLabel.Name = "ChartScaleMinLabel";
            // 
            // ChartScaleMinBox
            // 
            resources.ApplyResources(this.ChartScaleMinBox, "ChartScaleMinBox");
            this.ChartScaleMinBox.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.ChartScaleMinBox.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.ChartScaleMinBox.Name = "ChartScaleMinBox";
            // 
            // ChartScaleMaxLabel
            // 
            resources.ApplyResources(this.ChartScaleMaxLabel, "ChartScaleMaxLabel");
            this.ChartScaleMaxLabel.Name = "ChartScaleMaxLabel";
            // 
            // ChartScaleMaxBox
            // 
            resources.ApplyResources(this.ChartScaleMaxBox, "ChartScaleMaxBox");
            this.ChartScaleMaxBox.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.ChartScaleMaxBox.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.ChartScaleMaxBox.Name = "ChartScaleMaxBox";
            // 
            // $this
            // 
            this.AcceptButton = this.OkButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancellationButton;
            this.Controls.Add(this.ContentsPanel);
            this.Controls.Add(this.ActionPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportConfigDialog";
            this.ActionPanel.ResumeLayout(false);
            this.ContentsPanel.ResumeLayout(false);
            this.ChartScaleBox.ResumeLayout(false);
            this.ChartScaleBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartScaleMinBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartScaleMaxBox)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
