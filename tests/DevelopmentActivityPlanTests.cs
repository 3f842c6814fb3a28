using Xunit;
using data;
using form;
using game;
using static tests.StartMenuTalkTests;

namespace tests
{
	/// <summary>Game development and the activity plan, from the act menu as the host runs them.</summary>
	public class DevelopmentActivityPlanTests : System.IDisposable
	{
		/// <summary>The store's games and development these tests leave are not handed to the next test.</summary>
		public void Dispose()
		{
			UserData.NewGame();
		}

		/// <summary>A new game with plan 1 unlocked and the money given, at the plan list (main menu, act, activity plan).</summary>
		private static main.AppMain AtPlanList(long money)
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			app.apdat_.activityData_[1].ChangeState(1);
			app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY] = money;
			Steps(app, "A 1 DOWN 1 DOWN 1 A 1 A");
			return app;
		}

		[Fact]
		public void ActivityPlanRunsTheChosenPlanForItsCost()
		{
			var app = AtPlanList(1000);
			ActivityData plan = app.apdat_.activityData_[1];
			Assert.Equal(SubForm.TYPE_APLAN_TOP_NEWVER, Top(app).type_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" " + plan.name_));
			Steps(app, "DOWN 1 A");
			Assert.Equal(SubForm.TYPE_APLAN_TOP_NEWVER_P2, Top(app).type_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" " + plan.explain_));
			Steps(app, "A");
			Assert.Equal(SubForm.TYPE_APLAN_TOP_FINISH, Top(app).type_);
			Assert.Equal(1000 - plan.cost_, app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
			int hearts = UserData.GetInstance().heartNum_;
			Steps(app, "A 1 A");
			Assert.Equal(hearts + plan.effect_[1], UserData.GetInstance().heartNum_);
			Assert.Equal(SubForm.TYPE_APLAN_TOP_NEWVER, Top(app).type_);
			Steps(app, "B");
			Assert.NotEqual(SubForm.TYPE_APLAN_TOP_NEWVER, Top(app)?.type_);
		}

		[Fact]
		public void ActivityPlanShortOfMoneyOrThoughtAgainTakesNothing()
		{
			var app = AtPlanList(50);
			Steps(app, "A 1 A");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 钱不够哦。"));
			Assert.Equal(50, app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
			Steps(app, "A 1 RIGHT 1 A");
			Assert.Equal(SubForm.TYPE_APLAN_TOP_NEWVER, Top(app).type_);
			Assert.Equal(50, app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
		}

		/// <summary>
		/// A new game with development on the act menu, the store's game of base 0 and item 6 (it
		/// has a genre cost) held twice, at the development top.
		/// </summary>
		private static main.AppMain AtDevelopmentTop(out GameData game)
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			app.apdat_.save_.ints[main.AppData.SAVEI_FLAG] |= UserData.EVENTFLG_MENU_DEVELOP;
			game = BaseGameData.GetGame(0);
			app.apdat_.itemData_[6].haveNum_ = 2;
			Steps(app, "A 1 DOWN 1 DOWN 1 A 1 A");
			return app;
		}

		[Fact]
		public void DevelopmentFromGameAndItemsToTheDevelopedGame()
		{
			var app = AtDevelopmentTop(out GameData game);
			var udat = UserData.GetInstance();
			ItemData item = app.apdat_.itemData_[6];
			Assert.Equal(SubForm.TYPE_DEVEL_NV_TOP, Top(app).type_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 要开发的游戏机"));
			Steps(app, "A 1 A");
			Assert.Equal(game.uid_, udat.develParam_[UserData.DEVELPARAM_GAME]);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" " + game.name_));
			Steps(app, "DOWN 1 A");
			Assert.Equal(SubForm.TYPE_DEVEL_NV_SELE_DEVELOPER, Top(app).type_);
			GuestData developer = (GuestData)Top(app).ary1.ElementAt(0);
			Steps(app, "A");
			Assert.Equal(developer.id_, udat.develParam_[UserData.DEVELPARAM_DEVELOPER]);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" " + developer.name_));
			Steps(app, "DOWN 1 A");
			Assert.Equal(SubForm.TYPE_DEVEL_NV_SELE_ITEM, Top(app).type_);
			Steps(app, "A");
			Assert.Equal(1, item.haveNum_);
			Assert.Equal(item.develGenreCost_, udat.GetDevelItemCost());
			Assert.Equal(1, game.GetDevelItemNum());
			Steps(app, "UI_KEY_SOFT1 1 DOWN 1 A");
			Assert.Equal(1, game.GetBaseGameData().develNum_);
			Assert.Equal(SubForm.TYPE_DEVEL_NV_ANIME_ITEM, Top(app).type_);
			Steps(app, "200 A");
			Assert.Equal(SubForm.TYPE_DEVEL_NV_PARAMUP2, Top(app).type_);
			Steps(app, "A 1 A 1 A 1 A 1 A 1 A 1 A 1 A");
			Assert.Equal(UserData.DEVELPARAMSTATE_DEVELPARAUP_FINISH, udat.develParam_[UserData.DEVELPARAM_STATE]);
			int gen = game.GetGenerationPopular(1);
			Steps(app, "A");
			GameData developed = udat.GetGameDevelGameData();
			Assert.Equal(1, developed.setInfo_);
			Assert.Equal(gen + item.develGenerationPopular_[1], developed.GetGenerationPopular(1));
			Assert.Equal(UserData.DEVELPARAMSTATE_LOCATIONTEST, udat.develParam_[UserData.DEVELPARAM_STATE]);
			Assert.Equal(0, game.GetDevelItemNum());
			Assert.Equal(1, item.haveNum_);
			Assert.NotEqual(SubForm.TYPE_DEVEL_NV_PARAMUP2, Top(app).type_);
		}

		/// <summary>
		/// The whole route of a new game: two development items bought, a machine built, its game
		/// developed with them, tried, named and built beside the plain one, then recycled from its
		/// machine info.
		/// </summary>
		[Fact]
		public void NewGameDevelopsABuiltGameWithShopItemsAndRecyclesIt()
		{
			var app = StartMenuTalkTests.NewGame("店");
			var udat = UserData.GetInstance();
			ItemData item = app.apdat_.itemData_[6];
			GameData plain = BaseGameData.GetGame(0);
			GuestData developer = udat.GetGameDevelDeveloperData();
			int skill = developer.GetParam(0), points = plain.GetBaseGameData().GetDataParam(0);
			Steps(app, "A 3 DOWN 1 DOWN 1 DOWN 1 A 3 A 3 A 3 DOWN 1 DOWN 1 A 3 RIGHT 1 A 3 B 3 B 3 UP 1 UP 1 UP 1 A 3 A 3 A 3 A 3");
			Assert.Equal(2, item.haveNum_);
			Assert.Equal(1, udat.gameMachineList_.Size());
			// The build leaves the store on the machine: back, then the menu.
			Steps(app, "B 3 A 3 DOWN 1 DOWN 1 A 3 A 3 UP 1 A 3");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 没有开发道具。"));
			Steps(app, "A 3 UP 1 A 3 A 3 A 3 UI_KEY_SOFT1 3 DOWN 1 A 200 A 3 A 1 A 1 A 1 A 1 A 1 A 1 A 1 A 3");
			// Popularity and fun rise by the two items' params, fun (its combination) twice over.
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" +" + 4 * item.tenantItemUp_[2]));
			Assert.Equal(skill + 2, developer.GetParam(0));
			long money = app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY];
			Steps(app, "A 3 120");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 人气提高了! 趣味提高了! 难度普通"));
			// The developed game's machine is set on the floor for its test, not paid for.
			Assert.Equal(2, udat.gameMachineList_.Size());
			Assert.Equal(money, app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
			GameData developed = udat.GetGameDevelGameData();
			Assert.Equal(plain.GetParam(1) + 4 * item.tenantItemUp_[2], developed.GetParam(1));
			for (int i = 0; i < 40 && Top(app)?.type_ != SubForm.TYPE_DEVEL_NV_NEWGAME; i++) {
				Steps(app, "A 3");
			}
			kfw.panel.MainPanel.hostText_ = "极速兜风";
			Steps(app, "DOWN 3 A 3 UP 3 A 3 A 3 B 3 A 3 A 3");
			Assert.Equal("极速兜风", developed.name_);
			Assert.Equal(new object[] { plain, developed }, new[] { Top(app).buildList_[0].ElementAt(0), Top(app).buildList_[0].ElementAt(1) });
			// The game room's list shows it; its info's recycle key takes it out of the store's games.
			Steps(app, "B 3 DOWN 1 A 3 A 3 A 3 UP 3 UI_KEY_SOFT1 3 A 3 UI_KEY_SOFT1 3 A 3 A 3 80 A 3");
			Assert.Equal(-1, udat.gameDataList_.IndexOf(developed));
			// Its machine goes with it.
			Assert.Equal(1, udat.gameMachineList_.Size());
			Assert.Same(plain, ((GameMachine)udat.gameMachineList_.ElementAt(0)).GetGameData());
			Assert.True(udat.gameDataList_.IndexOf(plain) >= 0);
			Assert.Equal(points + 2 * item.tenantItemUp_[1] + 4 * item.tenantItemUp_[2], plain.GetBaseGameData().GetDataParam(0));
		}

		[Fact]
		public void DevelopmentRefusesAStartWithoutItemsAndBackTakesTheLastItemOut()
		{
			var app = AtDevelopmentTop(out GameData game);
			var udat = UserData.GetInstance();
			// Until a game is picked, the store's first one is the one to develop.
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" " + game.name_));
			Steps(app, "UP 1 A");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 没有开发道具。"));
			Assert.Equal(0, game.GetBaseGameData().develNum_);
			Steps(app, "A 1 UP 1 A 1 A 1 A");
			Assert.Equal(2, game.GetDevelItemNum());
			Assert.Equal(0, app.apdat_.itemData_[6].haveNum_);
			Assert.Equal(2 * app.apdat_.itemData_[6].develGenerationPopular_[1], udat.ary_develAdd_[SubForm.DEVELITEMIDX_05_GENERATION01]);
			Steps(app, "B");
			Assert.Equal(1, game.GetDevelItemNum());
			Assert.Equal(1, app.apdat_.itemData_[6].haveNum_);
			Assert.Equal(app.apdat_.itemData_[6].develGenerationPopular_[1], udat.ary_develAdd_[SubForm.DEVELITEMIDX_05_GENERATION01]);
			Assert.Equal(SubForm.TYPE_DEVEL_NV_SELE_ITEM, Top(app).type_);
			// Leaving the development and coming back keeps the item put in.
			Steps(app, "UI_KEY_SOFT1 1 B 1 A");
			Assert.Equal(SubForm.TYPE_DEVEL_NV_TOP, Top(app).type_);
			Assert.Equal(1, game.GetDevelItemNum());
			Assert.Equal(1, app.apdat_.itemData_[6].haveNum_);
		}
	}
}
