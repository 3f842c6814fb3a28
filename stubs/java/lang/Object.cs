// Stand-in for the maker's framework (java.lang), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace java.lang
{
	public class Object
	{
	}
}
