/*
 * Edits the header and footer of a HardCopySetting: a position plus left, center and right text
 * with a font for each. The constructor maps each font button and each text box to its preview
 * label, and the shared handlers Font_Click and TextChangedHandler use these maps to find which
 * label to update. OnLoad copies the setting into the controls. Until OK is pressed, the chosen
 * font lives only in each preview label's Font. btnOK_Click then writes the controls back into the
 * same setting object, and both load and save are skipped when the setting is null.
 */
namespace MileNix.Windows.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// ヘッダー・フッター設定ダイアログです。
    /// </summary>
    internal partial class HeaderFooterForm : Form
    {

        #region - Privates -

        /// <summary>
        /// フォント変更ボタンとプレビュー用ラベルの対応テーブルを取得または設定します。
        /// </summary>
        private Dictionary<Button, Label> FontPreveiwRelations { get; set; }

        /// <summary>
        /// テキストボックスとプレビュー用ラベルの対応テーブルを取得または設定します。
        /// </summary>
        private Dictionary<TextBox, Label> TextChangeRelations { get; set; }

        /// <summary>
        /// 印字設定を取得または設定します。
        /// </summary>
        private HardCopySetting Settng { get; set; }

        #endregion

        #region  - Constructors -

        /// <summary>
        /// <c>HeaderFooterForm</c> クラスのインスタンスを初期化します。
        /// </summary>
        public HeaderFooterForm()
            : this(null)
        {
            // With Settng null, OnLoad and btnOK_Click return at once, so the dialog shows
            // designer defaults and changes nothing.
            this.Settng = null;
        }

        /// <summary>
        /// <c>HeaderFooterForm</c> クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="setting">印字設定を指定します。</param>
        public HeaderFooterForm(HardCopySetting setting)
        {
            // This must run first, because the dictionaries below use the controls it creates;
            // before it, those fields are null and Add would throw for a null key.
            this.InitializeComponent();

            this.Settng = setting;
            // Font_Click looks up its sender here, so a button wired to Font_Click but missing
            // from this table makes the indexer throw KeyNotFoundException; Add also throws if a
            // key is added twice.
            this.FontPreveiwRelations = new Dictionary<Button, Label>();
            this.FontPreveiwRelations.Add(this.btnLeftHeaderFont, this.lblLeftHeaderPreview);
            this.FontPreveiwRelations.Add(this.btnCenterHeaderFont, this.lblCenterHeaderPreview);
            this.FontPreveiwRelations.Add(this.btnRightHeaderFont, this.lblRightHeaderPreview);
            this.FontPreveiwRelations.Add(this.btnLeftFooterFont, this.lblLeftFooterPreview);
            this.FontPreveiwRelations.Add(this.btnCenterFooterFont, this.lblCenterFooterPreview);
            this.FontPreveiwRelations.Add(this.btnRightFooterFont, this.lblRightFooterPreview);

            // This is filled in the constructor, so it is ready before OnLoad sets the text boxes
            // and raises TextChanged.
            this.TextChangeRelations = new Dictionary<TextBox, Label>();
            this.TextChangeRelations.Add(this.txbLeftHeader, this.lblLeftHeaderPreview);
            this.TextChangeRelations.Add(this.txbCenterHeader, this.lblCenterHeaderPreview);
            this.TextChangeRelations.Add(this.txbRightHeader, this.lblRightHeaderPreview);
            this.TextChangeRelations.Add(this.txbLeftFooter, this.lblLeftFooterPreview);
            this.TextChangeRelations.Add(this.txbCenterFooter, this.lblCenterFooterPreview);
            this.TextChangeRelations.Add(this.txbRightFooter, this.lblRightFooterPreview);
        }

        #endregion;

        #region - Overrides -

        /// <summary>
        /// Form.OnLoadイベント時の動作を定義します。
        /// </summary>
        /// <param name="e">> イベントデータを格納している <see cref="EventArgs" />。</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Without a setting, every control keeps its designer value from the resources.
            if (this.Settng == null)
            {
                return;
            }

            // The double is cast to decimal; NumericUpDown.Value throws
            // ArgumentOutOfRangeException if the stored position lies outside the Minimum..Maximum
            // range set in the resources.
            this.nudHeaderPos.Value = (decimal)this.Settng.Header.PositionFromTop;
            // Setting Text raises TextChanged, so TextChangedHandler copies the text into the
            // preview label; only the label's font needs to be set directly.
            this.txbLeftHeader.Text = this.Settng.Header.Left.Text;
            // The preview label's font is the one btnOK_Click later reads back as family, size and
            // style.
            this.lblLeftHeaderPreview.Font = this.Settng.Header.Left.CreateFont();
            this.txbCenterHeader.Text = this.Settng.Header.Center.Text;
            this.lblCenterHeaderPreview.Font = this.Settng.Header.Center.CreateFont();
            this.txbRightHeader.Text = this.Settng.Header.Right.Text;
            this.lblRightHeaderPreview.Font = this.Settng.Header.Right.CreateFont();

            this.nudFooterPos.Value = (decimal)this.Settng.Footer.PositionFromBottom;
            this.txbLeftFooter.Text = this.Settng.Footer.Left.Text;
            this.lblLeftFooterPreview.Font = this.Settng.Footer.Left.CreateFont();
            this.txbCenterFooter.Text = this.Settng.Footer.Center.Text;
            this.lblCenterFooterPreview.Font = this.Settng.Footer.Center.CreateFont();
            this.txbRightFooter.Text = this.Settng.Footer.Right.Text;
            this.lblRightFooterPreview.Font = this.Settng.Footer.Right.CreateFont();
        }

        #endregion;

        #region - Events -

        /// <summary>
        /// フォント変更ボタンのクリック時動作を定義します。
        /// </summary>
        /// <param name="sender">イベント ハンドラが接続されているオブジェクトを指定します。</param>
        /// <param name="e">イベント データを格納している Event を指定します。</param>
        private void Font_Click(object sender, EventArgs e)
        {
            // One handler serves all six font buttons; the sender tells which preview label to
            // change.
            var sefSender = sender as Button;
            if (sefSender == null)
            {
                return;
            }

            var relatedLabel = this.FontPreveiwRelations[sefSender];
            this.fontDialog.Font = relatedLabel.Font;
            // The dialog result is ignored; on Cancel, FontDialog.Font still returns the font
            // assigned above, so the label keeps its old font.
            this.fontDialog.ShowDialog();
            relatedLabel.Font = this.fontDialog.Font;
        }

        /// <summary>
        /// テキスト変更時動作を定義します。
        /// </summary>
        /// <param name="sender">イベント ハンドラが接続されているオブジェクトを指定します。</param> 
        /// <param name="e">イベント データを格納している Event を指定します。</param>
        private void TextChangedHandler(object sender, EventArgs e)
        {
            // One handler serves all six text boxes.
            var sefSender = sender as TextBox;
            if (sefSender == null)
            {
                return;
            }

            var relatedLabel = this.TextChangeRelations[sefSender];
            // The preview label mirrors the text; AutoEllipsis on the labels cuts long text with
            // an ellipsis.
            relatedLabel.Text = sefSender.Text;
        }

        /// <summary>
        /// OKボタンのクリック時動作を定義します。
        /// </summary>
        /// <param name="sender">イベント ハンドラが接続されているオブジェクトを指定します。</param>
        /// <param name="e">イベント データを格納している Event を指定します。</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK carries DialogResult.OK, so the form closes even when nothing is saved here.
            if (this.Settng == null)
            {
                return;
            }

            // ヘッダー固定値設定
            this.Settng.Header.PositionFromTop = (double)this.nudHeaderPos.Value;

            // The font is stored as three parts taken from the preview label. For example, a label
            // font of 10.5 pt Bold gives FontSize 10.5 and FontStyle Bold, while other Font
            // attributes such as its unit are not kept.
            this.Settng.Header.Left.Text = this.txbLeftHeader.Text;
            this.Settng.Header.Left.FontFamily = this.lblLeftHeaderPreview.Font.FontFamily.Name;
            this.Settng.Header.Left.FontSize = this.lblLeftHeaderPreview.Font.Size;
            this.Settng.Header.Left.FontStyle = this.lblLeftHeaderPreview.Font.Style;

            this.Settng.Header.Center.Text = this.txbCenterHeader.Text;
            this.Settng.Header.Center.FontFamily = this.lblCenterHeaderPreview.Font.FontFamily.Name;
            this.Settng.Header.Center.FontSize = this.lblCenterHeaderPreview.Font.Size;
            this.Settng.Header.Center.FontStyle = this.lblCenterHeaderPreview.Font.Style;
            
            this.Settng.Header.Right.Text = this.txbRightHeader.Text;
            this.Settng.Header.Right.FontFamily = this.lblRightHeaderPreview.Font.FontFamily.Name;
            this.Settng.Header.Right.FontSize = this.lblRightHeaderPreview.Font.Size;
            this.Settng.Header.Right.FontStyle = this.lblRightHeaderPreview.Font.Style;

            // フッター固定値設定
            this.Settng.Footer.PositionFromBottom = (double)this.nudFooterPos.Value;

            // The footer position went through the same decimal cast on load and is turned back
            // into a double here, in the same way as the header position.
            this.Settng.Footer.Left.Text = this.txbLeftFooter.Text;
            this.Settng.Footer.Left.FontFamily = this.lblLeftFooterPreview.Font.FontFamily.Name;
            this.Settng.Footer.Left.FontSize = this.lblLeftFooterPreview.Font.Size;
            this.Settng.Footer.Left.FontStyle = this.lblLeftFooterPreview.Font.Style;

            this.Settng.Footer.Center.Text = this.txbCenterFooter.Text;
            this.Settng.Footer.Center.FontFamily = this.lblCenterFooterPreview.Font.FontFamily.Name;
            this.Settng.Footer.Center.FontSize = this.lblCenterFooterPreview.Font.Size;
            this.Settng.Footer.Center.FontStyle = this.lblCenterFooterPreview.Font.Style;

            this.Settng.Footer.Right.Text = this.txbRightFooter.Text;
            this.Settng.Footer.Right.FontFamily = this.lblRightFooterPreview.Font.FontFamily.Name;
            this.Settng.Footer.Right.FontSize = this.lblRightFooterPreview.Font.Size;
            this.Settng.Footer.Right.FontStyle = this.lblRightFooterPreview.Font.Style;
        }

        #endregion
    }
}
