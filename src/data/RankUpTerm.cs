namespace data
{
	public class RankUpTerm
	{
		/// <summary>
		/// Which terms of the current rank are met, one flag a term; sized by the table loader.
		/// </summary>
		public static bool[] rankUpTerm_ch;

		/// <summary>
		/// Term kinds: the town's counts its info window shows beside the rank (INFOTOWN_STR_FRONT),
		/// then its popularity and activity points (INFOTOWN_STR_FRONT2). A kind below 9 is explained
		/// by event EVENT_RANKUP_EXPLAIN00 + kind.
		/// </summary>
		public const int TERM_GUEST = 0, TERM_GAMEMACHINE = 1, TERM_CLERK = 2, TERM_TMWIN = 3,
			TERM_HSC = 4, TERM_POPULAR = 5, TERM_ACTPOINT = 6;

		/// <summary>The rank's terms, by kind, and the value each needs.</summary>
		public int[] terms_;
		public int[] values_;

		/// <summary>
		/// The town's value now of the term kind, counted as the town info counts it; the activity
		/// points are those the activity plan, the campaign and the tournaments add (ACTM_VALUE).
		/// </summary>
		public static int GetTermValue(int kind)
		{
			game.UserData udat = game.UserData.GetInstance();
			main.AppData apdat = game.UserData.apdat_;
			switch (kind) {
				case TERM_GUEST:
					int num = 0;
					for (int i = 0; i < apdat.guestData_.Length; i++) {
						if (apdat.guestData_[i].state_ == 1 && apdat.guestData_[i].charaType_ == 0) {
							num++;
						}
					}
					return num;
				case TERM_GAMEMACHINE:
					return udat.gameMachineList_.Size();
				case TERM_CLERK:
					return udat.clerkList_.Size();
				case TERM_TMWIN:
					return udat.tmTotalData_[1];
				case TERM_HSC:
					return udat.hscAchieveNum_;
				case TERM_POPULAR:
					return udat.GetStorePopular();
				default:
					return udat.actMeter_[game.UserData.ACTM_VALUE];
			}
		}

		/// <summary>The name of the term kind, as the town info names its value.</summary>
		public static string GetTermName(int kind)
		{
			int front = form.SubForm.INFOTOWN_STR_FRONT.Length;
			return kind < front ? form.SubForm.INFOTOWN_STR_FRONT[kind] : form.SubForm.INFOTOWN_STR_FRONT2[kind - front];
		}

		/// <summary>Sets rankUpTerm_ch: which terms of the rank the town meets now.</summary>
		public static void ChRankUpTerm(int rank)
		{
			RankUpTerm rankUpTerm = game.UserData.apdat_.rankUpTerm_[rank];
			for (int t = 0; t < rankUpTerm_ch.Length; t++) {
				// A rank with fewer terms than the longest row has nothing to meet in the rest.
				rankUpTerm_ch[t] = t >= rankUpTerm.terms_.Length
					|| GetTermValue(rankUpTerm.terms_[t]) >= rankUpTerm.values_[t];
			}
		}

		/// <summary>The town goes up a rank; its callers keep it within 5.</summary>
		public static void UpRank()
		{
			game.UserData.GetInstance().nowRank_++;
		}
	}
}
