/*
 * Drives the program frame by frame with key presses, pushing panels and checking the strings
 * drawn, the save records and the sound levels. Start points the save folder at a new temporary
 * directory and boots the program; Frames feeds input; Open pushes a panel and runs one frame so
 * its first drawing can be checked at once. Several tests start from
 * StartMenuTalkTests.NewGameNoFlags instead. They share the UserData and SoundPlayer singletons
 * and the static currentSaveSlot_ and saveDir_, which is why each test sets what it reads.
 */
using System.IO;
using Xunit;
using form;
using kairo.unity.ui;

namespace tests
{
	/// <summary>Save and load, config, texts and reports, shopping.</summary>
	public class SaveConfigTextsShopTests
	{
		private static main.AppMain Start()
		{
			// A new directory for each start keeps save records written by one test out of the
			// next; the "N" format gives the Guid as 32 hex digits with no hyphens.
			kairo.unity.util.Property.saveDir_ = Path.Combine(Path.GetTempPath(), "j3j4j5j19_" + System.Guid.NewGuid().ToString("N"));
			var app = new main.AppMain();
			app.Start();
			Frames(app, "5");
			return app;
		}

		/// <summary>Runs host steps: key names held one frame, numbers for empty frames.</summary>
		private static void Frames(main.AppMain app, string steps)
		{
			// Unlike StartMenuTalkTests.Steps, which adds one empty frame only at the end, this
			// puts an empty frame after every key.
			foreach (string step in steps.Split(' ')) {
				if (int.TryParse(step, out int n)) {
					for (int i = 0; i < n; i++) app.Update(0);
				} else {
					// A key is held for one frame and released on the next, so two of the same key
					// in a row, as in RIGHT RIGHT, are separated by a frame with no key.
					app.Update(Canvas.KeyOf(step));
					app.Update(0);
				}
			}
		}

		private static SubForm Open(main.AppMain app, SubForm form)
		{
			// The extra frame matters because callers such as the manual test assert on drawn text
			// straight after Open.
			app.formMan_.Push(form);
			app.Update(0);
			return form;
		}

		[Fact]
		public void ConfigChangesTheVolumesAndKeepsThemInTheSystemSave()
		{
			var app = Start();
			var form = Open(app, new SubForm(SubForm.TYPE_CONFIG));
			// The test expects BGM level 2 to give volume 102 on channel 0, and SE level 0 to mute
			// channel 1.
			Frames(app, "RIGHT RIGHT DOWN RIGHT LEFT LEFT");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" BGM音量"));
			Assert.Equal(2, app.apdat_.sysSave_.ints[main.AppData.SYSSAVEI_BGM_LEVEL]);
			Assert.Equal(0, app.apdat_.sysSave_.ints[main.AppData.SYSSAVEI_SE_LEVEL]);
			Assert.Equal(102, SoundPlayer.GetInstance().volume_[0]);
			Assert.True(SoundPlayer.GetInstance().mute_[1]);
			Frames(app, "A");
			Assert.NotSame(form, app.formMan_.GetTopForm());
			// A separate Property sized by the system END constants reads the record from disk, so
			// the check does not rely on the in-memory sysSave_.
			var saved = new kairo.unity.util.Property(main.AppData.SYSSAVEI_END, main.AppData.SYSSAVEL_END, main.AppData.SYSSAVES_END, main.AppData.SYSSAVEB_END);
			Assert.True(saved.Load(main.AppData.RS_SYSTEM, main.AppData.RSSYS_SYSSAVE));
			Assert.Equal(2, saved.ints[main.AppData.SYSSAVEI_BGM_LEVEL]);
			// Zeroing the volume first means the 102 after the restart can only come from the
			// system save loaded at start.
			SoundPlayer.GetInstance().SetVolume(0, 0);
			var restarted = new main.AppMain();
			restarted.Start();
			Frames(restarted, "2");
			Assert.Equal(102, SoundPlayer.GetInstance().volume_[0]);
		}

		[Fact]
		public void SavePanelWritesTheSlotAndLoadReadsItBackAndDeleteClearsIt()
		{
			var app = Start();
			var apdat = app.apdat_;
			var udat = game.UserData.GetInstance();
			// A fresh array with a known value at index 7 lets the load be checked for restoring
			// event counts.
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
			udat.AppearClerk(apdat.guestData_[2], false);
			// The save panel writes to whatever slot currentSaveSlot_ names, here slot 2, whose
			// summary fields are checked below.
			main.AppData.currentSaveSlot_ = main.AppData.RSSYS_SAVE2;

			var form = Open(app, new SubForm(SubForm.TYPE_SAVE));
			Frames(app, "2");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 游戏已保存"));
			Frames(app, "A");
			Assert.NotSame(form, app.formMan_.GetTopForm());
			Assert.Equal(20101, apdat.sysSave_.ints[main.AppData.SYSSAVEI_SAVE2_DATE]);
			Assert.Equal("Arcade", apdat.sysSave_.strs[main.AppData.SYSSAVES_SAVE2_NAME]);
			// The slot summary keeps the money as comma-separated text: 12345 becomes "12,345".
			Assert.Equal("12,345", apdat.sysSave_.strs[main.AppData.SYSSAVES_SAVE2_MONEY]);

			// Every value saved above is overwritten so that each assertion after LoadData proves
			// it came back from the slot.
			apdat.save_.lngs[main.AppData.SAVEL_MONEY] = 1;
			apdat.itemData_[3].haveNum_ = 0;
			apdat.eventNum_ = new int[300];
			udat.gameDataList_.RemoveAllElements();
			udat.heartNum_ = 0;
			Assert.True(apdat.LoadData(main.AppData.RSSYS_SAVE2));
			// The singleton is fetched again after loading instead of keeping the reference taken
			// earlier.
			udat = game.UserData.GetInstance();
			Assert.Equal(12345, apdat.save_.lngs[main.AppData.SAVEL_MONEY]);
			Assert.Equal(9, apdat.itemData_[3].haveNum_);
			Assert.Equal(2, apdat.eventNum_[7]);
			Assert.Equal(42, udat.heartNum_);
			Assert.Equal(77, ((data.GameData)udat.gameDataList_.ElementAt(0)).uid_);
			Assert.Equal(2, ((game.Human)udat.clerkList_.ElementAt(0)).GetCharaData().id_);

			// After a delete, both the existence check and a load of the same slot report false.
			Assert.True(apdat.DeleteData(main.AppData.RSSYS_SAVE2));
			Assert.False(apdat.IsExistSaveData(main.AppData.RSSYS_SAVE2));
			Assert.False(apdat.LoadData(main.AppData.RSSYS_SAVE2));
		}

		[Fact]
		public void SavingWithNoSlotChosenFailsAndLeavesTheSystemSave()
		{
			var app = Start();
			// Naming the system slot as the current one makes the save panel report failure, and
			// the fresh save directory still holds neither a system record nor an autosave.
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
			// The manual opens on page 1 of 6; RIGHT three times and LEFT once from page 2 land on
			// page 4.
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
			// Each <x> is filled, in order, by the tab-separated values passed to MakeNews, and
			// the six breaks push the last word onto page 2.
			app.apdat_.newsTexts_[1] = "<x>赢了<x>。<br><br><br><br><br><br>完";
			var form = Open(app, SubForm.MakeNews(1, "小明\t新人杯"));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 首次大赛优胜"));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 小明赢了新人杯。"));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 娱乐通信 1/2"));
			Frames(app, "A");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 娱乐通信 2/2"));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 完"));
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
			// The first confirm only reveals the text and the panel stays; the second closes it.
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
			// Worked from the inputs: money 200000 gives 1000, 2 achievements give 200 and 1
			// victory gives 100, so these rows weigh 1 point per 200 money and 100 per achievement
			// or win.
			Assert.Equal(1000, udat.clear_point[game.UserData.CP_MONEY][1]);
			Assert.Equal(200, udat.clear_point[game.UserData.CP_HSC_WINNUM][1]);
			Assert.Equal(100, udat.clear_point[game.UserData.CP_TM_WINNUM][1]);
			long sum = 0;
			// The ranking total equals the sum of column 1 over every clear_point row.
			foreach (long[] cp in udat.clear_point) sum += cp[1];
			Assert.Equal(sum, udat.ranking_point);
			// 200 frames let the count run to its end, after which the new high score and the
			// store name are written to the system save.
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
			// A high score above the computed total must stay unchanged, and confirming skips
			// straight to the final figure.
			app.apdat_.sysSave_.lngs[main.AppData.SYSSAVEL_HIGHSCORE] = 99999999;
			Open(app, new SubForm(SubForm.TYPE_CLEARPOINT));
			Frames(app, "A");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 99,999,999"));
			Assert.DoesNotContain(app.graphics_.texts_, s => s.EndsWith(" 新纪录!"));
			Assert.Equal(99999999, app.apdat_.sysSave_.lngs[main.AppData.SYSSAVEL_HIGHSCORE]);
		}

		[Fact]
		public void ShopBuysAndSellsItemsFromTheMainMenu()
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			app.apdat_.save_.ints[main.AppData.SAVEI_FLAG] |= game.UserData.EVENTFLG_MENU_SHOP;
			long money = app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY];
			var drink = app.apdat_.itemData_[1];
			Frames(app, "A DOWN DOWN DOWN A");
			// Confirm is pressed until the shopping top is on top, passing whatever talks come
			// first.
			while (!(app.formMan_.GetTopForm() is SubForm top && top.type_ == SubForm.TYPE_SHOPPING_TOP)) {
				Frames(app, "A");
			}
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 购买道具"));
			Frames(app, "A");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" " + drink.name_));
			// Opening the drink and pressing RIGHT twice raises the count to 3 before buying;
			// money falls by three times the buy price, GetPrice(0).
			Frames(app, "A RIGHT RIGHT A");
			Assert.Equal(3, drink.haveNum_);
			Assert.Equal(money - 3 * drink.GetPrice(0), app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" " + SubForm.TBMODE_HELPMSG_ALLWAYS));
			// Back, down to selling, then the drink; one confirm sells a single unit at the sell
			// price, GetPrice(1), leaving 2.
			Frames(app, "B DOWN A A");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 卖出数"));
			Frames(app, "A");
			Assert.Equal(2, drink.haveNum_);
			Assert.Equal(money - 3 * drink.GetPrice(0) + drink.GetPrice(1), app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
		}

		[Fact]
		public void ShopRefusesToSellWithNothingHeldAndToBuyWithoutTheMoney()
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			app.apdat_.save_.ints[main.AppData.SAVEI_FLAG] |= game.UserData.EVENTFLG_MENU_SHOP;
			// Marking the shop's first event as already run lets the fixed key sequence reach the
			// sell item with no talk in between.
			app.apdat_.eventNum_[main.AppData.EVENT_INIT_SHOPTOP_RANK0] = 1;
			Frames(app, "A DOWN DOWN DOWN A DOWN A");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 没有道具。"));
			ConfirmUntil(app, " 卖出道具");
			Assert.Equal(SubForm.TYPE_SHOPPING_TOP, ((SubForm)app.formMan_.GetTopForm()).type_);
			app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY] = 0;
			// With money at 0, buying the drink is refused and none is added.
			Frames(app, "UP A A");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 钱不够哦。"));
			Assert.Equal(0, app.apdat_.itemData_[1].haveNum_);
		}

		[Fact]
		public void SystemMenuSavesAndTheTitleContinuesTheGame()
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY] = 4321;
			// Main menu, UP wraps to the system menu, then save; the slot 1 summary keeps the
			// store name and money.
			Frames(app, "A UP A A 2");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 游戏已保存"));
			Frames(app, "A");
			Assert.Equal("店", app.apdat_.sysSave_.strs[main.AppData.SYSSAVES_SAVE1_NAME]);
			Assert.Equal("4,321", app.apdat_.sysSave_.strs[main.AppData.SYSSAVES_SAVE1_MONEY]);

			var restarted = new main.AppMain();
			restarted.Start();
			// After five frames for the title, confirm continues from the saved slot and the store
			// name is drawn again.
			Frames(restarted, "5 A 3");
			Assert.Contains("4,4 店", restarted.graphics_.texts_);
			Assert.Equal(4321, restarted.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
		}

		[Fact]
		public void ReportShowsThePlayersTrainingAndClosesOnceSlidIn()
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			var form = new SubForm(SubForm.TYPE_REPORT);
			form.tmData_ = app.apdat_.tmData_[0];
			Open(app, form);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" " + form.tmData_.ntmPlayerName_[0] + "选手的"));
			Frames(app, "A");
			Assert.Same(form, app.formMan_.GetTopForm());
			// The first confirm is ignored while the report slides in; after ten frames a confirm
			// closes it.
			Frames(app, "10 A");
			Assert.NotSame(form, app.formMan_.GetTopForm());
		}

		/// <summary>Presses confirm until a drawn string ends with text (at most 20 times).</summary>
		private static void ConfirmUntil(main.AppMain app, string text)
		{
			// At most 20 tries of a confirm and two frames; if the text never shows, the assertion
			// below fails the test.
			for (int i = 0; i < 20 && !app.graphics_.texts_.Exists(s => s.EndsWith(text)); i++) {
				Frames(app, "A 2");
			}
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(text));
		}

		[Fact]
		public void EndingTellsItsTalksAroundTheClearPointAndMarksTheSave()
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			var form = Open(app, new SubForm(SubForm.TYPE_ENDING));
			ConfirmUntil(app, "恭喜!店成为了最棒的游戏中心!");
			ConfirmUntil(app, " 通关点数");
			ConfirmUntil(app, "最高分更新了!");
			ConfirmUntil(app, "游戏中心的故事还在继续。");
			// The ending mark stays 0 through the talks and becomes 1 only once the ending closes.
			Assert.Equal(0, app.apdat_.save_.ints[main.AppData.SAVEI_ENDING]);
			Frames(app, "A 2 A 2");
			Assert.NotSame(form, app.formMan_.GetTopForm());
			Assert.Equal(1, app.apdat_.save_.ints[main.AppData.SAVEI_ENDING]);
		}
	}
}
