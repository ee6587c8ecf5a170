/*
 * Holds a column's width and visibility, starting from -1 and true. The fluent setters return the
 * same instance so that values can be set in a chain.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace MileNix.C1Grid
{
    public class FlexGridColumnMemento
    {
        public FlexGridColumnMemento()
        {
            this.Width = -1;
            this.Visible = true;
        }

        public int Width { get; set; }

        public FlexGridColumnMemento SetWidthWith(int value)
        {
            this.Width = value;
            return this;
        }

        public bool Visible { get; set; }

        public FlexGridColumnMemento SetVisibleWith(bool value)
        {
            this.Visible = value;
            return this;
        }
    }
}
