using System.Linq;
using Xunit;
using kairo.unity.ui;

namespace tests
{
	/// <summary>The debug menu and the town rank-up.</summary>
	public class DebugMenuRankUpTests
	{
		private static main.AppMain Start()
		{
			var app = new main.AppMain();
			app.Start();
			for (int i = 0; i < 5; i++) {
				app.Update(0);
			}
			return app;
		}

		private static void Keys(main.AppMain app, params string[] keys)
		{
			foreach (string k in keys) {
				app.Update(Canvas.KeyOf(k));
				app.Update(0);
			}
		}

		private static bool Drew(main.AppMain app, string text)
		{
			return app.graphics_.texts_.Any(s => s.EndsWith(" " + text));
		}

		[Fact]
		public void DebugMenuStepsModesChangesTheBgmVolumeAndClosesOnBack()
		{
			// A new game's act menu, the first tournament, its entry and entrant, then the battle.
			var app = StartMenuTalkTests.NewGame("店");
			StartMenuTalkTests.Steps(app, "A 1 DOWN 1 DOWN 1 A 1 DOWN 1 A 2 A 2 A 2 A 2 A 2 A 2 A 2");
			Assert.Equal(form.SubForm.TYPE_TM, ((form.SubForm)app.formMan_.GetTopForm()).type_);
			// Its debug key opens the menu while the debug commands are on.
			kairo.common.cfg.Config.DEBUG_CMD = true;
			try {
				Keys(app, "UI_KEY_0");
			} finally {
				kairo.common.cfg.Config.DEBUG_CMD = false;
			}
			var menu = app.formMan_.GetTopForm() as form.DebugForm;
			Assert.NotNull(menu);
			Assert.True(Drew(app, "BGM音量"));
			// Row 4 of the parameters is the BGM volume: RIGHT steps it and the sound player.
			Keys(app, "DOWN", "DOWN", "DOWN", "DOWN", "RIGHT");
			Assert.Equal(1, app.apdat_.sysSave_.ints[3]);
			Assert.Equal(51, SoundPlayer.GetInstance().volume_[0]);
			// The debug key goes on to the game parameters, back closes the menu.
			Keys(app, "UI_KEY_0");
			Assert.Equal(1, menu.mode);
			Assert.True(Drew(app, "大赛point"));
			// Back hands the screen back to the battle.
			app.Update(Canvas.KeyOf("B"));
			var battle = app.formMan_.GetTopForm() as form.SubForm;
			Assert.Equal(form.SubForm.TYPE_TM, battle.type_);
		}

		[Fact]
		public void RankUpAskedWithTermsUnmetSaysNotYetAndKeepsTheRank()
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			var udat = game.UserData.GetInstance();
			game.UserData.rankup_ok = 0;
			int rank = udat.nowRank_;
			var terms = new form.SubForm(form.SubForm.TYPE_AS_RANKUP_TOWN);
			app.formMan_.Push(terms);
			Keys(app, "A");
			Assert.True(Drew(app, "还没有达成等级提升的条件。"));
			Assert.Equal(rank, udat.nowRank_);
			Keys(app, "A");
			Assert.Same(terms, app.formMan_.GetTopForm());
		}

		[Fact]
		public void RankUpWithTermsMetRaisesTheRankAndHandsOnToTheAnimation()
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			var udat = game.UserData.GetInstance();
			int rank = udat.nowRank_;
			game.UserData.rankup_ok = 1;
			try {
				app.formMan_.Push(new form.SubForm(form.SubForm.TYPE_AS_RANKUP_TOWN));
				Keys(app, "A");
			} finally {
				game.UserData.rankup_ok = 0;
			}
			Assert.Equal(rank + 1, udat.nowRank_);
			// The two talks of the rank-up stand over the animation, which the terms left behind.
			Keys(app, "A", "A");
			var top = app.formMan_.GetTopForm() as form.SubForm;
			Assert.Equal(form.SubForm.TYPE_AS_RANKUP_TOWN_ANIME, top.type_);
			for (int i = 0; i < 200; i++) {
				app.Update(0);
			}
			Assert.True(Drew(app, "店铺等级变成了" + (rank + 1) + "!"));
			Keys(app, "A");
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
		}

		[Fact]
		public void GameElementsRowMakesEveryBaseGameTheStores()
		{
			var app = Start();
			var menu = new form.DebugForm();
			app.formMan_.Push(menu);
			// Mode 1 (game parameters), row 15: the game elements open.
			Keys(app, "UI_KEY_0", "UP", "A");
			var udat = game.UserData.GetInstance();
			Assert.Equal(app.apdat_.baseGameData_.Length, udat.gameDataList_.Size());
			Assert.All(app.apdat_.baseGameData_, b => Assert.Equal(1, b.state_));
			// Row 8: a hundred level-ups take every guest to the top level and no further.
			Keys(app, "UP", "UP", "UP", "UP", "UP", "UP", "UP", "RIGHT");
			Assert.All(app.apdat_.guestData_.Where(d => d.charaType_ == 0), d => Assert.Equal(99, d.gameLv_));
		}

		[Fact]
		public void RankUpTermsShowWhichTermsTheTownMeets()
		{
			var app = Start();
			var udat = game.UserData.GetInstance();
			udat.nowRank_ = 0;
			udat.actMeter_[game.UserData.ACTM_VALUE] = app.apdat_.rankUpTerm_[0].values_[3];
			app.formMan_.Push(new form.SubForm(form.SubForm.TYPE_AS_RANKUP_TOWN));
			app.Update(0);
			Assert.True(Drew(app, "活动点数"));
			Assert.False(data.RankUpTerm.rankUpTerm_ch[2]);
			Assert.True(data.RankUpTerm.rankUpTerm_ch[3]);
			// Back closes the terms.
			Keys(app, "B");
			var top = app.formMan_.GetTopForm() as form.SubForm;
			Assert.True(top == null || top.type_ != form.SubForm.TYPE_AS_RANKUP_TOWN);
		}

		[Fact]
		public void DebugWindowRowOpensTheRankUpTermsInPlaceOfTheMenu()
		{
			var app = Start();
			app.formMan_.Push(new form.DebugForm());
			// Mode 2 (windows), page 1, row 5 opens the rank-up terms; the menu takes itself off.
			Keys(app, "UI_KEY_0", "UI_KEY_0", "RIGHT", "DOWN", "DOWN", "DOWN", "DOWN", "DOWN", "A");
			var top = app.formMan_.GetTopForm() as form.SubForm;
			Assert.NotNull(top);
			Assert.Equal(form.SubForm.TYPE_AS_RANKUP_TOWN, top.type_);
			Assert.DoesNotContain(app.graphics_.texts_, s => s.Contains("debug键"));
		}
	}
}
