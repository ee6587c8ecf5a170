/*
 * Serializable text slot holding a string and its font as family name, size and style, all
 * defaulting to the control default font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MileNix.Windows.Forms
{
    [Serializable]
    public class HardCopyText
	{
		public HardCopyText()
		{
			Text = String.Empty;
			FontFamily = Control.DefaultFont.FontFamily.Name;
			FontSize = Control.DefaultFont.Size;
			FontStyle = Control.DefaultFont.Style;
		}

		public String Text { get; set; } // テキスト

		public String FontFamily { get; set; }
		public float FontSize { get; set; }
		public FontStyle FontStyle { get; set; }

		public Font CreateFont()
		{
			Font font = null;
			try
			{
				font = new Font(FontFamily, FontSize, FontStyle);
			}
			catch (ArgumentException)
			{
				// When the stored family name or size is rejected, the shared Control.DefaultFont
				// instance is returned rather than a new font.
				font = Control.DefaultFont;
			}
			return font;
		}
	}
}
