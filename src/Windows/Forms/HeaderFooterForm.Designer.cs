namespace MileNix.Windows.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class HeaderFooterForm
    {
        #region - Design Code -

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// リソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region - Windows フォーム デザイナーで生成されたコード -

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeaderFooterForm));
            this.pnlLeftHeader = new System.Windows.Forms.Panel();
            this.btnLeftHeaderFont = new System.Windows.Forms.Button();
            this.lblLeftHeaderPreview = new System.Windows.Forms.Label();
            this.txbLeftHeader = new System.Windows.Forms.TextBox();
            this.lblLeftHeader = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.tbcHeaderFooter = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grpHeaderText = new System.Windows.Forms.GroupBox();
            this.tlpHeader = new System.Windows.Forms.TableLayoutPanel();
            this.pnlRightHeader = new System.Windows.Forms.Panel();
            this.btnRightHeaderFont = new System.Windows.Forms.Button();
            this.lblRightHeaderPreview = new System.Windows.Forms.Label();
            this.txbRightHeader = new System.Windows.Forms.TextBox();
            this.lblRightHeader = new System.Windows.Forms.Label();
            this.pnlCenterHeader = new System.Windows.Forms.Panel();
            this.btnCenterHeaderFont = new System.Windows.Forms.Button();
            this.lblCenterHeaderPreview = new System.Windows.Forms.Label();
            this.txbCenterHeader = new System.Windows.Forms.TextBox();
            this.lblCenterHeader = new System.Windows.Forms.Label();
            this.grpHeaderPos = new System.Windows.Forms.GroupBox();
            this.lblHeaderPosUnit = new System.Windows.Forms.Label();
            this.lblHeaderPos = new System.Windows.Forms.Label();
            this.nudHeaderPos = new System.Windows.Forms.NumericUpDown();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grpFooterText = new System.Windows.Forms.GroupBox();
            this.tlpFooter = new System.Windows.Forms.TableLayoutPanel();
            this.pnlRightFooter = new System.Windows.Forms.Panel();
            this.btnRightFooterFont = new System.Windows.Forms.Button();
            this.lblRightFooterPreview = new System.Windows.Forms.Label();
            this.txbRightFooter = new System.Windows.Forms.TextBox();
            this.lblRightFooter = new System.Windows.Forms.Label();
            this.pnlCenterFooter = new System.Windows.Forms.Panel();
            this.btnCenterFooterFont = new System.Windows.Forms.Button();
            this.lblCenterFooterPreview = new System.Windows.Forms.Label();
            this.txbCenterFooter = new System.Windows.Forms.TextBox();
            this.lblCenterFooter = new System.Windows.Forms.Label();
            this.pnlLeftFooter = new System.Windows.Forms.Panel();
            this.btnLeftFooterFont = new System.Windows.Forms.Button();
            this.lblLeftFooterPreview = new System.Windows.Forms.Label();
            this.txbLeftFooter = new System.Windows.Forms.TextBox();
            this.lblLeftFooter = new System.Windows.Forms.Label();
            this.grpFooterPos = new System.Windows.Forms.GroupBox();
            this.lblFooterPosUnit = new System.Windows.Forms.Label();
            this.lblFooterPos = new System.Windows.Forms.Label();
            this.nudFooterPos = new System.Windows.Forms.NumericUpDown();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlLeftHeader.SuspendLayout();
            this.tbcHeaderFooter.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpHeaderText.SuspendLayout();
            this.tlpHeader.SuspendLayout();
            this.pnlRightHeader.SuspendLayout();
            this.pnlCenterHeader.SuspendLayout();
            this.grpHeaderPos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeaderPos)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.grpFooterText.SuspendLayout();
            this.tlpFooter.SuspendLayout();
            this.pnlRightFooter.SuspendLayout();
            this.pnlCenterFooter.SuspendLayout();
            this.pnlLeftFooter.SuspendLayout();
            this.grpFooterPos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFooterPos)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeftHeader
            // 
            this.pnlLeftHeader.AccessibleDescription = null;
            this.pnlLeftHeader.AccessibleName = null;
            resources.ApplyResources(this.pnlLeftHeader, "pnlLeftHeader");
            this.pnlLeftHeader.BackgroundImage = null;
            this.pnlLeftHeader.Controls.Add(this.btnLeftHeaderFont);
            this.pnlLeftHeader.Controls.Add(this.lblLeftHeaderPreview);
            this.pnlLeftHeader.Controls.Add(this.txbLeftHeader);
            this.pnlLeftHeader.Controls.Add(this.lblLeftHeader);
            this.pnlLeftHeader.Font = null;
            this.pnlLeftHeader.Name = "pnlLeftHeader";
            this.toolTip.SetToolTip(this.pnlLeftHeader, resources.GetString("pnlLeftHeader.ToolTip"));
            // 
            // btnLeftHeaderFont
            // 
            this.btnLeftHeaderFont.AccessibleDescription = null;
            this.btnLeftHeaderFont.AccessibleName = null;
            resources.ApplyResources(this.btnLeftHeaderFont, "btnLeftHeaderFont");
            this.btnLeftHeaderFont.BackgroundImage = null;
            this.btnLeftHeaderFont.Font = null;
            this.btnLeftHeaderFont.Name = "btnLeftHeaderFont";
            this.toolTip.SetToolTip(this.btnLeftHeaderFont, resources.GetString("btnLeftHeaderFont.ToolTip"));
            this.btnLeftHeaderFont.UseVisualStyleBackColor = true;
            this.btnLeftHeaderFont.Click += new System.EventHandler(this.Font_Click);
            // 
            // lblLeftHeaderPreview
            // 
            this.lblLeftHeaderPreview.AccessibleDescription = null;
            this.lblLeftHeaderPreview.AccessibleName = null;
            resources.ApplyResources(this.lblLeftHeaderPreview, "lblLeftHeaderPreview");
            this.lblLeftHeaderPreview.AutoEllipsis = true;
            this.lblLeftHeaderPreview.BackColor = System.Drawing.SystemColors.Control;
            this.lblLeftHeaderPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLeftHeaderPreview.Font = null;
            this.lblLeftHeaderPreview.Name = "lblLeftHeaderPreview";
            this.toolTip.SetToolTip(this.lblLeftHeaderPreview, resources.GetString("lblLeftHeaderPreview.ToolTip"));
            // 
            // txbLeftHeader
            // 
            this.txbLeftHeader.AccessibleDescription = null;
            this.txbLeftHeader.AccessibleName = null;
            resources.ApplyResources(this.txbLeftHeader, "txbLeftHeader");
            this.txbLeftHeader.BackgroundImage = null;
            this.txbLeftHeader.Font = null;
            this.txbLeftHeader.Name = "txbLeftHeader";
            this.toolTip.SetToolTip(this.txbLeftHeader, resources.GetString("txbLeftHeader.ToolTip"));
            this.txbLeftHeader.TextChanged += new System.EventHandler(this.TextChangedHandler);
            // 
            // lblLeftHeader
            // 
            this.lblLeftHeader.AccessibleDescription = null;
            this.lblLeftHeader.AccessibleName = null;
            resources.ApplyResources(this.lblLeftHeader, "lblLeftHeader");
            this.lblLeftHeader.Font = null;
            this.lblLeftHeader.Name = "lblLeftHeader";
            this.toolTip.SetToolTip(this.lblLeftHeader, resources.GetString("lblLeftHeader.ToolTip"));
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tbcHeaderFooter
            // 
            this.tbcHeaderFooter.AccessibleDescription = null;
            this.tbcHeaderFooter.AccessibleName = null;
            resources.ApplyResources(this.tbcHeaderFooter, "tbcHeaderFooter");
            this.tbcHeaderFooter.BackgroundImage = null;
            this.tbcHeaderFooter.Controls.Add(this.tabPage1);
            this.tbcHeaderFooter.Controls.Add(this.tabPage2);
            this.tbcHeaderFooter.Font = null;
            this.tbcHeaderFooter.Name = "tbcHeaderFooter";
            this.tbcHeaderFooter.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tbcHeaderFooter, resources.GetString("tbcHeaderFooter.ToolTip"));
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.grpHeaderText);
            this.tabPage1.Controls.Add(this.grpHeaderPos);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.toolTip.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip"));
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grpHeaderText
            // 
            this.grpHeaderText.AccessibleDescription = null;
            this.grpHeaderText.AccessibleName = null;
            resources.ApplyResources(this.grpHeaderText, "grpHeaderText");
            this.grpHeaderText.BackgroundImage = null;
            this.grpHeaderText.Controls.Add(this.tlpHeader);
            this.grpHeaderText.Font = null;
            this.grpHeaderText.Name = "grpHeaderText";
            this.grpHeaderText.TabStop = false;
            this.toolTip.SetToolTip(this.grpHeaderText, resources.GetString("grpHeaderText.ToolTip"));
            // 
            // tlpHeader
            // 
            this.tlpHeader.AccessibleDescription = null;
            this.tlpHeader.AccessibleName = null;
            resources.ApplyResources(this.tlpHeader, "tlpHeader");
            this.tlpHeader.BackgroundImage = null;
            this.tlpHeader.Controls.Add(this.pnlRightHeader, 0, 2);
            this.tlpHeader.Controls.Add(this.pnlCenterHeader, 0, 1);
            this.tlpHeader.Controls.Add(this.pnlLeftHeader, 0, 0);
            this.tlpHeader.Font = null;
            this.tlpHeader.Name = "tlpHeader";
            this.toolTip.SetToolTip(this.tlpHeader, resources.GetString("tlpHeader.ToolTip"));
            // 
            // pnlRightHeader
            // 
            this.pnlRightHeader.AccessibleDescription = null;
            this.pnlRightHeader.AccessibleName = null;
            resources.ApplyResources(this.pnlRightHeader, "pnlRightHeader");
            this.pnlRightHeader.BackgroundImage = null;
            this.pnlRightHeader.Controls.Add(this.btnRightHeaderFont);
            this.pnlRightHeader.Controls.Add(this.lblRightHeaderPreview);
            this.pnlRightHeader.Controls.Add(this.txbRightHeader);
            this.pnlRightHeader.Controls.Add(this.lblRightHeader);
            this.pnlRightHeader.Font = null;
            this.pnlRightHeader.Name = "pnlRightHeader";
            this.toolTip.SetToolTip(this.pnlRightHeader, resources.GetString("pnlRightHeader.ToolTip"));
            // 
            // btnRightHeaderFont
            // 
            this.btnRightHeaderFont.AccessibleDescription = null;
            this.btnRightHeaderFont.AccessibleName = null;
            resources.ApplyResources(this.btnRightHeaderFont, "btnRightHeaderFont");
            this.btnRightHeaderFont.BackgroundImage = null;
            this.btnRightHeaderFont.Font = null;
            this.btnRightHeaderFont.Name = "btnRightHeaderFont";
            this.toolTip.SetToolTip(this.btnRightHeaderFont, resources.GetString("btnRightHeaderFont.ToolTip"));
            this.btnRightHeaderFont.UseVisualStyleBackColor = true;
            this.btnRightHeaderFont.Click += new System.EventHandler(this.Font_Click);
            // 
            // lblRightHeaderPreview
            // 
            this.lblRightHeaderPreview.AccessibleDescription = null;
            this.lblRightHeaderPreview.AccessibleName = null;
            resources.ApplyResources(this.lblRightHeaderPreview, "lblRightHeaderPreview");
            this.lblRightHeaderPreview.AutoEllipsis = true;
            this.lblRightHeaderPreview.BackColor = System.Drawing.SystemColors.Control;
            this.lblRightHeaderPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRightHeaderPreview.Font = null;
            this.lblRightHeaderPreview.Name = "lblRightHeaderPreview";
            this.toolTip.SetToolTip(this.lblRightHeaderPreview, resources.GetString("lblRightHeaderPreview.ToolTip"));
            // 
            // txbRightHeader
            // 
            this.txbRightHeader.AccessibleDescription = null;
            this.txbRightHeader.AccessibleName = null;
            resources.ApplyResources(this.txbRightHeader, "txbRightHeader");
            this.txbRightHeader.BackgroundImage = null;
            this.txbRightHeader.Font = null;
            this.txbRightHeader.Name = "txbRightHeader";
            this.toolTip.SetToolTip(this.txbRightHeader, resources.GetString("txbRightHeader.ToolTip"));
            this.txbRightHeader.TextChanged += new System.EventHandler(this.TextChangedHandler);
            // 
            // lblRightHeader
            // 
            this.lblRightHeader.AccessibleDescription = null;
            this.lblRightHeader.AccessibleName = null;
            resources.ApplyResources(this.lblRightHeader, "lblRightHeader");
            this.lblRightHeader.Font = null;
            this.lblRightHeader.Name = "lblRightHeader";
            this.toolTip.SetToolTip(this.lblRightHeader, resources.GetString("lblRightHeader.ToolTip"));
            // 
            // pnlCenterHeader
            // 
            this.pnlCenterHeader.AccessibleDescription = null;
            this.pnlCenterHeader.AccessibleName = null;
            resources.ApplyResources(this.pnlCenterHeader, "pnlCenterHeader");
            this.pnlCenterHeader.BackgroundImage = null;
            this.pnlCenterHeader.Controls.Add(this.btnCenterHeaderFont);
            this.pnlCenterHeader.Controls.Add(this.lblCenterHeaderPreview);
            this.pnlCenterHeader.Controls.Add(this.txbCenterHeader);
            this.pnlCenterHeader.Controls.Add(this.lblCenterHeader);
            this.pnlCenterHeader.Font = null;
            this.pnlCenterHeader.Name = "pnlCenterHeader";
            this.toolTip.SetToolTip(this.pnlCenterHeader, resources.GetString("pnlCenterHeader.ToolTip"));
            // 
            // btnCenterHeaderFont
            // 
            this.btnCenterHeaderFont.AccessibleDescription = null;
            this.btnCenterHeaderFont.AccessibleName = null;
            resources.ApplyResources(this.btnCenterHeaderFont, "btnCenterHeaderFont");
            this.btnCenterHeaderFont.BackgroundImage = null;
            this.btnCenterHeaderFont.Font = null;
            this.btnCenterHeaderFont.Name = "btnCenterHeaderFont";
            this.toolTip.SetToolTip(this.btnCenterHeaderFont, resources.GetString("btnCenterHeaderFont.ToolTip"));
            this.btnCenterHeaderFont.UseVisualStyleBackColor = true;
            this.btnCenterHeaderFont.Click += new System.EventHandler(this.Font_Click);
            // 
            // lblCenterHeaderPreview
            // 
            this.lblCenterHeaderPreview.AccessibleDescription = null;
            this.lblCenterHeaderPreview.AccessibleName = null;
            resources.ApplyResources(this.lblCenterHeaderPreview, "lblCenterHeaderPreview");
            this.lblCenterHeaderPreview.AutoEllipsis = true;
            this.lblCenterHeaderPreview.BackColor = System.Drawing.SystemColors.Control;
            this.lblCenterHeaderPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCenterHeaderPreview.Font = null;
            this.lblCenterHeaderPreview.Name = "lblCenterHeaderPreview";
            this.toolTip.SetToolTip(this.lblCenterHeaderPreview, resources.GetString("lblCenterHeaderPreview.ToolTip"));
            // 
            // txbCenterHeader
            // 
            this.txbCenterHeader.AccessibleDescription = null;
            this.txbCenterHeader.AccessibleName = null;
            resources.ApplyResources(this.txbCenterHeader, "txbCenterHeader");
            this.txbCenterHeader.BackgroundImage = null;
            this.txbCenterHeader.Font = null;
            this.txbCenterHeader.Name = "txbCenterHeader";
            this.toolTip.SetToolTip(this.txbCenterHeader, resources.GetString("txbCenterHeader.ToolTip"));
            this.txbCenterHeader.TextChanged += new System.EventHandler(this.TextChangedHandler);
            // 
            // lblCenterHeader
            // 
            this.lblCenterHeader.AccessibleDescription = null;
            this.lblCenterHeader.AccessibleName = null;
            resources.ApplyResources(this.lblCenterHeader, "lblCenterHeader");
            this.lblCenterHeader.Font = null;
            this.lblCenterHeader.Name = "lblCenterHeader";
            this.toolTip.SetToolTip(this.lblCenterHeader, resources.GetString("lblCenterHeader.ToolTip"));
            // 
            // grpHeaderPos
            // 
            this.grpHeaderPos.AccessibleDescription = null;
            this.grpHeaderPos.AccessibleName = null;
            resources.ApplyResources(this.grpHeaderPos, "grpHeaderPos");
            this.grpHeaderPos.BackgroundImage = null;
            this.grpHeaderPos.Controls.Add(this.lblHeaderPosUnit);
            this.grpHeaderPos.Controls.Add(this.lblHeaderPos);
            this.grpHeaderPos.Controls.Add(this.nudHeaderPos);
            this.grpHeaderPos.Font = null;
            this.grpHeaderPos.Name = "grpHeaderPos";
            this.grpHeaderPos.TabStop = false;
            this.toolTip.SetToolTip(this.grpHeaderPos, resources.GetString("grpHeaderPos.ToolTip"));
            // 
            // lblHeaderPosUnit
            // 
            this.lblHeaderPosUnit.AccessibleDescription = null;
            this.lblHeaderPosUnit.AccessibleName = null;
            resources.ApplyResources(this.lblHeaderPosUnit, "lblHeaderPosUnit");
            this.lblHeaderPosUnit.Font = null;
            this.lblHeaderPosUnit.Name = "lblHeaderPosUnit";
            this.toolTip.SetToolTip(this.lblHeaderPosUnit, resources.GetString("lblHeaderPosUnit.ToolTip"));
            // 
            // lblHeaderPos
            // 
            this.lblHeaderPos.AccessibleDescription = null;
            this.lblHeaderPos.AccessibleName = null;
            resources.ApplyResources(this.lblHeaderPos, "lblHeaderPos");
            this.lblHeaderPos.Font = null;
            this.lblHeaderPos.Name = "lblHeaderPos";
            this.toolTip.SetToolTip(this.lblHeaderPos, resources.GetString("lblHeaderPos.ToolTip"));
            // 
            // nudHeaderPos
            // 
            this.nudHeaderPos.AccessibleDescription = null;
            this.nudHeaderPos.AccessibleName = null;
            resources.ApplyResources(this.nudHeaderPos, "nudHeaderPos");
            this.nudHeaderPos.Font = null;
            this.nudHeaderPos.Name = "nudHeaderPos";
            this.toolTip.SetToolTip(this.nudHeaderPos, resources.GetString("nudHeaderPos.ToolTip"));
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Controls.Add(this.grpFooterText);
            this.tabPage2.Controls.Add(this.grpFooterPos);
            this.tabPage2.Font = null;
            this.tabPage2.Name = "tabPage2";
            this.toolTip.SetToolTip(this.tabPage2, resources.GetString("tabPage2.ToolTip"));
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grpFooterText
            // 
            this.grpFooterText.AccessibleDescription = null;
            this.grpFooterText.AccessibleName = null;
            resources.ApplyResources(this.grpFooterText, "grpFooterText");
            this.grpFooterText.BackgroundImage = null;
            this.grpFooterText.Controls.Add(this.tlpFooter);
            this.grpFooterText.Font = null;
            this.grpFooterText.Name = "grpFooterText";
            this.grpFooterText.TabStop = false;
            this.toolTip.SetToolTip(this.grpFooterText, resources.GetString("grpFooterText.ToolTip"));
            // 
            // tlpFooter
            // 
            this.tlpFooter.AccessibleDescription = null;
            this.tlpFooter.AccessibleName = null;
            resources.ApplyResources(this.tlpFooter, "tlpFooter");
            this.tlpFooter.BackgroundImage = null;
            this.tlpFooter.Controls.Add(this.pnlRightFooter, 0, 2);
            this.tlpFooter.Controls.Add(this.pnlCenterFooter, 0, 1);
            this.tlpFooter.Controls.Add(this.pnlLeftFooter, 0, 0);
            this.tlpFooter.Font = null;
            this.tlpFooter.Name = "tlpFooter";
            this.toolTip.SetToolTip(this.tlpFooter, resources.GetString("tlpFooter.ToolTip"));
            // 
            // pnlRightFooter
            // 
            this.pnlRightFooter.AccessibleDescription = null;
            this.pnlRightFooter.AccessibleName = null;
            resources.ApplyResources(this.pnlRightFooter, "pnlRightFooter");
            this.pnlRightFooter.BackgroundImage = null;
            this.pnlRightFooter.Controls.Add(this.btnRightFooterFont);
            this.pnlRightFooter.Controls.Add(this.lblRightFooterPreview);
            this.pnlRightFooter.Controls.Add(this.txbRightFooter);
            this.pnlRightFooter.Controls.Add(this.lblRightFooter);
            this.pnlRightFooter.Font = null;
            this.pnlRightFooter.Name = "pnlRightFooter";
            this.toolTip.SetToolTip(this.pnlRightFooter, resources.GetString("pnlRightFooter.ToolTip"));
            // 
            // btnRightFooterFont
            // 
            this.btnRightFooterFont.AccessibleDescription = null;
            this.btnRightFooterFont.AccessibleName = null;
            resources.ApplyResources(this.btnRightFooterFont, "btnRightFooterFont");
            this.btnRightFooterFont.BackgroundImage = null;
            this.btnRightFooterFont.Font = null;
            this.btnRightFooterFont.Name = "btnRightFooterFont";
            this.toolTip.SetToolTip(this.btnRightFooterFont, resources.GetString("btnRightFooterFont.ToolTip"));
            this.btnRightFooterFont.UseVisualStyleBackColor = true;
            this.btnRightFooterFont.Click += new System.EventHandler(this.Font_Click);
            // 
            // lblRightFooterPreview
            // 
            this.lblRightFooterPreview.AccessibleDescription = null;
            this.lblRightFooterPreview.AccessibleName = null;
            resources.ApplyResources(this.lblRightFooterPreview, "lblRightFooterPreview");
            this.lblRightFooterPreview.AutoEllipsis = true;
            this.lblRightFooterPreview.BackColor = System.Drawing.SystemColors.Control;
            this.lblRightFooterPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRightFooterPreview.Font = null;
            this.lblRightFooterPreview.Name = "lblRightFooterPreview";
            this.toolTip.SetToolTip(this.lblRightFooterPreview, resources.GetString("lblRightFooterPreview.ToolTip"));
            // 
            // txbRightFooter
            // 
            this.txbRightFooter.AccessibleDescription = null;
            this.txbRightFooter.AccessibleName = null;
            resources.ApplyResources(this.txbRightFooter, "txbRightFooter");
            this.txbRightFooter.BackgroundImage = null;
            this.txbRightFooter.Font = null;
            this.txbRightFooter.Name = "txbRightFooter";
            this.toolTip.SetToolTip(this.txbRightFooter, resources.GetString("txbRightFooter.ToolTip"));
            this.txbRightFooter.TextChanged += new System.EventHandler(this.TextChangedHandler);
            // 
            // lblRightFooter
            // 
            this.lblRightFooter.AccessibleDescription = null;
            this.lblRightFooter.AccessibleName = null;
            resources.ApplyResources(this.lblRightFooter, "lblRightFooter");
            this.lblRightFooter.Font = null;
            this.lblRightFooter.Name = "lblRightFooter";
            this.toolTip.SetToolTip(this.lblRightFooter, resources.GetString("lblRightFooter.ToolTip"));
            // 
            // pnlCenterFooter
            // 
            this.pnlCenterFooter.AccessibleDescription = null;
            this.pnlCenterFooter.AccessibleName = null;
            resources.ApplyResources(this.pnlCenterFooter, "pnlCenterFooter");
            this.pnlCenterFooter.BackgroundImage = null;
            this.pnlCenterFooter.Controls.Add(this.btnCenterFooterFont);
            this.pnlCenterFooter.Controls.Add(this.lblCenterFooterPreview);
            this.pnlCenterFooter.Controls.Add(this.txbCenterFooter);
            this.pnlCenterFooter.Controls.Add(this.lblCenterFooter);
            this.pnlCenterFooter.Font = null;
            this.pnlCenterFooter.Name = "pnlCenterFooter";
            this.toolTip.SetToolTip(this.pnlCenterFooter, resources.GetString("pnlCenterFooter.ToolTip"));
            // 
            // btnCenterFooterFont
            // 
            this.btnCenterFooterFont.AccessibleDescription = null;
            this.btnCenterFooterFont.AccessibleName = null;
            resources.ApplyResources(this.btnCenterFooterFont, "btnCenterFooterFont");
            this.btnCenterFooterFont.BackgroundImage = null;
            this.btnCenterFooterFont.Font = null;
            this.btnCenterFooterFont.Name = "btnCenterFooterFont";
            this.toolTip.SetToolTip(this.btnCenterFooterFont, resources.GetString("btnCenterFooterFont.ToolTip"));
            this.btnCenterFooterFont.UseVisualStyleBackColor = true;
            this.btnCenterFooterFont.Click += new System.EventHandler(this.Font_Click);
            // 
            // lblCenterFooterPreview
            // 
            this.lblCenterFooterPreview.AccessibleDescription = null;
            this.lblCenterFooterPreview.AccessibleName = null;
            resources.ApplyResources(this.lblCenterFooterPreview, "lblCenterFooterPreview");
            this.lblCenterFooterPreview.AutoEllipsis = true;
            this.lblCenterFooterPreview.BackColor = System.Drawing.SystemColors.Control;
            this.lblCenterFooterPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCenterFooterPreview.Font = null;
            this.lblCenterFooterPreview.Name = "lblCenterFooterPreview";
            this.toolTip.SetToolTip(this.lblCenterFooterPreview, resources.GetString("lblCenterFooterPreview.ToolTip"));
            // 
            // txbCenterFooter
            // 
            this.txbCenterFooter.AccessibleDescription = null;
            this.txbCenterFooter.AccessibleName = null;
            resources.ApplyResources(this.txbCenterFooter, "txbCenterFooter");
            this.txbCenterFooter.BackgroundImage = null;
            this.txbCenterFooter.Font = null;
            this.txbCenterFooter.Name = "txbCenterFooter";
            this.toolTip.SetToolTip(this.txbCenterFooter, resources.GetString("txbCenterFooter.ToolTip"));
            this.txbCenterFooter.TextChanged += new System.EventHandler(this.TextChangedHandler);
            // 
            // lblCenterFooter
            // 
            this.lblCenterFooter.AccessibleDescription = null;
            this.lblCenterFooter.AccessibleName = null;
            resources.ApplyResources(this.lblCenterFooter, "lblCenterFooter");
            this.lblCenterFooter.Font = null;
            this.lblCenterFooter.Name = "lblCenterFooter";
            this.toolTip.SetToolTip(this.lblCenterFooter, resources.GetString("lblCenterFooter.ToolTip"));
            // 
            // pnlLeftFooter
            // 
            this.pnlLeftFooter.AccessibleDescription = null;
            this.pnlLeftFooter.AccessibleName = null;
            resources.ApplyResources(this.pnlLeftFooter, "pnlLeftFooter");
            this.pnlLeftFooter.BackgroundImage = null;
            this.pnlLeftFooter.Controls.Add(this.btnLeftFooterFont);
            this.pnlLeftFooter.Controls.Add(this.lblLeftFooterPreview);
            this.pnlLeftFooter.Controls.Add(this.txbLeftFooter);
            this.pnlLeftFooter.Controls.Add(this.lblLeftFooter);
            this.pnlLeftFooter.Font = null;
            this.pnlLeftFooter.Name = "pnlLeftFooter";
            this.toolTip.SetToolTip(this.pnlLeftFooter, resources.GetString("pnlLeftFooter.ToolTip"));
            // 
            // btnLeftFooterFont
            // 
            this.btnLeftFooterFont.AccessibleDescription = null;
            this.btnLeftFooterFont.AccessibleName = null;
            resources.ApplyResources(this.btnLeftFooterFont, "btnLeftFooterFont");
            this.btnLeftFooterFont.BackgroundImage = null;
            this.btnLeftFooterFont.Font = null;
            this.btnLeftFooterFont.Name = "btnLeftFooterFont";
            this.toolTip.SetToolTip(this.btnLeftFooterFont, resources.GetString("btnLeftFooterFont.ToolTip"));
            this.btnLeftFooterFont.UseVisualStyleBackColor = true;
            this.btnLeftFooterFont.Click += new System.EventHandler(this.Font_Click);
            // 
            // lblLeftFooterPreview
            // 
            this.lblLeftFooterPreview.AccessibleDescription = null;
            this.lblLeftFooterPreview.AccessibleName = null;
            resources.ApplyResources(this.lblLeftFooterPreview, "lblLeftFooterPreview");
            this.lblLeftFooterPreview.AutoEllipsis = true;
            this.lblLeftFooterPreview.BackColor = System.Drawing.SystemColors.Control;
            this.lblLeftFooterPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLeftFooterPreview.Font = null;
            this.lblLeftFooterPreview.Name = "lblLeftFooterPreview";
            this.toolTip.SetToolTip(this.lblLeftFooterPreview, resources.GetString("lblLeftFooterPreview.ToolTip"));
            // 
            // txbLeftFooter
            // 
            this.txbLeftFooter.AccessibleDescription = null;
            this.txbLeftFooter.AccessibleName = null;
            resources.ApplyResources(this.txbLeftFooter, "txbLeftFooter");
            this.txbLeftFooter.BackgroundImage = null;
            this.txbLeftFooter.Font = null;
            this.txbLeftFooter.Name = "txbLeftFooter";
            this.toolTip.SetToolTip(this.txbLeftFooter, resources.GetString("txbLeftFooter.ToolTip"));
            this.txbLeftFooter.TextChanged += new System.EventHandler(this.TextChangedHandler);
            // 
            // lblLeftFooter
            // 
            this.lblLeftFooter.AccessibleDescription = null;
            this.lblLeftFooter.AccessibleName = null;
            resources.ApplyResources(this.lblLeftFooter, "lblLeftFooter");
            this.lblLeftFooter.Font = null;
            this.lblLeftFooter.Name = "lblLeftFooter";
            this.toolTip.SetToolTip(this.lblLeftFooter, resources.GetString("lblLeftFooter.ToolTip"));
            // 
            // grpFooterPos
            // 
            this.grpFooterPos.AccessibleDescription = null;
            this.grpFooterPos.AccessibleName = null;
            resources.ApplyResources(this.grpFooterPos, "grpFooterPos");
            this.grpFooterPos.BackgroundImage = null;
            this.grpFooterPos.Controls.Add(this.lblFooterPosUnit);
            this.grpFooterPos.Controls.Add(this.lblFooterPos);
            this.grpFooterPos.Controls.Add(this.nudFooterPos);
            this.grpFooterPos.Font = null;
            this.grpFooterPos.Name = "grpFooterPos";
            this.grpFooterPos.TabStop = false;
            this.toolTip.SetToolTip(this.grpFooterPos, resources.GetString("grpFooterPos.ToolTip"));
            // 
            // lblFooterPosUnit
            // 
            this.lblFooterPosUnit.AccessibleDescription = null;
            this.lblFooterPosUnit.AccessibleName = null;
            resources.ApplyResources(this.lblFooterPosUnit, "lblFooterPosUnit");
            this.lblFooterPosUnit.Font = null;
            this.lblFooterPosUnit.Name = "lblFooterPosUnit";
            this.toolTip.SetToolTip(this.lblFooterPosUnit, resources.GetString("lblFooterPosUnit.ToolTip"));
            // 
            // lblFooterPos
            // 
            this.lblFooterPos.AccessibleDescription = null;
            this.lblFooterPos.AccessibleName = null;
            resources.ApplyResources(this.lblFooterPos, "lblFooterPos");
            this.lblFooterPos.Font = null;
            this.lblFooterPos.Name = "lblFooterPos";
            this.toolTip.SetToolTip(this.lblFooterPos, resources.GetString("lblFooterPos.ToolTip"));
            // 
            // nudFooterPos
            // 
            this.nudFooterPos.AccessibleDescription = null;
            this.nudFooterPos.AccessibleName = null;
            resources.ApplyResources(this.nudFooterPos, "nudFooterPos");
            this.nudFooterPos.Font = null;
            this.nudFooterPos.Name = "nudFooterPos";
            this.toolTip.SetToolTip(this.nudFooterPos, resources.GetString("nudFooterPos.ToolTip"));
            // 
            // HeaderFooterForm
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tbcHeaderFooter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HeaderFooterForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.pnlLeftHeader.ResumeLayout(false);
            this.pnlLeftHeader.PerformLayout();
            this.tbcHeaderFooter.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grpHeaderText.ResumeLayout(false);
            this.tlpHeader.ResumeLayout(false);
            this.pnlRightHeader.ResumeLayout(false);
            this.pnlRightHeader.PerformLayout();
            this.pnlCenterHeader.ResumeLayout(false);
            this.pnlCenterHeader.PerformLayout();
            this.grpHeaderPos.ResumeLayout(false);
            this.grpHeaderPos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeaderPos)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.grpFooterText.ResumeLayout(false);
            this.tlpFooter.ResumeLayout(false);
            this.pnlRightFooter.ResumeLayout(false);
            this.pnlRightFooter.PerformLayout();
            this.pnlCenterFooter.ResumeLayout(false);
            this.pnlCenterFooter.PerformLayout();
            this.pnlLeftFooter.ResumeLayout(false);
            this.pnlLeftFooter.PerformLayout();
            this.grpFooterPos.ResumeLayout(false);
            this.grpFooterPos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFooterPos)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel pnlLeftHeader;
        private System.Windows.Forms.TextBox txbLeftHeader;
        private System.Windows.Forms.Button btnLeftHeaderFont;
        private System.Windows.Forms.Label lblLeftHeader;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.Label lblLeftHeaderPreview;
        private System.Windows.Forms.TabControl tbcHeaderFooter;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox grpHeaderText;
        private System.Windows.Forms.TableLayoutPanel tlpHeader;
        private System.Windows.Forms.GroupBox grpHeaderPos;
        private System.Windows.Forms.Panel pnlRightHeader;
        private System.Windows.Forms.Button btnRightHeaderFont;
        private System.Windows.Forms.Label lblRightHeaderPreview;
        private System.Windows.Forms.TextBox txbRightHeader;
        private System.Windows.Forms.Label lblRightHeader;
        private System.Windows.Forms.Panel pnlCenterHeader;
        private System.Windows.Forms.Button btnCenterHeaderFont;
        private System.Windows.Forms.Label lblCenterHeaderPreview;
        private System.Windows.Forms.TextBox txbCenterHeader;
        private System.Windows.Forms.Label lblCenterHeader;
        private System.Windows.Forms.Label lblHeaderPosUnit;
        private System.Windows.Forms.Label lblHeaderPos;
        private System.Windows.Forms.NumericUpDown nudHeaderPos;
        private System.Windows.Forms.GroupBox grpFooterText;
        private System.Windows.Forms.TableLayoutPanel tlpFooter;
        private System.Windows.Forms.Panel pnlRightFooter;
        private System.Windows.Forms.Button btnRightFooterFont;
        private System.Windows.Forms.Label lblRightFooterPreview;
        private System.Windows.Forms.TextBox txbRightFooter;
        private System.Windows.Forms.Label lblRightFooter;
        private System.Windows.Forms.Panel pnlCenterFooter;
        private System.Windows.Forms.Button btnCenterFooterFont;
        private System.Windows.Forms.Label lblCenterFooterPreview;
        private System.Windows.Forms.TextBox txbCenterFooter;
        private System.Windows.Forms.Label lblCenterFooter;
        private System.Windows.Forms.Panel pnlLeftFooter;
        private System.Windows.Forms.Button btnLeftFooterFont;
        private System.Windows.Forms.Label lblLeftFooterPreview;
        private System.Windows.Forms.TextBox txbLeftFooter;
        private System.Windows.Forms.Label lblLeftFooter;
        private System.Windows.Forms.GroupBox grpFooterPos;
        private System.Windows.Forms.Label lblFooterPosUnit;
        private System.Windows.Forms.Label lblFooterPos;
        private System.Windows.Forms.NumericUpDown nudFooterPos;
        private System.Windows.Forms.ToolTip toolTip;
        #endregion
    }
}
