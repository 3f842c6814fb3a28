// Stand-in for the maker's framework (java.util), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace java.util
{
	using System;
	public class JTool
	{
		/// <summary>
		/// A jagged array of type T (e.g. int[][][]) with the given sizes, level by level, as Java's
		/// new int[12][5][2]. Levels past the given sizes stay null.
		/// </summary>
		public static T MakeArray<T>(params int[] sizes)
		{
			return (T)(object)Make(typeof(T), sizes, 0);
		}
		private static Array Make(Type type, int[] sizes, int level)
		{
			Type elem = type.GetElementType();
			Array a = Array.CreateInstance(elem, sizes[level]);
			if (elem.IsArray && level + 1 < sizes.Length) {
				for (int i = 0; i < a.Length; i++) {
					a.SetValue(Make(elem, sizes, level + 1), i);
				}
			}
			return a;
		}
	}
}
