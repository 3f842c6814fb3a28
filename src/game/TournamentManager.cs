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

		public int state_;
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

		public int GetDispCnt()
		{
			throw new System.NotImplementedException();
		}

		public bool IsWin1P()
		{
			throw new System.NotImplementedException();
		}
	}
}
