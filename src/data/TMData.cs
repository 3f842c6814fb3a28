namespace data
{
	public class TMData
	{
		/// <summary>
		/// Reward rate in percent of each tournament rank 0..6.
		/// </summary>
		public static int[] TMRET_RANKRATE = { 100, 120, 140, 160, 180, 200, 250 };

		public int id_;
		public string name_;
		public string explain_;
		public int state_;
		public int type_;
		public int month_;
		/// <summary>
		/// entry_type_ 0: entry_value_ are generation ids; otherwise genders.
		/// </summary>
		public int entry_type_;
		public int[] entry_value_;
		public int joinCost_;
		public int dispRank_;
		public int prizeGuest_;
		public int rankUp_;
		public int tmJoinPrizeLv_;
		/// <summary>
		/// Running record of this tournament (0..9).
		/// </summary>
		public int[] tm_;
		public int[] ntmChara_;
		public int[] ntmGuestData_;
		public string[] ntmPlayerName_;
		public string execsScript_prize_;
		/// <summary>The prizes of a victory: money for the first one, hearts after it, popularity each time.</summary>
		public int victoryMoney_;
		public int victoryHeart_;
		public int victoryPopular_;
		/// <summary>How much the level of a tournament rises per victory in a row, up to three.</summary>
		public const int TMLVUP_ADDVALUE = 30;
		public const int TMLVUP_STREAK_MAX = 3;

		public void ChangeState(int state)
		{
			state_ = state;
		}

		public int GetTmMonth()
		{
			return month_;
		}

		public int GetMemberNum()
		{
			return ntmGuestData_.Length;
		}

		/// <summary>The trophy of this tournament, tm_[5]: 0 none yet, 1 on entry, 4 on a victory.</summary>
		public void ChangeTrophy(int trophy)
		{
			tm_[5] = trophy;
		}

		public int GetTMLv(int index)
		{
			return GetTMLv(index, true);
		}

		/// <summary>
		/// The level of member index: its guest's tournament evaluation, plus, when isLvUp, the
		/// level-ups this tournament has gathered on revenge matches (tm_[9]).
		/// </summary>
		public int GetTMLv(int index, bool isLvUp)
		{
			int lv = game.UserData.apdat_.guestData_[ntmGuestData_[index]].GetTmCharaEva();
			return isLvUp ? lv + tm_[9] : lv;
		}

		/// <summary>
		/// The level rise of a rematch: tm_[2] is the run of victories here, counted up to three.
		/// </summary>
		public int GetTMLvUpAddValue()
		{
			return main.AppData.Clamp(tm_[2], 0, TMLVUP_STREAK_MAX) * TMLVUP_ADDVALUE;
		}

		public int GetTournamentVictoryAddPopular()
		{
			return victoryPopular_;
		}

		public int GetTournamentVictoryHeart()
		{
			return victoryHeart_;
		}

		public int GetTournamentVictoryMoney()
		{
			return victoryMoney_;
		}

		/// <summary>
		/// Whether the guest may enter: one whose generation (entry_type_ 0) or gender (otherwise)
		/// is one of entry_value_; entry_type_ -1 admits all.
		/// </summary>
		public bool IsEntryAble(GuestData guestData)
		{
			if (entry_type_ == -1) {
				return true;
			}
			int value = entry_type_ == 0 ? guestData.generation_ : guestData.gender_;
			for (int i = 0; i < entry_value_.Length; i++) {
				if (entry_value_[i] == value) {
					return true;
				}
			}
			return false;
		}

		/// <summary>A tournament with a single opponent is one match, with no final.</summary>
		public bool IsOneMatch()
		{
			return GetMemberNum() == 1;
		}

		/// <summary>
		/// A rematch: a run of victories here (tm_[2]) is still going, and a victory (tm_[1]) has
		/// come since the last level-up, which noted the victories it saw in tm_[7].
		/// </summary>
		public bool IsRevenge()
		{
			return tm_[2] > 0 && tm_[7] != tm_[1];
		}
	}
}
