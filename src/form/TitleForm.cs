namespace form
{
	using main;
	using kairo.unity.ui;

	/// <summary>
	/// The title: shows the title and opens the save menu (continue / new game / delete) over it.
	/// The menu hands on to GameForm after a new game or a continue.
	/// </summary>
	public class TitleForm : MyFormBase
	{
		/// <summary>店舗名（新規ゲーム）</summary>
		public string newGameName_;
		private bool menuShown_;

		public TitleForm()
		{
			id_ = AppData.FORMID_TITLE;
		}

		public override bool Init()
		{
			newGameName_ = "";
			menuShown_ = false;
			return true;
		}

		public override bool Update()
		{
			// The menu opens by itself once; after it is closed, confirm opens it again.
			if (!menuShown_ || canvas_.CheckKeyPulse(canvas_.B_B)) {
				menuShown_ = true;
				return Push(new SubForm(SubForm.TYPE_SAVE_MENU));
			}
			return true;
		}

		public override void Draw(Graphics g)
		{
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			g.FillRect(0, 0, surface.GameView.GetInstance().GetGameWidth(), surface.GameView.GetInstance().GetGameHeight());
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.DrawString("Ver." + (AppData.APPLI_VERSION / 100) + "." + (AppData.APPLI_VERSION % 100).ToString("00"), 4, 4);
		}
	}
}
