// Stand-in for the maker's framework (java.lang), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace java.lang
{
	/// <summary>An int boxed as an object, to be kept in a Vector.</summary>
	public class JInteger
	{
		private int value_;

		public JInteger(int value) { value_ = value; }
		public int IntValue() { return value_; }
	}
}
