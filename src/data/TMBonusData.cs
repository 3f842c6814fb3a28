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
		public string name_;
		/// <summary>
		/// What earns the bonus: term_type_ 0 tournaments entered, 1 victories (the
		/// UserData.tmTotalData_ counts), reaching term_value_.
		/// </summary>
		public int term_type_;
		public int term_value_;

		/// <summary>State 0 not yet earned, 1 earned and not yet received, 2 received.</summary>
		public const int STATE_NONE = 0, STATE_ACHIVE = 1, STATE_GET = 2;

		/// <summary>
		/// Marks each bonus whose term is now met as earned, and shows the first earned one not yet
		/// received (TYPE_TM_BONUS_ACHIVE); that panel calls this again when it closes, so they
		/// come one after another.
		/// </summary>
		public static void ChTMBonus()
		{
			main.AppData apdat = game.UserData.apdat_;
			game.UserData udat = game.UserData.GetInstance();
			TMBonusData show = null;
			for (int i = 0; i < apdat.tmBonusData_.Length; i++) {
				TMBonusData d = apdat.tmBonusData_[i];
				if (d.state_ == STATE_NONE && d.IsAchive(udat)) {
					d.ChangeState(STATE_ACHIVE);
				}
				if (d.state_ == STATE_ACHIVE && show == null) {
					show = d;
				}
			}
			if (show != null) {
				form.SubForm subForm = new form.SubForm(form.SubForm.TYPE_TM_BONUS_ACHIVE);
				subForm.tmBonusData_ = show;
				apdat.Push(subForm);
			}
		}

		public bool IsAchive(game.UserData udat)
		{
			int count = term_type_ == 0 ? udat.tmTotalData_[game.UserData.TTD_NUM_JOIN] : udat.tmTotalData_[game.UserData.TTD_NUM_VICTORY];
			return count >= term_value_;
		}

		public void ChangeState(int state)
		{
			state_ = state;
		}
	}
}
