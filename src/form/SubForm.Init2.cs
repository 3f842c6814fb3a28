/*
 * Prepares the data for whichever sub-screen type_ selects before that screen is shown, as one
 * long if/else chain in which each branch reads shared game state from apdat_ and udat_ and fills
 * the form's working lists (ary1, ary2, ary3, arys) and the cursor and value fields (select_,
 * scrollValue_, page_, value1_, value2_, workI_, workI2_). Several branches hand the work to the
 * shared Init_guestSelectCommon, Init_gameSelectCommon, Init_itemSelectCommon, Init_eventCommon or
 * Init_anime helpers. Some branches also fire one-time tutorial events through CheckAlreadyEvent
 * and ExecEvent. When a screen would have nothing to list, the branch pops the form, sometimes
 * after pushing a dialog or running an event, and returns Pop()'s result. Otherwise Init2 returns
 * true.
 */
using System;
using kairo.unity;
using kairo.unity.form;
using kairo.unity.util;

using AppData = main.AppData;
using FormUtil = kairo.unity.util.FormUtil;
using java.util;
using java.lang;

/**
 * フォーム
 */
namespace form
{
	public partial class SubForm : MyFormBase {
		/// <summary>
		/// 初期化メソッド(ver2用)
		/// </summary>
		/// <returns>処理を切り上げる場合はfalse</returns>
		public bool Init2()
		{
			if(type_ == TYPE_GAMEROOM2_TOP) {
				// The activity candidate list is built only while udat_.activityCapList_ is empty,
				// so it is drawn once and kept on later visits to this screen; the else branch
				// runs only when the list already exists.
				if(udat_.activityCapList_.Size() == 0) {
					//準備
					Vector list = new Vector();
					// Target size of the activity list. The copy loop below takes at most this
					// many guests.
					int num = 7;
					
					//活動可能なキャラを集める
					for(int i=0; i<apdat_.guestData_.Length; i++) {
						data.GuestData gd = apdat_.guestData_[i];
						// A guest is a candidate only when state_ is 1 and charaType_ is 0. The
						// same filter is used in several other branches below.
						if(gd.state_ != 1) continue;
						if(gd.charaType_ != 0) continue;
						list.AddElement(gd);
					}
					
					//リストをシャッフル
					for(int i=0; i<list.Size(); i++) {
						data.GuestData tgd;
						
						tgd = (data.GuestData)list.ElementAt(i);
						
						// Each position is swapped with a random position from the whole list
						// (GameUtil.Random(list.Size())). The loop skips the swap when the two
						// positions are the same.
						int ri = game.GameUtil.Random(list.Size());
						if(ri == i) continue;
						
						// tgd already holds the old element at i, so overwriting i first and then
						// writing tgd to ri swaps the two.
						list.SetElementAt(list.ElementAt(ri), i);
						list.SetElementAt(tgd, ri);
					}
					
					//活動可能なキャラリストを作る
					int listNum = AppData.ClampMax(list.Size(), num);
					for(int i=0; i<listNum; i++) {
						data.GuestData gd = (data.GuestData)list.ElementAt(i);
						// Example: with 10 candidates only the first 7 after the shuffle are kept;
						// with 4 candidates all 4 are kept and the check below runs.
						udat_.activityCapList_.AddElement(gd);
					}
					
					//もし数が足りなかったら足りない分は主人公をいれておこう
					if(udat_.activityCapList_.Size() < num) {
						//主人公のデータをお借りする
						data.GuestData gd = data.GuestData.GetHeroData(0);
						// Only a single hero entry is added here, whatever the shortfall; with 4
						// candidates the list ends at 5 entries.
						udat_.activityCapList_.Add(gd);
					}
				} else {
					//もし、誰もボス戦に参加できない、ということであれば、
					//ボス戦不可能説明お知らせを出してみます
					if(!apdat_.CheckAlreadyEvent(AppData.EVENT_INIT_NEWGUEST_GAMEROOM)) {
						// Becomes true as soon as any active type-0 guest is not yet in the game
						// room (isJoinGameRoom_ false). The explanation event runs only then, and
						// only once because of the CheckAlreadyEvent guard above.
						bool enableFlag = false;
						for(int i=0; i<apdat_.guestData_.Length; i++) {
							data.GuestData gd = apdat_.guestData_[i];
							if(gd.state_ != 1) continue;
							if(gd.charaType_ != 0) continue;
							if(gd.isJoinGameRoom_) continue;
							//喋れそうなキャラがいる。
							enableFlag = true;
							break;
						}
						
						if(enableFlag) {
							apdat_.ExecEvent(AppData.EVENT_INIT_NEWGUEST_GAMEROOM, null, null);
						}
					}
				}
			}
			else if(type_ == TYPE_GAMEROOM2_SELE_GAME) {
				// Game selection setup is delegated to the shared helper, which receives type_.
				Init_gameSelectCommon(type_);
			}
			else if(type_ == TYPE_GAMEROOM2_SELE_GUEST || type_ == TYPE_GAMEROOM2_SELE_GUESTADD) {
				// Both guest-selection variants share one helper, which receives type_ so it can
				// tell them apart.
				Init_guestSelectCommon(type_);
			}
			else if(type_ == TYPE_GAMEROOM2_FINISH) {
				Init_eventCommon(type_);
				// The event BGM starts right after the shared event setup for the finish screen.
				apdat_.PlayBgm(AppData.RESSOUND_SND_BGM_EVENT1);
			}
			else if(type_ == TYPE_GAMEROOM2_FINISH_BONUS) {
				Init_guestSelectCommon(type_);
			}
			else if(type_ == TYPE_INFO_GAMELIST) {
				//各ゲームのヘルプトピックリスト作成
				ary1 = new Vector();
				
				// ary1 holds every guest with state_ 1, with no charaType_ filter, unlike the
				// activity list.
				for(int i=0; i<apdat_.guestData_.Length; i++) {
					data.GuestData gd = apdat_.guestData_[i];
					if(gd.state_ != 1) continue;
					ary1.AddElement(gd);
				}
				
				ary2 = new Vector();
				//payinfoのフラグを見る必要は無い。
				//どっちみちShowで切るから
				for(int i2=0; i2<apdat_.baseGameData_.Length; i2++) {
					data.BaseGameData bgd = apdat_.baseGameData_[i2];
					// Every base game is listed here unfiltered.
					ary2.AddElement(bgd);
				}
			}
			else if(type_ == TYPE_INFO_ITEM) {
				ary1 = new Vector();
				
				//交換可能なアイテムのみにする
				for(int i=0; i<apdat_.itemData_.Length; i++) {
					data.ItemData itd = apdat_.itemData_[i];
					// Items that pass BitUtil.Check(flag_, 4) are skipped. Of the rest, only items
					// with haveNum_ above zero are listed.
					if(BitUtil.Check(itd.flag_, 4)) continue;
					if(itd.haveNum_ > 0) ary1.AddElement(itd);
				}
				
				//ひとつもない場合は何もできません説明辞書を出して終了する
				if(ary1.Size() == 0) {
					apdat_.ExecEvent(AppData.EVENT_ITEM_NONE, null, null);
					// Nothing to show: the item-none event has been run and the form is popped;
					// Pop()'s result becomes Init2's result.
					return Pop();
				}
			}
			else if(type_ == TYPE_INFO_GAMEMACHINE_NEW) {
				// Five tabs of machines. Tabs 0 and 1 both get every machine in
				// udat_.gameMachineList_; tabs 2, 3 and 4 keep only machines whose base game
				// playHow_ is 0, 2 and 4 respectively.
				arys = new Vector[5];
				for(int i=0; i<arys.Length; i++) {
					arys[i] = new Vector();
					
					if(i == 0 || i == 1) {
						for(int i2=0; i2<udat_.gameMachineList_.Size(); i2++) {
							game.GameMachine gameMachine;
							gameMachine = (game.GameMachine)udat_.gameMachineList_.ElementAt(i2);
							arys[i].AddElement(gameMachine);
						}
					}
					else if(i == 2) {
						//対戦
						for(int i2=0; i2<udat_.gameMachineList_.Size(); i2++) {
							game.GameMachine gameMachine;
							data.BaseGameData bgd;
							
							gameMachine = (game.GameMachine)udat_.gameMachineList_.ElementAt(i2);
							bgd = gameMachine.GetBaseGameData();
							
							if(bgd.playHow_ != 0) continue;
							
							arys[i].AddElement(gameMachine);
						}
					}
					else if(i == 3) {
						//チャット
						for(int i2=0; i2<udat_.gameMachineList_.Size(); i2++) {
							game.GameMachine gameMachine;
							data.BaseGameData bgd;
							
							gameMachine = (game.GameMachine)udat_.gameMachineList_.ElementAt(i2);
							bgd = gameMachine.GetBaseGameData();
							
							if(bgd.playHow_ != 2) continue;
							
							arys[i].AddElement(gameMachine);
						}
					}
					else if(i == 4) {
						//ボス
						for(int i2=0; i2<udat_.gameMachineList_.Size(); i2++) {
							game.GameMachine gameMachine;
							data.BaseGameData bgd;
							
							gameMachine = (game.GameMachine)udat_.gameMachineList_.ElementAt(i2);
							bgd = gameMachine.GetBaseGameData();
							
							if(bgd.playHow_ != 4) continue;
							
							arys[i].AddElement(gameMachine);
						}
					}
				}
				
				//並び替え
				for(int i=0; i<arys.Length; i++) {
					Vector a = arys[i];
					
					// Sorts each tab ascending by base game id_. For position i2 the inner loop
					// walks from the end toward i2 and swaps in any smaller id it meets. Example
					// with ids 4,2,3: at i2=0, 3 is swapped in (3,2,4), then 2 (2,3,4); at i2=1
					// nothing changes, giving 2,3,4.
					for(int i2=0; i2<a.Size()-1; i2++) {
						for(int i3=a.Size()-1; i3 > i2; i3--) {
							game.GameMachine baseGameData1;
							game.GameMachine baseGameData2;
							
							baseGameData1 = (game.GameMachine)a.ElementAt(i2);
							baseGameData2 = (game.GameMachine)a.ElementAt(i3);
							
							if(baseGameData2.GetBaseGameData().id_ < baseGameData1.GetBaseGameData().id_) {
								//4,2の順ならば入れ替える
								a.SetElementAt(baseGameData2, i2);
								a.SetElementAt(baseGameData1, i3);
							}
						}
					}
				}
			}
			else if(type_ == TYPE_INFO_GAMEMACHINE_SETUP) {
				//何番目を選択するか
				ary1 = new Vector();
				// Only machines whose base game has playInfo_ 1 and playHow_ 0, 2 or 4 can be set
				// up; any other playHow_ is left out.
				for(int i=0; i<udat_.gameMachineList_.Size(); i++) {
					game.GameMachine gameMachine;
					data.BaseGameData bgd;
					
					gameMachine = (game.GameMachine)udat_.gameMachineList_.ElementAt(i);
					bgd = gameMachine.GetBaseGameData();
					
					if(bgd.playInfo_ != 1) continue;
					if(bgd.playHow_ == 0) {
						ary1.AddElement(gameMachine);
					}
					else if(bgd.playHow_ == 2) {
						ary1.AddElement(gameMachine);
					}
					else if(bgd.playHow_ == 4) {
						ary1.AddElement(gameMachine);
					}
				}
				
				//並び替え
				for(int i2=0; i2<ary1.Size()-1; i2++) {
					// The same ascending id_ sort as the tab lists above, applied to the setup
					// list.
					for(int i3=ary1.Size()-1; i3 > i2; i3--) {
						game.GameMachine baseGameData1;
						game.GameMachine baseGameData2;
						
						baseGameData1 = (game.GameMachine)ary1.ElementAt(i2);
						baseGameData2 = (game.GameMachine)ary1.ElementAt(i3);
						
						if(baseGameData2.GetBaseGameData().id_ < baseGameData1.GetBaseGameData().id_) {
							//4,2の順ならば入れ替える
							ary1.SetElementAt(baseGameData2, i2);
							ary1.SetElementAt(baseGameData1, i3);
						}
					}
				}
				
				//node指定があった場合はそれを探します
				if(gameMachine_ != null) {
					// When a machine was preselected in gameMachine_, the cursor moves to the
					// entry with the same uid_. If none matches, select_ keeps its previous value.
					for(int i2=0; i2<ary1.Size(); i2++) {
						game.GameMachine gameMachine;
						gameMachine = (game.GameMachine)ary1.ElementAt(i2);
						if(gameMachine_.uid_ == gameMachine.uid_) {
							// scrollOne is the number of rows treated as visible at once. The two
							// checks keep select_ inside the window that starts at scrollValue_.
							select_ = i2;
							
							//scrollを初期設定(nodeSelect)
							int scrollOne = 5;
							
							//scroll値がselect値より大きかったらselectと一緒にしておきます
							if(scrollValue_ > select_) {
								scrollValue_ = select_;
							}
							
							//scroll値が下に足りなかったらscrollを底上げします
							if(scrollValue_ + scrollOne <= select_) {
								// Example: select_ 7 with scrollValue_ 0 gives 0+5 <= 7, so
								// scrollValue_ becomes 7-5+1 = 3 and rows 3 to 7 are in view. With
								// scrollValue_ 9 the check above had already pulled it down to 7.
								scrollValue_ = select_ - scrollOne + 1;
							}
							//ok
							break;
						}
					}
				}
				
				//もしゲーム機がなかったらセリフ辞書を吐きましょう
				if(ary1.Size() == 0) {
					// No machine can be set up: a dialog is pushed on the form stack and this form
					// is popped.
					base.Push(MakeDialog("没有游戏机\0\0\0\0\0\0"));
					return Pop();
				}
				
				//選んだゲーム機の難易度を見に行きます
				game.GameMachine gameMachineTemp = (game.GameMachine)ary1.ElementAt(select_);
				// Reads the selected machine with ElementAt(select_), so select_ must be a valid
				// index into ary1 here even when no preselected machine was found. value1_ starts
				// at that machine's current difficulty.
				value1_ = gameMachineTemp.gameDifficult_;
				
				//一回目の解説イベント
				if(!apdat_.CheckAlreadyEvent(AppData.EVENT_INIT_GAME_SETUP)) {
					apdat_.ExecEvent(AppData.EVENT_INIT_GAME_SETUP, null, null);
				}
			}
			else if(type_ == TYPE_INFO_GAMEMACHINE_SETUP_BUNCH) {
				// The bunch setup screen starts with both the editable value and its initial value
				// at 2, so the two can be compared later to see whether anything changed.
				workI_ = new int[WORKI_SETTING_MAX];
				workI_[WORKI_SETTING_VALUE] = 2;
				workI_[WORKI_SETTING_VALUE_INIT] = 2;
			}
			else if(type_ == TYPE_INFO_SPCORNER_TOP) {
				ary1 = new Vector();
				//その後、特定専門区を表示させる
				for(int i=0; i<apdat_.spCornerData_.Length; i++) {
					data.SpCornerData scd = apdat_.spCornerData_[i];
					//教室はモーダルで出すから
					if(BitUtil.Check(scd.flag_, 2)) continue;
					// Corners that pass BitUtil.Check(flag_, 2) are skipped. Of the rest, only
					// corners with state_ 1 are listed.
					if(scd.state_ == 1) ary1.AddElement(scd);
				}
				
				if(ary1.Size() == 0) {
					base.Push(MakeDialog("没有专区\0\0\0\0\0\0\0\0"));
					// No corner to show: a dialog is pushed and this form is popped.
					return Pop();
				}
				
				//置けるかどうかの情報を持っておく
				data.SpCornerData.SetBuildable();
				// Both static calls run after the list is built and before the screen is shown.
				data.SpCornerData.SetDepartSpFloorInfo();
			}
			else if(type_ == TYPE_INFO_SPCORNER_DICTIONARY) {
				ary1 = new Vector();
				//その後、特定専門区を表示させる
				for(int i=0; i<apdat_.spCornerData_.Length; i++) {
					data.SpCornerData scd = apdat_.spCornerData_[i];
					//教室はモーダルで出すから
					if(BitUtil.Check(scd.flag_, 2)) continue;
					if(scd.state_ == 1) ary1.AddElement(scd);
				}
				
				if(ary1.Size() == 0) {
					base.Push(MakeDialog("没有专区\0\0\0\0\0\0\0\0"));
					return Pop();
				}
				
				//置けるかどうかの情報を持っておく
				data.SpCornerData.SetBuildable();
				data.SpCornerData.SetDepartSpFloorInfo();
				
				//スクロールを初期設定する
				if(spCornerData_ != null) {
					// Only when spCornerData_ is set does page_ start at that corner's position in
					// the filtered list.
					page_ = ary1.IndexOf(spCornerData_);
				}
			}
			else if(type_ == TYPE_INFO_SPCORNER_CONFIRM) {
				// value1_ is used here as an index into apdat_.spCornerData_, and ary1 always ends
				// up with exactly that one corner.
				ary1 = new Vector();
				//専門区1個だけ表示させる
				ary1.AddElement(apdat_.spCornerData_[value1_]);
				
				if(ary1.Size() == 0) {
					base.Push(MakeDialog("没有专区\0\0\0\0\0\0\0\0"));
					return Pop();
				}
				
				//置けるかどうかの情報を持っておく
				data.SpCornerData.SetBuildable();
				data.SpCornerData.SetDepartSpFloorInfo();
			}
			else if(type_ == TYPE_INFO_SPCORNER_DISCOVER) {
				ary1 = new Vector();
				//専門区1個だけ表示させる
				ary1.AddElement(spCornerData_);
				
				if(ary1.Size() == 0) {
					base.Push(MakeDialog("没有专区\0\0\0\0\0\0\0\0"));
					return Pop();
				}
				
				//置けるかどうかの情報を持っておく
				data.SpCornerData.SetBuildable();
				data.SpCornerData.SetDepartSpFloorInfo();
			}
			else if(type_ == TYPE_MANYAPPEAHUMAN) {
				ary1 = new Vector();
				//人物を出します
				ary1.AddElement(apdat_.guestData_[value1_]);
			}
			else if(type_ == TYPE_GETGUEST_CAP_FINISH) {
				//人物を出します
				ary1 = new Vector();
				// value1_ holds an appearance group id here. Guests whose appearActGroup_[0]
				// matches it are collected, and -1 in that slot marks a guest with no group.
				int appGid = value1_;
				for(int i=0; i<apdat_.guestData_.Length; i++) {
					data.GuestData gd = apdat_.guestData_[i];
					if(gd.appearActGroup_[0] == -1) continue;
					if(gd.appearActGroup_[0] == appGid) {
						ary1.AddElement(gd);
					}
				}
				
				//並び替え
				for(int i=0; i<ary1.Size()-1; i++) {
					// Sorts ascending by appearActGroup_[1], using the same nested swap as the id
					// sorts above.
					for(int i2=ary1.Size()-1; i2 > i; i2--) {
						data.GuestData gd1;
						data.GuestData gd2;
						
						gd1 = (data.GuestData)ary1.ElementAt(i);
						gd2 = (data.GuestData)ary1.ElementAt(i2);
						
						if(gd2.appearActGroup_[1] < gd1.appearActGroup_[1]) {
							//4,2の順ならば入れ替える
							ary1.SetElementAt(gd2, i);
							ary1.SetElementAt(gd1, i2);
						}
					}
				}
				
				//もしひとりもいなかったら行動パートを抜けちゃう
				if(ary1.Size() == 0) {
					// The return happens before Init_anime, so no images are built when the group
					// has no guests.
					return Pop();
				}
				
				//画像生成
				Init_anime(type_);
			}
			else if(type_ == TYPE_GETGUEST_POPULAR_BUILD) {
				//人物を出します
				ary1 = new Vector();
				// Shows only guestData_.
				ary1.Add(guestData_);
				
				//画像生成
				Init_anime(type_);
			}
			else if(type_ == TYPE_CHARA_INFO) {
				if(charaInfoChase_ == 0) {
					// Soft labels are replaced only when charaInfoChase_ is 0.
					SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
				}
				
				ary1 = new Vector();
				data.GuestData guestData;
				guestData = guestData_;
				// Walks gameFavor_ by index and uses the same index into apdat_.baseGameData_, so
				// the two arrays are read in parallel. Each entry is {game index, favor} for games
				// whose playInfo_ is 1.
				for(int i=0; i<guestData.gameFavor_.Length; i++) {
					if(apdat_.baseGameData_[i].playInfo_ != 1) continue;
					ary1.AddElement(new int[] {i, guestData.gameFavor_[i]} );
				}
				
				//並び替え
				for(int i=0; i<ary1.Size()-1; i++) {
					for(int i2=ary1.Size()-1; i2 > i; i2--) {
						int[] nums1;
						int[] nums2;
						
						nums1 = (int[])ary1.ElementAt(i);
						nums2 = (int[])ary1.ElementAt(i2);
						
						// Descending by favor: an entry with a higher favor further down is
						// swapped up. Example: favors 2,5,3 end as 5,3,2.
						if(nums2[1] > nums1[1]) {
							//4,2の順ならば入れ替える
							ary1.SetElementAt(nums2, i);
							ary1.SetElementAt(nums1, i2);
						}
					}
				}
				
				//ary2は良友を作ります
				ary2 = new Vector();
				for(int i=0; i<guestData.goodFriend_.Length; i++) {
					// Only guests with a non-zero friendship score are considered; the guest's own
					// id_ and guests whose charaType_ is neither 0 nor 1 are also skipped.
					if(guestData.goodFriend_[i] == 0) continue;
					//自分は除く
					if(i == guestData.id_) continue;
					//キャラか夢あゆだけしかだめぽ
					if(apdat_.guestData_[i].charaType_ != 0
						&& apdat_.guestData_[i].charaType_ != 1) continue;
					//点数を1000点プラスしておきましょう
					int sum = guestData.goodFriend_[i];
					if(guestData.goodFriend_appearWin_[i]) {
						// Guests with goodFriend_appearWin_ set get 1000 added to the sort key
						// only; the stored score in slot 1 stays the same. Example: score 30 with
						// the flag gives key 1030, which ranks above score 500 without it.
						sum += 1000;
					}
					
					ary2.AddElement(new int[] {i, guestData.goodFriend_[i], sum});
				}
				//並び替え
				for(int i=0; i<ary2.Size()-1; i++) {
					for(int i2=ary2.Size()-1; i2 > i; i2--) {
						int[] nums1;
						int[] nums2;
						
						nums1 = (int[])ary2.ElementAt(i);
						nums2 = (int[])ary2.ElementAt(i2);
						
						// Sorts descending by the combined key in slot 2.
						if(nums2[2] > nums1[2]) {
							//4,2の順ならば入れ替える
							ary2.SetElementAt(nums2, i);
							ary2.SetElementAt(nums1, i2);
						}
					}
				}
				
				//良友が一人もいなかったら
				//-1を入れる
				if(ary2.Size() == 0) {
					// Placeholder used when the guest has no good friends. Its -1 id is skipped by
					// the range check in the next loop, and it has only two slots, not three.
					ary2.AddElement(new int[] {-1, 0});
				}
				
				
				//genしていく
				ary3 = new Vector();
				for(int i=0; i<ary2.Size(); i++) {
					int[] nums = (int[])ary2.ElementAt(i);
					// Skips ids outside apdat_.guestData_, which includes the -1 placeholder.
					if(nums[0] < 0 || nums[0] >= apdat_.guestData_.Length) continue;
					
					data.GuestData gd = apdat_.guestData_[nums[0]];
					if(guestData.goodFriend_appearWin_[gd.id_]) {
						// ary3 keeps, in ary2's order, only the friends whose
						// goodFriend_appearWin_ flag is set.
						ary3.AddElement(gd);
					}
				}
			}
			else if(type_ == TYPE_CHARA_INFO_ITEMSELECT || type_ == TYPE_CHARA_INFO_ITEMSELECT_UFO) {
				// Both item-select variants share one helper, which receives type_.
				Init_itemSelectCommon(type_);
			}
			else if(type_ == TYPE_CHARA_INFO_FAVORGAME_LIST) {
				ary1 = new Vector();
				data.GuestData guestData;
				guestData = guestData_;
				for(int i=0; i<apdat_.baseGameData_.Length; i++) {
					data.BaseGameData bgd = apdat_.baseGameData_[i];
					// Every base game with playInfo_ 1 is listed, then ordered by guestData_'s
					// gameFavor_ for that game's id_, highest first.
					if(bgd.playInfo_ != 1) continue;
					
					ary1.AddElement(bgd);
				}
				
				//並び替える
				for(int i2=0; i2<ary1.Size()-1; i2++) {
					for(int i3=ary1.Size()-1; i3>i2; i3--) {
						
						data.BaseGameData bgd1 = (data.BaseGameData)ary1.ElementAt(i2);
						data.BaseGameData bgd2 = (data.BaseGameData)ary1.ElementAt(i3);
						
						if(guestData.gameFavor_[bgd2.id_] > guestData.gameFavor_[bgd1.id_]) {
							//4,2の順ならば入れ替える
							ary1.SetElementAt(bgd2, i2);
							ary1.SetElementAt(bgd1, i3);
						}
					}
				}
			}
			else if(type_ == TYPE_CHARA_INFO_GOODFRIEND_LIST) {
				// Good-friend list setup is delegated to the guest selection helper.
				Init_guestSelectCommon(type_);
			}
			else if(type_ == TYPE_CLERK_MANAGE) {
				// Clerk management uses the same guest selection helper, which receives type_.
				Init_guestSelectCommon(type_);
			}
			else if(type_ == TYPE_CLERK_INFO) {
				if(charaInfoChase_ == 0) {
					// Soft labels are replaced only when charaInfoChase_ is 0.
					SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
				}
				
				ary2 = new Vector();
				for(int i=0; i<game.UserData.UNIFORM_NAME.Length; i++) {
					//開放されていればリストに
					if(BitUtil.Check(udat_.uniformFlag_, 1 << i)) {
						// Uniform i is listed when udat_.uniformFlag_ passes BitUtil.Check with
						// mask 1 << i. Each entry is a boxed JInteger, which the loop below
						// unboxes with IntValue().
						ary2.AddElement(new java.lang.JInteger(i));
					}
				}
				
				if(type_ == TYPE_CLERK_INFO) {
					data.GuestData guestData = guestData_;
					int nowUni = guestData.uniform_;

					//最初のカーソル位置を出しておく
					value1_ = 0;
					// value1_ becomes the position within ary2 of the guest's current uniform, and
					// stays 0 when that uniform is not in the list.
					for(int i=0; i<ary2.Size(); i++) {
						int i2 = ((JInteger)ary2.ElementAt(i)).IntValue();
						if(nowUni == i2) {
							value1_ = i;
							break;
						}
					}
					
					//デフォルトは着替えるにしておきます
					if(!isConfirm_) {
						// select_ is set to 1 only when isConfirm_ is false; otherwise it keeps
						// its incoming value.
						select_ = 1;
					}
				}
				else if(type_ == TYPE_CLERK_INFO_RECRUIT) {
					//最初のカーソル位置を出しておく
					value1_ = 0;
				}
			}
			else if(type_ == TYPE_CLERK_INFO2 || type_ == TYPE_CLERK_INFO_RECRUIT) {
				// Both types share this branch. The inner type_ checks split the uniform and
				// good-friend work, which runs for TYPE_CLERK_INFO2, from the recruit list, which
				// runs for TYPE_CLERK_INFO_RECRUIT.
				data.GuestData guestData = guestData_;
				
				//コンテキストをセットしておく
				if(type_ == TYPE_CLERK_INFO2) {
					if(charaInfoChase_ == 0) {
						SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
					}
				}
				
				//制服リスト
				if(type_ == TYPE_CLERK_INFO2) {
					ary1 = new Vector();
					for(int i=0; i<game.UserData.UNIFORM_NAME.Length; i++) {
						//開放されていればリストに
						if(BitUtil.Check(udat_.uniformFlag_, 1 << i)) {
							// Here the uniform index is added as a plain int and read back with an
							// (int) cast below, so ary1 must not be mixed with JInteger entries.
							ary1.AddElement(i);
						}
					}

					int nowUni = guestData.uniform_;

					//最初のカーソル位置を出しておく
					value1_ = 0;
					// Same cursor search as above: the position of the current uniform within
					// ary1, or 0 when it is not found.
					for(int i=0; i<ary1.Size(); i++) {
						int i2 = (int)ary1.ElementAt(i);
						if(nowUni == i2) {
							value1_ = i;
							break;
						}
					}
					
					//デフォルトは着替えるにしておきます
					if(!isConfirm_) {
						select_ = 1;
					}
				}
				else if(type_ == TYPE_CLERK_INFO_RECRUIT) {
					value1_ = 0;
					// The clerks not hired yet are the ones to choose from.
					ary1 = new Vector();
					for(int i=0; i<apdat_.guestData_.Length; i++) {
						// Recruit candidates are guests with charaType_ 1 whose state_ is not 1.
						if(apdat_.guestData_[i].charaType_ == 1 && apdat_.guestData_[i].state_ != 1) {
							ary1.AddElement(apdat_.guestData_[i]);
						}
					}
					if(ary1.Size() == 0) {
						// No candidate: the form is popped and Pop()'s result is returned.
						return Pop();
					}
				}
				
				//良友リスト
				if(type_ == TYPE_CLERK_INFO2) {
					// Builds the good-friend lists with the same rules as the character info
					// screen: {id, score, score plus 1000 when the appearWin flag is set}, sorted
					// descending by the last value.
					ary2 = new Vector();
					for(int i=0; i<guestData.goodFriend_.Length; i++) {
						if(guestData.goodFriend_[i] == 0) continue;
						//自分は除く
						if(i == guestData.id_) continue;
						//キャラか夢あゆだけしかだめぽ
						if(apdat_.guestData_[i].charaType_ != 0
							&& apdat_.guestData_[i].charaType_ != 1) continue;
						//点数を1000点プラスしておきましょう
						int sum = guestData.goodFriend_[i];
						if(guestData.goodFriend_appearWin_[i]) {
							sum += 1000;
						}
						
						ary2.AddElement(new int[] {i, guestData.goodFriend_[i], sum});
					}
					
					//並び替え
					for(int i=0; i<ary2.Size()-1; i++) {
						for(int i2=ary2.Size()-1; i2 > i; i2--) {
							int[] nums1;
							int[] nums2;
							
							nums1 = (int[])ary2.ElementAt(i);
							nums2 = (int[])ary2.ElementAt(i2);
							
							if(nums2[2] > nums1[2]) {
								//4,2の順ならば入れ替える
								ary2.SetElementAt(nums2, i);
								ary2.SetElementAt(nums1, i2);
							}
						}
					}
					
					//良友が一人もいなかったら
					//-1を入れる
					if(ary2.Size() == 0) {
						// Two-slot placeholder when there are no good friends; the range check
						// below skips its -1 id.
						ary2.AddElement(new int[] {-1, 0});
					}
					
					//genしていく
					ary3 = new Vector();
					for(int i=0; i<ary2.Size(); i++) {
						int[] nums = (int[])ary2.ElementAt(i);
						if(nums[0] < 0 || nums[0] >= apdat_.guestData_.Length) continue;
						
						data.GuestData gd = apdat_.guestData_[nums[0]];
						if(guestData.goodFriend_appearWin_[gd.id_]) {
							// ary3 keeps, in ary2's order, only friends whose appearWin flag is
							// set.
							ary3.AddElement(gd);
						}
					}
				}
				else if(type_ == TYPE_CLERK_INFO_RECRUIT) {
					value1_ = 0;
				}
			}
			else if(type_ == TYPE_TENANT_INFO_NEWVER) {
				//パラメータはまず更新しておく
				//もしゲーム機が無い場合(セリフ辞書情報表示など)はやっちゃだめぽ
				if(gameMachine_ != null) {
					// Machine parameters are refreshed first so that everything read below
					// reflects current values. The null check lets this screen open without a
					// machine.
					gameMachine_.UpdateParam();
				}
				
				//ゲーム機基礎情報
				ary1 = new Vector();
				if(gameMachine_ != null) {
					game.GameMachine gm = gameMachine_;
					for(int i=0; i<apdat_.spCornerData_.Length; i++) {
						data.SpCornerData scd = apdat_.spCornerData_[i];
						// ary1 gets every special corner for which SpCornerData.ChSpCornerData
						// returns true for this machine. It stays empty when there is no machine.
						if(data.SpCornerData.ChSpCornerData(scd, gm)) {
							ary1.AddElement(scd);
						}
					}
				}
				
				//ファンのリスト
				ary2 = new Vector();
				// value1_ stays -1 only when there is no machine; otherwise it becomes the
				// generation picked below.
				value1_ = -1;
				if(gameMachine_ != null) {
					data.BaseGameData bgd = gameMachine_.GetBaseGameData();
					
					//全世代のうち、同じ世代のふぁん
					int maxValue = 0;
					int maxGen = 0;
					for(int i=0; i<apdat_.generationData_.Length; i++) {
						//0から10
						int popular = bgd.GetGenerationPopular(i);
						// Strict greater-than, so the first generation with the highest value wins
						// a tie. If no value is above 0, maxGen stays 0.
						if(popular > maxValue) {
							maxValue = popular;
							maxGen = i;
						}
					}
					value1_ = maxGen;
					for(int i=0; i<apdat_.guestData_.Length; i++) {
						data.GuestData gd = apdat_.guestData_[i];
						if(gd.state_ != 1) continue;
						if(gd.charaType_ != 0) continue;
						if(gd.generation_ != maxGen) continue;
						// ary2 lists active type-0 guests of that generation.
						ary2.AddElement(gd);
					}
				}
				
				//いっぱい情報が機械でいろいろあります
				//機械が無い場合は置き換えが必要
				game.GameMachine gameMachine = gameMachine_;
				data.BaseGameData baseGameData = null;
				data.GameData gameData = null;
				if(gameMachine != null) {
					baseGameData = gameMachine.GetBaseGameData();
				}
				else {
					// Without a machine, the base game and game data come from the form's own
					// baseGameData_ and gameData_ fields.
					baseGameData = baseGameData_;
				}
				if(gameMachine != null) {
					gameData = gameMachine.GetGameData();
				}
				else {
					gameData = gameData_;
				}
				
				//ゲーム選択バーの合計4つの文章情報
				ary3 = new Vector();
				// Entries 0 to 2 are always present. Extra entries start at 3 and are added when
				// there are more than five corners: (count-1)/5 of them. Example: 12 corners give
				// 11/5 = 2 extra entries (3 and 4); 6 corners give 1; 5 give none.
				ary3.AddElement(new java.lang.JInteger(0));
				ary3.AddElement(new java.lang.JInteger(1));
				ary3.AddElement(new java.lang.JInteger(2));
				if(ary1.Size() > 5) {
					int max = (ary1.Size()-1) / 5;
					for(int i=0; i<max; i++) {
						ary3.AddElement(new java.lang.JInteger(3 + i));
					}
				}
				
				//サイズを合わせる処理
				SetGenerationGuestAry();
				
				//開発, コンテキスト, 検知のテキストマンを
				//設定しなおす 2007/08/08
				//開発している場合
				if(gameData.IsDevelopGameData()) {
					// gameData is dereferenced here, so either the machine or gameData_ must
					// supply it. Developing a game takes precedence over the isConfirm_ labels.
					SetSoftLabel(AppData.softLabels_[AppData.SOFT_RECYCLE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
					//改良説明
					if(!apdat_.CheckAlreadyEvent(AppData.EVENT_INIT_WIN_DEVELGAMEMACHINE)) {
						apdat_.ExecEvent(AppData.EVENT_INIT_WIN_DEVELGAMEMACHINE, null, null);
					}
				}
				//もし、コンテキストだったら差し替え
				else if(isConfirm_) {
					SetSoftLabel(AppData.softLabels_[AppData.SOFT_SPCORNER], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
				}
			}
			else if(type_ == TYPE_TENANT_INFO_ITEMSELECT || type_ == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
				// Item selection for a tenant, in both its plain and UFO variants, goes through
				// the shared helper.
				Init_itemSelectCommon(type_);
			}
			else if(type_ == TYPE_TENANT_ITEM_ANIME) {
				//画像生成
				Init_eventCommon(type_);
			}
			else if(type_ == TYPE_TENANT_SETUP_CHANGE) {
				// gameMachine_ is dereferenced without a check, so this screen needs a machine.
				// Current and initial setting both start at its difficulty, so a change can be
				// detected later.
				game.GameMachine gameMachine = gameMachine_;
				workI_ = new int[WORKI_SETTING_MAX];
				workI_[WORKI_SETTING_VALUE] = gameMachine.gameDifficult_;
				workI_[WORKI_SETTING_VALUE_INIT] = gameMachine.gameDifficult_;

				ary1 = new Vector();
				//その後、特定人物を表示させる
				for(int i=0; i<apdat_.guestData_.Length; i++) {
					data.GuestData gd = apdat_.guestData_[i];
					if(gd.state_ != 1) continue;
					if(gd.charaType_ != 0) continue;
					// Same active type-0 filter and in-place random swap pass as the game room
					// activity list, but here ary1 is not cut down to a size limit.
					ary1.AddElement(gd);
				}
				
				for(int i=0; i<ary1.Size(); i++) {
					data.GuestData tgd;
					tgd = (data.GuestData)ary1.ElementAt(i);
					
					int ri = game.GameUtil.Random(ary1.Size());
					if(ri == i) continue;
					
					ary1.SetElementAt(ary1.ElementAt(ri), i);
					ary1.SetElementAt(tgd, ri);
				}
			}
			else if(type_ == TYPE_SHOPPING_TOP) {
				// The tutorial event id is offset by the current rank: rank 2 gives 164. Each
				// rank's event runs only once, and the UFO game's name is passed as its first
				// argument.
				int tagNum = 162 + udat_.nowRank_;
				string gameName = data.BaseGameData.gameData_ufo.name_;
				if(!apdat_.CheckAlreadyEvent(tagNum)) {
					apdat_.ExecEvent(tagNum, gameName, null);
				}
			}
			else if(type_ == TYPE_SHOPPING_ITEMSELECT) {
				ary1 = new Vector();
				
				//商品券リストの場合
				if(value1_ == 0) {
					// value1_ chooses the list: 0 takes the shop list from
					// ItemData.GetShopItemList, 1 takes owned items that do not pass
					// BitUtil.Check(flag_, 4). Any other value leaves ary1 empty.
					Vector itemList = data.ItemData.GetShopItemList();
					foreach(data.ItemData itd in itemList) {
						ary1.Add(itd);
					}
				}
				//消耗品リスト
				else if(value1_ == 1) {
					//交換可能リストから消耗品のみ抜粋
					for(int i=0; i<apdat_.itemData_.Length; i++) {
						data.ItemData itd = apdat_.itemData_[i];
						if(BitUtil.Check(itd.flag_, 4)) continue;
						if(itd.haveNum_ > 0) ary1.AddElement(itd);
					}
				}
				
				//ひとつもない場合は何もできません説明辞書を出して終了する
				if(ary1.Size() == 0) {
					// The event that runs for an empty list depends on the mode; the form is
					// popped in every empty case, even when value1_ is neither 0 nor 1.
					if(value1_ == 0) {
						apdat_.ExecEvent(AppData.EVENT_SHOP_NONE, null, null);
					}
					else if(value1_ == 1) {
						apdat_.ExecEvent(AppData.EVENT_ITEM_NONE, null, null);
					}
					return Pop();
				}
				
				//説明文設定
				SetHelpMsgInit(value1_);
			}
			else if(type_ == TYPE_SHOPPING_ITEMSELECT2) {
				// The second shopping step always starts with value2_ at 1.
				value2_ = 1;
			}
			else if(type_ == TYPE_NEWGAME) {
				// A 2 by 4 int work array for the new-game screen, built with JTool.MakeArray.
				workI2_ = JTool.MakeArray<int[][]>(new int[] {2, 4});
				
				ary1 = new Vector();
				for(int i=0; i<data.GuestData.INIT_SELECT_FACEDATA.Length; i++) {
					ary1.Add(data.GuestData.INIT_SELECT_FACEDATA[i]);
				}
				
				ary2 = new Vector();
				data.GuestData heroData = data.GuestData.GetHeroData(0);
				int heroBChaIndex = 0;
				for(int i=0; i<apdat_.actChara_.Length; i++) {
					data.ActChara ac = apdat_.actChara_[i];
					//しかるべきキャラ、もしくは全員
					if(ac.state_ == 1 || kairo.common.cfg.Config.DEBUG_NEWGAME_BATTLECHARA) {
						ary2.Add(ac);
						//主人公が使ってたキャラ
						if(ac.id_ == heroData.tmUseChara_) {
							// Records where the hero's tmUseChara_ ends up in ary2, so the cursor
							// can start on it; it stays 0 when that character is not listed.
							heroBChaIndex = ary2.Size() - 1;
						}
					}
				}
				
				//workを使ってみる
				workI_ = new int[WORKI_NEWGAME_MAX];
				workI_[WORKI_NEWGAME_FACEINDEX] = 0;
				// The face cursor starts at 0 and the battle-character cursor at the hero's
				// character.
				workI_[WORKI_NEWGAME_BCHARAINDEX] = heroBChaIndex;
			}
			else if(type_ == TYPE_BEFRIEND_ACTIVITY) {
				ary1 = new Vector();
				//その後、特定人物を表示させる
				if(type_ == TYPE_BEFRIEND_ACTIVITY) {
					// value1_ and value2_ are both indexes into apdat_.guestData_; the pair is
					// shown and animated.
					ary1.AddElement(apdat_.guestData_[value1_]);
					ary1.AddElement(apdat_.guestData_[value2_]);
					
					//画像生成
					Init_anime(type_);

					//摩擦発生
					ary2 = new Vector();

					//作ったほうがいいリスト
					data.GuestData guestData1 = apdat_.guestData_[value1_];
					data.GuestData guestData2 = apdat_.guestData_[value2_];
					
					if(guestData1.gender_ != guestData2.gender_) {
						// Each friction entry is {kind, amount}. A zero-filled two-slot array
						// stands for kind 0 (the genders differ) with amount 0.
						ary2.AddElement(new int[2]);
					}
					int genDiff = JMath.Abs(guestData1.generation_ - guestData2.generation_);
					if(genDiff > 0) {
						// Kind 1 carries the absolute generation gap. Example: generations 3 and 1
						// give {1, 2}.
						ary2.AddElement(new int[] {1, genDiff});
					}
					//ゲームとチャットが混ざった
					if((guestData1.charaType_==0
						&& guestData2.charaType_==1)
						|| guestData1.charaType_==1
						&& guestData2.charaType_==0) {

						// && binds tighter than ||, so this matches either order of one type-0 and
						// one type-1 guest and adds kind 2.
						ary2.AddElement(new int[] {2, 0});
					}
				}
			}
			else if(type_ == TYPE_BEFRIEND5 || type_ == TYPE_BEFRIEND10) {
				ary1 = new Vector();
				data.GuestData gd = guestData_;
				for(int i=0; i<gd.goodFriend_appearWin_.Length; i++) {
					if(gd.goodFriend_appearWin_[i]) {
						// Lists, in guest index order, every guest for whom guestData_ has the
						// appearWin flag set.
						ary1.AddElement(apdat_.guestData_[i]);
					}
				}
			}
			else if(type_ == TYPE_GENERATION_BONUSUP) {
				ary1 = new Vector();
				//その後、特定人物を表示させる
				int targetValue = value1_;
				for(int i=0; i<apdat_.guestData_.Length; i++) {
					data.GuestData gd = apdat_.guestData_[i];
					if(gd.state_ != 1) continue;
					if(gd.charaType_ != 0) continue;
					if(gd.generation_ != targetValue) continue;
					// value1_ holds a target generation here. Active type-0 guests of that
					// generation are listed.
					ary1.AddElement(gd);
				}
				//もしひとりもいなかったら行動パートを抜けちゃう
				if(ary1.Size() == 0) {
					// No such guest: the form is popped and Pop()'s result is returned.
					return Pop();
				}
				
			}
			else if(type_ == TYPE_GENERATION_ALLINFO) {
				ary2 = new Vector();
				value1_ = -1;
				//全世代のうち、同じ世代のふぁん
				int maxValue = 0;
				int maxGen = 0;
				for(int i=0; i<apdat_.generationData_.Length; i++) {
					//0から10
					int popular = game.UserData.storePopularData_[2+i];
					if(popular > maxValue) {
						maxValue = popular;
						maxGen = i;
					}
				}
				
				value1_ = maxGen;
				for(int i=0; i<apdat_.guestData_.Length; i++) {
					data.GuestData gd = apdat_.guestData_[i];
					if(gd.state_ != 1) continue;
					if(gd.charaType_ != 0) continue;
					if(gd.generation_ != maxGen) continue;
					ary2.AddElement(gd);
				}
			}
			else if(type_ == TYPE_REPORT) {
			}
			
			// Reached by every branch that did not pop the form, including TYPE_REPORT and any
			// type_ the chain does not list.
			return true;
		}
	}
}
