using kairo.unity.ui;

namespace data
{
	public class GuestData
	{
		/// <summary>
		/// Indices into one INIT_SELECT_FACEDATA entry.
		/// </summary>
		public const int
			FACEDATAIDX_00_GENDER	= 0,
			FACEDATAIDX_01_IMGID	= 1,
			FACEDATAIDX_02_INDEX	= 2;
		/// <summary>
		/// Faces offered for a new game, { gender, face image, face index }, all gender-0 faces
		/// first.
		/// </summary>
		public static int[][] INIT_SELECT_FACEDATA = new int[][] {
			new int[] { 0, 0, 0 },
			new int[] { 0, 0, 1 },
			new int[] { 1, 1, 0 },
			new int[] { 1, 1, 1 },
		};
		/// <summary>
		/// Gender 0 is female, 1 male.
		/// </summary>
		public static string[] GENDER_STR = { "女孩\0", "男孩\0" };
		public static string[] GENDER_STR2 = { "女性\0", "男性\0" };
		public static string[] PARAM_NAME = { "技术\0", "体力\0", "热情\0", "人缘\0" };
		public static int[] PARAM_VALUE_MAX2 = { 999, 999, 999, 999 };

		public int id_;
		public string name_;
		public int state_;
		public int charaType_;
		public int gender_;
		public int generation_;
		public int faceImg_;
		public int faceIndex_;
		public int bodyImg_;
		public int uniform_;
		public int tmUseChara_;
		public int tmJoinCommentId_;
		public int gameLv_;
		public int clerkPopular_;
		public int[] param_;
		public int[] gameFavor_;
		public int[] goodFriend_;
		public bool[] goodFriend_appearWin_;
		/// <summary>
		/// { group id (-1 none), order in the group }.
		/// </summary>
		public int[] appearActGroup_;
		public int[] tmInfo_;
		/// <summary>
		/// { wins, losses }.
		/// </summary>
		public int[] tmResult_;
		public int[] medal_;
		public bool[] ufoGetItem_;
		public bool isJoinGameRoom_;
		public bool new_;
		public int tempPoint_;
		public int playMoneyAdd_goodFriend_;
		public int activityBonusContent_;
		public int activityBonusValue_;
		public int activityBonusCommentData_;
		public int activityBonusCommentIndex_;
		public string execsScript_appear;
		public string execsScript_goodFriend1_;
		public string execsScript_goodFriend2_;
		public string execsScript_goodFriend3_;

		/// <summary>The index-th hero (charaType_ 2, the store manager) in the guest table.</summary>
		public static GuestData GetHeroData(int index)
		{
			foreach (GuestData guestData in game.UserData.apdat_.guestData_) {
				if (guestData.charaType_ == 2 && index-- == 0) {
					return guestData;
				}
			}
			return null;
		}

		public static int GetGoodFriendBonusHeart(GuestData guestData1, GuestData guestData2)
		{
			throw new System.NotImplementedException();
		}

		public static int GetGoodFriendBonusUpMoney(int rank1, int rank2)
		{
			throw new System.NotImplementedException();
		}

		public static int GetTmCharaRankIndex(int eva)
		{
			throw new System.NotImplementedException();
		}

		public void ChangeState(int state)
		{
			state_ = state;
		}

		public int GetParam(int index)
		{
			return param_[index];
		}

		public void AddParam(int index, int value)
		{
			param_[index] = main.AppData.Clamp(param_[index] + value, 0, PARAM_VALUE_MAX2[index]);
		}

		public void AddClerkPopular(int value)
		{
			clerkPopular_ += value;
		}

		public int GetClerkPopular()
		{
			return clerkPopular_;
		}

		public void AddBattleExp(int exp)
		{
			throw new System.NotImplementedException();
		}

		public void AddGoodFriendPoint(int guestId, int point)
		{
			throw new System.NotImplementedException();
		}

		public void AddPlayMoney(int money, int type)
		{
			throw new System.NotImplementedException();
		}

		public void Draw_goodFriendNum(Graphics g, int x, int y)
		{
			throw new System.NotImplementedException();
		}

		public int Get1PlayMoney(bool b)
		{
			throw new System.NotImplementedException();
		}

		/// <summary>
		/// Money one member costs to take on a vacation campaign: the join cost of an event day.
		/// </summary>
		public int GetActivityJoinCost()
		{
			return game.UserData.GAMEDAY_JOINCOST;
		}

		public int GetClerkData(int index)
		{
			throw new System.NotImplementedException();
		}

		/// <summary>Hearts it costs to have the guest in the game room: one per game level.</summary>
		public int GetGRCost()
		{
			return gameLv_;
		}

		public int GetTmCharaEva()
		{
			throw new System.NotImplementedException();
		}

		public int[] GetUfoGetParam()
		{
			throw new System.NotImplementedException();
		}

		/// <summary>Whether the guest's fire (param 2) is at its full, which shows an aura.</summary>
		public bool IsAura()
		{
			return param_[2] >= PARAM_VALUE_MAX2[2];
		}

		public bool IsTmHoliday()
		{
			throw new System.NotImplementedException();
		}

		public void LvUp()
		{
			throw new System.NotImplementedException();
		}

		/// <summary>Sets the guest's fire, param 2 (the aura shows at its full).</summary>
		public void SetFireParam(int value)
		{
			param_[2] = main.AppData.Clamp(value, 0, PARAM_VALUE_MAX2[2]);
		}
	}
}
