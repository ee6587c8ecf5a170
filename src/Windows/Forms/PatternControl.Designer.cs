namespace MileNix.Windows.Forms
{
    partial class PatternControl
    {
        private System.ComponentModel.IContainer components = null;
        private global::System.Windows.Forms.Label PatternNameLabel;
        private global::System.Windows.Forms.TextBox PatternNameBox;
        private global::System.Windows.Forms.Label PatternMethodLabel;
        private global::System.Windows.Forms.Label StepCountLabel;
        private C1Grid.PatternGrid PatternGrid;
        private global::System.Windows.Forms.TextBox StepCountBox;
        private global::System.Windows.Forms.ContextMenuStrip OperateStepMenu;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatternControl));
			this.PatternNameLabel = new System.Windows.Forms.Label();
			this.PatternNameBox = new System.Windows.Forms.TextBox();
			this.PatternMethodLabel = new System.Windows.Forms.Label();
			this.StepCountLabel = new System.Windows.Forms.Label();
			this.PatternGrid = new C1Grid.PatternGrid();
			this.StepCountBox = new System.Windows.Forms.TextBox();
            this.OperateStepMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PatternGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// PatternNameLabel
			// 
			resources.ApplyResources(this.PatternNameLabel, "PatternNameLabel");
			this.PatternNameLabel.Name = "PatternNameLabel";
			// 
			// PatternNameBox
			// 
			resources.ApplyResources(this.PatternNameBox, "PatternNameBox");
			this.PatternNameBox.Name = "PatternNameBox";
			// 
			// PatternMethodLabel
			// 
			resources.ApplyResources(this.PatternMethodLabel, "PatternMethodLabel");
			this.PatternMethodLabel.Name = "PatternMethodLabel";
			// 
			// StepCountLabel
			// 
			resources.ApplyResources(this.StepCountLabel, "StepCountLabel");
			this.StepCountLabel.Name = "StepCountLabel";
			// 
			// PatternGrid
			// 
			this.PatternGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.PatternGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.PatternGrid, "PatternGrid");
			this.PatternGrid.AutoClipboard = true;
			this.PatternGrid.Name = "PatternGrid";
			this.PatternGrid.Rows.Count = 56;
			this.PatternGrid.Rows.DefaultSize = 18;
			this.PatternGrid.StyleInfo = resources.GetString("PatternGrid.StyleInfo");
			// 
			// StepCountBox
			// 
			this.StepCountBox.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.StepCountBox, "StepCountBox");
			this.StepCountBox.Name = "StepCountBox";
			this.StepCountBox.ReadOnly = true;
            // 
            // OperateStepMenu
            // 
            this.OperateStepMenu.Name = "OperateColMenu";
			resources.ApplyResources(this.OperateStepMenu, "OperateStepMenu");
            // 
            // PatternControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StepCountBox);
            this.Controls.Add(this.PatternGrid);
            this.Controls.Add(this.StepCountLabel);
            this.Controls.Add(this.PatternMethodLabel);
            this.Controls.Add(this.PatternNameBox);
            this.Controls.Add(this.PatternNameLabel);
            this.Name = "PatternControl";
            ((System.ComponentModel.ISupportInitialize)(this.PatternGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
