// Stand-in for the maker's framework (kairo.common.cfg), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.common.cfg
{
	/// <summary>Settings the host can turn on.</summary>
	public class Config
	{
		/// <summary>The debug commands (host: --debug).</summary>
		public static bool DEBUG_CMD;
		/// <summary>A new game may pick any battle character, not only those met.</summary>
		public static bool DEBUG_NEWGAME_BATTLECHARA;
	}
}
