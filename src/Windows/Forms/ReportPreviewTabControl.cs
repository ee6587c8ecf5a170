/*
 * Builds one print-preview tab per report ID and fills a tab's preview the first time that tab is
 * shown. BuildTabPages gives each page a PrintPreviewPanel and stores the generator from the
 * supplied factory in the page's Tag. SelectDefaultTab and tab selection set SelectedPreview and
 * call ShowPrintDocument, which asks that page's generator for a document and hooks its print
 * events to count pages. On EndPrint the count goes into the panel's PageMax and EndPreviewPrint
 * is raised. The page counter is state shared by these handlers and is reset at the start of each
 * print run.
 */
using MileNix.Drawing.Print;
using System;
using System.Linq;
using System.Windows.Forms;

namespace MileNix.Windows.Forms
{
    public class ReportPreviewTabControl : TabControl
    {
        public ReportPreviewTabControl()
        {
            this.SelectedPreview = null;
        }

        /// <summary>
        /// Pages seen in the current print run. BeginPrint resets it and EndPrint reads it.
        /// </summary>
        private int PageCounter { get; set; }

        public PrintPreviewPanel SelectedPreview { get; private set; }

        public event EventHandler<EventArgs> EndPreviewPrint;

        public void BuildTabPages(Func<ReportID, ReportGenerator> creator)
        {
            // NONE and PatternList (printed from its own grid) get no tab, so tab indexes line up
            // with the remaining IDs.
            var ids = Enum<ReportID>.Enumerate().Where(o => o != ReportID.NONE && o != ReportID.PatternList);

            foreach (var id in ids)
            {
                var panel = new PrintPreviewPanel
                {
                    Dock = DockStyle.Fill
                };

                var page = new TabPage(id.GetDisplayText());

                page.Controls.Add(panel);
                // The generator is kept in the tab's Tag so that ShowPrintDocument can fetch it
                // for whichever tab is selected.
                page.Tag = creator(id);

                base.TabPages.Add(page);
            }
        }

        public void SelectDefaultTab()
        {
            base.SelectedIndex = 0;
            this.SelectedPreview = this.GetPreview(selectedIndex: 0);

            this.ShowPrintDocument();
        }

        public TabPage GetTabPage(ReportID id)
        {
            // The enum value is used directly as the tab index, so this relies on the page order
            // that BuildTabPages created.
            var index = id.ToInt32();
            var page = base.TabPages[index];

            return page;
        }

        protected override void OnSelected(TabControlEventArgs e)
        {
            if (e.Action == TabControlAction.Selected)
            {
                this.SelectedPreview = this.GetPreview(selectedIndex: e.TabPageIndex);
                this.ShowPrintDocument();
            }

            base.OnSelected(e);
        }

        public PrintPreviewPanel GetPreview(ReportID id)
        {
            return this.GetPreview(selectedIndex: id.ToInt32());
        }

        private PrintPreviewPanel GetPreview(int selectedIndex)
        {
            var page = base.TabPages[selectedIndex];
            var result = page.Controls.Enumerate<PrintPreviewPanel>().FirstOrDefault();

            return result;
        }

        public void ShowPrintDocument()
        {
            // A panel that already holds a document keeps it, so a generator is asked again only
            // while it keeps returning null. SelectedPreview starts null, so a tab must be
            // selected before this runs.
            if (this.SelectedPreview.Document != null)
            {
                return;
            }

            var generator = this.SelectedTab.GetTag<ReportGenerator>();
            var doc = generator.GetDocument();

            if (doc != null)
            {
                doc.EndPrint += this.EndPrint;
                doc.PrintPage += this.Document_PrintPage;
                doc.BeginPrint += this.Document_BeginPrint;
            }

            this.SelectedPreview.Document = doc;
        }

        private void Document_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.PageCounter = 0;
        }

        private void Document_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // For a three-page document the counter goes 1, 2, 3, and EndPrint then sets PageMax
            // to 3.
            this.PageCounter++;
        }

        private void EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            (sender as System.Drawing.Printing.PrintDocument).EndPrint -= this.EndPrint;
            (sender as System.Drawing.Printing.PrintDocument).PrintPage -= this.Document_PrintPage;
            (sender as System.Drawing.Printing.PrintDocument).BeginPrint -= this.Document_BeginPrint;

            this.SelectedPreview.PageMax = this.PageCounter;

            // Subscribers are notified after PageMax is set, so they read the new page total.
            this.OnEndPreviewPrint(EventArgs.Empty);
        }

        protected void OnEndPreviewPrint(EventArgs e)
        {
            this.EndPreviewPrint.Raise(this, e);
        }
    }
}
