using System.Linq;
using Xunit;
using form;
using game;
using data;
using kairo.unity.ui;

namespace tests
{
	/// <summary>J6 build and J7 information, through the panels as the program runs them.</summary>
	public class J6J7Tests
	{
		private static readonly int A = Canvas.KeyOf("A"), B = Canvas.KeyOf("B"), RIGHT = Canvas.KeyOf("RIGHT"), DOWN = Canvas.KeyOf("DOWN");

		private static main.AppMain Start()
		{
			var app = new main.AppMain();
			app.Start();
			for (int i = 0; i < 3; i++) {
				app.Update(0);
			}
			// A store with no machines yet, whose first-time explanations have been seen.
			UserData udat = UserData.GetInstance();
			udat.gameMachineList_.RemoveAllElements();
			udat.gameDataList_.RemoveAllElements();
			if (app.apdat_.eventNum_ == null) {
				app.apdat_.eventNum_ = new int[400];
			}
			System.Array.Fill(app.apdat_.eventNum_, 1);
			return app;
		}

		/// <summary>A store floor of w by h free build squares (mapchip 0).</summary>
		private static void MakeFloor(main.AppMain app, int w, int h)
		{
			app.apdat_.mapchip_ = new Mapchip[w][];
			for (int x = 0; x < w; x++) {
				app.apdat_.mapchip_[x] = new Mapchip[h];
				for (int y = 0; y < h; y++) {
					app.apdat_.mapchip_[x][y] = new Mapchip(0);
				}
			}
		}

		private static bool Drew(main.AppMain app, string text)
		{
			return app.graphics_.texts_.Any(s => s.EndsWith(" " + text));
		}

		[Fact]
		public void J7GameListPagesThroughTheGamesAndCloses()
		{
			var app = Start();
			var panel = new SubForm(SubForm.TYPE_INFO_GAMELIST);
			app.formMan_.Push(panel);
			app.Update(RIGHT);
			Assert.True(Drew(app, "游戏列表 2/10"));
			Assert.True(Drew(app, app.apdat_.baseGameData_[1].name_));
			app.Update(B);
			Assert.NotSame(panel, app.formMan_.GetTopForm());
		}

		[Fact]
		public void J7IncomeShowsTheMonthAndTheYearByKind()
		{
			var app = Start();
			app.apdat_.AddMoney(500, UserData.RECORD_ID_SHOP);
			app.apdat_.save_.ints[main.AppData.SAVEI_MONTH] = 1;
			app.apdat_.SubMoney(200, UserData.RECORD_ID_ELSE);
			app.formMan_.Push(new SubForm(SubForm.TYPE_INFO_INCOME));
			app.Update(0);
			Assert.True(Drew(app, "-200円"));
			Assert.False(Drew(app, "500円"));
			app.Update(RIGHT);
			Assert.True(Drew(app, "本年收支"));
			Assert.True(Drew(app, "500円"));
			Assert.True(Drew(app, "300円"));
		}

		[Fact]
		public void J7MachineSetupChangesTheDifficultyOfTheMachineUnderTheCursor()
		{
			var app = Start();
			MakeFloor(app, 1, 2);
			GameMachine first = BaseGameData.Build(new int[] { 0, 0 }, BaseGameData.GetGame(0), 0, false, false);
			GameMachine second = BaseGameData.Build(new int[] { 1, 0 }, BaseGameData.GetGame(1), 0, false, false);
			second.gameDifficult_ = 2;
			app.formMan_.Push(new SubForm(SubForm.TYPE_INFO_GAMEMACHINE_SETUP));
			app.Update(DOWN);
			app.Update(RIGHT);
			Assert.Equal(3, second.gameDifficult_);
			Assert.Equal(2, first.gameDifficult_);
			Assert.True(Drew(app, "< 困难 >"));
		}

		[Fact]
		public void J7CornerDictionaryClosesAndTheCornersAreNoLongerNew()
		{
			var app = Start();
			SpCornerData corner = app.apdat_.spCornerData_[0];
			corner.new_ = true;
			var top = new SubForm(SubForm.TYPE_INFO_SPCORNER_TOP);
			app.formMan_.Push(top);
			app.Update(0);
			Assert.True(Drew(app, corner.name_));
			app.Update(A);
			Assert.True(Drew(app, "专门区图鉴 1/1"));
			app.Update(0);
			app.Update(A);
			Assert.False(corner.new_);
			app.Update(B);
			Assert.NotSame(top, app.formMan_.GetTopForm());
		}

		[Fact]
		public void StorePopularityCountsThePlacedMachinesAndTheActivityBonus()
		{
			var app = Start();
			MakeFloor(app, 1, 2);
			UserData udat = UserData.GetInstance();
			BaseGameData.Build(new int[] { 0, 0 }, BaseGameData.GetGame(0), 0, false, false);
			BaseGameData.Build(new int[] { 1, 0 }, BaseGameData.GetGame(1), 0, false, false);
			udat.AddPopularActBonus(7);
			int expected = app.apdat_.baseGameData_[0].param_[0] + app.apdat_.baseGameData_[1].param_[0] + 7;
			Assert.Equal(expected, udat.GetStorePopular());
			Assert.Equal(app.apdat_.baseGameData_[0].generationPopular_[1] + app.apdat_.baseGameData_[1].generationPopular_[1],
				UserData.storePopularData_[UserData.STOREPOPULAR_GENE01]);
		}
	}
}
