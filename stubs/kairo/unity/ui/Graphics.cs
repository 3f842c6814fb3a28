// Stand-in for the maker's framework (kairo.unity.ui), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.ui
{
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	/// <summary>
	/// Draws into the frame's pixel buffer (ARGB, row by row) that the host shows. Strings are not
	/// rasterised: each is recorded in texts_ as "x,y text" at its top-left after the anchor, for the
	/// host to print. Drawing keeps to the clip; the origin moves everything drawn.
	/// </summary>
	public class Graphics
	{
		/// <summary>Anchors: horizontal LEFT, HCENTER, RIGHT; vertically the top unless VCENTER.</summary>
		public const int LEFT = 1;
		public const int HCENTER = 2;
		public const int RIGHT = 4;
		public const int VCENTER = 32;
		/// <summary>SetRenderMode modes: plain, or blended with the value as alpha 0 to 255.</summary>
		public const int RENDER_NORMAL = 0;
		public const int RENDER_ALPHA = 1;

		private int width_;
		private int height_;
		private int[] pixels_;
		public List<string> texts_ = new List<string>();
		public int originX_;
		public int originY_;
		private int color_;
		private Font font_ = new Font(Font.DEFAULT_SIZE);
		private int renderMode_;
		private int renderValue_;
		/// <summary>The clip in screen pixels, and the clips under it.</summary>
		private int[] clip_;
		private Stack<int[]> clips_ = new Stack<int[]>();

		public Graphics(int width, int height)
		{
			width_ = width;
			height_ = height;
			pixels_ = new int[width * height];
			Clear();
		}
		public int GetWidth() { return width_; }
		public int GetHeight() { return height_; }
		public int[] GetPixels() { return pixels_; }
		/// <summary>Clears the pixels to black, empties texts_ and resets the clip.</summary>
		public void Clear()
		{
			for (int i = 0; i < pixels_.Length; i++) {
				pixels_[i] = unchecked((int)0xFF000000);
			}
			texts_.Clear();
			clips_.Clear();
			clip_ = new int[] { 0, 0, width_, height_ };
		}

		public static int GetColorOfRGB(int r, int g, int b)
		{
			return unchecked((int)0xFF000000) | (r & 0xFF) << 16 | (g & 0xFF) << 8 | (b & 0xFF);
		}
		public void SetColor(int color) { color_ = color; }
		public Font GetFont() { return font_; }
		public Font GetFont(string name) { return font_; }
		public void SetFont(Font font) { font_ = font; }
		public int GetOriginY() { return originY_; }
		public void SetRenderMode(int mode, int value)
		{
			renderMode_ = mode;
			renderValue_ = value;
		}
		public void SetRenderMode() { SetRenderMode(RENDER_NORMAL, 0); }

		// ---- clip ----

		/// <summary>Pushes the clip (x, y, w, h), cut to the current clip when intersect is set.</summary>
		public void ClipRect(int x, int y, int w, int h, bool intersect)
		{
			int x1 = x + originX_, y1 = y + originY_, x2 = x1 + w, y2 = y1 + h;
			if (intersect) {
				x1 = System.Math.Max(x1, clip_[0]);
				y1 = System.Math.Max(y1, clip_[1]);
				x2 = System.Math.Min(x2, clip_[0] + clip_[2]);
				y2 = System.Math.Min(y2, clip_[1] + clip_[3]);
			}
			clips_.Push(clip_);
			clip_ = new int[] { x1, y1, System.Math.Max(0, x2 - x1), System.Math.Max(0, y2 - y1) };
		}
		/// <summary>Pushes the clip (x, y, w, h) in place of the current one.</summary>
		public void SetClip(int x, int y, int w, int h) { ClipRect(x, y, w, h, false); }
		/// <summary>Goes back to the clip under the last one pushed.</summary>
		public void PopClip()
		{
			clip_ = clips_.Count > 0 ? clips_.Pop() : new int[] { 0, 0, width_, height_ };
		}

		// ---- pixels ----

		/// <summary>Puts one screen pixel inside the clip, blended by its alpha and the render mode.</summary>
		private void Plot(int x, int y, int argb)
		{
			if (x < clip_[0] || y < clip_[1] || x >= clip_[0] + clip_[2] || y >= clip_[1] + clip_[3]
				|| x < 0 || y < 0 || x >= width_ || y >= height_) {
				return;
			}
			int a = (argb >> 24) & 0xFF;
			if (renderMode_ == RENDER_ALPHA) {
				a = a * System.Math.Clamp(renderValue_, 0, 255) / 255;
			}
			if (a == 0) {
				return;
			}
			int i = y * width_ + x;
			if (a < 255) {
				int d = pixels_[i];
				int r = (((argb >> 16) & 0xFF) * a + ((d >> 16) & 0xFF) * (255 - a)) / 255;
				int g = (((argb >> 8) & 0xFF) * a + ((d >> 8) & 0xFF) * (255 - a)) / 255;
				int b = ((argb & 0xFF) * a + (d & 0xFF) * (255 - a)) / 255;
				argb = unchecked((int)0xFF000000) | r << 16 | g << 8 | b;
			}
			pixels_[i] = argb;
		}
		public void FillRect(int x, int y, int w, int h)
		{
			for (int j = 0; j < h; j++) {
				for (int i = 0; i < w; i++) {
					Plot(x + originX_ + i, y + originY_ + j, color_);
				}
			}
		}
		/// <summary>The outline of a rectangle w + 1 by h + 1 pixels.</summary>
		public void DrawRect(int x, int y, int w, int h)
		{
			FillRect(x, y, w + 1, 1);
			FillRect(x, y + h, w + 1, 1);
			FillRect(x, y + 1, 1, h - 1);
			FillRect(x + w, y + 1, 1, h - 1);
		}
		/// <summary>A line from (x1, y1) to (x2, y2), both ends drawn, width pixels thick.</summary>
		public void DrawLine(int x1, int y1, int x2, int y2, int width)
		{
			int dx = System.Math.Abs(x2 - x1), dy = -System.Math.Abs(y2 - y1);
			int sx = x1 < x2 ? 1 : -1, sy = y1 < y2 ? 1 : -1, err = dx + dy;
			while (true) {
				FillRect(x1, y1, width, width);
				if (x1 == x2 && y1 == y2) {
					break;
				}
				int e2 = 2 * err;
				if (e2 >= dy) { err += dy; x1 += sx; }
				if (e2 <= dx) { err += dx; y1 += sy; }
			}
		}
		public void DrawImage(Image img, int x, int y)
		{
			DrawImage(img, x, y, 0, 0, img.GetWidth(), img.GetHeight());
		}
		/// <summary>The part (sx, sy, w, h) of img, its top-left at (x, y).</summary>
		public void DrawImage(Image img, int x, int y, int sx, int sy, int w, int h)
		{
			for (int j = 0; j < h; j++) {
				for (int i = 0; i < w; i++) {
					int px = sx + i, py = sy + j;
					if (px >= 0 && py >= 0 && px < img.GetWidth() && py < img.GetHeight()) {
						Plot(x + originX_ + i, y + originY_ + j, img.pixels_[py * img.GetWidth() + px]);
					}
				}
			}
		}

		// ---- text ----

		/// <summary>Records text at (x, y) by the anchor, unless it lies wholly outside the clip.</summary>
		private void Record(string text, int x, int y, int anchor)
		{
			text = text.Replace("\0", "");
			if (text.Length == 0) {
				return;
			}
			int w = font_.StringWidth(text), h = font_.GetSize();
			if ((anchor & HCENTER) != 0) {
				x -= w / 2;
			} else if ((anchor & RIGHT) != 0) {
				x -= w;
			}
			if ((anchor & VCENTER) != 0) {
				y -= h / 2;
			}
			x += originX_;
			y += originY_;
			if (x + w <= clip_[0] || y + h <= clip_[1] || x >= clip_[0] + clip_[2] || y >= clip_[1] + clip_[3]) {
				return;
			}
			texts_.Add(x + "," + y + " " + text);
		}
		public void DrawString(string str, int x, int y) { DrawString(str, x, y, LEFT); }
		public void DrawString(string str, int x, int y, int anchor) { Record(str, x, y, anchor); }
		/// <summary>A string with colour tags (&lt;co=RRGGBB&gt;...&lt;/co&gt;); the text is recorded without them.</summary>
		public void DrawString2(string str, int x, int y) { DrawString2(str, x, y, LEFT); }
		public void DrawString2(string str, int x, int y, int anchor) { Record(StripTags(str), x, y, anchor); }
		/// <summary>A string in bold in the given colour (text is recorded, not drawn, so only its place counts).</summary>
		public void DrawStringBold(string str, int x, int y, int color) { DrawStringBold(str, x, y, color, LEFT); }
		public void DrawStringBold(string str, int x, int y, int color, int anchor) { Record(str, x, y, anchor); }
		/// <summary>The text of a string without its colour tags.</summary>
		public static string StripTags(string str)
		{
			return Regex.Replace(str, "<co=[0-9A-Fa-f]{6}>|</co>", "");
		}
	}
}
