// Stand-in for the maker's framework (kairo.unity.ui), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.ui
{
	/// <summary>
	/// A sprite sequence: frames of sprites cut from the images of its resource set. A sprite is
	/// { x offset, y offset, source x, source y, width, height, image index in the set }. The art is
	/// missing, so a sequence is a blank one: every frame is one sprite of the plain size, cut from
	/// image 0.
	/// </summary>
	public class Seb
	{
		private int[] blank_;
		/// <summary>The running frame of Draw.</summary>
		private int time_;

		public Seb(int width, int height)
		{
			blank_ = new int[] { 0, 0, 0, 0, width, height, 0 };
		}
		/// <summary>Part `part` of frame `frame`.</summary>
		public int[] GetSprite(int frame, int part)
		{
			return blank_;
		}
		/// <summary>Draws the running frame, advancing it; part -1 draws all its parts.</summary>
		public void Draw(Graphics g, int x, int y, Image[] imgs, int part)
		{
			DrawFrame(g, x, y, imgs, time_++, part);
		}
		/// <summary>Draws a frame at (x, y) by its sprites' offsets; part -1 draws all its parts.</summary>
		public void DrawFrame(Graphics g, int x, int y, Image[] imgs, int frame, int part)
		{
			// A blank frame has the one part.
			int[] s = GetSprite(frame, part < 0 ? 0 : part);
			g.DrawImage(imgs[s[6]], x + s[0], y + s[1], s[2], s[3], s[4], s[5]);
		}
	}
}
