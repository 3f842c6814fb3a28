// Stand-in for the maker's framework (kairo.unity.surface), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.surface
{
	/// <summary>
	/// Options of a touch area: flag bits, how far past its sides a touch still counts, and extra
	/// values it sends. The setters give the option back, so they chain.
	/// </summary>
	public class TouchOption
	{
		public int flag_;
		/// <summary>Left, right, top, bottom.</summary>
		public int[] margin_ = new int[4];
		public int extendValues_;

		public static TouchOption Create() { return new TouchOption(); }
		public static TouchOption Create(int flag) { return new TouchOption().Flag(flag); }
		/// <summary>Sets the flag bits.</summary>
		public TouchOption Flag(int flag)
		{
			flag_ |= flag;
			return this;
		}
		public TouchOption Margin(int left, int right, int top, int bottom)
		{
			margin_ = new int[] { left, right, top, bottom };
			return this;
		}
		public TouchOption ExtendValues(int values)
		{
			extendValues_ = values;
			return this;
		}
	}
}
