using System.IO;
using Xunit;
using form;
using kairo.unity.ui;

namespace tests
{
	/// <summary>Save and load (J3), config (J4), texts and reports (J5), shopping (J19).</summary>
	public class J3J4J5J19Tests
	{
		private static main.AppMain Start()
		{
			kairo.unity.util.Property.saveDir_ = Path.Combine(Path.GetTempPath(), "j3j4j5j19_" + System.Guid.NewGuid().ToString("N"));
			var app = new main.AppMain();
			app.Start();
			Frames(app, "5");
			return app;
		}

		/// <summary>Runs host steps: key names held one frame, numbers for empty frames.</summary>
		private static void Frames(main.AppMain app, string steps)
		{
			foreach (string step in steps.Split(' ')) {
				if (int.TryParse(step, out int n)) {
					for (int i = 0; i < n; i++) app.Update(0);
				} else {
					app.Update(Canvas.KeyOf(step));
					app.Update(0);
				}
			}
		}

		private static SubForm Open(main.AppMain app, SubForm form)
		{
			app.formMan_.Push(form);
			app.Update(0);
			return form;
		}

		[Fact]
		public void ConfigChangesTheVolumesAndKeepsThemInTheSystemSave()
		{
			var app = Start();
			var form = Open(app, new SubForm(SubForm.TYPE_CONFIG));
			Frames(app, "RIGHT RIGHT DOWN RIGHT LEFT LEFT");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" BGM音量"));
			Assert.Equal(2, app.apdat_.sysSave_.ints[main.AppData.SYSSAVEI_BGM_LEVEL]);
			Assert.Equal(0, app.apdat_.sysSave_.ints[main.AppData.SYSSAVEI_SE_LEVEL]);
			Assert.Equal(102, SoundPlayer.GetInstance().volume_[0]);
			Assert.True(SoundPlayer.GetInstance().mute_[1]);
			Frames(app, "A");
			Assert.NotSame(form, app.formMan_.GetTopForm());
			var saved = new kairo.unity.util.Property(main.AppData.SYSSAVEI_END, main.AppData.SYSSAVEL_END, main.AppData.SYSSAVES_END, main.AppData.SYSSAVEB_END);
			Assert.True(saved.Load(main.AppData.RS_SYSTEM, main.AppData.RSSYS_SYSSAVE));
			Assert.Equal(2, saved.ints[main.AppData.SYSSAVEI_BGM_LEVEL]);
		}

		[Fact]
		public void SavePanelWritesTheSlotAndLoadReadsItBackAndDeleteClearsIt()
		{
			var app = Start();
			var apdat = app.apdat_;
			var udat = game.UserData.GetInstance();
			apdat.eventNum_ = new int[300];
			apdat.eventNum_[7] = 2;
			apdat.save_.strs[main.AppData.SAVES_NAME] = "Arcade";
			apdat.save_.lngs[main.AppData.SAVEL_MONEY] = 12345;
			apdat.save_.ints[main.AppData.SAVEI_YEAR] = 1;
			apdat.itemData_[3].haveNum_ = 9;
			var gameData = data.GameData.GetPlainGameData(2);
			gameData.uid_ = 77;
			udat.gameDataList_.AddElement(gameData);
			udat.heartNum_ = 42;
			main.AppData.currentSaveSlot_ = main.AppData.RSSYS_SAVE2;

			var form = Open(app, new SubForm(SubForm.TYPE_SAVE));
			Frames(app, "2");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 游戏已保存"));
			Frames(app, "A");
			Assert.NotSame(form, app.formMan_.GetTopForm());
			Assert.Equal(20101, apdat.sysSave_.ints[main.AppData.SYSSAVEI_SAVE2_DATE]);
			Assert.Equal("Arcade", apdat.sysSave_.strs[main.AppData.SYSSAVES_SAVE2_NAME]);
			Assert.Equal("12,345", apdat.sysSave_.strs[main.AppData.SYSSAVES_SAVE2_MONEY]);

			apdat.save_.lngs[main.AppData.SAVEL_MONEY] = 1;
			apdat.itemData_[3].haveNum_ = 0;
			apdat.eventNum_ = new int[300];
			udat.gameDataList_.RemoveAllElements();
			udat.heartNum_ = 0;
			Assert.True(apdat.LoadData(main.AppData.RSSYS_SAVE2));
			Assert.Equal(12345, apdat.save_.lngs[main.AppData.SAVEL_MONEY]);
			Assert.Equal(9, apdat.itemData_[3].haveNum_);
			Assert.Equal(2, apdat.eventNum_[7]);
			Assert.Equal(42, udat.heartNum_);
			Assert.Equal(77, ((data.GameData)udat.gameDataList_.ElementAt(0)).uid_);

			Assert.True(apdat.DeleteData(main.AppData.RSSYS_SAVE2));
			Assert.False(apdat.IsExistSaveData(main.AppData.RSSYS_SAVE2));
			Assert.False(apdat.LoadData(main.AppData.RSSYS_SAVE2));
		}

		[Fact]
		public void SavingWithNoSlotChosenFailsAndLeavesTheSystemSave()
		{
			var app = Start();
			main.AppData.currentSaveSlot_ = main.AppData.RSSYS_SYSSAVE;
			app.apdat_.sysSave_.ints[main.AppData.SYSSAVEI_BGM_LEVEL] = 3;
			Open(app, new SubForm(SubForm.TYPE_SAVE));
			Frames(app, "2");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 保存失败"));
			Assert.False(app.apdat_.sysSave_.Load(main.AppData.RS_SYSTEM, main.AppData.RSSYS_SYSSAVE));
			Assert.False(app.apdat_.LoadData(main.AppData.RSSYS_AUTO1));
		}

		[Fact]
		public void ManualPagesThroughItsTextsAndConfirmCloses()
		{
			var app = Start();
			var form = Open(app, new SubForm(SubForm.TYPE_MANUAL));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 教学 1/6"));
			Frames(app, "RIGHT");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 【大赛】"));
			Frames(app, "RIGHT RIGHT RIGHT LEFT");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 大赛决斗提示 4/6"));
			Frames(app, "A");
			Assert.NotSame(form, app.formMan_.GetTopForm());
		}

		[Fact]
		public void NewsShowsItsTitleAndTextWithTheArgumentAndClosesOnConfirm()
		{
			var app = Start();
			app.apdat_.newsTexts_[1] = "<x>赢了<x>。";
			var form = Open(app, SubForm.MakeNews(1, "小明\t新人杯"));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 大赛公告"));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 小明赢了新人杯。"));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 娱乐通信 1/1"));
			Frames(app, "A");
			Assert.NotSame(form, app.formMan_.GetTopForm());
		}

		[Fact]
		public void EventRevealsItsTextThenConfirmCloses()
		{
			var app = Start();
			var form = new SubForm(SubForm.TYPE_EVENT);
			form.eventId_ = 1;
			form.value1_ = SubForm.EVENT_UNHAPPY;
			Open(app, form);
			Frames(app, "A");
			Assert.Same(form, app.formMan_.GetTopForm());
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 游戏机坏了。"));
			Frames(app, "A");
			Assert.NotSame(form, app.formMan_.GetTopForm());
		}

		[Fact]
		public void ClearPointAddsTheWeightedPointsAndKeepsANewHighScore()
		{
			var app = Start();
			var udat = game.UserData.GetInstance();
			app.apdat_.save_.strs[main.AppData.SAVES_NAME] = "Arcade";
			app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY] = 200000;
			udat.hscAchieveNum_ = 2;
			udat.tmTotalData_[game.UserData.TTD_NUM_VICTORY] = 1;
			var form = Open(app, new SubForm(SubForm.TYPE_CLEARPOINT));
			Assert.Equal(1000, udat.clear_point[game.UserData.CP_MONEY][1]);
			Assert.Equal(200, udat.clear_point[game.UserData.CP_HSC_WINNUM][1]);
			Assert.Equal(100, udat.clear_point[game.UserData.CP_TM_WINNUM][1]);
			long sum = 0;
			foreach (long[] cp in udat.clear_point) sum += cp[1];
			Assert.Equal(sum, udat.ranking_point);
			Frames(app, "200");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 挑战达成数"));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 新纪录!"));
			Assert.Equal(udat.ranking_point, app.apdat_.sysSave_.lngs[main.AppData.SYSSAVEL_HIGHSCORE]);
			Assert.Equal("Arcade", app.apdat_.sysSave_.strs[main.AppData.SYSSAVES_HIGHSCORE_NAME]);
			Frames(app, "A");
			Assert.NotSame(form, app.formMan_.GetTopForm());
		}

		[Fact]
		public void ClearPointBelowTheHighScoreLeavesItAndConfirmSkipsTheCount()
		{
			var app = Start();
			app.apdat_.sysSave_.lngs[main.AppData.SYSSAVEL_HIGHSCORE] = 99999999;
			Open(app, new SubForm(SubForm.TYPE_CLEARPOINT));
			Frames(app, "A");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 99,999,999"));
			Assert.DoesNotContain(app.graphics_.texts_, s => s.EndsWith(" 新纪录!"));
			Assert.Equal(99999999, app.apdat_.sysSave_.lngs[main.AppData.SYSSAVEL_HIGHSCORE]);
		}
	}
}
