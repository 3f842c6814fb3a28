/*
 * Sets up one SubForm screen according to type_. After the base setup and the reset of shared
 * fields, the soft-key labels come from the type's row of softLabels_. A long if/else chain then
 * builds that screen's menu entries, candidate lists or precomputed values. Menu screens call
 * AddMenu, some entries gated on UserData event flags, and list screens fill ary1 (and for the
 * rank-up scene ary2 and ary3) from guest, clerk, item or bonus data, often reordered by random
 * swaps. Tournament and development screens compute results into workI_, value2_, value3_,
 * itemData_ or display arrays. Some branches end the screen by returning Pop(), unmatched types
 * are handed to Init2(), and the rest return true.
 */
using System;

using game;
using java;
using java.util;

using kairo.unity;
using kairo.unity.graph;
using kairo.unity.form;
using kairo.unity.util;
using kairo.unity.ui;

using data;
using surface;
using form;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		public override bool Init()
		{
			// The base setup runs first, so every field assigned below overrides whatever the base
			// class put there.
			base.Init();

			err_method = "init()";

			// udat_ is fetched before the type branches because nearly all of them read flags,
			// lists or counters from it.
			udat_ = UserData.GetInstance();

			jingle_ = -1;
			frame_ = 0;

			// softLabels_[type_] holds two indices into main.AppData.softLabels_: element 0 picks
			// the title label and element 1 picks the submit label. The TYPE_TM branch may later
			// replace both labels in debug builds.
			int titleLb = softLabels_[type_][0];
			int submitLb = softLabels_[type_][1];
			SetSoftLabel(
				main.AppData.softLabels_[titleLb],
				main.AppData.softLabels_[submitLb],
				null, null
				);

			if (type_ == TYPE_MAIN_MENU) {
				// 建設ユーザデータを更新
				udat_.SetIsExistBuildNew();

				menus_ = null;
				bool flag_work = false;
				if (udat_.ChEventFlg(UserData.EVENTFLG_MENU_DEVELOP)) {
					flag_work = true;
				};
				if (udat_.ChEventFlg(UserData.EVENTFLG_MENU_HIGHSCORE)) {
					flag_work = true;
				};
				if (udat_.ChEventFlg(UserData.EVENTFLG_MENU_ASSOCIATION)) {
					flag_work = true;
				};
				flag_work = true;		// チェックフラグは外す
				// Entries are added in display order, so MENU_ACT_RIVAL appears between build and
				// game room only when its event flag is set.
				AddMenu(MENU_BUILD, 1);
				if (udat_.ChEventFlg(UserData.EVENTFLG_MENU_RIVAL)) {
					AddMenu(MENU_ACT_RIVAL, 1);
				}
				AddMenu(MENU_GAME_ROOM, 1);
				if (flag_work) {
					AddMenu(MENU_ACT, 1);
				}
				if (udat_.ChEventFlg(UserData.EVENTFLG_MENU_SHOP)) {
					AddMenu(MENU_ACT_SHOP, 1);
				}
				AddMenu(MENU_INFO, 1);
				AddMenu(MENU_SYSTEM, 1);

			}
			else if (type_ == TYPE_GAME_MENU) {
				if (udat_.ChEventFlg(UserData.EVENTFLG_MENU_DEVELOP)) {
					AddMenu(MENU_GAME_DEVELOP, 1);
				}
				AddMenu(MENU_GAME_ROOM, 1);

			}
			else if (type_ == TYPE_ACT_MENU) {
				if (udat_.ChEventFlg(UserData.EVENTFLG_MENU_DEVELOP)) {
					AddMenu(MENU_GAME_DEVELOP, 1);
				}
				if (udat_.ChEventFlg(UserData.EVENTFLG_MENU_HIGHSCORE)) {
					AddMenu(MENU_GUEST_CHALLENGE, 1);
				}
				if (udat_.ChEventFlg(UserData.EVENTFLG_MENU_ASSOCIATION)) {
					AddMenu(MENU_ACT_ASSOCIATION, 1);
				}
				AddMenu(MENU_ACTIVITY, 1);
				AddMenu(MENU_ACT_CANGE_SETTING, 1);
				// The vacation campaign (MENU_ACT_EVENT), which no menu offered.
				AddMenu(MENU_ACT_EVENT, 1);
			}
			else if (type_ == TYPE_INFO_MENU) {
				AddMenu(MENU_INFO_TOWN, 1);
				AddMenu(MENU_INFO_GUESTLIST, 1);
				AddMenu(MENU_INFO_CLERKLIST, 1);
				AddMenu(MENU_GAME_GAMEMACHINE, 1);
				AddMenu(MENU_INFO_ITEMLIST, 1);
				AddMenu(MENU_INFO_SPCORNER, 1);

			}
			else if (type_ == TYPE_SYSTEM_MENU) {
				AddMenu(MENU_SAVE, 1);
				AddMenu(MENU_CONFIG, 1);
				AddMenu(MENU_TUTORIAL, 1);
				AddMenu(MENU_RANKING, 1);
				AddMenu(MENU_EXIT, 1);

			}
			else if (type_ == TYPE_EVENT) {
				// 出来事: eventId_ の文、value1_ が良し悪し (EVENT_HAPPY / EVENT_UNHAPPY)
				eventIds_ = new int[] { value1_ };
				eventTexts_ = new string[] { apdat_.eventMsgs_[eventId_] };
			}
			else if (type_ == TYPE_MANUAL) {
				// Only value1_ == 1 opens the manual at the first hint page. Any other value
				// starts at page 0, and that page index also selects the text shown below.
				page_ = value1_ != 1
					? 0
					: MANUAL_HINT_PAGE[0];
				textLay_ = new TextLayout();
				// The layout is fixed at 152 by 124 with 6 units between lines. Flush is called
				// after the text is set so that the layout uses the final text.
				textLay_.SetSize(152f, 124f);
				textLay_.SetLineSpace(6);
				textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
				textLay_.SetText(apdat_.manualTexts_[page_]);
				textLay_.Flush();

				ary1 = new java.util.Vector();
				// Only guests with state_ == 1 and charaType_ == 0 are collected.
				for (int i = 0; i < apdat_.guestData_.Length; ++i) {
					GuestData work = apdat_.guestData_[i];
					if (work.state_ != 1 || work.charaType_ != 0) {
						continue;
					}
					ary1.AddElement(work);
				}
				// Each position i is swapped with a random position rnd, and the swap is skipped
				// when rnd equals i. For example, with three guests and rnd = 2 at i = 0, the
				// first and last entries trade places before i = 1 is handled.
				for (int i = 0; i < ary1.Size(); ++i) {
					GuestData work = (GuestData)ary1.ElementAt(i);
					int rnd = GameUtil.Random(ary1.Size());
					if (rnd == i) {
						continue;
					}
					ary1.SetElementAt(ary1.ElementAt(rnd), i);
					ary1.SetElementAt(work, rnd);
				}


			}
			else if (type_ == TYPE_SAVE) {
				// The save screen is a dialog whose second text is empty.
				InitDialog("游戏保存中\0\0", string.Empty);

			}
			else if (type_ == TYPE_CLEARPOINT) {
				apdat_.PlayBgm(main.AppData.RESSOUND_SND_BGM_TITLE);
				// The high score is copied into both the real value and the displayed value, so
				// the display starts equal to it. SetClearPoint runs only after the score has been
				// read.
				clearPoint_highScore = apdat_.GetHighScore();
				clearPoint_highScore_disp = clearPoint_highScore;
				udat_.SetClearPoint();
			}
			else if (type_ == TYPE_SAVE_MENU) {
				AddMenu(MENU_CONTINUE, 1);
				AddMenu(MENU_NEWGAME, 1);
				AddMenu(MENU_DELETE, 1);
			}
			else if (type_ == TYPE_MATCH_MENU) {
				AddMenu(MENU_DEBUG_MATCH_WIN, 1);
				AddMenu(MENU_DEBUG_MATCH_LOSE, 1);

			}
			else if (type_ == TYPE_DIALOG_SYSTEM) {
			}
			else if (type_ == TYPE_BUILD) {
				// ゲームトレンド変化演出が終わっていなかったら実行
				if (!apdat_.CheckAlreadyEvent(main.AppData.EVENT_INIT_BUILD_WINDOW)) {
					// The build-window event runs only if CheckAlreadyEvent reports it has not
					// already happened. Reopening the build screen after that skips it.
					apdat_.ExecEvent(main.AppData.EVENT_INIT_BUILD_WINDOW, null, null);
				}
				udat_.SetIsExistBuildNew();
				// The build list is created after SetIsExistBuildNew, so it reflects the refreshed
				// user data.
				CreateBuldList();

			}
			else if (type_ == TYPE_DESTRUCT_DEVELGAME) {
				ary1 = new java.util.Vector();
				java.util.Vector work = new java.util.Vector();
				// Each clerk contributes its GuestData through GetCharaData. The list is then
				// shuffled with the same swap loop used for the manual guests.
				for (int i = 0; i < udat_.clerkList_.Size(); ++i) {
					Human human = (Human)udat_.clerkList_.ElementAt(i);
					work.AddElement(human.GetCharaData());
				}
				for (int i = 0; i < work.Size(); ++i) {
					GuestData work2 = (GuestData)work.ElementAt(i);
					int rnd = GameUtil.Random(work.Size());
					if (rnd == i) {
						continue;
					}
					work.SetElementAt(work.ElementAt(rnd), i);
					work.SetElementAt(work2, rnd);
				}
				// At most two shuffled clerks are kept. For example, five clerks give count 2 and
				// one clerk gives count 1.
				int count = main.AppData.ClampMax(2, work.Size());
				for (int i = 0; i < count; ++i) {
					ary1.AddElement((GuestData)work.ElementAt(i));
				}
				// The recycle-window event receives the current game's name_.
				apdat_.ExecEvent(main.AppData.EVENT_RECYCLE_WINDOW, gameData_.name_, null);

			}
			else if (type_ == TYPE_INFO_GUESTLIST
				) {
				// ゲストの選択共通処理
				Init_guestSelectCommon(type_);

			}
			else if (type_ == TYPE_TM_P3_CHARASELECT) {
				// ゲストの選択共通処理
				Init_guestSelectCommon(type_);

			}
			else if (type_ == TYPE_TM_P3ENEMYINFO) {
			}
			else if (type_ == TYPE_TM_TOP) {
				Init_tmSelectCommon(type_);

			}
			else if (type_ == TYPE_TM_P2) {
				Init_eventCommon(type_);

				TMData work_tmData = tmData_;
				// On a revenge match, tm_[7] takes tm_[1] and tm_[8] stores the level-up amount,
				// which is added onto tm_[9]. A TYPE_REPORT form carrying this TMData is then
				// pushed.
				if (work_tmData.IsRevenge()) {
					work_tmData.tm_[7] = work_tmData.tm_[1];
					work_tmData.tm_[8] = work_tmData.GetTMLvUpAddValue();
					work_tmData.tm_[9] += work_tmData.tm_[8];
					SubForm form = new SubForm(TYPE_REPORT);
					form.tmData_ = work_tmData;
					apdat_.Push(form);
				}

			}
			else if (type_ == TYPE_TM) {
				// 主人公エフェクトを破棄
				apdat_.RemoveeEffect();

				// タッチエフェクトを破棄
				TouchEffectManager.GetInstance().Clear();

				// In debug builds the labels set at the top are replaced with the debug and hint
				// labels.
				if (kairo.common.cfg.Config.DEBUG_CMD) {
					SetSoftLabel(
						main.AppData.softLabels_[main.AppData.SOFT_DEBUG],
						main.AppData.softLabels_[main.AppData.SOFT_HINT],
						null, null
						);
				}

			}
			else if (type_ == TYPE_TM_BATTLESCORE) {
				TournamentManager tmngr = TournamentManager.GetInstance();
				// The running tournament is the entry of apdat_.tmData_ indexed by udat_.tm_[2].
				// value1_ carries the outcome code 0 to 3.
				TMData tmData = apdat_.tmData_[udat_.tm_[2]];
				int winorlose = value1_;

				workI_ = new int[12];
				// Slots 0 to 2 and 3 to 5 start equal, as two copies of each score part. Power is
				// rounded down to a multiple of 10 (57 becomes 50), and the display count is
				// multiplied by 10.
				workI_[0] = tmngr.bp_[0].powerP_[0] / 10 * 10;
				workI_[3] = workI_[0];
				int chCnt = tmngr.GetDispCnt();
				workI_[1] = chCnt * 10;
				workI_[4] = workI_[1];

				int combo_num = TournamentManager.GetInstance().comboNumMax_;
				// コンボ
				int[] cbTbl = new int[]{ 0, 0, 100, 300, 500 };
				// The combo count is clamped into the table's index range. For example, 3 combos
				// score 300, 1 combo scores 0, and 7 combos clamp to index 4 and score 500.
				int cbPt = cbTbl[main.AppData.Clamp(combo_num, 0, cbTbl.Length - 1)];
				workI_[2] = cbPt;
				workI_[5] = workI_[2];
				workI_[6] = combo_num;
				workI_[7] = udat_.tm_[9];

				// ゲームの評価点
				int gameEva = workI_[3]
					+ workI_[4]
					+ workI_[5];

				// (個性)の大会評価点
				int isRamdom = 0;
				// Outcomes 1 and 3 request a random tournament level, but a one-match tournament
				// always uses the fixed level.
				if (winorlose == 3 || winorlose == 1) {
					isRamdom = 1;
				};
				if (tmData.IsOneMatch()) {
					isRamdom = 0;
				}
				int tmEva = tmData.GetTMLv(isRamdom);

				// ゲーム個性点
				int gameSEva = 0;
				// Only outcomes 2 and 3 earn outcome points: 300 and 1000 respectively.
				if (winorlose == 0) {
					gameSEva = 0;
				}
				else if (winorlose == 1) {
					gameSEva = 0;
				}
				else if (winorlose == 2) {
					gameSEva = 300;
				}
				else if (winorlose == 3) {
					gameSEva = 1000;
				}

				// 個性ゲーム設定点
				int gameSEva2 = GameUtil.RateConvert(gameEva, 500, 2500, 0, 1000, true);

				// 総合評価点
				float key1_rate = 0.60f;
				float key2_rate = 0.30f;
				float key3_rate = w_gameGenreP;

				// 個性点
				int evaV = (int)((key1_rate * tmEva + key2_rate * gameSEva + key3_rate * gameSEva2) / (key1_rate + key2_rate + key3_rate));

				// 勝敗判定点
				int evaV2 = Graph.Easing(3, 66, 1000, evaV, 80);
				// Larger values get a random spread. For example, evaV2 = 200 becomes 200 +
				// Random(40) - 20, and evaV2 = 50 becomes 50 + Random(15) - 7. Values of 10 or
				// less are left unchanged.
				if (evaV2 > 100) {
					evaV2 = evaV2 + GameUtil.Random((evaV2 * 2) / 10) - (evaV2 * 1) / 10;
				} else if (evaV2 > 10) {
					evaV2 = evaV2 + GameUtil.Random((evaV2 * 3) / 10) - (evaV2 * 3) / 20;
				}

				// プレイヤーの表示オブジェを計算
				// 総合評価点
				key1_rate = 0.3f;
				key2_rate = 0.3f;
				key3_rate = 0.3f;
				// With all three weights equal this is a plain mean, truncated. For example, 600,
				// 300 and 500 give (0.3 * 1400) / 0.9, about 466.
				evaV = (int)((key1_rate * tmEva + key2_rate * gameSEva + key3_rate * gameSEva2) / (key1_rate + key2_rate + key3_rate));
				// 表示オブジェ
				int dispObj = GameUtil.RateConvert(evaV, 0, 1000, 1, 5 * 8, true);
				// Display counts above 5 are jittered. For example, dispObj = 20 becomes 20 +
				// Random(6) - 3.
				if (dispObj > 5) {
					dispObj = dispObj + GameUtil.Random((dispObj * 3) / 10) - (dispObj * 3) / 20;
				}
				workI_[8] = evaV2;
				workI_[9] = dispObj;

				GuestData tmChara = null;
				if (udat_.playerList_ != null) {
					// The first entry of playerList_[0] is an int array whose element 2 is an
					// index into apdat_.guestData_.
					int[] pl = (int[])udat_.playerList_[0].ElementAt(0);
					tmChara = apdat_.guestData_[pl[2]];
				}
				if (tmChara != null) {
					ActChara actChara = apdat_.actChara_[tmChara.tmUseChara_];
					// Outcomes 2 and 3 add a win to the character the guest used. The perfect flag
					// is also set when the first battler's power equals its maximum.
					if (winorlose == 2 || winorlose == 3) {
						actChara.winNum_++;
						if (tmngr.bp_[0].powerP_[0] == tmngr.bp_[0].GetPowerMax()) {
							actChara.isAchivePerfect_ = true;
						}
					}
				}

				// 改めて、相手の個性値を求める
				GuestData guestData = null;
				isRamdom = 0;
				if (udat_.playerList_ != null) {
					int[] pl = (int[])udat_.playerList_[0].ElementAt(0);
					guestData = apdat_.guestData_[pl[2]];
				} else {
					// Without a player list, the first guest in guestData_ is used for the rating
					// that follows.
					guestData = apdat_.guestData_[0];
				}
				isRamdom = 0;
				if (winorlose == 3 || winorlose == 1) {
					isRamdom = 1;
				};
				if (tmData.IsOneMatch()) {
					isRamdom = 0;
				}

				// (個性)の大会評価点
				tmEva = tmData.GetTMLv(isRamdom);

				int[][] enemyRProcP = new int[][]{ new int[]{ 10, 15 }, new int[]{ 40, 45 } };
				// The lower bound eases from 10 toward 40 and the upper bound from 15 toward 45 as
				// tmEva rises toward 1000. Levels above 1000 add the same extra, converted from
				// the excess onto 0 to 15, to both bounds.
				int minProcP = Graph.Easing(enemyRProcP[0][0], enemyRProcP[1][0], 1000, tmEva, 80);
				int maxProcP = Graph.Easing(enemyRProcP[0][1], enemyRProcP[1][1], 1000, tmEva, 80);
				if (tmEva >= 1000) {
					int switch_value = GameUtil.RateConvert(tmEva - 1000, 0, 1000, 0, 15, true);
					minProcP += switch_value;
					maxProcP += switch_value;
				}

				// procP is drawn between minProcP and maxProcP. Outcomes 0 and 1 cut it to 60
				// percent (30 becomes 18).
				int procP = GameUtil.Random(maxProcP - minProcP + 1) + minProcP;
				if (winorlose == 0 || winorlose == 1) {
					procP = procP * 60 / 100;
				}

				// 個性補正
				int guest_tmEva = guestData.GetTmCharaEva();
				int guest_tmEvaRank = GuestData.GetTmCharaRankIndex(guest_tmEva);
				int tm_tmEvaRank = GuestData.GetTmCharaRankIndex(tmData.GetTMLv(isRamdom, true));
				// If the tournament has a nonzero tm_[1] and the guest's rank index is higher than
				// the tournament's, the value is halved again (18 becomes 9).
				if (tmData.tm_[1] > 0 && guest_tmEvaRank > tm_tmEvaRank) {
					procP = procP * 50 / 100;
				}

				// The lower bound of 1 keeps the result from reaching zero after both reductions.
				// The same value is stored in slots 8 and 11.
				procP = main.AppData.ClampMin(procP, 1);
				workI_[8] = procP;
				workI_[11] = procP;
				workI_[10] = guestData.GetTmCharaEva();

				itemData_ = null;
				// Outcome 3 gives the trophy. Outcome 2 draws a random item whose nonzero
				// tmJoinPrizeLv_ matches the tournament's. Any other outcome leaves itemData_
				// null.
				if (winorlose == 3) {
					// 優勝
					itemData_ = ItemData.itemData_trophy_;

				} else if (winorlose == 2) {
					// 準優勝
					java.util.Vector work = new java.util.Vector();
					int lv = tmData.tmJoinPrizeLv_;
					for (int i = 0; i < apdat_.itemData_.Length; ++i) {
						ItemData item = apdat_.itemData_[i];
						if (item.tmJoinPrizeLv_ == 0) {
							continue;
						}
						if (lv == item.tmJoinPrizeLv_) {
							work.AddElement(item);
						}
					}
					int rnd = GameUtil.Random(work.Size());
					itemData_ = (ItemData)work.ElementAt(rnd);
				}

			}
			else if (type_ == TYPE_TM_RESULT) {
				// 商品獲得のリザルト
				TMData tmData = apdat_.tmData_[udat_.tm_[2]];

				// (個性)の大会評価点
				int isRamdom = 0;
				int tmEva = tmData.GetTMLv(isRamdom);
				// The rank comes from the tournament level, but a dispRank_ of 0 or more replaces
				// it. The result is then clamped into TMRET_RANKRATE.
				int rankIndex = GuestData.GetTmCharaRankIndex(tmEva);
				if (tmData.dispRank_ >= 0) {
					rankIndex = tmData.dispRank_;
				}
				rankIndex = main.AppData.Clamp(
					rankIndex,
					0, TMData.TMRET_RANKRATE.Length - 1
					);
				// The division happens before the rate is applied. For example, tm_[9] = 3000
				// gives 20, a rate of 50 makes it 10, and the result is never below 3.
				value2_ = udat_.tm_[9] / 150;
				value2_ = (value2_
					* TMData.TMRET_RANKRATE[rankIndex] / 100);
				value2_ = main.AppData.ClampMin(value2_, 3);

				// This uses the same steps with 240 and a floor of 1. For example, 3000 gives 12
				// before the rate is applied.
				value3_ = udat_.tm_[9] / 240;
				value3_ = (value3_
					* TMData.TMRET_RANKRATE[rankIndex] / 100);
				value3_ = main.AppData.ClampMin(value3_, 1);

				// 優勝ならトロフィー
				int winorlose = value1_;
				// Here outcome 2 gives the trophy. Every other outcome draws a random item whose
				// nonzero tmJoinPrizeLv_ matches the tournament's.
				if (winorlose == 2) {
					itemData_ = ItemData.itemData_trophy_;

				} else {
					// スコアアイテム
					java.util.Vector work = new java.util.Vector();
					for (int i = 0; i < apdat_.itemData_.Length; ++i) {
						ItemData item = apdat_.itemData_[i];
						if (item.tmJoinPrizeLv_ == 0) {
							continue;
						}
						if (tmData.tmJoinPrizeLv_ == item.tmJoinPrizeLv_) {
							work.AddElement(item);
						}
					}
					int rnd = GameUtil.Random(work.Size());
					itemData_ = (ItemData)work.ElementAt(rnd);

				}

			}
			else if (type_ == TYPE_TM_BONUS_LIST) {
				ary1 = new java.util.Vector();
				for (int i = 0; i < apdat_.tmBonusData_.Length; ++i) {
					TMBonusData item = apdat_.tmBonusData_[i];
					// Only bonuses with state_ 1 or 2 are listed.
					if (item.state_ == 1
						|| item.state_ == 2
						) {
						ary1.Add(item);
					}
				}

			}
			else if (type_ == TYPE_TM_BONUS_ACHIVE) {
				ary1 = new java.util.Vector();
				for (int i = 0; i < apdat_.tmBonusData_.Length; ++i) {
					TMBonusData item = apdat_.tmBonusData_[i];
					// The entry in tmBonusData_ is also admitted by id_ whatever its state, so
					// IndexOf below can find it.
					if (item.state_ == 1
						|| item.state_ == 2
						|| item.id_ == tmBonusData_.id_
						) {
						ary1.Add(item);
					}
				}
				select_ = ary1.IndexOf(tmBonusData_);
				// The scroll offset is held at most five rows before the end. For example, with
				// eight entries and select_ = 6, scrollValue_ becomes 3.
				scrollValue_ = main.AppData.Clamp(select_, 0, ary1.Size() - 5);

			}
			else if (type_ == TYPE_VACATION_P2_CAP) {
				GameData work = udat_.GetVacanceGameData();
				BaseGameData wk = work.GetBaseGameData();
			}
			else if (type_ == TYPE_VACATION_P2_CAP_SELE_GAME) {
				// ゲームの選択共通処理
				Init_gameSelectCommon(type_);

			}
			else if (type_ == TYPE_VACATION_P2_CAP_SELE_G
				|| type_ == TYPE_VACATION_P2_CAP_SELE_GADD
				) {
				// ゲストの選択共通処理
				Init_guestSelectCommon(type_);

			}
			else if (type_ == TYPE_VACATION_P2_CAP_FINISH) {
				// イベント共通処理
				Init_eventCommon(type_);
				apdat_.PlayBgm(main.AppData.RESSOUND_SND_BGM_EVENT1);

			}
			else if (type_ == TYPE_VACATION_P2_CAP_FINISH_BONUS) {
				// ゲストの選択共通処理
				Init_guestSelectCommon(type_);

				// 各ゲストのボーナス内容と値、コメントを抽選
				int[] bonusRate = UserData.ACTCAPCONTENT_BONUSRATE[udat_.activityCapData_[0]];
				for (int i = 0; i < udat_.activityCapList_.Size(); ++i) {
					GuestData guestData = (GuestData)udat_.activityCapList_.ElementAt(i);
					int content = GameUtil.GetAryRateIndex2(bonusRate);
					int[] bonusValue = UserData.ACTCAPCONTENT_BONUSVALUE[content];
					guestData.activityBonusContent_ = content;
					// A 0 to 99 roll is converted onto that content's value range, from
					// bonusValue[0] to bonusValue[1].
					guestData.activityBonusValue_ = GameUtil.RateConvert(GameUtil.Random(100), 0, 99, bonusValue[0], bonusValue[1], true);
					// The comment pool joins the shared row 3 with the content's own row. For
					// example, with lengths 4 and 6, a roll of 2 picks row 3 index 2, and a roll
					// of 5 picks the content row's index 1.
					int commentNum = UserData.ACTCAPCOMMENT[3].Length + UserData.ACTCAPCOMMENT[content].Length;
					int rnd = GameUtil.Random(commentNum);
					if (rnd < UserData.ACTCAPCOMMENT[3].Length) {
						guestData.activityBonusCommentData_ = 3;
						guestData.activityBonusCommentIndex_ = rnd;
					} else {
						guestData.activityBonusCommentData_ = content;
						guestData.activityBonusCommentIndex_ = rnd - UserData.ACTCAPCOMMENT[3].Length;
					}
				}

			}
			else if (type_ == TYPE_DEVEL_NV_TOP) {
				// develParam_[3] of 3 ends the screen right away after the event. A value of 2
				// pushes the second parameter-up screen first, then pops this screen.
				if (udat_.develParam_[3] == 3) {
					apdat_.ExecEvent(main.AppData.EVENT_LOCATIONTEST_NOTDEVEL, null, null);	// 終了済み
					return Pop();
				}
				if (udat_.develParam_[3] == 2) {
					SubForm form = new SubForm(TYPE_DEVEL_NV_PARAMUP2);	// 第二弾演出
					Push(form);
					return Pop();	// 子画面のPUSHを含む
				}
				int hitCnt = 0;
				for (int i = 0; i < udat_.gameDataList_.Size(); ++i) {
					GameData gameData = (GameData)udat_.gameDataList_.ElementAt(i);
					if (gameData.setInfo_ == 1) {
						hitCnt++;
					}
				}
				// Ten or more games with setInfo_ == 1 stop development with the max event, and
				// the screen closes.
				if (hitCnt >= 10) {
					apdat_.ExecEvent(main.AppData.EVENT_DEVELMACHINE_MAX, null, null);
					return Pop();
				}

				for (int i = 0; i < apdat_.itemData_.Length; ++i) {
					// Each item's haveNum_ is copied into tempHaveNum before the developer, game
					// and item selection steps begin.
					apdat_.itemData_[i].tempHaveNum = apdat_.itemData_[i].haveNum_;
				}

				ary1 = new java.util.Vector();
				SetTwoFaceChara(1);
				// 開発ゲームデータの更新
				GameData gameData_devel = udat_.GetGameDevelGameData();
				// The devel game's item list is updated before SetGenerationGuestAry runs.
				BaseGameData.Update_gameDevelItemList(gameData_devel);
				SetGenerationGuestAry();

			}
			else if (type_ == TYPE_DEVEL_NV_SELE_DEVELOPER) {
				// ゲストの選択共通処理
				Init_guestSelectCommon(type_);

			}
			else if (type_ == TYPE_DEVEL_NV_SELE_GAME) {
				// ゲームの選択共通処理
				Init_gameSelectCommon(type_);

			}
			else if (type_ == TYPE_DEVEL_NV_SELE_ITEM) {
				// アイテムの選択共通処理
				Init_itemSelectCommon(type_);
				// Item selection setup runs first, followed by the devel-item and road-item setup,
				// in that order.
				Init_develItem();
				InitDevelRoadItem();

			}
			else if (type_ == TYPE_DEVEL_NV_ANIME
				|| type_ == TYPE_DEVEL_NV_ANIME_STUDY
				) {
				// イベント共通処理
				Init_eventCommon(type_);

			}
			else if (type_ == TYPE_DEVEL_NV_ANIME_ITEM) {
				Init_devel();

			}
			else if (type_ == TYPE_DEVEL_NV_DEVELSTART) {
				ary1 = new java.util.Vector();
				java.util.Vector work = new java.util.Vector();
				for (int i = 0; i < udat_.clerkList_.Size(); ++i) {
					Human human = (Human)udat_.clerkList_.ElementAt(i);
					work.AddElement(human.GetCharaData());
				}
				for (int i = 0; i < work.Size(); ++i) {
					GuestData work2 = (GuestData)work.ElementAt(i);
					int rnd = GameUtil.Random(work.Size());
					if (rnd == i) {
						continue;
					}
					work.SetElementAt(work.ElementAt(rnd), i);
					work.SetElementAt(work2, rnd);
				}
				int count = main.AppData.ClampMax(2, work.Size());
				for (int i = 0; i < count; ++i) {
					ary1.AddElement((GuestData)work.ElementAt(i));
				}

			}
			else if ((type_ == TYPE_DEVEL_NV_PARAMUP
				|| type_ == TYPE_DEVEL_NV_PARAMUP2
				|| type_ == TYPE_DEVEL_NV_NEWGAME
				)
				) {
				if (type_ == TYPE_DEVEL_NV_PARAMUP
					|| type_ == TYPE_DEVEL_NV_PARAMUP2
					) {
					// 開発ゲームコピー
					GameData.Copy_develGameData(udat_.GetGameDevelGameData());
					GameData gameData = GameData.Get_develGameData();
					BaseGameData bsGameData = gameData.GetBaseGameData();
					GuestData gsGameData = udat_.GetGameDevelDeveloperData();

					int[][] pLabelArray = JTool.MakeArray<int[][]>(
							13,
							6
						);
					// There are 13 rows. Rows 0 to 3 map to game parameters 3, 0, 1 and 2. Row 4
					// is the developer's parameter 0. Rows 5 to 10 are generation popularity 0 to
					// 5, and rows 11 and 12 are gender popularity 0 and 1. Popularity rows read
					// ary_develAdd_[i - 1] and have no upper cap.
					for (int i = 0; i < pLabelArray.Length; ++i) {
						int sta = 0;
						int end = 0;
						if (i == 0) {
							sta = 3;
							end = 0;
						} else if (i == 1) {
							sta = 0;
							end = 1;
						} else if (i == 2) {
							sta = 1;
							end = 2;
						} else if (i == 3) {
							sta = 2;
							end = 3;
						}
						int base_value = 0;
						int up_value = 0;
						int range = 0;
						if (i <= 3) {
							base_value = gameData.GetParam(sta);	// 現値
							up_value = udat_.ary_develAdd_[i];		// 上昇値
							range = BaseGameData.PARAM_MAXVALUE[sta];
						} else if (i == 4) {
							base_value = gsGameData.GetParam(0);
							up_value = GetDevelParamUpValue();
							range = GuestData.PARAM_VALUE_MAX2[0];
						} else if (i <= 4 + 5 + 1) {
							base_value = gameData.GetGenerationPopular(i - 4 - 1);
							up_value = udat_.ary_develAdd_[i - 1];		// 上昇値
							range = int.MaxValue;
						} else if (i <= 4 + 5 + 1 + 2) {
							base_value = gameData.GetGenderPopular(i - 11);
							up_value = udat_.ary_develAdd_[i - 1];		// 上昇値
							range = int.MaxValue;
						}
						pLabelArray[i][0] = base_value;		// 現値
						pLabelArray[i][1] = base_value;
						// 現値、開発補正値、上限値で去勢
						pLabelArray[i][2] = main.AppData.Clamp(
							base_value + up_value,
							0, range
							);
						pLabelArray[i][4] = base_value;
						pLabelArray[i][3] = up_value;		// 上昇値
					}

					// 見せる表示パラメータ初期設定
					Init_effValue(
						type_,
						pLabelArray,
						null
					);

					workI_ = new int[WORKI_DEVEL_PARAMUP_MAX];
					workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] = 0;

					// For the second round, page_ and frame_ are reset and the finish animation
					// flag is set from the start. TYPE_DEVEL_NV_NEWGAME sets that flag too.
					if (udat_.develParam_[3] == 2) {
						page_ = 0;
						frame_ = 0;
						workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] = 1;
					}
				} else if (type_ == TYPE_DEVEL_NV_NEWGAME) {
					workI_ = new int[WORKI_DEVEL_PARAMUP_MAX];
					workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] = 1;

				}

			}
			else if (type_ == TYPE_DEVEL_NV_LOCATIONTEST) {
				Init_locationTest();

			}
			else if (type_ == TYPE_APLAN_TOP_NEWVER) {
				Init_activitySelectCommon(type_);

			}
			else if (type_ == TYPE_APLAN_TOP_NEWVER_P2) {
				Init_eventCommon(type_);

			}
			else if (type_ == TYPE_APLAN_TOP_FINISH) {
			}
			else if (type_ == TYPE_VACATION_TOP) {
				Init_vacationEventSelectCommon(type_);

			}
			else if (type_ == TYPE_ASSO_CHALLENGE_TOP) {
				Init_hscTopSelectCommon(type_);

			}
			else if (type_ == TYPE_ASSO_CHALLENGE) {
				// イベント共通処理
				Init_eventCommon(type_);

			}
			else if (type_ == TYPE_ASSO_CHALLENGE_P2) {
				// 挑戦者
				java.util.Vector guestRefList = new java.util.Vector();
				HscData nowHsc = hscData_;
				SetHscGuestFavorList(guestRefList, nowHsc);
				// Each slot of hscGuestAry_ takes the id_ of the matching entry in guestRefList,
				// so that list must hold at least as many guests as there are slots.
				for (int i = 0; i < udat_.hscGuestAry_.Length; ++i) {
					GuestData guestData = (GuestData)guestRefList.ElementAt(i);
					udat_.hscGuestAry_[i] = guestData.id_;
				}

				Init_hscValue();
				value1_ = 1;

			}
			else if (type_ == TYPE_ASSO_CHALLENGE_SELE_G) {
				// ゲストの選択共通処理
				Init_guestSelectCommon(type_);

			}
			else if (type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) {
				// ライバルゲストと挑戦者を入れ替える
				int keep_id = udat_.hscGuestAry_[0];
				// Slots 0 and 2 trade guest ids.
				udat_.hscGuestAry_[0] = udat_.hscGuestAry_[2];
				udat_.hscGuestAry_[2] = keep_id;
				// Their rows of hscValue_ go with them.
				int[] keep_value = hscValue_[0];
				hscValue_[0] = hscValue_[2];
				hscValue_[2] = keep_value;

				Init_eventCommon(TYPE_ASSO_CHALLENGE_ANIME_NEWVER);
				apdat_.PlayBgm(main.AppData.RESSOUND_SND_BGM_EVENT1);

			}
			else if (type_ == TYPE_ASSO_CHALLENGE_BONUS) {
				Init_eventCommon(TYPE_ASSO_CHALLENGE_BONUS);

			}
			else if (type_ == TYPE_AS_RANKUP_TOWN
				|| type_ == TYPE_AS_RANKUP_TOWN_AUTO
				) {
				// 最大ランクなら失敗演出
				if (udat_.nowRank_ >= 5) {
					apdat_.ExecEvent(main.AppData.EVENT_RANKUP_MAX, null, null);
					return Pop();
				}

				// ランク結果の設定
				RankUpTerm.ChRankUpTerm(udat_.nowRank_);

			}
			else if (type_ == TYPE_AS_RANKUP_TOWN_ANIME) {
				// 紙芝居に表示するゲストを絞り込み

				java.util.Vector guestRefList = new java.util.Vector();
				// Only guests with state_ == 1 are collected, then shuffled with the swap loop.
				for (int i = 0; i < apdat_.guestData_.Length; ++i) {
					GuestData guestData = apdat_.guestData_[i];
					if (guestData.state_ != 1) {
						// キャラが登場していない
						continue;
					}
					guestRefList.AddElement(guestData);
				}
				// シャッフル
				for (int i = 0; i < guestRefList.Size(); ++i) {
					GuestData work = (GuestData)guestRefList.ElementAt(i);
					int rnd = GameUtil.Random(guestRefList.Size());
					if (rnd == i) {
						continue;
					}
					guestRefList.SetElementAt(guestRefList.ElementAt(rnd), i);
					guestRefList.SetElementAt(work, rnd);
				}

				// 絞込みデータ
				ary1 = new java.util.Vector();
				for (int i = 0; i < guestRefList.Size(); ++i) {
					GuestData guestData = (GuestData)guestRefList.ElementAt(i);
					int[] point = new int[5];
					// The i-th guest takes the position row TORUNRANKUP_POS2[TROLDER2[i]].
					// Elements 0, 1 and 4 are copied, element 2 holds the guest id, and element 3
					// starts at 0. Collection stops once every row of TORUNRANKUP_POS2 is used.
					int work0 = TROLDER2[i];
					point[0] = TORUNRANKUP_POS2[work0][0];
					point[1] = TORUNRANKUP_POS2[work0][1];
					point[4] = TORUNRANKUP_POS2[work0][4];
					point[2] = guestData.id_;			// ゲストID
					point[3] = 0;
					ary1.AddElement(point);
					if (ary1.Size() >= TORUNRANKUP_POS2.Length) {
						break;
					}
				}
				// 絞込みデータをソート
				for (int i = 0; i < ary1.Size() - 1; ++i) {
					for (int j = ary1.Size() - 1; j > i; --j) {
						int[] work = (int[])ary1.ElementAt(i);
						int[] work2 = (int[])ary1.ElementAt(j);
						if (work2[1] < work[1]) {
							ary1.SetElementAt(work2, i);
							ary1.SetElementAt(work, j);
							continue;
						}
					}
				}

				ary2 = new java.util.Vector();
				ary3 = new java.util.Vector();
				for (int i = 0; i < apdat_.guestData_.Length; ++i) {
					GuestData guestData = apdat_.guestData_[i];
					if (guestData.state_ != 1) {
						// キャラが登場していない
						continue;
					}
					// Appearing guests are split by charaType_: type 0 goes to ary2 and type 1 to
					// ary3. Each list is then shuffled on its own.
					if (guestData.charaType_ == 0) {
						ary2.AddElement(guestData);

					} else if (guestData.charaType_ == 1) {
						ary3.AddElement(guestData);

					}
				}
				for (int i = 0; i < ary2.Size(); ++i) {
					GuestData work = (GuestData)ary2.ElementAt(i);
					int rnd = GameUtil.Random(ary2.Size());
					if (rnd == i) {
						continue;
					}
					ary2.SetElementAt(ary2.ElementAt(rnd), i);
					ary2.SetElementAt(work, rnd);
				}
				for (int i = 0; i < ary3.Size(); ++i) {
					GuestData work = (GuestData)ary3.ElementAt(i);
					int rnd = GameUtil.Random(ary3.Size());
					if (rnd == i) {
						continue;
					}
					ary3.SetElementAt(ary3.ElementAt(rnd), i);
					ary3.SetElementAt(work, rnd);
				}

			}
			else {
				// Types not matched above are initialised by Init2, and its result is returned.
				return Init2();
			}

			return true;
					
		}
	}
}
