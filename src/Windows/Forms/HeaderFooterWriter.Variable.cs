/*
 * Position strategies for header and footer text on a printed page. The horizontal classes turn a
 * measured text size into an X, and the vertical ones turn a distance in millimetres into a Y.
 * Each subtracts the printer's hard margin, so the result is relative to the printable area rather
 * than the page edge.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace MileNix.Windows.Forms
{
    internal partial class HeaderFooterWriter
    {
        private class HorizontalPos
        {
            protected PrintPageEventArgs _args;

            public HorizontalPos(PrintPageEventArgs args)
            {
                _args = args;
            }

            /// <summary>
            /// The base returns 0; the subclasses supply the real positions.
            /// </summary>
            public virtual float GetPosX(SizeF textSize) { return 0; }
        }

        private class VerticalPos
        {
            protected PrintPageEventArgs _args;

            public VerticalPos(PrintPageEventArgs args)
            {
                _args = args;
            }

            public virtual float GetPosY(double distance) { return 0; }
        }

        private class LeftPos : HorizontalPos
        {
            public LeftPos(PrintPageEventArgs args) : base(args) { }

            public override float GetPosX(SizeF textSize)
            {
                return _args.MarginBounds.Left - _args.PageSettings.HardMarginX;
            }
        }

        private class CenterPos : HorizontalPos
        {
            public CenterPos(PrintPageEventArgs args) : base(args) { }

            public override float GetPosX(SizeF textSize)

            {
                var emptySpace = _args.MarginBounds.Left - _args.PageSettings.HardMarginX;
                // Example: MarginBounds.Left 100, Width 650, HardMarginX 25 and a text width of
                // 150 give emptySpace 75 and X = (650 + 50 - 150) / 2 + 75 = 350.
                return (_args.MarginBounds.Width + _args.PageSettings.HardMarginX * 2 - textSize.Width) / 2 + emptySpace;
            }
        }

        private class RightPos : HorizontalPos
        {
            public RightPos(PrintPageEventArgs args) : base(args) { }

            public override float GetPosX(SizeF textSize)
            {
                // Right-aligns text so its end sits at the right margin; subtracting the hard
                // margin converts to printable-area coordinates, as for the left position.
                return _args.MarginBounds.Right - textSize.Width - _args.PageSettings.HardMarginX;
            }
        }

        private class HeaderPos : VerticalPos
        {
            public HeaderPos(PrintPageEventArgs args) : base(args) { }

            public override float GetPosY(double distance)
            {
                // Millimetres are converted to hundredths of an inch, the unit of the page
                // settings. For example, 10 mm gives about 39.37, and HardMarginY is subtracted
                // from that.
                var distanceFloat = (float)(distance * 100d / 25.4);
                var marginY = _args.PageSettings.HardMarginY;
                return distanceFloat - marginY;
            }
        }
    }
}
