using game;

namespace data
{
	public class ActData
	{
		public int charaId_;
		public int actId_;
		public int attackId_;
		public int[] animeTime_;

		/// <summary>
		/// The act data of one character's act, found by its chara and act ids.
		/// </summary>
		public static ActData GetActData(int charaId, int actId)
		{
			main.AppData apdat = UserData.apdat_;
			for (int i = 0; i < apdat.actData_.Length; i++) {
				ActData d = apdat.actData_[i];
				if (d.charaId_ == charaId && d.actId_ == actId) return d;
			}
			return null;
		}

		public AttackData GetAttackData()
		{
			return UserData.apdat_.attackData_[attackId_];
		}
	}
}
