/*
 * Captures screen pixels into bitmaps, either the union of all monitors' bounds or one form's
 * bounds. Both paths pass a rectangle to one routine that copies that screen area onto a new
 * bitmap of the same size.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace MileNix.Windows.Forms
{
	public static class HardCopy
	{
		public static Bitmap CaptureScreen()
		{
			return GetPrintScreen();
		}

		public static Bitmap CaptureForm(Form form)
		{
			// Brings the form to the front so the copied region shows it rather than windows above
			// it.
			form.Activate();
			return GetPrintScreen(form.Bounds);
		}

		private static Bitmap GetPrintScreen(Rectangle rect)
		{
			Bitmap bmp = new Bitmap(rect.Width, rect.Height);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.FromArgb(0xff, 13, 11, 12));
				g.CopyFromScreen(rect.Location, new Point(0, 0), rect.Size, CopyPixelOperation.SourceCopy);
			}
			return bmp;
		}

		private static Bitmap GetPrintScreen()
		{
			return GetPrintScreen(GetAllScreensUnionRect());
		}

		private static Rectangle GetAllScreensUnionRect()
		{
			// Starts as an empty rectangle at the origin, so the union always includes (0,0).
			Rectangle bounds = new Rectangle();
			foreach (Screen screen in Screen.AllScreens)
			{
				bounds = Rectangle.Union(bounds, screen.Bounds);
			}
			return bounds;
		}
	}
}
