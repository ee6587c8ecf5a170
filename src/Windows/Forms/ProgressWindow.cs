using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace MileNix.Windows.Forms
{
    /// <summary>
    /// Application ProgressWindow.
    /// </summary>
    public class ProgressWindow : Form
    {
        /// <summary>
        /// Disposable collection.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.PictureBox IconBox;
        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.Button CancellationButton;
        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.ProgressBar ProgressBar;

        /// <summary>
        /// ProgressWindow initialization.
        /// </summary>
        public ProgressWindow()
        {
            // Initialize controls.
            this.InitializeComponent();

            // Each window owns one token source for its lifetime. It is disposed and cleared in
            // the Disposed handler, so the token is only usable while the window exists.
            this.Cancel = false;
            this.CancellationTokenSource = new CancellationTokenSource();

            // Settings.
            this.SetProgressBarStyleWith(ProgressBarStyle.Marquee)
                .SetProgressMaxWith(100)
                .SetProgressValue(0)
                .SetProgressMessageWith(string.Empty)
                .SetCancelButtonVisibleWith(false);

            // Register events.
            this.Disposed += this.ProgressBarWindow_Disposed;
        }

        /// <summary>
        /// Gets value whether was canceled.
        /// </summary>
        public bool Cancel { get; private set; }

        /// <summary>
        /// Gets or sets the CancellationTokenSource object associated with the current operation.
        /// </summary>
        private CancellationTokenSource CancellationTokenSource { get; set; }

        #region Shows the window.

        /// <summary>
        /// Shows the window.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="max">Max value for the progress bar</param>
        /// <param name="style">Progress bar style.</param>
        /// <param name="cancelButtonVisible">Determines whether to show cancel button.</param>
        /// <param name="message">A message to display.</param>
        public void Show(IWin32Window owner,
            int max,
            ProgressBarStyle style = ProgressBarStyle.Marquee,
            bool cancelButtonVisible = false,
            string message = "")
        {
            // Settings are applied before the window appears, so the first paint already shows the
            // requested style, maximum, button and message. The one-argument Show call resolves to
            // Form.Show, because this overload needs max.
            this.SetProgressMaxWith(max)
                .SetProgressBarStyleWith(style)
                .SetCancelButtonVisibleWith(cancelButtonVisible)
                .SetProgressMessageWith(message)
                .Show(owner);
        }

        /// <summary>
        /// Shows the window.
        /// </summary>
        /// <param name="owner">The owner.</param>
        public ProgressWindow ShowWith(IWin32Window owner)
        {
            // Returns this so the call can continue a Set...With chain.
            base.Show(owner);

            return this;
        }
        #endregion

        #region ProgressValue

        /// <summary>
        /// Gets or sets the value of progress bar.
        /// </summary>
        public int ProgressValue
        {
            get
            {
                return this.ProgressBar.Value;
            }
            set
            {
                // ProgressBar.Value throws when the value is above Maximum, so the maximum grows
                // to fit instead. For example, with Maximum 100, setting 150 makes Maximum 150 and
                // the bar full. A value below Minimum still throws.
                if (this.ProgressBar.Maximum < value)
                {
                    this.ProgressBar.Maximum = value;
                }

                this.ProgressBar.Value = value;

                // Refresh repaints at once, so the new value shows even if the message loop does
                // not run before the next update.
                this.Refresh();
            }
        }

        /// <summary>
        /// Sets the value of progress bar.
        /// </summary>
        /// <param name="value">The value.</param>
        public ProgressWindow SetProgressValue(int value)
        {
            this.ProgressValue = value;

            return this;
        }
        #endregion

        #region ProgressBarStyle

        /// <summary>
        /// Gets or sets the progress bar style.
        /// </summary>
        public ProgressBarStyle ProgressBarStyle
        {
            get
            {
                return this.ProgressBar.Style;
            }
            set
            {
                this.ProgressBar.Style = value;
            }
        }

        /// <summary>
        /// Modifies the progress bar style.
        /// </summary>
        /// <param name="value">The value.</param>
        public ProgressWindow SetProgressBarStyleWith(ProgressBarStyle value)
        {
            this.ProgressBarStyle = value;

            return this;
        }
        #endregion

        #region Maximum of ProgressBar

        /// <summary>
        /// Gets or sets the value of maximum progress.
        /// </summary>
        public Int32 ProgressMax
        {
            get
            {
                return this.ProgressBar.Maximum;
            }
            set
            {
                this.ProgressBar.Maximum = value;
            }
        }

        /// <summary>
        /// Sets the value of maximum progress.
        /// </summary>
        /// <param name="value">The value.</param>
        public ProgressWindow SetProgressMaxWith(Int32 value)
        {
            this.ProgressMax = value;

            return this;
        }
        #endregion

        #region Cancel button.

        /// <summary>
        /// Gets or sets a value indicating whether the cancel button is visibled.
        /// </summary>
        public Boolean CancelButtonVisible
        {
            get
            {
                return this.CancellationButton.Visible;
            }

            set
            {
                this.CancellationButton.Visible = value;
            }
        }

        /// <summary>
        /// Chainable form of CancelButtonVisible. The button is hidden by default and by Show
        /// unless cancelButtonVisible is true.
        /// </summary>
        public ProgressWindow SetCancelButtonVisibleWith(Boolean value)
        {
            this.CancelButtonVisible = value;

            return this;
        }
        #endregion

        #region CancellationToken

        /// <summary>
        /// Gets a CancellationToken object associated current operation.
        /// </summary>
        public CancellationToken CancellationToken
        {
            get
            {
                // The source is null only after the window is disposed. Reading the token then
                // throws instead of handing out a token from a disposed source.
                if (this.CancellationTokenSource == null)
                {
                    throw new InvalidOperationException();
                }

                return this.CancellationTokenSource.Token;
            }
        }
        #endregion

        #region ProgressMessage

        /// <summary>
        /// Gets and sets a message.
        /// </summary>
        public string ProgressMessage
        {
            get
            {
                return this.StatusLabel.Text;
            }
            set
            {
                this.StatusLabel.Text = value;
            }
        }

        /// <summary>
        /// Sets a message.
        /// </summary>
        public ProgressWindow SetProgressMessageWith(string value)
        {
            this.ProgressMessage = value;

            return this;
        }
        #endregion


        #region The event processing

        /// <summary>
        /// Processing of a button click.
        /// </summary>
        private void CancellationButton_Click(object sender, EventArgs e)
        {
            // This only signals the operation; the window stays open. Callers may watch either the
            // token or the Cancel flag. Repeated clicks just cancel an already cancelled source
            // again.
            this.CancellationTokenSource.Cancel();
            this.Cancel = true;
        }
        #endregion

        #region Event of the Form

        /// <summary>
        /// The processing being performed at the time of first display of the form.
        /// </summary>
        /// <param name="e">An event parameter.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Centers on the owner before base.OnLoad, so Load handlers see the final position.
            // For example, an owner at Left 100 with Width 800 and a window 400 wide gives Left
            // 100 + (800 - 400) / 2 = 300. Without an owner, the designer position stays.
            if (this.Owner != null)
            {
                Left = Owner.Left + (Owner.Width - Width) / 2;
                Top = Owner.Top + (Owner.Height - Height) / 2;
            }

            base.OnLoad(e);
        }

        private void ProgressBarWindow_Disposed(object sender, EventArgs e)
        {
            // Runs once, when the form is disposed. Setting the source to null makes
            // CancellationToken throw from then on.
            this.CancellationTokenSource.Dispose();
            this.CancellationTokenSource = null;
        }
        #endregion

        #region Release of the unnecessary resource.

        /// <summary>
        /// Releases the used resources.
        /// </summary>
        /// <param name="disposing">true if it discards managed resources; otherwise,false.</param>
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
        /// Initializes the form and its components.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MileNix.Windows.Forms.ProgressWindow));
            this.IconBox = new System.Windows.Forms.PictureBox();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.CancellationButton = new System.Windows.Forms.Button();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.IconBox)).BeginInit();
            this.StatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // IconBox
            // 
            resources.ApplyResources(this.IconBox, "IconBox");
            this.IconBox.Name = "IconBox";
            this.IconBox.TabStop = false;
            // 
            // MessageLabel
            // 
            resources.ApplyResources(this.MessageLabel, "MessageLabel");
            this.MessageLabel.ForeColor = System.Drawing.Color.Black;
            this.MessageLabel.Name = "MessageLabel";
            // 
            // CancellationButton
            // 
            resources.ApplyResources(this.CancellationButton, "CancellationButton");
            this.CancellationButton.Name = "CancellationButton";
            this.CancellationButton.UseVisualStyleBackColor = true;
            this.CancellationButton.Click += new System.EventHandler(this.CancellationButton_Click);
            // 
            // StatusBar
            // 
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel});
            resources.ApplyResources(this.StatusBar, "StatusBar");
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.SizingGrip = false;
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            resources.ApplyResources(this.StatusLabel, "StatusLabel");
            this.StatusLabel.Spring = true;
            // 
            // ProgressBar
            // 
            resources.ApplyResources(this.ProgressBar, "ProgressBar");
            this.ProgressBar.MarqueeAnimationSpeed = 10;
            this.ProgressBar.Name = "ProgressBar";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.CancellationButton);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.IconBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Common1";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.IconBox)).EndInit();
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
