/*
 * Modal dialog that lets the user pick a Control file from a tree built for one device type. The
 * caller sets SelectedDeviceType before showing the dialog. On load, the dialog asks
 * ControlFileNodeBuilder for that type's nodes and adds them to SelectView. Selecting a node
 * copies its folder and file names into two read-only boxes. The Open button accepts only a node
 * whose Tag is a FileMetaInfo, stores that file's full path in FilePath and closes with OK; every
 * other way out leaves DialogResult as Cancel and FilePath empty.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MileNix.Linq;
using MileNix.IO;

namespace MileNix.Windows.Forms
{
    /// <summary>
    /// View 管理ファイルの読込
    /// </summary>
    public class ReadControlDialog :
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
        /// <summary>
        /// Read-only box that SelectView_AfterSelect fills with the folder part of the current
        /// node.
        /// </summary>
        private System.Windows.Forms.TextBox FolderBox;
        private System.Windows.Forms.Label FolderLabel;
        private System.Windows.Forms.TreeView SelectView;
        private System.Windows.Forms.Label SelectLabel;
        /// <summary>
        /// Read-only box that holds a file node's text, or is cleared when a non-file node is
        /// selected.
        /// </summary>
        private System.Windows.Forms.TextBox FileBox;
        private System.Windows.Forms.Label FileLabel;

        /// <summary>
        /// ReadControlDialog initialization
        /// </summary>
        public ReadControlDialog()
        {
            InitializeComponent();

            // select view 等の初期化
            this.DialogResult = DialogResult.Cancel;

            // FilePath stays empty unless OpenButton_Click succeeds, so a caller that gets Cancel
            // sees an empty path.
            this.FilePath = string.Empty;
            this.NodeBuilder = new ControlFileNodeBuilder();

            // 表示するメッセージの設定
            this.MessageBoxes = new MessageBoxes(Properties.Application.Name);
        }

        /// <summary>
        /// The getter is private, so this is input only. It must be set before the dialog loads,
        /// because OnLoad builds the tree from it and SelectView_AfterSelect tests node text
        /// against this type's ControlExt.
        /// </summary>
        public DeviceType SelectedDeviceType { private get; set; }

        /// <summary>
        /// モーダルダイアログの戻り値とする Control ファイルのフルパス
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


        #endregion

        #region dialog event override

        /// <summary>
        /// The processing being performed at the time of first display of the form.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The wait cursor covers the tree building, and the nodes are added before base.OnLoad
            // so Load handlers already see the filled tree.
            this.Cursor = Cursors.WaitCursor;

            // ノード生成と表示
            this.ShowSelectViewNodes();

            base.OnLoad(e);
            this.Cursor = Cursors.Default;
        }

        protected override void OnShown(EventArgs e)
        {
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
        /// Event of Openbutton clicked.
        /// </summary>
        private void OpenButton_Click(object sender, EventArgs e)
        {
            // Enter also reaches this handler because OpenButton is the AcceptButton, so a missing
            // selection must be handled here: the user is asked to select a file and the dialog
            // stays open.
            if (this.SelectView.SelectedNode.IsNull())
            {
                MessageBoxes.ShowFileSelectionRequest(this);
                return;
            }


            // A node whose Tag is not a FileMetaInfo makes the as-cast yield null and gets the
            // same prompt, so only file nodes can be opened.
            var seletecInfo = this.SelectView.SelectedNode.Tag as FileMetaInfo;
            if (seletecInfo.IsNull())
            {
                MessageBoxes.ShowFileSelectionRequest(this);
                return;
            }

            this.FilePath = seletecInfo.FilePath.FullName;
            // OK has to be set before Close so that ShowDialog returns OK to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// Event of Cancelbutton clicked.
        /// </summary>
        private void CancellationButton_Click(object sender, EventArgs e)
        {
            // DialogResult is still Cancel from the constructor, so closing here returns Cancel
            // and FilePath stays empty.
            this.Close();
        }
        #endregion

        #region private method

        /// <summary>
        /// ReadControl ノードの生成と階層化
        /// </summary>
        private void ShowSelectViewNodes()
        {
            // Each node from the builder is added as a root of SelectView; any nesting beneath
            // those roots comes from the builder.
            this.NodeBuilder.BuildReadNodes(this.SelectedDeviceType).ForEach(
                o => { this.SelectView.Nodes.Add(o); }
                );
        }


        private void SelectView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A node whose text contains the device's ControlExt is taken as a file, and its
            // parent node's text becomes the folder. For example, a file node under a node named
            // Data shows Data in FolderBox and the file node's text in FileBox. Any other node is
            // taken as a folder and clears FileBox.
            if (e.Node.Text.Contains(this.SelectedDeviceType.GetDeviceInfo().ControlExt))
            {
                FolderBox.Text = e.Node.Parent.Text;
                FileBox.Text = e.Node.Text;
            }
            else
            {
                FolderBox.Text = e.Node.Text;
                FileBox.Text = string.Empty;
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
            // Designer components are released only on explicit disposal; the child controls are
            // disposed by base.Dispose through the Controls collection.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MileNix.Windows.Forms.ReadControlDialog));
            this.ActionPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.CancellationButton = new System.Windows.Forms.Button();
            this.OpenButton = new System.Windows.Forms.Button();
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
            this.FileBox.BackColor = System.Drawing.SystemColors.Control;
            this.FileBox.Name = "FileBox";
            this.FileBox.ReadOnly = true;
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
            this.AcceptButton = this.OpenButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancellationButton;
            this.Controls.Add(this.ContentsPanel);
            this.Controls.Add(this.ActionPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReadControlDialog";
            this.ActionPanel.ResumeLayout(false);
            this.ContentsPanel.ResumeLayout(false);
            this.ContentsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
