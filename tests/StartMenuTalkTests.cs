using System.IO;
using kairo.unity.ui;
using Xunit;

namespace tests
{
	/// <summary>The start, the menus, and talks and dialogs, run as the host runs them.</summary>
	public class StartMenuTalkTests
	{
		/// <summary>Runs the host's steps: a key name held for a frame, or N empty frames.</summary>
		internal static void Steps(main.AppMain app, string steps)
		{
			foreach (string step in steps.Split(' ', System.StringSplitOptions.RemoveEmptyEntries)) {
				if (int.TryParse(step, out int frames)) {
					for (int f = 0; f < frames; f++) app.Update(0);
				} else {
					app.Update(Canvas.KeyOf(step));
				}
			}
			app.Update(0);
		}

		/// <summary>Starts the program and plays a new game of the store name typed up to GameForm.</summary>
		internal static main.AppMain NewGame(string name)
		{
			kairo.unity.util.Property.saveDir_ = Path.Combine(Path.GetTempPath(), "arcade-tests-" + System.Guid.NewGuid());
			kfw.panel.MainPanel.hostText_ = name;
			var app = new main.AppMain();
			app.Start();
			Steps(app, "5 DOWN 1 A 2 A 2 DOWN 1 DOWN 1 DOWN 1 DOWN 1 A 15 A 3");
			return app;
		}

		/// <summary>A new game with none of the menus behind event flags open: a test opens what it needs.</summary>
		internal static main.AppMain NewGameNoFlags(string name)
		{
			var app = NewGame(name);
			app.apdat_.save_.ints[main.AppData.SAVEI_FLAG] = 0;
			return app;
		}

		/// <summary>The panel on top, or null when the top form is no panel.</summary>
		internal static form.SubForm Top(main.AppMain app)
		{
			return app.formMan_.GetTopForm() as form.SubForm;
		}

		[Fact]
		public void NewGameReachesTheStoreWithTheTypedName()
		{
			var app = NewGame("我的店");
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
			Assert.Contains("4,4 我的店", app.graphics_.texts_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 1年1月1周"));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" " + main.AppData.CommaSeparate(main.AppData.newGameMoney_) + "円"));
			Assert.Equal(0, app.apdat_.eventNum_[main.AppData.EVENT_NEWS_INIT_HSC]);
		}

		[Fact]
		public void NewGameKeepsTheHeroChosenOnTheNewGamePanel()
		{
			kairo.unity.util.Property.saveDir_ = Path.Combine(Path.GetTempPath(), "arcade-tests-" + System.Guid.NewGuid());
			kfw.panel.MainPanel.hostText_ = "星光";
			var app = new main.AppMain();
			app.Start();
			// Store name, manager name, the second face, the next battle character, start.
			Steps(app, "5 DOWN 1 A 2 A 2 DOWN 1 A 2 DOWN 1 RIGHT 1 DOWN 1 RIGHT 1 DOWN 1 A 15 A 3");
			data.GuestData hero = data.GuestData.GetHeroData(0);
			int[] face = data.GuestData.INIT_SELECT_FACEDATA[1];
			Assert.Equal("星光", hero.name_);
			Assert.Equal(face[data.GuestData.FACEDATAIDX_02_INDEX], hero.faceIndex_);
			Assert.Equal(face[data.GuestData.FACEDATAIDX_00_GENDER], hero.gender_);
			Assert.Equal(app.apdat_.actChara_[1].id_, hero.tmUseChara_);
		}

		[Fact]
		public void ContinueRestoresTheSavedGameAndDeleteClearsTheSlot()
		{
			var app = NewGame("存档店");
			app.apdat_.AddMoney(1234, 0);
			// Main menu, system, save (shown, saved, confirmed), exit to the title.
			Steps(app, "A 1 UP 1 A 1 A 3 A 2 UP 1 A 3");
			Assert.Equal(form.SubForm.TYPE_SAVE_MENU, Top(app).type_);
			app.apdat_.save_.strs[main.AppData.SAVES_NAME] = "";
			Steps(app, "A 3");
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
			Assert.Contains("4,4 存档店", app.graphics_.texts_);
			Assert.Equal(main.AppData.newGameMoney_ + 1234, app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);

			Steps(app, "A 1 UP 1 A 1 UP 1 A 3 DOWN 1 DOWN 1 A 3");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 存档已删除"));
			Steps(app, "A 2 UP 1 UP 1 A 3");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 没有存档数据"));
			Assert.NotSame(app.apdat_.frmGame_, app.formMan_.GetTopForm());
		}

		[Fact]
		public void EmptyStoreNameKeepsTheNameBefore()
		{
			var app = NewGame("");
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
			Assert.Equal("", app.apdat_.save_.strs[main.AppData.SAVES_NAME]);
		}

		[Fact]
		public void MenuKeyOpensMainMenuWhoseItemsOpenTheirPanelsAndBackCloses()
		{
			var app = NewGame("店");
			Steps(app, "A");
			Assert.Equal(form.SubForm.TYPE_MAIN_MENU, Top(app).type_);
			// Build, game room, act, info, system: the cursor wraps from the first row up to system.
			Steps(app, "UP 1 A");
			Assert.Equal(form.SubForm.TYPE_SYSTEM_MENU, Top(app).type_);
			Steps(app, "B 1 UP 1 A");
			Assert.Equal(form.SubForm.TYPE_INFO_MENU, Top(app).type_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 城镇"));
			Steps(app, "B 1 B");
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
		}

		[Fact]
		public void MenuBehindAnEventFlagShowsOnlyOnceTheFlagIsOn()
		{
			var app = NewGame("店");
			Steps(app, "A");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 购物"));
			Assert.DoesNotContain(app.graphics_.texts_, s => s.EndsWith(" 对手"));
			Steps(app, "B");
			app.apdat_.save_.ints[main.AppData.SAVEI_FLAG] |= game.UserData.EVENTFLG_MENU_RIVAL;
			Steps(app, "A");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 对手"));
		}

		[Fact]
		public void EventTalkShowsItsPagesWithTheValuesAndConfirmCloses()
		{
			var app = NewGame("店");
			form.SubForm talk = app.apdat_.ExecEvent(main.AppData.EVENT_INIT_BEFRIEND, "小明\t小红", null);
			Steps(app, "1");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 小明和小红成为了好朋友!"));
			Assert.Equal(1, app.apdat_.eventNum_[main.AppData.EVENT_INIT_BEFRIEND]);
			Assert.True(app.apdat_.CheckAlreadyEvent(main.AppData.EVENT_INIT_BEFRIEND));
			Steps(app, "A");
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());

			app.apdat_.ExecEvent(main.AppData.EVENT_INTRODUCTION, null, null);
			Steps(app, "1 A");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 先从菜单建设游戏机吧。"));
			Steps(app, "A");
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
		}

		[Fact]
		public void DialogHandsTheChosenButtonBackAndIgnoresBack()
		{
			var app = NewGame("店");
			form.SubForm dialog = new form.SubForm(form.SubForm.TYPE_DIALOG).MakeDialog("要雇佣吗");
			app.apdat_.Push(dialog);
			Steps(app, "B");
			Assert.Same(dialog, app.formMan_.GetTopForm());
			Steps(app, "RIGHT 1 A");
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
			Assert.Equal(1, dialog.result_);
		}
	}
}
