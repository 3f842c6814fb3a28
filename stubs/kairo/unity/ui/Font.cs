// Stand-in for the maker's framework (kairo.unity.ui), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.ui
{
	/// <summary>
	/// A fixed-cell font: a half-width character is one cell (half the size) wide, a full-width
	/// character two cells; the '\0' padding the texts carry takes no room.
	/// </summary>
	public class Font
	{
		/// <summary>The size the game's text is drawn at.</summary>
		public const int DEFAULT_SIZE = 12;
		private int size_;

		public Font(int size) { size_ = size; }
		public int GetSize() { return size_; }
		/// <summary>The width of one character.</summary>
		public int CharWidth(char c)
		{
			if (c == '\0') {
				return 0;
			}
			bool half = c < 0x80 || (c >= 0xFF61 && c <= 0xFF9F);
			return half ? size_ / 2 : size_;
		}
		public int StringWidth(string str)
		{
			int w = 0;
			foreach (char c in str) {
				w += CharWidth(c);
			}
			return w;
		}
	}
}
