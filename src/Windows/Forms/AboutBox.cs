/*
 * Shows a fixed-size dialog with the application name, this assembly's informational version and
 * its update time, which are filled in once the designer layout is built. The single OK button is
 * both the accept and the cancel button, so Enter and Esc both close the dialog with
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MileNix.Reflection;

namespace MileNix.Windows.Forms
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public class AboutBox :
        Form
    {
        /// <summary>
        /// フォームを構成するコンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label VersionCaption;
        private System.Windows.Forms.Label VersionLabel;
        private System.Windows.Forms.Label UpdateTimeCaption;
        private System.Windows.Forms.Label UpdateTimeLabel;
        private System.Windows.Forms.Button OKButton;

        /// <summary>
        /// AboutBox initialization
        /// </summary>
        public AboutBox()
        {
            // This must run first, because the labels written below are created here.
            InitializeComponent();

            // GetExecutingAssembly returns the assembly that contains this form, so the version
            // and time shown belong to that assembly and not necessarily to the host executable.
            var assembly = Assembly.GetExecutingAssembly();
            this.NameLabel.Text = Properties.Application.Name;
            this.VersionLabel.Text = assembly.GetInformationalVersion();
            this.UpdateTimeLabel.Text = assembly.GetUpdateTime();
        }

        #region 

        /// <summary>
        /// Releases the used resources.
        /// </summary>
        /// <param name="disposing">==true then disposed managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal go ahead even when no designer components were ever
            // created.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MileNix.Windows.Forms.AboutBox));
            this.NameLabel = new System.Windows.Forms.Label();
            this.VersionCaption = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.UpdateTimeCaption = new System.Windows.Forms.Label();
            this.UpdateTimeLabel = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            resources.ApplyResources(this.NameLabel, "NameLabel");
            this.NameLabel.Name = "NameLabel";
            // 
            // VersionCaption
            // 
            resources.ApplyResources(this.VersionCaption, "VersionCaption");
            this.VersionCaption.Name = "VersionCaption";
            // 
            // VersionLabel
            // 
            resources.ApplyResources(this.VersionLabel, "VersionLabel");
            this.VersionLabel.Name = "VersionLabel";
            // 
            // UpdateTimeCaption
            // 
            resources.ApplyResources(this.UpdateTimeCaption, "UpdateTimeCaption");
            this.UpdateTimeCaption.Name = "UpdateTimeCaption";
            // 
            // UpdateTimeLabel
            // 
            resources.ApplyResources(this.UpdateTimeLabel, "UpdateTimeLabel");
            this.UpdateTimeLabel.Name = "UpdateTimeLabel";
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            this.AcceptButton = this.OKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.OKButton;
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.VersionCaption);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.UpdateTimeCaption);
            this.Controls.Add(this.UpdateTimeLabel);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ResumeLayout(false);
        }
    }
}
