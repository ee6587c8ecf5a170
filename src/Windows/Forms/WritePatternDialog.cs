/*
 * Lets the user choose the folder that pattern files are to be written to and returns it as a full
 * path in FolderPath; it writes no pattern itself. The tree is filled on load, and only nodes
 * tagged with a DirectoryInfo can be saved to. Save first asks ParemeterStore for patterns that
 * break the step repeat rule, so that property has to be set before Save is clicked, then resolves
 * the target folder from the selection and the typed name. Only a Save that passes every check
 * sets FolderPath and OK; any other close leaves Cancel and an empty FolderPath.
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
    /// パターンファイルの保存
    /// </summary>
    public class WritePatternDialog :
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
        /// WritePatternDialog initialization
        /// </summary>
        public WritePatternDialog()
        {
            InitializeComponent();

            // Cancel is the default result; only a Save that passes every check changes it to OK.
            this.DialogResult = DialogResult.Cancel;

            this.FolderPath = string.Empty;
            this.NodeBuilder = new PatternFileNodeBuilder();
            this.Paths = new Paths();

            // 表示するメッセージの設定
            this.MessageBoxes = new MessageBoxes(Properties.Application.Name);
        }

        /// <summary>
        /// The patterns to be written, checked against the step repeat rule before saving.
        /// </summary>
        public ParameterStore ParemeterStore { private get; set; }

        /// <summary>
        /// モーダルダイアログの戻り値とする、パターンファイルを書き込むフォルダのフルパス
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
            // base.OnLoad runs after the nodes are added, so Load handlers already see the filled
            // tree.
            this.Cursor = Cursors.WaitCursor;
            this.NodeBuilder.BuildSaveNodes().ForEach(o => { this.SelectView.Nodes.Add(o); });
            base.OnLoad(e);
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region form event

        /// <summary>
        /// The files go into the PAT folder of a setting folder: the chosen one, or a new one of
        /// the typed name under it. The data folder itself is no setting folder.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (this.SelectView.SelectedNode.IsNull())
            {
                MessageBoxes.ShowFolderSelectionRequest(this);
                return;
            }
            // For a node whose Tag is anything other than a DirectoryInfo the cast gives null, and
            // the user gets the same request as with no selection.
            var folder = this.SelectView.SelectedNode.Tag as DirectoryInfo;
            if (folder.IsNull())
            {
                MessageBoxes.ShowFolderSelectionRequest(this);
                return;
            }
            // The rule is checked before the name, so a rule error is reported even when the name
            // would also be refused, and CreatePATFolder is never reached while any error pattern
            // remains.
            var errorPatterns = this.ParemeterStore.GetStepRepeatRuleErrorPatterns();
            if (errorPatterns.Any())
            {
                MessageBoxes.ShowStepRepeatRuleError(this, errorPatterns);
                return;
            }
            var name = this.FileBox.Text.Trim();
            if (name.IsNullOrEmpty())
            {
                // With no name the chosen folder itself is the setting folder, refused only when
                // it is the data folder. Trailing separators are cut from both paths, so a path
                // ending in a separator matches the same path without it; the == comparison is
                // ordinal and case-sensitive.
                if (folder.FullName.TrimEnd(Path.DirectorySeparatorChar) == this.Paths.DataFolder.FullName.TrimEnd(Path.DirectorySeparatorChar))
                {
                    MessageBoxes.ShowNotSetFolderName(this);
                    return;
                }
            }
            else
            {
                // With a name, the folder that AppendFolderName gives for it under the chosen
                // folder becomes the setting folder.
                var newFolder = folder.AppendFolderName(name);
                // An existing folder of that name is refused, so a typed name never writes into an
                // existing folder; to reuse one, select it and leave the name empty.
                if (newFolder.Exists)
                {
                    MessageBoxes.ShowSameFolder(this);
                    return;
                }
                folder = newFolder;
            }
            // CreatePATFolder is given the chosen or new folder, and the full path of the folder
            // it returns becomes the result.
            this.FolderPath = this.Paths.CreatePATFolder(folder).FullName;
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
            // Only the folder box follows the selection; FileBox keeps what was typed, and Save
            // reads the node, not this box.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MileNix.Windows.Forms.WritePatternDialog));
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
            this.Name = "WritePatternDialog";
            this.ActionPanel.ResumeLayout(false);
            this.ContentsPanel.ResumeLayout(false);
            this.ContentsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
