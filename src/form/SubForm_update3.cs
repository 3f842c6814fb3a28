/*
 * Runs one update step for a SubForm: it picks a branch by type_ and reads keys from canvas_ and
 * soft labels from apdat_. Each branch moves the shared cursor fields (select_, page_,
 * scrollValue_, value1_ to value3_, frame_) with wrap-around arithmetic. On the decide key or a
 * soft label, a branch pushes a child SubForm, pops itself, runs an event through apdat_ or
 * changes game data held in udat_ and apdat_. A child's answer comes back through fields kept
 * across updates: dialog_ and subForm_ hold the pushed form, so a later update can read its
 * result_ and dialogId_. Several types hand the whole step to shared helpers such as
 * Update_guestSelectCommon, Update_anime and Update_dialog.
 */
using System;

using kairo.common.cfg;

using kfw.panel;

using main;

using surface;

using java.util;
using kairo.unity.form;
using kairo.unity.ui;
using kairo.unity.util;

using game;

using data;

namespace form
{
		public partial class SubForm : MyFormBase
		{
			/// <summary>
			/// Early exits return false, or the result of Push or Pop where a branch ends with one.
			/// The shop's accepted purchase and the closing phase of the new game form return true.
			/// Falling out of every branch reaches the end and returns true.
			/// </summary>
			public bool Update3()
			{
				// The game room top has four rows, select_ 0 to 3. value1_ and value2_ each count
				// down by one per update and stop at zero, so a value of 3 stays positive for
				// three updates.
				if (type_ == TYPE_GAMEROOM2_TOP){
					/* 性能(値1) */
					if (value1_ > 0){ value1_--; }
					/* ラッピング(値2) */
					if (value2_ > 0){ value2_--; }
					/* キー操作 */
					const int size1 = 4;	/* 性能、ラッピング、申込、ゲームの数 */
					if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
						// Adding size1 before % keeps the operand non-negative, so from row 0,
						// (0-1+4)%4 gives 3, the last row, and from row 3, down gives (3+1)%4 = 0.
						select_ = (select_-1+size1)%size1;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
						select_ = (select_+1)%size1;
					}
					/* コーナー切り替え */
					if (oldSelect_ != select_){
						// Any row change restarts frame_ at the first entry of
						// Human.HUMAN_ANIME[3].
						frame_ = Human.HUMAN_ANIME[3][0];
					}
					/* 性能、ラッピング */
					if (select_ == -1){
						const int size2 = 3;
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
							udat_.activityCapData_[0] = (udat_.activityCapData_[0]-1+size2)%size2;
							value1_ = 3;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT) || canvas_.CheckKeyRepeat(canvas_.B_B)){
							udat_.activityCapData_[0] = (udat_.activityCapData_[0]+1+size2)%size2;
							value2_ = 3;
						}
					}
					/* 申し込み */
					else if (select_ == 2){
						// Rows 2 and 3 sit side by side, so either left or right swaps between
						// them.
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT) || canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
							select_ = 3;
						}
					}
					/* ゲーム */
					else if (select_ == 3){
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT) || canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
							select_ = 2;
						}
					}
					// Stored after all row moves, so the next update compares against the row this
					// update ended on.
					oldSelect_ = select_;
					
					// The decide key, or key 6 when Config.DEBUG_CMD is set, acts on the current
					// row. subForm collects a child for rows 0 and 1 and is pushed after the row
					// checks.
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						SubForm subForm = null;
						if (select_ == 0){
							// The game-select intro event runs only once, guarded by
							// CheckAlreadyEvent.
							if (!apdat_.CheckAlreadyEvent(AppData.EVENT_INIT_WIN_GAMEROOM_GAMESELE)){ apdat_.ExecEvent(AppData.EVENT_INIT_WIN_GAMEROOM_GAMESELE, null, null); }
							subForm = new SubForm(TYPE_GAMEROOM2_SELE_GAME);
						}
						else if (select_ == 1){
							subForm = new SubForm(TYPE_GAMEROOM2_SELE_GUEST);
						}
						/* 申し込み */
						else if (select_ == 2 || select_ == 3){
							if (select_ == 2){
								// Applying needs at least two entries in activityCapList_ and a
								// game set in grData_[0], where -1 means none. Each failing check
								// runs its own event and returns false before anything is paid.
								if (udat_.activityCapList_.Size() == 0){
									apdat_.ExecEvent(AppData.EVENT_GR_MEMBER0, null, null);
									return false;
								}
								if (udat_.activityCapList_.Size() == 1){
									apdat_.ExecEvent(AppData.EVENT_GAMEROOM_NONE_2HUMAN, null, null);
									return false;
								}
								if (udat_.grData_[0] == -1){
									apdat_.ExecEvent(AppData.EVENT_GAMEROOM_NOTSET_GAME, null, null);
									return false;
								}
								/* 価格計算 */
								GameData gameData = udat_.GetGameRoomGameData(); /* 価格計算用 */
								BaseGameData baseGameData = gameData.GetBaseGameData(); /* 価格計算用 */
								
								Vector v1 = udat_.activityCapList_;
								int cost = 0;
								// The fee is the sum of GetGRCost over every listed guest; guests
								// costing 30, 20 and 50 give 150. ChPayHeart is tested before
								// SubHeart, so a shortfall runs EVENT_NONE_HEART and leaves the
								// hearts untouched.
								for (int i = 0; i < v1.Size(); i++){
									GuestData guestData = (GuestData)v1.ElementAt(i);
									/* 価格計算 */
									cost += guestData.GetGRCost();
								}
								/* コスト計算 */
								if (!udat_.ChPayHeart(cost)){
									apdat_.ExecEvent(AppData.EVENT_NONE_HEART, null, null);
									return false;
								}
								/* 支払 */
								udat_.SubHeart(cost);
								
								// After payment the finish form is pushed, grNum_ counts one more
								// application and result_ 0 records it. subForm stays null here,
								// so nothing else is pushed below.
								SubForm subForm2 = new SubForm(TYPE_GAMEROOM2_FINISH);
								
								Push(subForm2);
								udat_.grNum_++;
								
								result_ = 0;
							}
							else {
								// Row 3 closes the top with result_ 1 for the opener to read.
								result_ = 1;
								Pop();
							}
						}
						
						// Only rows 0 and 1 reach this push.
						if (subForm != null){
							Push(subForm);
						}
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
						Pop();
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_SHUFFLE)){
						// The shuffle soft label reorders the listed guests through
						// Proc_activityCapListSuffle.
						Proc_activityCapListSuffle();
					}
				}
				else if (type_ == TYPE_GAMEROOM2_SELE_GAME){
					// These types pass the whole update to a shared helper along with type_, so
					// one helper serves several forms.
					Update_gameSelectCommon(type_);
				}
				else if (type_ == TYPE_GAMEROOM2_SELE_GUESTADD || type_ == TYPE_GAMEROOM2_SELE_GUEST){
					Update_guestSelectCommon(type_);
				}
				else if (type_ == TYPE_GAMEROOM2_FINISH ){
					Update_eventCommon(type_);
				}
				else if (type_ == TYPE_GAMEROOM2_FINISH_BONUS){
					Update_guestSelectCommon(type_);
				}
				else if (type_ == TYPE_BUILD){
					/* タブ */
					int size2 = buildList_.Length;
					// buildList_ holds one Vector per tab. Left and right move page_ across the
					// tabs, and a tab change sends the cursor and scroll back to the top.
					int oldPage = page_;
					if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
						page_ = (page_-1+size2)%size2;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
						page_ = (page_+1)%size2;
					}
					if (oldPage != page_){
						select_ = 0;
						scrollValue_ = 0;
					}
					/* キー操作 */
					Vector list = buildList_[page_];
					int size1 = list.Size();
					// An empty tab skips up and down, since size1 would be the divisor.
					if (size1 > 0){
						if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
							select_ = (select_-1+size1)%size1;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
							select_ = (select_+1)%size1;
						}
					}
					// Keeps the cursor inside a five-row window starting at scrollValue_. With
					// scrollValue_ 0 and select_ 7, 0+5 <= 7, so scrollValue_ becomes 3 and rows 3
					// to 7 show. Moving back to row 2 pulls scrollValue_ down to 2.
					int itemListLabelNum = 5;
					if (scrollValue_ > select_){
						scrollValue_ = select_;
					}
					if (scrollValue_+itemListLabelNum <= select_){
						scrollValue_ = select_-itemListLabelNum+1;
					}
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						// A machine in stock is set for nothing; else its price must be paid.
						if (select_ < size1){
							// The select_ < size1 check stops B on an empty tab from reading
							// element 0.
							GameData gameData = (GameData)list.ElementAt(select_);
							// When the check fails, the branch returns the result of pushing a
							// message dialog and the build state stays unchanged. A machine with
							// num_ above 0 skips the money check.
							if (gameData.num_ == 0 && !apdat_.ChPayMoney(gameData.GetBaseGameData().GetParam(3))){
								return Push(MakeDialog("资金不足\0\0"));
							}
							Proc_changeBuildState(gameData, gameData.uid_);
							return false;
						}
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){	/* やめる */
						return Pop();
					}
				}
				else if (type_ == TYPE_DESTRUCT_DEVELGAME){
					// Page 0 is a two-choice prompt whose options toggle with left or right
					// through 1-select_. Choosing option 0 moves to page 1, where the recycle
					// animation runs from frame 0.
					if (page_ == 0){
						/* はい、いいえ */
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT) || canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
							select_ = 1-select_;
						}
						if (canvas_.CheckKeyPulse(canvas_.B_B)){
							if (select_ == 0){
								// Recycling gives the genre points back to the base game and
								// plays the animation; the opener takes the game out on result 0.
								gameData_.GetGameRecycleGenrePoint(true);
								result_ = 0;
								page_ = 1;
								frame_ = 0;
							}
							else {
								// The other option closes with result_ 1, so the opener keeps the
								// game.
								result_ = 1;
								return Pop();
							}
						}
					}
					else if (frame_ >= ANIME_RECYCLE[ANIME_RECYCLE.Length-1] && canvas_.CheckKeyPulse(canvas_.B_B)){
						// The final entry of ANIME_RECYCLE is the animation's last frame; B before
						// that frame is ignored on page 1.
						return Pop();
					}
				}
				else if (type_ == TYPE_INFO_TOWN){
					// The town info has four pages that wrap with left and right. B or the back
					// label closes it.
					const int size1 = 4;
					if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
						page_ = (page_-1+size1)%size1;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
						page_ = (page_+1)%size1;
					}
					if (canvas_.CheckKeyPulse(canvas_.B_B) || apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
						return Pop();
					}
				}
				else if (type_ == TYPE_INFO_GUESTLIST){
					Update_guestSelectCommon(type_);
				}
				else if (type_ == TYPE_INFO_GAMELIST){
					/* キー操作 */
					int size1 = ary1.Size();
					// Up and down move select_ through ary1, and left and right move page_ over
					// the size of ary2. Both wrap.
					if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
						select_ = (select_-1+size1)%size1;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
						select_ = (select_+1)%size1;
					}
					
					/* ラベル表示スクロール値計算 */
					int itemListLabelNum = 5;
					if (scrollValue_ > select_){
						scrollValue_ = select_;
					}
					if (scrollValue_+itemListLabelNum <= select_){
						scrollValue_ = select_-itemListLabelNum+1;
					}
					
					int size2 = ary2.Size();
					if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
						page_ = (page_-1+size2)%size2;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
						page_ = (page_+1)%size2;
					}
					// B clears new_ on every entry of ary1 and neither pushes nor pops.
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						GuestData guestData = (GuestData)ary1.ElementAt(select_);
						for (int i = 0; i < ary1.Size(); i++){
							GuestData guestData2 = (GuestData)ary1.ElementAt(i);
							guestData2.new_ = false;
						}
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
						Pop();
					}
				}						
				else if (type_ == TYPE_INFO_INCOME){
					// Two pages wrap with left and right. B and the back label both close.
					if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
						page_ = (page_-1+2)%2;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
						page_ = (page_+1)%2;
					}
					if (canvas_.CheckKeyPulse(canvas_.B_B)){
						return Pop();
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
						return Pop();
					}
				}
				else if (type_ == TYPE_INFO_ITEM){
					// The left soft label follows the item under the cursor, read before the
					// cursor moves this update. It shows auto-stock when the item allows it and
					// none otherwise, and it is only reset when the text differs.
					ItemData itemData = (ItemData)ary1.ElementAt(select_);
					/* ソフトラベル変更 */
					string s = itemData.IsAutoStockChangeAble() ? AppData.softLabels_[AppData.SOFT_AUTOSTOCK] : AppData.softLabels_[AppData.SOFT_NONE] ;
					if (!(GetLeftSoftLabel()).Equals(s)){
						SetSoftLabel(s, GetRightSoftLabel(), null, null);
					}
					
					/* キー操作 */
					int size1 = ary1.Size();
					if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
						select_ = (select_-1+size1)%size1;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
						select_ = (select_+1)%size1;
					}
					/* ラベル表示スクロール値計算 */
					int itemListLabelNum = 5;
					if (scrollValue_ > select_){
						scrollValue_ = select_;
					}
					if (scrollValue_+itemListLabelNum <= select_){
						scrollValue_ = select_-itemListLabelNum+1;
					}
					
					// Leaving refreshes the new-item state through udat_ before popping.
					if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
						udat_.RefreshNewItem();
						Pop();
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_AUTOSTOCK)){
						ItemData itemData2 = (ItemData)ary1.ElementAt(select_);
						// Auto-stock flips only for items that allow it; for others the label does
						// nothing.
						if (itemData2.IsAutoStockChangeAble()){
							itemData2.isAutoStock_ = !itemData2.isAutoStock_;
						}
					}
					
				}
				else if (type_ == TYPE_INFO_GAMEMACHINE_NEW){
					/* ゲーム種 */
					int size2 = arys[page_].Size();
					// arys holds one list per game kind, indexed by page_. select_ moves within
					// the current kind only when that list is not empty.
					if (size2 > 0){
						if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
							select_ = (select_-1+size2)%size2;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
							select_ = (select_+1+size2)%size2;
						}
					}
					
					/* インデックス */
					int size3 = arys.Length;
					int oldPage = page_;
					if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
						page_ = (page_-1+size3)%size3;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
						page_ = (page_+1+size3)%size3;
					}
					
					/* ゲーム種切り替え時動作 */
					if (oldPage != page_){
						// Switching kind returns the cursor and scroll to the top, since the new
						// list may be shorter than the old cursor.
						select_ = 0;
						scrollValue_ = 0;
					}
					
					/* ラベル表示スクロール値計算 */
					int itemListLabelNum = 5;
					if (scrollValue_ > select_){
						scrollValue_ = select_;
					}
					if (scrollValue_+itemListLabelNum <= select_){
						scrollValue_ = select_-itemListLabelNum+1;
					}
					
					/* 入力処理 */
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						// The bound check makes B do nothing on an empty kind. The setup form
						// receives the chosen machine in gameMachine_.
						if (select_ < arys[page_].Size()){
							SubForm subForm = new SubForm(TYPE_INFO_GAMEMACHINE_SETUP);
							subForm.gameMachine_ = (GameMachine)arys[page_].ElementAt(select_);
							Push(subForm);
						}
					}
					else {
						if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){	/* やめる */
							return Pop();
						}
						else if (apdat_.IsPushSoftLabel(AppData.SOFT_MOVE)){	/* きまり */
							if (arys[page_].Size() > 0){
								// Moving to a machine makes frmGame_ current and sets its state to
								// 4. The camera's subGameMachine_ then points at the machine
								// before camera state 0; an empty kind skips all of this.
								formMan_.ChangeCurrentForm(apdat_.frmGame_);
								GameMachine gameMachine = (GameMachine)arys[page_].ElementAt(select_);
								apdat_.frmGame_.ChangeState(4);
								apdat_.camera.subGameMachine_ = gameMachine;
								apdat_.camera.ChangeState(0);
							}
						}
						else if (apdat_.IsPushSoftLabel(AppData.SOFT_SETUP)){	/* おみせ */
							// The setup label opens the setup form without a machine, unlike B.
							SubForm subFormx = new SubForm(TYPE_INFO_GAMEMACHINE_SETUP);
							Push(subFormx);
						}
					}
				}
				else if (type_ == TYPE_INFO_GAMEMACHINE_SETUP){
					/* 選択 */
					int size1 = ary1.Size();
					// value1_ mirrors the selected machine's gameDifficult_. It is reloaded
					// whenever select_ differs from oldSelect_, which is stored only near the end
					// of this branch.
					if (size1 > 0){
						if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
							select_ = (select_-1+size1)%size1;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
							select_ = (select_+1+size1)%size1;
						}
						if (oldSelect_ != select_){ /* 選択切り替え */
							GameMachine gameMachine = (GameMachine)ary1.ElementAt(select_);
							value1_ = gameMachine.gameDifficult_;
						}
					}
					
					/* 難易度 */
					int maxNemoto = 5;
					// nemoto is taken after that reload, so loading a machine's level never counts
					// as a change. Only left or right, wrapping over levels 0 to 4, writes value1_
					// back to the machine and recalculates it with UpdateParam.
					int nemoto = value1_;
					if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
						value1_ = (value1_-1+maxNemoto)%maxNemoto;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
						value1_ = (value1_+1)%maxNemoto;
					}
					if (nemoto != value1_){
						GameMachine gameMachine = (GameMachine)ary1.ElementAt(select_);
						gameMachine.gameDifficult_ = value1_;
						/* 売上を計算*/
						gameMachine.UpdateParam();
					}
					
					/* ラベル表示スクロール値計算 */
					int itemListLabelNum = 5;
					if (scrollValue_ > select_){
						scrollValue_ = select_;
					}
					if (scrollValue_+itemListLabelNum <= select_){
						scrollValue_ = select_-itemListLabelNum+1;
					}
					
					oldSelect_ = select_;
					
					/* 入力処理 */
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
					}
					else {
						if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){	/* やめる */
							return Pop();
						}
						else if (apdat_.IsPushSoftLabel(AppData.SOFT_ALLCHANGE)){	/* きめる */
							// The all-change label opens the bulk setup form.
							SubForm subFormx = new SubForm(TYPE_INFO_GAMEMACHINE_SETUP_BUNCH);
							Push(subFormx);
						}
					}
				}
				else if (type_ == TYPE_INFO_GAMEMACHINE_SETUP_BUNCH){
					/* キー操作 */
					const int size1 = 2;
					// There are two rows. Row 0 picks a level from 0 to 4 in
					// workI_[WORKI_SETTING_VALUE], and row 1 applies it.
					if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
						select_ = (select_-1+size1)%size1;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
						select_ = (select_+1+size1)%size1;
					}
					if (select_ == 0){
						int size2 = 5;
						int oldWorkI_SETTING_VALUE = workI_[WORKI_SETTING_VALUE];
						
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
							workI_[WORKI_SETTING_VALUE] = (workI_[WORKI_SETTING_VALUE]-1+size2)%size2;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
							workI_[WORKI_SETTING_VALUE] = (workI_[WORKI_SETTING_VALUE]+1)%size2;
						}
						if (oldWorkI_SETTING_VALUE != workI_[WORKI_SETTING_VALUE]){
							// On a change, effect 7 is added at the left or right arrow position
							// kept in workI_. The side is chosen by whether left repeated this
							// update.
							bool isArrow1 = canvas_.CheckKeyRepeat(canvas_.B_LEFT);/* ←だったら1 */
							TouchEffect te = GameView.GetInstance().AddEffect(7, 0, 0, -1, null);
							te.arg_ = new int[]{
								workI_[(isArrow1 ? WORKI_SETTING_ARROW1_X : WORKI_SETTING_ARROW2_X)],
								workI_[(isArrow1 ? WORKI_SETTING_ARROW1_Y : WORKI_SETTING_ARROW2_Y)],
								(isArrow1 ? 359 : 360),
								(isArrow1 ? 88 : 89),
								0
							};
						}
					}
					
					// The row is accepted by B, by key 6 in debug, or by the decide soft label.
					// Row 0 does nothing here.
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)) || apdat_.IsPushSoftLabel(AppData.SOFT_KETTEI)){
						if (select_ == 0){
							/* 列 */
						}
						/* (おすすめの機械 見て) 頼む （決定）*/
						else {
							/* イベントを再生 */
							apdat_.ExecEvent(AppData.EVENT_BUNCH_GMSETUP, BaseGameData.INFO_DIFFICULTSTR3[0][workI_[WORKI_SETTING_VALUE]], null);
							for (int i = 0; i < udat_.gameMachineList_.Size(); i++){
								GameMachine gameMachine = (GameMachine)udat_.gameMachineList_.ElementAt(i);
								GameData gameData = gameMachine.GetGameData();
								BaseGameData baseGameData = gameMachine.GetBaseGameData();
								// Every machine in gameMachineList_ takes the level. Where the
								// base game's playHow_ is not 0 the level is mirrored as 4 minus
								// it, so level 1 becomes 3 there and stays 1 elsewhere.
								gameMachine.gameDifficult_ = (baseGameData.playHow_ != 0 ? 4-workI_[WORKI_SETTING_VALUE] : workI_[WORKI_SETTING_VALUE]);
							}
							
							return Pop();
						}
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){	/* やめる */
						return Pop();
					}
				}
				else if (type_ == TYPE_INFO_SPCORNER_TOP){
					/* キー操作 */
					int size1 = ary1.Size();
					// A special-corner list with the same five-row scroll window. B opens the
					// dictionary form for the entry under the cursor.
					if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
						select_ = (select_-1+size1)%size1;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
						select_ = (select_+1)%size1;
					}
					
					/* ラベル表示スクロール値計算 */
					int itemListLabelNum = 5;
					if (scrollValue_ > select_){
						scrollValue_ = select_;
					}
					if (scrollValue_+itemListLabelNum <= select_){
						scrollValue_ = select_-itemListLabelNum+1;
					}
					
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						SpCornerData spCornerData = (SpCornerData)ary1.ElementAt(select_);
						SubForm subForm = new SubForm(TYPE_INFO_SPCORNER_DICTIONARY);
						subForm.spCornerData_ = spCornerData;
						Push(subForm);
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){	/* やめる */
						// Leaving refreshes the new state through udat_, pops, and returns false
						// rather than Pop's result.
						udat_.RefreshNew_spCornerData();
						Pop();
						return false;
					}
				}
				else if (type_ == TYPE_INFO_SPCORNER_DICTIONARY || type_ == TYPE_INFO_SPCORNER_CONFIRM || type_ == TYPE_INFO_SPCORNER_DISCOVER){
					// Three special-corner views share paging over ary1. Only the discover view
					// plays a jingle, on frame 1.
					if (type_ == TYPE_INFO_SPCORNER_DISCOVER){
						if (frame_ == 1){
							apdat_.PlayJingle(AppData.RESSOUND_SND_SE_MEDALGAME);
						}
					}
					
					int size1 = ary1.Size();
					if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
						page_ = (page_-1+size1)%size1;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
						page_ = (page_+1)%size1;
					}
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						// Only the dictionary view refreshes the new state before closing, and it
						// does so on both B and the back label.
						if (type_ == TYPE_INFO_SPCORNER_DICTIONARY){
							udat_.RefreshNew_spCornerData();
						}
						Pop();
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){	/* やめる */
						if (type_ == TYPE_INFO_SPCORNER_DICTIONARY){
							udat_.RefreshNew_spCornerData();
						}
						Pop();
					}
				}
				else if (type_ == TYPE_MANYAPPEAHUMAN){
					// A jingle plays on frame 1. B counts only once frame_ reaches the last entry
					// of MANYHUMAN_ANIME; then the first guest in ary1 is set to state 1 and the
					// form closes.
					if (frame_ == 1){
						apdat_.PlayJingle(AppData.RESSOUND_SND_SE_YOROKOBI_SHORT);
					}
					/* キー操作 */
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						if (frame_ >= MANYHUMAN_ANIME[MANYHUMAN_ANIME.Length-1]){
							GuestData guestData = (GuestData)ary1.ElementAt(0);
							guestData.ChangeState(1);
							Pop();
						}
					}
				}
				else if (type_ == TYPE_GETGUEST_CAP_FINISH || type_ == TYPE_GETGUEST_POPULAR_BUILD){
					// Holding B runs the loop body twice per update, so the animation advances two
					// steps. The jingle plays when animeData_[0] is 0 and animeData_[1] is 1.
					int fcnt = 1;
					if (canvas_.CheckKeyState(canvas_.B_B)){
						fcnt = 2;
					}
					
					for (int i = 0; i < fcnt; i++){
						if (animeData_[0] == 0 && animeData_[1] == 1){
							apdat_.PlayJingle(AppData.RESSOUND_SND_SE_YOROKOBI_SHORT);
						}
						// Input is read only after Update_anime returns true. Then B sets every
						// guest in ary1 to state 1 and closes.
						if (Update_anime(type_)){
							/* キー操作 */
							if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
								for (int j = 0; j < ary1.Size(); j++){
									GuestData guestData = (GuestData)ary1.ElementAt(j);
									/* 雇う */
									guestData.ChangeState(1);
								}
								Pop();
							}
						}
					}
				}
				else if (type_ == TYPE_CHARA_INFO){
					/* 選択 */
					const int sizeCornerNum = 4;
					// page_ is the row, 0 to 3, and old_page_ keeps the previous row. Leaving row
					// 3 calls formMan_.DrawAllForms.
					if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
						page_ = (page_-1+sizeCornerNum)%sizeCornerNum;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
						page_ = (page_+1+sizeCornerNum)%sizeCornerNum;
					}
					if (old_page_ != page_){
						if (old_page_ == 3){
							formMan_.DrawAllForms();
						}
					}
					old_page_ = page_;
					
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						if (page_ == -1 || page_ == 0 || page_ == 1 || page_ == 2 || page_ == 3){
							/* 行動 */
							if (page_ == -1 || page_ == 0){
								// In a confirm view, B only closes. Otherwise the guest's
								// character in town is looked up. Following it needs a mapchip at
								// its address_ whose flag_ passes BitUtil.Check with 8.
								if (isConfirm_){ return Pop(); }
								
								Human crObj = udat_.GetCharaInTownFromCharaInfoWindow(guestData_);
								bool nextSceneFlg = false;
								if (crObj != null){
									Mapchip crMap = game.Map.GetMapchip(crObj.address_[0], crObj.address_[1]);
									if (crMap != null && BitUtil.Check(crMap.GetMapchipData().flag_, 8)){
										nextSceneFlg = true;
									}
								}
								
								// Following sets the camera's subPlayer_, changes the frmGame_ and
								// camera states, and makes the game form current. Without a
								// matching mapchip, EVENT_NOT_GUESTCHASE runs with the guest's
								// name. Both paths return false.
								if (nextSceneFlg){
									/* 画面ロック */
									apdat_.camera.subPlayer_ = crObj;
									apdat_.frmGame_.ChangeState(3);
									apdat_.camera.ChangeState(1);
									formMan_.ChangeCurrentForm(apdat_.frmGame_);
									return false;
								}
								else {
									apdat_.ExecEvent(AppData.EVENT_NOT_GUESTCHASE, guestData_.name_, null);
									return false;
								}
							}
							/* アイテム */
							else if (page_ == 1){
								// Rows 1 to 3 each open a child list and hand it guestData_.
								SubForm subForm = new SubForm(TYPE_CHARA_INFO_ITEMSELECT_UFO);
								subForm.guestData_ = guestData_;
								return Push(subForm);
							}
							/* こだわり */
							else if (page_ == 2){
								SubForm subForm = new SubForm(TYPE_CHARA_INFO_FAVORGAME_LIST);
								subForm.guestData_ = guestData_;
								return Push(subForm);
							}
							else if (page_ == 3){
								SubForm subForm = new SubForm(TYPE_CHARA_INFO_GOODFRIEND_LIST);
								subForm.guestData_ = guestData_;
								return Push(subForm);
							}
						}
						return Pop();
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
						return Pop();
					}
				}
				else if (type_ == TYPE_CHARA_INFO_ITEMSELECT || type_ == TYPE_CHARA_INFO_ITEMSELECT_UFO){
					Update_itemSelectCommon(type_);
				}
				else if (type_ == TYPE_CHARA_INFO_FAVORGAME_LIST){
					Update_baseGameSelectCommon(type_);
				}
				else if (type_ == TYPE_CHARA_INFO_GOODFRIEND_LIST){
					Update_guestSelectCommon(type_);
				}
				else if (type_ == TYPE_CLERK_MANAGE){
					Update_guestSelectCommon(type_);
				}
				else if (type_ == TYPE_CLERK_INFO){
					// A dialog pushed on an earlier update is checked here. result_ 0 is the first
					// choice; any other result just drops dialog_ so input continues.
					if (dialog_ != null){
						int dialogId = dialog_.dialogId_;
						if (dialog_.result_ == 0){
							if (type_ == TYPE_CLERK_INFO){
								// The dismissal message is picked by adding GameUtil.Random(4) to
								// EVENT_CLERKDISMISSAL_MSG00. The returned event form is told
								// which character to show through humanCharaIndex_ and
								// humanCharaType_ 1.
								GuestData guestData = guestData_;
								/* 下記Pushで色々設定 */
								SubForm eventSubForm = apdat_.ExecEvent(AppData.EVENT_CLERKDISMISSAL_MSG00 + GameUtil.Random(4), null, null);
								eventSubForm.humanCharaIndex_ = guestData.id_;
								eventSubForm.humanCharaType_ = 1;
								
								Human human = null;
								// The clerk's Human is found in clerkList_ by matching id_, and
								// only a found match is deleted.
								for (int i = 0; i < udat_.clerkList_.Size(); i++){
									Human human2 = (Human)udat_.clerkList_.ElementAt(i);
									GuestData guestData2 = human2.GetCharaData();
									if (guestData.id_ == guestData2.id_){
										human = human2;
										break;
									}
								}
								if (human != null){
									human.DeleteChara();
								}
								
								// The form pushed through apdat_ switches to frmGame_ when it
								// updates; this branch returns false without popping.
								apdat_.Push(new SubForm(TYPE_CHANGE_MAINFORM));
								return false;
							}
							else if (type_ == TYPE_CLERK_INFO_RECRUIT){
								/* 雇う */
								if (dialogId == 0){
									GuestData guestData = (GuestData)ary1.ElementAt(page_);
									/* 雇う */
									guestData.ChangeState(1);
									udat_.AppearClerk(guestData, false);
									
									/* 習得 */
									SubForm getSubForm = new SubForm(TYPE_GET_OBJ);
									getSubForm.getObjType_ = 2;
									getSubForm.getObjValue_ = guestData.id_;
									Push(getSubForm);
									
									/* スキル表示 */
									SubForm eventSubForm = apdat_.ExecEvent(AppData.EVENT_CLERKEMPLOY_MSG00 + GameUtil.Random(4), null, null);
									eventSubForm.humanCharaType_ = 1;
									eventSubForm.humanCharaIndex_ = guestData.id_;
									
									apdat_.AddPopupMessage(18, guestData.name_);
								}
								else if (dialogId == 1){
									return Pop();
								}
							}
							
							dialog_ = null;
							return Pop();
						}
						else {
							dialog_ = null;
						}
					}
					
					if (type_ == TYPE_CLERK_INFO){
						/* キー操作 */
						const int size1 = 2;
						// There are two rows: row 0 dismisses and row 1 changes the uniform.
						if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
							select_ = (select_-1+size1)%size1;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
							select_ = (select_+1+size1)%size1;
						}
						if (select_ == 1){
							int size2 = ary2.Size();
							// Left or right steps value1_ over ary2, whose entries are boxed ints.
							// The chosen value is written to guestData_.uniform_ at once.
							int oldValue1 = value1_;
							if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
								value1_ = (value1_-1+size2)%size2;
							}
							if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
								value1_ = (value1_+1+size2)%size2;
							}
							if (oldValue1 != value1_){ /* 制服切り替え */
								int gakuran = ((java.lang.JInteger)ary2.ElementAt(value1_)).IntValue();
								guestData_.uniform_ = gakuran;
							}
						}
					}
					else if (type_ == TYPE_CLERK_INFO_RECRUIT){
						/* キー操作 */
						int size1 = ary1.Size();
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
							page_ = (page_-1+size1)%size1;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
							page_ = (page_+1+size1)%size1;
						}
					}
					
					// In a confirm view, B only closes.
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						if (isConfirm_){ return Pop(); }
						
						if (type_ == TYPE_CLERK_INFO){
							/* 辞める */
							if (select_ == 0){
								/* 最後の一人は解雇不可 */
								if (udat_.clerkList_.Size() == 1){
									// The last clerk cannot be let go: with one entry in
									// clerkList_, an event explains instead of a prompt.
									apdat_.ExecEvent(AppData.EVENT_CLERKDISMISSAL_ONLY1, null, null);
								}
								else {
									GuestData guestData = guestData_;
									/* 解雇 */
									dialog_ = MakeDialog(guestData.name_+"<br>要解雇吗\0\0\0\0\0", "是\u3000\t否\0\0");
									Push(dialog_);
								}
							}
							/* 確かめる */
							else if (select_ == 1){
							}
						}
						else if (type_ == TYPE_CLERK_INFO_RECRUIT){
							GuestData guestData = (GuestData)ary1.ElementAt(page_);
							
							// The hire prompt is tagged with dialogId_ 0, and the candidate is the
							// ary1 entry at page_.
							dialog_ = MakeDialog(guestData.name_+"<br>要雇佣吗\0\0\0\0\0", "是\u3000\t否\0\0");
							
							dialog_.dialogId_ = 0;
							Push(dialog_);
						}
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
						/* 解雇 */
						if (type_ == TYPE_CLERK_INFO){
							return Pop();
						}
						/* スキル教育 */
						else if (type_ == TYPE_CLERK_INFO_RECRUIT){
							// The abandon prompt is tagged with dialogId_ 1, and a yes to it pops
							// the recruit form.
							dialog_ = MakeDialog("要放弃本次雇佣吗\0\0\0\0", "是\u3000\t否\0\0");
							dialog_.dialogId_ = 1;
							
							Push(dialog_);
						}
					}
				}
				else if (type_ == TYPE_CLERK_INFO2 || type_ == TYPE_CLERK_INFO_RECRUIT){
					// This uses the same dialog round trip as above. The info view handles
					// dismissal; the recruit view handles hire (dialogId_ 0) and abandon
					// (dialogId_ 1).
					if (dialog_ != null){
						int dialogId = dialog_.dialogId_;
						if (dialog_.result_ == 0){
							if (type_ == TYPE_CLERK_INFO2){
								GuestData guestData = guestData_;
								/* 下記Pushで色々設定 */
								SubForm eventSubForm = apdat_.ExecEvent(AppData.EVENT_CLERKDISMISSAL_MSG00 + GameUtil.Random(4), null, null);
								eventSubForm.humanCharaIndex_ = guestData.id_;
								eventSubForm.humanCharaType_ = 1;
								
								Human human = null;
								for (int i = 0; i < udat_.clerkList_.Size(); i++){
									Human human2 = (Human)udat_.clerkList_.ElementAt(i);
									GuestData guestData2 = human2.GetCharaData();
									if (guestData.id_ == guestData2.id_){
										human = human2;
										break;
									}
								}
								if (human != null){
									human.DeleteChara();
								}
								
								apdat_.Push(new SubForm(TYPE_CHANGE_MAINFORM));
								return false;
							}
							else if (type_ == TYPE_CLERK_INFO_RECRUIT){
								/* 雇う */
								if (dialogId == 0){
									// Hiring calls AppearClerk, then pushes a TYPE_GET_OBJ form
									// with getObjType_ 2 and the guest's id. That form's branch
									// sets the guest to state 1 when B is pressed at frame 40 or
									// later.
									GuestData guestData = (GuestData)ary1.ElementAt(page_);
									/* 雇う */
									udat_.AppearClerk(guestData, false);
									
									/* 習得 */
									SubForm getSubForm = new SubForm(TYPE_GET_OBJ);
									getSubForm.getObjType_ = 2;
									getSubForm.getObjValue_ = guestData.id_;
									Push(getSubForm);
									
									/* スキル表示 */
									SubForm eventSubForm = apdat_.ExecEvent(AppData.EVENT_CLERKEMPLOY_MSG00 + GameUtil.Random(4), null, null);
									// The event form's character is set after ExecEvent returns
									// it, and popup 18 names the new clerk.
									eventSubForm.humanCharaType_ = 1;
									eventSubForm.humanCharaIndex_ = guestData.id_;
									
									apdat_.AddPopupMessage(18, guestData.name_);
								}
								else if (dialogId == 1){
									return Pop();
								}
							}
							
							// After a handled yes, dialog_ is cleared before popping so the same
							// answer is not read again.
							dialog_ = null;
							return Pop();
						}
						else {
							dialog_ = null;
						}
					}
					
					if (type_ == TYPE_CLERK_INFO2){
						/* キー操作 */
						const int size1 = 2;
						// In this view scrollValue_ is the row cursor, 0 or 1, not a scroll
						// offset, and old_page_ holds its previous value.
						if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
							scrollValue_ = (scrollValue_-1+size1)%size1;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
							scrollValue_ = (scrollValue_+1+size1)%size1;
						}
						if (old_page_ != scrollValue_){ /* テーマ変更時 */
							if (old_page_ == 1){
								// Leaving row 1 redraws every form.
								formMan_.DrawAllForms();
							}
						}
						if (scrollValue_ == 0){
							int size2 = ary1.Size();
							int oldValue1 = value1_;
							if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
								value1_ = (value1_-1+size2)%size2;
							}
							if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
								value1_ = (value1_+1+size2)%size2;
							}
							if (oldValue1 != value1_){ /* テーマ切り替え */
								// ary1 holds the uniform values. A change applies to every entry
								// of apdat_.guestData_ with charaType_ 1 and state_ 1, not only to
								// this guest.
								int gakuran = (int)ary1.ElementAt(value1_);
								for (int i = 0; i < apdat_.guestData_.Length; i++){
									GuestData guestData = apdat_.guestData_[i];
									if (guestData.charaType_ == 1 && guestData.state_ == 1){
										guestData.uniform_ = gakuran;
									}
								}
							}
						}
					}
					else if (type_ == TYPE_CLERK_INFO_RECRUIT){
						/* キー操作 */
						int size1 = ary1.Size();
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
							page_ = (page_-1+size1)%size1;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
							page_ = (page_+1+size1)%size1;
						}
					}
					// Set for both types after the row handling, so the next update compares
					// against this update's row.
					old_page_ = scrollValue_;
					
					
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						if (type_ == TYPE_CLERK_INFO2){
							if (scrollValue_ == 0){
								if (isConfirm_){ return Pop(); }
								// Following the character needs charaInfoChase_ 1 and the same
								// mapchip flag check as the character info view. If the check
								// fails, B does nothing and returns false.
								if (charaInfoChase_ == 1){
									Human crObj = udat_.GetCharaInTownFromCharaInfoWindow(guestData_);
									bool nextSceneFlg = false;
									if (crObj != null){
										Mapchip crMap = game.Map.GetMapchip(crObj.address_[0], crObj.address_[1]);
										if (crMap != null && BitUtil.Check(crMap.GetMapchipData().flag_, 8)){
											nextSceneFlg = true;
										}
									}
									
									if (!nextSceneFlg){
										return false;
									}
									
									/* 画面ロック */
									apdat_.camera.subPlayer_ = crObj;
									apdat_.frmGame_.ChangeState(3);
									apdat_.camera.ChangeState(1);
									formMan_.ChangeCurrentForm(apdat_.frmGame_);
									return false;
								}
							}
							else if (scrollValue_ == 1){
								// Row 1 opens the friend list for this guest.
								SubForm subForm = new SubForm(TYPE_CHARA_INFO_GOODFRIEND_LIST);
								subForm.guestData_ = guestData_;
								return Push(subForm);
							}
						}
						else if (type_ == TYPE_CLERK_INFO_RECRUIT){
							GuestData guestData = (GuestData)ary1.ElementAt(page_);
							
							dialog_ = MakeDialog(guestData.name_+"<br>要雇佣吗\0\0\0\0\0", "是\u3000\t否\0\0");
							
							dialog_.dialogId_ = 0;
							Push(dialog_);
						}
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
						/* 解雇 */
						if (type_ == TYPE_CLERK_INFO2){
							return Pop();
						}
						/* スキル教育 */
						else if (type_ == TYPE_CLERK_INFO_RECRUIT){
							dialog_ = MakeDialog("要放弃本次雇佣吗\0\0\0\0", "是\u3000\t否\0\0");
							dialog_.dialogId_ = 1;
							
							Push(dialog_);
						}
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_DISMISSAL)){	/* 解雇の場合 */
						// Dismissal is refused for the last clerk and for the hero returned by
						// GetHeroData(0), each with its own event. Otherwise a confirmation goes
						// into dialog_.
						GuestData guestData = guestData_;
						/* 最後の一人は解雇不可 */
						if (udat_.clerkList_.Size() == 1){
							apdat_.ExecEvent(AppData.EVENT_CLERKDISMISSAL_ONLY1, null, null);
						}
						else if (guestData_.id_ == GuestData.GetHeroData(0).id_){
							apdat_.ExecEvent(AppData.EVENT_NOTDISMISSAL_HERO, guestData_.name_, null);
						}
						else {
							/* 解雇 */
							dialog_ = MakeDialog(guestData.name_+"<br>要解雇吗\0\0\0\0\0", "是\u3000\t否\0\0");
							Push(dialog_);
						}
					}
				}
				else if (type_ == TYPE_TENANT_INFO_NEWVER){
					// Data comes from gameMachine_ when it is set, else from baseGameData_ and
					// gameData_. Several actions below therefore also require gameMachine_ to be
					// non-null.
					GameMachine gameMachine = gameMachine_;
					BaseGameData baseGameData = null;
					GameData gameData = null;
					if (gameMachine != null){
						baseGameData = gameMachine.GetBaseGameData();
					}
					else {
						baseGameData = baseGameData_;
					}
					if (gameMachine != null){
						gameData = gameMachine.GetGameData();
					}
					else {
						gameData = gameData_;
					}
					
					/* お知らせ対処 */
					if (subForm_ != null){
						// subForm_ is the recycle prompt pushed by the recycle label. It is read
						// and cleared on the next update of this branch. Only result_ 0 from that
						// prompt, with setInfo_ 1 on the game, removes the game.
						int result = subForm_.result_;
						int type = subForm_.type_;
						subForm_ = null;
						
						/* 製作終了 */
						if (type == TYPE_DESTRUCT_DEVELGAME && result == 0 && gameData.setInfo_ == 1){
							// The game leaves gameDataList_. Popup 20 then names it, and control
							// returns to frmGame_ in state 0.
							udat_.gameDataList_.RemoveElement(gameData);
							// The game's machines go with it, off their squares and the store's list.
							foreach (Mapchip[] column in apdat_.mapchip_){
								foreach (Mapchip m in column){
									// Every column of apdat_.mapchip_ is scanned, so each machine
									// of this game is cleared, not only gameMachine_.
									if (m.GetGameMachine() != null && m.GetGameMachine().GetGameData() == gameData){
										udat_.gameMachineList_.RemoveElement(m.GetGameMachine());
										m.SetGameMachine(null);
									}
								}
							}
							apdat_.AddPopupMessage(20, gameData.name_);
							formMan_.ChangeCurrentForm(apdat_.frmGame_);
							apdat_.frmGame_.ChangeState(0);
							return false;
						}
					}
					
					/* キー操作 */
					int size1 = ary3.Size();
					// page_ moves over the rows in ary3 and wraps.
					if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
						page_ = (page_-1+size1)%size1;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
						page_ = (page_+1+size1)%size1;
					}
					
					if (page_ == 0 && gameMachine != null){
						int howPlay = baseGameData.playHow_;
						// On row 0 with a machine, select_ toggles between 0 and 1 only when
						// playHow_ is 4 or the game is under development.
						if (howPlay == 4 || gameData.IsDevelopGameData()){ /* 2プレイ */
							/* 設定変更選択 */
							const int maxSelect = 2;
							if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
								select_ = (select_-1+maxSelect)%maxSelect;
							}
							if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
								select_ = (select_+1+maxSelect)%maxSelect;
							}
						}
					}
					
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						if (isConfirm_){ return Pop(); }
						
						// B takes the first matching case. Info type 2 opens prize item selection,
						// a game under development opens name entry, any info type but 3 opens the
						// setting change, and anything else closes. The prize and setting paths
						// need row 0 and a machine.
						int infoType = baseGameData.GetInfoType();
						/* アイテム設置 */
						if (infoType == 2 && select_ == 0 && page_ == 0 && gameMachine != null){
							// The intro event runs once and names the game through the camera's
							// subGameMachine_, not gameMachine_.
							if (!apdat_.CheckAlreadyEvent(AppData.EVENT_INIT_WIN_CHANGEPRIZE)){ apdat_.ExecEvent(AppData.EVENT_INIT_WIN_CHANGEPRIZE, apdat_.camera.subGameMachine_.GetGameData().name_, null); }
							SubForm useItemSubForm = new SubForm(TYPE_TENANT_INFO_ITEMSELECT_UFO);
							useItemSubForm.gameMachine_ = gameMachine;
							return Push(useItemSubForm);
						}
						else if (gameData.IsDevelopGameData() && select_ == 0 && page_ == 0){
							// The name panel starts from the current name with a limit of 14, and
							// SetGameDataName2_onFinishMethod receives the result.
							MainPanel mainPanel = new MainPanel("游戏的名字(全角７文字)\0", gameData.name_, 14);
							mainPanel.Show(canvas_, SetGameDataName2_onFinishMethod);
						}
						else if (infoType != 3 && page_ == 0 && gameMachine != null){
							if (!apdat_.CheckAlreadyEvent(AppData.EVENT_INIT_GAME_SETUP)){ apdat_.ExecEvent(AppData.EVENT_INIT_GAME_SETUP, null, null); }
							SubForm changeSubForm = new SubForm(TYPE_TENANT_SETUP_CHANGE);
							changeSubForm.gameMachine_ = gameMachine;
							return Push(changeSubForm);
						}
						else {
							return Pop();
						}
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){	/* やめる */
						return Pop();
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_CHANGE)){
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_REPLACE)){	/* 下げる */
						/* 修理中と修理完了は下げれない */
						if (value1_ == 1 || isConfirm_){
							// Replace closes when value1_ is 1 or in a confirm view; otherwise it
							// does nothing.
							return Pop();
						}
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_RECYCLE)){ /* renew */
						// The prompt is kept in subForm_, so the check at the top of this branch
						// acts on its result.
						subForm_ = new SubForm(TYPE_DESTRUCT_DEVELGAME);
						subForm_.gameData_ = gameData;
						return Push(subForm_);
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_SPCORNER)){ /* 「内装を変えよう」です */
						Push(new SubForm(TYPE_INFO_SPCORNER_TOP));
					}
				}
				else if (type_ == TYPE_TENANT_INFO_ITEMSELECT || type_ == TYPE_TENANT_INFO_ITEMSELECT_UFO){
					Update_itemSelectCommon(type_);
				}				
				else if (type_ == TYPE_TENANT_ITEM_ANIME){
					bool nextFlg = false;
					// Page 0 plays the animation until animeData_[0] reaches 999, then moves to
					// page 1 with frame_ reset. B on page 0 makes the same move at once.
					if (page_ == 0){ /* 猫アクション */
						Update_anime(type_);
						if (animeData_[0] >= 999){	/* ストップなら */
							frame_ = 0;
							page_ = 1;
						}
					}
					else if (page_ == 1){ /* 効果値 */
						// Update_effValue reports when the effect display has finished, and only
						// then does B apply the values.
						nextFlg = Update_effValue(type_);
					}
					
					/* キー操作 */
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						if (page_ == 0){
							/* 効果値の比較アニメへ */
							frame_ = 0;
							page_ = 1;
						}
						else if (page_ == 1){
							if (nextFlg){
								GameMachine gameMachine = gameMachine_;
								// Entry [k][3] of effValue_, for k 0, 1 and 2, is added to machine
								// parameters 0, 1 and 2 before the form closes.
								int baseValue = effValue_[0][3];
								int matte = effValue_[1][3];
								int excite = effValue_[2][3];
								
								gameMachine.AddParam(0, baseValue);
								gameMachine.AddParam(1, matte);
								gameMachine.AddParam(2, excite);
								return Pop();
							}
						}
						
					}
				}
				else if (type_ == TYPE_TENANT_SETUP_CHANGE){
					/* ギミック選択 */
					const int sizeCornerNum = 2;
					// There are two rows. Row 0 sets a level from 0 to 4 in
					// workI_[WORKI_SETTING_VALUE], which is applied to gameMachine_ at once with
					// UpdateParam. The same arrow effect as the bulk setup marks each change.
					if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
						select_ = (select_-1+sizeCornerNum)%sizeCornerNum;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
						select_ = (select_+1+sizeCornerNum)%sizeCornerNum;
					}
					if (select_ == 0){
						int size = 5;
						int ii = workI_[WORKI_SETTING_VALUE];
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
							workI_[WORKI_SETTING_VALUE] = (workI_[WORKI_SETTING_VALUE]-1+size)%size;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
							workI_[WORKI_SETTING_VALUE] = (workI_[WORKI_SETTING_VALUE]+1)%size;
						}
						
						if (ii != workI_[WORKI_SETTING_VALUE]){
							gameMachine_.gameDifficult_ = workI_[WORKI_SETTING_VALUE];
							gameMachine_.UpdateParam();
							
							bool isArrow1 = canvas_.CheckKeyRepeat(canvas_.B_LEFT);/* ←だったら1 */
							TouchEffect te = GameView.GetInstance().AddEffect(7, 0, 0, -1, null);
							te.arg_ = new int[]{
								workI_[(isArrow1 ? WORKI_SETTING_ARROW1_X : WORKI_SETTING_ARROW2_X)],
								workI_[(isArrow1 ? WORKI_SETTING_ARROW1_Y : WORKI_SETTING_ARROW2_Y)],
								(isArrow1 ? 359 : 360),
								(isArrow1 ? 88 : 89),
								0
							};
						}
					}
					
					// Row 1 confirms. The event gets a tab-separated string: the game name, the
					// info type's INFO_DIFFICULTSTR4 text, and its INFO_DIFFICULTSTR3 text for the
					// chosen level.
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)) || apdat_.IsPushSoftLabel(AppData.SOFT_KETTEI)){
						if (select_ == 0){
							/* 作動・難易度 */
						}
						else {
							/* 設定完了のイベント */
							GameMachine gameMachine = gameMachine_;
							GameData gameData = gameMachine.GetGameData();
							int infoTypeIndex = gameData.GetBaseGameData().GetInfoTypeIndex();
							string sendStr = gameMachine_.GetGameData().name_+"\t"+BaseGameData.INFO_DIFFICULTSTR4[infoTypeIndex]+"\t"+BaseGameData.INFO_DIFFICULTSTR3[infoTypeIndex][workI_[WORKI_SETTING_VALUE]];
							apdat_.ExecEvent(AppData.EVENT_GAMESETUP_CHANGE, sendStr, null);
							Pop();
						}
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){	/* やめる */
						/* 初期値で戻す */
						gameMachine_.gameDifficult_ = workI_[WORKI_SETTING_VALUE_INIT];
						return Pop();
					}
				}
				else if (type_ == TYPE_SHOPPING_TOP){
					{
						// There are two rows. The item select form gets value1_ 0 to buy or 1 to
						// sell.
						const int size1 = 2;
						if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
							select_ = (select_-1+size1)%size1;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
							select_ = (select_+1)%size1;
						}
						
						if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
							/* ものを購入 */
							if (select_ == 0){
								SubForm shopSubForm = new SubForm(TYPE_SHOPPING_ITEMSELECT);
								shopSubForm.value1_ = 0;
								return Push(shopSubForm);
							}
							/* ものを売却 */
							else if (select_ == 1){
								SubForm shopSubForm = new SubForm(TYPE_SHOPPING_ITEMSELECT);
								shopSubForm.value1_ = 1;
								return Push(shopSubForm);
							}
							else if (select_ == 2){
							}
						}
						else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){	/* やめる */
							return Pop();
						}
					}
				}
				else if (type_ == TYPE_SHOPPING_ITEMSELECT){
					// value1_ is the mode set by the top form: 0 buys, anything else sells. The
					// left soft label follows the item under the cursor as in the item info view.
					ItemData itemData = (ItemData)ary1.ElementAt(select_);
					string s = itemData.IsAutoStockChangeAble() ? AppData.softLabels_[AppData.SOFT_AUTOSTOCK] : AppData.softLabels_[AppData.SOFT_NONE] ;
					if (!(GetLeftSoftLabel()).Equals(s)){
						SetSoftLabel(s, GetRightSoftLabel(), null, null);
					}
					
					/* 料理説明 */
					this.UpdateHelpMsg(value1_);
					/* キー操作 */
					int size1 = ary1.Size();
					if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
						select_ = (select_-1+size1)%size1;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
						select_ = (select_+1)%size1;
					}
					
					// page_ wraps over four tabs.
					int size2 = 4;
					if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
						page_ = (page_-1+size2)%size2;
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
						page_ = (page_+1)%size2;
					}
					
					/* ラベル表示スクロール値計算 */
					int itemListLabelNum = 5;
					if (scrollValue_ > select_){
						scrollValue_ = select_;
					}
					if (scrollValue_+itemListLabelNum <= select_){
						scrollValue_ = select_-itemListLabelNum+1;
					}
					
					// While help text is showing (shopMode_helpMsgCnt above 0), B only resets it
					// through SetHelpMsgInit and returns false.
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						/* 料理説明状態だったら戻す */
						if (shopMode_helpMsgCnt > 0){
							shopMode_helpMsgCnt = 0;
							/* 料理の説明文の最大行数計算 */
							SetHelpMsgInit(value1_);
							return false;
						}
						
						ItemData itemData2 = (ItemData)ary1.ElementAt(select_);
						
						// Buying checks three things in order: money for one unit at GetPrice(0),
						// whether an item with flag_ bit 4 is already owned, and whether 999 or
						// more are held. Selling needs at least one held.
						if (value1_ == 0){ /* 購入 */
							/* お金がない */
							if (!apdat_.ChPayMoney(itemData2.GetPrice(0))){
								apdat_.ExecEvent(AppData.EVENT_NONE_MONEY, null, null);
								return false;
							}
							if (BitUtil.Check(itemData2.flag_, 4) && itemData2.haveNum_ > 0){
								apdat_.ExecEvent(AppData.EVENT_SHOP_HAVENUM_MAX, null, null);
								return false;
							}
							
							/* 既に999個以上持ってる */
							if (itemData2.haveNum_ >= 999){
								apdat_.ExecEvent(AppData.EVENT_SHOP_HAVENUM_MAX, null, null);
								return false;
							}
						}
						else { /* 売却 */
							if (itemData2.haveNum_ <= 0){
								apdat_.ExecEvent(AppData.EVENT_ITEM_NONE, null, null);
								return false;
							}
						}
						
						/* 一個づつ買い */
						if (value1_ == 0 && BitUtil.Check(itemData2.flag_, 4)){
							// Items with flag_ bit 4 are bought singly without the quantity form.
							// Others open it with the item and the mode. Both paths return true.
							udat_.BuyItem2(itemData2, 1);
						}
						/* それ以外 */
						else {
							SubForm shopSubForm = new SubForm(TYPE_SHOPPING_ITEMSELECT2);
							shopSubForm.itemData_ = itemData2;
							shopSubForm.value1_ = value1_;
							Push(shopSubForm);
						}
						
						return true;
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){	/* やめる */
						// Leaving marks every listed item as seen in the shop and no longer new,
						// then refreshes through udat_.
						for (int i = 0; i < ary1.Size(); i++){
							ItemData itemData2 = (ItemData)ary1.ElementAt(i);
							itemData2.isShopSee_ = true;
							itemData2.new_ = false;
						}
						udat_.RefreshNew_item();
						Pop();
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_AUTOSTOCK)){
						ItemData itemData2 = (ItemData)ary1.ElementAt(select_);
						if (itemData2.IsAutoStockChangeAble()){
							itemData2.isAutoStock_ = !itemData2.isAutoStock_;
						}
					}
				}
				else if (type_ == TYPE_SHOPPING_ITEMSELECT2){
					/* キー操作 */
					int min = 0;
					// value2_ is the quantity, kept between 0 and max. When selling, max is the
					// holding; when buying, it is the room left up to 999, so 990 held allows 9.
					int max = (value1_ != 0 ? itemData_.haveNum_ : (999-itemData_.haveNum_));
					if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
						value2_ = AppData.ClampMin(value2_-1, min);
					}
					if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
						value2_ = AppData.ClampMax(value2_+1, max);
					}
					
					if (canvas_.CheckKeyPulse(canvas_.B_B)){
						if (value2_ > 0){
							ItemData itemData = itemData_;
							bool isBuy = value1_ == 0;
							int ii = value2_;
							// The unit price is GetPrice(1) for selling and GetPrice(0) for
							// buying; buying 3 at 120 checks 360 against the money. A quantity of
							// 0 just closes.
							int price = itemData.GetPrice(!isBuy ? 1 : 0);
							int sumPrice = price*ii;
							if (isBuy){
								/* お金がない */
								if (!apdat_.ChPayMoney(sumPrice)){
									apdat_.ExecEvent(AppData.EVENT_NONE_MONEY, null, null);
									return false;
								}
								/* 購入 */
								udat_.BuyItem2(itemData, ii);
							}
							else {
								/* 売却 */
								udat_.SellItem2(itemData, ii);
							}
						}
						
						return Pop();
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){	/* やめる */
						return Pop();
					}
				}
				else if (type_ == TYPE_NEWGAME){
					// Page 1 is the closing phase. After 10 frames, B closes the form, and it also
					// closes by itself once the frame count passes 60.
					// result_ 1 reports completion.
					if (page_ == 1){
						if (frame_ > 10){
							if (frame_ > 60 || canvas_.CheckKeyPulse(canvas_.B_B)){
								result_ = 1;
								return Pop();
							}
						}
						// While closing, the form returns true without reading any other input.
						return true;
					}
					
					/* 四角ライン数: the four boxes and the start button (select_ 4) */
					const int lineNum = 5;
					
					/* 入力受付防ぎ */
					if (canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_1) || canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_3) || canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_7) || canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_9)){
						// A pulse on key 1, 3, 7 or 9 ends this update with false before any other
						// input is read.
						return false;
					}
					
					/* キー操作 */
					if (canvas_.CheckKeyPulse(canvas_.B_UP)){
						// Rows move with CheckKeyPulse, not repeat, so holding up or down steps
						// only once.
						select_ = (select_-1+lineNum)%lineNum;
					}
					if (canvas_.CheckKeyPulse(canvas_.B_DOWN)){
						select_ = (select_+1)%lineNum;
					}
					// Changes are made to the hero data from GetHeroData(0).
					GuestData guestData = GuestData.GetHeroData(0);
					/* 顔 */
					if (select_ == 2){
						int size = ary1.Size();
						int ii = workI_[WORKI_NEWGAME_FACEINDEX];
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
							workI_[WORKI_NEWGAME_FACEINDEX] = (workI_[WORKI_NEWGAME_FACEINDEX]-1+size)%size;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
							workI_[WORKI_NEWGAME_FACEINDEX] = (workI_[WORKI_NEWGAME_FACEINDEX]+1+size)%size;
						}
						
						if (ii != workI_[WORKI_NEWGAME_FACEINDEX]){
							// ary1 holds int[] face records. The new face's image, index and
							// gender are passed with null for the name, and the current
							// tmUseChara_ is kept.
							int[] face = (int[])ary1.ElementAt(workI_[WORKI_NEWGAME_FACEINDEX]);
							SetNewGameCharaInfo(null, face[GuestData.FACEDATAIDX_01_IMGID], face[GuestData.FACEDATAIDX_02_INDEX], face[GuestData.FACEDATAIDX_00_GENDER], guestData.tmUseChara_);
						}
					}
					else if (select_ == 3){
						int size = ary2.Size();
						int ii = workI_[WORKI_NEWGAME_BCHARAINDEX];
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
							workI_[WORKI_NEWGAME_BCHARAINDEX] = (workI_[WORKI_NEWGAME_BCHARAINDEX]-1+size)%size;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
							workI_[WORKI_NEWGAME_BCHARAINDEX] = (workI_[WORKI_NEWGAME_BCHARAINDEX]+1+size)%size;
						}
						
						if (ii != workI_[WORKI_NEWGAME_BCHARAINDEX]){
							// ary2 holds ActChara entries. Picking one keeps the hero's name, face
							// and gender and passes the new id_.
							ActChara actChara = (ActChara)ary2.ElementAt(workI_[WORKI_NEWGAME_BCHARAINDEX]);
							SetNewGameCharaInfo(guestData.name_, guestData.faceImg_, guestData.faceIndex_, guestData.gender_, actChara.id_);
						}
					}
					
					/* キー操作 */
					if (select_ == 2 || select_ == 3){
						// Row select_-2 of workI2_ holds arrow positions: [0] and [1] for the left
						// arrow, [2] and [3] for the right. Effect 6 is placed there with a first
						// argument of 2 for left and 1 for right.
						int effX = 0;
						int effY = 0;
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
							effX = workI2_[select_-2][0];
							effY = workI2_[select_-2][1];
							TouchEffect te = GameView.GetInstance().AddEffect(6, 0, 0, -1, null);
							te.arg_ = new int[]{2,effX,effY};
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
							effX = workI2_[select_-2][2];
							effY = workI2_[select_-2][3];
							TouchEffect te = GameView.GetInstance().AddEffect(6, 0, 0, -1, null);
							te.arg_ = new int[]{1,effX,effY};
						}
					}
					
					if (canvas_.CheckKeyPulse(canvas_.B_B)){
						// Row 0 edits the store name, starting from frmTitle_.newGameName_, with a
						// limit of 14. Row 1 edits the hero name with a limit of 12. Each panel
						// reports to its own callback.
						if (select_ == 0){
							/* 店舗名を変更 */
							MainPanel subPanel = new MainPanel("店铺名称(全角７文字)\0", apdat_.frmTitle_.newGameName_, 14);
							subPanel.Show(canvas_, OnFinishMethod_SetNewGameName);
						}
						else if (select_ == 1){
							/* 名前を変更 */
							MainPanel subPanel = new MainPanel("店长姓名(全角６文字)\0", guestData.name_, 12);
							subPanel.Show(canvas_, OnFinishMethod_SetCharaName);
						}
						else if (select_ == 2){ //顔選択
						}
						else if (select_ == 3){
						}
						else if (select_ == 4){
							/* 見る → 入力受付終了 */
							page_ = 1;
							// Row 4 starts the closing phase from frame 0.
							frame_ = 0;
						}
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
						// The back label closes with result_ 0, unlike the result_ 1 of finishing.
						result_ = 0;
						return Pop();
					}
				}
				else if (type_ == TYPE_GET_OBJ || type_ == TYPE_GET_OBJ_TOGATHER){
					// The jingle plays on frame 1. A B before frame 40 jumps to 40; a B at 40 or
					// later grants the reward by getObjType_ and closes.
					if (frame_ == 1){
						apdat_.PlayJingle(AppData.RESSOUND_SND_SE_YOROKOBI_SHORT);
					}
					
					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						if (frame_ < 40){
							frame_ = 40;
						}
						else if (frame_ >= 40){
							if (getObjType_ == 0){
								// Type 0 adds getObjValue_ money with 4 as AddMoney's second
								// argument. Types 1 and 2 set the indexed guest to state 1, type 3
								// calls BaseGameData.GetGame, and type 4 adds the item with popup
								// 0.
								apdat_.AddMoney(getObjValue_, 4);
							}
							else if (getObjType_ == 1){
								apdat_.guestData_[getObjValue_].ChangeState(1);
							}
							else if (getObjType_ == 2){
								apdat_.guestData_[getObjValue_].ChangeState(1);
							}
							else if (getObjType_ == 3){
								BaseGameData.GetGame(getObjValue_);
							}
							else if (getObjType_ == 4){
								apdat_.itemData_[getObjValue_].AddItem();
								apdat_.AddPopupMessage(0, string.Empty+apdat_.itemData_[getObjValue_].name_);
							}
							else if (getObjType_ == 12){
								SpCornerData spCornerData = apdat_.spCornerData_[getObjValue_];
								// Type 12 sets the special corner to state 1 and pushes its
								// confirm form through apdat_, with the id in value1_.
								spCornerData.ChangeState(1);
								
								SubForm subFormx = new SubForm(TYPE_INFO_SPCORNER_CONFIRM);
								subFormx.value1_ = spCornerData.id_;
								apdat_.Push(subFormx);
							}
							return Pop();
						}
					}
				}
				else if (type_ == TYPE_GET_OBJ_FROM_CHARA || type_ == TYPE_GET_OBJ_FROM_AWARD || type_ == TYPE_GET_OBJ_FROM_AWARD_MANY || type_ == TYPE_GET_OBJ_FROM_TMAWARD || type_ == TYPE_GET_OBJ_FROM_HSC || type_ == TYPE_GET_OBJ_KUMAX || type_ == TYPE_DEVEL_NV_COMPLETE){
					if (frame_ == 1){
						// Jingle 8 plays on frame 1, or jingle 7 for the development-complete
						// form.
						int pcmid = 8;
						if (type_ == TYPE_DEVEL_NV_COMPLETE){
							pcmid = 7;
						}
						apdat_.PlayJingle(pcmid);
					}

					if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
						if (frame_ < 40){
							frame_ = 40;
						}
						else if (frame_ >= 40){
							// The development-complete form takes this path whatever getObjType_
							// holds.
							if (type_ == TYPE_DEVEL_NV_COMPLETE){
								// The development is over: the game lists no longer leave its game out.
								GameData.Clear_develGameData();
							}
							else if (getObjType_ == 0){
								apdat_.AddMoney(getObjValue_, 4);
							}
							else if (getObjType_ == 1){
								apdat_.guestData_[getObjValue_].ChangeState(1);
							}
							else if (getObjType_ == 3){
								GameData gameData = BaseGameData.GetGame(getObjValue_);
								// Type 3 adds one copy of the game and shows popup 13 with its
								// name.
								gameData.AddNum(1);
								apdat_.AddPopupMessage(13, gameData.name_);
							}
							else if (getObjType_ == 4){
								if (type_ == TYPE_GET_OBJ_FROM_AWARD_MANY){
									// The many-award form adds getObjValue2_ items and shows popup
									// 24 with the name and count separated by a tab. Other forms
									// add one item.
									apdat_.itemData_[getObjValue_].AddItem(getObjValue2_);
									apdat_.AddPopupMessage(24, string.Empty+apdat_.itemData_[getObjValue_].name_+"\t"+getObjValue2_);
								}
								else {
									apdat_.itemData_[getObjValue_].AddItem();
									apdat_.AddPopupMessage(0, string.Empty+apdat_.itemData_[getObjValue_].name_);
								}
							}
							/* 応援ポイント */
							else if (getObjType_ == 8){
								// Types 8 and 9 add hearts or development points by getObjValue_,
								// with popups 11 and 12 showing the amount.
								udat_.AddHeart(getObjValue_);
								apdat_.AddPopupMessage(11, string.Empty+getObjValue_);
							}
							/* 技術ポイント */
							else if (getObjType_ == 9){
								udat_.AddDevelPoint(getObjValue_);
								apdat_.AddPopupMessage(12, string.Empty+getObjValue_);
							}
							else if (getObjType_ == 10){
								// Type 10 sets the activity to state 1 and shows popup 6 with its
								// name.
								apdat_.activityData_[getObjValue_].ChangeState(1);
								apdat_.AddPopupMessage(6, apdat_.activityData_[getObjValue_].name_);
							}
							else if (getObjType_ == 6){
								// Type 6 sets both move-tenant event flags and shows popup 27.
								udat_.OnEventFlg(UserData.EVENTFLG_MOVETENANT);
								udat_.OnEventFlg(UserData.EVENTFLG_MOVETENANT_NEW);
								apdat_.AddPopupMessage(27, null);
							}
							
							return Pop();
						}
					}
				}
				/* その他 */
				else {
					// The reward is granted at once, with no animation or key wait, and the form
					// closes on the same update. Type 7 adds a popular act bonus.
					if (type_ == TYPE_GET_OBJ_WIN){ /* イベント発生時用の獲得処理 */
						if (getObjType_ == 0){
							apdat_.AddMoney(getObjValue_, 4);
						}
						else if (getObjType_ == 1){
							apdat_.guestData_[getObjValue_].ChangeState(1);
						}
						else if (getObjType_ == 3){
							BaseGameData.GetGame(getObjValue_);
						}
						else if (getObjType_ == 4){
							apdat_.itemData_[getObjValue_].AddItem();
						}
						else if (getObjType_ == 7){
							udat_.AddPopularActBonus(getObjValue_);
						}
						
						return Pop();
					}
					else if (type_ == TYPE_BEFRIEND_ACTIVITY){
						// The sound on frame 1 depends on page_: a jingle on page 1, and the same
						// SE on pages 3, 4 and 5.
						if (frame_ == 1){
							if (page_ == 1){
								apdat_.PlayJingle(AppData.RESSOUND_SND_SE_YOROKOBI_SHORT);
							}
							else if (page_ == 3){
								apdat_.PlaySe(AppData.RESSOUND_SND_SE_KIRAN1);
							}
							else if (page_ == 4){
								apdat_.PlaySe(AppData.RESSOUND_SND_SE_KIRAN1);
							}
							else if (page_ == 5){
								apdat_.PlaySe(AppData.RESSOUND_SND_SE_KIRAN1);
							}
						}
						
						/* アニメ */
						if (page_ == 0){
							// Page 0 runs the animation on each update.
							Update_anime(type_);
						}
						
						/* キー入力 */
						if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
							if (page_ == 0){
								// On page 0, the first B forces anime state 999. The second B
								// moves to page 1 with frame_ and frame2_ reset.
								if (animeData_[0] != 999){
									ChangeAnimeState(999);
								}
								else if (animeData_[0] == 999){
									frame_ = 0;
									frame2_ = 0;
									page_ = 1;
								}
							}
							else if (page_ == 1){
								// Pages 1 and 2 use BEFRIEND_ANIME[page_] as their length. B
								// before it jumps there; B after it moves on.
								if (frame_ < BEFRIEND_ANIME[page_]){
									frame_ = BEFRIEND_ANIME[page_];
								}
								else {
									frame_ = 0;
									page_ = 2;
								}
							}
							else if (page_ == 2){
								/* 仲良し度増加 */
								if (frame_ < BEFRIEND_ANIME[page_]){
									frame_ = BEFRIEND_ANIME[page_];
								}
								else {
									// Ending page 2 adds the pair's bonus hearts, then routes by
									// the first ary2 entry: kind 0 to page 4, 1 to page 3, 2 to
									// page 5. value3_ counts the entries used, and no entries
									// leads straight to page 6.
									GuestData guestData = apdat_.guestData_[value1_];
									GuestData guestData2 = apdat_.guestData_[value2_];
									
									/* 応援ボーナス */
									int cheerupHeart = GuestData.GetGoodFriendBonusHeart(guestData, guestData2);
									udat_.AddHeart(cheerupHeart);
									
									if (ary2.Size() > 0){
										int[] addBFRank = (int[])ary2.ElementAt(0);
										if (addBFRank[0] == 0){
											frame_ = 0;
											page_ = 4;
										}
										else if (addBFRank[0] == 1){
											frame_ = 0;
											page_ = 3;
										}
										else if (addBFRank[0] == 2){
											frame_ = 0;
											page_ = 5;
										}
										value3_++;	/* value3は増加させたりカップルイベントを順に進めるのに使用する */
									}
									/* もう増加はない */
									else {
										frame_ = 0;
										page_ = 6;
									}
								}
							}
							else if (page_ == 4){
								frame_ = 0;
								
								// Page 4 consumes the next entry: kind 1 goes to page 3, kind 2 to
								// page 5, and kind 0 stays on page 4 with frame_ reset. With no
								// entries left it goes to page 6.
								if (ary2.Size() > 0 && value3_ < ary2.Size()){
									int[] addBFRank = (int[])ary2.ElementAt(value3_);
									if (addBFRank[0] == 1){
										frame_ = 0;
										page_ = 3;
									}
									else if (addBFRank[0] == 2){
										frame_ = 0;
										page_ = 5;
									}
									value3_++;	/* value3は増加させたりカップルイベントを順に進めるのに使用する */
								}
								else {
									frame_ = 0;
									page_ = 6;
								}
							}
							else if (page_ == 3){
								// Page 3 stays put unless the next entry is kind 2. With entries
								// of kinds 1 then 2: page 2 goes to 3 (value3_ 1), page 3 to 5
								// (value3_ 2), and page 5 to 6.
								if (ary2.Size() > 0 && value3_ < ary2.Size()){
									int[] addBFRank = (int[])ary2.ElementAt(value3_);
									if (addBFRank[0] == 2){
										frame_ = 0;
										page_ = 5;
									}
									value3_++;	/* value3は増加させたりカップルイベントを順に進めるのに使用する */
								}
								else {
									frame_ = 0;
									page_ = 6;
								}
							}
							else if (page_ == 5){
								frame_ = 0;
								page_ = 6;
							}
							
							// Page 6 is handled in the same press that reaches it. The intro event
							// runs once, the money summed over every ary2 entry through
							// GetGoodFriendBonusUpMoney is added to both guests, and the form
							// closes.
							if (page_ == 6){
								GuestData guestData = apdat_.guestData_[value1_];
								GuestData guestData2 = apdat_.guestData_[value2_];
								/* 交流イベントを再生 */
								if (!apdat_.CheckAlreadyEvent(AppData.EVENT_INIT_BEFRIEND)){
									apdat_.ExecEvent(AppData.EVENT_INIT_BEFRIEND, guestData.name_+"\t"+guestData2.name_, null);
								}
								/* 好感度によって収入増加計算 */
								int upMoney = 0;
								for (int i = 0; i < ary2.Size(); i++){
									int[] addBFRank = (int[])ary2.ElementAt(i);
									int bonusUpMoney = GuestData.GetGoodFriendBonusUpMoney(addBFRank[0], addBFRank[1]);
									upMoney += bonusUpMoney;
								}
								/* お金を追加 */
								if (upMoney > 0){
									guestData.AddPlayMoney(upMoney, 0);
									guestData2.AddPlayMoney(upMoney, 0);
								}
								
								return Pop();
							}
						}
					}
					else if (type_ == TYPE_BEFRIEND5 || type_ == TYPE_BEFRIEND10){
						// A jingle plays on frame 1. B jumps to frame 40 first and closes after
						// that.
						if (frame_ == 1){
							apdat_.PlayJingle(AppData.RESSOUND_SND_SE_YOROKOBI_SHORT);
						}
						
						/* キー入力 */
						if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
							if (frame_ < 40){
								frame_ = 40;
							}
							else if (frame_ >= 40){
								return Pop();
							}
						}
					}
					else if (type_ == TYPE_GENERATION_BONUSUP){
						// The SE plays at frame 41 of page 1. On each of the two pages, B first
						// jumps to frame 40; after that, page 0 moves to page 1 and page 1 pays
						// out.
						if (page_ == 1 && frame_ == 41){
							apdat_.PlaySe(AppData.RESSOUND_SND_SE_KIRAN1);	/* キラキラ */
						}
						
						/* キー入力 */
						if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
							if (page_ == 0){
								if (frame_ < 40){
									frame_ = 40;
								}
								else {
									frame_ = 0;
									page_ = 1;
								}
							}
							else {
								if (frame_ < 40){
									frame_ = 40;
								}
								else {
									int generation = value1_;
									int schoolIndex = value2_;
									// Every guest whose generation_ equals value1_ gets column 1
									// of EVENTOCCUR_DATA at row value2_, added through
									// AddPlayMoney with 1 as the second argument.
									int upMoney = GenerationData.EVENTOCCUR_DATA[schoolIndex][1];
									for (int i = 0; i < apdat_.guestData_.Length; i++){
										GuestData guestData = apdat_.guestData_[i];
										if (guestData.generation_ != generation){
											continue;
										}
										
										guestData.AddPlayMoney(upMoney, 1);
									}

									return Pop();
								}
							}
						}
					}
					else if (type_ == TYPE_GENERATION_ALLINFO){
						/* キー操作 */
						const int size1 = 2;
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
							page_ = (page_-1+size1)%size1;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
							page_ = (page_+1)%size1;
						}

						if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))){
							// Pops without returning, so the update falls through to the end and
							// returns true.
							Pop();
						}
					}
					/* チェンジ */
					else if (type_ == TYPE_CHANGE_MAINFORM){
						// Switches the current form to frmGame_ on each update of this type; the
						// form never pops itself.
						formMan_.ChangeCurrentForm(apdat_.frmGame_);
					}
					else if (type_ == TYPE_REPORT){
						if (frame_ == 1){
							apdat_.PlaySe(AppData.RESSOUND_SND_SE_VIDEOGAME);
						}
						
						/* キー入力 */
						if (canvas_.CheckKeyPulse(canvas_.B_B) || apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
							/* 最後までスライドされてる */
							if (frame_ > 10){
								// B or the back label closes only after frame 10.
								return Pop();
							}
						}
					}
					else if (IsMenu()){
						// Menus, talk and dialogs return their helpers' results directly.
						return Update_menu();
					}
					else if (type_ == TYPE_TALK){
						return Update_talk();
					}
					else if (type_ == TYPE_DIALOG || type_ == TYPE_NO_MYMENU || type_ == TYPE_DIALOG_SYSTEM){
						return Update_dialog();
					}
					/* 待ち: wait_ has run out */
					else if (type_ == TYPE_WAIT){
						return Pop();
					}
					/* セーブ: 保存中を一度見せてから保存し、結果を確認で閉じる */
					else if (type_ == TYPE_SAVE){
						// State 0 moves to 1 without saving. State 1 saves to
						// AppData.currentSaveSlot_, turns the form into a one-button dialog
						// showing the outcome and moves to 2. In state 2, B closes.
						if (saveState_ == 0){
							saveState_ = 1;
						}
						else if (saveState_ == 1){
							bool saved = apdat_.SaveData(AppData.currentSaveSlot_);
							InitDialog(saved ? "游戏已保存" : "保存失败", AppData.softLabels_[AppData.SOFT_KAKUNIN]);
							select_ = 0;
							saveState_ = 2;
						}
						else if (canvas_.CheckKeyPulse(canvas_.B_B)){
							return Pop();
						}
					}
					/* 出来事: 文を出し切ってから決定で次のページ、最後で閉じる */
					else if (type_ == TYPE_EVENT){
						if (frame_ == 1){
							// The SE depends on whether the current page's entry in eventIds_
							// equals EVENT_HAPPY.
							apdat_.PlaySe(eventIds_[page_] == EVENT_HAPPY ? AppData.RESSOUND_SND_SE_YOROKOBI : AppData.RESSOUND_SND_SE_KANASHIMI);
						}
						if (canvas_.CheckKeyPulse(canvas_.B_B)){
							// B first completes the text by jumping to EVENTMSG_ANIME_TIME. A
							// later B turns to the next page of eventTexts_ with frame_ reset, and
							// on the last page closes.
							if (frame_ < EVENTMSG_ANIME_TIME){
								frame_ = EVENTMSG_ANIME_TIME;
							}
							else if (page_ < eventTexts_.Length-1){
								page_++;
								frame_ = 0;
							}
							else {
								return Pop();
							}
						}
					}
					/* 説明書: 左右でページ (最後は本作について)、決定で閉じる */
					else if (type_ == TYPE_MANUAL){
						// There is one page more than manualTexts_ holds. With three texts, pages
						// 0 to 3 wrap, and page 3 sets no text, so textLay_ keeps its last text.
						int size1 = apdat_.manualTexts_.Length+1;
						int oldPage = page_;
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
							page_ = (page_-1+size1)%size1;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
							page_ = (page_+1)%size1;
						}
						if (page_ != oldPage && page_ < apdat_.manualTexts_.Length){
							textLay_.SetText(apdat_.manualTexts_[page_]);
							textLay_.Flush();
						}
						if (canvas_.CheckKeyPulse(canvas_.B_B)){
							return Pop();
						}
					}
					/* ニュース: 左右でページ、決定で次のページ、最後で閉じる */
					else if (type_ == TYPE_NEWS){
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
							// Left and right wrap over pagesNum_ pages. B advances without
							// wrapping and closes on the last page.
							page_ = (page_-1+pagesNum_)%pagesNum_;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
							page_ = (page_+1)%pagesNum_;
						}
						if (canvas_.CheckKeyPulse(canvas_.B_B)){
							if (page_ < pagesNum_-1){
								page_++;
							}
							else {
								return Pop();
							}
						}
					}
					/* クリアポイント: 店名、各ポイントを順に足して総合点、ハイスコアなら記録、決定で閉じる */
					else if (type_ == TYPE_CLEARPOINT){
						// clearPoint_cnt counts updates spent in the current mode.
						clearPoint_cnt++;
						bool push = canvas_.CheckKeyPulse(canvas_.B_B);
						// B during the tally jumps to the end: the index to CP_MAX, the score to
						// udat_.ranking_point and the mode to the high-score check. push is then
						// cleared so the same press cannot also close.
						if (push && clearPoint_mode < CLEARPOINT_MODE_HIGHSCORE){
							/* 決定で集計を飛ばす */
							clearPoint_index = UserData.CP_MAX;
							clearPoint_score = udat_.ranking_point;
							clearPoint_mode = CLEARPOINT_MODE_HIGHSCORE;
							push = false;
						}
						if (clearPoint_mode == CLEARPOINT_MODE_INIT || clearPoint_mode == CLEARPOINT_MODE_NAME || clearPoint_mode == CLEARPOINT_MODE_SCORE){
							if (clearPoint_cnt >= C_WAIT){
								// Timed modes move to the next mode value after C_WAIT updates, so
								// these constants must be consecutive.
								clearPoint_mode++;
								clearPoint_cnt = 0;
							}
						}
						else if (clearPoint_mode == CLEARPOINT_MODE_CPOINT){
							if (clearPoint_cnt >= C_WAIT){
								clearPoint_cnt = 0;
								// Every C_WAIT updates, column 1 of the next clear_point row is
								// added to the score. After CP_MAX rows the mode goes to SCORE.
								clearPoint_score += udat_.clear_point[clearPoint_index][1];
								clearPoint_index++;
								if (clearPoint_index >= UserData.CP_MAX){
									clearPoint_mode = CLEARPOINT_MODE_SCORE;
								}
							}
						}
						else if (clearPoint_mode == CLEARPOINT_MODE_HIGHSCORE){
							/* ハイスコア更新 */
							if (udat_.ranking_point > clearPoint_highScore){
								// A ranking_point above clearPoint_highScore is written to
								// sysSave_ with the save's name and saved at once. It is also
								// shown through clearPoint_highScore_disp with an SE.
								apdat_.sysSave_.lngs[AppData.SYSSAVEL_HIGHSCORE] = udat_.ranking_point;
								apdat_.sysSave_.strs[AppData.SYSSAVES_HIGHSCORE_NAME] = apdat_.save_.strs[AppData.SAVES_NAME];
								apdat_.sysSave_.Save(AppData.RS_SYSTEM, AppData.RSSYS_SYSSAVE);
								clearPoint_highScore_disp = udat_.ranking_point;
								apdat_.PlaySe(AppData.RESSOUND_SND_SE_KIRAN1);
							}
							// The check runs for one update and always moves to NEXT, where B
							// closes with mode END.
							clearPoint_mode = CLEARPOINT_MODE_NEXT;
							clearPoint_cnt = 0;
						}
						else if (clearPoint_mode == CLEARPOINT_MODE_NEXT){
							if (push){
								clearPoint_mode = CLEARPOINT_MODE_END;
								return Pop();
							}
						}
					}
					/* エンディング: 話、クリアポイント、ハイスコアの話、最後の話の順に出して閉じる */
					else if (type_ == TYPE_ENDING){
						string name = apdat_.save_.strs[AppData.SAVES_NAME];
						// page_ rises by one on each update of this branch, giving the steps in
						// order. Page 1 records the current high score and runs the first event; 2
						// pushes the clear point form; 3 picks one of two events by comparing
						// GetHighScore with the recorded value; 4 runs the last event; any later
						// page sets SAVEI_ENDING and closes.
						page_++;
						if (page_ == 1){
							clearPoint_highScore = apdat_.GetHighScore();
							apdat_.ExecEvent(AppData.EVENT_ED_1, name, null);
						}
						else if (page_ == 2){
							return Push(new SubForm(TYPE_CLEARPOINT));
						}
						else if (page_ == 3){
							// The event text is the name, a tab, then ranking_point with comma
							// separators.
							bool isHighScore = apdat_.GetHighScore() > clearPoint_highScore;
							apdat_.ExecEvent(isHighScore ? AppData.EVENT_ED_HIGHSCORE_1 : AppData.EVENT_ED_HIGHSCORE_2, name+"\t"+AppData.CommaSeparate(udat_.ranking_point), null);
						}
						else if (page_ == 4){
							apdat_.ExecEvent(AppData.EVENT_ED_2, name, null);
						}
						else {
							apdat_.save_.ints[AppData.SAVEI_ENDING] = 1;
							return Pop();
						}
					}
					/* 設定 */
					else if (type_ == TYPE_CONFIG){
						// Each row is one CONFIG_NAME entry. Its level lives in sysSave_.ints at
						// CONFIG_SAVEI[select_] and is clamped to 0 through CONFIG_LEVEL_MAX.
						int size1 = CONFIG_NAME.Length;
						if (canvas_.CheckKeyRepeat(canvas_.B_UP)){
							select_ = (select_-1+size1)%size1;
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)){
							select_ = (select_+1)%size1;
						}
						int level = apdat_.sysSave_.ints[CONFIG_SAVEI[select_]];
						int old = level;
						if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)){
							level = AppData.ClampMin(level-1, 0);
						}
						if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)){
							level = AppData.ClampMax(level+1, CONFIG_LEVEL_MAX);
						}
						// A change is stored, applied through SetSoundLevel for that row and
						// confirmed with an SE. The file is saved only when B closes the form.
						if (level != old){
							apdat_.sysSave_.ints[CONFIG_SAVEI[select_]] = level;
							apdat_.SetSoundLevel(select_, level);
							apdat_.PlaySe(AppData.RESSOUND_SND_06DECIDE);
						}
						/* 決定で保存して閉じる */
						if (canvas_.CheckKeyPulse(canvas_.B_B)){
							apdat_.sysSave_.Save(AppData.RS_SYSTEM, AppData.RSSYS_SYSSAVE);
							return Pop();
						}
					}
				}
				
				// Reached by every branch that does not return early. err_method marks that the
				// update reached its end.
				err_method = "_update()_end";
				return true;
			}
		}
}
