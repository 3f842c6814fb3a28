using data;

namespace game
{
	public class GameMachine
	{
		/// <summary>
		/// Debug settings shared by every machine: GAMEANIME_CH* drive the game-animation test,
		/// UFORESULT_* the UFO catcher's result, debug_playerAbilityEva* the player ability used
		/// in place of the real one.
		/// </summary>
		public static int GAMEANIME_CHMODE;
		public static int GAMEANIME_CHVALUE1;
		public static int GAMEANIME_CHVALUE2;
		public static int UFORESULT_AUTO;
		public static int UFORESULT_ID;
		public static int debug_playerAbilityEva;
		public static int debug_playerAbilityEvaUse;

		/// <summary>
		/// Display options handed to the map chip drawing: [0] holds flag bits (bit 0 folded, bit
		/// 1 shaking) and [2] the shake amount.
		/// </summary>
		public static int[] tempGDParam = new int[3];

		public int uid_;
		public int gameDifficult_;
		public int yearPrize_;
		/// <summary>[0] play count, [1] clear count.</summary>
		public int[] playData_;
		/// <summary>The state of the machine's game: the GAME_* slots.</summary>
		public int[] game_;
		/// <summary>
		/// Slots of game_: the animation's state (0 still, 1 playing), its two values, the UFO
		/// arm's position (0..15), the animation's frame, its result (UFORESULT_ID's 0..5: how many
		/// steps the arm carried the prize, 5 into the chute), the chances in 10000 that the arm
		/// catches the prize and that it keeps it a step.
		/// </summary>
		public const int GAME_STATE = 0, GAME_VALUE1 = 1, GAME_VALUE2 = 2, GAME_ARMPOS = 5, GAME_FRAME = 6,
			GAME_RESULT = 7, GAME_CATCHRATE = 8, GAME_KEEPRATE = 9, GAME_MAX = 10;
		/// <summary>The last UFO result, the prize got, and the frames of each step of the arm.</summary>
		public const int UFORESULT_GET = 5, UFO_STEP_TIME = 8;

		/// <summary>The game this machine runs.</summary>
		private GameData gameData_;
		/// <summary>Item id of the UFO catcher's prize.</summary>
		private int ufoItem_;
		/// <summary>The frame (facing) its square gave it when it was built.</summary>
		public int frame_;

		/// <summary>A new machine of the game, not yet played.</summary>
		public GameMachine(GameData gameData)
		{
			gameData_ = gameData;
			playData_ = new int[2];
			game_ = new int[GAME_MAX];
			// A new machine starts on the middle setting (普通, INFO_DIFFICULTSTR3 [2]).
			gameDifficult_ = 2;
		}
		/// <summary>What items used on the machine added to params 0..4 (AddParam).</summary>
		private int[] addParam_ = new int[5];
		/// <summary>The params 0..4 in force, worked out by UpdateParam at each GetParam.</summary>
		private int[] param_;
		/// <summary>The income the machine recorded: [0] this year, [1] in all.</summary>
		private int[] recordIncome_ = new int[2];
		/// <summary>
		/// How much of a param one step of the setting (gameDifficult_, 0..4, 2 the middle) moves
		/// popularity (param 0) and fun (param 1), in percent of the game's own value.
		/// </summary>
		public const int DIFFICULT_STEP_RATE = 10;

		public GameData GetGameData()
		{
			return gameData_;
		}

		public BaseGameData GetBaseGameData()
		{
			return gameData_.GetBaseGameData();
		}

		public int GetUfoItem()
		{
			return ufoItem_;
		}

		public void SetUfoItem(int itemId)
		{
			ufoItem_ = itemId;
		}

		public int GetParam(int index)
		{
			UpdateParam();
			return param_[index];
		}

		/// <summary>An item's effect: value is added to param index for good.</summary>
		public void AddParam(int index, int value)
		{
			addParam_[index] += value;
		}

		/// <summary>
		/// Works out the params in force: the game's own, plus the items' additions, the setting
		/// (an easier game or a higher payout is more popular and less fun: the setting screen's
		/// arrows), the UFO prize's fun and price (ufoParam_) on a UFO catcher, and the price the
		/// store's special corners add (efValue2_); each kept within PARAM_MAXVALUE.
		/// </summary>
		public void UpdateParam()
		{
			BaseGameData bgd = GetBaseGameData();
			int[] param = new int[BaseGameData.PARAM_MAXVALUE.Length];
			for (int i = 0; i < param.Length; i++) {
				param[i] = gameData_.GetParam(i) + addParam_[i];
			}
			int step = (bgd.GetInfoTypeIndex() == 0 ? 4 - gameDifficult_ : gameDifficult_) - 2;
			param[0] += gameData_.GetParam(0) * DIFFICULT_STEP_RATE * step / 100;
			param[1] -= gameData_.GetParam(1) * DIFFICULT_STEP_RATE * step / 100;
			if (bgd.GetInfoType() == 2) {
				ItemData prize = UserData.apdat_.itemData_[ufoItem_];
				param[1] += prize.ufoParam_[0];
				param[3] += prize.ufoParam_[1];
			}
			SpCornerData[] corners = UserData.apdat_.spCornerData_;
			for (int i = 0; i < corners.Length; i++) {
				if (SpCornerData.ChSpCornerData(corners[i], this)) {
					param[3] += corners[i].efValue2_;
				}
			}
			for (int i = 0; i < param.Length; i++) {
				param[i] = main.AppData.Clamp(param[i], 0, BaseGameData.PARAM_MAXVALUE[i]);
			}
			param_ = param;
		}

		public int GetPopular()
		{
			return GetParam(0);
		}

		public int GetRecordIncome(bool isYear)
		{
			return recordIncome_[isYear ? 0 : 1];
		}

		/// <summary>
		/// The percent cut of the running cost (param 4) from the store's special corners that
		/// count for the machine: their efValue1_ together, 100 at most.
		/// </summary>
		public int GetUpkeepCutRate()
		{
			int rate = 0;
			SpCornerData[] corners = UserData.apdat_.spCornerData_;
			for (int i = 0; i < corners.Length; i++) {
				if (SpCornerData.ChSpCornerData(corners[i], this)) {
					rate += corners[i].efValue1_;
				}
			}
			return main.AppData.ClampMax(rate, 100);
		}

		/// <summary>
		/// The display flags (as SubForm.gameDisplayParam) of a game machine being played at frame:
		/// playing (bit 1), display type 2 and the player's frame, 1 and 2 by turns every 6
		/// frames. Null, drawn idle, for what is not a game (buildType_ other than 0).
		/// </summary>
		public static int[] GetGameDisplayModeUpdate(BaseGameData baseGameData, int frame)
		{
			// The display options of a machine being played: folded (bit 0) and, for the first
			// half of every 8 frames, shaking (bit 1) by 1 px.
			int[] param = new int[tempGDParam.Length];
			param[0] = kairo.unity.util.BitUtil.On(param[0], 1 << 0);
			if (frame % 8 < 4) {
				param[0] = kairo.unity.util.BitUtil.On(param[0], 1 << 1);
				param[2] = 1;
			}
			return param;
		}

		/// <summary>
		/// Starts a play's animation from its first frame. A UFO catcher's result is the debug's
		/// UFORESULT_ID while UFORESULT_AUTO is on, else drawn: the arm catches the prize at the
		/// catch chance, then keeps it each step at the keep chance, up to the chute.
		/// </summary>
		public void Start_gameAnime()
		{
			game_[GAME_STATE] = 1;
			game_[GAME_FRAME] = 0;
			if (GetBaseGameData().GetInfoType() != 2) {
				return;
			}
			int result = 0;
			if (UFORESULT_AUTO == 1) {
				result = UFORESULT_ID;
			}
			else if (GameUtil.Random(10000) < game_[GAME_CATCHRATE]) {
				for (result = 1; result < UFORESULT_GET && GameUtil.Random(10000) < game_[GAME_KEEPRATE]; result++) {
				}
			}
			game_[GAME_RESULT] = result;
		}

		/// <summary>
		/// Advances the play's animation a frame; the debug's GAMEANIME_CHMODE puts its
		/// GAMEANIME_CHVALUE1 and 2 in place of the animation's two values.
		/// </summary>
		public void Update_gameAnime()
		{
			if (GAMEANIME_CHMODE != 0) {
				game_[GAME_VALUE1] = GAMEANIME_CHVALUE1;
				game_[GAME_VALUE2] = GAMEANIME_CHVALUE2;
			}
			if (game_[GAME_STATE] == 1) {
				game_[GAME_FRAME]++;
			}
		}

		/// <summary>
		/// Advances the UFO catcher's play a frame: the arm goes down, then carries the prize a step
		/// for each of the result, UFO_STEP_TIME frames each, and the play ends.
		/// </summary>
		public void Update_ufoCatcher()
		{
			if (game_[GAME_STATE] != 1) {
				return;
			}
			game_[GAME_FRAME]++;
			if (game_[GAME_FRAME] >= (game_[GAME_RESULT] + 1) * UFO_STEP_TIME) {
				game_[GAME_STATE] = 0;
			}
		}
	}
}
