/*
 * Runs one frame of input for a paged debug menu: state_ picks one of five pages and select_ the
 * highlighted row, and on every page row 0 steps between pages. Other rows either cycle a static
 * choice index with left and right, or, on the A button, build a SubForm of a given type, fill it
 * from the app data (apdat_) or user data (udat_), push it and usually call base.Pop. Several rows
 * change game data directly, such as friend points, guest state or rank, or run a guest or TM
 * script. The method returns the result of formMan_.Pop() when the back soft label is pressed, and
 * true otherwise.
 */
namespace form
{
	using java.lang;
	using kairo.unity;
	using kairo.unity.form;
	using kairo.unity.ui;
	using game;
	using data;
	using main;
	public partial class DebugForm : MyFormBase
	{
		/// <summary>
		/// Each page block handles up and down first, so the row tests that follow in the same
		/// frame see the updated select_. The page block is chosen before any row test runs, so a
		/// page change made on row 0 is only handled on the next call.
		/// </summary>
		public bool Update_window()
		{
			// Page count used by every page's row 0; state_ stays within 0 to 4 because each
			// change is taken modulo this value.
			int pageNum = 5;
			if (this.state_ == 0)
			{
				SoundPlayer soundPlayer = SoundPlayer.GetInstance();
				// Page 0 has 16 rows, 0 to 15; the later pages use their own counts of 16, 2, 1
				// and 6.
				int rowNum = 16;
				if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_UP))
				{
					// Adding rowNum before the modulo keeps the index non-negative: from row 0,
					// moving up gives (0 - 1 + 16) % 16 = 15, the last row.
					this.select_ = (this.select_ - 1 + rowNum) % rowNum;
				}
				if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN))
				{
					this.select_ = (this.select_ + 1 + rowNum) % rowNum;
				}
				if (this.select_ == 0)
				{
					// Left goes back a page with the same wrap rule as the rows: from page 0 it
					// gives (0 - 1 + 5) % 5 = 4.
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT))
					{
						this.state_ = (this.state_ - 1 + pageNum) % pageNum;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT))
					{
						this.state_ = (this.state_ + 1) % pageNum;
					}
					// A advances the page just as right does, so from page 4 it wraps to page 0.
					if (this.canvas_.CheckKeyPulse(CRInput.BTN_A))
					{
						this.state_ = (this.state_ + 1) % pageNum;
					}
				}
				if (this.select_ == 1)
				{
					// ch_beFriend wraps within the length of BE_FRIEND_STR but indexes BONUSID,
					// whose entries supply the two values for the sub-form. BONUSID therefore
					// needs at least as many rows, each with at least two entries. Because the
					// field is static, the choice is kept across instances of this form.
					int num3 = DebugForm.BE_FRIEND_STR.Length;
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT))
					{
						DebugForm.ch_beFriend = (DebugForm.ch_beFriend - 1 + num3) % num3;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT))
					{
						DebugForm.ch_beFriend = (DebugForm.ch_beFriend + 1) % num3;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
					{
						// This row pushes through apdat_.Push rather than base.Push before calling
						// base.Pop.
						SubForm subForm = new SubForm(SubForm.TYPE_BEFRIEND_ACTIVITY);
						subForm.value1_ = DebugForm.BONUSID[DebugForm.ch_beFriend][0];
						subForm.value2_ = DebugForm.BONUSID[DebugForm.ch_beFriend][1];
						this.apdat_.Push(subForm);
						base.Pop();
					}
				}
				if (this.select_ == 2)
				{
				}
				if (this.select_ == 3)
				{
				}
				if (this.select_ == 4)
				{
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT))
					{
						// The item-get choice wraps over 13 values, 0 to 12, and also indexes
						// SubForm.ITEMGETTYPE_VALUE, which needs at least 13 entries.
						DebugForm.chW_itemGet = (DebugForm.chW_itemGet - 1 + 13) % 13;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT))
					{
						DebugForm.chW_itemGet = (DebugForm.chW_itemGet + 1 + 13) % 13;
					}
					if (this.canvas_.CheckKeyPulse(CRInput.BTN_A))
					{
						// Unlike most rows, this one pushes without calling base.Pop, so this
						// debug form is not popped after the sub-form is pushed.
						SubForm subForm = new SubForm(SubForm.TYPE_GET_OBJ);
						subForm.getObjType_ = DebugForm.chW_itemGet;
						subForm.getObjValue_ = SubForm.ITEMGETTYPE_VALUE[DebugForm.chW_itemGet];
						this.apdat_.Push(subForm);
					}
				}
				if (this.select_ == 5 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_GENERATION_BONUSUP);
					subForm.value1_ = 0;
					subForm.value2_ = 0;
					this.apdat_.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 6 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					// Uses the first entry of hscData_: its game_ selects the matching base game
					// data, and its rank_ goes into value1_.
					HscData hscData = this.apdat_.hscData_[0];
					SubForm subForm = new SubForm(SubForm.TYPE_ASSO_CHALLENGE_BONUS);
					subForm.hscData_ = hscData;
					subForm.baseGameData_ = this.apdat_.baseGameData_[hscData.game_];
					subForm.value1_ = hscData.rank_;
					this.apdat_.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 7 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_VACATION_P2_CAP_FINISH);
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 8 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_GENERATION_ALLINFO);
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 9 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_TM_RESULT);
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 10 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					// Takes the first game whose base data has playInfo_ == 1. If none matches,
					// gameData_ is left null and the sub-form is still opened.
					GameData gameData = null;
					int i;
					for (i = 0; i < this.udat_.gameDataList_.Size(); i++)
					{
						GameData gameData2 = (GameData)this.udat_.gameDataList_.ElementAt(i);
						if (gameData2.GetBaseGameData().playInfo_ == 1)
						{
							gameData = gameData2;
							break;
						}
					}
					SubForm subForm = new SubForm(SubForm.TYPE_DEVEL_NV_PARAMUP);
					subForm.gameData_ = gameData;
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 11 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					// OpenGameElement runs before the search, whether or not a match is found.
					this.OpenGameElement();
					GameData gameData = null;
					for (int i = 0; i < this.udat_.gameDataList_.Size(); i++)
					{
						GameData gameData3 = (GameData)this.udat_.gameDataList_.ElementAt(i);
						if (gameData3.GetBaseGameData().playInfo_ == 1 && gameData3.setInfo_ == 1)
						{
							gameData = gameData3;
							break;
						}
					}
					// The sub-form opens only when a game has both playInfo_ == 1 and setInfo_ ==
					// 1; otherwise nothing is pushed and this form stays.
					if (gameData != null)
					{
						SubForm subForm = new SubForm(SubForm.TYPE_DESTRUCT_DEVELGAME);
						subForm.gameData_ = gameData;
						base.Push(subForm);
						base.Pop();
					}
				}
				if (this.select_ == 12 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_TENANT_SETUP_CHANGE);
					// Same first-match rule, applied over gameMachineList_; gameMachine_ stays
					// null when no machine has playInfo_ == 1.
					GameMachine gameMachine = null;
					for (int i = 0; i < this.udat_.gameMachineList_.Size(); i++)
					{
						GameMachine gameMachine2 = (GameMachine)this.udat_.gameMachineList_.ElementAt(i);
						if (gameMachine2.GetBaseGameData().playInfo_ == 1)
						{
							gameMachine = gameMachine2;
							break;
						}
					}
					subForm.gameMachine_ = gameMachine;
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 13 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_BEFRIEND5);
					// Sets appear-window flags 1 to 5 of the first guest to true before handing
					// the guest to the friend sub-form; index 0 is left as it is.
					GuestData guestData = this.apdat_.guestData_[0];
					for (int i = 1; i < 6; i++)
					{
						guestData.goodFriend_appearWin_[i] = true;
					}
					subForm.guestData_ = guestData;
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 14 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					// Adds 500 good-friend points for every ordered pair of distinct guests with
					// charaType_ 0, so each such guest gains points toward each of the others.
					// With three such guests that is 3 × 2 = 6 AddGoodFriendPoint calls. No
					// sub-form is opened; the form only pops.
					int num4 = 0;
					while (num4 < this.apdat_.guestData_.Length)
					{
						GuestData guestData4 = this.apdat_.guestData_[num4];
						if (guestData4.charaType_ == 0)
						{
							for (int j = 0; j < this.apdat_.guestData_.Length; j++)
							{
								GuestData guestData5 = this.apdat_.guestData_[j];
								if (num4 != j && guestData5.charaType_ == 0)
								{
									guestData4.AddGoodFriendPoint(guestData5.id_, 500);
								}
							}
						}
						num4++;
					}
					base.Pop();
				}
				if (this.select_ == 15 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_DEVEL_NV_TOP);
					base.Push(subForm);
					base.Pop();
				}
				if (this.apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
				{
					return this.formMan_.Pop();
				}
			}
			else if (this.state_ == 1)
			{
				// Page 1 also has 16 rows, and its row 0 steps pages in the same way as page 0.
				int rowNum = 16;
				if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_UP))
				{
					this.select_ = (this.select_ - 1 + rowNum) % rowNum;
				}
				if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN))
				{
					this.select_ = (this.select_ + 1 + rowNum) % rowNum;
				}
				if (this.select_ == 0)
				{
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT))
					{
						this.state_ = (this.state_ - 1 + pageNum) % pageNum;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT))
					{
						this.state_ = (this.state_ + 1) % pageNum;
					}
					if (this.canvas_.CheckKeyPulse(CRInput.BTN_A))
					{
						this.state_ = (this.state_ + 1) % pageNum;
					}
				}
				if (this.select_ == 1 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_VACATION_TOP);
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 2 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_MANYAPPEAHUMAN);
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 3 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_GETGUEST_CAP_FINISH);
					// Group 3 decides which guests, by appearActGroup_[0], are returned to state 0
					// and is also passed to the sub-form as value1_.
					int num6 = 3;
					for (int i = 0; i < this.apdat_.guestData_.Length; i++)
					{
						GuestData guestData6 = this.apdat_.guestData_[i];
						if (guestData6.appearActGroup_[0] == num6)
						{
							guestData6.ChangeState(0);
						}
					}
					subForm.value1_ = num6;
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 4 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_ASSO_CHALLENGE_ANIME_NEWVER);
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 5 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_AS_RANKUP_TOWN);
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 6 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					// The rank goes up only while nowRank_ is below 5; the rank-up animation
					// sub-form opens either way.
					if (this.udat_.nowRank_ < 5)
					{
						RankUpTerm.UpRank();
					}
					SubForm subForm = new SubForm(SubForm.TYPE_AS_RANKUP_TOWN_ANIME);
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 7)
				{
				}
				if (this.select_ == 8)
				{
				}
				if (this.select_ == 9)
				{
					// ch_guestData_ is one static index shared by rows 9, 13, 14 and 15 of this
					// page, so a guest picked on one row stays picked on the others. guestData_
					// must be non-empty, because % 0 throws DivideByZeroException.
					int num7 = this.apdat_.guestData_.Length;
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT))
					{
						DebugForm.ch_guestData_ = (DebugForm.ch_guestData_ - 1 + num7) % num7;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT))
					{
						DebugForm.ch_guestData_ = (DebugForm.ch_guestData_ + 1) % num7;
					}
					if (this.canvas_.CheckKeyPulse(CRInput.BTN_A))
					{
						GuestData guestData7 = this.apdat_.guestData_[DebugForm.ch_guestData_];
						SubForm subForm = new SubForm(SubForm.TYPE_BEFRIEND10);
						// Sets appear-window flags 1 to 10 for this ten-step friend sub-form; row
						// 14 sets flags 1 to 5 for its five-step form.
						for (int i = 1; i < 11; i++)
						{
							guestData7.goodFriend_appearWin_[i] = true;
						}
						subForm.guestData_ = guestData7;
						base.Push(subForm);
						// The sub-form is pushed before the script runs, and base.Pop comes last;
						// the first string of save_.strs is passed to the script call.
						this.apdat_.ExecuteScript(guestData7.execsScript_goodFriend3_, true, this.apdat_.save_.strs[0], null, 0, 0, -1);
						base.Pop();
					}
				}
				if (this.select_ == 10 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_SHOPPING_TOP);
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 11 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_CLERK_MANAGE);
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 12 && this.canvas_.CheckKeyRepeat(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_CLERK_INFO_RECRUIT);
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 13)
				{
					int num8 = this.apdat_.guestData_.Length;
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT))
					{
						DebugForm.ch_guestData_ = (DebugForm.ch_guestData_ - 1 + num8) % num8;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT))
					{
						DebugForm.ch_guestData_ = (DebugForm.ch_guestData_ + 1) % num8;
					}
					if (this.canvas_.CheckKeyPulse(CRInput.BTN_A))
					{
						GuestData guestData8 = this.apdat_.guestData_[DebugForm.ch_guestData_];
						// Runs the chosen guest's first good-friend script without opening any
						// sub-form.
						this.apdat_.ExecuteScript(guestData8.execsScript_goodFriend1_, true, this.apdat_.save_.strs[0], null, 0, 0, -1);
						base.Pop();
					}
				}
				if (this.select_ == 14)
				{
					int num9 = this.apdat_.guestData_.Length;
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT))
					{
						DebugForm.ch_guestData_ = (DebugForm.ch_guestData_ - 1 + num9) % num9;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT))
					{
						DebugForm.ch_guestData_ = (DebugForm.ch_guestData_ + 1) % num9;
					}
					if (this.canvas_.CheckKeyPulse(CRInput.BTN_A))
					{
						GuestData guestData9 = this.apdat_.guestData_[DebugForm.ch_guestData_];
						SubForm subForm = new SubForm(SubForm.TYPE_BEFRIEND5);
						for (int i = 1; i < 6; i++)
						{
							guestData9.goodFriend_appearWin_[i] = true;
						}
						subForm.guestData_ = guestData9;
						base.Push(subForm);
						// The second good-friend script runs after the five-step sub-form is
						// pushed, in the same order as row 9.
						this.apdat_.ExecuteScript(guestData9.execsScript_goodFriend2_, true, this.apdat_.save_.strs[0], null, 0, 0, -1);
						base.Pop();
					}
				}
				if (this.select_ == 15)
				{
					int num10 = this.apdat_.guestData_.Length;
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT))
					{
						DebugForm.ch_guestData_ = (DebugForm.ch_guestData_ - 1 + num10) % num10;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT))
					{
						DebugForm.ch_guestData_ = (DebugForm.ch_guestData_ + 1) % num10;
					}
					if (this.canvas_.CheckKeyPulse(CRInput.BTN_A))
					{
						GuestData guestData10 = this.apdat_.guestData_[DebugForm.ch_guestData_];
						// Runs the chosen guest's appear script, again without a sub-form.
						this.apdat_.ExecuteScript(guestData10.execsScript_appear, true, this.apdat_.save_.strs[0], null, 0, 0, -1);
						base.Pop();
					}
				}
				if (this.apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
				{
					return this.formMan_.Pop();
				}
			}
			else if (this.state_ == 2)
			{
				int rowNum = 2;
				if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_UP))
				{
					this.select_ = (this.select_ - 1 + rowNum) % rowNum;
				}
				if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN))
				{
					this.select_ = (this.select_ + 1 + rowNum) % rowNum;
				}
				if (this.select_ == 0)
				{
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT))
					{
						this.state_ = (this.state_ - 1 + pageNum) % pageNum;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT))
					{
						this.state_ = (this.state_ + 1) % pageNum;
					}
					if (this.canvas_.CheckKeyPulse(CRInput.BTN_A))
					{
						this.state_ = (this.state_ + 1) % pageNum;
					}
				}
				if (this.select_ == 1)
				{
					// tpp_index cycles over the entries of udat_.tpplay_stock; this page has no
					// A-button action for it.
					int num12 = this.udat_.tpplay_stock.Length;
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT))
					{
						DebugForm.tpp_index = (DebugForm.tpp_index - 1 + num12) % num12;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT))
					{
						DebugForm.tpp_index = (DebugForm.tpp_index + 1 + num12) % num12;
					}
				}
				if (this.apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
				{
					return this.formMan_.Pop();
				}
			}
			else if (this.state_ == 3)
			{
				// With one row, (select_ - 1 + 1) % 1 and (select_ + 1 + 1) % 1 are both 0, so any
				// up or down press leaves select_ on the page selector.
				int rowNum = 1;
				if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_UP))
				{
					this.select_ = (this.select_ - 1 + rowNum) % rowNum;
				}
				if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN))
				{
					this.select_ = (this.select_ + 1 + rowNum) % rowNum;
				}
				if (this.select_ == 0)
				{
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT))
					{
						this.state_ = (this.state_ - 1 + pageNum) % pageNum;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT))
					{
						this.state_ = (this.state_ + 1) % pageNum;
					}
					if (this.canvas_.CheckKeyPulse(CRInput.BTN_A))
					{
						this.state_ = (this.state_ + 1) % pageNum;
					}
				}
				if (this.apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
				{
					return this.formMan_.Pop();
				}
			}
			else if (this.state_ == 4)
			{
				// Page 4 has six rows, 0 to 5.
				int rowNum = 6;
				if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_UP))
				{
					this.select_ = (this.select_ - 1 + rowNum) % rowNum;
				}
				if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN))
				{
					this.select_ = (this.select_ + 1 + rowNum) % rowNum;
				}
				if (this.select_ == 0)
				{
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT))
					{
						this.state_ = (this.state_ - 1 + pageNum) % pageNum;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT))
					{
						this.state_ = (this.state_ + 1) % pageNum;
					}
					if (this.canvas_.CheckKeyPulse(CRInput.BTN_A))
					{
						this.state_ = (this.state_ + 1) % pageNum;
					}
				}
				if (this.select_ == 1 && this.canvas_.CheckKeyPulse(CRInput.BTN_A))
				{
					SubForm subForm = new SubForm(SubForm.TYPE_DEVEL_NV_NEWGAME);
					// Builds a new GameData from entry 4 of baseGameData_ for the new-game
					// sub-form.
					subForm.gameData_ = new GameData(this.apdat_.baseGameData_[4]);
					base.Push(subForm);
					base.Pop();
				}
				if (this.select_ == 2)
				{
					// ch_rank cycles from 0 to 4. On A it is added to
					// EVENT_RANKUP_AFTER_ACHIEVE_AWARD1 to give the event id, and it appears
					// one-based in the argument string. For example, with ch_rank 2 the event is
					// AWARD1 + 2 and the string is the first saved string, a tab, then 3.
					int num15 = 5;
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT))
					{
						DebugForm.ch_rank = (DebugForm.ch_rank - 1 + num15) % num15;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT))
					{
						DebugForm.ch_rank = (DebugForm.ch_rank + 1) % num15;
					}
					if (this.canvas_.CheckKeyPulse(CRInput.BTN_A))
					{
						this.apdat_.ExecEvent(AppData.EVENT_RANKUP_AFTER_ACHIEVE_AWARD1 + DebugForm.ch_rank, this.apdat_.save_.strs[0] + "\t" + (DebugForm.ch_rank + 1), null);
						base.Pop();
					}
				}
				if (this.select_ == 3)
				{
				}
				if (this.select_ == 4)
				{
				}
				if (this.select_ == 5)
				{
					// ch_tmIndex wraps over tmData_, which must be non-empty; on A the chosen
					// entry's prize script runs before the form pops.
					int num16 = this.apdat_.tmData_.Length;
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT))
					{
						DebugForm.ch_tmIndex = (DebugForm.ch_tmIndex - 1 + num16) % num16;
					}
					if (this.canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT))
					{
						DebugForm.ch_tmIndex = (DebugForm.ch_tmIndex + 1) % num16;
					}
					if (this.canvas_.CheckKeyPulse(CRInput.BTN_A))
					{
						TMData tMData = this.apdat_.tmData_[DebugForm.ch_tmIndex];
						this.apdat_.ExecuteScript(tMData.execsScript_prize_, true, this.apdat_.save_.strs[0], null, 0, 0, -1);
						base.Pop();
					}
				}
				// Checked after the row handling on every page; when the back label is pressed,
				// the method returns whatever formMan_.Pop() returns instead of true.
				if (this.apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
				{
					return this.formMan_.Pop();
				}
			}
			// Any frame without a back press returns true, and so does a state_ outside 0 to 4,
			// which matches no page block.
			return true;
		}
	}
}
