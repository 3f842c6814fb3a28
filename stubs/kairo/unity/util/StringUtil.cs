// Stand-in for the maker's framework (kairo.unity.util), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.util
{
	public class StringUtil
	{
		/// <summary>The pieces of str between each separator, empty pieces kept.</summary>
		public static string[] Split(string str, string separator)
		{
			return str.Split(separator);
		}
	}
}
