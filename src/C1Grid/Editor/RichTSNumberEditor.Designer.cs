namespace MileNix.C1Grid.Editor
{
    partial class RichTSNumberEditor
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を使います。それ以外の場合は false を使います。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RichTSNumberEditor));
            this.OffButton = new System.Windows.Forms.RadioButton();
            this.OnButton = new System.Windows.Forms.RadioButton();
            this.NumberGroupBox = new System.Windows.Forms.GroupBox();
            this.ReversePhaseButton = new System.Windows.Forms.RadioButton();
            this.NormalPhaseButton = new System.Windows.Forms.RadioButton();
            this.NumberButton = new System.Windows.Forms.RadioButton();
            this.KindBox = new System.Windows.Forms.NumericUpDown();
            this.RepeatBox = new System.Windows.Forms.CheckBox();
            this.NumberGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KindBox)).BeginInit();
            this.SuspendLayout();
            // 
            // OffButton
            // 
            resources.ApplyResources(this.OffButton, "OffButton");
            this.OffButton.Checked = true;
            this.OffButton.Name = "OffButton";
            this.OffButton.TabStop = true;
            this.OffButton.UseVisualStyleBackColor = true;
            // 
            // OnButton
            // 
            resources.ApplyResources(this.OnButton, "OnButton");
            this.OnButton.Name = "OnButton";
            this.OnButton.UseVisualStyleBackColor = true;
            // 
            // NumberGroupBox
            // 
            this.NumberGroupBox.Controls.Add(this.RepeatBox);
            this.NumberGroupBox.Controls.Add(this.ReversePhaseButton);
            this.NumberGroupBox.Controls.Add(this.NormalPhaseButton);
            this.NumberGroupBox.Controls.Add(this.KindBox);
            resources.ApplyResources(this.NumberGroupBox, "NumberGroupBox");
            this.NumberGroupBox.Name = "NumberGroupBox";
            this.NumberGroupBox.TabStop = false;
            // 
            // ReversePhaseButton
            // 
            resources.ApplyResources(this.ReversePhaseButton, "ReversePhaseButton");
            this.ReversePhaseButton.Name = "ReversePhaseButton";
            this.ReversePhaseButton.TabStop = true;
            this.ReversePhaseButton.UseVisualStyleBackColor = true;
            // 
            // NormalPhaseButton
            // 
            resources.ApplyResources(this.NormalPhaseButton, "NormalPhaseButton");
            this.NormalPhaseButton.Name = "NormalPhaseButton";
            this.NormalPhaseButton.TabStop = true;
            this.NormalPhaseButton.UseVisualStyleBackColor = true;
            // 
            // NumberButton
            // 
            resources.ApplyResources(this.NumberButton, "NumberButton");
            this.NumberButton.Name = "NumberButton";
            this.NumberButton.UseVisualStyleBackColor = true;
            this.NumberButton.CheckedChanged += new System.EventHandler(this.NumberButton_CheckedChanged);
            // 
            // KindBox
            // 
            resources.ApplyResources(this.KindBox, "KindBox");
            this.KindBox.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.KindBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.KindBox.Name = "KindBox";
            this.KindBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // RepeatBox
            // 
            resources.ApplyResources(this.RepeatBox, "RepeatBox");
            this.RepeatBox.Name = "RepeatBox";
            this.RepeatBox.UseVisualStyleBackColor = true;
            // 
            // RichTSNumberEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.NumberButton);
            this.Controls.Add(this.NumberGroupBox);
            this.Controls.Add(this.OnButton);
            this.Controls.Add(this.OffButton);
            this.Name = "RichTSNumberEditor";
            this.NumberGroupBox.ResumeLayout(false);
            this.NumberGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KindBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton OffButton;
        private System.Windows.Forms.RadioButton OnButton;
        private System.Windows.Forms.GroupBox NumberGroupBox;
        private System.Windows.Forms.NumericUpDown KindBox;
        private System.Windows.Forms.RadioButton NumberButton;
        private System.Windows.Forms.RadioButton ReversePhaseButton;
        private System.Windows.Forms.CheckBox RepeatBox;
        private System.Windows.Forms.RadioButton NormalPhaseButton;
    }
}
