namespace data
{
	public class TMBonusData
	{
		public int id_;
		public int state_;
		/// <summary>
		/// 0 hearts, 1 items (prize_dataId_ is the item id).
		/// </summary>
		public int prize_type_;
		public int prize_dataId_;
		public int prize_num_;

		public static void ChTMBonus()
		{
			throw new System.NotImplementedException();
		}

		public void ChangeState(int state)
		{
			state_ = state;
		}
	}
}
