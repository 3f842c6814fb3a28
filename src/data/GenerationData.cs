namespace data
{
	public class GenerationData
	{
		/// <summary>
		/// Event rows { generation, bonus money }.
		/// </summary>
		public static int[][] EVENTOCCUR_DATA = new int[][] {
			new int[] { 0, 10 },
			new int[] { 1, 20 },
			new int[] { 2, 30 },
		};

		public string name_;
	}
}
