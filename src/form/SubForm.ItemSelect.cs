/*
 * Runs the item-selection and game-selection screens of SubForm, with the behaviour chosen by a
 * type code. Each frame, the Update methods read keys and soft labels. They move the shared cursor
 * state (select_, scrollValue_, page_, oldSelect_) and act on confirm or back, usually by writing
 * a choice into game data and calling Pop. The Draw method renders the same ary1 list from that
 * same state, so it must see the list and cursor that the last update left. In the development
 * item list, a select_ value of 9999 marks the separate confirm button rather than a list row.
 * Init_gameSelectCommon fills ary1 with eligible games before Update_gameSelectCommon uses it, and
 * closes the screen at once if none qualify.
 */
using kairo.unity.ui;
using java.util;
using kairo.unity.form;
using kairo.unity.util;
using main;
using data;
using kairo.unity;
using System;
using kairo.unity.surface;
using kairo.common.cfg;
using game;
using kairo.common;

namespace form {
	public partial class SubForm : MyFormBase {
		/** リザルト */
		public int result_;
		/// <summary>
		/// ソフトラベルの値配列
		/// </summary>
		private static readonly int[][] softLabels_;
		/// <summary>
		/// SC_WINDOW_BLACK
		/// </summary>
		public static readonly int SC_WINDOW_BLACK;
		/// <summary>
		/// SC_WINDOW_SELECT
		/// </summary>
		public static readonly int SC_WINDOW_SELECT;
		/// <summary>
		/// SC_WINDOW_GRAY
		/// </summary>
		public static readonly int SC_WINDOW_GRAY;

		public void Update_itemSelectCommon(int type) {
			// For the UFO tenant list, the left soft label shows the auto-stock label only while
			// the selected item allows auto-stock changes; SetSoftLabel is called only when the
			// text actually differs.
			if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
				ItemData d = (ItemData)ary1.ElementAt(select_);
				string s = d.IsAutoStockChangeAble() ? main.AppData.softLabels_[AppData.SOFT_AUTOSTOCK] : main.AppData.softLabels_[AppData.SOFT_NONE];
				if (!GetLeftSoftLabel().Equals(s)) {
					SetSoftLabel(s, GetRightSoftLabel(), null, null);
				}

			}
			int len0 = ary1.Size();
			// A select_ of 9999 means the confirm button is focused: up moves focus to the last
			// row, down to the first row.
			if (select_ == 9999) {
				if (canvas_.CheckKeyRepeat(canvas_.B_UP)) {
					// up key
					select_ = len0 - 1;
				}
				if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)) {
					// down key
					select_ = 0;
				}
			} else {
				// The arrow keys wrap within the list and never produce 9999; for example, with
				// four rows, up from row 0 gives (0 - 1 + 4) % 4 = 3.
				if (canvas_.CheckKeyRepeat(canvas_.B_UP)) {
					// up key
					select_ = (select_ - 1 + len0) % len0;
				}
				if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)) {
					// down key
					select_ = (select_ + 1) % len0;
				}
			}
			if (select_ != 9999) {
				// Keeps the selected row inside a window of visible rows (4 for development, 5
				// otherwise); with size 5, scroll 0 and select 7, scrollValue_ becomes 3, showing
				// rows 3 to 7.
				int size = 5;
				if (type == TYPE_DEVEL_NV_SELE_ITEM) {
					size = 4;
				}
				if (scrollValue_ > select_) {
					scrollValue_ = select_;
				}
				if (scrollValue_ + size <= select_) {
					scrollValue_ = select_ - size + 1;
				}

			}
			// Left and right cycle the page: two pages normally, three in the development list.
			int len1 = 2;
			if (type == TYPE_DEVEL_NV_SELE_ITEM) {
				len1 = 3;
			}
			if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)) {
				// left key
				page_ = (page_ - 1 + len1) % len1;
			}
			if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)) {
				// right key
				page_ = (page_ + 1) % len1;
			}
			// The popular-guest list is rebuilt only when the selection changed since the previous
			// frame, which is why oldSelect_ is updated after this check.
			if (select_ != 9999 && type == TYPE_DEVEL_NV_SELE_ITEM) {
				if (oldSelect_ != select_) {
					Update_popularGuestList(select_, ary2);
				}
			}
			oldSelect_ = select_;
			if (type == TYPE_DEVEL_NV_SELE_ITEM) {
				UpdateDevelRoadItem();
			}
			// The back and decide soft labels are read before the branch; further down, either of
			// them closes the screen, except for the undo case in development.
			bool off = apdat_.IsPushSoftLabel(AppData.SOFT_MODORU);
			bool off2 = apdat_.IsPushSoftLabel(AppData.SOFT_KETTEI);
			if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))) {
				/* 決定 */
				ItemData item = null;
				// item stays null when select_ is past the end of the list, as it is when 9999 is
				// selected.
				if (select_ < ary1.Size()) {
					item = (ItemData)ary1.ElementAt(select_);
				}
				if (type == TYPE_CHARA_INFO_ITEMSELECT) {
					/* キャラクス･道具所持 */
					Pop();
					return;
				}
				if (type == TYPE_CHARA_INFO_ITEMSELECT_UFO) {
					/* キャラクス･道具所持 */
					Pop();
					return;
				}
				// Opens the item animation screen with this screen's machine, game and chosen
				// item, then pops this selector.
				if (type == TYPE_TENANT_INFO_ITEMSELECT) {
					/* テナントイベント･アニメ */
					SubForm subForm = new SubForm(TYPE_TENANT_ITEM_ANIME);
					subForm.gameMachine_ = gameMachine_;
					subForm.baseGameData_ = baseGameData_;
					subForm.itemData_ = item;
					Push(subForm);
					Pop();
					return;
				}
				if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
					/* テナントイベント･道具所持 */
					if (gameMachine_ != null) {
						// The previous UFO prize is read before SetUfoItem replaces it, so the id
						// comparison below sees the old and new prizes; yearPrize_ is zeroed only
						// when the prize actually changed.
						ItemData item2 = apdat_.itemData_[gameMachine_.GetUfoItem()];
						/* 好みアイテムを設定 */
						gameMachine_.SetUfoItem(item.id_);

						gameMachine_.UpdateParam();
						// The event text joins the machine's game name and the new item name with
						// a tab.
						apdat_.ExecEvent(AppData.EVENT_UFOITEM_CHANGE, gameMachine_.GetGameData().name_ + "\t" + item.name_, null);
						/* ジャックポットが取り出されていた時はリセット */
						if (item2.id_ != item.id_) {
							gameMachine_.yearPrize_ = 0;
						}
					}
					Pop();
					return;
				}
				if (type == TYPE_DEVEL_NV_SELE_ITEM) {
					/* ゲーム開発 */
					if (select_ == 9999) {
						// 開発実行
						GameData d = udat_.GetGameDevelGameData();
						BaseGameData b = d.GetBaseGameData();
						// 開発費用
						int cost = udat_.GetDevelItemCost();
						// 手持ち資金
						int money = b.GetDataParam(0);
						// 空欄以外かつ点数が足りない場合
						if (cost > money) {
							apdat_.ExecEvent(AppData.EVENT_GAMEDEVEL_CAPACITY_OVER, null, null);
							return;
						}
						Pop();
						return;
					}
					// Only items the player holds (haveNum_ above zero) are added to the
					// development item list and the road list.
					if (item.haveNum_ > 0) {
						Add_develItem(null, item);
						Add_DevelRoadItem(item);
					}
				}
			} else if (off || off2) {
				if (type == TYPE_DEVEL_NV_SELE_ITEM) {
					// Back in development with more than one road item removes one road item and
					// one development item and keeps the screen open; decide, or back with one
					// item left, closes it.
					if (off && udat_.develRoadItemList.Size() > 1) {
						RemoveDevelRoadItem();
						Remove_develItem();
						return;
					}
				}
				Pop();
				return;
			} else if (apdat_.IsPushSoftLabel(AppData.SOFT_AUTOSTOCK)) {
				ItemData item = (ItemData)ary1.ElementAt(select_);
				// The auto-stock flag is toggled only for items that allow it; the method returns
				// either way.
				if (item.IsAutoStockChangeAble()) {
					item.isAutoStock_ = !item.isAutoStock_;
				}
				return;
			}
		}

		public void Draw_itemSelectCommon(Graphics g, int type) {
			// wh and yoffset both start at 13, and development adds 21, giving 34. The list box
			// then spans y 57 to 201 in development (74 - 17 to 57 + 110 + 34) and y 68 to 191
			// otherwise.
			int linePitch = 3;
			/* ウィンドウ */
			int wh = linePitch * 5 - 2;
			int yoffset = linePitch * 5 - 2;
			string title = string.Empty;
			if (type == TYPE_CHARA_INFO_ITEMSELECT) {
				title = "道具的变更" + "\0\0";
			} else if (type == TYPE_CHARA_INFO_ITEMSELECT_UFO) {
				title = "抓取游戏奖品取得列表" + '\0';
			} else if (type == TYPE_TENANT_INFO_ITEMSELECT) {
				title = "道具的使用" + "\0\0";
			} else if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
				title = "选择奖品 " + '\0' + (page_ + 1) + "/" + 2;
			} else if (type == TYPE_DEVEL_NV_SELE_ITEM) {
				title = "选择道具" + "\0\0\0";
			}
			int adjustY = 0;
			if (type == TYPE_DEVEL_NV_SELE_ITEM) {
				adjustY = 21;
			}
			yoffset += adjustY;
			apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + yoffset, 0, title);
			apdat_.DrawBox(g, 17, 74 - yoffset / 2, 219, 74 - yoffset / 2 + 110 + yoffset);
			// Only the UFO tenant list has two pages, so only it draws arrows on the title bar.
			if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
				Draw_titleBarArrow(g, 220, DEF_WSIZE_H1 + yoffset);
			}
			int SX = 0;
			int y = 0;
			/* wk */
			int x = 0;
			/* wk */
			int wx = 0;
			/* wk */
			int wy = 0;
			/* wk */
			y = 70 - yoffset / 2;
			g.SetColor(SC_WINDOW_BLACK);
			// The column headers depend on the type; the UFO tenant headers also change between
			// page 0 and page 1.
			if (type == TYPE_CHARA_INFO_ITEMSELECT || type == TYPE_TENANT_INFO_ITEMSELECT) {
				g.DrawString("名称", 30, y);
				g.DrawString("所持", 220 - 35, y);
			} else if (type == TYPE_CHARA_INFO_ITEMSELECT_UFO) {
				g.DrawString("名称", 30, y);
				g.DrawString("获得", 220 - 41, y);
			} else if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
				g.DrawString("名称", 30, y);
				if (page_ == 0) {
					g.DrawString(BaseGameData.PARAM_NAME[3], 178, y);
					g.DrawString("所持", 220 - 92, y);
				} else {
					g.DrawString(BaseGameData.PARAM_NAME[1], 126, y);
					g.DrawString("价格", 220 - 36, y);
				}
			} else if (type == TYPE_DEVEL_NV_SELE_ITEM) {
				GameData d = udat_.GetGameDevelGameData();
				BaseGameData b = d.GetBaseGameData();
				GuestData g0 = udat_.GetGameDevelDeveloperData();
				SX = 27;
				// The development header has three columns at SX, SX + 120 and SX + 156. Column 0
				// shows the developer icon, then the total cost and the money, with the cost in
				// number image 14 when it exceeds the money and in image 11 otherwise.
				for (int i = 0; i < 3; i++) {
					y = 70 - yoffset / 2;
					if (i == 0) {
						x = SX;
					} else if (i == 1) {
						x = SX + 120;
					} else if (i == 2) {
						x = SX + 120 + 36;
					}
					if (i == 0) {
						Draw_icon(g, x, y - 2, 24, g0.id_);
						// --------------
						// 開発にかかる費用
						// --------------
						// 手持ち資金
						int money = b.GetDataParam(0);

						// ジャンル費用
						int cost = udat_.GetDevelItemCost();
						// 足りていれば11
						// 足りなければ14
						int imgIndex = cost <= money ? 11 : 14;
						int WX = 20;
						int imgNum = 11;
						int[] wb = apdat_.resCom_.seb[imgNum].GetSprite(0, 0);
						// W adds the cost's GetFig count times the glyph width wb[4], the 2 + 7 +
						// 2 pixels around the separator sprite, and the money's count. The money
						// is drawn right-aligned at x + WX + W, so it ends just past the
						// separator.
						int W = main.AppData.GetFig(cost) * wb[4] + 2 + 7 + 2 + main.AppData.GetFig(money) * wb[4];
						apdat_.DrawNumImageComma(g, imgIndex, cost, x + WX, y + 1, 0, 0, 1);
						apdat_.DrawSeb(g, x + WX + main.AppData.GetFig(cost) * wb[4] + 2, y + 1, apdat_.resCom_.seb[47], apdat_.resCom_.img[85], 5);
						apdat_.DrawNumImageComma(g, imgNum, money, x + WX + W, y + 1, 0, 0, MyFormBase.WINDOW_TOP_RIGHT);
					} else if (i == 1) {
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString("所持", x, y);
					} else if (i == 2) {
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(BaseGameData.DATA_NAME[0], x, y);
					}
				}
			}
			SX = 30;
			y = 97 - yoffset / 2;
			// Rows start at scrollValue_ and at most five are drawn, 22 pixels apart; for example,
			// pos 2 is drawn at 97 - yoffset / 2 + 44 + 1.
			for (int j = scrollValue_; j < ary1.Size(); j++) {
				int pos = j - scrollValue_;
				if (pos >= 5) {
					break;
				}
				ItemData item = (ItemData)ary1.ElementAt(j);
				x = SX;
				y = 97 - yoffset / 2 + pos * (19 + linePitch) + linePitch / 2;
				if (j == select_) {
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(x - 7, y - 2 - linePitch / 2, 191, 16 + linePitch);
				}
				TouchOption op = TouchOption.Create().Margin(20, 20, 10, 10);
				if (type == TYPE_CHARA_INFO_ITEMSELECT_UFO) {
				} else {
					// Every type except the guest UFO prize list gets touch flag 16.
					op.Flag(16);
				}
				// The touch layer is 10 when the whole list fits in five rows and 11 when it
				// scrolls. The touch id is 0x00020000 ORed with the row index, matching the 9999
				// id used for the confirm button.
				int touchPos = ary1.Size() <= 5 ? 10 : 11;
				surface.GameView.AddTouch(g, touchPos, x - 7, y - 2 - linePitch / 2, 191, 16 + linePitch, 0x00020000 | j, op);
				if (type != TYPE_CHARA_INFO_ITEMSELECT_UFO) {
					item.Draw_icon(g, x, y - 2, 0);
				}
				if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
					if (item.IsAutoStockChangeAble()) {
						// 自動補充
						apdat_.DrawSeb(g, x - 1, y - 6, apdat_.resCom_.seb[97], apdat_.resCom_.img[381], item.isAutoStock_ ? 0 : 1);
					}
				} else if (type == TYPE_DEVEL_NV_SELE_ITEM) {
					if (IsDevelItemCombGood(item)) {
						// 相性よし
						apdat_.DrawSeb(g, x - 1, y - 3, apdat_.resCom_.seb[98], apdat_.resCom_.img[382], frame_ % 16 / 4);
					}
				}
				// UFO tenant rows are always black; the other types grey out items with a haveNum_
				// of zero or less.
				if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
					g.SetColor(SC_WINDOW_BLACK);
				} else if (item.haveNum_ > 0) {
					g.SetColor(SC_WINDOW_BLACK);
				} else {
					g.SetColor(SC_WINDOW_GRAY);
				}
				if (type == TYPE_CHARA_INFO_ITEMSELECT || type == TYPE_TENANT_INFO_ITEMSELECT) {
					g.DrawString(item.name_, x + 20, y);
					if (page_ == 0) {
						apdat_.DrawNumImage(g, 11, item.haveNum_, 220 - 10, y + 1, 0, MyFormBase.WINDOW_TOP_RIGHT);
					} else {
						apdat_.DrawNumImage(g, 11, item.haveNum_, 220 - 10, y + 1, 0, MyFormBase.WINDOW_TOP_RIGHT);
					}
				} else if (type == TYPE_CHARA_INFO_ITEMSELECT_UFO) {
					GuestData gd = guestData_;
					// ufoGetItem_ is indexed by item id. Items not yet won show only a
					// placeholder, without the icon that was skipped for this type above.
					if (gd.ufoGetItem_[item.id_]) {
						/* 取得済み */
						item.Draw_icon(g, x, y - 2, 0);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(item.name_, x + 20, y);
						g.DrawImage(apdat_.resCom_.img[128 + 20], x + 100 + 49, y + 2);
					} else {
						/* 未取得 */
						g.SetColor(SC_WINDOW_GRAY);
						g.DrawString("？？？？", x, y);
					}
				} else if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
					g.DrawString(item.name_, x + 20, y);
					if (page_ == 0) {
						// On page 0 the held count turns to image 14 at zero or below, and
						// ufoParam_[1] is shown as money. On page 1 ufoParam_[0] is shown, then
						// the price, or a not-for-sale label when rankShop_ is -1.
						int imgIndex = item.haveNum_ <= 0 ? 14 : 11;
						apdat_.DrawNumImage(g, imgIndex, item.haveNum_, x + 128 - 10, y + 1, 0, MyFormBase.WINDOW_TOP_RIGHT);
						int m = item.ufoParam_[1];
						apdat_.Draw_plusMoney(g, 220 - 10, y + 1, m, 9, MyFormBase.WINDOW_TOP_RIGHT);
					} else {
						int p = item.ufoParam_[0];
						apdat_.Draw_plusValue(g, x + 125, y + 1, p, 11, MyFormBase.WINDOW_TOP_RIGHT);
						if (item.rankShop_ == -1) {
							/* 非売品 */
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString("非卖品", 220 - 10, y, MyFormBase.WINDOW_TOP_RIGHT);
						} else {
							apdat_.Draw_money(g, 220 - 10, y + 1, item.GetPrice(0), 9, MyFormBase.WINDOW_TOP_RIGHT);
						}
					}
				} else if (type == TYPE_DEVEL_NV_SELE_ITEM) {
					g.DrawString(item.name_, x + 20, y);
					// 現在開発中
					GameData d = udat_.GetGameDevelGameData();
					BaseGameData b = d.GetBaseGameData();
					// 所持個数
					int num = item.haveNum_;
					apdat_.DrawNumImage(g, 11, num, 165, y + 1, 0, MyFormBase.WINDOW_TOP_RIGHT);
					// 手持ち金額
					int now = b.GetDataParam(0);
					int imgNum = 11;
					// An item's genre cost is drawn in image 14 when adding it to the current
					// total would exceed the money.
					if (udat_.GetDevelItemCost() + item.develGenreCost_ > now) {
						imgNum = 14;
					}
					apdat_.DrawNumImage(g, imgNum, item.develGenreCost_, 220 - 10, y + 1, 0, MyFormBase.WINDOW_TOP_RIGHT);
				}
				if (j == select_) {
					apdat_.resCom_.seb[21].Draw(g, x - 9, y + 8, apdat_.resCom_.img, -1);
				}
			}
			if (type == TYPE_DEVEL_NV_SELE_ITEM) {
				y = 187 + wh / 2;
				DrawDevelRoadItem(g, y);
			}
			// The scrollbar is given the last index (size - 1) and five visible rows.
			apdat_.DrawVerticalScroll2(g, 221, 85 - yoffset / 2, 4, 110 + yoffset, scrollValue_, ary1.Size() - 1, 5);
			y = 201 + yoffset / 2;
			if (type_ == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
				/* UFO キャッチャー */
				if (gameMachine_ != null) {
					ItemData d = (ItemData)ary1.ElementAt(select_);
					Font f = g.GetFont(null);
					string s1 = "奖品GET" + '\0';
					string s2 = string.Empty;
					string s3 = string.Empty;
					int icon = 19;
					int lv = 0;
					// The first value of ufoItemGetParam_ picks the bottom line's stat label, icon
					// level and suffix; value 1 uses icon 18 with a points label, and the other
					// listed values use icon 19 with a guest parameter name and "UP!".
					if (d.ufoItemGetParam_[0] == 0) {
						s2 = GuestData.PARAM_NAME[2];
						s3 = "UP!";
						lv = 2;
					} else if (d.ufoItemGetParam_[0] == 1) {
						s2 = "满足点数" + "\0\0\0";
						s3 = "获得!";
						icon = 18;
						lv = 0;
					} else if (d.ufoItemGetParam_[0] == 2) {
						s2 = GuestData.PARAM_NAME[0];
						s3 = "UP!";
						lv = 0;
					} else if (d.ufoItemGetParam_[0] == 3) {
						s2 = GuestData.PARAM_NAME[1];
						s3 = "UP!";
						lv = 1;
					} else if (d.ufoItemGetParam_[0] == 4) {
						s2 = GuestData.PARAM_NAME[3];
						s3 = "UP!";
						lv = 3;
					}
					int prize = d.ufoItemGetParam_[1];
					int move = d.ufoItemGetParam_[2];
					// The total width of the text, icon and gaps is used to centre the line on x =
					// 120; for example, a width of 100 starts it at x = 70.
					int w = f.StringWidth(s1) + 2 + 16 + 2 + f.StringWidth(s2) + f.StringWidth(s3);
					x = 120 - w / 2;
					y = 201 + yoffset / 2;
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(s1, x, y);
					x += f.StringWidth(s1) + 2;
					Draw_icon(g, x, y - 2, icon, lv);
					x += 18;
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString2("<co=0064FF>" + s2 + "</co>", x, y);
					x += f.StringWidth(s2);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(s3, x, y);
				}
			} else if (type == TYPE_CHARA_INFO_ITEMSELECT_UFO) {
				// The guest's UFO parameters are shown as a count (ary[0]) followed by a per-play
				// money value (ary[1]).
				int[] ary = guestData_.GetUfoGetParam();
				x = 31;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("获得", x, y);
				g.DrawString2("<co=0065FF>" + ary[0] + "</co>" + "种", x + 30, y);
				x = 102;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("1次游戏费用" + '\0', x, y);
				apdat_.Draw_plusMoney(g, x + 106, y + 1, ary[1], 9, MyFormBase.WINDOW_TOP_RIGHT);
			} else if (type == TYPE_DEVEL_NV_SELE_ITEM) {
				string s1 = "决定";
				y = 201 + yoffset / 2;
				x = 120;
				int w = g.GetFont(null).StringWidth(s1) + 12;
				// The confirm button is highlighted, and gets the cursor sprite, only while
				// select_ is 9999; its touch id 0x00020000 | 9999 uses the same value.
				if (select_ == 9999) {
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(x - (w + 8) / 2, y - 2, w + 8, 16);
				}
				TouchOption op = TouchOption.Create();
				op.Flag(16 | 256);
				op.Margin(20, 20, 10, 10);
				surface.GameView.AddTouch(g, 10, x - (w + 8) / 2, y - 2, w + 8, 16, 0x00020000 | 9999, op);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(s1, x, y, MyFormBase.WINDOW_TOP_MIDDLE);
				if (select_ == 9999) {
					apdat_.resCom_.seb[21].Draw(g, x - (w + 8) / 2 - 9, y + 8, apdat_.resCom_.img, -1);
				}
			} else {
				// All other types show the explanation of the selected item at the bottom.
				ItemData item = (ItemData)ary1.ElementAt(select_);
				item.Draw_winBtmExplain(g, 120, y, MyFormBase.WINDOW_TOP_MIDDLE);
			}
		}

		public void Init_gameSelectCommon(int type) {
			/* 配列1 */
			ary1 = new java.util.Vector();
			// Only these three type codes fill the list; any other type leaves ary1 empty, so the
			// check below closes the screen.
			switch (type) {
			case 44:
			case TYPE_DEVEL_NV_SELE_GAME:
			case TYPE_GAMEROOM2_SELE_GAME:
				/* ゲーム選択 */
				for (int i = 0; i < udat_.gameDataList_.Size(); i++) {
					GameData g0 = (GameData)udat_.gameDataList_.ElementAt(i);
					BaseGameData b = g0.GetBaseGameData();
					// The development game list skips games with a nonzero setInfo_, the game
					// currently under development, and any game whose state_ is not 1; only
					// playHow_ values 0, 2 and 4 are kept.
					if (type == TYPE_DEVEL_NV_SELE_GAME && g0.setInfo_ != 0) {
						continue;
					}
					//自社ゲームは除外
					if (GameData.Get_develGameData() != null && GameData.Get_develGameData().uid_ == g0.uid_) {
						continue;
					}
					// 除外
					if (b.state_ != 1) {
						continue;
					}
					if (0 == b.playHow_) {
						ary1.AddElement(g0);
					} else if (2 == b.playHow_) {
						ary1.AddElement(g0);
					} else if (4 == b.playHow_) {
						ary1.AddElement(g0);
					}
				}
				break;
			}
			// An empty list fires the no-game event and pops this screen at once.
			if (ary1.Size() == 0) {
				Log.Info("■SubForm.java init_gameSelectCommon() ｹﾞｰﾑを所持していません", null);
				apdat_.ExecEvent(AppData.EVENT_GAMEROOM_NONE_GAME, null, null);
				Pop();
				return;
			}
		}

		public void Update_gameSelectCommon(int type) {
			/* 割り込み */
			if (subForm_ != null) {
				// A child form that closed with result 0 triggers the development list refresh;
				// subForm_ is cleared so the result is handled only once.
				if (subForm_.result_ == 0) {
					// 開発に移行
					UpdateDevelList();
				}
				subForm_ = null;
			}
			int len = ary1.Size();
			if (canvas_.CheckKeyRepeat(canvas_.B_UP)) {
				/* ↑ */
				select_ = (select_ - 1 + len) % len;
			}
			if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)) {
				/* ↓ */
				select_ = (select_ + 1) % len;
			}
			// Same five-row scroll window as the item list: the selection pulls scrollValue_ so
			// that it stays visible.
			int size = 5;
			if (scrollValue_ > select_) {
				scrollValue_ = select_;
			}
			if (scrollValue_ + size <= select_) {
				scrollValue_ = select_ - size + 1;
			}
			// Only the vacation capture selector has pages, two of them.
			if (type == TYPE_VACATION_P2_CAP_SELE_GAME) {
				int len1 = 2;
				if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)) {
					/* ← */
					page_ = (page_ - 1 + len1) % len1;
				}
				if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)) {
					/* → */
					page_ = (page_ + 1) % len1;
				}
			}
			if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))) {
				/* 決定 */
				GameData g = (GameData)ary1.ElementAt(select_);
				BaseGameData b = g.GetBaseGameData();
				// Each type writes the chosen game's uid into its own udat_ slot and then closes;
				// development also rebuilds the game's development item list first.
				if (type == TYPE_VACATION_P2_CAP_SELE_GAME) {
					/* アニメ再生 */
					udat_.activityCapData_[1] = g.uid_;
					Pop();
					return;
				}
				if (type == TYPE_GAMEROOM2_SELE_GAME) {
					/* ゲームセンター2(ゲーム選択) */
					udat_.grData_[0] = g.uid_;
					Pop();
					return;
				}
				if (type == TYPE_DEVEL_NV_SELE_GAME) {
					/* ゲーム開発(ゲーム選択) */
					udat_.develParam_[1] = g.uid_;
					BaseGameData.Update_gameDevelItemList(g);
					// 道具決定はなし
					Pop();
					return;
				}
			} else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
				Pop();
				return;
			} else if (apdat_.IsPushSoftLabel(AppData.SOFT_INFO)) {
				GameData g = (GameData)ary1.ElementAt(select_);
				BaseGameData b = g.GetBaseGameData();
				// The info label opens the new-version info screen in confirm mode only when bit
				// 16 of the game's flag_ is not set.
				if (!BitUtil.Check(b.flag_, 16)) {
					SubForm subForm = new SubForm(TYPE_TENANT_INFO_NEWVER);
					subForm.gameData_ = g;
					subForm.baseGameData_ = b;
					subForm.isConfirm_ = true;
					Push(subForm);
				}
				return;
			}
		}
	}
}
