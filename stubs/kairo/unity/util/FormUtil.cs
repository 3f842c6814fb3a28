// Stand-in for the maker's framework (kairo.unity.util), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.util
{
	public class FormUtil
	{
	}
}
