/*
 * A tool strip button that shows only its image, at the image's own size without scaling, and
 * starts 46 pixels tall.
 */
using System.Windows.Forms;

namespace MileNix.Windows.Forms
{
    public class ToolStripButton32x : ToolStripButton
    {
        public ToolStripButton32x()
        {
            DisplayStyle = ToolStripItemDisplayStyle.Image;
            ImageScaling = ToolStripItemImageScaling.None;
            TextImageRelation = TextImageRelation.TextBeforeImage;
            Height = 46;
        }
    }
}
