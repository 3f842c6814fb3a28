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

		public bool IsAutoStockChangeAble()
		{
			throw new System.NotImplementedException();
		}

		/// <summary>The item's icon with its top left at (x, y): the trophy's own, else the treasure one.</summary>
		public void Draw_icon(Graphics g, int x, int y, int mode)
		{
			main.AppData apdat = game.UserData.apdat_;
			int img = this == itemData_trophy_ ? main.AppData.RESCOM_IMG_ICON_TROPHY : main.AppData.RESCOM_IMG_TREASUREICON00;
			g.DrawImage(apdat.resCom_.img[img], x, y);
		}

		public void Draw_winBtmExplain(Graphics g, int x, int y, int anchor)
		{
			throw new System.NotImplementedException();
		}

		public void Draw_winBtmExplain2(Graphics g, int x, int y)
		{
			throw new System.NotImplementedException();
		}
	}
}
