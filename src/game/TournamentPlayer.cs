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

		public int GetPowerMax()
		{
			throw new System.NotImplementedException();
		}
	}
}
