using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using Drawing = System.Drawing;

namespace MileNix.Windows.Forms {
    /// <summary>
    /// 表示打印预览组件
    /// </summary>
    public partial class PrintPreviewPanel : UserControl {
        /// <summary>
        /// 初始化PrintPreviewPanel类的新实例。
        /// </summary>
        public PrintPreviewPanel() {
            InitializeComponent();
            // Mono's Zoom stays 0 until the first render (.NET starts at 0.3), and 0 % is outside
            // the zoom box that shows it.
            Preview.Zoom = 1.0;
        }

        /// <summary>
        /// 获取或设置要预览的文档。
        /// </summary>
        public System.Drawing.Printing.PrintDocument Document {
            get { return Preview.Document; }
            // Mono keeps the pages of the previous document until the preview is invalidated.
            set { Preview.Document = value; Preview.InvalidatePreview(); }
        }

        /// <summary>
        /// 获取或设置预览的缩放级别。
        /// </summary>
        public double Zoom {
            get { return Preview.Zoom; }
            set { Preview.Zoom = value; }
        }
        /// <summary>
        /// 获取或设置预览的缩放级别（百分比）。
        /// </summary>
        public int ZoomPercent {
            // The cast truncates, so a zoom of 0.999 reads back as 99.
            get { return (int)(Preview.Zoom * 100.0); }
            set { Preview.Zoom = value / 100.0; }
        }

        /// <summary>
        /// 获取或设置预览文档的页总数。
        /// </summary>
        public int PageMax {
            get { return (int)PageBox.Maximum; }
            set { PageBox.Maximum = value; }
        }

        private void PageBox_ValueChanged(object sender, EventArgs e) {
            NumericUpDown pageCodesBox = sender as NumericUpDown;
            // Without a document, page changes are ignored and StartPage stays as it was.
            if (Preview.Document == null) return;

            // The box counts pages from 1 while StartPage counts from 0, so a box value of 3 shows
            // StartPage 2.
            int page = (int)pageCodesBox.Value - 1;
            if (page >= 0) {
                Preview.StartPage = page;
            } else {
                pageCodesBox.Value = Preview.StartPage;
            }
        }
    }
}
