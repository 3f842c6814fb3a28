// Stand-in for the maker's framework (kairo.unity.util), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.util
{
	/// <summary>The log goes to standard error, apart from the frame's text on standard output.</summary>
	public class Log
	{
		public static void Info(string msg, System.Exception e)
		{
			System.Console.Error.WriteLine(e == null ? msg : msg + " " + e);
		}
	}
}
