// Stand-in for the maker's framework (kfw.panel), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kfw.panel
{
	using kairo.unity.ui;
	/// <summary>
	/// The text-entry panel: a title, the text it starts from and a maximum length in half-width
	/// cells (a full-width character takes two). The player's text comes from the host.
	/// </summary>
	public class MainPanel
	{
		/// <summary>Called with the text entered; empty when nothing was typed.</summary>
		public delegate void OnFinishMethod(string text);
		/// <summary>What the player typed (host: --text); null when nothing was given.</summary>
		public static string hostText_;
		private string title_;
		private string initText_;
		private int maxLength_;

		public MainPanel(string title, string initText, int maxLength)
		{
			title_ = title;
			initText_ = initText;
			maxLength_ = maxLength;
		}
		/// <summary>Takes the typed text, cut to the maximum length, and hands it to onFinish.</summary>
		public void Show(Canvas canvas, OnFinishMethod onFinish)
		{
			string text = hostText_ ?? "";
			int cells = 0, n = 0;
			while (n < text.Length) {
				char c = text[n];
				int w = c < 0x80 || (c >= 0xFF61 && c <= 0xFF9F) ? 1 : 2;
				if (cells + w > maxLength_) {
					break;
				}
				cells += w;
				n++;
			}
			onFinish(text.Substring(0, n));
		}
	}
}
