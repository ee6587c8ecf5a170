/*
 * Serializable root of the print settings, grouping page, header and footer with a preview zoom
 * and an image magnification.
 */
using System;

namespace MileNix.Windows.Forms
{
    [Serializable]
    public class HardCopySetting
	{
		public HardCopySetting()
		{
			Page = new HardCopyPrintPage();
			Header = new HardCopyHeader();
			Footer = new HardCopyFooter();
			// 100.0 / 100 gives 1.0, so the zoom is a ratio, while ImageMagnification holds a
			// plain 100.
			PreviewZoom = 100.0 / 100;
            ImageMagnification = 100;
		}

		public HardCopyPrintPage Page { get; set; }
		public HardCopyHeader Header { get; set; }
		public HardCopyFooter Footer { get; set; }
		public double PreviewZoom { get; set; }
        public int ImageMagnification { get; set; }
    }
}
