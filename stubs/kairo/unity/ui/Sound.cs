// Stand-in for the maker's framework (kairo.unity.ui), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.ui
{
	/// <summary>A sound of a resource set, known by its index there; there is no audio data.</summary>
	public class Sound
	{
		public int id_;

		public Sound(int id) { id_ = id; }
	}
}
