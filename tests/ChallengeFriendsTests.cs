using data;
using form;
using game;
using kairo.unity.ui;
using Xunit;
using static tests.StartMenuTalkTests;

namespace tests
{
	/// <summary>The association (high-score) challenge, and friends and generations.</summary>
	public class ChallengeFriendsTests
	{
		/// <summary>Runs the steps as the host does: a key name for one frame, a number for that many empty frames.</summary>
		static void Keys(main.AppMain app, string steps)
		{
			foreach (string step in steps.Split(' ', System.StringSplitOptions.RemoveEmptyEntries)) {
				if (int.TryParse(step, out int n)) {
					for (int i = 0; i < n; i++) app.Update(0);
				} else {
					app.Update(Canvas.KeyOf(step));
				}
			}
		}

		/// <summary>A new game from the title, on the store screen.</summary>
		static main.AppMain NewGame()
		{
			var app = new main.AppMain();
			app.Start();
			Keys(app, "5 DOWN A 2 UP 1 A 5 A 5 A 5");
			Assert.IsType<GameForm>(app.formMan_.GetTopForm());
			app.apdat_.save_.ints[main.AppData.SAVEI_FLAG] = 0;
			return app;
		}

		/// <summary>
		/// With the association open (event flag 1) and hearts to pay, the act menu leads to the
		/// challenge list, the entry, the challengers, the play and, as their scores reach the
		/// target, the bonus that raises the game's price.
		/// </summary>
		[Fact]
		public void ChallengeFromTheActMenuPaysAndRaisesThePrice()
		{
			var app = NewGame();
			UserData udat = UserData.GetInstance();
			udat.OnEventFlg(UserData.EVENTFLG_MENU_ASSOCIATION);
			udat.heartNum_ = 12;
			foreach (GuestData gd in app.apdat_.guestData_) gd.param_[0] = 200;
			HscData hsc = app.apdat_.hscData_[0];
			BaseGameData game = app.apdat_.baseGameData_[hsc.game_];
			int price = game.GetParam(3);

			Keys(app, "A 2 DOWN 1 DOWN 1 A 2 A 2");
			Assert.Equal(SubForm.TYPE_ASSO_CHALLENGE_TOP, Top(app).type_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" " + game.name_));
			Keys(app, "A 2");
			Assert.Equal(SubForm.TYPE_ASSO_CHALLENGE, Top(app).type_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 挑战!"));
			Keys(app, "A 2");
			Assert.Equal(SubForm.TYPE_ASSO_CHALLENGE_P2, Top(app).type_);
			Assert.Equal(12 - hsc.GetCost(), udat.heartNum_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 挑战者"));
			// The members' page and back.
			Keys(app, "RIGHT 1 A 2");
			Assert.Equal(SubForm.TYPE_ASSO_CHALLENGE_SELE_G, Top(app).type_);
			Keys(app, "A 2 LEFT 1 A 2");
			Assert.Equal(SubForm.TYPE_ASSO_CHALLENGE_ANIME_NEWVER, Top(app).type_);
			Keys(app, "A 2 A 2 A 2 A 2");
			Assert.Equal(SubForm.TYPE_ASSO_CHALLENGE_BONUS, Top(app).type_);
			Assert.Equal(1, udat.hscAchieveNum_);
			Keys(app, "A 2 A 2");
			Assert.Equal(price + HscData.RANKUP_ADDPRICE[hsc.rank_], game.GetParam(3));
			Assert.Equal(SubForm.TYPE_ASSO_CHALLENGE_TOP, Top(app).type_);
			Keys(app, "B 2");
			Assert.Equal(SubForm.TYPE_ACT_MENU, Top(app).type_);
		}

		/// <summary>Short of hearts, taking the challenge says so and neither pays nor goes on.</summary>
		[Fact]
		public void ChallengeWithoutHeartsStaysOnTheEntry()
		{
			var app = NewGame();
			UserData udat = UserData.GetInstance();
			udat.OnEventFlg(UserData.EVENTFLG_MENU_ASSOCIATION);
			Keys(app, "A 2 DOWN 1 DOWN 1 A 2 A 2 A 2 A 2");
			Assert.Contains(app.graphics_.texts_, s => s.Contains("满足点数不够"));
			Keys(app, "A 2");
			Assert.Equal(0, udat.heartNum_);
			Assert.Equal(SubForm.TYPE_ASSO_CHALLENGE, Top(app).type_);
		}

		/// <summary>
		/// Challengers who neither like the game nor have its parameter score nothing: the
		/// challenge fails, counts nothing and goes back to the list. "Think again" leaves the
		/// entry unpaid.
		/// </summary>
		[Fact]
		public void FailedChallengeAndThinkingAgain()
		{
			var app = NewGame();
			UserData udat = UserData.GetInstance();
			udat.heartNum_ = 50;
			foreach (GuestData gd in app.apdat_.guestData_) {
				gd.param_[0] = 0;
				gd.gameFavor_[app.apdat_.hscData_[0].game_] = 0;
			}
			app.formMan_.Push(new SubForm(SubForm.TYPE_ASSO_CHALLENGE_TOP));
			Keys(app, "1 A 2 RIGHT 1 A 2");
			Assert.Equal(SubForm.TYPE_ASSO_CHALLENGE_TOP, Top(app).type_);
			Assert.Equal(50, udat.heartNum_);
			Keys(app, "A 2 A 2 A 2 A 2 A 2 A 2");
			Assert.Equal(SubForm.TYPE_ASSO_CHALLENGE_ANIME_NEWVER, Top(app).type_);
			Assert.Contains(app.graphics_.texts_, s => s.Contains("挑战失败了"));
			Keys(app, "A 2");
			Assert.Equal(SubForm.TYPE_ASSO_CHALLENGE_TOP, Top(app).type_);
			Assert.Equal(0, udat.hscAchieveNum_);
		}

		/// <summary>
		/// Two guests befriended by an activity: the hearts of their cheer, then a fee bonus for
		/// each difference (gender, generation gap) added to both guests' play money.
		/// </summary>
		[Fact]
		public void BefriendByActivityGivesHeartsAndPlayMoney()
		{
			var app = NewGame();
			UserData udat = UserData.GetInstance();
			GuestData gd1 = app.apdat_.guestData_[0];
			GuestData gd2 = app.apdat_.guestData_[3];
			SubForm form = new SubForm(SubForm.TYPE_BEFRIEND_ACTIVITY);
			form.value1_ = gd1.id_;
			form.value2_ = gd2.id_;
			app.formMan_.Push(form);
			Keys(app, "1");
			Assert.Contains(app.graphics_.texts_, s => s.Contains(gd2.name_));
			Keys(app, "A 1 A 2 A 1 A 2 A 1 A 2");
			Assert.Equal(GuestData.GetGoodFriendBonusHeart(gd1, gd2), udat.heartNum_);
			Keys(app, "A 2 A 2 A 2");
			int gap = System.Math.Abs(gd1.generation_ - gd2.generation_);
			int bonus = GuestData.GetGoodFriendBonusUpMoney(0, 0) + GuestData.GetGoodFriendBonusUpMoney(1, gap);
			Assert.Equal(bonus, gd1.playMoneyAdd_goodFriend_);
			Assert.Equal(bonus, gd2.playMoneyAdd_goodFriend_);
			Assert.False(app.formMan_.GetTopForm() == form);
		}

		/// <summary>
		/// Five friends are celebrated, the generation bonus raises the play money of that
		/// generation's guests, an empty generation closes at once, and the all-generations
		/// information turns its pages.
		/// </summary>
		[Fact]
		public void FriendsAndGenerationPanels()
		{
			var app = NewGame();
			GuestData hero = app.apdat_.guestData_[0];
			for (int i = 1; i < 6; i++) hero.goodFriend_appearWin_[i] = true;
			SubForm five = new SubForm(SubForm.TYPE_BEFRIEND5);
			five.guestData_ = hero;
			app.formMan_.Push(five);
			Keys(app, "A 1");
			Assert.Contains(app.graphics_.texts_, s => s.Contains("５"));
			Keys(app, "A 1");
			Assert.IsType<GameForm>(app.formMan_.GetTopForm());

			SubForm bonus = new SubForm(SubForm.TYPE_GENERATION_BONUSUP);
			bonus.value1_ = GenerationData.EVENTOCCUR_DATA[0][0];
			bonus.value2_ = 0;
			app.formMan_.Push(bonus);
			Keys(app, "A 1 A 1 A 1 A 1");
			Assert.IsType<GameForm>(app.formMan_.GetTopForm());
			foreach (GuestData gd in app.apdat_.guestData_) {
				Assert.Equal(gd.generation_ == bonus.value1_ ? GenerationData.EVENTOCCUR_DATA[0][1] : 0, gd.playMoneyAdd_goodFriend_);
			}
			SubForm none = new SubForm(SubForm.TYPE_GENERATION_BONUSUP);
			none.value1_ = app.apdat_.generationData_.Length - 1;
			app.formMan_.Push(none);
			Assert.IsType<GameForm>(app.formMan_.GetTopForm());

			// The store's machine pleases students most (极速竞赛); page 2 names them, as page 1 counts.
			BaseGameData.Build(new int[] { 0, 0 }, BaseGameData.GetGame(1), 0, false, false);
			app.formMan_.Push(new SubForm(SubForm.TYPE_GENERATION_ALLINFO));
			Assert.Equal(1, Top(app).value1_);
			Keys(app, "1");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" " + app.apdat_.generationData_[0].name_));
			Keys(app, "RIGHT 1");
			Assert.Equal(1, Top(app).page_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 最有人气的年龄层"));
			Keys(app, "A 1");
			Assert.IsType<GameForm>(app.formMan_.GetTopForm());
		}
	}
}
