using game;

namespace data
{
	public class GameData
	{
		/// <summary>
		/// Copy of the game data under development, kept for the development panels.
		/// </summary>
		private static GameData develGameData_;

		public int uid_;
		public string name_;
		public int baseGameDataId_;
		public int setInfo_;
		public int num_;
		public int[] param_;
		public int[] generationPopular_;
		public int[] genderPopular_;

		public GameData(BaseGameData baseGameData)
		{
			baseGameDataId_ = baseGameData.id_;
			name_ = baseGameData.name_;
			param_ = (int[])baseGameData.param_.Clone();
			generationPopular_ = (int[])baseGameData.generationPopular_.Clone();
			genderPopular_ = new int[GuestData.GENDER_STR.Length];
		}

		/// <summary>A new game has no development copy yet.</summary>
		public static void Clear_develGameData()
		{
			develGameData_ = null;
		}

		public static void Copy_develGameData(GameData gameData)
		{
			GameData d = (GameData)gameData.MemberwiseClone();
			d.param_ = (int[])gameData.param_.Clone();
			d.generationPopular_ = (int[])gameData.generationPopular_.Clone();
			d.genderPopular_ = (int[])gameData.genderPopular_.Clone();
			develGameData_ = d;
		}

		public static GameData Get_develGameData()
		{
			return develGameData_;
		}

		/// <summary>
		/// A fresh game data of the base game id, as it is before any play or development.
		/// </summary>
		public static GameData GetPlainGameData(int baseGameDataId)
		{
			return new GameData(UserData.apdat_.baseGameData_[baseGameDataId]);
		}

		public BaseGameData GetBaseGameData()
		{
			return UserData.apdat_.baseGameData_[baseGameDataId_];
		}

		public int GetParam(int index)
		{
			return param_[index];
		}

		public void AddParam(int index, int value)
		{
			param_[index] += value;
		}

		public int GetGenerationPopular(int generation)
		{
			return generationPopular_[generation];
		}

		public void AddGenerationPopuar(int generation, int value)
		{
			generationPopular_[generation] += value;
		}

		public int GetGenderPopular(int gender)
		{
			return genderPopular_[gender];
		}

		public void AddGenderPopuar(int gender, int value)
		{
			genderPopular_[gender] += value;
		}

		public void AddNum(int num)
		{
			num_ += num;
		}

		/// <summary>The game's popularity: its param 0 (BaseGameData.PARAM_NAME).</summary>
		public int GetPopular()
		{
			return param_[0];
		}

		/// <summary>
		/// Money the game costs a vacation campaign: one play at its price (param 3).
		/// </summary>
		public int GetActivityJoinCost()
		{
			return GetParam(3);
		}

		public int GetDevelCapacity()
		{
			return GetBaseGameData().develCapacity_;
		}

		public int GetDevelItemNum()
		{
			// The items put into this game's development: the entries after the game's own one in
			// the development list, while that list is this game's.
			java.util.Vector<int[][]> list = UserData.GetInstance().develBtmItemList_;
			if (list.Size() == 0 || ((int[][])list.ElementAt(0))[form.SubForm.DEVELITEMIDX_14_DATA_ID][0] != uid_) {
				return 0;
			}
			return list.Size() - 1;
		}

		/// <summary>
		/// The genre points the game gives back when it is recycled: what its development added to
		/// the popularity, fun and difficulty of its base game. With b they go to the base game's
		/// development points (data param 0).
		/// </summary>
		public int GetGameRecycleGenrePoint(bool b)
		{
			BaseGameData baseGameData = GetBaseGameData();
			int point = 0;
			for (int i = 0; i < 3; i++) {
				point += System.Math.Max(0, param_[i] - baseGameData.GetParam(i));
			}
			if (b) {
				baseGameData.dataParam_[0] += point;
			}
			return point;
		}

		/// <summary>A game the store developed itself (setInfo_ 1).</summary>
		public bool IsDevelopGameData()
		{
			return setInfo_ == 1;
		}

		/// <summary>The store's own development whose location test is under way (the game of the development in DEVELPARAMSTATE_LOCATIONTEST).</summary>
		public bool IsLocationTestGameData()
		{
			int[] develParam = UserData.GetInstance().develParam_;
			return IsDevelopGameData() && develParam[UserData.DEVELPARAM_STATE] == UserData.DEVELPARAMSTATE_LOCATIONTEST
				&& develParam[UserData.DEVELPARAM_GAME] == uid_;
		}
	}
}
