using game;
using kairo.unity.ui;

namespace data
{
	public class ActivityData
	{
		/// <summary>
		/// Speech bubble texts, one row per dispFukidashiType_.
		/// </summary>
		public static string[][] DISP_COMMENT = new string[][] {
			new string[] { "一起玩吧!\0" },
			new string[] { "好开心!\0" },
			new string[] { "加油!\0\0" },
		};
		public static int DISP_COMMENTINDEX = 0;

		public string name_;
		public string explain_;
		public int state_;
		public int appearRank_;
		public int cost_;
		/// <summary>
		/// { kind, value }: kind 1 store popularity, 2 hearts, 9 activity points.
		/// </summary>
		public int[] effect_;
		public int dispPattern_;
		public int dispFukidashiType_;

		public void ChangeState(int state)
		{
			state_ = state;
		}

		public int GetCost()
		{
			return cost_;
		}

		public void Draw_icon(Graphics g, int x, int y)
		{
			g.DrawImage(UserData.apdat_.resCom_.img[main.AppData.RESCOM_IMG_ICON_ACTIVITY], x, y);
		}
	}
}
