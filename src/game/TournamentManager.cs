namespace game
{
	public class TournamentManager
	{
		private static TournamentManager instance_;

		/// <summary>
		/// Debug settings of the battle: the act characters of 1P and 2P, whether that change is
		/// used, the collision display, the position display mode, the operation mode and the
		/// automatic guard (0 off, 1 on).
		/// </summary>
		public static int[] DEBUG_CHARACHANGE_DATA = new int[2];
		public static bool DEBUG_FLG_CHANGECHARA;
		public static int DEBUG_DISP_COLLISON;
		// The names of the two position display modes and of the one operation mode the battle
		// has (nothing reads another) are their numbers.
		public static string[] DEBUG_DISPMODE_NAME = { "0", "1" };
		public static string[] OPERATIONMODE_NAME = { "0" };
		public static int operationMode;
		public static int autoGuardMode;

		/// <summary>STATE_NONE, STATE_BATTLE while the match runs, STATE_END once it is decided.</summary>
		public const int STATE_NONE = 0, STATE_BATTLE = 1, STATE_END = 2;
		/// <summary>The longest match; then the one with more power left in its share wins.</summary>
		public const int BATTLE_TIME_MAX = 1200;
		/// <summary>The chance of a hit, in percent, between these bounds as strengths differ.</summary>
		public const int HIT_RATE_MIN = 20, HIT_RATE_MAX = 80;

		public int state_;
		public int battleFrame_;
		public int fromStartForm_;
		public int comboNumMax_;
		/// <summary>The battle players; [0] is 1P.</summary>
		public TournamentPlayer[] bp_;

		public static TournamentManager GetInstance()
		{
			if (instance_ == null) {
				instance_ = new TournamentManager();
			}
			return instance_;
		}

		public void ChangeState(int state)
		{
			state_ = state;
		}

		/// <summary>
		/// Starts a match of guest1 (1P) against guest2 (2P), with their act characters and
		/// strengths.
		/// </summary>
		public void StartBattle(data.GuestData guest1, int chara1, int eva1, data.GuestData guest2, int chara2, int eva2)
		{
			if (DEBUG_FLG_CHANGECHARA) {
				chara1 = DEBUG_CHARACHANGE_DATA[0];
				chara2 = DEBUG_CHARACHANGE_DATA[1];
			}
			bp_ = new TournamentPlayer[] {
				new TournamentPlayer(guest1, chara1, eva1),
				new TournamentPlayer(guest2, chara2, eva2),
			};
			bp_[0].StartAct();
			bp_[1].StartAct();
			battleFrame_ = 0;
			comboNumMax_ = 0;
			ChangeState(STATE_BATTLE);
		}

		/// <summary>
		/// A frame of the match: each player's act runs its length, then it hits or misses the
		/// other by the strengths. A hit takes power by the attacker's strength and the act's
		/// attack area, and adds the power taken to the attacker's score. True once the match is decided: a power
		/// at 0 or the time up.
		/// </summary>
		public bool UpdateBattle(int[] tm)
		{
			if (state_ != STATE_BATTLE) {
				return state_ == STATE_END;
			}
			battleFrame_++;
			for (int i = 0; i < 2 && state_ == STATE_BATTLE; i++) {
				TournamentPlayer at = bp_[i];
				TournamentPlayer df = bp_[1 - i];
				at.actFrame_++;
				if (at.actFrame_ < at.actTime_) {
					continue;
				}
				int rate = main.AppData.Clamp(50 + (at.eva_ - df.eva_) / 10, HIT_RATE_MIN, HIT_RATE_MAX);
				if (GameUtil.Random(100) < rate) {
					int damage = 50 + at.eva_ / 5 + at.GetAttackArea() / 8;
					damage = damage + GameUtil.Random(damage / 5 + 1) - damage / 10;
					damage = main.AppData.Clamp(damage, 1, df.powerP_[0]);
					df.powerP_[0] = main.AppData.ClampMin(df.powerP_[0] - damage, 0);
					at.hitNum_++;
					at.comboNum_++;
					df.comboNum_ = 0;
					if (i == 0) {
						tm[UserData.TM_GAMEPLAY_SCORE_1P] += damage;
						comboNumMax_ = main.AppData.ClampMin(comboNumMax_, at.comboNum_);
					} else {
						tm[UserData.TM_GAMEPLAY_SCORE_2P] += damage;
					}
					if (df.powerP_[0] == 0) {
						ChangeState(STATE_END);
					}
				}
				at.StartAct();
			}
			if (battleFrame_ >= BATTLE_TIME_MAX) {
				ChangeState(STATE_END);
			}
			return state_ == STATE_END;
		}

		/// <summary>The hits 1P landed in the match, shown and scored on the battle score.</summary>
		public int GetDispCnt()
		{
			return bp_[0].hitNum_;
		}

		/// <summary>
		/// Whether 1P won: 2P's power ran out first, or at the time up 1P kept the larger share of
		/// its power (a tie goes to 2P).
		/// </summary>
		public bool IsWin1P()
		{
			if (bp_[0].powerP_[0] == 0 || bp_[1].powerP_[0] == 0) {
				return bp_[1].powerP_[0] == 0 && bp_[0].powerP_[0] > 0;
			}
			long share1 = (long)bp_[0].powerP_[0] * bp_[1].GetPowerMax();
			long share2 = (long)bp_[1].powerP_[0] * bp_[0].GetPowerMax();
			return share1 > share2;
		}
	}
}
