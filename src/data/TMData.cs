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

		public int GetTMLvUpAddValue()
		{
			throw new System.NotImplementedException();
		}

		public int GetTournamentVictoryAddPopular()
		{
			throw new System.NotImplementedException();
		}

		public int GetTournamentVictoryHeart()
		{
			throw new System.NotImplementedException();
		}

		public int GetTournamentVictoryMoney()
		{
			throw new System.NotImplementedException();
		}

		public bool IsEntryAble(GuestData guestData)
		{
			throw new System.NotImplementedException();
		}

		public bool IsOneMatch()
		{
			throw new System.NotImplementedException();
		}

		public bool IsRevenge()
		{
			throw new System.NotImplementedException();
		}
	}
}
