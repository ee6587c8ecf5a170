/*
 * A tool strip with a hidden grip whose height stays at 49 whatever height its layout or caller
 * requests.
 */
using System.Windows.Forms;

namespace MileNix.Windows.Forms
{
    public class ToolStrip32x : ToolStrip
    {
        public ToolStrip32x()
        {
            AutoSize = false;
            this.GripStyle = ToolStripGripStyle.Hidden;
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, 49, specified);
        }
    }
}
