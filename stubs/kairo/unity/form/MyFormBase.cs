// Stand-in for the maker's framework (kairo.unity.form), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.form
{
	using System.Collections.Generic;
	using kairo.unity.ui;
	/// <summary>
	/// The game's form base: the shared AppData and UserData beside the framework's form.
	/// </summary>
	public class MyFormBase : FormBase
	{
		/// <summary>Anchors of the window texts and numbers: the top edge, at the right end or the middle.</summary>
		public const int WINDOW_TOP_RIGHT = Graphics.RIGHT;
		public const int WINDOW_TOP_MIDDLE = Graphics.HCENTER;
		/// <summary>The language of the build; its texts are Chinese.</summary>
		public static string language_ = "zh";
		/// <summary>The fonts under the ones PushFontSize set.</summary>
		private static Stack<Font> fonts_ = new Stack<Font>();

		public main.AppData apdat_;
		public game.UserData udat_;

		public MyFormBase()
		{
			apdat_ = game.UserData.apdat_;
			udat_ = game.UserData.GetInstance();
		}
		public bool Push(FormBase f) { return formMan_.Push(f); }
		/// <summary>Closes this form, wherever it stands on the stack.</summary>
		public bool Pop() { return formMan_.Pop(this); }

		/// <summary>Soft labels shown while this form is on top: left, right and the two extra ones.</summary>
		private string[] softLabel_ = new string[4];
		public void SetSoftLabel(string left, string right, string left2, string right2)
		{
			softLabel_[0] = left;
			softLabel_[1] = right;
			softLabel_[2] = left2;
			softLabel_[3] = right2;
		}
		public string GetLeftSoftLabel() { return softLabel_[0]; }
		public string GetRightSoftLabel() { return softLabel_[1]; }

		/// <summary>Whether this is the Japanese build.</summary>
		public static bool Jp() { return language_ == "ja"; }
		/// <summary>
		/// The text in the build's language. The texts are written in it already and there are no
		/// other tables, so it is the text itself.
		/// </summary>
		public static string LT(string text) { return text; }
		/// <summary>Draws in the font of the given size until BackFontSize.</summary>
		public static void PushFontSize(Graphics g, int size)
		{
			fonts_.Push(g.GetFont());
			g.SetFont(new Font(size));
		}
		/// <summary>Goes back to the font before the last PushFontSize.</summary>
		public static void BackFontSize(Graphics g)
		{
			if (fonts_.Count > 0) {
				g.SetFont(fonts_.Pop());
			}
		}
	}
}
