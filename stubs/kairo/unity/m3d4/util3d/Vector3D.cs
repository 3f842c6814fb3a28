// Stand-in for the maker's framework (kairo.unity.m3d4.util3d), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.m3d4.util3d
{
	/// <summary>A point in the map's coordinates.</summary>
	public class Vector3D
	{
		public int x_;
		public int y_;
		public int z_;
	}
}
