namespace game
{
	public class TournamentPlayer
	{
		/// <summary>Names of the 17 battle actions, indexed by the ACTKEY values.</summary>
		// The names are missing with the art and data of the acts, so each is its action number.
		public static string[] ACT_NAME = {
			"0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
		};
		/// <summary>The action given to each of the three action keys (debug setting).</summary>
		public static int[] ACTKEY = new int[3];

		/// <summary>The player's power; [0] is the current value.</summary>
		public int[] powerP_;
		/// <summary>Base of the power: every player has it, strength adds to it.</summary>
		public const int POWER_BASE = 1000;

		/// <summary>The guest who plays, the act character fighting and the player's strength.</summary>
		public data.GuestData guestData_;
		public int actCharaId_;
		public int eva_;
		/// <summary>The act under way (ActData actId), its frame and its length in frames.</summary>
		public int actId_;
		public int actFrame_;
		public int actTime_;
		/// <summary>Hits landed in this match, and in a row without being hit.</summary>
		public int hitNum_;
		public int comboNum_;

		public TournamentPlayer(data.GuestData guestData, int actCharaId, int eva)
		{
			guestData_ = guestData;
			actCharaId_ = actCharaId;
			eva_ = eva;
			powerP_ = new int[] { GetPowerMax() };
		}

		/// <summary>The full power: the base plus the strength.</summary>
		public int GetPowerMax()
		{
			return POWER_BASE + eva_;
		}

		/// <summary>
		/// Starts the next act of the character: its two acts by turns, each as long as the sum of
		/// its animation times.
		/// </summary>
		public void StartAct()
		{
			actId_ = hitNum_ % 2;
			data.ActData actData = data.ActData.GetActData(actCharaId_, actId_);
			if (actData == null) {
				actId_ = 0;
				actData = data.ActData.GetActData(actCharaId_, 0);
			}
			actTime_ = 0;
			for (int i = 0; actData != null && i < actData.animeTime_.Length; i++) {
				actTime_ += actData.animeTime_[i];
			}
			actTime_ = main.AppData.ClampMin(actTime_, 1);
			actFrame_ = 0;
		}

		/// <summary>The area of the act's attack, which scales the damage of a hit.</summary>
		public int GetAttackArea()
		{
			data.ActData actData = data.ActData.GetActData(actCharaId_, actId_);
			if (actData == null) {
				return 0;
			}
			int[] range = actData.GetAttackData().atk_range_;
			return range[2] * range[3];
		}
	}
}
