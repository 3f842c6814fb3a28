/*
 * Builds, updates and draws scrollable selection lists of games, base game data and guests, shown
 * five rows at a time. The Init methods refill the shared ary1 vector for a list type and call Pop
 * when it ends up empty, so Update and Draw can assume at least one entry. Update moves select_
 * with wrap-around, keeps scrollValue_ so select_ stays within the five visible rows, and cycles
 * page_. The Draw methods then read ary1, select_, scrollValue_ and page_ to place headers, rows,
 * touch areas and footers, choosing columns by comparing type with the TYPE_ constants.
 */
using kairo.unity.ui;
using main;
using data;
using surface;
using kairo.unity.util;
using java.util;
using kairo.unity.surface;
using kairo.unity;
using kairo.common.cfg;
using java.lang;

namespace form
{
    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// Casts each ary1 entry to GameData, and page_ picks which columns each type shows.
        /// Vertical positions derive from mar = 3 and add = 3 * 5 - 2 = 13, with add / 2 = 6 by
        /// integer division, so the box spans y 68 to 191 and the first row sits at y 92.
        /// </summary>
        public void Draw_gameSelectCommon(Graphics g, int type)
        {
            int mar = 3;
            int add = mar * 5 - 2;
            // stateParam decides whether the title bar arrows are drawn; only the VACATION type
            // keeps it true, and its title shows page_ + 1 out of 2, so page_ 0 reads 1/2.
            bool stateParam = true;
            string wordStr = string.Empty;
            if (type == TYPE_VACATION_P2_CAP_SELE_GAME)
            {
                wordStr = "选择游戏机 \0" + (page_ + 1) + "/2";
            }
            else if (type == TYPE_DEVEL_NV_SELE_GAME)
            {
                wordStr = "要开发的游戏机\0";
                stateParam = false;
            }
            else if (type == TYPE_GAMEROOM2_SELE_GAME)
            {
                wordStr = "选择要使用的游戏机\0\0\0\0";
                stateParam = false;
            }

            // The window grows by add (13) over DEF_WSIZE_H1, and the box, header, rows, scroll
            // bar and footer below are each shifted by add / 2 to match.
            apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + add, 0, wordStr);

            //外枠描画
            apdat_.DrawBox(g, 17, 74 - add / 2, 219, 74 - add / 2 + 110 + add);

            if (stateParam)
            {
                Draw_titleBarArrow(g, 220, DEF_WSIZE_H1 + add);
            }

            int basex = 0;
            int basey = 0;
            int x = 0;
            int y = 0;

            // Header baseline is 70 - 6 = 64; header columns use fixed x values independent of the
            // rows.
            basey = 70 - add / 2;
            g.SetColor(SC_WINDOW_BLACK);
            if (type == TYPE_VACATION_P2_CAP_SELE_GAME)
            {
                if (page_ == 0)
                {
                    g.DrawString("游戏名\0", 30, basey);
                    x = 185;
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("费用", x, basey);
                }
                else if (page_ == 1)
                {
                    x = 56;
                    // On parameter pages each header is an icon with the PARAM_NAME text 18 pixels
                    // to its right, at x 56, 114 and 169.
                    Draw_icon(g, x, basey - 2, 18, 6);
                    g.DrawString(BaseGameData.PARAM_NAME[0], x + 18, basey);

                    x = 114;
                    Draw_icon(g, x, basey - 2, 18, 5);
                    g.DrawString(BaseGameData.PARAM_NAME[1], x + 18, basey);

                    x = 169;
                    Draw_icon(g, x, basey - 2, 18, 4);
                    g.DrawString(BaseGameData.PARAM_NAME[2], x + 18, basey);
                }
            }
            else if (type == TYPE_DEVEL_NV_SELE_GAME)
            {
                if (page_ == 0)
                {
                    g.DrawString("类别\0\0\0", 30, basey);
                    x = 152;
                    g.DrawString("开发点数\0\0\0", x, basey);
                }
                else if (page_ == 1)
                {
                    g.DrawString("游戏名\0", 30, basey);
                    x = 91;
                    g.DrawString("容量", x, basey);
                    x = 152;
                    g.DrawString("开发点数\0\0\0", x, basey);
                }
                else if (page_ == 2)
                {
                    x = 56;
                    Draw_icon(g, x, basey - 2, 18, 6);
                    g.DrawString(BaseGameData.PARAM_NAME[0], x + 18, basey);

                    x = 114;
                    Draw_icon(g, x, basey - 2, 18, 5);
                    g.DrawString(BaseGameData.PARAM_NAME[1], x + 18, basey);

                    x = 169;
                    Draw_icon(g, x, basey - 2, 18, 4);
                    g.DrawString(BaseGameData.PARAM_NAME[2], x + 18, basey);
                }
            }
            else if (type == TYPE_GAMEROOM2_SELE_GAME)
            {
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString("游戏名\0", 30, basey);
                x = 160;
                g.DrawString("开发点数\0\0\0", x, basey);
            }

            basex = 30;
            basey = 97 - add / 2;
            // Draws at most five rows starting at scrollValue_; ix is the screen slot, so with
            // scrollValue_ 3 and eight entries, items 3 to 7 land in slots 0 to 4.
            for (int i = scrollValue_; i < ary1.Size(); i++)
            {
                int ix = i - scrollValue_;
                if (ix >= 5) break;

                GameData gameData = (GameData)ary1.ElementAt(i);
                BaseGameData baseGameData = gameData.GetBaseGameData();

                x = basex;
                // Rows are 19 + mar = 22 pixels apart, offset by mar / 2 = 1: slot 0 gets y = 91 +
                // 0 + 1 = 92 and slot 4 gets y = 91 + 88 + 1 = 180.
                y = basey + (ix * (19 + mar)) + mar / 2;

                if (i == select_)
                {
                    g.SetColor(SC_WINDOW_SELECT);
                    // The highlight starts 7 pixels left of the row and 3 above y, 191 wide and 19
                    // high, the same rectangle registered as the touch area below.
                    g.FillRect(x - 7, y - 2 - mar / 2, 191, 16 + mar);
                }

                TouchOption option = TouchOption.Create().Margin(20, 20, 10, 10);
                option.Flag(16);
                // Passes 10 when every entry fits in five rows and 11 when the list scrolls; the
                // id 131072 | i keeps the entry index in the low bits, so index 4 gives 131076.
                int sel = ary1.Size() <= 5 ? 10 : 11;
                GameView.AddTouch(g, sel, x - 7, y - 2 - mar / 2, 191, 16 + mar, 131072 | i, option);

                if (i == select_)
                {
                    apdat_.resCom_.seb[21].Draw(g, x - 9, y + 8, apdat_.resCom_.img, -1);
                }

                // An entry whose base data has state_ 0 shows a placeholder instead of
                // gameData.name_ on pages that fall to the else branch below.
                bool buyFrag = true;
                if (baseGameData.state_ == 0)
                {
                    buyFrag = false;
                }

                Draw_icon(g, x, y - 2, 6, baseGameData.icon_);

                g.SetColor(SC_WINDOW_BLACK);
                // The parameter page of these types (page 2 in development, page 1 in the others)
                // shows only numbers, so no name is drawn.
                if ((page_ == 2 && type == TYPE_DEVEL_NV_SELE_GAME) || (page_ == 1 && (type == TYPE_VACATION_P2_CAP_SELE_GAME || type == TYPE_GAMEROOM2_SELE_GAME)))
                {
                }
                else if ((page_ == 0) && (type == TYPE_DEVEL_NV_SELE_GAME))
                {
                    // DEVEL page 0 shows the base game's name_ with no state_ check.
                    g.DrawString(baseGameData.name_, x + 20, y);
                }
                else
                {
                    if (buyFrag)
                        g.DrawString(gameData.name_, x + 20, y);
                    else
                        g.DrawString("？？？？", x + 20, y);
                }

                // x is still basex (30) here, so x + 64 and x + 122 put the first two parameter
                // columns at 94 and 152, with the third fixed at 210.
                if (type == TYPE_VACATION_P2_CAP_SELE_GAME)
                {
                    if (page_ == 0)
                    {
                        apdat_.Draw_money(g, x + 181, y + 1, gameData.GetActivityJoinCost(), 11);
                    }
                    else if (page_ == 1)
                    {
                        apdat_.DrawNumImage(g, 11, gameData.GetParam(0), x + 64, y + 1, 0, 4);
                        apdat_.DrawNumImage(g, 11, gameData.GetParam(1), x + 122, y + 1, 0, 4);
                        apdat_.DrawNumImage(g, 11, gameData.GetParam(2), 210, y + 1, 0, 4);
                    }
                }
                else if (type == TYPE_DEVEL_NV_SELE_GAME)
                {
                    if (page_ == 0)
                    {
                        apdat_.DrawNumImage(g, 11, baseGameData.GetDataParam(0), 195, y + 1, 0, 4);
                    }
                    else if (page_ == 1)
                    {
                        x = 127;
                        // On DEVEL page 1 x is reset to 127, so the item count against capacity
                        // starts at 127 - 25 = 102.
                        int devel2 = gameData.GetDevelItemNum();
                        int develLimit = gameData.GetDevelCapacity();
                        apdat_.Draw_divValue(g, x - 25, y, devel2, develLimit, 11, 2);
                        apdat_.DrawNumImage(g, 11, baseGameData.GetDataParam(0), 195, y + 1, 0, 4);
                    }
                    else if (page_ == 2)
                    {
                        apdat_.DrawNumImage(g, 11, baseGameData.GetParam(0), x + 64, y + 1, 0, 4);
                        apdat_.DrawNumImage(g, 11, baseGameData.GetParam(1), x + 122, y + 1, 0, 4);
                        apdat_.DrawNumImage(g, 11, baseGameData.GetParam(2), 210, y + 1, 0, 4);
                    }
                }
                else if (type == TYPE_GAMEROOM2_SELE_GAME)
                {
                    apdat_.DrawNumImage(g, 11, baseGameData.GetDataParam(0), 205, y + 1, 0, 4);
                }
            }

            // The scroll bar gets scrollValue_, the last index ary1.Size() - 1 and five visible
            // rows; its top is 85 - 6 = 79 and its height 110 + 13 = 123.
            apdat_.DrawVerticalScroll2(g, 221, 85 - add / 2, 4, 110 + add, scrollValue_, ary1.Size() - 1, 5);

            // Footer baseline is 201 + 6 = 207.
            basey = 201 + add / 2;
            if (type == TYPE_DEVEL_NV_SELE_GAME)
            {
                g.SetColor(SC_WINDOW_BLACK);
                string text = string.Empty;
                if (type == TYPE_DEVEL_NV_SELE_GAME)
                {
                    text = "请选择类别\0\0\0\0\0\0\0\0";
                }

                g.DrawString(text, 120, basey, 2);
            }
            else if (type == TYPE_VACATION_P2_CAP_SELE_GAME)
            {
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString("选择要使用的游戏机\0\0\0\0", 120, basey, 2);
            }
            else if (type == TYPE_GAMEROOM2_SELE_GAME)
            {
                // The GAMEROOM2 footer describes the selected entry, so it reads ary1 at select_
                // rather than a visible row.
                GameData gameData = (GameData)ary1.ElementAt(select_);
                BaseGameData baseGameData = gameData.GetBaseGameData();
                Font font = g.GetFont(null);

                basex = 24;
                for (int i = 0; i < 2; i++)
                {
                    // Two footer columns 109 pixels apart: x 24 for the category and x 133 for the
                    // total.
                    x = basex + 109 * i;
                    y = basey;

                    if (i == 0)
                    {
                        string wordStr1 = "类别:\0\0\0";
                        string wordStr2 = baseGameData.name_;

                        // The name is measured against a 72-pixel width with 12 and 10 as size
                        // arguments, and the returned size is applied to the name only.
                        int fontSize = AppData.GetLimitFontSize(g, wordStr2, 72, 12, 10);

                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString2(wordStr1, x, y);

                        MyFormBase.PushFontSize(g, fontSize);
                        // The name starts after the label's width in the current font and drops by
                        // (12 - fontSize) / 2, so size 10 shifts it 1 pixel; PushFontSize must be
                        // paired with BackFontSize so later text returns to the previous size.
                        g.DrawString2("<co=0064FF>" + wordStr2 + "</co>", x + font.StringWidth(wordStr1), y + (12 - fontSize) / 2);
                        MyFormBase.BackFontSize(g);
                    }
                    else
                    {
                        // Sums gameFavor_ at this game's id_ over guests whose state_ is 1; two
                        // such guests at 30 and 45 show 75.
                        int sumVal = 0;
                        for (int j = 0; j < apdat_.guestData_.Length; j++)
                        {
                            GuestData guestData = apdat_.guestData_[j];
                            if (guestData.state_ != 1) continue;

                            sumVal += guestData.gameFavor_[baseGameData.id_];
                        }

                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString("偏好合计:", x, basey);
                        apdat_.DrawNumImageComma(g, 11, sumVal, x + 48 + 40, y + 1, 0, 0, 4);
                    }
                }
            }
        }

        /** 基本ｹﾞｰﾑ機選択一覧処理初期化 */
        public void Init_baseGameSelectCommon(int type)
        {
            // Rebuilds ary1 on each call so entries of an earlier list do not carry over.
            ary1 = new java.util.Vector();

            // Only the DEVEL type adds entries here, taking BaseGameData with both state_ and
            // playInfo_ equal to 1; for other types ary1 is still empty at the size check.
            if (type == TYPE_DEVEL_NV_SELE_GAME)
            {
                //製作可能一覧
                for (int i = 0; i < apdat_.baseGameData_.Length; i++)
                {
                    BaseGameData data = apdat_.baseGameData_[i];
                    if (data.state_ != 1) continue;
                    if (data.playInfo_ != 1) continue;

                    ary1.AddElement(data);
                }
            }

            // An empty list ends the form through Pop and returns.
            if (ary1.Size() == 0)
            {
                //ゲーム機を所持していないので処理終了
                Log.Info("■SubForm.java init_baseGameSelectCommon() ｹﾞｰﾑを所持していません", null);
                Pop();
                return;
            }
        }

        /** 基本ｹﾞｰﾑ機選択一覧処理更新 */
        public void Update_baseGameSelectCommon(int type)
        {
            if (subForm_ != null)
            {
                subForm_ = null;
            }

            // Init pops on an empty list, so max is at least 1; select_ wraps, so with max 8
            // pressing up at 0 gives (0 - 1 + 8) % 8 = 7.
            int max = ary1.Size();

            if (canvas_.CheckKeyRepeat(canvas_.B_UP))
            {
                select_ = (select_ - 1 + max) % max;
            }
            if (canvas_.CheckKeyRepeat(canvas_.B_DOWN))
            {
                select_ = (select_ + 1) % max;
            }

            int cnt = 5;

            // Keeps select_ inside the five visible rows: above the window it becomes the first
            // row, past it the last, so select_ 7 with scrollValue_ 0 gives scrollValue_ 7 - 5 + 1
            // = 3.
            if (scrollValue_ > select_)
            {
                scrollValue_ = select_;
            }

            if (scrollValue_ + cnt <= select_)
            {
                scrollValue_ = select_ - cnt + 1;
            }

            // page_ cycles over two pages with left and right, wrapping from 0 to 1 and back.
            int pmax = 2;

            if (canvas_.CheckKeyRepeat(canvas_.B_LEFT))
            {
                page_ = (page_ - 1 + pmax) % pmax;
            }
            if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT))
            {
                page_ = (page_ + 1) % pmax;
            }

            // B, or key 6 when Config.DEBUG_CMD is set, closes the form only for the DEVEL and
            // FAVORGAME_LIST types; the back soft label is checked only when neither key fired.
            if (canvas_.CheckKeyPulse(canvas_.B_B) || (Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))
			{
                BaseGameData baseGameData = (BaseGameData)ary1.ElementAt(select_);

                if (type == TYPE_DEVEL_NV_SELE_GAME ||
                    type == TYPE_CHARA_INFO_FAVORGAME_LIST)
                {
                    Pop();
                    return;
                }
            }
            else
            {
                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
                {
                    Pop();
                    return;
                }
            }
        }

        /** 基本ｹﾞｰﾑ機選択一覧処理描画 */
        public void Draw_baseGameSelectCommon(Graphics g, int type)
        {
            // Uses the same geometry as Draw_gameSelectCommon (add 13, rows 22 pixels apart from y
            // 92), but ary1 holds BaseGameData and there is a single page.
            int mar = 3;
            int add = mar * 5 - 2;

            string text = string.Empty;
            if (type == TYPE_CHARA_INFO_FAVORGAME_LIST)
            {
                text = "收藏夹列表\0\0\0";
            }
            apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + add, 0, text);

            //外枠描画
            apdat_.DrawBox(g, 17, 74 - add / 2, 219, 74 - add / 2 + 110 + add);

            int basex = 0;
            int basey = 0;
            int x = 0;
            int y = 0;

            basey = 70 - add / 2;
            g.SetColor(SC_WINDOW_BLACK);

            if (type == TYPE_CHARA_INFO_FAVORGAME_LIST)
            {
                //ゲスト情報
                GuestData guestData = guestData_;
                g.SetColor(SC_WINDOW_BLACK);
                string heading = guestData.name_ + "最喜欢的类型\0\0\0\0\0";
                // The heading is centred on x 120 as one block of an 18-pixel icon plus text: with
                // text 100 wide, w is 118, the icon starts at 61 and the text at 79.
                int w = 18 + g.GetFont(null).StringWidth(heading);
                Draw_icon(g, (120 - w / 2), basey - 2, 24, guestData.id_);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(heading, 120 - w / 2 + 18, basey);

            }

            basex = 30;
            basey = 97 - add / 2;
            for (int i = scrollValue_; i < ary1.Size(); i++)
            {
                int ix = i - scrollValue_;
                if (ix >= 5) break;

                BaseGameData baseGameData = (BaseGameData)ary1.ElementAt(i);

                x = basex;
                y = basey + (ix * (19 + mar)) + mar / 2;

                // The FAVORGAME_LIST type draws no highlight bar, though the cursor sprite below
                // still marks select_.
                if (type != TYPE_CHARA_INFO_FAVORGAME_LIST && i == select_)
				{
				    g.SetColor(SC_WINDOW_SELECT);
				    g.FillRect(x - 7, y - 2 - mar / 2, 191, 16 + mar / 2);
				}

				TouchOption option = TouchOption.Create().Margin(20, 20, 10, 10);
				int sel = ary1.Size() <= 5 ? 10 : 11;
				GameView.AddTouch(g, sel, x - 7, y - 2 - mar / 2, 191, 16 + mar, 131072 | i, option);

				if (i == select_)
				{
				    apdat_.resCom_.seb[21].Draw(g, x - 9, y + 8, apdat_.resCom_.img, -1);//カーソル明滅
				}

                Draw_icon(g, x, y - 2, 6, baseGameData.icon_);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(baseGameData.name_, x + 20, y);

                if (type == TYPE_CHARA_INFO_FAVORGAME_LIST)
                {
                    GuestData guestData = guestData_;
                    // The value column is the guest's gameFavor_ entry indexed by the base game's
                    // id_.
                    apdat_.DrawNumImage(g, 11, guestData.gameFavor_[baseGameData.id_], 210, y + 1, 0, 4);
                }
            }

            apdat_.DrawVerticalScroll2(g, 221, 85 - add / 2, 4, 110 + add, scrollValue_, ary1.Size() - 1, 5);

            basey = 201 + add / 2;
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString("越高在高分挑战越获得高分!\0\0\0\0\0\0\0", 120, basey, 2);
        }

        /** ｹﾞｽﾄ選択一覧処理初期化 */
        public void Init_guestSelectCommon(int type)
        {
            // Depending on type, ary1 holds GuestData objects or, for the SELE_G and SELE_GUEST
            // types, JInteger guest ids, so readers must cast to match the type.
            ary1 = new java.util.Vector();

            // These types list guests with charaType_ 0 and state_ 1, in guestData_ order.
            if (type == TYPE_VACATION_P2_CAP_SELE_GADD || type == TYPE_INFO_GUESTLIST)
            {
                for (int i = 0; i < apdat_.guestData_.Length; i++)
                {
                    GuestData guest = apdat_.guestData_[i];
                    if (guest.charaType_ != 0) continue;

                    if (guest.state_ == 1)
                    {
                        ary1.AddElement(guest);
                    }
                }
            }
            else if (type == TYPE_GAMEROOM2_SELE_GUESTADD)
            {
                // Two passes put all active charaType_ 0 guests first, then active charaType_ 1
                // guests.
                for (int i = 0; i < apdat_.guestData_.Length; i++)
                {
                    GuestData guest = apdat_.guestData_[i];
                    if (guest.charaType_ != 0) continue;

                    if (guest.state_ == 1)
                    {
                        ary1.AddElement(guest);
                    }
                }

                for (int i = 0; i < apdat_.guestData_.Length; i++)
                {
                    GuestData guest = apdat_.guestData_[i];
                    if (guest.charaType_ != 1) continue;

                    if (guest.state_ == 1)
                    {
                        ary1.AddElement(guest);
                    }
                }
            }
            else if (type == TYPE_ASSO_CHALLENGE_SELE_G)
            {
                // hscGuestAry_ holds indexes into apdat_.guestData_; each is added with no state_
                // check.
                for (int i = 0; i < udat_.hscGuestAry_.Length; i++)
                {
                    GuestData guest = apdat_.guestData_[udat_.hscGuestAry_[i]];
                    ary1.AddElement(guest);
                }
            }
            else if (type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_GAMEROOM2_SELE_GUEST)
            {
                // Stores guest ids rather than objects, so the ids -1 and -2 appended below can
                // share the list.
                for (int i = 0; i < udat_.activityCapList_.Size(); i++)
                {
                    GuestData guest = (GuestData)udat_.activityCapList_.ElementAt(i);
                    ary1.AddElement(new JInteger(guest.id_));
                }
            }
            else if (type == TYPE_VACATION_P2_CAP_FINISH_BONUS)
            {
                for (int i = 0; i < udat_.activityCapList_.Size(); i++)
                {
                    GuestData guest = (GuestData)udat_.activityCapList_.ElementAt(i);
                    ary1.AddElement(guest);
                }
            }
            else if (type_ == TYPE_CHARA_INFO_GOODFRIEND_LIST)
            {
                GuestData cmpGuestData = guestData_;
                for (int i = 0; i < apdat_.guestData_.Length; i++)
                {
                    GuestData guest = apdat_.guestData_[i];
                    // Active guests of charaType_ 0 or 1, leaving out the guest in guestData_.
                    if ((guest.charaType_ != 0 && guest.charaType_ != 1) || guest.id_ == cmpGuestData.id_) continue;

                    if (guest.state_ == 1)
                    {
                        ary1.AddElement(guest);
                    }
                }
            }
            else if (type == TYPE_CLERK_MANAGE ||
                type == TYPE_DEVEL_NV_SELE_DEVELOPER)
            {
                // These two types take only active guests with charaType_ 1.
                for (int i = 0; i < apdat_.guestData_.Length; i++)
                {
                    GuestData guest = apdat_.guestData_[i];
                    if (guest.state_ != 1) continue;

                    if (guest.charaType_ == 1)
                    {
                        ary1.AddElement(guest);
                    }
                }
            }
            else if (type == TYPE_GAMEROOM2_FINISH_BONUS)
            {
                for (int i = 0; i < udat_.activityCapList_.Size(); i++)
                {
                    GuestData guest = (GuestData)udat_.activityCapList_.ElementAt(i);
                    ary1.AddElement(guest);
                }
            }

            // Adjusts the list just built: SELE_G and SELE_GUEST append -1 and -2 after the ids,
            // while the SELE_GADD and SELE_GUESTADD types drop guests already in activityCapList_,
            // which relies on RemoveElement matching the same GuestData objects.
            if (type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_GAMEROOM2_SELE_GUEST)
            {
                ary1.AddElement(new JInteger(-1));
                ary1.AddElement(new JInteger(-2));
            }
            else if (type == TYPE_VACATION_P2_CAP_SELE_GADD || type == TYPE_GAMEROOM2_SELE_GUESTADD)
            {
                for (int i = 0; i < udat_.activityCapList_.Size(); i++)
                {
                    GuestData guest = (GuestData)udat_.activityCapList_.ElementAt(i);
                    ary1.RemoveElement(guest);
                }
            }
            else if (type == TYPE_TM_P3_CHARASELECT)
            {
                java.util.Vector frontList = new java.util.Vector();
                java.util.Vector entryList = new java.util.Vector();

                // Active guests that tmData_ accepts and for which IsTmHoliday is false are ranked
                // first; holiday guests are appended after the sort, so they follow the ranked
                // ones.
                for (int i = 0; i < apdat_.guestData_.Length; i++)
                {
                    GuestData guest = apdat_.guestData_[i];
                    if (guest.state_ != 1) continue;
                    if (!tmData_.IsEntryAble(guest)) continue;
                    if (guest.IsTmHoliday()) continue;

                    entryList.Add(guest);
                }

                for (int k = 0; k < 2; k++)
                {
                    java.util.Vector list = k != 0 ? entryList : frontList;

                    for (int i = 0; i < list.Size(); i++)
                    {
                        GuestData guest = (GuestData)list.ElementAt(i);
                        // tempPoint_ is written into the shared GuestData objects as the sort key,
                        // replacing any earlier value.
                        guest.tempPoint_ = guest.GetTmCharaEva();
                    }

                    // Exchange sort, descending by tempPoint_: slot i is compared with each later
                    // j and swapped when j scores higher, so scores 3, 9, 5 become 9, 5, 3 during
                    // the pass for i = 0.
                    for (int i = 0; i < list.Size() - 1; i++)
                    {
                        for (int j = list.Size() - 1; j > i; j--)
                        {
                            GuestData guestData1 = (GuestData)list.ElementAt(i);
                            GuestData guestData2 = (GuestData)list.ElementAt(j);

                            if ((guestData2.tempPoint_) > (guestData1.tempPoint_))
                            {
                                list.SetElementAt(guestData2, i);
                                list.SetElementAt(guestData1, j);
                            }
                        }
                    }
                }

                // Holiday guests are added in guestData_ order without sorting.
                for (int i = 0; i < apdat_.guestData_.Length; i++)
                {
                    GuestData guest = apdat_.guestData_[i];
                    if (guest.state_ != 1) continue;
                    if (!tmData_.IsEntryAble(guest)) continue;
                    if (!guest.IsTmHoliday()) continue;

                    entryList.Add(guest);
                }

                ary1 = new java.util.Vector();
                for (int i = 0; i < frontList.Size(); i++)
                {
                    ary1.Add(frontList.ElementAt(i));
                }
                for (int i = 0; i < entryList.Size(); i++)
                {
                    ary1.Add(entryList.ElementAt(i));
                }

                // With no eligible guest this event is raised, the entry-condition event still
                // follows, and the empty check at the end then pops the form.
                if (ary1.Size() == 0)
                {
                    apdat_.ExecEvent(AppData.EVENT_JOINTERM_NOTEXIST, null, null);
                }

                int entryType = tmData_.entry_type_;
                // entryValue is the first entry_value_ item, or 0 when the array is empty;
                // entry_type_ -1 raises the plain guest-select event, 0 names generations and 1
                // names a gender.
                int entryValue = tmData_.entry_value_.Length <= 0 ? 0 : tmData_.entry_value_[0];
                if (entryType == -1)
                {
                    apdat_.ExecEvent(AppData.EVENT_TM_GUESTSELECT, null, null);
                }
                else
                {
                    string entryName = string.Empty;
                    if (entryType == 0)
                    {
                        if (tmData_.entry_value_.Length == 1)
                        {
                            entryName = apdat_.generationData_[entryValue].name_;
                        }
                        else
                        {
                            entryName = string.Empty;
                            // Several generations are joined with a separator between names and
                            // none after the last, so values 2 and 5 give generation 2's name, the
                            // separator, then generation 5's name.
                            for (int i = 0; i < tmData_.entry_value_.Length; i++)
                            {
                                entryName += apdat_.generationData_[tmData_.entry_value_[i]].name_;
                                if (i != tmData_.entry_value_.Length - 1)
                                {
                                    entryName += "、";
                                }
                            }
                        }
                    }
                    else if (entryType == 1)
                    {
                        entryName = GuestData.GENDER_STR2[entryValue];
                    }

                    // EVENT_INIT_JOINTERM runs the first time with the condition name,
                    // EVENT_JOINTERM on later entries.
                    if (!apdat_.CheckAlreadyEvent(AppData.EVENT_INIT_JOINTERM))
                    {
                        apdat_.ExecEvent(AppData.EVENT_INIT_JOINTERM, entryName, null);
                    }
                    else
                    {
                        apdat_.ExecEvent(AppData.EVENT_JOINTERM, entryName, null);
                    }
                }
            }
            else if (type_ == TYPE_CHARA_INFO_GOODFRIEND_LIST)
            {
                GuestData cmpGuestData = guestData_;

                for (int i = 0; i < ary1.Size(); i++)
                {
                    GuestData guestData1 = (GuestData)ary1.ElementAt(i);
                    // The sort key is the goodFriend_ score toward each guest, plus 1000 when
                    // goodFriend_appearWin_ is set, so a flagged 5 (1005) sorts above an unflagged
                    // 900.
                    guestData1.tempPoint_ = cmpGuestData.goodFriend_[guestData1.id_];
                    if (cmpGuestData.goodFriend_appearWin_[guestData1.id_])
                    {
                        guestData1.tempPoint_ += 1000;
                    }
                }

                // The same descending exchange sort as the tmData_ list, applied to ary1 in place.
                for (int i = 0; i < ary1.Size() - 1; i++)
                {
                    for (int j = ary1.Size() - 1; j > i; j--)
                    {
                        GuestData guestData1 = (GuestData)ary1.ElementAt(i);
                        GuestData guestData2 = (GuestData)ary1.ElementAt(j);

                        if ((guestData2.tempPoint_) > (guestData1.tempPoint_))
                        {
                            ary1.SetElementAt(guestData2, i);
                            ary1.SetElementAt(guestData1, j);
                        }
                    }
                }
            }


            // An empty list logs, raises the no-guest invite event for the SELE_GADD and
            // SELE_GUESTADD types, then pops and returns.
            if (ary1.Size() == 0)
            {
                Log.Info("■SubForm.java init_gameSelectCommon() ゲストがいません", null);
                if (type == TYPE_VACATION_P2_CAP_SELE_GADD || type == TYPE_GAMEROOM2_SELE_GUESTADD)
                {
                    apdat_.ExecEvent(AppData.EVENT_INVITEGUEST_NONE, null, null);
                }

                Pop();
                return;
            }
        }
    }
}
