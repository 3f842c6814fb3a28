// Stand-in for the maker's framework (kairo.unity.graph), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.graph
{
	public class Graph
	{
		/// <summary>
		/// The value from start (t = 0) to end (t = max) at t, t held to 0..max, along an ease-out
		/// curve: rate is how much (0 to 100) of the quadratic ease-out is mixed into the straight line.
		/// </summary>
		public static int Easing(int start, int end, int max, int t, int rate)
		{
			double p = max <= 0 ? 1.0 : System.Math.Clamp((double)t / max, 0.0, 1.0);
			double e = p + rate / 100.0 * (p * (2 - p) - p);
			return start + (int)System.Math.Round((end - start) * e);
		}
	}
}
