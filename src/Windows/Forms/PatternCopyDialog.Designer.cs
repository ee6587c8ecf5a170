namespace MileNix.Windows.Forms
{
    partial class PatternCopyDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatternCopyDialog));
            this.ActionPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.CancellationButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.ContentsPanel = new System.Windows.Forms.Panel();
            this.DestBox = new System.Windows.Forms.NumericUpDown();
            this.DestLabel = new System.Windows.Forms.Label();
            this.CopyLabel = new System.Windows.Forms.Label();
            this.SourceBox = new System.Windows.Forms.NumericUpDown();
            this.SourceLabel = new System.Windows.Forms.Label();
            this.ActionPanel.SuspendLayout();
            this.ContentsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DestBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SourceBox)).BeginInit();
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
            this.ContentsPanel.Controls.Add(this.DestBox);
            this.ContentsPanel.Controls.Add(this.DestLabel);
            this.ContentsPanel.Controls.Add(this.CopyLabel);
            this.ContentsPanel.Controls.Add(this.SourceBox);
            this.ContentsPanel.Controls.Add(this.SourceLabel);
            resources.ApplyResources(this.ContentsPanel, "ContentsPanel");
            this.ContentsPanel.Name = "ContentsPanel";
            // 
            // DestBox
            // 
            resources.ApplyResources(this.DestBox, "DestBox");
            this.DestBox.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.DestBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DestBox.Name = "DestBox";
            this.DestBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DestLabel
            // 
            resources.ApplyResources(this.DestLabel, "DestLabel");
            this.DestLabel.Name = "DestLabel";
            // 
            // CopyLabel
            // 
            resources.ApplyResources(this.CopyLabel, "CopyLabel");
            this.CopyLabel.Name = "CopyLabel";
            // 
            // SourceBox
            // 
            resources.ApplyResources(this.SourceBox, "SourceBox");
            this.SourceBox.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.SourceBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SourceBox.Name = "SourceBox";
            this.SourceBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // SourceLabel
            // 
            resources.ApplyResources(this.SourceLabel, "SourceLabel");
            this.SourceLabel.Name = "SourceLabel";
            // 
            // PatternCopyDialog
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
            this.Name = "PatternCopyDialog";
            this.ActionPanel.ResumeLayout(false);
            this.ContentsPanel.ResumeLayout(false);
            this.ContentsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DestBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SourceBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.FlowLayoutPanel ActionPanel;
        private System.Windows.Forms.Button CancellationButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Panel ContentsPanel;
        private System.Windows.Forms.Label SourceLabel;
        private System.Windows.Forms.NumericUpDown DestBox;
        private System.Windows.Forms.Label DestLabel;
        private System.Windows.Forms.Label CopyLabel;
        private System.Windows.Forms.NumericUpDown SourceBox;
    }
}
