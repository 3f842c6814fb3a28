// Stand-in for the maker's framework (kairo.unity.form), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.form
{
	using System.Collections.Generic;
	/// <summary>The touch effects on the screen.</summary>
	public class TouchEffectManager
	{
		private static TouchEffectManager instance_;
		public List<TouchEffect> effects_ = new List<TouchEffect>();

		public static TouchEffectManager GetInstance()
		{
			if (instance_ == null) {
				instance_ = new TouchEffectManager();
			}
			return instance_;
		}
		/// <summary>Adds the effect and gives it back.</summary>
		public TouchEffect Add(TouchEffect effect)
		{
			effects_.Add(effect);
			return effect;
		}
		/// <summary>Removes every effect.</summary>
		public void Clear() { effects_.Clear(); }
	}
}
