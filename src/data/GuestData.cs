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
		/// <summary>
		/// { entered (1 from the entry until the month's rest is over), state count }.
		/// </summary>
		public int[] tmInfo_;
		/// <summary>
		/// The guest's strength as a tournament player (0..1000 and more), from the guest table;
		/// battle experience adds to it.
		/// </summary>
		public int tmEva_;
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
		/// <summary>
		/// A clerk's { wage, serving, cleaning }; empty for the other characters.
		/// </summary>
		public int[] clerkData_;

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
			// The cheer of two new friends: the mean of their sociability (人缘, parameter 3).
			return (guestData1.GetParam(3) + guestData2.GetParam(3)) / 2;
		}

		public static int GetGoodFriendBonusUpMoney(int rank1, int rank2)
		{
			// A friendship bonus { kind, amount } (0 other gender, 1 generation gap, 2 clerk and
			// guest) raises the one-play fee by 1, and the generation gap by 1 more for each
			// generation apart.
			return 1 + rank2;
		}

		/// <summary>Number of tournament ranks (the rank icons, TMData.TMRET_RANKRATE).</summary>
		public const int TMCHARA_RANK_NUM = 7;

		/// <summary>
		/// The rank 0..6 of a tournament strength: the 0..1000 scale split into seven equal steps,
		/// a strength of 1000 or more is the top rank.
		/// </summary>
		public static int GetTmCharaRankIndex(int eva)
		{
			return main.AppData.Clamp(eva * TMCHARA_RANK_NUM / 1000, 0, TMCHARA_RANK_NUM - 1);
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

		/// <summary>Battle experience raises the tournament strength by exp.</summary>
		public void AddBattleExp(int exp)
		{
			tmEva_ += exp;
		}

		/// <summary>Adds point to this guest's friendship with the guest of guestId (goodFriend_).</summary>
		public void AddGoodFriendPoint(int guestId, int point)
		{
			goodFriend_[guestId] += point;
		}

		public void AddPlayMoney(int money, int type)
		{
			// Raises what one play of this guest brings. type tells where the raise came from
			// (0 a friendship, 1 the generation bonus).
			playMoneyAdd_goodFriend_ += money;
		}

		/// <summary>The number of good friends (goodFriend_appearWin_), right-aligned at x.</summary>
		public void Draw_goodFriendNum(Graphics g, int x, int y)
		{
			int num = 0;
			for (int i = 0; i < goodFriend_appearWin_.Length; i++) {
				if (i != id_ && goodFriend_appearWin_[i]) num++;
			}
			main.AppData apdat = game.UserData.apdat_;
			apdat.DrawNumImage(g, 11, num, x, y, 0, kairo.unity.form.MyFormBase.WINDOW_TOP_RIGHT);
		}

		public int Get1PlayMoney(bool b)
		{
			// What one play of the guest brings on top of the price: with b, its good friends' add.
			return b ? playMoneyAdd_goodFriend_ : 0;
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
			return clerkData_[index];
		}

		/// <summary>Hearts it costs to have the guest in the game room: one per game level.</summary>
		public int GetGRCost()
		{
			return gameLv_;
		}

		public int GetTmCharaEva()
		{
			return tmEva_;
		}

		/// <summary>
		/// { kinds of UFO prize won, play fee they add }: a won prize whose get kind
		/// (ufoItemGetParam_[0]) is 1 adds its amount to the fee of one play.
		/// </summary>
		public int[] GetUfoGetParam()
		{
			int[] ret = new int[2];
			ItemData[] items = game.UserData.apdat_.itemData_;
			for (int i = 0; i < ufoGetItem_.Length; i++) {
				if (!ufoGetItem_[i]) continue;
				ret[0]++;
				if (items[i].ufoItemGetParam_[0] == 1) {
					ret[1] += items[i].ufoItemGetParam_[1];
				}
			}
			return ret;
		}

		/// <summary>Whether the guest's fire (param 2) is at its full, which shows an aura.</summary>
		public bool IsAura()
		{
			// A guest whose passion (热情, parameter 2) is full shines with the aura.
			return GetParam(2) >= PARAM_VALUE_MAX2[2];
		}

		/// <summary>
		/// A guest who has entered a tournament (tmInfo_[0] set at the entry) rests until that is
		/// cleared.
		/// </summary>
		public bool IsTmHoliday()
		{
			return tmInfo_[0] != 0;
		}

		/// <summary>The guest's game level (gameLv_) goes up one, to 99 at most, the level the debug menu's skill maximum sets.</summary>
		public void LvUp()
		{
			gameLv_ = main.AppData.ClampMax(gameLv_ + 1, 99);
		}

		/// <summary>Sets the guest's fire, param 2 (the aura shows at its full).</summary>
		public void SetFireParam(int value)
		{
			// Sets the passion (parameter 2), which fires the guest up to the aura at its maximum.
			param_[2] = main.AppData.Clamp(value, 0, PARAM_VALUE_MAX2[2]);
		}
	}
}
