// Stand-in for the maker's framework (kairo.unity.ui), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.ui
{
	using System.Collections.Generic;
	/// <summary>
	/// A text broken into lines: at each '\n' or "&lt;br&gt;" and wherever the next character would pass
	/// the width.
	/// A line takes the font size plus the line space.
	/// </summary>
	public class TextLayout
	{
		private float width_ = -1;
		private float height_ = -1;
		private int lineSpace_;
		private int color_;
		private string text_ = "";
		private List<string> lines_ = new List<string>();

		public void SetSize(float width, float height)
		{
			width_ = width;
			height_ = height;
		}
		public void SetLineSpace(int lineSpace) { lineSpace_ = lineSpace; }
		public void SetColor(int color) { color_ = color; }
		public void SetText(string text) { text_ = text; }
		/// <summary>Lays the text out again after a change of text, size or line space.</summary>
		public void Flush()
		{
			lines_ = Wrap(new Font(Font.DEFAULT_SIZE), text_, (int)width_);
		}
		/// <summary>The lines of text in width (no limit when width is below 0).</summary>
		public static List<string> Wrap(Font font, string text, int width)
		{
			List<string> lines = new List<string>();
			foreach (string para in text.Replace("<br>", "\n").Split('\n')) {
				int start = 0, w = 0;
				for (int i = 0; i < para.Length; i++) {
					int cw = font.CharWidth(para[i]);
					if (width >= 0 && w + cw > width && i > start) {
						lines.Add(para.Substring(start, i - start));
						start = i;
						w = 0;
					}
					w += cw;
				}
				lines.Add(para.Substring(start));
			}
			return lines;
		}
		public void Draw(Graphics g, int x, int y) { Draw(g, x, y, 0); }
		/// <summary>Draws the lines from (x, y), scrolled up by scrollY pixels, within the layout's height.</summary>
		public void Draw(Graphics g, int x, int y, int scrollY)
		{
			int lineH = g.GetFont().GetSize() + lineSpace_;
			g.SetColor(color_);
			g.ClipRect(x, y, width_ < 0 ? g.GetWidth() : (int)width_, height_ < 0 ? g.GetHeight() : (int)height_, true);
			for (int i = 0; i < lines_.Count; i++) {
				g.DrawString(lines_[i], x, y + i * lineH - scrollY);
			}
			g.PopClip();
		}
		/// <summary>
		/// Lays out and draws text in the box (x, y, w, h) in color; w or h below 0 is no limit. The
		/// anchor places the lines: Graphics.HCENTER centres each line across the box (on x when it
		/// has no width), RIGHT sets it to the right edge, VCENTER centres the block in the height.
		/// </summary>
		public static void Draw(Graphics g, string text, int x, int y, int w, int h, int color, int lineSpace, int anchor)
		{
			List<string> lines = Wrap(g.GetFont(), text, w);
			int lineH = g.GetFont().GetSize() + lineSpace;
			int px = x, pa = Graphics.LEFT;
			if ((anchor & Graphics.HCENTER) != 0) {
				px = w < 0 ? x : x + w / 2;
				pa = Graphics.HCENTER;
			} else if ((anchor & Graphics.RIGHT) != 0) {
				px = w < 0 ? x : x + w;
				pa = Graphics.RIGHT;
			}
			int py = y;
			if ((anchor & Graphics.VCENTER) != 0 && h >= 0) {
				py = y + (h - (lines.Count * lineH - lineSpace)) / 2;
			}
			g.SetColor(color);
			for (int i = 0; i < lines.Count; i++) {
				g.DrawString(lines[i], px, py + i * lineH, pa);
			}
		}
	}
}
