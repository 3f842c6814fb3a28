namespace data
{
	public class HscData
	{
		public static string HSC_NAME = "高分挑战\0";
		/// <summary>
		/// Debug switch: 1 makes every high-score challenge count as cleared.
		/// </summary>
		public static int CH_HSC_OK = 0;
		/// <summary>
		/// How a challenge is paid: 0 in hearts, 1 in money.
		/// </summary>
		public static int COSTMODE = 0;
		/// <summary>
		/// Price added to the game when a challenge of rank 0..4 is won.
		/// </summary>
		public static int[] RANKUP_ADDPRICE = { 10, 20, 30, 50, 100 };

		public int game_;
		public int rank_;
		public int cost_;
		public int purposValue_;

		public int GetCost()
		{
			return cost_;
		}

		public int GetPurposValue()
		{
			return purposValue_;
		}
	}
}
