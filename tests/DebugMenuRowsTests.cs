/*
 * Drives the debug menu's rows and the store code behind them, through AppMain's update loop or by
 * direct calls. It covers extending the map and saving the new size, maxing and restoring game
 * params, spawning a guest, forcing a UFO catcher result, auto restocking, and stepping act and
 * mapchip frames. Static switches such as DEBUG_CMD, UFORESULT_AUTO, UFORESULT_ID and HUMAN_MAX
 * are put back in finally blocks. That way a failing assert does not leave them set for later
 * tests.
 */
using System.Linq;
using Xunit;
using kairo.unity.ui;

namespace tests
{
	/// <summary>The debug menu's rows that extend the store, max the games, bring in people and run the UFO catcher.</summary>
	public class DebugMenuRowsTests
	{
		private static void Keys(main.AppMain app, params string[] keys)
		{
			foreach (string k in keys) {
				// Each key is pressed for one frame and released for the next, so every key in the
				// list registers as a new press rather than a held key.
				app.Update(Canvas.KeyOf(k));
				app.Update(0);
			}
		}

		/// <summary>A new game with the debug menu opened over it at mode 0 page, row.</summary>
		private static form.DebugForm Menu(main.AppMain app, int page, int row)
		{
			var menu = new form.DebugForm();
			app.formMan_.Push(menu);
			// One update lets the menu settle on top before its page and row are set directly,
			// skipping the key presses that would reach them.
			app.Update(0);
			menu.state_ = page;
			menu.select_ = row;
			return menu;
		}

		[Fact]
		public void ExtendRowFromTheBattleAddsAColumnOnTheLeft()
		{
			var app = StartMenuTalkTests.NewGame("店");
			StartMenuTalkTests.Steps(app, "A 1 DOWN 1 DOWN 1 A 1 DOWN 1 A 2 A 2 A 2 A 2 A 2 A 2 A 2");
			var corner = app.apdat_.mapchip_[0][0];
			// ch_extend is static, so it is reset here; at 0 the row shows the ★1 LEFT1 text
			// asserted below.
			form.DebugForm.ch_extend = 0;
			kairo.common.cfg.Config.DEBUG_CMD = true;
			try {
				Keys(app, "UI_KEY_0");
			} finally {
				kairo.common.cfg.Config.DEBUG_CMD = false;
			}
			Assert.IsType<form.DebugForm>(app.formMan_.GetTopForm());
			// Row 13 (up twice from the page row): ★1, one square to the LEFT.
			Keys(app, "UP", "UP");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" ★1 : LEFT1"));
			Keys(app, "A");
			// The starting map is 4 by 4, so a column added on the left makes it 5 wide. The old
			// corner moves from [0][0] to [1][0].
			Assert.Equal(5, app.apdat_.mapchip_.Length);
			Assert.Equal(4, app.apdat_.mapchip_[0].Length);
			Assert.Same(corner, app.apdat_.mapchip_[1][0]);
			Assert.Equal(5, game.Map.MAPCHIP_WNUM);
			Assert.IsNotType<form.DebugForm>(app.formMan_.GetTopForm());
		}

		[Fact]
		public void ExtendingUpKeepsTheMachinesAndTheSaveKeepsTheSize()
		{
			var app = StartMenuTalkTests.NewGame("店");
			var game0 = data.BaseGameData.GetGame(0);
			var machine = data.BaseGameData.Build(new[] { 1, 2 }, game0, 0, false, false);
			var frm = app.apdat_.frmGame_;
			frm.extension_[2] = game.UserData.EXTENSIONMODE_UP;
			frm.extension_[3] = 2;
			// The address is set from the direction in extension_[2] and the distance in
			// extension_[3] before ExtendStore uses them.
			frm.SetExtensionAddress();
			frm.ExtendStore();
			Assert.Equal(4, app.apdat_.mapchip_.Length);
			// Extending up by 2 leaves the width at 4 and takes the height from 4 to 6; the built
			// machine is kept on the map.
			Assert.Equal(6, app.apdat_.mapchip_[0].Length);
			Assert.Same(machine, app.apdat_.mapchip_[2][3].GetGameMachine());
			Assert.Null(app.apdat_.mapchip_[2][1].GetGameMachine());
			Assert.Equal(6, game.Map.MAPCHIP_SPOS.Length);
			// A save and load through slot RSSYS_SAVE1 must bring back the 6-high map and the
			// machine on it.
			Assert.True(app.apdat_.SaveData(main.AppData.RSSYS_SAVE1));
			Assert.True(app.apdat_.LoadData(main.AppData.RSSYS_SAVE1));
			Assert.Equal(6, app.apdat_.mapchip_[0].Length);
			Assert.Equal(6, game.Map.MAPCHIP_HNUM);
			Assert.NotNull(app.apdat_.mapchip_[2][3].GetGameMachine());
		}

		[Fact]
		public void ExtensionDistanceRowExtendsTheStoreOnceItIsBackOnTop()
		{
			var app = StartMenuTalkTests.NewGame("店");
			game.UserData.ch_extension_direct = game.UserData.EXTENSIONMODE_RIGHT;
			// With the direction set to right, RIGHT on the row steps the distance from 2 to 3, so
			// the 4-wide store becomes 7 wide.
			game.UserData.ch_extension_dis = 2;
			// Page 16, row 11: RIGHT steps the distance to 3, confirm hands it to the store.
			Menu(app, 16, 11);
			Keys(app, "RIGHT", "A");
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
			Assert.Equal(7, app.apdat_.mapchip_.Length);
			Assert.Equal(0, app.apdat_.frmGame_.state_);
		}

		[Fact]
		public void PointMaxRowMaxesTheGamesAndOffGivesTheirOwnBack()
		{
			var app = StartMenuTalkTests.NewGame("店");
			var gameData = data.BaseGameData.GetGame(0);
			// Static switch reset so the first RIGHT turns the point max on.
			form.DebugForm.ch_openPointMax = 0;
			Menu(app, 0, 9);
			Keys(app, "RIGHT");
			Assert.Equal(data.BaseGameData.PARAM_MAXVALUE, gameData.param_);
			Keys(app, "LEFT");
			// Turning it off copies the base game's params back onto the store's game.
			Assert.Equal(gameData.GetBaseGameData().param_, gameData.param_);
		}

		[Fact]
		public void AppearHumanRowPutsOneGuestInTheMiddleOfTheTown()
		{
			var app = StartMenuTalkTests.NewGame("店");
			// The row's path runs between a save of HUMAN_MAX and its restore, so later tests see
			// the same limit.
			int humanMax = game.UserData.HUMAN_MAX;
			try {
				Menu(app, 7, 1);
				Keys(app, "A");
			} finally {
				game.UserData.HUMAN_MAX = humanMax;
			}
			Assert.Equal(1, app.apdat_.humans_.Size());
			var human = (game.Human)app.apdat_.humans_.ElementAt(0);
			Assert.Equal(new[] { 2, 2 }, human.address_);
			// DebugForm.humanDataIndex picks which guest the row spawns.
			Assert.Same(app.apdat_.guestData_[form.DebugForm.humanDataIndex], human.GetCharaData());
		}

		[Fact]
		public void UfoCatcherPlaysTheForcedResultThenStops()
		{
			var app = StartMenuTalkTests.NewGame("店");
			var ufo = data.BaseGameData.Build(new[] { 0, 0 }, data.BaseGameData.GetGame(4), 0, false, false);
			// AUTO set to 1 makes Start_gameAnime take UFORESULT_ID as the result, here 2.
			game.GameMachine.UFORESULT_AUTO = 1;
			game.GameMachine.UFORESULT_ID = 2;
			try {
				ufo.Start_gameAnime();
			} finally {
				game.GameMachine.UFORESULT_AUTO = 0;
				game.GameMachine.UFORESULT_ID = 0;
			}
			Assert.Equal(2, ufo.game_[game.GameMachine.GAME_RESULT]);
			// The play lasts exactly 3 × UFO_STEP_TIME updates: one short of that it is still
			// running (state 1), and the next update stops it (state 0).
			for (int i = 0; i < 3 * game.GameMachine.UFO_STEP_TIME - 1; i++) {
				ufo.Update_ufoCatcher();
			}
			Assert.Equal(1, ufo.game_[game.GameMachine.GAME_STATE]);
			ufo.Update_ufoCatcher();
			Assert.Equal(0, ufo.game_[game.GameMachine.GAME_STATE]);
			// Drawn with no chance of a catch, the arm misses.
			ufo.Start_gameAnime();
			Assert.Equal(0, ufo.game_[game.GameMachine.GAME_RESULT]);
		}

		[Fact]
		public void RestockBuysOnlyTheAutoStockItemsNoneHeldThatThePurseCovers()
		{
			var app = StartMenuTalkTests.NewGame("店");
			var udat = game.UserData.GetInstance();
			udat.nowRank_ = 1;
			var panda = app.apdat_.itemData_[4];
			var kitten = app.apdat_.itemData_[5];
			panda.isAutoStock_ = true;
			kitten.isAutoStock_ = true;
			// The kitten already holds 3, so the restock skips it; the panda holds none and is
			// bought once at GetPrice(0).
			kitten.haveNum_ = 3;
			long money = app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY];
			udat.StockShopItem();
			Assert.Equal(1, panda.haveNum_);
			Assert.Equal(3, kitten.haveNum_);
			Assert.Equal(money - panda.GetPrice(0), app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
			panda.haveNum_ = 0;
			// With the purse one below the price, the restock buys nothing.
			app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY] = panda.GetPrice(0) - 1;
			udat.StockShopItem();
			Assert.Equal(0, panda.haveNum_);
		}

		[Fact]
		public void ActAndMapchipFrameRowsStepThroughEveryActAndFrame()
		{
			var app = StartMenuTalkTests.NewGame("店");
			var menu = Menu(app, 2, 6);
			// Page 2, row 6 is stepped 17 times, then rows 7 and 10 of page 14 are stepped in
			// turn. The test only asserts that the menu is still on top afterwards.
			for (int i = 0; i < 17; i++) {
				Keys(app, "RIGHT");
			}
			menu.state_ = 14;
			menu.select_ = 7;
			for (int i = 0; i < 4; i++) {
				Keys(app, "RIGHT");
				menu.select_ = 10;
				Keys(app, "RIGHT");
				menu.select_ = 7;
			}
			Assert.Same(menu, app.formMan_.GetTopForm());
		}
	}
}
