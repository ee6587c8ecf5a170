/*
 * Lets the user choose where a control file for one device model is to be saved and returns that
 * location as a full path; it writes nothing itself. OnLoad fills the tree with the save nodes
 * built for Device, so Device has to be set before the dialog is shown. Selecting a node only
 * updates the two boxes, while Save reads the selected node's Tag again, adds the model's
 * extension to the typed name and places the file in a SET folder. FilePath is set and
 * DialogResult becomes OK only on that path; every other way out leaves Cancel and an empty
 * FilePath.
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
    /// 制御ファイルの保存
    /// </summary>
    public class WriteControlDialog :
        Form
    {
        /// <summary>
        /// フォームを構成するコンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.FlowLayoutPanel ActionPanel;
        private System.Windows.Forms.Button CancellationButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Panel ContentsPanel;
        private System.Windows.Forms.TextBox FolderBox;
        private System.Windows.Forms.Label FolderLabel;
        private System.Windows.Forms.TreeView SelectView;
        private System.Windows.Forms.Label SelectLabel;
        private System.Windows.Forms.TextBox FileBox;
        private System.Windows.Forms.Label FileLabel;

        /// <summary>
        /// WriteControlDialog initialization
        /// </summary>
        public WriteControlDialog()
        {
            InitializeComponent();

            // Cancel is the default result, so closing by the title bar or Escape, as well as by
            // the Cancel button, reports Cancel; only a Save that passes every check switches it
            // to OK.
            this.DialogResult = DialogResult.Cancel;

            this.FilePath = string.Empty;
            this.NodeBuilder = new ControlFileNodeBuilder();
            this.Paths = new Paths();

            // 表示するメッセージの設定
            this.MessageBoxes = new MessageBoxes(Properties.Application.Name);
        }

        /// <summary>
        /// Must be set before the dialog is shown: the tree and the file extension follow it.
        /// </summary>
        public DeviceType Device { private get; set; }

        /// <summary>
        /// モーダルダイアログの戻り値とする、書き込む Control ファイルのフルパス
        /// </summary>
        public string FilePath { get; private set; }

        #region private

        /// <summary>
        /// ダイアログボックスで表示するメッセージ
        /// </summary>
        private MessageBoxes MessageBoxes { get; set; }

        /// <summary>
        /// 操作ごとのノード作成
        /// </summary>
        private ControlFileNodeBuilder NodeBuilder { get; set; }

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
            // The wait cursor covers the tree building, and base.OnLoad runs after the nodes are
            // added, so Load handlers already see the filled tree.
            this.Cursor = Cursors.WaitCursor;
            this.NodeBuilder.BuildSaveNodes(this.Device).ForEach(o => { this.SelectView.Nodes.Add(o); });
            base.OnLoad(e);
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region form event

        /// <summary>
        /// The file goes into the SET folder of the chosen folder; a chosen file is overwritten
        /// in its own folder. The extension of the model is added to the typed name.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            var node = this.SelectView.SelectedNode;
            if (node.IsNull())
            {
                MessageBoxes.ShowFolderOrFileSelectionRequest(this);
                return;
            }
            // A folder node carries a DirectoryInfo and a file node a FileMetaInfo; with any other
            // Tag both casts give null and the user is asked again for a selection.
            var folder = node.Tag as DirectoryInfo;
            var info = node.Tag as FileMetaInfo;
            if (info.NotNull())
            {
                // For a file node, the directory holding that file takes the place of a folder.
                folder = info.FilePath.Directory;
            }
            if (folder.IsNull())
            {
                MessageBoxes.ShowFolderOrFileSelectionRequest(this);
                return;
            }
            // Trim makes a name of only spaces count as empty.
            var name = this.FileBox.Text.Trim();
            if (name.IsNullOrEmpty())
            {
                MessageBoxes.ShowFileNameInputRequest(this);
                return;
            }
            // The comparison ignores case: if ControlExt were "abc", "run" becomes "run.abc" while
            // "RUN.ABC" is kept as typed and gets no second extension.
            var ext = "." + this.Device.GetDeviceInfo().ControlExt;
            if (!name.EndsWith(ext, StringComparison.OrdinalIgnoreCase))
            {
                name += ext;
            }
            // The name check is exact and case-sensitive, so only a folder named "SET" is used as
            // it is; "set" or any other folder is handed to Paths.CreateSETFolder and its result
            // is used.
            var setFolder = folder.Name == "SET" ? folder : this.Paths.CreateSETFolder(folder);
            this.FilePath = Path.Combine(setFolder.FullName, name);
            // The result is set before Close so that ShowDialog returns OK to the caller.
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

        /// <summary>
        /// Only the display boxes change here; SaveButton_Click reads the selected node again
        /// rather than FolderBox.
        /// </summary>
        private void SelectView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A file node fills both boxes, so saving overwrites that file; a folder keeps the
            // typed name.
            var info = e.Node.Tag as FileMetaInfo;
            if (info.NotNull())
            {
                FolderBox.Text = e.Node.Parent.Text;
                // The extension is dropped, e.g. "run.abc" shows as "run"; Save adds it again.
                FileBox.Text = Path.GetFileNameWithoutExtension(info.FilePath.Name);
            }
            else
            {
                // Selecting a folder leaves FileBox as typed.
                FolderBox.Text = e.Node.Text;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MileNix.Windows.Forms.WriteControlDialog));
            this.ActionPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.CancellationButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.ContentsPanel = new System.Windows.Forms.Panel();
            this.FileBox = new System.Windows.Forms.TextBox();
            this.FileLabel = new System.Windows.Forms.Label();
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
            this.ActionPanel.Controls.Add(this.SaveButton);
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
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.FileBox);
            this.ContentsPanel.Controls.Add(this.FileLabel);
            this.ContentsPanel.Controls.Add(this.FolderBox);
            this.ContentsPanel.Controls.Add(this.FolderLabel);
            this.ContentsPanel.Controls.Add(this.SelectView);
            this.ContentsPanel.Controls.Add(this.SelectLabel);
            resources.ApplyResources(this.ContentsPanel, "ContentsPanel");
            this.ContentsPanel.Name = "ContentsPanel";
            // 
            // FileBox
            // 
            resources.ApplyResources(this.FileBox, "FileBox");
            this.FileBox.Name = "FileBox";
            // 
            // FileLabel
            // 
            resources.ApplyResources(this.FileLabel, "FileLabel");
            this.FileLabel.Name = "FileLabel";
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
            this.AcceptButton = this.SaveButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancellationButton;
            this.Controls.Add(this.ContentsPanel);
            this.Controls.Add(this.ActionPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WriteControlDialog";
            this.ActionPanel.ResumeLayout(false);
            this.ContentsPanel.ResumeLayout(false);
            this.ContentsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
