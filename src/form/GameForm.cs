namespace form
{
	using main;
	using kairo.unity.ui;

	/// <summary>
	/// The main game screen: the store and the town, under the menus and panels.
	/// </summary>
	public class GameForm : MyFormBase
	{
		/// <summary>
		/// Store extension: [2] the EXTENSIONMODE_* direction and [3] the distance (as an
		/// EXTEND_DATA row); SetExtensionAddress puts in [0] and [1] the address {column, row} the
		/// floor so far takes in the extended one.
		/// </summary>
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
			// Squares added on the left or above push the floor so far right or down by the distance.
			extension_[0] = extension_[2] == game.UserData.EXTENSIONMODE_LEFT ? extension_[3] : 0;
			extension_[1] = extension_[2] == game.UserData.EXTENSIONMODE_UP ? extension_[3] : 0;
		}

		/// <summary>
		/// Extends the store's floor (AppData.mapchip_ [column][row]) by the distance in the direction
		/// of extension_: the squares so far, with their machines, stand at the address
		/// SetExtensionAddress set, the new ones are empty squares of the store's floor
		/// (MapchipData.baseRoadMapchipData of UserData.mapchipFloorId_).
		/// </summary>
		public void ExtendStore()
		{
			game.Mapchip[][] map = apdat_.mapchip_;
			int w = map.Length + (extension_[2] == game.UserData.EXTENSIONMODE_UP ? 0 : extension_[3]);
			int h = (map.Length == 0 ? 0 : map[0].Length) + (extension_[2] == game.UserData.EXTENSIONMODE_UP ? extension_[3] : 0);
			int floor = data.MapchipData.baseRoadMapchipData[udat_.mapchipFloorId_];
			game.Mapchip[][] extended = new game.Mapchip[w][];
			for (int x = 0; x < w; x++) {
				extended[x] = new game.Mapchip[h];
				for (int y = 0; y < h; y++) {
					int oldX = x - extension_[0], oldY = y - extension_[1];
					bool old = oldX >= 0 && oldX < map.Length && oldY >= 0 && oldY < map[oldX].Length;
					extended[x][y] = old ? map[oldX][oldY] : new game.Mapchip(floor);
				}
			}
			apdat_.mapchip_ = extended;
			game.Map.SetMapSize(w, h);
		}

		/// <summary>Has the whole store drawn anew; Draw draws it whole every frame, so nothing waits.</summary>
		public void SetAllDraw()
		{
		}

		/// <summary>
		/// Takes the user data of the game now started (a new game makes them anew). The state stays:
		/// following a character sets state 3 before the store comes back.
		/// </summary>
		public override bool Init()
		{
			udat_ = game.UserData.GetInstance();
			return true;
		}

		/// <summary>
		/// The menu key (confirm) opens the main menu. In state 4 (the camera on
		/// camera.subGameMachine_) it opens that machine's info instead; in state 4 and in state 3
		/// (camera.subPlayer_ followed) the back key returns to the store.
		/// </summary>
		public override bool Update()
		{
			stateCnt_++;
			if (state_ == 5) {
				// State 5 (the debug menu's extension rows) extends the store by ch_extension_dis
				// toward ch_extension_direct, then the store goes on.
				extension_[2] = game.UserData.ch_extension_direct;
				extension_[3] = game.UserData.ch_extension_dis;
				SetExtensionAddress();
				ExtendStore();
				ChangeState(0);
			}
			if (state_ == 4 && canvas_.CheckKeyPulse(canvas_.B_B)) {
				SubForm info = new SubForm(SubForm.TYPE_TENANT_INFO_NEWVER);
				info.gameMachine_ = apdat_.camera.subGameMachine_;
				return Push(info);
			}
			if (state_ == 3 || state_ == 4) {
				if (canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_SOFT2)) {
					ChangeState(0);
				}
			}
			else if (canvas_.CheckKeyPulse(canvas_.B_B)) {
				return Push(new SubForm(SubForm.TYPE_MAIN_MENU));
			}
			return true;
		}

		/// <summary>
		/// The store: its name, the date, its money and hearts along the top, and the game machines
		/// set up in it, a row each; the machine in focus (state 4) marked, the character followed
		/// (state 3) named at the bottom.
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
				if (state_ == 4 && gameMachine == apdat_.camera.subGameMachine_) {
					g.DrawString("▶", 0, 44 + i * 16);
				}
			}
			if (state_ == 3) {
				g.DrawString(apdat_.camera.subPlayer_.GetCharaData().name_, 4, view.GetGameHeight() - 20);
			}
		}
	}
}
