/*
 * Drives main.AppMain one frame at a time with key codes, then checks AppData, the UserData
 * instance and the strings recorded in graphics_.texts_. Start reaches a game past its first
 * frames, with UserData reset and every event counter set to 1. NewGameAtBuildList instead plays
 * the title keys into a new game's opening build list. MakeFloor replaces the map with free
 * squares before a build, so a machine has somewhere to go, or nowhere when the floor is 0 by 0.
 */
using System.Linq;
using Xunit;
using form;
using game;
using data;
using kairo.unity.ui;

namespace tests
{
	/// <summary>Building and information, through the panels as the program runs them.</summary>
	public class BuildInformationTests
	{
		/// <summary>
		/// These come from Canvas.KeyOf, as the names in Keys do, so Update(A) is the same frame as
		/// the step "A".
		/// </summary>
		private static readonly int A = Canvas.KeyOf("A"), B = Canvas.KeyOf("B"), RIGHT = Canvas.KeyOf("RIGHT"), DOWN = Canvas.KeyOf("DOWN");

		private static main.AppMain Start()
		{
			var app = new main.AppMain();
			app.Start();
			for (int i = 0; i < 3; i++) {
				app.Update(0);
			}
			// A store with no machines yet, whose first-time explanations have been seen.
			UserData.NewGame();
			// eventNum_ can still be null at this point; it is then made with 400 counters so the
			// fill below has something to set.
			if (app.apdat_.eventNum_ == null) {
				app.apdat_.eventNum_ = new int[400];
			}
			System.Array.Fill(app.apdat_.eventNum_, 1);
			return app;
		}

		/// <summary>A store floor of w by h free build squares (mapchip 0).</summary>
		private static void MakeFloor(main.AppMain app, int w, int h)
		{
			// The outer index is the width: MakeFloor(app, 1, 2) gives the two squares [0][0] and
			// [0][1].
			app.apdat_.mapchip_ = new Mapchip[w][];
			for (int x = 0; x < w; x++) {
				app.apdat_.mapchip_[x] = new Mapchip[h];
				for (int y = 0; y < h; y++) {
					app.apdat_.mapchip_[x][y] = new Mapchip(0);
				}
			}
		}

		/// <summary>Runs the steps as the host does: a key name for one frame, a number for frames without keys.</summary>
		private static void Keys(main.AppMain app, string steps)
		{
			// Steps are split on single spaces only, so a double space gives an empty step, which
			// TryParse rejects and which then goes to Canvas.KeyOf as a key name.
			foreach (string step in steps.Split(' ')) {
				// A number such as "3" runs three Update(0) calls, giving the panels frames to
				// open or close between keys.
				if (int.TryParse(step, out int n)) {
					for (int i = 0; i < n; i++) {
						app.Update(0);
					}
				}
				else {
					app.Update(Canvas.KeyOf(step));
				}
			}
		}

		/// <summary>A new game from the title, up to the build list it opens with (its first talk read).</summary>
		private static main.AppMain NewGameAtBuildList()
		{
			var app = new main.AppMain();
			app.Start();
			Keys(app, "5 DOWN A 3 UP A 3 A 3 A 3 A 3 A 3 A 3 A 3");
			return app;
		}

		private static bool Drew(main.AppMain app, string text)
		{
			// A recorded entry matches only when it ends with a space and then the whole text, so
			// "建设 1/2" does not match a longer string that merely contains it.
			return app.graphics_.texts_.Any(s => s.EndsWith(" " + text));
		}

		[Fact]
		public void BuyAMachineFromTheBuildListAndPlaceIt()
		{
			var app = NewGameAtBuildList();
			Assert.True(Drew(app, "建设 1/2"));
			MakeFloor(app, 1, 2);
			// The money is read with the list already open, so the only change expected is the
			// price param_[3] of base game 1.
			long money = app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY];
			// DOWN moves to the second entry of the list, which is base game 1, as the name check
			// below confirms.
			Keys(app, "DOWN 1 A 3");
			UserData udat = UserData.GetInstance();
			Assert.Equal(1, udat.gameMachineList_.Size());
			GameMachine machine = (GameMachine)udat.gameMachineList_.ElementAt(0);
			Assert.Equal(app.apdat_.baseGameData_[1].name_, machine.GetGameData().name_);
			// On a 1 by 2 floor the machine lands on [0][0], the first free square.
			Assert.Same(machine, app.apdat_.mapchip_[0][0].GetGameMachine());
			Assert.Equal(money - app.apdat_.baseGameData_[1].param_[3], app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
			Assert.Same(machine, app.apdat_.camera.subGameMachine_);
			Assert.False(Drew(app, "建设 1/2"));
			Assert.Equal(1, app.apdat_.eventNum_[main.AppData.EVENT_LOCATE_BUILD]);
			Assert.IsType<SubForm>(app.formMan_.GetTopForm());
			// Confirming the SubForm closes it, leaving frmGame_ as the top form.
			Keys(app, "A 3");
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
			Assert.True(Drew(app, machine.GetGameData().name_));
		}

		[Fact]
		public void BuildingNeedsTheMoneyAndAFreeSquare()
		{
			var app = NewGameAtBuildList();
			// No free square: the store says so and nothing is bought.
			MakeFloor(app, 0, 0);
			long money = app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY];
			Keys(app, "A 3");
			Assert.True(Drew(app, "没有建设的空间。"));
			Assert.Equal(money, app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
			Keys(app, "A 3");
			// Too little money: a dialog, and the list stays.
			MakeFloor(app, 1, 1);
			// 99 is below the price of the first entry, so confirming shows the dialog and buys
			// nothing.
			app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY] = 99;
			Keys(app, "A 3");
			Assert.True(Drew(app, "资金不足"));
			Assert.Equal(0, UserData.GetInstance().gameMachineList_.Size());
			// A machine in stock is set without paying.
			BaseGameData.GetGame(0).AddNum(1);
			Keys(app, "A 3 A 3");
			Assert.Equal(1, UserData.GetInstance().gameMachineList_.Size());
			Assert.Equal(0, BaseGameData.GetGame(0).num_);
			Assert.Equal(99, app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
		}

		[Fact]
		public void DestructGivesTheGenrePointsBackOnYesOnly()
		{
			var app = Start();
			GameData game = BaseGameData.GetGame(2);
			// The 30 added to param 1 is what a confirmed destruct returns to base game 2's data
			// param 0.
			game.AddParam(1, 30);
			int points = app.apdat_.baseGameData_[2].GetDataParam(0);
			var no = new SubForm(SubForm.TYPE_DESTRUCT_DEVELGAME) { gameData_ = game };
			app.formMan_.Push(no);
			// RIGHT moves the choice off yes, so result_ is 1 and the points stay; without RIGHT,
			// as below, result_ is 0 and the points rise by 30.
			Keys(app, "1 A 3 RIGHT 1 A 1");
			Assert.Equal(1, no.result_);
			Assert.Equal(points, app.apdat_.baseGameData_[2].GetDataParam(0));
			var yes = new SubForm(SubForm.TYPE_DESTRUCT_DEVELGAME) { gameData_ = game };
			app.formMan_.Push(yes);
			Keys(app, "1 A 3 A 1");
			Assert.Equal(0, yes.result_);
			Assert.Equal(points + 30, app.apdat_.baseGameData_[2].GetDataParam(0));
			Keys(app, "A 1");
			Assert.Same(yes, app.formMan_.GetTopForm());
			// After yes, a single A leaves the panel on top; after 70 empty frames the next A
			// closes it.
			Keys(app, "70 A 1");
			Assert.NotSame(yes, app.formMan_.GetTopForm());
		}

		[Fact]
		public void TownFromTheInfoMenuPagesToTheIncome()
		{
			var app = NewGameAtBuildList();
			// The 1234 is drawn on page 3 with a thousands comma, as "1,234円".
			app.apdat_.AddMoney(1234, UserData.RECORD_ID_SHOP);
			Keys(app, "B 3 UP 1 UP 1 A 3");
			Assert.True(Drew(app, "城镇"));
			Keys(app, "A 3");
			Assert.True(Drew(app, "店铺情报 1/4"));
			Keys(app, "RIGHT 1 RIGHT 1");
			Assert.True(Drew(app, "店铺情报 3/4"));
			Assert.True(Drew(app, "1,234円"));
			Keys(app, "B 3");
			Assert.True(Drew(app, "专门区"));
		}

		[Fact]
		public void GameListPagesThroughTheGamesAndCloses()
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
		public void IncomeShowsTheMonthAndTheYearByKind()
		{
			var app = Start();
			app.apdat_.AddMoney(500, UserData.RECORD_ID_SHOP);
			// Moving to month 1 between the two entries puts them in different months: the month
			// page shows only -200, while the year page shows 500 and the total of 500 - 200 =
			// 300.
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
		public void MachineListOpensTheSetupWhichSetsOneMachineThenAll()
		{
			var app = Start();
			MakeFloor(app, 1, 2);
			GameMachine first = BaseGameData.Build(new int[] { 0, 0 }, BaseGameData.GetGame(0), 0, false, false);
			GameMachine second = BaseGameData.Build(new int[] { 1, 0 }, BaseGameData.GetGame(1), 0, false, false);
			second.gameDifficult_ = 2;
			app.formMan_.Push(new SubForm(SubForm.TYPE_INFO_GAMEMACHINE_NEW));
			// DOWN then A opens the setup on the second machine; RIGHT raises only that one, from
			// 2 to 3, while the first stays at 2.
			Keys(app, "DOWN 1 A 1");
			Assert.True(Drew(app, "游戏机设置"));
			Keys(app, "RIGHT 1");
			Assert.Equal(3, second.gameDifficult_);
			Assert.Equal(2, first.gameDifficult_);
			Assert.True(Drew(app, "< 困难 >"));
			// After the soft key, LEFT, DOWN and A leave both machines at level 1, so the change
			// reached the first machine too.
			Keys(app, "UI_KEY_SOFT1 1 LEFT 1 DOWN 1 A 1");
			Assert.Equal(1, first.gameDifficult_);
			Assert.Equal(1, second.gameDifficult_);
			// Each machine's params follow the level the bunch gave it, as one set alone.
			foreach (GameMachine gm in new[] { first, second }) {
				// A new machine set to level 1 gives the popularity that level alone produces, so
				// equal values show the params were worked out again after the bunch change.
				GameMachine alone = new GameMachine(gm.GetGameData());
				alone.gameDifficult_ = 1;
				Assert.Equal(alone.GetPopular(), gm.GetPopular());
			}
		}

		[Fact]
		public void MachineListsNameAPayoutMachinesSettingInPayoutWords()
		{
			var app = Start();
			MakeFloor(app, 1, 1);
			// The first base game whose info type index is 1; its level 0 is drawn in payout
			// words.
			int ufo = System.Array.FindIndex(app.apdat_.baseGameData_, b => b.GetInfoTypeIndex() == 1);
			BaseGameData.Build(new int[] { 0, 0 }, BaseGameData.GetGame(ufo), 0, false, false).gameDifficult_ = 0;
			app.formMan_.Push(new SubForm(SubForm.TYPE_INFO_GAMEMACHINE_NEW));
			Keys(app, "1");
			Assert.True(Drew(app, "非常低"));
			Keys(app, "A 1 RIGHT 1");
			Assert.True(Drew(app, "< 低 >"));
		}

		[Fact]
		public void ItemListTogglesTheAutoStockAndIsSeenOnBack()
		{
			var app = Start();
			ItemData drink = app.apdat_.itemData_.First(d => d.IsAutoStockChangeAble());
			drink.AddItem(3);
			drink.new_ = true;
			// The flag's value is kept so the check below needs only that the soft key flipped it,
			// whichever way it started.
			bool auto = drink.isAutoStock_;
			var list = new SubForm(SubForm.TYPE_INFO_ITEM);
			app.formMan_.Push(list);
			Keys(app, "1");
			Assert.True(Drew(app, drink.name_));
			Keys(app, "UI_KEY_SOFT1 1");
			Assert.NotEqual(auto, drink.isAutoStock_);
			Keys(app, "B 1");
			Assert.False(drink.new_);
			Assert.NotSame(list, app.formMan_.GetTopForm());
		}

		[Fact]
		public void CornerDictionaryClosesAndTheCornersAreNoLongerNew()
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
			// The second A, on the dictionary page, is what clears new_ before B closes the top
			// list.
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
			// Store popularity is the sum of param_[0] for each placed machine's base game plus
			// the activity bonus: with params 10 and 20 it would be 10 + 20 + 7 = 37.
			int expected = app.apdat_.baseGameData_[0].param_[0] + app.apdat_.baseGameData_[1].param_[0] + 7;
			Assert.Equal(expected, udat.GetStorePopular());
			// The generation-01 slot is the sum of generationPopular_[1] over the same two placed
			// machines.
			Assert.Equal(app.apdat_.baseGameData_[0].generationPopular_[1] + app.apdat_.baseGameData_[1].generationPopular_[1],
				UserData.storePopularData_[UserData.STOREPOPULAR_GENE01]);
		}
	}
}
