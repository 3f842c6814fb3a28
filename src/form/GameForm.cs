namespace form
{
	using main;
	using kairo.unity.ui;

	/// <summary>
	/// The main game screen: the store and the town, under the menus and panels.
	/// </summary>
	public class GameForm : MyFormBase
	{
		/// <summary>Store extension: [2] and [3] hold the address of the new area.</summary>
		public int[] extension_ = new int[4];
		public int state_;
		public int stateCnt_;

		public GameForm()
		{
			id_ = AppData.FORMID_GAME;
		}

		public void ChangeState(int state)
		{
			state_ = state;
			stateCnt_ = 0;
		}

		public void SetExtensionAddress()
		{
			throw new System.NotImplementedException();
		}

		public void ExtendStore()
		{
			throw new System.NotImplementedException();
		}

		/// <summary>Has the whole store drawn anew; Draw draws it whole every frame, so nothing waits.</summary>
		public void SetAllDraw()
		{
		}

		/// <summary>Takes the user data of the game now started (a new game makes them anew).</summary>
		public override bool Init()
		{
			udat_ = game.UserData.GetInstance();
			ChangeState(0);
			return true;
		}

		/// <summary>The menu key (confirm) opens the main menu.</summary>
		public override bool Update()
		{
			stateCnt_++;
			if (canvas_.CheckKeyPulse(canvas_.B_B)) {
				return Push(new SubForm(SubForm.TYPE_MAIN_MENU));
			}
			return true;
		}

		/// <summary>
		/// The store: its name, the date, its money and hearts along the top, and the game machines
		/// set up in it, a row each.
		/// </summary>
		public override void Draw(Graphics g)
		{
			surface.GameView view = surface.GameView.GetInstance();
			g.SetColor(Graphics.GetColorOfRGB(60, 110, 60));
			g.FillRect(0, 0, view.GetGameWidth(), view.GetGameHeight());
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.DrawString(apdat_.save_.strs[AppData.SAVES_NAME], 4, 4);
			g.DrawString((apdat_.save_.ints[AppData.SAVEI_YEAR] + 1) + "年" + (apdat_.save_.ints[AppData.SAVEI_MONTH] + 1) + "月"
				+ (apdat_.save_.ints[AppData.SAVEI_WEEK] + 1) + "周", view.GetGameWidth() - 4, 4, Graphics.RIGHT);
			apdat_.Draw_money(g, 4, 22, apdat_.save_.lngs[AppData.SAVEL_MONEY], 0, Graphics.LEFT);
			g.DrawString(game.UserData.HEART_NAME_SHORT + " " + udat_.heartNum_, view.GetGameWidth() - 4, 22, Graphics.RIGHT);
			for (int i = 0; i < udat_.gameMachineList_.Size(); i++) {
				game.GameMachine gameMachine = (game.GameMachine)udat_.gameMachineList_.ElementAt(i);
				g.DrawString(gameMachine.GetGameData().name_, 12, 44 + i * 16);
			}
		}
	}
}
