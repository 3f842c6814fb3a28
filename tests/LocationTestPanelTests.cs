using Xunit;
using data;
using form;
using game;
using static tests.StartMenuTalkTests;

namespace tests
{
	/// <summary>Game development: the location test after a development and the complete panel, as the host runs them.</summary>
	public class LocationTestPanelTests : System.IDisposable
	{
		/// <summary>The store's games and development these tests leave are not handed to the next test.</summary>
		public void Dispose()
		{
			UserData.NewGame();
		}

		/// <summary>
		/// A development from the act menu of the store's game of base 0 with item 6, whose result
		/// raises the game's popularity and fun (params 0 and 1), not its difficulty, confirmed to its
		/// end; game is the developed game.
		/// </summary>
		private static main.AppMain Developed(out GameData game)
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			app.apdat_.save_.ints[main.AppData.SAVEI_FLAG] |= UserData.EVENTFLG_MENU_DEVELOP;
			app.apdat_.itemData_[6].haveNum_ = 1;
			Steps(app, "A 1 DOWN 1 DOWN 1 A 1 A 1 A 1 A 1 DOWN 1 A 1 A 1 DOWN 1 A 1 A 1 UI_KEY_SOFT1 1 DOWN 1 A 200 A");
			Steps(app, "A 1 A 1 A 1 A 1 A 1 A 1 A 1 A 1 A");
			game = UserData.GetInstance().GetGameDevelGameData();
			return app;
		}

		[Fact]
		public void DevelopmentGoesThroughItsLocationTestToTheCompletedGame()
		{
			var app = Developed(out GameData game);
			var udat = UserData.GetInstance();
			Assert.True(game.IsLocationTestGameData());
			// The build's first talk stands over the location test, which the store's guests start.
			Assert.Equal(SubForm.TYPE_TALK, Top(app).type_);
			Steps(app, "A");
			SubForm test = Top(app);
			Assert.Equal(SubForm.TYPE_DEVEL_NV_LOCATIONTEST, test.type_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 试运营 " + game.name_));
			int testers = System.Array.FindAll(app.apdat_.guestData_, g => g.state_ == 1 && g.charaType_ == 0).Length;
			Assert.Equal(testers, udat.locationTestParamList_.Size());
			int[] first = (int[])udat.locationTestParamList_.ElementAt(0);
			GuestData firstGuest = app.apdat_.guestData_[first[UserData.LOCATIONTESTPARAM_ARY_GUESTDATAID]];
			int popular = game.GetGenerationPopular(firstGuest.generation_);
			Steps(app, "40");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 人气提高了! 趣味提高了!"));
			for (int i = 0; i < 100 && test.locationTest_[SubForm.LOCATIONTEST_STATE] != SubForm.ANIMELOCATIONTEST_STATE06_SELECT; i++) {
				Steps(app, "A");
			}
			// Each guest's two risen params raised their generation's popularity by two.
			int same = System.Array.FindAll(app.apdat_.guestData_, g => g.state_ == 1 && g.charaType_ == 0 && g.generation_ == firstGuest.generation_).Length;
			Assert.Equal(popular + 2 * same, game.GetGenerationPopular(firstGuest.generation_));
			Steps(app, "DOWN");
			Assert.Equal(1, test.select_);
			Steps(app, "A");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 试运营结束了。"));
			Assert.Equal(UserData.DEVELPARAMSTATE_NOTHING, udat.develParam_[UserData.DEVELPARAM_STATE]);
			Assert.Equal(1, udat.develParam_[UserData.DEVELPARAM_DEVELNUM]);
			Assert.False(game.IsLocationTestGameData());
			Assert.Equal(0, udat.locationTestParamList_.Size());
			Steps(app, "A 45");
			Assert.Equal(SubForm.TYPE_DEVEL_NV_COMPLETE, Top(app).type_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" " + game.GetBaseGameData().name_ + "的游戏开发"));
			Steps(app, "A");
			Assert.Equal(SubForm.TYPE_DEVEL_NV_NEWGAME, Top(app).type_);
			Assert.Same(game, Top(app).gameData_);
			Steps(app, "A 1 A");
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
			// The next development starts free, from a game not developed yet.
			Assert.False(udat.GetGameDevelGameData().IsDevelopGameData());
		}

		[Fact]
		public void NoLocationTestWithoutADevelopmentInItAndABuildStartsNone()
		{
			var app = StartMenuTalkTests.NewGame("店");
			var udat = UserData.GetInstance();
			// As the debug menu opens it: with no development in its location test, talk 141 and close.
			app.apdat_.Push(new SubForm(SubForm.TYPE_DEVEL_NV_LOCATIONTEST));
			Steps(app, "1");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 没有开发中的游戏，不能试运营"));
			Steps(app, "A");
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
			// A machine bought from the build list is no development of the store's own.
			Steps(app, "A 1 A 1 A 1 A 1 A 1");
			GameData built = (GameData)udat.gameDataList_.ElementAt(0);
			Assert.Equal(1, udat.gameMachineList_.Size());
			Assert.Equal(0, built.setInfo_);
			Assert.False(built.IsLocationTestGameData());
			Assert.Equal(UserData.DEVELPARAMSTATE_NOTHING, udat.develParam_[UserData.DEVELPARAM_STATE]);
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
		}
	}
}
