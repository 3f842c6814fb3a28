// Stand-in for the maker's framework (kairo.unity.util), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.util
{
	public class BitUtil
	{
		/// <summary>Whether any of the bits of bit are set in value.</summary>
		public static bool Check(int value, int bit) { return (value & bit) != 0; }
		/// <summary>value with the bits of bit set.</summary>
		public static int On(int value, int bit) { return value | bit; }
	}
}
