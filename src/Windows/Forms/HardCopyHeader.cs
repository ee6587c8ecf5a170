/*
 * Serializable header settings: a distance from the page top, defaulting to 13, and left, center
 * and right text slots, each created up front so none starts null.
 */
using System;

namespace MileNix.Windows.Forms
{
    [Serializable]
    public class HardCopyHeader
	{
		public HardCopyHeader()
		{
			PositionFromTop = 13;
			Left = new HardCopyText();
			Center = new HardCopyText();
			Right = new HardCopyText();
		}

		public double PositionFromTop { get; set; }

		public HardCopyText Left { get; set; }
		public HardCopyText Center { get; set; }
		public HardCopyText Right { get; set; }
	}
}
