// Stand-in for the maker's framework (kairo.unity.ui), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.ui
{
	/// <summary>A picture of ARGB pixels, row by row. A new one is blank (fully transparent).</summary>
	public class Image
	{
		private int width_;
		private int height_;
		internal int[] pixels_;

		public Image(int width, int height)
		{
			width_ = width;
			height_ = height;
			pixels_ = new int[width * height];
		}
		public int GetWidth() { return width_; }
		public int GetHeight() { return height_; }
	}
}
