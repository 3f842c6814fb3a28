using Xunit;
using static tests.StartMenuTalkTests;

namespace tests
{
	/// <summary>Character info, clerks and machine info, started from the host's start.</summary>
	public class CharaClerkMachineInfoTests
	{
		const string NEW_GAME = "5 DOWN A 3 A 3 UP A 70";
		const string INFO_MENU = " A 3 UP 1 UP 1 A 3";

		static main.AppMain Play(string steps, main.AppMain app = null)
		{
			if (app == null) {
				app = new main.AppMain();
				app.Start();
			}
			foreach (string step in steps.Split(' ', System.StringSplitOptions.RemoveEmptyEntries)) {
				if (int.TryParse(step, out int n)) {
					for (int i = 0; i < n; i++) app.Update(0);
				} else {
					app.Update(kairo.unity.ui.Canvas.KeyOf(step));
				}
			}
			return app;
		}

		static bool Drew(main.AppMain app, string text)
		{
			return app.graphics_.texts_.Exists(s => s.EndsWith(" " + text));
		}

		/// <summary>Info menu, guest list, a guest's info: pages, the favourite list, and back.</summary>
		[Fact]
		public void GuestListOpensTheInfoWithItsFavouriteList()
		{
			main.AppMain app = Play(NEW_GAME + INFO_MENU + " DOWN 1 A 3 A 3");
			form.SubForm info = Top(app);
			Assert.Equal(form.SubForm.TYPE_CHARA_INFO, info.type_);
			data.GuestData guest = info.guestData_;
			Assert.True(Drew(app, "人物情报 1/4"));
			Play("DOWN 1 DOWN 1", app);
			Assert.True(Drew(app, "人物情报 3/4"));
			// Its favourite games, most liked first: this guest likes game 4 most.
			Assert.True(Drew(app, app.apdat_.baseGameData_[4].name_));
			Play("A 1", app);
			Assert.Equal(form.SubForm.TYPE_CHARA_INFO_FAVORGAME_LIST, Top(app).type_);
			Assert.True(Drew(app, guest.name_ + "最喜欢的类型"));
			Play("B 1", app);
			Assert.Same(info, Top(app));
		}

		/// <summary>Following a character who is not in town says so instead.</summary>
		[Fact]
		public void CharaInfoFollowWithoutTheCharacterInTownTalks()
		{
			main.AppMain app = Play(NEW_GAME + INFO_MENU + " DOWN 1 A 3 A 3 A 3");
			Assert.Equal(form.SubForm.TYPE_TALK, Top(app).type_);
			Assert.True(Drew(app, app.apdat_.guestData_[0].name_ + "现在不能跟随。"));
		}

		/// <summary>The UFO prize list shows every prize, the ones the guest has not won hidden.</summary>
		[Fact]
		public void CharaInfoUfoPrizeListHidesPrizesNotWon()
		{
			main.AppMain app = Play(NEW_GAME);
			data.GuestData guest = app.apdat_.guestData_[1];
			guest.ufoGetItem_[4] = true;
			form.SubForm info = new form.SubForm(form.SubForm.TYPE_CHARA_INFO);
			info.guestData_ = guest;
			app.formMan_.Push(info);
			Play("DOWN 1 A 1", app);
			Assert.Equal(form.SubForm.TYPE_CHARA_INFO_ITEMSELECT_UFO, Top(app).type_);
			Assert.Equal(2, Top(app).ary1.Size());
			Assert.True(Drew(app, app.apdat_.itemData_[4].name_));
			Assert.True(Drew(app, "？？？？"));
			Assert.True(Drew(app, "1种"));
		}

		/// <summary>Info menu, clerk list, a clerk's info and its good friends, then back.</summary>
		[Fact]
		public void ClerkListOpensTheClerksInfoAndFriends()
		{
			main.AppMain app = Play(NEW_GAME + INFO_MENU + " DOWN 1 DOWN 1 A 3");
			Assert.Equal(form.SubForm.TYPE_CLERK_MANAGE, Top(app).type_);
			Assert.True(Drew(app, "店员编成 1/2"));
			Play("A 3", app);
			Assert.Equal(form.SubForm.TYPE_CLERK_INFO2, Top(app).type_);
			Assert.True(Drew(app, "店员情报"));
			Assert.True(Drew(app, "100円"));
			Play("DOWN 1 A 3", app);
			Assert.Equal(form.SubForm.TYPE_CHARA_INFO_GOODFRIEND_LIST, Top(app).type_);
			Play("B 1 B 1", app);
			Assert.Equal(form.SubForm.TYPE_CLERK_MANAGE, Top(app).type_);
		}

		/// <summary>
		/// Hiring from the recruit page (as the debug menu opens it): it pages to the second
		/// candidate, who joins the staff; the page offers no firing; the other is hired next and
		/// no candidate is left; the last clerk cannot be fired; a fired clerk can be hired again.
		/// </summary>
		[Fact]
		public void RecruitHiresTheClerkWhoCannotBeFiredAsTheLast()
		{
			main.AppMain app = Play(NEW_GAME);
			data.GuestData clerk = app.apdat_.guestData_[8];
			data.GuestData second = app.apdat_.guestData_[16];
			game.UserData udat = game.UserData.GetInstance();
			app.formMan_.Push(new form.SubForm(form.SubForm.TYPE_CLERK_INFO_RECRUIT));
			Play("1", app);
			Assert.True(Drew(app, "雇佣店员 1/2"));
			Play("RIGHT 3 A 3 A 3", app);
			Assert.Equal(1, second.state_);
			Assert.Equal(0, clerk.state_);
			// The store's first clerk and the one hired.
			Assert.Equal(2, udat.clerkList_.Size());
			form.SubForm again = new form.SubForm(form.SubForm.TYPE_CLERK_INFO_RECRUIT);
			app.formMan_.Push(again);
			Play("1 UI_KEY_SOFT1 3", app);
			Assert.Same(again, Top(app));
			Assert.True(Drew(app, "雇佣店员 1/1"));
			Play("A 3 A 3", app);
			Assert.Equal(1, clerk.state_);
			Assert.Equal(3, udat.clerkList_.Size());
			Assert.Equal(form.SubForm.TYPE_TALK, Top(app).type_);
			// No candidate is left: the recruit page closes at once.
			form.SubForm none = new form.SubForm(form.SubForm.TYPE_CLERK_INFO_RECRUIT);
			app.formMan_.Push(none);
			Assert.NotSame(none, Top(app));
			udat.GetCharaInTownFromCharaInfoWindow(second).DeleteChara();
			// Once the first clerk has left, firing the only clerk only tells that it cannot be done.
			udat.GetCharaInTownFromCharaInfoWindow(app.apdat_.guestData_[7]).DeleteChara();
			form.SubForm info = new form.SubForm(form.SubForm.TYPE_CLERK_INFO);
			info.guestData_ = clerk;
			app.formMan_.Push(info);
			Play("UP 1 A 3", app);
			Assert.Equal(form.SubForm.TYPE_TALK, Top(app).type_);
			Assert.Equal(1, clerk.state_);
			udat.GetCharaInTownFromCharaInfoWindow(clerk).DeleteChara();
			Assert.Equal(0, clerk.state_);
			Assert.Null(udat.GetCharaInTownFromCharaInfoWindow(clerk));
		}

		/// <summary>
		/// A machine built, then the game room's game list shows the info of a game to look at:
		/// its pages, then confirm closes it back to the list.
		/// </summary>
		[Fact]
		public void GameListOpensTheMachineInfoToLookAt()
		{
			main.AppMain app = Play(NEW_GAME + " A 3 A 3 A 3 A 3 A 3 B 1 A 3 DOWN 1 A 3 A 3");
			// The first time, talk 29 tells about the game select before it.
			Assert.True(Drew(app, "请选择游戏厅使用的游戏。"));
			Play("A 3", app);
			Assert.Equal(form.SubForm.TYPE_GAMEROOM2_SELE_GAME, Top(app).type_);
			Play("UI_KEY_SOFT1 3", app);
			// The first time, a talk tells about the panel first.
			for (int i = 0; i < 5 && Top(app).type_ == form.SubForm.TYPE_TALK; i++) {
				Play("A 3", app);
			}
			form.SubForm info = Top(app);
			Assert.Equal(form.SubForm.TYPE_TENANT_INFO_NEWVER, info.type_);
			Assert.True(Drew(app, "游戏机情报"));
			Assert.True(Drew(app, info.gameData_.name_));
			Assert.True(Drew(app, "明白"));
			Play("DOWN 1", app);
			Assert.True(Drew(app, app.apdat_.generationData_[1].name_));
			Play("DOWN 1", app);
			Assert.True(Drew(app, "专区"));
			Play("UP 1 UP 1 A 1", app);
			Assert.Equal(form.SubForm.TYPE_GAMEROOM2_SELE_GAME, Top(app).type_);
		}

		/// <summary>
		/// Two machines built, the machine list's decide puts the store's focus on the first: confirm
		/// opens its info, back the store, whose confirm opens the main menu again.
		/// </summary>
		[Fact]
		public void MachineListDecideFocusesTheStoreOnTheMachine()
		{
			main.AppMain app = Play(NEW_GAME + " A 3 A 3 A 3 A 3 A 3 B 1 A 3 A 3 DOWN 1 A 3 B 1" + INFO_MENU + " DOWN 1 DOWN 1 DOWN 1 A 3 UI_KEY_SOFT1 3 A 3");
			Assert.Equal(form.SubForm.TYPE_TENANT_INFO_NEWVER, Top(app).type_);
			Assert.Same(game.UserData.GetInstance().gameMachineList_.ElementAt(0), Top(app).gameMachine_);
			Play("B 1 B 1 A 3", app);
			Assert.Equal(form.SubForm.TYPE_MAIN_MENU, Top(app).type_);
		}

		/// <summary>
		/// A machine's info as the map opens it: its setting changed from the info (the params move
		/// with it, cancel puts it back), then its UFO prize changed.
		/// </summary>
		[Fact]
		public void MachineInfoChangesTheSettingAndThePrize()
		{
			main.AppMain app = Play(NEW_GAME);
			game.GameMachine gm = new game.GameMachine(data.GameData.GetPlainGameData(4));
			gm.gameDifficult_ = 2;
			app.apdat_.camera = new game.Camera();
			app.apdat_.camera.subGameMachine_ = gm;
			form.SubForm info = new form.SubForm(form.SubForm.TYPE_TENANT_INFO_NEWVER);
			info.gameMachine_ = gm;
			app.formMan_.Push(info);
			Play("1", app);
			Assert.True(Drew(app, "变更赠品"));
			int fun = gm.GetParam(1);
			// The right button: the setting. A higher payout: more popular, less fun.
			Play("RIGHT 1 A 1", app);
			Assert.Equal(form.SubForm.TYPE_TALK, Top(app).type_);
			Play("A 1", app);
			Assert.Equal(form.SubForm.TYPE_TENANT_SETUP_CHANGE, Top(app).type_);
			Play("RIGHT 1", app);
			Assert.Equal(3, gm.gameDifficult_);
			Assert.True(gm.GetParam(1) < fun);
			Assert.True(Drew(app, "高"));
			Play("B 1", app);
			Assert.Equal(2, gm.gameDifficult_);
			Assert.Same(info, Top(app));
			// The left button: the prize, from the UFO prizes, after its first-time talk.
			Play("LEFT 1 A 1", app);
			Assert.Equal(form.SubForm.TYPE_TALK, Top(app).type_);
			Play("A 1", app);
			Assert.Equal(form.SubForm.TYPE_TENANT_INFO_ITEMSELECT_UFO, Top(app).type_);
			Play("DOWN 1 A 1", app);
			Assert.Equal(5, gm.GetUfoItem());
			Assert.Equal(app.apdat_.itemData_[5].ufoParam_[0] + app.apdat_.baseGameData_[4].param_[1], gm.GetParam(1));
		}

		/// <summary>
		/// An item used on a machine: its animation, then the count-up of the machine's params;
		/// confirm adds the item's ups only once the count-up has finished.
		/// </summary>
		[Fact]
		public void ItemUsedOnAMachineRaisesItsParamsAfterTheCountUp()
		{
			main.AppMain app = Play(NEW_GAME);
			game.GameMachine gm = new game.GameMachine(data.GameData.GetPlainGameData(0));
			int popular = gm.GetParam(0);
			form.SubForm select = new form.SubForm(form.SubForm.TYPE_TENANT_INFO_ITEMSELECT);
			select.gameMachine_ = gm;
			select.baseGameData_ = gm.GetBaseGameData();
			app.formMan_.Push(select);
			Play("1 A 1", app);
			Assert.Equal(form.SubForm.TYPE_TENANT_ITEM_ANIME, Top(app).type_);
			data.ItemData item = Top(app).itemData_;
			Play("A 1 A 1", app);
			Assert.Equal(popular, gm.GetParam(0));
			Play("80", app);
			Assert.True(Drew(app, "+" + item.tenantItemUp_[0]));
			Play("A 1", app);
			Assert.Equal(popular + item.tenantItemUp_[0], gm.GetParam(0));
			Assert.IsType<form.GameForm>(app.formMan_.GetTopForm());
		}

		/// <summary>The kinds of machine info: facility, UFO catcher, medal game, plain game.</summary>
		[Fact]
		public void InfoTypeFollowsHowTheGameIsPlayed()
		{
			main.AppMain app = Play("1");
			data.BaseGameData[] bgd = app.apdat_.baseGameData_;
			Assert.Equal(0, bgd[0].GetInfoType());
			Assert.Equal(1, bgd[3].GetInfoType());
			Assert.Equal(2, bgd[4].GetInfoType());
			Assert.Equal(3, bgd[8].GetInfoType());
			Assert.Equal(0, bgd[0].GetInfoTypeIndex());
			Assert.Equal(1, bgd[3].GetInfoTypeIndex());
			Assert.Equal(1, bgd[4].GetInfoTypeIndex());
		}
	}
}
