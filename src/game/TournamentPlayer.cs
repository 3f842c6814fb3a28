namespace game
{
	public class TournamentPlayer
	{
		/// <summary>Names of the 17 battle actions, indexed by the ACTKEY values.</summary>
		public static string[] ACT_NAME;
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
