/*
 * Serializable footer settings: a distance from the page bottom, defaulting to 13, and left,
 * center and right text slots, each created up front so none starts null.
 */
using System;

namespace MileNix.Windows.Forms
{
    [Serializable]
    public class HardCopyFooter
	{
		public HardCopyFooter()
		{
			PositionFromBottom = 13;
			Left = new HardCopyText();
			Center = new HardCopyText();
			Right = new HardCopyText();
		}

		public double PositionFromBottom { get; set; }

		public HardCopyText Left { get; set; }
		public HardCopyText Center { get; set; }
		public HardCopyText Right { get; set; }
	}
}
