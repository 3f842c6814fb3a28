namespace form
{
	using main;
	using kairo.unity.ui;

	/// <summary>
	/// The main game screen: the store and the town, under the menus and panels.
	/// </summary>
	public class GameForm : MyFormBase
	{
		/// <summary>Store extension: [2] and [3] hold the address of the new area.</summary>
		public int[] extension_ = new int[4];
		public int state_;
		public int stateCnt_;

		public GameForm()
		{
			id_ = AppData.FORMID_GAME;
		}

		public void ChangeState(int state)
		{
			state_ = state;
			stateCnt_ = 0;
		}

		public void SetExtensionAddress()
		{
			throw new System.NotImplementedException();
		}

		public void ExtendStore()
		{
			throw new System.NotImplementedException();
		}

		public void SetAllDraw()
		{
			throw new System.NotImplementedException();
		}

		public override bool Update()
		{
			throw new System.NotImplementedException();
		}

		public override void Draw(Graphics g)
		{
			throw new System.NotImplementedException();
		}
	}
}
