namespace MileNix.Windows.Forms {
    partial class PrintPreviewPanel {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPreviewPanel));
            this.PageLabel = new System.Windows.Forms.Label();
            this.OperationPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.PageBox = new System.Windows.Forms.NumericUpDown();
            this.Preview = new System.Windows.Forms.PrintPreviewControl();
            this.OperationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PageBox)).BeginInit();
            this.SuspendLayout();
            // 
            // PageLabel
            // 
            resources.ApplyResources(this.PageLabel, "PageLabel");
            this.PageLabel.Name = "PageLabel";
            // 
            // OperationPanel
            // 
            this.OperationPanel.Controls.Add(this.PageBox);
            this.OperationPanel.Controls.Add(this.PageLabel);
            resources.ApplyResources(this.OperationPanel, "OperationPanel");
            this.OperationPanel.Name = "OperationPanel";
            // 
            // PageBox
            // 
            resources.ApplyResources(this.PageBox, "PageBox");
            this.PageBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PageBox.Name = "PageBox";
            this.PageBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PageBox.ValueChanged += new System.EventHandler(this.PageBox_ValueChanged);
            // 
            // Preview
            // 
            resources.ApplyResources(this.Preview, "Preview");
            this.Preview.Name = "Preview";
            // 
            // PrintPreviewPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Preview);
            this.Controls.Add(this.OperationPanel);
            this.Name = "PrintPreviewPanel";
            this.OperationPanel.ResumeLayout(false);
            this.OperationPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PageBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label PageLabel;
        private System.Windows.Forms.FlowLayoutPanel OperationPanel;
        private System.Windows.Forms.NumericUpDown PageBox;
        private System.Windows.Forms.PrintPreviewControl Preview;

    }
}
