/*
 * Runs one frame of a SubForm by branching on type_. The branches cover tournament play and its
 * result screens, the tournament bonus list and award, tournament entry screens, the vacation
 * group activity, game development animations and parameter-up results, activity and challenge
 * finish screens, and town rank-up; any other type is handed to Update3. Each branch reads keys
 * from canvas_ and soft labels from apdat_, changes the shared game state held in udat_ and
 * apdat_, and moves between screens with base.Push and base.Pop. The result is true when the frame
 * ends normally, false after some branches start a refusal or explanation event, or else whatever
 * base.Push, base.Pop or Update3 return.
 */
using System;
using java.util;
using kairo.unity;
using kairo.unity.form;
using kairo.unity.ui;
using main;
using kfw.panel;
using game;
using data;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Several sub-types are handled by shared helpers (Update_guestSelectCommon,
		/// Update_gameSelectCommon, Update_eventCommon and others), and those branches return true
		/// whatever the helper did.
		/// </summary>
		public bool Update2()
		{
			// The tournament in progress: Update_tm advances it, and once it reports the end,
			// every reward, record and event is settled here in a single frame.
			if (this.type_ == TYPE_TM)
			{
				// With debug commands on, key 0 opens the debug form instead of advancing the
				// tournament this frame.
				if (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_0))
				{
					return this.formMan_.Push(new DebugForm());
				}
				bool finished = false;
				bool noFastForward = false;
				// When tm_[0] is 9 or 19, holding the fast-forward key has no effect, so those
				// steps always run at one step per frame.
				if (this.udat_.tm_[0] == 9 || this.udat_.tm_[0] == 19)
				{
					noFastForward = true;
				}
				int stepCount = 1;
				// Holding B, or debug key 6 with debug commands on, runs Update_tm four times this
				// frame instead of once.
				if (this.canvas_.CheckKeyState(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))
				{
					if (!noFastForward)
					{
						stepCount = 4;
					}
				}
				// The loop stops on the step that reports the end, so no step runs past the end of
				// the tournament even at four steps per frame.
				for (int i = 0; i < stepCount; i++)
				{
					finished = this.udat_.Update_tm();
					if (finished)
					{
						break;
					}
				}
				if (finished)
				{
					// The main-form change is pushed first, under the prize and the talks pushed
					// below, so it runs once they and the tournament screen have closed.
					base.Push(new SubForm(TYPE_CHANGE_MAINFORM));
					// tm_[2] is the index of the tournament data, and element 2 of the first
					// player entry is the index into guestData_ for the player's entrant.
					data.TMData tmdata = this.apdat_.tmData_[this.udat_.tm_[2]];
					bool isOneMatch = tmdata.IsOneMatch();
					int[] player = (int[])this.udat_.playerList_[0].ElementAt(0);
					data.GuestData guestData = this.apdat_.guestData_[player[2]];
					TournamentManager manager = TournamentManager.GetInstance();
					// The manager's state is put back to 0 before the main music starts and before
					// IsWin1P is read on the next lines.
					if (manager.state_ != 0)
					{
						manager.ChangeState(0);
					}
					this.apdat_.PlayBgmMain();
					TournamentManager resultManager = TournamentManager.GetInstance();
					bool isWin = resultManager.IsWin1P();
					// result is 0, 1 or 2, and 2 counts as a victory further down. Tracing the
					// cases: tm_[0] of 22 with no win gives 1; tm_[0] of 25, or any one-match
					// tournament, gives 2; a loss at 12, and every other case, leaves 0.
					int result = 0;
					if (this.udat_.tm_[0] == 12 && !isWin)
					{
						result = 0;
					}
					else if (this.udat_.tm_[0] == 22 && !isWin)
					{
						result = 1;
					}
					else if (this.udat_.tm_[0] == 25 || isOneMatch)
					{
						result = 2;
					}
					// The events follow the same three cases. The first loss at tm_[0] 12 plays
					// the initial-loss event once, and later losses there play the repeated one.
					if (this.udat_.tm_[0] == 12 && !isWin)
					{
						if (!this.apdat_.CheckAlreadyEvent(AppData.EVENT_INIT_TM_LOSE1))
						{
							this.apdat_.ExecEvent(AppData.EVENT_INIT_TM_LOSE1, null, null);
						}
						else
						{
							this.apdat_.ExecEvent(AppData.EVENT_TM_LOSE1, null, null);
						}
					}
					else if (this.udat_.tm_[0] == 22 && !isWin)
					{
						this.apdat_.ExecEvent(AppData.EVENT_TM_LOSE2, null, null);
					}
					else if (this.udat_.tm_[0] == 25 || isOneMatch)
					{
						// A victory sets the trophy to 4, shows the victory event with the
						// popularity amount as its text, and adds that same amount to the shop's
						// popularity bonus.
						tmdata.ChangeTrophy(4);
						this.apdat_.ExecEvent(AppData.EVENT_TM_WIN, string.Empty + tmdata.GetTournamentVictoryAddPopular(), null);
						this.udat_.AddPopularActBonus(tmdata.GetTournamentVictoryAddPopular());
						// tm_[1] is raised on every victory only further down, so 0 here means
						// this is the first victory in this tournament. The first victory awards
						// money (object type 0) and runs the prize guest's appear script and the
						// prize script; later victories award hearts (object type 8).
						if (tmdata.tm_[1] == 0)
						{
							SubForm form = new SubForm(TYPE_GET_OBJ_FROM_TMAWARD);
							form.getObjType_ = 0;
							form.getObjValue_ = tmdata.GetTournamentVictoryMoney();
							base.Push(form);
							if (tmdata.prizeGuest_ != -1)
							{
								data.GuestData prizeGuest = this.apdat_.guestData_[tmdata.prizeGuest_];
								this.apdat_.ExecuteScript(prizeGuest.execsScript_appear, true, this.apdat_.save_.strs[0], null, 0, 0, -1);
							}
							this.apdat_.ExecuteScript(tmdata.execsScript_prize_, true, this.apdat_.save_.strs[0], null, 0, 0, -1);
						}
						else
						{
							SubForm form2 = new SubForm(TYPE_GET_OBJ_FROM_TMAWARD);
							form2.getObjType_ = 8;
							form2.getObjValue_ = tmdata.GetTournamentVictoryHeart();
							base.Push(form2);
						}
						// An entrant whose charaType_ is 1 also gains 1 clerk popularity on a
						// victory.
						if (guestData.charaType_ == 1)
						{
							guestData.AddClerkPopular(1);
						}
					}
					// The result code is recorded before the counters below change; tm_[0] then
					// counts entries in this tournament and tmTotalData_[0] counts entries
					// overall.
					this.udat_.AddTmDataPoint(result);
					tmdata.tm_[0]++;
					this.udat_.tmTotalData_[0]++;
					// Only the very first tournament entry overall triggers a news event, chosen
					// by whether it was a victory.
					if (this.udat_.tmTotalData_[0] == 1)
					{
						if (result == 2)
						{
							this.apdat_.ExecEvent(AppData.EVENT_NEWS_INITTM_WIN, null, null);
						}
						else
						{
							this.apdat_.ExecEvent(AppData.EVENT_NEWS_INITTM_LOSE, null, null);
						}
					}
					// On a victory the tournament's victory count (tm_[1]) and streak (tm_[2]),
					// the overall victory count and the entrant's win tally rise; otherwise the
					// entrant's loss tally rises.
					if (result == 2)
					{
						tmdata.tm_[1]++;
						tmdata.tm_[2]++;
						this.udat_.tmTotalData_[1]++;
						guestData.tmResult_[0]++;
						// dispRank_ 0 to 6 maps onto the per-rank victory counters tmTotalData_[6]
						// to [12]; for example dispRank_ 2 raises slot 8, and a rank outside that
						// range raises none.
						int rankIndex = 6 + tmdata.dispRank_;
						if (rankIndex >= 6 && rankIndex <= 12)
						{
							this.udat_.tmTotalData_[rankIndex]++;
						}
					}
					else
					{
						guestData.tmResult_[1]++;
					}
					// tmTotalData_[2] counts consecutive tournaments without isWin and is cleared
					// by a win. A non-win also clears this tournament's streak in tm_[2], even
					// after it was raised above.
					if (isWin)
					{
						this.udat_.tmTotalData_[2] = 0;
					}
					else
					{
						this.udat_.tmTotalData_[2]++;
						tmdata.tm_[2] = 0;
					}
					// Every finished tournament leaves tm_[3] at 1 and tm_[4] at 0, whatever the
					// result.
					tmdata.tm_[3] = 1;
					tmdata.tm_[4] = 0;
					// Only tournament types 0, 2 and 3 change to state 2 on a victory; other types
					// keep their state.
					if (tmdata.type_ == 0)
					{
						if (result == 2)
						{
							tmdata.ChangeState(2);
						}
					}
					else if (tmdata.type_ == 2 || tmdata.type_ == 3)
					{
						if (result == 2)
						{
							tmdata.ChangeState(2);
						}
					}
					// levelDiff is the player level in tmTotalData_[5] minus the tournament level.
					// A victory adds more the further the player is below the tournament: 25 at
					// -100 or lower, 15 up to -30, 5 otherwise. A
					// non-victory takes away more the further the player is above it: 15 at +100
					// or more, 7 at +30 or more, 3 otherwise. For example, player 150 against
					// tournament 40 gives a difference of 110, so a loss moves the level to 135.
					int levelDiff = this.udat_.tmTotalData_[5] - tmdata.GetTMLv(0, false);
					int levelChange = 0;
					if (result == 2)
					{
						if (levelDiff <= -100)
						{
							levelChange = 25;
						}
						else if (levelDiff <= -30)
						{
							levelChange = 15;
						}
						else
						{
							levelChange = 5;
						}
					}
					else if (levelDiff >= 100)
					{
						levelChange = -15;
					}
					else if (levelDiff >= 30)
					{
						levelChange = -7;
					}
					else
					{
						levelChange = -3;
					}
					// levelChange is between -15 and 25, so the sbyte cast keeps its value. For
					// example, a victory at a difference of -50 adds 15.
					this.udat_.tmTotalData_[5] += (sbyte)levelChange;
					// tmTotalData_[4] keeps the highest rankUp_ of any tournament won so far; a
					// lower one never lowers it.
					if (result == 2 && tmdata.rankUp_ > this.udat_.tmTotalData_[4])
					{
						this.udat_.tmTotalData_[4] = tmdata.rankUp_;
					}
					// The tournament is over: its stage is no longer drawn.
					this.udat_.ChangeTmState(UserData.TMSTATE_NONE);
					return base.Pop();
				}
				else
				{
					// While the tournament is still running, the soft labels are checked each
					// frame.
					if (this.apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
					{
						// Leaving the tournament ends it, so its stage is no longer drawn.
						this.udat_.ChangeTmState(UserData.TMSTATE_NONE);
						return base.Pop();
					}
					// The debug label opens the match menu on top, and the tournament form stays.
					if (this.apdat_.IsPushSoftLabel(AppData.SOFT_DEBUG))
					{
						SubForm form3 = new SubForm(TYPE_MATCH_MENU);
						base.Push(form3);
					}
					// The hint label opens the manual with value1_ set to 1.
					if (this.apdat_.IsPushSoftLabel(AppData.SOFT_HINT))
					{
						SubForm form4 = new SubForm(TYPE_MANUAL);
						form4.value1_ = 1;
						base.Push(form4);
					}
				}
			}
			else
			{
				// The battle score tally is a paged animation: ANIME_TM_BATTLE_RESULT_DATA[page_]
				// is the frame at which a page ends, and -1 leaves the page to end by its own
				// counting below.
				if (this.type_ == TYPE_TM_BATTLESCORE)
				{
					// Holding B runs 3 steps per frame, and value2_ counts the frames it has been
					// held. On pages below 6, from the fifth held frame on, the step count equals
					// value2_, so the tally speeds up: the seventh held frame runs 7 steps.
					// Letting go resets the count.
					int stepCount = 1;
					if (this.canvas_.CheckKeyState(canvas_.B_B))
					{
						stepCount = 3;
						this.value2_++;
						if (this.page_ < 6 && this.value2_ >= 5)
						{
							stepCount = this.value2_;
						}
					}
					else
					{
						this.value2_ = 0;
					}
					for (int j = 0; j < stepCount; j++)
					{
						// Only the extra steps advance frame_ here; the first step uses frame_ as
						// it stands.
						if (j != 0)
						{
							this.frame_++;
						}
						int pageEnd = ANIME_TM_BATTLE_RESULT_DATA[this.page_];
						bool nextPage = false;
						if (pageEnd == -1)
						{
						}
						else if (this.frame_ >= pageEnd)
						{
							nextPage = true;
						}
						if (this.page_ == 1)
						{
							// Pages 1 to 3 each drain one of workI_[0], workI_[1] and workI_[2]
							// into the running total in workI_[7], moving the amount
							// AppData.ClampMax gives for 20 and the remainder at each step. A page
							// ends once its source reaches zero or less.
							int amount = main.AppData.ClampMax(20, this.workI_[0]);
							this.workI_[0] -= amount;
							this.workI_[7] += amount;
							if (this.workI_[0] <= 0)
							{
								nextPage = true;
							}
						}
						else if (this.page_ == 2)
						{
							int amount = main.AppData.ClampMax(20, this.workI_[1]);
							this.workI_[1] -= amount;
							this.workI_[7] += amount;
							if (this.workI_[1] <= 0)
							{
								nextPage = true;
							}
						}
						else if (this.page_ == 3)
						{
							int amount = main.AppData.ClampMax(20, this.workI_[2]);
							this.workI_[2] -= amount;
							this.workI_[7] += amount;
							if (this.workI_[2] <= 0)
							{
								nextPage = true;
							}
						}
						else if (this.page_ == 5)
						{
							// Page 5 plays its sound only on frame 1, so extra steps on later
							// frames do not repeat it.
							if (this.frame_ == 1)
							{
								this.apdat_.PlaySe(AppData.RESSOUND_SND_SE_KIRAN2);
							}
						}
						else if (this.page_ == 7 && this.frame_ % 3 == 0)
						{
							int amount = 1;
							this.workI_[11] -= amount;
							this.workI_[10] += amount;
							if (this.workI_[11] <= 0)
							{
								nextPage = true;
							}
						}
						if (nextPage)
						{
							// Advancing to a page resets frame_ to 0. Reaching page 9 also starts
							// effect 36 at 150,186 with a sound.
							if (this.page_ < ANIME_TM_BATTLE_RESULT_DATA.Length - 1)
							{
								this.page_ += 1;
								this.frame_ = 0;
								if (this.page_ == 9)
								{
									this.AddEffectAnime(36, 150, 186, 0, 0);
									this.apdat_.PlaySe(AppData.RESSOUND_SND_SE_KIRAN1);
								}
							}
							else if (this.canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))
							{
								// tm_[9] and the manager's maximum combo are cleared so that the
								// next battle starts its count from zero.
								this.udat_.tm_[9] = 0;
								TournamentManager.GetInstance().comboNumMax_ = 0;
								data.GuestData playerGuest = null;
								// When a player list exists, the guest of its first entry receives
								// the battle experience in workI_[8].
								if (this.udat_.playerList_ != null)
								{
									int[] player = (int[])this.udat_.playerList_[0].ElementAt(0);
									playerGuest = this.apdat_.guestData_[player[2]];
								}
								if (playerGuest != null)
								{
									playerGuest.AddBattleExp(this.workI_[8]);
								}
								// The form awards either its item, with a popup showing the item's
								// name, or, when there is no item, the hearts in workI_[9].
								if (this.itemData_ != null)
								{
									this.itemData_.AddItem();
									this.apdat_.AddPopupMessage(1, this.itemData_.name_);
								}
								else
								{
									this.udat_.AddHeart(this.workI_[9]);
								}
								data.TMBonusData.ChTMBonus();
								// Returns at once: a held key runs more steps in this frame, and
								// none may give the rewards again.
								return base.Pop();
							}
						}
					}
				}
				else if (this.type_ == TYPE_TM_RESULT)
				{
					// Confirming the tournament result adds value2_ to the popularity bonus and
					// value3_ to activity meter 0, and gives the item if there is one. The form
					// then pops, and the method still returns true.
					if (this.canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))
					{
						this.udat_.AddPopularActBonus(this.value2_);
						this.udat_.AddActivityMeter(0, this.value3_);
						if (this.itemData_ != null)
						{
							this.itemData_.AddItem();
							this.apdat_.AddPopupMessage(1, this.itemData_.name_);
						}
						base.Pop();
					}
				}
				else if (this.type_ == TYPE_TM_BONUS_LIST)
				{
					int visibleRows = 5;
					// scrollMax is the number of scroll positions for a 5-row window. For example,
					// 8 entries give 8 - 5 + 1 = 4, so the scroll wraps over 0 to 3. The check on
					// the next line keeps the modulo from dividing by zero when there is nothing
					// to scroll.
					int scrollMax = main.AppData.ClampMin(this.ary1.Size() - visibleRows + 1, 0);
					if (scrollMax > 0)
					{
						if (this.canvas_.CheckKeyRepeat(canvas_.B_UP))
						{
							this.scrollValue_ = (byte)((this.scrollValue_ - 1 + scrollMax) % scrollMax);
						}
						if (this.canvas_.CheckKeyRepeat(canvas_.B_DOWN))
						{
							this.scrollValue_ = (byte)((this.scrollValue_ + 1) % scrollMax);
						}
					}
					// Confirm and back both close the bonus list.
					if (this.canvas_.CheckKeyPulse(canvas_.B_B))
					{
						base.Pop();
					}
					else if (this.apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
					{
						base.Pop();
					}
				}
				else if (this.type_ == TYPE_TM_BONUS_ACHIVE)
				{
					// ANIME_TMBONUS[0] is the frame that cues the sound; the last entry of
					// ANIME_TMBONUS is the frame at which the award can be taken.
					if (this.frame_ == ANIME_TMBONUS[0])
					{
						this.apdat_.PlaySe(AppData.RESSOUND_SND_SE_KIRAN1);
					}
					if (this.canvas_.CheckKeyRepeat(canvas_.B_B))
					{
						// Each B press skips one stage. The first sets frame_ one short of the
						// cue, so the cue frame is not skipped over; the second jumps to the end;
						// the third takes the prize.
						if (this.frame_ < ANIME_TMBONUS[0] - 1)
						{
							this.frame_ = (byte)(ANIME_TMBONUS[0] - 1);
						}
						else if (this.frame_ < ANIME_TMBONUS[ANIME_TMBONUS.Length - 1])
						{
							this.frame_ = (byte)ANIME_TMBONUS[ANIME_TMBONUS.Length - 1];
						}
						else
						{
							// Prize type 0 adds prize_num_ hearts (popup 11). Type 1 adds
							// prize_num_ of the item at prize_dataId_, with popup 24 for more than
							// one and 23 for one, and a text of the item name, a tab and the
							// count.
							if (this.tmBonusData_.prize_type_ == 0)
							{
								this.udat_.AddHeart(this.tmBonusData_.prize_num_);
								this.apdat_.AddPopupMessage(11, string.Empty + this.tmBonusData_.prize_num_);
							}
							else if (this.tmBonusData_.prize_type_ == 1)
							{
								ItemData itemData = this.apdat_.itemData_[this.tmBonusData_.prize_dataId_];
								itemData.AddItem(this.tmBonusData_.prize_num_);
								int messageId = (this.tmBonusData_.prize_num_ > 1) ? 24 : 23;
								this.apdat_.AddPopupMessage(messageId, string.Concat(new object[]
								{
									itemData.name_,
									"\t",
									this.tmBonusData_.prize_num_
								}));
							}
							// The bonus changes to state 2 before ChTMBonus runs, so this bonus is
							// settled first and cannot be taken again.
							this.tmBonusData_.ChangeState(2);
							data.TMBonusData.ChTMBonus();
							return base.Pop();
						}
					}
				}
				else if (this.type_ == TYPE_TM_P3_CHARASELECT)
				{
					this.Update_guestSelectCommon(this.type_);
				}
				else if (this.type_ == TYPE_TM_P3ENEMYINFO)
				{
					// The enemy information closes on confirm or back.
					if (this.canvas_.CheckKeyPulse(canvas_.B_B) || this.apdat_.IsPushSoftLabel(AppData.SOFT_NONE))
					{
						return base.Pop();
					}
				}
				else if (this.type_ == TYPE_TM_TOP)
				{
					// The list of open tournaments: up and down wrap, the 5-row window follows the
					// cursor; confirm shows the chosen one's entry notice, the left label the bonus
					// list, the right one closes.
					int count = this.ary1.Size();
					if (this.canvas_.CheckKeyRepeat(canvas_.B_UP))
					{
						this.select_ = (this.select_ - 1 + count) % count;
					}
					if (this.canvas_.CheckKeyRepeat(canvas_.B_DOWN))
					{
						this.select_ = (this.select_ + 1) % count;
					}
					int visibleRows = 5;
					// The 5-row window is moved just enough to keep select_ within rows
					// scrollValue_ to scrollValue_ + 4. For example, select_ 7 with scrollValue_ 2
					// moves the scroll to 3.
					if (this.scrollValue_ > this.select_)
					{
						this.scrollValue_ = this.select_;
					}
					if (this.scrollValue_ + visibleRows <= this.select_)
					{
						this.scrollValue_ = this.select_ - visibleRows + 1;
					}
					if (this.canvas_.CheckKeyPulse(canvas_.B_B))
					{
						SubForm form = new SubForm(TYPE_TM_P2);
						// Entries of ary1 are TMData, and the one under the cursor is handed to
						// the entry notice.
						form.tmData_ = (data.TMData)this.ary1.ElementAt(this.select_);
						return base.Push(form);
					}
					if (this.apdat_.IsPushSoftLabel(AppData.SOFT_BONUS))
					{
						return base.Push(new SubForm(TYPE_TM_BONUS_LIST));
					}
					if (this.apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
					{
						return base.Pop();
					}
				}
				else if (this.type_ == TYPE_TM_P2)
				{
					// The entry notice: left and right move between its two buttons; confirm on
					// the first goes on to the choice of the entrant in its place, on the second
					// it closes.
					if (this.canvas_.CheckKeyRepeat(canvas_.B_LEFT) || this.canvas_.CheckKeyRepeat(canvas_.B_RIGHT))
					{
						this.select_ = (this.select_ + 1) % 2;
					}
					if (this.canvas_.CheckKeyPulse(canvas_.B_B))
					{
						if (this.select_ == 0)
						{
							SubForm form = new SubForm(TYPE_TM_P3_CHARASELECT);
							form.tmData_ = this.tmData_;
							// The notice pops itself before the entrant choice is pushed, and the
							// choice receives the same tournament data.
							base.Pop();
							return base.Push(form);
						}
						return base.Pop();
					}
				}
				else if (this.type_ == TYPE_VACATION_P2_CAP)
				{
					// value1_ and value2_ are short countdowns: they are set to 3 by the left and
					// right presses below and fall by one each frame until they reach 0.
					if (this.value1_ > 0)
					{
						this.value1_ -= 1;
					}
					if (this.value2_ > 0)
					{
						this.value2_ -= 1;
					}
					int optionCount = 4;
					if (this.canvas_.CheckKeyRepeat(canvas_.B_UP))
					{
						this.select_ = (sbyte)((this.select_ - 1 + optionCount) % optionCount);
					}
					if (this.canvas_.CheckKeyRepeat(canvas_.B_DOWN))
					{
						this.select_ = (sbyte)((this.select_ + 1) % optionCount);
					}
					// A change of row restarts the character animation at frame HUMAN_ANIME[3][0].
					// oldSelect_ is saved only after this comparison, so the next frame compares
					// against this frame's row.
					if (this.oldSelect_ != this.select_)
					{
						this.frame_ = (byte)Human.HUMAN_ANIME[3][0];
					}
					// On row -1, left steps activityCapData_[0] down through 3 values and right or
					// B steps it up, both wrapping; for example, 0 minus one gives 2.
					if (this.select_ == -1)
					{
						int genderCount = 3;
						if (this.canvas_.CheckKeyRepeat(canvas_.B_LEFT))
						{
							this.udat_.activityCapData_[0] = (sbyte)((this.udat_.activityCapData_[0] - 1 + genderCount) % genderCount);
							this.value1_ = 3;
						}
						if (this.canvas_.CheckKeyRepeat(canvas_.B_RIGHT) || this.canvas_.CheckKeyRepeat(canvas_.B_B))
						{
							this.udat_.activityCapData_[0] = (sbyte)((this.udat_.activityCapData_[0] + 1 + genderCount) % genderCount);
							this.value2_ = 3;
						}
					}
					int visibleRows = 5;
					if (this.scrollValue_ > this.select_)
					{
						this.scrollValue_ = (byte)this.select_;
					}
					if (this.scrollValue_ + visibleRows <= this.select_)
					{
						this.scrollValue_ = (byte)(this.select_ - visibleRows + 1);
					}
					this.oldSelect_ = this.select_;
					if (this.canvas_.CheckKeyPulse(canvas_.B_B))
					{
						SubForm subForm = null;
						// Row 0 opens the game choice and row 1 the member choice. Row 2 starts
						// the activity, and row 3 closes with result_ 1.
						if (this.select_ == 0)
						{
							subForm = new SubForm(TYPE_VACATION_P2_CAP_SELE_GAME);
						}
						else if (this.select_ == 1)
						{
							subForm = new SubForm(TYPE_VACATION_P2_CAP_SELE_G);
						}
						else if (this.select_ == 2 || this.select_ == 3)
						{
							if (this.select_ == 2)
							{
								// The activity needs at least two members: no members and one
								// member each show their own event and stop there.
								if (this.udat_.activityCapList_.Size() == 0)
								{
									this.apdat_.ExecEvent(AppData.EVENT_GR_MEMBER0, null, null);
									return false;
								}
								if (this.udat_.activityCapList_.Size() == 1)
								{
									this.apdat_.ExecEvent(AppData.EVENT_GAMEROOM_NONE_2HUMAN, null, null);
									return false;
								}
								ActivityData activityData = this.activityData_;
								int gender = this.udat_.activityCapData_[0];
								data.GameData vacanceGameData = this.udat_.GetVacanceGameData();
								data.BaseGameData baseGameData = vacanceGameData.GetBaseGameData();
								Vector capList = this.udat_.activityCapList_;
								// The total cost is the activity's cost, plus the game's join
								// cost, plus each member's join cost. For example, 100 + 50 + 3 ×
								// 20 = 210.
								int cost = 0;
								cost += activityData.GetCost() + vacanceGameData.GetActivityJoinCost();
								for (int k = 0; k < capList.Size(); k++)
								{
									data.GuestData member = (data.GuestData)capList.ElementAt(k);
									cost += member.GetActivityJoinCost();
								}
								// The cost is checked with ChPayMoney before SubMoney takes it
								// (with argument 4), so a shortfall shows the no-money event and
								// takes nothing.
								if (!this.apdat_.ChPayMoney(cost))
								{
									this.apdat_.ExecEvent(AppData.EVENT_NONE_MONEY, null, null);
									return false;
								}
								this.apdat_.SubMoney(cost, 4);
								// The finish form is pushed and receives the same activity; this
								// form then pops itself with result_ 0.
								SubForm eventForm = new SubForm(TYPE_VACATION_P2_CAP_FINISH);
								eventForm.activityData_ = this.activityData_;
								base.Push(eventForm);
								this.result_ = 0;
								base.Pop();
							}
							else
							{
								this.result_ = 1;
								base.Pop();
							}
						}
						if (subForm != null)
						{
							base.Push(subForm);
						}
					}
					else if (this.apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
					{
						base.Pop();
					}
					else if (this.apdat_.IsPushSoftLabel(AppData.SOFT_SHUFFLE))
					{
						this.Proc_activityCapListSuffle();
					}
				}
				else
				{
					if (this.type_ == TYPE_VACATION_P2_CAP_SELE_GAME)
					{
						this.Update_gameSelectCommon(this.type_);
						return true;
					}
					if (this.type_ == TYPE_VACATION_P2_CAP_SELE_G || this.type_ == TYPE_VACATION_P2_CAP_SELE_GADD)
					{
						this.Update_guestSelectCommon(this.type_);
						return true;
					}
					if (this.type_ == TYPE_VACATION_P2_CAP_FINISH)
					{
						this.Update_eventCommon(this.type_);
						return true;
					}
					if (this.type_ == TYPE_VACATION_P2_CAP_FINISH_BONUS)
					{
						this.Update_guestSelectCommon(this.type_);
						return true;
					}
					if (this.type_ == TYPE_DEVEL_NV_TOP)
					{
						// The development top screen has 4 rows and 2 pages, both wrapping. Only
						// page 0 acts on confirm.
						int optionCount = 4;
						if (this.canvas_.CheckKeyRepeat(canvas_.B_UP))
						{
							this.select_ = (sbyte)((this.select_ - 1 + optionCount) % optionCount);
						}
						if (this.canvas_.CheckKeyRepeat(canvas_.B_DOWN))
						{
							this.select_ = (sbyte)((this.select_ + 1) % optionCount);
						}
						int pageCount = 2;
						if (this.canvas_.CheckKeyRepeat(canvas_.B_LEFT))
						{
							this.page_ = (sbyte)((this.page_ - 1 + pageCount) % pageCount);
						}
						if (this.canvas_.CheckKeyRepeat(canvas_.B_RIGHT))
						{
							this.page_ = (sbyte)((this.page_ + 1) % pageCount);
						}
						if (this.canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))
						{
							if (this.page_ == 0)
							{
								if (this.select_ == 1)
								{
									SubForm form = new SubForm(TYPE_DEVEL_NV_SELE_DEVELOPER);
									return base.Push(form);
								}
								if (this.select_ == 0)
								{
									SubForm form2 = new SubForm(TYPE_DEVEL_NV_SELE_GAME);
									return base.Push(form2);
								}
								// Row 2 adds an item slot, but only while the game's item count is
								// below its capacity; otherwise it shows the item-full event.
								if (this.select_ == 2)
								{
									data.GameData develGameData = this.udat_.GetGameDevelGameData();
									int develItemNum = develGameData.GetDevelItemNum();
									int develCapacity = develGameData.GetDevelCapacity();
									if (develItemNum >= develCapacity)
									{
										this.apdat_.ExecEvent(AppData.EVENT_GAMEDEVELOP_ITEMFULL, null, null);
										return false;
									}
									SubForm itemForm = new SubForm(TYPE_DEVEL_NV_SELE_ITEM);
									itemForm.value1_ = this.select_;
									return base.Push(itemForm);
								}
								else
								{
									// Row 3 starts development. It is refused when the item cost
									// is above the base game's data parameter 0, or when
									// develBtmItemList_ holds one entry or fewer. Otherwise
									// develNum_ rises by one, the item animation is pushed, and
									// this form pops.
									data.GameData develGameData2 = this.udat_.GetGameDevelGameData();
									data.BaseGameData develBaseGameData = develGameData2.GetBaseGameData();
									int develItemCost = this.udat_.GetDevelItemCost();
									int dataParam = develBaseGameData.GetDataParam(0);
									if (develItemCost > dataParam)
									{
										this.apdat_.ExecEvent(AppData.EVENT_GAMEDEVEL_CAPACITY_OVER, null, null);
										return false;
									}
									if (this.udat_.develBtmItemList_.Size() <= 1)
									{
										this.apdat_.ExecEvent(AppData.EVENT_GAMEDEVEL_ITEM0, null, null);
										return false;
									}
									develBaseGameData.develNum_ += 1;
									SubForm animeForm = new SubForm(TYPE_DEVEL_NV_ANIME_ITEM);
									animeForm.gameData_ = develGameData2;
									base.Push(animeForm);
									base.Pop();
								}
							}
						}
						else
						{
							if (this.apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
							{
								return base.Pop();
							}
							if (this.apdat_.IsPushSoftLabel(AppData.SOFT_REMOVE))
							{
							}
						}
					}
					else
					{
						if (this.type_ == TYPE_DEVEL_NV_SELE_DEVELOPER)
						{
							this.Update_guestSelectCommon(this.type_);
							return true;
						}
						if (this.type_ == TYPE_DEVEL_NV_SELE_GAME)
						{
							this.Update_gameSelectCommon(this.type_);
							return true;
						}
						if (this.type_ == TYPE_DEVEL_NV_SELE_ITEM)
						{
							this.Update_itemSelectCommon(this.type_);
							return true;
						}
						if (this.type_ == TYPE_DEVEL_NV_ANIME)
						{
							// Page 0 runs the development animation. Once animeData_[0] reaches 1,
							// an effect appears on frames 1, 5, 9 and so on, offset by
							// GameUtil.Random(29) from x 106 and by GameUtil.Random(15) from y
							// 126.
							if (this.page_ == 0)
							{
								this.Update_anime(this.type_);
								if (this.animeData_[0] >= 1)
								{
									if (this.frame_ % 4 == 1)
									{
										int rangeX = 29;
										int rangeY = 15;
										int baseX = 120 - rangeX / 2;
										int baseY = 126;
										int effectX = baseX + GameUtil.Random(rangeX);
										int effectY = baseY + GameUtil.Random(rangeY);
										this.AddEffectAnime(29, effectX, effectY, 0, 0);
									}
									// Each ary2 entry holds its start frame, direction, speed and
									// wait. Its effect is spawned only on the frame equal to the
									// start frame. Direction 0 uses 8 and the speed; any other
									// direction uses 28 and 1 - speed, so a speed of 3 becomes -2.
									for (int l = 0; l < this.ary2.Size(); l++)
									{
										int[] entry = (int[])this.ary2.ElementAt(l);
										int elapsed = this.frame_ - entry[0];
										if (elapsed == 0)
										{
											int posX = 120;
											int posY = 120;
											int direction = entry[1];
											int speed = entry[2];
											int wait = entry[3];
											if (direction == 0)
											{
												this.AddEffectVStop(25, posX, posY, 0, 8, speed, wait);
											}
											else
											{
												this.AddEffectVStop(25, posX, posY, 0, 28, 1 - speed, wait);
											}
											this.apdat_.PlaySe(AppData.RESSOUND_SND_SE_KIRAN2);
										}
									}
								}
							}
							if (this.canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))
							{
								// On page 0, confirm does nothing until animeData_[0] is 999; it
								// then moves to page 1. On page 1, the first press jumps to frame
								// 40 and the next one pushes the parameter-up screen and pops.
								if (this.page_ == 0)
								{
									if (this.animeData_[0] == 999)
									{
										this.frame_ = 0;
										this.page_ = 1;
									}
								}
								else if (this.page_ == 1)
								{
									if (this.frame_ < 40)
									{
										this.frame_ = 40;
									}
									else if (this.frame_ >= 40)
									{
										data.GameData gameData = this.udat_.GetGameDevelGameData();
										SubForm paramForm = new SubForm(TYPE_DEVEL_NV_PARAMUP);
										paramForm.gameData_ = gameData;
										base.Push(paramForm);
										return base.Pop();
									}
								}
							}
						}
						else if (this.type_ == TYPE_DEVEL_NV_ANIME_ITEM)
						{
							// Holding B runs Update_devel twice this frame, doubling the
							// animation's speed.
							int stepCount = 1;
							if (this.canvas_.CheckKeyState(canvas_.B_B))
							{
								stepCount = 2;
							}
							for (int m = 0; m < stepCount; m++)
							{
								this.Update_devel();
							}
							if (this.canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))
							{
								// Development counts as finished when devel_[0] is 4 and devel_[1]
								// has reached the last frame in ANIME_DEVEL; only then does
								// confirm push the second parameter-up screen.
								bool develFinished = this.devel_[0] == 4 && !(this.devel_[1] < ANIME_DEVEL[ANIME_DEVEL.Length - 1]);
								if (develFinished)
								{
									SubForm form3 = new SubForm(TYPE_DEVEL_NV_PARAMUP2);
									base.Push(form3);
									this.apdat_.PlayBgmMain();
									return base.Pop();
								}
							}
						}
						else if (this.type_ == TYPE_DEVEL_NV_ANIME_STUDY)
						{
							if (this.canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))
							{
								return base.Pop();
							}
						}
						else if (this.type_ == TYPE_DEVEL_NV_DEVELSTART)
						{
							// The same effect as on the development animation appears every fourth
							// frame, until confirm shows popup 19 and closes.
							if (this.frame_ % 4 == 1)
							{
								int rangeX = 29;
								int rangeY = 15;
								int baseX = 120 - rangeX / 2;
								int baseY = 126;
								int effectX = baseX + GameUtil.Random(rangeX);
								int effectY = baseY + GameUtil.Random(rangeY);
								this.AddEffectAnime(29, effectX, effectY, 0, 0);
							}
							if (this.canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))
							{
								this.apdat_.AddPopupMessage(19, null);
								base.Pop();
							}
						}
						else if (this.type_ == TYPE_DEVEL_NV_PARAMUP || this.type_ == TYPE_DEVEL_NV_PARAMUP2 || this.type_ == TYPE_DEVEL_NV_NEWGAME)
						{
							// workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] is 1 once the increases have
							// been applied. The new-game screen has no animation and is always
							// treated as finished.
							bool animeFinished = this.workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] == 1;
							if (this.type_ == TYPE_DEVEL_NV_NEWGAME)
							{
								animeFinished = true;
							}
							if (!animeFinished && (this.page_ == 0 || this.page_ == 1))
							{
								if (this.frame_ == 1)
								{
									this.apdat_.PlaySe(AppData.RESSOUND_SND_SE_KIRAN1);
								}
							}
							// After the animation, left and right flip between pages 0 and 1 to
							// browse the results.
							if (animeFinished)
							{
								int pageCount = 2;
								if (this.canvas_.CheckKeyRepeat(canvas_.B_LEFT))
								{
									this.page_ = (sbyte)((this.page_ - 1 + pageCount) % pageCount);
								}
								if (this.canvas_.CheckKeyRepeat(canvas_.B_RIGHT))
								{
									this.page_ = (sbyte)((this.page_ + 1) % pageCount);
								}
							}
							if (this.type_ == TYPE_DEVEL_NV_NEWGAME)
							{
								int optionCount = 2;
								if (this.canvas_.CheckKeyRepeat(canvas_.B_UP))
								{
									this.select_ = (sbyte)((this.select_ - 1 + optionCount) % optionCount);
								}
								if (this.canvas_.CheckKeyRepeat(canvas_.B_DOWN))
								{
									this.select_ = (sbyte)((this.select_ + 1) % optionCount);
								}
							}
							if (this.canvas_.CheckKeyPulse(canvas_.B_B))
							{
								if (!animeFinished)
								{
									if (this.page_ == 0)
									{
										// Each confirm skips to the next checkpoint of
										// ANIME_DEVEL_RESULT (entry 1, then entry 3, then the
										// last), and past the last one it moves to the next page.
										if (this.frame_ < this.ANIME_DEVEL_RESULT[1])
										{
											this.frame_ = this.ANIME_DEVEL_RESULT[1];
										}
										else if (this.frame_ < this.ANIME_DEVEL_RESULT[3])
										{
											this.frame_ = this.ANIME_DEVEL_RESULT[3];
										}
										else if (this.frame_ < this.ANIME_DEVEL_RESULT[this.ANIME_DEVEL_RESULT.Length - 1])
										{
											this.frame_ = this.ANIME_DEVEL_RESULT[this.ANIME_DEVEL_RESULT.Length - 1];
										}
										else
										{
											this.page_ = 1;
											this.frame_ = 0;
										}
									}
									else if (this.page_ == 1)
									{
										if (this.frame_ < this.ANIME_DEVEL_RESULT[1])
										{
											this.frame_ = this.ANIME_DEVEL_RESULT[1];
										}
										else if (this.frame_ < this.ANIME_DEVEL_RESULT[3])
										{
											this.frame_ = this.ANIME_DEVEL_RESULT[3];
										}
										else if (this.frame_ < this.ANIME_DEVEL_RESULT[this.ANIME_DEVEL_RESULT.Length - 1])
										{
											this.frame_ = this.ANIME_DEVEL_RESULT[this.ANIME_DEVEL_RESULT.Length - 1];
										}
										else
										{
											this.page_ = 2;
											this.frame_ = 0;
											data.GameData develGameData = data.GameData.Get_develGameData();
											// The increases in ary_develAdd_ are applied when page
											// 1 ends. Rows 0 to 3 go to params 3, 0, 1 and 2; rows
											// 4 to 9 go to generation popularity 0 to 5; rows 10
											// and up go to gender popularity from 0. For example,
											// row 7 feeds generation 3 and row 11 feeds gender 1.
											for (int n = 0; n < this.udat_.ary_develAdd_.Length; n++)
											{
												int addValue = this.udat_.ary_develAdd_[n];
												int paramIndex = 0;
												if (n < 4)
												{
													if (n == 0)
													{
														paramIndex = 3;
													}
													else if (n == 1)
													{
														paramIndex = 0;
													}
													else if (n == 2)
													{
														paramIndex = 1;
													}
													else if (n == 3)
													{
														paramIndex = 2;
													}
													develGameData.AddParam(paramIndex, addValue);
												}
												else if (n < 10)
												{
													paramIndex = n - 4;
													develGameData.AddGenerationPopuar(paramIndex, addValue);
												}
												else
												{
													paramIndex = n - 10;
													develGameData.AddGenderPopuar(paramIndex, addValue);
												}
											}
											// So is the developer's skill (param 0), row 4.
											this.udat_.GetGameDevelDeveloperData().AddParam(0, this.GetDevelParamUpValue());
											// The develop-parameter state changes to 2, and the
											// page and frame reset. The finished flag sends later
											// frames to the browsing and closing paths, so the
											// increases are applied only once.
											this.udat_.ChangeDevelParamState(2);
											this.page_ = 0;
											this.frame_ = 0;
											this.workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] = 1;
										}
									}
								}
								else if (this.type_ == TYPE_DEVEL_NV_NEWGAME)
								{
									// On the new-game screen, row 0 plays the next event and
									// closes. Row 1 opens a text entry panel prefilled with the
									// game's name, and SetGameDataName1_onFinishMethod receives
									// the result while this form stays open.
									if (this.select_ == 0)
									{
										this.apdat_.ExecEvent(AppData.EVENT_LOCATIONTEST_FINISH_NEXT, null, null);
										return base.Pop();
									}
									if (this.select_ == 1)
									{
										data.GameData newGameData = this.gameData_;
										MainPanel mainPanel = new MainPanel("游戏的名字(全角７文字)\0", newGameData.name_, 14);
										mainPanel.Show(this.canvas_, new kfw.panel.MainPanel.OnFinishMethod(this.SetGameDataName1_onFinishMethod));
									}
								}
								else
								{
									// Closing a finished parameter-up screen changes the build
									// state of the developed game when develParam_[3] is 2.
									if (this.udat_.develParam_[3] == 2)
									{
										data.GameData buildGameData = data.GameData.Get_develGameData();
										this.Proc_changeBuildState(buildGameData, buildGameData.uid_);
									}
									return base.Pop();
								}
							}
							else if (this.apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
							{
								// Back acts only on the new-game screen, where it does the same as
								// row 0.
								if (this.type_ == TYPE_DEVEL_NV_NEWGAME)
								{
									this.apdat_.ExecEvent(AppData.EVENT_LOCATIONTEST_FINISH_NEXT, null, null);
									return base.Pop();
								}
							}
							return true;
						}
						else if (this.type_ == TYPE_DEVEL_NV_LOCATIONTEST)
						{
							this.Update_locationTest();
						}
						else if (this.type_ == TYPE_APLAN_TOP_NEWVER)
						{
							this.Update_activitySelectCommon(this.type_);
						}
						else
						{
							if (this.type_ == TYPE_APLAN_TOP_NEWVER_P2)
							{
								this.Update_eventCommon(this.type_);
								return true;
							}
							if (this.type_ == TYPE_APLAN_TOP_FINISH)
							{
								// The jingle plays on frame 1. The first confirm jumps to frame
								// 40, and the next one applies the activity's effect.
								if (this.frame_ == 1)
								{
									this.apdat_.PlayJingle(AppData.RESSOUND_SND_SE_YOROKOBI);
								}
								if (this.canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))
								{
									if (this.frame_ < 40)
									{
										this.frame_ = 40;
									}
									else if (this.frame_ >= 40)
									{
										// effect_[0] picks the reward kind: 1 adds shop
										// popularity, 2 adds hearts, and 9 adds to activity meter
										// 0, each by effect_[1] and with popup 21. Any other kind
										// gives nothing but still closes.
										ActivityData finishedActivity = this.activityData_;
										if (finishedActivity.effect_[0] == 1)
										{
											this.udat_.AddPopularActBonus(finishedActivity.effect_[1]);
											this.apdat_.AddPopupMessage(21, "店铺的人气\t" + finishedActivity.effect_[1]);
										}
										else if (finishedActivity.effect_[0] == 2)
										{
											this.udat_.AddHeart(finishedActivity.effect_[1]);
											this.apdat_.AddPopupMessage(21, "满足点数\t\0\0\0" + finishedActivity.effect_[1]);
										}
										else if (finishedActivity.effect_[0] == 9)
										{
											this.udat_.AddActivityMeter(0, finishedActivity.effect_[1]);
											this.apdat_.AddPopupMessage(21, "活动点数\t\0\0\0" + finishedActivity.effect_[1]);
										}
										base.Pop();
									}
								}
							}
							else if (this.type_ == TYPE_VACATION_TOP)
							{
								// A dialog result of 0 closes the vacation screen. Any other
								// result discards the dialog, and the screen carries on with its
								// normal update.
								if (this.dialog_ != null)
								{
									if (this.dialog_.result_ == 0)
									{
										return base.Pop();
									}
									this.dialog_ = null;
								}
								this.Update_vacationEventSelectCommon(this.type_);
							}
							else if (this.type_ == TYPE_ASSO_CHALLENGE_TOP)
							{
								this.Update_hscTopSelectCommon(this.type_);
							}
							else if (this.type_ == TYPE_ASSO_CHALLENGE)
							{
								this.Update_eventCommon(this.type_);
							}
							else if (this.type_ == TYPE_ASSO_CHALLENGE_P2)
							{
								this.Update_3GuestSelectCommon(this.type_);
							}
							else if (this.type_ == TYPE_ASSO_CHALLENGE_SELE_G)
							{
								this.Update_guestSelectCommon(this.type_);
							}
							else if (this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
							{
								this.Update_eventCommon(this.type_);
							}
							else if (this.type_ == TYPE_ASSO_CHALLENGE_BONUS)
							{
								// The sound on frame 41 comes just after frame 40, where the first
								// confirm jumps to. The second confirm adds
								// RANKUP_ADDPRICE[value1_] to parameter 3 of the challenge game's
								// base data.
								if (this.frame_ == 41)
								{
									this.apdat_.PlaySe(AppData.RESSOUND_SND_SE_KIRAN1);
								}
								if (this.canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))
								{
									if (this.frame_ < 40)
									{
										this.frame_ = 40;
									}
									else
									{
										data.HscData hscData = this.hscData_;
										data.BaseGameData hscBaseGameData = this.apdat_.baseGameData_[hscData.game_];
										int addPrice = data.HscData.RANKUP_ADDPRICE[this.value1_];
										hscBaseGameData.AddParam(3, addPrice);
										base.Pop();
									}
								}
							}
							else
							{
								if (this.type_ == TYPE_AS_RANKUP_TOWN || this.type_ == TYPE_AS_RANKUP_TOWN_AUTO)
								{
									if (this.type_ == TYPE_AS_RANKUP_TOWN)
									{
										// The manual rank-up screen has rows 0 to 4 and wraps at
										// both ends; the automatic one has no cursor movement.
										if (this.canvas_.CheckKeyRepeat(canvas_.B_UP))
										{
											if (this.select_ == 0)
											{
												this.select_ = 4;
											}
											else
											{
												this.select_ = (sbyte)(this.select_ - 1);
											}
										}
										if (this.canvas_.CheckKeyRepeat(canvas_.B_DOWN))
										{
											if (this.select_ == 4)
											{
												this.select_ = 0;
											}
											else
											{
												this.select_ = (sbyte)(this.select_ + 1);
											}
										}
									}
									if (this.canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))
									{
										// Rows 1 to 4 show the condition of the matching rank-up
										// term. Terms below 9 map onto the events from
										// EVENT_RANKUP_EXPLAIN00, and terms 9 and above onto those
										// from EVENT_RANKUP_EXPLAIN09.
										if (this.select_ != 0)
										{
											data.RankUpTerm rankUpTerm = this.apdat_.rankUpTerm_[(byte)this.udat_.nowRank_];
											int term = rankUpTerm.terms_[this.select_ - 1];
											int termEvent = (term < 9) ? (AppData.EVENT_RANKUP_EXPLAIN00 + term) : (AppData.EVENT_RANKUP_EXPLAIN09 + term - 9);
											this.apdat_.ExecEvent(termEvent, null, null);
											return false;
										}
										// Only when rankup_ok is 0 are the terms checked, and then
										// any term not met clears allCleared. With rankup_ok not
										// 0, the rank-up proceeds with clearedCount left at 0.
										bool allCleared = true;
										int clearedCount = 0;
										if (game.UserData.rankup_ok == 0)
										{
											for (int t = 0; t < data.RankUpTerm.rankUpTerm_ch.Length; t++)
											{
												if (!data.RankUpTerm.rankUpTerm_ch[t])
												{
													allCleared = false;
												}
												else
												{
													clearedCount++;
												}
											}
										}
										// The manual screen ranks up once every term is met. Each
										// activity still in state 0 whose appearRank_ lies between
										// 0 and the new rank then opens, with popup 6.
										if (allCleared && this.type_ == TYPE_AS_RANKUP_TOWN)
										{
											if (this.value1_ == 1)
											{
												this.apdat_.ExecEvent(AppData.EVENT_RANKUP_ACHIEVE_ONESELF, null, null);
											}
											data.RankUpTerm.UpRank();
											for (int a = 0; a < this.apdat_.activityData_.Length; a++)
											{
												ActivityData activity = this.apdat_.activityData_[a];
												if (activity.state_ == 0)
												{
													if (activity.appearRank_ >= 0)
													{
														if (activity.appearRank_ <= this.udat_.nowRank_)
														{
															activity.ChangeState(1);
															this.apdat_.AddPopupMessage(6, activity.name_);
														}
													}
												}
											}
											SubForm rankupAnimeForm = new SubForm(TYPE_AS_RANKUP_TOWN_ANIME);
											base.Push(rankupAnimeForm);
											this.apdat_.ExecEvent(AppData.EVENT_RANKUP_AFTER_ACHIEVE_MSG, null, null);
											// Ranks below 5 pick a per-rank event offset from
											// EVENT_RANKUP_AFTER_ACHIEVE_AWARD1, and rank 5 uses its own event.
											if (this.udat_.nowRank_ < 5)
											{
												// nowRank_ already holds the new rank here, so for
												// example rank 3 plays
												// EVENT_RANKUP_AFTER_ACHIEVE_AWARD1 + 2.
												this.apdat_.ExecEvent(AppData.EVENT_RANKUP_AFTER_ACHIEVE_AWARD1 + (this.udat_.nowRank_ - 1), this.apdat_.save_.strs[0] + "\t" + this.udat_.nowRank_, null);
											}
											else if (this.udat_.nowRank_ == 5)
											{
												this.apdat_.ExecEvent(AppData.EVENT_RANKUP_AFTER_ACHIEVE_AWARD_LAST, this.apdat_.save_.strs[0] + "\t" + this.udat_.nowRank_, null);
											}
											this.udat_.OffEventFlg(UserData.EVENTFLG_RANKUP_OK);
											base.Pop();
										}
										else if (this.type_ == TYPE_AS_RANKUP_TOWN)
										{
											// With terms left, exactly 3 met terms gives its own
											// event; any other count gives the general not-yet
											// event.
											if (clearedCount == 3)
											{
												this.apdat_.ExecEvent(AppData.EVENT_RANKUP_YET_REST1, null, null);
											}
											else
											{
												this.apdat_.ExecEvent(AppData.EVENT_RANKUP_YET, null, null);
											}
										}
										else if (this.type_ == TYPE_AS_RANKUP_TOWN_AUTO)
										{
											// The automatic screen only closes on confirm; it
											// never ranks up here.
											base.Pop();
										}
									}
									else if (this.apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
									{
										base.Pop();
									}
								}
								else if (this.type_ == TYPE_AS_RANKUP_TOWN_ANIME)
								{
									// The animation has three pages, and the last entry of
									// TOWNRANKUP_ANIME_ALL for a page is the frame at which that
									// page ends. The jingle plays at the first cue of page 1. From
									// that cue on, value1_ counts frames; before it, value2_ stays
									// at 0.
									if (this.page_ == 1 && this.frame_ == this.TOWNRANKUP_ANIME_ALL[1][0])
									{
										this.apdat_.PlayJingle(AppData.RESSOUND_SND_SE_YOROKOBI);
									}
									if ((this.page_ == 1 && this.frame_ >= this.TOWNRANKUP_ANIME_ALL[1][0]) || this.page_ == 2)
									{
										this.value1_++;
									}
									else
									{
										this.value2_ = 0;
									}
									if (this.page_ == 0)
									{
										if (this.frame_ >= this.TOWNRANKUP_ANIME_ALL[0][this.TOWNRANKUP_ANIME_ALL[0].Length - 1])
										{
											this.page_ = 1;
											this.frame_ = 0;
										}
									}
									else if (this.page_ == 1 && this.frame_ >= this.TOWNRANKUP_ANIME_ALL[1][this.TOWNRANKUP_ANIME_ALL[1].Length - 1])
									{
										this.page_ = 2;
										this.frame_ = 0;
									}
									if (this.canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))
									{
										// Confirm closes the animation only once page 2 has
										// reached its last frame; earlier presses are ignored.
										if (this.page_ == 2 && this.frame_ >= this.TOWNRANKUP_ANIME_ALL[2][this.TOWNRANKUP_ANIME_ALL[2].Length - 1])
										{
											this.apdat_.PlayBgmMain();
											return base.Pop();
										}
									}
								}
								else
								{
									// Every type not matched above is handled by Update3, and its
									// result is returned.
									return this.Update3();
								}
							}
						}
					}
				}
			}
			return true;
		}
	}
}
