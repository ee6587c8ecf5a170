/*
 * Lets the user choose a folder of pattern files from a tree and returns the full path of that
 * folder's PAT subfolder in FolderPath. SelectedDeviceType must be set before the dialog is shown,
 * because OnLoad asks PatternFileNodeBuilder for the tree nodes of that device type. Selecting a
 * node copies its text into the read-only FolderBox. Open checks the selection, the node's
 * DirectoryInfo tag and whether the PAT folder exists before it sets DialogResult to OK.
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MileNix.Linq;
using MileNix.IO;

namespace MileNix.Windows.Forms
{
    /// <summary>
    /// パターンファイルの読込
    /// </summary>
    public class ReadPatternDialog :
        Form
    {
        /// <summary>
        /// フォームを構成するコンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.FlowLayoutPanel ActionPanel;
        private System.Windows.Forms.Button CancellationButton;
        private System.Windows.Forms.Button OpenButton;
        private System.Windows.Forms.Panel ContentsPanel;
        private System.Windows.Forms.TextBox FolderBox;
        private System.Windows.Forms.Label FolderLabel;
        private System.Windows.Forms.TreeView SelectView;
        private System.Windows.Forms.Label SelectLabel;

        /// <summary>
        /// ReadPatternDialog initialization
        /// </summary>
        public ReadPatternDialog()
        {
            InitializeComponent();

            // Stays Cancel until OpenButton_Click succeeds, so any other way of closing leaves
            // FolderPath unchanged.
            this.DialogResult = DialogResult.Cancel;

            // FolderPath starts empty rather than null, so a caller reading it after a cancel
            // still gets a string.
            this.FolderPath = string.Empty;
            this.NodeBuilder = new PatternFileNodeBuilder();
            this.Paths = new Paths();

            // 表示するメッセージの設定
            this.MessageBoxes = new MessageBoxes(Properties.Application.Name);
        }

        /// <summary>
        /// Must be set before the dialog is shown: the tree lists the folders holding its files.
        /// </summary>
        public DeviceType SelectedDeviceType { private get; set; }

        /// <summary>
        /// モーダルダイアログの戻り値とする、パターンファイルのあるフォルダのフルパス
        /// </summary>
        public string FolderPath { get; private set; }

        #region private

        /// <summary>
        /// ダイアログボックスで表示するメッセージ
        /// </summary>
        private MessageBoxes MessageBoxes { get; set; }

        /// <summary>
        /// 操作ごとのノード作成
        /// </summary>
        private PatternFileNodeBuilder NodeBuilder { get; set; }

        /// <summary>
        /// パスの管理
        /// </summary>
        private Paths Paths { get; set; }

        #endregion

        #region dialog event override

        /// <summary>
        /// The processing being performed at the time of first display of the form.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The tree is filled in OnLoad, after SelectedDeviceType has been set and before the
            // form is shown, and the wait cursor stays up while the nodes are built.
            this.Cursor = Cursors.WaitCursor;
            this.NodeBuilder.BuildReadNodes(this.SelectedDeviceType).ForEach(o => { this.SelectView.Nodes.Add(o); });
            // base.OnLoad raises the Load event after the nodes are added, so Load handlers see a
            // filled tree.
            base.OnLoad(e);
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region form event

        /// <summary>
        /// The pattern files are read from the PAT folder of the chosen folder.
        /// </summary>
        private void OpenButton_Click(object sender, EventArgs e)
        {
            // SelectedNode is null until the user picks a node.
            if (this.SelectView.SelectedNode.IsNull())
            {
                MessageBoxes.ShowFolderSelectionRequest(this);
                return;
            }
            // A node whose Tag is not a DirectoryInfo counts as no selection and gets the same
            // message.
            var folder = this.SelectView.SelectedNode.Tag as DirectoryInfo;
            if (folder.IsNull())
            {
                MessageBoxes.ShowFolderSelectionRequest(this);
                return;
            }
            // Paths derives the PAT folder from the chosen folder, and it must already exist
            // because nothing here creates it.
            var patFolder = this.Paths.GetPATFolder(folder);
            if (!patFolder.Exists)
            {
                MessageBoxes.ShowPATFolderNotExist(this);
                return;
            }
            // FullName gives an absolute path for the caller to read after ShowDialog returns OK.
            this.FolderPath = patFolder.FullName;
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

        #region private method

        private void SelectView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The box shows only the node's text, while the path that is returned comes from the
            // node's Tag.
            FolderBox.Text = e.Node.Text;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MileNix.Windows.Forms.ReadPatternDialog));
            this.ActionPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.CancellationButton = new System.Windows.Forms.Button();
            this.OpenButton = new System.Windows.Forms.Button();
            this.ContentsPanel = new System.Windows.Forms.Panel();
            this.FolderBox = new System.Windows.Forms.TextBox();
            this.FolderLabel = new System.Windows.Forms.Label();
            this.SelectView = new System.Windows.Forms.TreeView();
            this.SelectLabel = new System.Windows.Forms.Label();
            this.ActionPanel.SuspendLayout();
            this.ContentsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ActionPanel
            // 
            this.ActionPanel.Controls.Add(this.CancellationButton);
            this.ActionPanel.Controls.Add(this.OpenButton);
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
            // OpenButton
            // 
            resources.ApplyResources(this.OpenButton, "OpenButton");
            this.OpenButton.Name = "OpenButton";
            this.OpenButton.UseVisualStyleBackColor = true;
            this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.FolderBox);
            this.ContentsPanel.Controls.Add(this.FolderLabel);
            this.ContentsPanel.Controls.Add(this.SelectView);
            this.ContentsPanel.Controls.Add(this.SelectLabel);
            resources.ApplyResources(this.ContentsPanel, "ContentsPanel");
            this.ContentsPanel.Name = "ContentsPanel";
            // 
            // FolderBox
            // 
            resources.ApplyResources(this.FolderBox, "FolderBox");
            this.FolderBox.BackColor = System.Drawing.SystemColors.Control;
            this.FolderBox.Name = "FolderBox";
            this.FolderBox.ReadOnly = true;
            // 
            // FolderLabel
            // 
            resources.ApplyResources(this.FolderLabel, "FolderLabel");
            this.FolderLabel.Name = "FolderLabel";
            // 
            // SelectView
            // 
            resources.ApplyResources(this.SelectView, "SelectView");
            this.SelectView.Name = "SelectView";
            this.SelectView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.SelectView_AfterSelect);
            // 
            // SelectLabel
            // 
            resources.ApplyResources(this.SelectLabel, "SelectLabel");
            this.SelectLabel.Name = "SelectLabel";
            // 
            // $this
            // 
            this.AcceptButton = this.OpenButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancellationButton;
            this.Controls.Add(this.ContentsPanel);
            this.Controls.Add(this.ActionPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReadPatternDialog";
            this.ActionPanel.ResumeLayout(false);
            this.ContentsPanel.ResumeLayout(false);
            this.ContentsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
