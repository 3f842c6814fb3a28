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
		/// <summary>The machine's game params (BaseGameData.PARAM_NAME) as UpdateParam counted them.</summary>
		private int[] param_;

		/// <summary>The frame (facing) its square gave it when it was built.</summary>
		public int frame_;

		/// <summary>A new machine of the game, not yet played.</summary>
		public GameMachine(GameData gameData)
		{
			gameData_ = gameData;
			playData_ = new int[2];
		}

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
			if (param_ == null) {
				UpdateParam();
			}
			return param_[index];
		}

		public void AddParam(int index, int value)
		{
			if (param_ == null) {
				UpdateParam();
			}
			param_[index] += value;
		}

		/// <summary>
		/// Counts the machine's params again: its game's, raised by the tenant-item ups of the
		/// item it holds (ItemData.tenantItemUp_, params 0 to 3).
		/// </summary>
		public void UpdateParam()
		{
			param_ = (int[])gameData_.param_.Clone();
			int[] up = UserData.apdat_.itemData_[ufoItem_].tenantItemUp_;
			for (int i = 0; up != null && i < up.Length && i < param_.Length; i++) {
				param_[i] += up[i];
			}
		}

		public int GetPopular()
		{
			return gameData_.GetPopular();
		}

		public int GetRecordIncome(bool isYear)
		{
			throw new System.NotImplementedException();
		}

		public int GetUpkeepCutRate()
		{
			throw new System.NotImplementedException();
		}

		public static int[] GetGameDisplayModeUpdate(BaseGameData baseGameData, int frame)
		{
			throw new System.NotImplementedException();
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
