/*
 * Centers one rectangle inside another by moving its position; its size stays the same.
 */
using System.Drawing;

namespace MileNix.Drawing
{
	public static class ExtensionOfRectangle
	{
		public static Rectangle AlignMiddleCenter( this Rectangle source, Rectangle other )
		{
			if ( other == Rectangle.Empty ) return source;

			// Integer division rounds, so source width 10 in other X=5 width 31 gives left=10,
			// X=15.
			var left = ( other.Width - source.Width ) / 2;
			var top = ( other.Height - source.Height ) / 2;
			source.X = other.X + left;
			source.Y = other.Y + top;

			return source;
		}
	}
}
