using data;

namespace game
{
	public class Human
	{
		/// <summary>
		/// Frame tables of the characters' animations, one row per animation mode.
		/// </summary>
		public static int[][] HUMAN_ANIME;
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

		public static int GetAnimeIndex(int animeMode, int frame)
		{
			throw new System.NotImplementedException();
		}

		public void UpdateEffect()
		{
			throw new System.NotImplementedException();
		}

		public void DeleteChara()
		{
			throw new System.NotImplementedException();
		}
	}
}
