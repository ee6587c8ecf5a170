/*
 * Holds the print-page arguments and builds the position objects that GetPos selects by index.
 */
using System.Collections.Generic;
using System.Drawing.Printing;

namespace MileNix.Windows.Forms
{
    internal partial class HeaderFooterWriter
    {
        private PrintPageEventArgs _args;

        private List<HorizontalPos> _hPos;
        private List<VerticalPos> _vPos;

        public HeaderFooterWriter(PrintPageEventArgs args)
        {
            _args = args;

            _hPos = new List<HorizontalPos>();
            // List order is the index GetPos computes: 0 left, 1 center and 2 right here, and 0
            // header and 1 footer below.
            _hPos.Add(new LeftPos(_args));
            _hPos.Add(new CenterPos(_args));
            _hPos.Add(new RightPos(_args));

            _vPos = new List<VerticalPos>();
            _vPos.Add(new HeaderPos(_args));
            _vPos.Add(new FooterPos(_args));
        }

        #region Variable

        private class FooterPos : VerticalPos
        {
            public FooterPos(PrintPageEventArgs args) : base(args)
            {
            }

            public override float GetPosY(double distance)
            {
                // The footer Y is measured up from the page bottom. For example, PageBounds.Bottom
                // 1100, 10 mm and HardMarginY 20 give 1100 - 39.37 - 20 ≈ 1040.63.
                var distanceFloat = (float)(distance * 100d / 25.4);
                var marginY = _args.PageSettings.HardMarginY;
                return _args.PageBounds.Bottom - distanceFloat - marginY;
            }
        }

        #endregion
    }
}
