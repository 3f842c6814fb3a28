// Stand-in for the maker's framework (kairo.unity.form), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.form
{
	/// <summary>An effect shown where the screen was touched: its kind, place, time and the values it draws with.</summary>
	public class TouchEffect
	{
		public int type_;
		public int x_;
		public int y_;
		/// <summary>Frames it lasts; -1 until it is removed.</summary>
		public int time_;
		public int[] arg_;

		public TouchEffect(int type, int x, int y, int time, int[] arg)
		{
			type_ = type;
			x_ = x;
			y_ = y;
			time_ = time;
			arg_ = arg;
		}
	}
}
