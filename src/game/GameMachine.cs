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
		/// <summary>The state of the machine's game.</summary>
		public int[] game_;

		/// <summary>The game this machine runs.</summary>
		private GameData gameData_;
		/// <summary>Item id of the UFO catcher's prize.</summary>
		private int ufoItem_;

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
			throw new System.NotImplementedException();
		}

		public void AddParam(int index, int value)
		{
			throw new System.NotImplementedException();
		}

		public void UpdateParam()
		{
			throw new System.NotImplementedException();
		}

		public int GetPopular()
		{
			throw new System.NotImplementedException();
		}

		public int GetRecordIncome(bool isYear)
		{
			throw new System.NotImplementedException();
		}

		public int GetUpkeepCutRate()
		{
			throw new System.NotImplementedException();
		}

		/// <summary>
		/// The display flags (as SubForm.gameDisplayParam) of a game machine being played at frame:
		/// playing (bit 1), display type 2 and the player's frame, 1 and 2 by turns every 6
		/// frames. Null, drawn idle, for what is not a game (buildType_ other than 0).
		/// </summary>
		public static int[] GetGameDisplayModeUpdate(BaseGameData baseGameData, int frame)
		{
			if (baseGameData.buildType_ != 0) {
				return null;
			}
			return new int[] { kairo.unity.util.BitUtil.On(0, 1), 2, frame % 12 / 6 + 1 };
		}

		public void Start_gameAnime()
		{
			throw new System.NotImplementedException();
		}

		public void Update_gameAnime()
		{
			throw new System.NotImplementedException();
		}

		public void Update_ufoCatcher()
		{
			throw new System.NotImplementedException();
		}
	}
}
