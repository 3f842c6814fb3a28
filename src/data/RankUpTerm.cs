namespace data
{
	public class RankUpTerm
	{
		/// <summary>
		/// Which terms of the current rank are met, one flag a term; sized by the table loader.
		/// </summary>
		public static bool[] rankUpTerm_ch;

		public int[] terms_;

		public static void ChRankUpTerm(int rank)
		{
			throw new System.NotImplementedException();
		}

		public static void UpRank()
		{
			throw new System.NotImplementedException();
		}
	}
}
