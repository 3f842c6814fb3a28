using System.Linq;
using Xunit;
using data;
using form;
using game;
using static tests.StartMenuTalkTests;

namespace tests
{
	/// <summary>The vacation campaign, the game room and guests arriving, as the host runs them.</summary>
	public class CampaignGameRoomGuestsTests : System.IDisposable
	{
		/// <summary>The game these tests build is taken away again: UserData outlives a test.</summary>
		public void Dispose()
		{
			UserData.GetInstance().gameDataList_.RemoveAllElements();
		}

		/// <summary>A new game whose store has one game, the first base game, built.</summary>
		static main.AppMain NewGameWithGame()
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			GameData game = new GameData(app.apdat_.baseGameData_[0]);
			// The game under development is static and may be left by another test: the store's game
			// is another, or the game selection would leave it out.
			GameData devel = GameData.Get_develGameData();
			game.uid_ = devel == null ? 1 : devel.uid_ + 1;
			UserData.GetInstance().gameDataList_.AddElement(game);
			return app;
		}

		static GuestData[] Members()
		{
			java.util.Vector list = UserData.GetInstance().activityCapList_;
			return Enumerable.Range(0, list.Size()).Select(i => (GuestData)list.ElementAt(i)).ToArray();
		}

		/// <summary>
		/// Main menu, game room: pick the game (its first-time talk), start; the members' hearts
		/// are paid, the game's param rises for each and the member list shows the rise.
		/// </summary>
		[Fact]
		public void GameRoomFromTheMainMenuRaisesTheMembersParamForHearts()
		{
			var app = NewGameWithGame();
			UserData udat = UserData.GetInstance();
			udat.heartNum_ = 100;
			Steps(app, "A 1 DOWN 1 A 3");
			Assert.Equal(SubForm.TYPE_GAMEROOM2_TOP, Top(app).type_);
			GuestData[] members = Members();
			int cost = members.Sum(m => m.gameLv_);
			int[] before = members.Select(m => m.GetParam(0)).ToArray();
			Steps(app, "A 3 A 3 A 3");
			Assert.Contains("78,80 兜风赛车", app.graphics_.texts_);
			Steps(app, "DOWN 1 DOWN 1 A 3");
			Assert.Equal(SubForm.TYPE_GAMEROOM2_FINISH, Top(app).type_);
			Assert.Equal(100 - cost, udat.heartNum_);
			Steps(app, "A 3 A 3 40 A 3");
			Assert.Equal(SubForm.TYPE_GAMEROOM2_FINISH_BONUS, Top(app).type_);
			for (int i = 0; i < members.Length; i++) {
				Assert.Equal(before[i] + 5, members[i].GetParam(0));
				Assert.True(members[i].isJoinGameRoom_);
			}
			Assert.Contains("198,93 +5", app.graphics_.texts_);
			Steps(app, "A 3");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 第一次举办了游戏交流会!"));
		}

		/// <summary>
		/// The member list opened before a game is picked shows the favours for the store's first
		/// game, and its add row opens the guests to add.
		/// </summary>
		[Fact]
		public void GameRoomMemberListBeforeAGameIsPickedFollowsTheStoresFirstGame()
		{
			var app = NewGameWithGame();
			Steps(app, "A 1 DOWN 1 A 3 DOWN 1 A 3");
			Assert.Equal(77, Top(app).type_);
			Assert.Contains("153,93 " + Members()[0].gameFavor_[0], app.graphics_.texts_);
			Steps(app, "UP 1 UP 1 A 3");
			Assert.Equal(SubForm.TYPE_GAMEROOM2_SELE_GUESTADD, Top(app).type_);
		}

		/// <summary>Starting with no game set, or short of hearts, shows its talk and takes nothing.</summary>
		[Fact]
		public void GameRoomNeedsAGameAndTheHearts()
		{
			var app = NewGameWithGame();
			UserData udat = UserData.GetInstance();
			udat.heartNum_ = 1;
			Steps(app, "A 1 DOWN 1 A 3 DOWN 1 DOWN 1 A 3");
			Assert.Equal(1, app.apdat_.eventNum_[main.AppData.EVENT_GAMEROOM_NOTSET_GAME]);
			Steps(app, "A 3 UP 1 UP 1 A 3 A 3 A 3 DOWN 1 DOWN 1 A 3");
			Assert.Equal(1, app.apdat_.eventNum_[main.AppData.EVENT_NONE_HEART]);
			Assert.Equal(1, udat.heartNum_);
			Steps(app, "A 3");
			Assert.Equal(SubForm.TYPE_GAMEROOM2_TOP, Top(app).type_);
		}

		/// <summary>
		/// The act menu's campaign list, a campaign, random members, start: its
		/// cost is paid, its effect and each member's bonus given, then back to the menu. The
		/// second campaign brings the guests of its group, who join the store.
		/// </summary>
		[Fact]
		public void VacationCampaignPaysGivesItsBonusesAndBringsItsGuests()
		{
			var app = NewGameWithGame();
			UserData udat = UserData.GetInstance();
			app.apdat_.activityData_[1].state_ = 1;
			Steps(app, "A 1 DOWN 1 DOWN 1 A 3 UP 1 A 3");
			Assert.Equal(SubForm.TYPE_VACATION_TOP, Top(app).type_);
			Steps(app, "DOWN 1 A 3");
			Assert.Equal(43, Top(app).type_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 感谢祭"));
			Steps(app, "DOWN 1 A 3 DOWN 1 A 3 B 3");
			GuestData[] members = Members();
			Assert.Equal(4, members.Length);
			Assert.All(members, m => Assert.True(m.state_ == 1 && m.charaType_ == 0));
			Assert.Equal(4, members.Distinct().Count());
			long money = app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY];
			int[] lv = members.Select(m => m.gameLv_).ToArray();
			Steps(app, "DOWN 1 A 3");
			Assert.Equal(47, Top(app).type_);
			Assert.Equal(money - (300 + 100 + 4 * UserData.GAMEDAY_JOINCOST), app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
			int hearts = udat.heartNum_;
			// The bar, then the activity's effect (10 hearts) counting up, then the text.
			Steps(app, "A 3 A 3 100");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" +10"));
			Steps(app, "A 3 40 A 3");
			Assert.Equal(48, Top(app).type_);
			int bonusHearts = members.Where(m => m.activityBonusContent_ == UserData.ACTCAPCONTENT_INTERATION).Sum(m => m.activityBonusValue_);
			Assert.Equal(hearts + 10 + bonusHearts, udat.heartNum_);
			for (int i = 0; i < members.Length; i++) {
				int lvUp = members[i].activityBonusContent_ == UserData.ACTCAPCONTENT_CAPTURE ? members[i].activityBonusValue_ : 0;
				Assert.Equal(lv[i] + lvUp, members[i].gameLv_);
			}
			Steps(app, "A 3");
			Assert.Equal(SubForm.TYPE_GETGUEST_CAP_FINISH, Top(app).type_);
			Steps(app, "40 A 3");
			Assert.Equal(1, app.apdat_.guestData_[4].state_);
			Assert.Equal(1, app.apdat_.guestData_[5].state_);
			// The campaign list has closed with its campaign: back on the act menu.
			Assert.Equal(SubForm.TYPE_ACT_MENU, Top(app).type_);
		}

		/// <summary>The bonus list of six members scrolls down to show the sixth.</summary>
		[Fact]
		public void VacationCampaignBonusListScrollsToItsLastMember()
		{
			var app = NewGameWithGame();
			app.apdat_.guestData_[4].state_ = 1;
			app.apdat_.guestData_[5].state_ = 1;
			Steps(app, "A 1 DOWN 1 DOWN 1 A 3 UP 1 A 3 A 3 DOWN 1 A 3 DOWN 1 A 3 B 3");
			GuestData[] members = Members();
			Assert.Equal(6, members.Length);
			Steps(app, "DOWN 1 A 3 A 3 A 3 100 A 3 40 A 3");
			Assert.Equal(48, Top(app).type_);
			members[5].activityBonusValue_ = 777;
			Steps(app, "1");
			Assert.DoesNotContain(app.graphics_.texts_, s => s.EndsWith(" +777"));
			Steps(app, "DOWN");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" +777"));
		}

		/// <summary>Short of money, the campaign shows its talk and takes nothing.</summary>
		[Fact]
		public void VacationCampaignShortOfMoneyTakesNothing()
		{
			var app = NewGameWithGame();
			Steps(app, "A 1 DOWN 1 DOWN 1 A 3 UP 1 A 3 A 3 DOWN 1 A 3 DOWN 1 A 3 B 3");
			app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY] = 50;
			Steps(app, "DOWN 1 A 3");
			Assert.Equal(1, app.apdat_.eventNum_[main.AppData.EVENT_NONE_MONEY]);
			Assert.Equal(50, app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
			Steps(app, "A 3");
			Assert.Equal(43, Top(app).type_);
		}

		/// <summary>A guest appearing (81) joins the store once its animation is over, not before.</summary>
		[Fact]
		public void ManyGuestsPanelLetsTheGuestJoinAfterItsAnimation()
		{
			var app = NewGameWithGame();
			SubForm form = new SubForm(SubForm.TYPE_MANYAPPEAHUMAN);
			form.value1_ = 6;
			app.formMan_.Push(form);
			Steps(app, "20 A 3");
			Assert.Equal(0, app.apdat_.guestData_[6].state_);
			Assert.Contains("75,112 阿杰来到了店里!", app.graphics_.texts_);
			Steps(app, "40 A 3");
			Assert.Equal(1, app.apdat_.guestData_[6].state_);
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
		}

		[Fact]
		public void ParabolaStartsAndEndsOnTheGroundAndPeaksHalfway()
		{
			Assert.Equal(0f, GameUtil.GetParabolaValue(10, 10, 0));
			Assert.Equal(10f, GameUtil.GetParabolaValue(10, 10, 5));
			Assert.Equal(0f, GameUtil.GetParabolaValue(10, 10, 10));
		}
	}
}
