using game;
using kairo.unity.ui;

namespace data
{
	public class BaseGameData
	{
		public static string[] DATA_NAME = { "开发费\0" };
		/// <summary>
		/// Names of the five game params 0..4; param 3 is the play price and param 4 the running
		/// cost.
		/// </summary>
		public static string[] PARAM_NAME = { "人气\0", "趣味\0", "难度\0", "价格\0", "维护费\0" };
		/// <summary>
		/// { icon type, icon index } of each game param.
		/// </summary>
		public static int[][] PARAM_ICON_DATA = new int[][] {
			new int[] { 18, 6 },
			new int[] { 18, 5 },
			new int[] { 18, 4 },
			new int[] { 31, 0 },
			new int[] { 18, 8 },
		};
		public static int[] PARAM_MAXVALUE = { 999, 999, 999, 9999, 9999 };
		/// <summary>
		/// Setting names of each info type (rows of INFO_DIFFICULTSTR4), five levels each.
		/// </summary>
		public static string[] INFO_DIFFICULTSTR4 = { "难度\0", "赔率\0" };
		public static string[][] INFO_DIFFICULTSTR3 = new string[][] {
			new string[] { "非常简单", "简单", "普通", "困难", "非常困难" },
			new string[] { "非常低", "低", "普通", "高", "非常高" },
		};

		/// <summary>
		/// Set before Build is called: the game data to build, its index in the game data list,
		/// and the mapchip frame to place it with.
		/// </summary>
		public static int buildGameDataIndex;
		public static GameData buildGameData;
		public static int buildMapchipFrame;

		/// <summary>
		/// The base games that other code picks out by kind; set by the table loader.
		/// </summary>
		public static BaseGameData gameData_drive;
		public static BaseGameData gameData_race;
		public static BaseGameData gameData_shoting;
		public static BaseGameData gameData_tmUse;
		public static BaseGameData gameData_ufo;

		public int id_;
		public string name_;
		public string nameInitSet_;
		public int icon_;
		public int mapchipDataId_;
		public int state_;
		public int flag_;
		public int playHow_;
		public int playInfo_;
		public int buildType_;
		public int buildTabType_;
		public int preparation_;
		public int develNum_;
		/// <summary>How many items one development of the game can take.</summary>
		public int develCapacity_;
		public int hscNeedParamId_;
		public int[] gameRoomUpValue_;
		public int[] param_;
		public int[] dataParam_;
		public int[] generationPopular_;

		public static GameMachine Build(int[] pos, GameData gameData, int mapchipFrame, bool b1, bool b2)
		{
			// Sets a machine of the game on the square at pos { row, column } of the map
			// (mapchip_[column][row]). With b1 the machine is paid for: from the stock of the game
			// (GameData.num_) while there is one, else with its price; with b2 the first build tells
			// its event. The price is the base game's param 3.
			UserData udat = UserData.GetInstance();
			GameMachine gameMachine = new GameMachine(gameData);
			for (int i = 0; i < udat.gameMachineList_.Size(); i++) {
				gameMachine.uid_ = System.Math.Max(gameMachine.uid_, ((GameMachine)udat.gameMachineList_.ElementAt(i)).uid_ + 1);
			}
			gameMachine.frame_ = mapchipFrame;
			UserData.apdat_.mapchip_[pos[1]][pos[0]].SetGameMachine(gameMachine);
			udat.gameMachineList_.AddElement(gameMachine);
			if (b1) {
				if (gameData.num_ > 0) {
					gameData.AddNum(-1);
				}
				else {
					UserData.apdat_.SubMoney(gameData.GetBaseGameData().GetParam(3), UserData.RECORD_ID_GAMEMACHINE);
				}
				udat.buildNum_++;
			}
			if (b2 && !UserData.apdat_.CheckAlreadyEvent(main.AppData.EVENT_LOCATE_BUILD)) {
				UserData.apdat_.ExecEvent(main.AppData.EVENT_LOCATE_BUILD, gameData.name_, null);
			}
			return gameMachine;
		}

		/// <summary>
		/// A facility's line in the machine info: each of its params that is not 0, named, the
		/// machine's when there is one; the money params (3 and 4) in yen.
		/// </summary>
		public static void Draw_explain(Graphics g, int y, GameMachine gm, GameData gameData)
		{
			string str = string.Empty;
			for (int i = 0; i < PARAM_NAME.Length; i++) {
				int value = gm != null ? gm.GetParam(i) : gameData.GetParam(i);
				if (value == 0) continue;
				str += PARAM_NAME[i].TrimEnd('\0') + " " + value + (i >= 3 ? "円" : "") + "  ";
			}
			g.SetColor(form.SubForm.SC_WINDOW_BLACK);
			g.DrawString(str.TrimEnd(), 120, y, kairo.unity.form.MyFormBase.WINDOW_TOP_MIDDLE);
		}

		public static GameData GetGame(int id)
		{
			// The store's game data of the base game id; the first time, a plain one joins the list.
			UserData udat = UserData.GetInstance();
			int uid = 0;
			for (int i = 0; i < udat.gameDataList_.Size(); i++) {
				GameData gameData = (GameData)udat.gameDataList_.ElementAt(i);
				if (gameData.baseGameDataId_ == id) {
					return gameData;
				}
				uid = System.Math.Max(uid, gameData.uid_ + 1);
			}
			GameData newGameData = GameData.GetPlainGameData(id);
			newGameData.uid_ = uid;
			udat.gameDataList_.AddElement(newGameData);
			return newGameData;
		}

		public static void Update_gameDevelItemList(GameData gameData)
		{
			// The list of the game being developed keeps the items put in so far. For another game
			// (or none) those items are given back and the list starts anew with the game's own
			// entry: its params (rows 0-3 in the rotated order income 3, quality 0, difficult 1,
			// charm 2), generation and gender popularity as the values now, nothing added.
			UserData udat = UserData.GetInstance();
			java.util.Vector<int[][]> old = udat.develBtmItemList_;
			if (gameData != null && old.Size() > 0 && ((int[][])old.ElementAt(0))[form.SubForm.DEVELITEMIDX_14_DATA_ID][0] == gameData.uid_) {
				return;
			}
			for (int i = 0; i < old.Size(); i++) {
				int[][] put = (int[][])old.ElementAt(i);
				if (put[form.SubForm.DEVELITEMIDX_13_DATA_TYPE][0] == form.SubForm.DEVELITEM_DATATYPE_ITEMDATA) {
					UserData.apdat_.itemData_[put[form.SubForm.DEVELITEMIDX_14_DATA_ID][0]].haveNum_++;
				}
			}
			udat.develBtmItemList_ = new java.util.Vector<int[][]>();
			udat.develRoadItemList = new java.util.Vector();
			udat.ary_develAdd_ = new int[form.SubForm.DEVELITEMIDX_12_COMBI];
			if (gameData == null) {
				return;
			}
			int[][] entry = new int[form.SubForm.DEVELITEMIDX_99_MAX][];
			for (int i = 0; i < entry.Length; i++) {
				entry[i] = new int[form.SubForm.DEVELITEMIDX0_MAX];
			}
			int[] paramOf = { 3, 0, 1, 2 };
			for (int i = 0; i < 4; i++) {
				entry[i][form.SubForm.DEVELITEMIDX0_NOW] = gameData.GetParam(paramOf[i]);
			}
			for (int i = 0; i < 6; i++) {
				entry[form.SubForm.DEVELITEMIDX_04_GENERATION00 + i][form.SubForm.DEVELITEMIDX0_NOW] = gameData.GetGenerationPopular(i);
			}
			for (int i = 0; i < 2; i++) {
				entry[form.SubForm.DEVELITEMIDX_10_GENDER00 + i][form.SubForm.DEVELITEMIDX0_NOW] = gameData.GetGenderPopular(i);
			}
			entry[form.SubForm.DEVELITEMIDX_13_DATA_TYPE][0] = form.SubForm.DEVELITEM_DATATYPE_GAMEDATA;
			entry[form.SubForm.DEVELITEMIDX_14_DATA_ID][0] = gameData.uid_;
			udat.develBtmItemList_.AddElement(entry);
		}

		public void AddParam(int index, int value)
		{
			param_[index] += value;
		}

		public void ChangeState(int state)
		{
			state_ = state;
		}

		public int GetDataParam(int index)
		{
			return dataParam_[index];
		}

		public int GetParam(int index)
		{
			return param_[index];
		}

		public int GetGenerationPopular(int generation)
		{
			return generationPopular_[generation];
		}

		public int GetHscNeedParamId()
		{
			return hscNeedParamId_;
		}

		/// <summary>
		/// How the machine info treats the game: 3 a facility that is not played (playInfo_ not 1),
		/// 2 a UFO catcher (playHow_ 4, its prize is set), 1 a medal game (playHow_ 2), else 0.
		/// </summary>
		public int GetInfoType()
		{
			if (playInfo_ != 1) return 3;
			if (playHow_ == 4) return 2;
			if (playHow_ == 2) return 1;
			return 0;
		}

		/// <summary>
		/// The row of INFO_DIFFICULTSTR4/3 the setting uses: 0 the difficulty, 1 the payout rate of
		/// the medal games and UFO catchers.
		/// </summary>
		public int GetInfoTypeIndex()
		{
			int infoType = GetInfoType();
			return (infoType == 1 || infoType == 2) ? 1 : 0;
		}

		public MapchipData GetMapchipData()
		{
			return UserData.apdat_.mapchipData_[mapchipDataId_];
		}
	}
}
