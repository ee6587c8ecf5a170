/*
 * Lets the user choose the data folder by typing or browsing, starting from the current one. On OK
 * the trimmed path is created if needed and stored through Paths.SetDataFolder, and only after
 * that does DialogResult become OK. An empty path, or a failure while creating or storing, shows a
 * message and keeps the dialog open. Closing it any other way leaves DialogResult as Cancel.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MileNix.IO;

namespace MileNix.Windows.Forms
{
    /// <summary>
    /// データフォルダの設定
    /// </summary>
    public class DataFolderSettingDialog :
        Form
    {
        /// <summary>
        /// フォームを構成するコンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.FlowLayoutPanel ActionPanel;
        private System.Windows.Forms.Button CancellationButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Panel ContentsPanel;
        private System.Windows.Forms.Label FolderLabel;
        private System.Windows.Forms.TextBox FolderBox;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog;

        /// <summary>
        /// DataFolderSettingDialog initialization
        /// </summary>
        public DataFolderSettingDialog()
        {
            InitializeComponent();

            // Cancel is the default, so closing from the title bar or with Esc reports no change;
            // only OKButton_Click sets OK.
            this.DialogResult = DialogResult.Cancel;
            // The box starts with the current data folder, which is also where browsing begins.
            this.FolderBox.Text = Paths.GetDataFolder();

            // 表示するメッセージの設定
            this.MessageBoxes = new MessageBoxes(Properties.Application.Name);
        }

        #region private

        /// <summary>
        /// ダイアログボックスで表示するメッセージ
        /// </summary>
        private MessageBoxes MessageBoxes { get; set; }

        #endregion

        #region form event

        /// <summary>
        /// Event of Browsebutton clicked.
        /// </summary>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            // Browsing starts at whatever has been typed, and the box changes only if the user
            // confirms with OK.
            this.FolderBrowserDialog.SelectedPath = this.FolderBox.Text;
            if (this.FolderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.FolderBox.Text = this.FolderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// The folder is created where it is missing, so that the open and save trees can list it.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // Trimming makes a path of only spaces count as empty, so it is rejected below.
            var path = this.FolderBox.Text.Trim();
            if (path.IsNullOrEmpty())
            {
                MessageBoxes.ShowFolderSelectionRequest(this);
                return;
            }
            try
            {
                // CreateDirectory returns the folder even when it already exists, and it throws
                // for an invalid path or missing rights; a failure in either creating or storing
                // is caught below.
                Paths.SetDataFolder(Directory.CreateDirectory(path));
            }
            catch (Exception ex)
            {
                // The exception goes only to trace output, while the user sees a general message
                // and can edit the path and try again.
                System.Diagnostics.Trace.WriteLine(ex);
                MessageBoxes.ShowSettingFailed(this);
                return;
            }
            // This is reached only after the folder has been stored, so OK means the setting has
            // changed.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Event of Cancelbutton clicked.
        /// </summary>
        private void CancellationButton_Click(object sender, EventArgs e)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MileNix.Windows.Forms.DataFolderSettingDialog));
            this.ActionPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.CancellationButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.ContentsPanel = new System.Windows.Forms.Panel();
            this.FolderLabel = new System.Windows.Forms.Label();
            this.FolderBox = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.FolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ActionPanel.SuspendLayout();
            this.ContentsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ActionPanel
            // 
            this.ActionPanel.Controls.Add(this.CancellationButton);
            this.ActionPanel.Controls.Add(this.OKButton);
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
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.BrowseButton);
            this.ContentsPanel.Controls.Add(this.FolderBox);
            this.ContentsPanel.Controls.Add(this.FolderLabel);
            resources.ApplyResources(this.ContentsPanel, "ContentsPanel");
            this.ContentsPanel.Name = "ContentsPanel";
            // 
            // FolderLabel
            // 
            resources.ApplyResources(this.FolderLabel, "FolderLabel");
            this.FolderLabel.Name = "FolderLabel";
            // 
            // FolderBox
            // 
            resources.ApplyResources(this.FolderBox, "FolderBox");
            this.FolderBox.Name = "FolderBox";
            // 
            // BrowseButton
            // 
            resources.ApplyResources(this.BrowseButton, "BrowseButton");
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // $this
            // 
            this.AcceptButton = this.OKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancellationButton;
            this.Controls.Add(this.ContentsPanel);
            this.Controls.Add(this.ActionPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataFolderSettingDialog";
            this.ActionPanel.ResumeLayout(false);
            this.ContentsPanel.ResumeLayout(false);
            this.ContentsPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
