using kairo.unity.ui;

namespace data
{
	public class ItemData
	{
		/// <summary>
		/// The trophy given for a tournament victory; set by the table loader.
		/// </summary>
		public static ItemData itemData_trophy_;
		/// <summary>
		/// Combination state of the tenant item being shown: -1 none, 0..2 a combination.
		/// </summary>
		public static int tenantItemCombi = -1;

		public int id_;
		public string name_;
		public int state_;
		public int flag_;
		public int haveNum_;
		public int tempHaveNum;
		public bool isAutoStock_;
		public bool isShopSee_;
		public bool new_;
		public int rankShop_;
		/// <summary>
		/// { buy price, sell price }.
		/// </summary>
		public int[] price_;
		public int develGenreCost_;
		public int[] develGenerationPopular_;
		public int[] develGenderPopular_;
		public int[] tenantItemUp_;
		public int tmJoinPrizeLv_;
		/// <summary>
		/// { kind 0..4, amount, move }.
		/// </summary>
		public int[] ufoItemGetParam_;
		public int ufoItemType_;
		public int[] ufoParam_;

		/// <summary>
		/// The items the shop sells now, in id order: those with a shop rank (rankShop_ -1 is not
		/// sold) the store's rank has reached.
		/// </summary>
		public static java.util.Vector GetShopItemList()
		{
			java.util.Vector list = new java.util.Vector();
			int nowRank = game.UserData.GetInstance().nowRank_;
			foreach (ItemData itemData in game.UserData.apdat_.itemData_) {
				if (itemData.rankShop_ != -1 && itemData.rankShop_ <= nowRank) {
					list.AddElement(itemData);
				}
			}
			return list;
		}

		public void AddItem()
		{
			AddItem(1);
		}

		public void AddItem(int num)
		{
			haveNum_ = main.AppData.ClampMax(haveNum_ + num, 999);
		}

		public void ChangeState(int state)
		{
			state_ = state;
		}

		public int GetPrice(int index)
		{
			return price_[index];
		}

		/// <summary>
		/// Whether the item can be set to restock by itself: a UFO catcher prize (ufoItemType_ not
		/// -1) that the shop sells.
		/// </summary>
		public bool IsAutoStockChangeAble()
		{
			return ufoItemType_ != -1 && rankShop_ != -1;
		}

		/// <summary>The item's icon with its top left at (x, y); mode 0 is the list icon at every caller.</summary>
		public void Draw_icon(Graphics g, int x, int y, int mode)
		{
			g.DrawImage(game.UserData.apdat_.resCom_.img[main.AppData.RESCOM_IMG_TREASUREICON00], x, y);
		}

		/// <summary>
		/// The item's effect under an item list: what it raises on a machine (tenantItemUp_, by the
		/// machine's param names), or nothing for an item with no such effect.
		/// </summary>
		public void Draw_winBtmExplain(Graphics g, int x, int y, int anchor)
		{
			string str = string.Empty;
			for (int i = 0; i < tenantItemUp_.Length; i++) {
				if (tenantItemUp_[i] == 0) continue;
				str += BaseGameData.PARAM_NAME[i].TrimEnd('\0') + "+" + tenantItemUp_[i] + " ";
			}
			g.SetColor(form.SubForm.SC_WINDOW_BLACK);
			g.DrawString(str.TrimEnd(), x, y, anchor);
		}

		/// <summary>The line under a list of items: the item's icon and name, centred on x.</summary>
		public void Draw_winBtmExplain2(Graphics g, int x, int y)
		{
			int w = 18 + g.GetFont(null).StringWidth(name_);
			Draw_icon(g, x - w / 2, y - 2, 0);
			g.SetColor(form.SubForm.SC_WINDOW_BLACK);
			g.DrawString(name_, x + w / 2, y, Graphics.RIGHT);
		}
	}
}
