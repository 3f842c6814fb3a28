// Stand-in for the maker's framework (kairo.unity), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity
{
	using kairo.unity.ui;
	/// <summary>The engine's input names for the Canvas key bits.</summary>
	public class CRInput
	{
		public const int ARROW_LEFT = (int)Canvas.UI_Key.UI_KEY_LEFT;
		public const int ARROW_UP = (int)Canvas.UI_Key.UI_KEY_UP;
		public const int ARROW_RIGHT = (int)Canvas.UI_Key.UI_KEY_RIGHT;
		public const int ARROW_DOWN = (int)Canvas.UI_Key.UI_KEY_DOWN;
		public const int BTN_A = (int)Canvas.UI_Key.UI_KEY_BUTTON1;
	}
}
