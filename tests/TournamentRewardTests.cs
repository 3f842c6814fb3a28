/*
 * Drives the tournament flow, the reward panels and the tournament rules through the host's frame
 * loop. Keys are pressed with the Steps helper imported from StartMenuTalkTests, and results are
 * read from the top form, the save arrays and the data tables. Most tests start from
 * NewGameNoFlags so that the menus behind event flags stay shut unless a test switches one on. The
 * long tests loop until the game form is back on top, capped at 400 rounds: they step ten empty
 * frames while the battle panel is up and press A otherwise. The rule tests call the manager and
 * data classes directly, on state a new game has set up.
 */
using System.Linq;
using Xunit;
using static tests.StartMenuTalkTests;

namespace tests
{
	/// <summary>The tournament and getting things, run as the host runs them.</summary>
	public class TournamentRewardTests
	{
		/// <summary>A new game whose act menu offers the tournaments (its first row).</summary>
		private static main.AppMain TournamentGame()
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			// OR keeps any other bits, but the flags were just cleared, so only the high-score
			// menu flag is on and the tournaments become the act menu's first row.
			app.apdat_.save_.ints[main.AppData.SAVEI_FLAG] |= game.UserData.EVENTFLG_MENU_HIGHSCORE;
			return app;
		}

		[Fact]
		public void ActMenuOpensTheTournamentsWhoseEntryNoticeLeadsToTheEntrantChoice()
		{
			var app = TournamentGame();
			// Main menu, down past build and game room to act, open it, then open its first row.
			Steps(app, "A 1 DOWN 1 DOWN 1 A 1 A");
			Assert.Equal(form.SubForm.TYPE_TM_TOP, Top(app).type_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 新人杯"));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 少女杯"));
			// The closed tournaments (state 0) are not offered.
			Assert.DoesNotContain(app.graphics_.texts_, s => s.EndsWith(" 城市杯"));
			// One row down to the second open tournament, whose notice then opens.
			Steps(app, "DOWN 1 A");
			Assert.Equal(form.SubForm.TYPE_TM_P2, Top(app).type_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 只有女性能参加的大赛。"));
			// "Think again" closes the notice back to the list.
			Steps(app, "RIGHT 1 A");
			Assert.Equal(form.SubForm.TYPE_TM_TOP, Top(app).type_);
			Steps(app, "A");
			Assert.Equal(form.SubForm.TYPE_TM_P2, Top(app).type_);
			// The entrant list opens under the talk that names who may enter.
			Steps(app, "A 1 A");
			Assert.Equal(form.SubForm.TYPE_TM_P3_CHARASELECT, Top(app).type_);
			// The choice lists only guests who may enter this tournament, so one name shows and
			// the other is left out.
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 小红"));
			Assert.DoesNotContain(app.graphics_.texts_, s => s.EndsWith(" 小明"));
			// Short of the fee, the entry's yes shows its talk once; closing it is back on the list.
			app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY] = 50;
			Steps(app, "A 1 A 1 A");
			Assert.Equal(form.SubForm.TYPE_TM_P3_CHARASELECT, Top(app).type_);
			Assert.Equal(1, app.apdat_.eventNum_[main.AppData.EVENT_NONE_MONEY]);
			Assert.Equal(50, app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
		}

		[Fact]
		public void EnteredOneMatchTournamentRunsToItsResultsAndTheVictoryPrizes()
		{
			var app = TournamentGame();
			var apdat = app.apdat_;
			var udat = apdat.frmGame_.udat_;
			// A tmEva_ of 2000 makes this guest the strongest entrant for the steps to pick, and
			// the last check expects it to rise above 2000 after the win.
			data.GuestData entrant = apdat.guestData_[2];
			entrant.tmEva_ = 2000;
			data.TMData rookie = apdat.tmData_[0];
			// Baselines for the money and trophy checks at the end.
			long money = apdat.save_.lngs[main.AppData.SAVEL_MONEY];
			int trophies = data.ItemData.itemData_trophy_.haveNum_;
			// The list, the notice, the talk over the entrants, then the strongest entrant.
			Steps(app, "A 1 DOWN 1 DOWN 1 A 1 A 1 A 1 A 1 A");
			Assert.Equal(form.SubForm.TYPE_TM_P3_CHARASELECT, Top(app).type_);
			Assert.Contains("48,92 " + entrant.name_, app.graphics_.texts_);
			// The entrant's comment talk comes before the battle.
			Steps(app, "A 1 A");
			Assert.Equal(form.SubForm.TYPE_TALK, Top(app).type_);
			Assert.Equal(entrant.id_, Top(app).humanCharaIndex_);
			Steps(app, "A");
			Assert.Equal(form.SubForm.TYPE_TM, Top(app).type_);
			// The fee is already gone once the battle panel is on top, after the comment talk.
			Assert.Equal(money - rookie.joinCost_, apdat.save_.lngs[main.AppData.SAVEL_MONEY]);
			// Records each panel type the first time it is on top, so Take(3) checks the order in
			// which they came.
			var seen = new System.Collections.Generic.List<int>();
			for (int i = 0; i < 400 && app.formMan_.GetTopForm() != apdat.frmGame_; i++) {
				form.SubForm top = Top(app);
				if (top != null && !seen.Contains(top.type_)) seen.Add(top.type_);
				// The battle panel gets ten empty frames per round so the match plays out; every
				// other panel gets A and two frames to move on.
				Steps(app, top != null && top.type_ == form.SubForm.TYPE_TM ? "10" : "A 2");
			}
			// The battle score over the prize result, then the first tournament's news and the award.
			Assert.Equal(new[] { form.SubForm.TYPE_TM, form.SubForm.TYPE_TM_BATTLESCORE, form.SubForm.TYPE_TM_RESULT }, seen.Take(3));
			Assert.Contains(form.SubForm.TYPE_GET_OBJ_FROM_TMAWARD, seen);
			Assert.Same(apdat.frmGame_, app.formMan_.GetTopForm());
			Assert.Equal(game.UserData.TMSTATE_NONE, udat.tm_[game.UserData.TM_STATE]);
			Assert.Equal(1, rookie.tm_[1]);
			Assert.Equal(1, udat.tmTotalData_[game.UserData.TTD_NUM_VICTORY]);
			Assert.Equal(1, entrant.tmResult_[0]);
			// Start money, minus the entry fee, plus the victory prize: one full win leaves
			// exactly this.
			Assert.Equal(money - rookie.joinCost_ + rookie.GetTournamentVictoryMoney(), apdat.save_.lngs[main.AppData.SAVEL_MONEY]);
			// The tournament is won (state 2) and the entrant rests.
			Assert.Equal(2, rookie.state_);
			Assert.True(entrant.IsTmHoliday());
			// The battle score of a victory and the prize result each give the trophy.
			Assert.Equal(trophies + 2, data.ItemData.itemData_trophy_.haveNum_);
			Assert.True(entrant.tmEva_ > 2000);
		}

		[Fact]
		public void FirstMatchLostEndsTheTournamentBeforeTheFinalWithTheLossCounted()
		{
			// The menus are skipped here, so the event flags from NewGame do not matter.
			var app = StartMenuTalkTests.NewGame("店");
			var apdat = app.apdat_;
			var udat = apdat.frmGame_.udat_;
			data.GuestData entrant = apdat.guestData_[3];
			data.TMData girls = apdat.tmData_[1];
			// Rematch level-ups make the opponent far stronger.
			girls.tm_[9] = 5000;
			// As the entry leaves it: the entrant held, the tournament chosen, then the start.
			udat.tHoldList_.AddElement(entrant);
			udat.tm_[game.UserData.TM_MAKER] = girls.id_;
			// Init_tm runs only after TM_MAKER names the tournament and the entrant is held.
			udat.Init_tm();
			apdat.Push(new form.SubForm(form.SubForm.TYPE_TM));
			int maxState = 0;
			bool award = false;
			for (int i = 0; i < 400 && app.formMan_.GetTopForm() != apdat.frmGame_; i++) {
				form.SubForm top = Top(app);
				// The highest state reached shows how far the tournament got, and award notes any
				// award panel.
				maxState = System.Math.Max(maxState, udat.tm_[game.UserData.TM_STATE]);
				award |= top != null && top.type_ == form.SubForm.TYPE_GET_OBJ_FROM_TMAWARD;
				Steps(app, top != null && top.type_ == form.SubForm.TYPE_TM ? "10" : "A 2");
			}
			// The top state is the first curtain close, so the final was never reached.
			Assert.Equal(game.UserData.TMSTATE_CURTAIN_CLOSE1, maxState);
			Assert.False(award);
			Assert.Equal(0, girls.tm_[1]);
			Assert.Equal(1, girls.tm_[0]);
			Assert.Equal(1, udat.tmTotalData_[game.UserData.TTD_NUM_LOSE_CONTINUE]);
			Assert.Equal(1, entrant.tmResult_[1]);
			Assert.True(apdat.CheckAlreadyEvent(22));
		}

		[Fact]
		public void TournamentVictoryMoneyIsAddedWhenTheAwardPanelCloses()
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			long money = app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY];
			// A money award of 2000, drawn with the comma grouping as 2,000円.
			var award = new form.SubForm(form.SubForm.TYPE_GET_OBJ_FROM_TMAWARD);
			award.getObjType_ = form.SubForm.ITEMGETTYPE_MONEY;
			award.getObjValue_ = 2000;
			app.apdat_.Push(award);
			Steps(app, "1");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 2,000円"));
			// The first press only skips the animation.
			Steps(app, "A");
			Assert.Same(award, Top(app));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 优胜奖金"));
			Steps(app, "A");
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
			// The money arrives only on the second press, when the panel closes.
			Assert.Equal(money + 2000, app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
		}

		[Fact]
		public void GetObjectPanelsGiveTheirKindAndManyAwardsGiveTheCount()
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			data.ItemData item = app.apdat_.itemData_[1];
			int had = item.haveNum_;
			// For the many-award panel, getObjValue_ is the item index and getObjValue2_ the count
			// to add.
			var many = new form.SubForm(form.SubForm.TYPE_GET_OBJ_FROM_AWARD_MANY);
			many.getObjType_ = form.SubForm.ITEMGETTYPE_ITEM;
			many.getObjValue_ = 1;
			many.getObjValue2_ = 3;
			app.apdat_.Push(many);
			Steps(app, "A 1 A");
			Assert.Equal(had + 3, item.haveNum_);
			var game = new form.SubForm(form.SubForm.TYPE_GET_OBJ_FROM_AWARD);
			game.getObjType_ = form.SubForm.ITEMGETTYPE_GAMEMACHINE;
			game.getObjValue_ = 2;
			// The machine panel carries the base game data as well as its index, 2.
			game.baseGameData_ = app.apdat_.baseGameData_[2];
			app.apdat_.Push(game);
			Steps(app, "A 1 A");
			// Single fails when there is no entry with base id 2, or more than one.
			data.GameData got = game.udat_.gameDataList_.Cast<data.GameData>().Single(d => d.baseGameDataId_ == 2);
			Assert.Equal(1, got.num_);
			// The win panel gives popularity at once, with no key.
			int popular = app.apdat_.frmGame_.udat_.popularActBonus_;
			var win = new form.SubForm(form.SubForm.TYPE_GET_OBJ_WIN);
			win.getObjType_ = form.SubForm.ITEMGETTYPE_POPULAR;
			win.getObjValue_ = 7;
			app.apdat_.Push(win);
			Steps(app, "1");
			Assert.Equal(popular + 7, app.apdat_.frmGame_.udat_.popularActBonus_);
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
		}

		[Fact]
		public void MatchEndsWhenAPowerRunsOutAndOnlyOnePScoresItsDamage()
		{
			StartMenuTalkTests.NewGameNoFlags("店");
			var mngr = game.TournamentManager.GetInstance();
			var guests = game.UserData.apdat_.guestData_;
			// tm receives the two sides' gameplay scores as the battle ends.
			int[] tm = new int[game.UserData.TM_MAX];
			mngr.StartBattle(guests[6], 2, 900, guests[0], 0, 50);
			int frames = 0;
			while (!mngr.UpdateBattle(tm)) frames++;
			// Under the time limit, the match ended because a power ran out, not on time.
			Assert.True(frames < game.TournamentManager.BATTLE_TIME_MAX);
			Assert.Equal(0, mngr.bp_[1].powerP_[0]);
			Assert.True(mngr.IsWin1P());
			// 1P scores the whole of 2P's power, all of it dealt as damage; 2P scores only what it
			// took from 1P. For example, a max of 100 with 40 left gives 2P a score of 60.
			Assert.Equal(mngr.bp_[1].GetPowerMax(), tm[game.UserData.TM_GAMEPLAY_SCORE_1P]);
			Assert.Equal(mngr.bp_[0].GetPowerMax() - mngr.bp_[0].powerP_[0], tm[game.UserData.TM_GAMEPLAY_SCORE_2P]);
			Assert.True(mngr.GetDispCnt() >= mngr.comboNumMax_ && mngr.comboNumMax_ >= 1);
		}

		[Fact]
		public void EarnedBonusIsShownOnceAndItsPrizeGivenOnTheLastPress()
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			var udat = app.apdat_.frmGame_.udat_;
			data.TMBonusData first = app.apdat_.tmBonusData_[0];
			// With no tournament joined yet, the check earns nothing and the game form stays on
			// top.
			data.TMBonusData.ChTMBonus();
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
			udat.tmTotalData_[game.UserData.TTD_NUM_JOIN] = 1;
			data.TMBonusData.ChTMBonus();
			Assert.Equal(form.SubForm.TYPE_TM_BONUS_ACHIVE, Top(app).type_);
			// State 1 marks the bonus as shown; it becomes 2 only once the prize is given.
			Assert.Equal(1, first.state_);
			int hearts = udat.heartNum_;
			// The first two presses leave the hearts unchanged; the prize comes with the third.
			Steps(app, "A 1 A");
			Assert.Equal(hearts, udat.heartNum_);
			Steps(app, "A");
			Assert.Equal(hearts + first.prize_num_, udat.heartNum_);
			Assert.Equal(2, first.state_);
			// The victory bonuses are not earned yet, so nothing follows.
			Assert.Same(app.apdat_.frmGame_, app.formMan_.GetTopForm());
		}

		[Fact]
		public void EntryRulesFollowGenerationOrGenderAndAnEntrantRests()
		{
			StartMenuTalkTests.NewGameNoFlags("店");
			var apdat = game.UserData.apdat_;
			data.TMData rookie = apdat.tmData_[0];
			data.TMData girls = apdat.tmData_[1];
			Assert.True(rookie.IsEntryAble(apdat.guestData_[1]));
			Assert.False(rookie.IsEntryAble(apdat.guestData_[0]));
			Assert.True(girls.IsEntryAble(apdat.guestData_[3]));
			Assert.False(girls.IsEntryAble(apdat.guestData_[1]));
			Assert.True(rookie.IsOneMatch());
			// A victory makes the next entry a rematch, once: its level-up notes the victories seen.
			Assert.False(rookie.IsRevenge());
			rookie.tm_[1] = rookie.tm_[2] = 1;
			Assert.True(rookie.IsRevenge());
			rookie.tm_[7] = rookie.tm_[1];
			Assert.False(rookie.IsRevenge());
			Assert.False(girls.IsOneMatch());
			Assert.False(apdat.guestData_[1].IsTmHoliday());
			// Any nonzero tmInfo_[0] is enough to make the guest rest.
			apdat.guestData_[1].tmInfo_[0] = 1;
			Assert.True(apdat.guestData_[1].IsTmHoliday());
			// The rank index is clamped at both ends: -5 gives 0 and 1000 gives 6.
			Assert.Equal(0, data.GuestData.GetTmCharaRankIndex(-5));
			Assert.Equal(6, data.GuestData.GetTmCharaRankIndex(1000));
		}
	}
}
