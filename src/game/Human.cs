using data;

namespace game
{
	public class Human
	{
		/// <summary>
		/// Frame tables of the characters' animations, one row per animation mode (0 to 14):
		/// ascending frame limits of its cels, the last being the cycle. The art is missing, so
		/// every mode is two cels of 8 frames.
		/// </summary>
		public static int[][] HUMAN_ANIME = {
			new int[] { 8, 16 }, new int[] { 8, 16 }, new int[] { 8, 16 }, new int[] { 8, 16 }, new int[] { 8, 16 },
			new int[] { 8, 16 }, new int[] { 8, 16 }, new int[] { 8, 16 }, new int[] { 8, 16 }, new int[] { 8, 16 },
			new int[] { 8, 16 }, new int[] { 8, 16 }, new int[] { 8, 16 }, new int[] { 8, 16 }, new int[] { 8, 16 },
		};
		/// <summary>Names of the character sprite sets.</summary>
		public static string[] SEB_NAME = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14" };
		/// <summary>Face offsets of a sitting character, indexed [direction][anime index].</summary>
		public static int[][][] face_off_sit = {
			new int[][] { new int[2], new int[2] }, new int[][] { new int[2], new int[2] },
			new int[][] { new int[2], new int[2] }, new int[][] { new int[2], new int[2] },
		};
		/// <summary>Walking speed of the characters on the map.</summary>
		public static float MOVE_SPEED;

		/// <summary>The map chip the character stands on, {x, y}.</summary>
		public int[] address_ = new int[2];
		public int handMotion_;
		public int handMotionCnt_;

		/// <summary>Index of this character's data in AppData.guestData_.</summary>
		private int charaDataId_;

		public GuestData GetCharaData()
		{
			return UserData.apdat_.guestData_[charaDataId_];
		}

		public void SetCharaData(GuestData guestData)
		{
			charaDataId_ = guestData.id_;
		}

		public static int GetAnimeIndex(int animeMode, int frame)
		{
			// The mode's row holds ascending frame limits, the last being the cycle: the index is
			// the first limit the frame, taken within the cycle, has not reached.
			int[] limits = HUMAN_ANIME[animeMode];
			int time = frame % limits[limits.Length - 1];
			for (int i = 0; i < limits.Length; i++) {
				if (time < limits[i]) {
					return i;
				}
			}
			return limits.Length - 1;
		}

		/// <summary>
		/// Advances the character's effects a frame. The effects are art that is missing here, so
		/// none are kept to advance.
		/// </summary>
		public void UpdateEffect()
		{
		}

		/// <summary>
		/// Takes the character out of the town; a clerk leaves clerkList_ and its data is no longer
		/// hired (state 0), so it can be recruited again.
		/// </summary>
		public void DeleteChara()
		{
			UserData udat = UserData.GetInstance();
			if (udat.clerkList_.RemoveElement(this)) {
				GetCharaData().ChangeState(0);
			}
			if (UserData.apdat_.humans_ != null) {
				UserData.apdat_.humans_.RemoveElement(this);
			}
		}
	}
}
