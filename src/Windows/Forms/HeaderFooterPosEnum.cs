/*
 * Lists six positions: a header and a footer at each of left, center and right.
 */
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace MileNix.Windows.Forms
{
    internal enum HeaderFooterPosEnum
    {
        LeftHeader,
        LeftFooter,
        CenterHeader,
        CenterFooter,
        RightHeader,
        RightFooter,
    }
}
