/*
 * Places and draws one header or footer string, choosing the horizontal and vertical position
 * objects from the integer value of pos.
 */
using System.Drawing;

namespace MileNix.Windows.Forms
{
    internal partial class HeaderFooterWriter
    {
        private PointF GetPos(HardCopyText marginAreaText, double distance, HeaderFooterPosEnum pos)
        {
            var posI = (int)pos;
            // The integer of pos is split into integer / 2 for the horizontal index and % 2 for
            // the vertical index. For example, value 3 gives horizontal 1 and vertical 1.
            var horizontal = (posI - posI % 2) / 2;
            var vertical = (int)pos % 2;

            var profile = _args.Graphics.MeasureString(marginAreaText.Text, marginAreaText.CreateFont());
            return new PointF(_hPos[horizontal].GetPosX(profile), _vPos[vertical].GetPosY(distance));
        }

        public void Write(HardCopyText marginAreaText, double distance, HeaderFooterPosEnum pos)
        {
            var point = GetPos(marginAreaText, distance, pos);

            marginAreaText.CreateFont();

            _args.Graphics.DrawString(marginAreaText.Text, marginAreaText.CreateFont(), Brushes.Black, point);
        }
    }
}
