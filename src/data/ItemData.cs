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

		public static java.util.Vector GetShopItemList()
		{
			throw new System.NotImplementedException();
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
		/// Whether automatic restocking (isAutoStock_) can be switched: a UFO prize that the shop
		/// sells (rankShop_ not -1), so it can be bought again when the machine runs out.
		/// </summary>
		public bool IsAutoStockChangeAble()
		{
			return ufoItemType_ != -1 && rankShop_ != -1;
		}

		/// <summary>The item's icon, the treasure icon (the item art is missing).</summary>
		public void Draw_icon(Graphics g, int x, int y, int mode)
		{
			main.AppData apdat = game.UserData.apdat_;
			g.DrawImage(apdat.resCom_.img[main.AppData.RESCOM_IMG_TREASUREICON00], x, y);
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

		public void Draw_winBtmExplain2(Graphics g, int x, int y)
		{
			throw new System.NotImplementedException();
		}
	}
}
