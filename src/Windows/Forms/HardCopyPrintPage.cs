/*
 * Serializable printer and paper choice, with factory methods that turn the stored raw kinds and
 * dimensions into PaperSize and PaperSource objects for System.Drawing.Printing.
 */
using System;
using System.Drawing.Printing;

namespace MileNix.Windows.Forms
{
    [Serializable]
    public class HardCopyPrintPage
	{
		public HardCopyPrintPage()
		{
			PrinterName = String.Empty;
			PaperRawKind = 0;
			// PaperSize measures in hundredths of an inch, so 827 by 1169 is 8.27 by 11.69 inches.
			PaperWidth = 827;
			PaperHeight = 1169;
			LandScape = false;
			PaperSourceRawKind = 7;
		}

		public String PrinterName { get; set; }
		public int PaperRawKind { get; set; }
		public int PaperWidth { get; set; }
		public int PaperHeight { get; set; }
		public bool LandScape { get; set; }
		public int PaperSourceRawKind { get; set; }

		/// <summary>
		/// Builds a new PaperSize from the stored raw kind, width and height on each call.
		/// </summary>
		public PaperSize CreatePaperSize()
		{
			PaperSize paperSize = new PaperSize();
            paperSize.RawKind = PaperRawKind;
            paperSize.Width = PaperWidth;
            paperSize.Height = PaperHeight;
			return paperSize;
		}

		public PaperSource CreatePaperSource()
		{
			PaperSource paperSource = new PaperSource();
            paperSource.RawKind = PaperSourceRawKind;
			return paperSource;
		}
	}
}
