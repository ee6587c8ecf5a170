using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace MileNix.Windows.Forms
{
    /// <summary>
    /// パターンのコピー先を選択するダイヤログ
    /// </summary>
    public partial class PatternCopyDialog : Form
    {
        /// <summary>
        /// パターンのコピーダイヤログのコンストラクタ
        /// </summary>
        public PatternCopyDialog()
        {
            InitializeComponent();
            this.DialogResult = DialogResult.Cancel;
            this.SourcePatternNumber = 1;
            this.DestinationPatternNumber = 1;
        }

        /// <summary>
        /// コピー元のパターンの番号
        /// </summary>
        public int SourcePatternNumber { get; set; }

        /// <summary>
        /// コピー先のパターンの番号
        /// </summary>
        public int DestinationPatternNumber { get; set; }
        
        /// <summary>
        /// ダイヤログがロードされた時の処理
        /// </summary>
        /// <param name="e">何らかの情報</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// ダイヤログが表示された時の処理
        /// </summary>
        /// <param name="e">何らかの情報</param>
        protected override void OnShown(EventArgs e)
        {
            this.SourceBox.Value = (decimal)this.SourcePatternNumber;
            this.DestBox.Value = (decimal)this.DestinationPatternNumber;
            base.OnShown(e);
        }

        /// <summary>
        /// ダイヤログが閉じられる前の処理
        /// </summary>
        /// <param name="e">何らかの情報</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        /// <summary>
        /// ダイヤログが閉じられた後の処理
        /// </summary>
        /// <param name="e">何らかの情報</param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
        }

        /// <summary>
        /// ダイヤログのOKボタンが押された時の処理
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">何らかの情報</param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            this.SourcePatternNumber = this.SourceBox.Value.ToInt32();
            this.DestinationPatternNumber = this.DestBox.Value.ToInt32();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// ダイヤログのキャンセルボタンが押された時の処理
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">何らかの情報</param>
        private void CancellationButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
