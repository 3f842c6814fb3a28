/*
 * Draws a shared scrollable guest-list window whose title, column headers, row contents and footer
 * all depend on the type argument and the current page_. It reads the list to show from ary1, the
 * first visible row from scrollValue_ and the cursor row from select_, and it registers one touch
 * region per visible row plus a final one through GameView.AddTouch. For two participant types
 * ary1 holds JInteger guest ids, some of them negative markers, while for every other type it
 * holds GuestData objects. The finish-bonus layout for the game room also reads a per-row int
 * array from ary2 at the same index.
 */
using data;
using game;
using java.lang;
using java.util;
using kairo.unity.surface;
using kairo.unity.ui;
using main;
using surface;
namespace form{
public partial class SubForm:MyFormBase{
/// <summary>
/// Layout is fixed around one window: a title bar, a header row, up to five list rows, a scroll bar
/// and a footer line. The type argument selects every branch. The header and rows for paged types
/// also read page_, and only the pages named in each branch draw anything. Other members drawn here
/// include guestData_, hscData_, tmData_ and udat_.
/// </summary>
public void Draw_guestSelectCommon(Graphics g,int type){
    // margin spaces the rows and shifts each text line by margin/2. dh is the extra window height
    // and comes out at 13. Each y position below subtracts dh/2, which is 6 in integer division,
    // so the contents stay centred in the taller window.
    int margin = 3;
    int dh = margin*5-2;
    
    // A type not listed here keeps the empty title. The paged titles show page_+1 over the page
    // count, so page_ is expected to run from 0 up to that count minus one.
    string title = "";
    if(type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_GAMEROOM2_SELE_GUEST){
        title ="希望参加者 "+(page_+1)+"/4";
    } else if(type == TYPE_VACATION_P2_CAP_SELE_GADD || type == TYPE_GAMEROOM2_SELE_GUESTADD){
        title = "追加参加者 \0"+(page_+1)+"/4";
    } else if(type == TYPE_VACATION_P2_CAP_FINISH_BONUS){
        title = "服务提供\0\0\0";
    } else if(type == TYPE_CHARA_INFO_GOODFRIEND_LIST){
        title = "好友列表\0\0";
    } else if(type == TYPE_CLERK_MANAGE){
        title = "店员编成 "+(page_+1)+"/2";
    } else if(type == TYPE_TM_P3_CHARASELECT){
        title = "选择出场者 \0"+(page_+1)+"/3";
    } else if(type == TYPE_ASSO_CHALLENGE_SELE_G){
        title = "成员情报\0\0";
    } else if(type == TYPE_INFO_GUESTLIST){
        title = "客人一览 "+(page_+1)+"/4";
    } else if(type == TYPE_GAMEROOM2_FINISH_BONUS){
        title = "参加者一览 "+(page_+1)+"/2";
    } else if(type == TYPE_DEVEL_NV_SELE_DEVELOPER){
        title = "选择开发者\0";
    }
    apdat_.DrawWindow(g , 220 , DEF_WSIZE_H1+dh , 0 , title);
    // With dh at 13 the list box spans y 68 to 191, which holds the five rows that start at y 92.
    apdat_.DrawBox(g , 17 , 74 - dh/2 , 219, 74 - dh/2 + 110 + dh );
    // Only the types whose titles show a page count get the title-bar arrows.
    if(type == TYPE_CLERK_MANAGE || type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_VACATION_P2_CAP_SELE_GADD || type == TYPE_GAMEROOM2_SELE_GUEST || type == TYPE_GAMEROOM2_SELE_GUESTADD
            || type == TYPE_TM_P3_CHARASELECT || type == TYPE_INFO_GUESTLIST || type == TYPE_GAMEROOM2_FINISH_BONUS){
        Draw_titleBarArrow(g, 220, DEF_WSIZE_H1+dh);
    }
    int bx = 0;
    int by = 0;
    int x=0,y=0;
    // The font is captured before any drawing so its StringWidth can centre text in the header and
    // the footer.
    Font lastFont = g.GetFont();
    
    by = 70 - dh/2;
    g.SetColor(SC_WINDOW_BLACK);
    // The association challenge header names the parameter that the current challenge game needs.
    // It draws that parameter's icon and name at x 174 so they line up with the value each row
    // draws at x+177.
    if(type == TYPE_ASSO_CHALLENGE_SELE_G){
        g.DrawString("名称",30,by);
        g.DrawString("喜好" , 137,by);
        HscData hscdat = hscData_;
        BaseGameData baseGameData = apdat_.baseGameData_[hscdat.game_];
        int n = baseGameData.GetHscNeedParamId();
        x = 174;
        Draw_icon(g, x, by-2,19, n);
        g.DrawString(GuestData.PARAM_NAME[n] , x+18,by);
    }else if(type == TYPE_VACATION_P2_CAP_FINISH_BONUS){
        // The finish-bonus header is a single centred line at x 120, built from the entry of the
        // talk-message table picked by the first activity cap value.
        g.DrawString(UserData.ACTCAPCONTENT_TALKMSG[udat_.activityCapData_[0]]+"真是辛苦了!\0\0", 120 , by , 2);
    }else if(type == TYPE_CLERK_MANAGE){
        // Clerk management has two pages. Page 0 heads the name, friend and popularity columns.
        // Page 1 heads three clerk values, which the rows draw from GetClerkData(1),
        // GetClerkData(2) and GetClerkData(0).
        if(page_ == 0){
            g.DrawString("名称",30,by);
            x = 135;y=by;
            Draw_icon(g,x-18,y , 28, 1);
            g.DrawString("朋友\0" , x,by);
            g.DrawString("人气" , 184,by);
        }else if(page_ == 1){
            g.DrawString("接客" , 65 , by);
            g.DrawString("清扫" , 120 , by);
            g.DrawString("工资" , 185 , by);
        }
    }else if(type == TYPE_TM_P3_CHARASELECT){
        g.SetColor(SC_WINDOW_BLACK);
        // These three pages match the three row layouts further down. Page 0 heads name, character
        // and strength. Page 1 heads level, parameter 0 and appearance count. Page 2 heads wins,
        // losses and win rate.
        if(page_ == 0){
            g.DrawString("名称",30,by);
            g.DrawString("战斗角色\0\0\0",117,by);
            g.DrawString("实力" , 182,by);
        }else if(page_ == 1){
            x = 67;
            g.DrawImage(apdat_.resCom_.img[38], x , by+2);
            x = 106;y=by;
            Draw_icon(g, x , y-2 , 19, 0);
            g.DrawString(GuestData.PARAM_NAME[0] , x+18,y);
            x = 171;
            g.DrawString("出场数" , x,by);
        }else if(page_ == 2){
            x = 62;
            g.DrawString("获胜数" , x,by);
            x = 117;
            g.DrawString("失败数" , x,by);
            x = 183;
            g.DrawString("胜率" , x,by);
        }
    }else if(type == TYPE_GAMEROOM2_SELE_GUEST || type == TYPE_GAMEROOM2_SELE_GUESTADD){
        // The game-room data supplies the icon of the game's base data, so the preference column
        // shows which game the per-guest favour refers to.
        GameData gameData = udat_.GetGameRoomGameData();
        BaseGameData baseGameData = gameData.GetBaseGameData();
        if(page_ == 0){
            g.DrawString("名称", 30 , by);
            x = 125;
            Draw_icon(g, x , by-2, 6, baseGameData.icon_);
            g.DrawString("喜好" , x+18,by);
            x = 175;
            Draw_icon(g, x , by-2, 18);
            g.DrawString("费用" , x+18,by);
        }else if(page_ == 1){
            g.DrawString("名称",30,by);
            g.DrawString("战斗角色\0\0\0",117,by);
            g.DrawString("实力" , 182,by);
        }else if(page_ == 2){
            g.DrawString("名称",30,by);
            x = 123;
            Draw_icon(g , x - 18 , by , 28 , 1);
            g.DrawString("朋友\0" , x,by);
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString("1次游戏费用\0" , 169 , by);
        }else if(page_ == 3){
            // The four parameter names are centred at x 71, 111, 151 and 191, 40 pixels apart.
            // This matches the row values, which step by 40 from x+53.
            bx = 71;
            for(int i=0;i<4;i++){
                x = bx+40*i;y=by;
                g.DrawString(GuestData.PARAM_NAME[i] , x , y , 2);
            }
        }
    }else if(type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_VACATION_P2_CAP_SELE_GADD){
        // The vacation headers repeat the game-room layout. The only difference is that the cost
        // column on page 0 has no icon and sits at x 164 rather than 175.
        GameData gameData = udat_.GetVacanceGameData();
        BaseGameData baseGameData = gameData.GetBaseGameData();
        if(page_ == 0){
            g.DrawString("名称", 30 , by);
            x = 125;
            Draw_icon(g, x , by-2, 6, baseGameData.icon_);
            g.DrawString("喜好" , x +18,by);
            x = 164;
            g.DrawString("费用" , x+18,by);
        }else if(page_ == 1){
            g.DrawString("名称",30,by);
            g.DrawString("战斗角色\0\0\0",117,by);
            g.DrawString("实力" , 182,by);
        }else if(page_ == 2){
            g.DrawString("名称",30,by);
            x = 123;
            Draw_icon(g , x - 18 , by , 28 , 1);
            g.DrawString("朋友\0" , x,by);
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString("1次游戏费用\0" , 169 , by);
        }else if(page_ == 3){
            bx = 71;
            for(int i=0;i<4;i++){
                x = bx+40*i;y=by;
                g.DrawString(GuestData.PARAM_NAME[i] , x , y , 2);
            }
        }
    }else if(type == TYPE_INFO_GUESTLIST){
        // The guest list has four pages: character and strength, friends and play fee, the four
        // parameters, and level, coins and prize count.
        if(page_ == 0){
            g.DrawString("名称",30,by);
            g.DrawString("战斗角色\0\0\0",117,by);
            g.DrawString("实力" , 182,by);
        }else if(page_ == 1){
            g.DrawString("名称",30,by);
            x = 123;y=by;
            Draw_icon(g , x - 18 , y , 28 , 1);
            g.DrawString("朋友\0" , x,by);
            x = 169;
            g.DrawString("游戏费用\0\0" , x,by);
        }else if(page_ == 2){
            bx = 71;
            for(int i=0;i<4;i++){
                x = bx+40*i;y=by;
                g.DrawString(GuestData.PARAM_NAME[i] , x , y , 2);
            }
        }else if(page_ == 3){
            g.SetColor(SC_WINDOW_BLACK);
            x = 65;y=by;
            g.DrawImage(apdat_.resCom_.img[38] , x , y+3);
            x = 89;
            g.DrawString("硬币数\0" , x+10+3,by);
            x = 165;
            g.DrawString("奖品获得" , x,by);
        }
    }else if(type == TYPE_GAMEROOM2_FINISH_BONUS){
        if(page_ == 0){
            g.DrawString("名称",30,by);
            // The parameter shown is the first entry of gameRoomUpValue_ for the current game-room
            // game, and the rows use the same id. This keeps the header icon and the per-guest
            // value in step.
            GameData gameData = udat_.GetGameRoomGameData();
            BaseGameData baseGameData = gameData.GetBaseGameData();
            int id = baseGameData.gameRoomUpValue_[0];
            x = 129;
            Draw_icon(g, x , by-2 , 19 , id);
            g.DrawString(GuestData.PARAM_NAME[id] , x+18,by);
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString("上升" , 188 , by);
        }else if(page_ == 1){
            g.DrawString("名称",30,by);
            x = 123;y=by;
            Draw_icon(g , x - 18 , y , 28 , 1);
            g.DrawString("朋友\0" , x,by);
            x = 169;
            g.DrawString("游戏费用\0\0" , x,by);
        }
    }else if(type == TYPE_CHARA_INFO_GOODFRIEND_LIST){
        GuestData guestData = guestData_;
        g.SetColor(SC_WINDOW_BLACK);
        // The header is centred as a whole, icon included. w is 18 pixels for the icon plus the
        // text width. If the text measured 100, w would be 118, the icon would start at 61 and the
        // text at 79, so the block spans 61 to 179 around x 120.
        string str = guestData.name_+"的朋友\0\0\0\0\0\0";
        int w = 18+lastFont.StringWidth(str);
        Draw_icon(g , 120-w/2 , by-2 , 24 , guestData.id_);
        g.SetColor(SC_WINDOW_BLACK);
        g.DrawString(str , 120-w/2+18,by);
    }else if(type == TYPE_DEVEL_NV_SELE_DEVELOPER){
        // The three header columns start at x 30, 124 and 174. Column 0 is the name. Columns 1 and
        // 2 show parameter icons and names 0 and 1, which match the two values each row draws at
        // x+131 and x+181.
        bx = 30;
        for(int i=0;i<3;i++){
            x=bx;
            if(i == 1){
                x = bx+94;
            }else if(i == 2){
                x = bx+144;
            }
            y=by;
            if(i == 0){
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString("名称",x,y);
            }else{
                Draw_icon(g,x , y-2 , 19 , i-1);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(GuestData.PARAM_NAME[i-1] , x+18 , y);
            }
        }
    }
    // Rows start at y 91 with x 30. Row idx is drawn at 91 + idx*22 + 1, so the first visible row
    // sits at y 92 and the fifth at y 180.
    bx = 30;
    by = 97 - dh/2;
    // Only rows from scrollValue_ up to five entries further are drawn. The loop stops early when
    // ary1 runs out, so an empty list draws no rows.
    for(int i = scrollValue_ ; i < ary1.Size() ; i++){
        int idx = i-scrollValue_;
        if(idx >= 5){break;}
        GuestData guestData = null;
        // For these two types ary1 holds integer ids. -1 and -2 are markers with no guest behind
        // them, so guestData stays null and the row is drawn later as a special entry. Any other
        // id indexes apdat_.guestData_.
        if(type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_GAMEROOM2_SELE_GUEST){
            int gid = ((JInteger)ary1.ElementAt(i)).IntValue();
            if(gid != -1 && gid != -2){
                guestData = apdat_.guestData_[gid];
            }
        } else {
            guestData = (GuestData)ary1.ElementAt(i);
        }
        x = bx;
        y = by+idx*(19+margin)+margin/2;
        // The friend list shifts its rows 8 pixels right to make room for the relationship icon it
        // draws at x-18.
        if(type == TYPE_CHARA_INFO_GOODFRIEND_LIST){
            x+=8;
        }
        // Finish-bonus and friend-list rows only register a touch area. They get no highlight bar
        // and no option flag here.
        if(type == TYPE_VACATION_P2_CAP_FINISH_BONUS || type == TYPE_CHARA_INFO_GOODFRIEND_LIST){
            TouchOption t = TouchOption.Create().Margin(20 , 20 , 10 , 10);
            // The touch id combines the constant with the absolute row index i, not the visible
            // index idx, so a touch names the list entry even after scrolling. The count argument
            // is 10 when the list fits in five rows and 11 when it needs the scroll bar.
            int hcount = ary1.Size()<=5 ? 10 : 11;
            GameView.AddTouch (g , hcount , x-7 , y-2-margin/2 , 191 , 16+margin , 131072 | i , t);
        }else{
            // The game-room finish-bonus list registers no row touch areas and shows no highlight
            // bar. It still draws the markers and the select_ cursor below.
            if(type != TYPE_GAMEROOM2_FINISH_BONUS){
                if(i == select_){
                    g.SetColor(SC_WINDOW_SELECT);
                    g.FillRect(x-7,y-2-margin/2 , 191 , 16+margin);
                }
                // Flag 16 goes on the touch option by default. Game-room guest selection sets it
                // only on the null rows, meaning the -1 and -2 entries. The association challenge
                // list never sets it.
                bool flag = true;
                if(type == TYPE_GAMEROOM2_SELE_GUEST){
                    flag = false;
                    if(guestData == null){
                        flag = true;
                    }
                }else if(type == TYPE_ASSO_CHALLENGE_SELE_G){
                    flag = false;
                }
                TouchOption t = TouchOption.Create().Margin(20 , 20 , 10 , 10);
                if(flag){
                    t.Flag(16);
                }
                int hcount = ary1.Size()<=5 ? 10 : 11;
                GameView.AddTouch (g , hcount , x-7 , y-2-margin/2 , 191 , 16+margin , 131072 | i , t);
            }
            // The new-guest marker and the not-joined marker use the same image at the same spot,
            // so a row shows it if either condition holds.
            if(guestData != null && guestData.new_){
                g.DrawImage(apdat_.resCom_.img[147], x-20, y+2);
            }
            if(guestData != null ){
                if(type_ == TYPE_GAMEROOM2_SELE_GUEST || type_ == TYPE_GAMEROOM2_SELE_GUESTADD || type_ == TYPE_VACATION_P2_CAP_SELE_G || type_ == TYPE_VACATION_P2_CAP_SELE_GADD){
                    if(!guestData.isJoinGameRoom_){
                        g.DrawImage(apdat_.resCom_.img[147], x-20, y+2);
                    }
                }
            }
            if(i == select_ ){
                apdat_.resCom_.seb[21].Draw(g , x-9 , y+8 , apdat_.resCom_.img ,-1);
            }
        }
        // A null guest is reached through the id-list types, so the element is read back as a
        // JInteger. -1 draws sprite frame 0 with its label. Every other marker value, meaning -2,
        // draws frame 1 with the other label.
        if(guestData == null ){//ランダムor追加設定
            int gid = ((JInteger)ary1.ElementAt(i)).IntValue();
            if(gid == -1){
                string str = "邀请参加者\0";
                g.SetColor(SC_WINDOW_BLACK);
                apdat_.DrawSeb(g , x-1+8 , y+6 , apdat_.resCom_.seb[53] , apdat_.resCom_.img[217] , 0);
                g.DrawString(str,x-1+16+2 , y);
            }else{
                string str = "随意安排";
                g.SetColor(SC_WINDOW_BLACK);
                apdat_.DrawSeb(g , x-1+8 , y+6 , apdat_.resCom_.seb[53] , apdat_.resCom_.img[217] , 1);
                g.DrawString(str,x-1+16+2 , y);
            }
        }else{
            // In the friend list a guest with charaType_ 0 is drawn as a clipped face and body
            // over a background rectangle. Type 1 uses the id icon. Any other charaType_ draws no
            // picture. Every other list always uses the id icon.
            if(type == TYPE_CHARA_INFO_GOODFRIEND_LIST){
                if(guestData.charaType_ == 0){
                    Draw_charaBackRect(g , x-1 , y-2 , 16 , 16);
                    Draw_charaClip(g , x-1,y-1 , guestData.faceImg_ , guestData.bodyImg_ , 1 , 15 , 14);
                }else if(guestData.charaType_ == 1){
                    Draw_icon(g, x-1,y-2 , 24 , guestData.id_);
                }
            }else{
                Draw_icon(g, x-1,y-2 , 24 , guestData.id_);
            }
            if(type == TYPE_ASSO_CHALLENGE_SELE_G){
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(guestData.name_ , x+18,y);
                HscData hscdat = hscData_;
                BaseGameData baseGameData = apdat_.baseGameData_[hscdat.game_];
                int id = baseGameData.GetHscNeedParamId();
                // The row shows two numbers. One is the guest's favour for the challenge game,
                // indexed by the base game id. The other is the value of the parameter the
                // challenge needs, the same id the header named.
                int rn = guestData.GetParam(id);
                apdat_.DrawNumImage(g, 11, guestData.gameFavor_[baseGameData.id_] , x+104+24 , y+1 , 0,4);
                apdat_.DrawNumImage(g,11,rn , x+177,y+1,0,4);
            }else if(type == TYPE_VACATION_P2_CAP_FINISH_BONUS){
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(UserData.ACTCAPCOMMENT[guestData.activityBonusCommentData_][guestData.activityBonusCommentIndex_] , x+18,y);
                // Bonus values are drawn up to x 210, and the icon before them is moved left by w.
                // w grows 8 pixels for each unit GetFig returns, so the icon moves with the width
                // of the number. If GetFig returned 3, w would be 54 in the first case and the
                // icon would start at 156.
                int n = 210;
                int val = guestData.activityBonusValue_;
                if(guestData.activityBonusContent_ == 0){
                    int w = 30+AppData.GetFig(val)*8;
                    apdat_.DrawSeb(g,n-w,y+1+2,apdat_.resCom_.seb[46],apdat_.resCom_.img[50],0);
                    apdat_.Draw_plusValue(g , n , y+1 , val , 11,4);
                }else if(guestData.activityBonusContent_ == 1){
                    int w = 29+AppData.GetFig(val)*8;
                    apdat_.DrawSeb(g,n-w+6,y+6,apdat_.resCom_.seb[53],apdat_.resCom_.img[217],0);
                    apdat_.Draw_plusValue(g , n , y+1 , val , 11 , 4);
                }else if(guestData.activityBonusContent_ == 2){
                    GameData gameData = udat_.GetVacanceGameData();
                    BaseGameData baseGameData = gameData.GetBaseGameData();
                    int w = 29+AppData.GetFig(val)*8;
                    Draw_icon(g,n-w,y-2,6,baseGameData.icon_);
                    apdat_.Draw_plusValue(g , n , y+1 , val , 11 , 4);
                }
            }else if(type == TYPE_CLERK_MANAGE){
                if(page_ == 0){
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(guestData.name_ , x+18,y);
                    guestData.Draw_goodFriendNum(g , 164 , y+1);
                    x = 210;
                    apdat_.DrawNumImage(g, 11, guestData.GetClerkPopular() , x , y+1 , 0,4);
                }else if(page_ == 1){
                    x = 87;
                    apdat_.DrawNumImage(g, 11, guestData.GetClerkData(1) , x , y+1 , 0,4);
                    x = 141;
                    apdat_.DrawNumImage(g, 11, guestData.GetClerkData(2) , x , y+1 , 0,4);
                    x = 210;
                    apdat_.Draw_money(g , x , y , guestData.GetClerkData(0) , 11);
                }
            }else if(type == TYPE_TM_P3_CHARASELECT){
                if(page_ == 0){
                    // Guests who cannot enter through tmData_, or who are on holiday, have their
                    // names drawn in gray. Their row and touch area are still drawn like any
                    // other.
                    int fontColor = !tmData_.IsEntryAble(guestData) ? SC_WINDOW_GRAY : SC_WINDOW_BLACK;
                    if(guestData.IsTmHoliday()){
                        fontColor = SC_WINDOW_GRAY;
                    }
                    g.SetColor(fontColor);
                    g.DrawString(guestData.name_ , x+18,y);
                    Draw_icon(g , x+150 - 49 , y-2+16-1 , 13 , guestData.tmUseChara_);
                    int eMin = guestData.GetTmCharaEva();
                    // The strength column is built from one value. GetTmCharaEva gives a score,
                    // GetTmCharaRankIndex turns it into a rank icon, and the meter draws the same
                    // score.
                    int rank = GuestData.GetTmCharaRankIndex(eMin);
                    
                    Draw_icon(g , x+126+7 , y-1+1 , 23 , rank);
                    Draw_tmParamMeter(g , x+145 , y+1 , eMin);
                }else if(page_ == 1){
                    x = 78;
                    apdat_.DrawNumImage(g, 17, guestData.gameLv_ , x , y+1 , 0,4);
                    x = 141;
                    apdat_.DrawNumImage(g, 11, guestData.GetParam(0) , x , y+1 , 0,4);
                    // The appearance count is wins plus losses, from the first two entries of
                    // tmResult_.
                    int n = guestData.tmResult_[0];
                    int n2 = guestData.tmResult_[1];
                    x = 203;
                    apdat_.Draw_count2(g, x , y+1 , n+n2 , 9);
                }else if(page_ == 2){
                    int n = guestData.tmResult_[0];
                    int n2 = guestData.tmResult_[1];
                    int n3 = 0;
                    // The win rate is the integer percent of wins over all matches, and it stays 0
                    // when no match has been played so the division never sees zero. Three wins
                    // and one loss give 75, and two wins and one loss truncate to 66.
                    if(n+n2 > 0){
                        n3 = n*100/(n+n2);
                    }
                    int nx = 0;
                    nx = 89;
                    apdat_.DrawNumImage(g, 9, n , nx , y+1 , 0,4);
                    nx = 144;
                    apdat_.DrawNumImage(g, 9, n2 , nx , y+1 , 0,4);
                    nx = 205;
                    apdat_.Draw_parsent(g, nx , y+1 , n3 , 9 , 4);
                }
            }else if(type == TYPE_GAMEROOM2_SELE_GUEST || type == TYPE_GAMEROOM2_SELE_GUESTADD){
                GameData gameData = udat_.GetGameRoomGameData();
                int n = 0;
                if(page_ == 0){
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(guestData.name_ , x+18,y);
                    n = 159;
                    // The favour is indexed by the game-room game's base data id, which is the
                    // game whose icon page 0 of the header shows.
                    apdat_.DrawNumImage(g ,11 , guestData.gameFavor_[gameData.baseGameDataId_] , n, y+1 , 0,4);
                    n = 209;
                    apdat_.DrawNumImage(g, 18, guestData.GetGRCost() , n , y , 0,4);
                }else if(page_ == 1){
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(guestData.name_ , x+18,y);
                    Draw_icon(g , x+150 - 49 , y-2+16 , 13 , guestData.tmUseChara_);
                    int eMin = guestData.GetTmCharaEva();
                    int rank = GuestData.GetTmCharaRankIndex(eMin);
                    
                    Draw_icon(g , x+126+7 , y-1+1 , 23 , rank);
                    Draw_tmParamMeter(g , x+145 , y+1 , eMin);
                }else if(page_ == 2){
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(guestData.name_ , x+18,y);
                    guestData.Draw_goodFriendNum(g , 152 , y+1);
                    x = 210;
                    int up = guestData.playMoneyAdd_goodFriend_;
                    apdat_.Draw_plusMoney(g, x , y , up , 9 ,4);
                }else if(page_ == 3){
                    // The four parameter values are placed at x+53+40*j, which with x at 30 gives
                    // 83, 123, 163 and 203.
                    for(int j=0;j<4;j++){
                        n = x +53+40*j;
                        apdat_.DrawNumImage(g, 11, guestData.GetParam(j) , n , y+1 , 0,4);
                    }
                }
            }else if(type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_VACATION_P2_CAP_SELE_GADD){
                GameData gameData = udat_.GetVacanceGameData();
                int n = 0;
                if(page_ == 0){
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(guestData.name_ , x+18,y);
                    n = 159;
                    // The vacation rows follow the game-room layout, but page 0 shows the activity
                    // join cost as money instead of the game-room cost.
                    apdat_.DrawNumImage(g , 11 , guestData.gameFavor_[gameData.baseGameDataId_] , n , y+1 , 0,4);
                    apdat_.Draw_money(g , 210 , y+1 , guestData.GetActivityJoinCost() , 11);
                }else if(page_ == 1){
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(guestData.name_ , x+18,y);
                    Draw_icon(g , x+150 - 49 , y-2+16 , 13 , guestData.tmUseChara_);
                    int eMin = guestData.GetTmCharaEva();
                    int rank = GuestData.GetTmCharaRankIndex(eMin);
                    
                    Draw_icon(g , x+126+7 , y-1+1 , 23 , rank);
                    Draw_tmParamMeter(g , x+145 , y+1 , eMin);
                }else if(page_ == 2){
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(guestData.name_ , x+18,y);
                    guestData.Draw_goodFriendNum(g , 152 , y+1);
                    x = 210;
                    int up = guestData.playMoneyAdd_goodFriend_;
                    apdat_.Draw_plusMoney(g, x , y , up , 9 ,4);
                }else if(page_ == 3){
                    for(int j=0;j<4;j++){
                        n = x +53+40*j;
                        apdat_.DrawNumImage(g, 11, guestData.GetParam(j) , n , y+1 , 0,4);
                    }
                }
            }else if(type == TYPE_INFO_GUESTLIST){
                int n = 0;
                // Only the first two guest-list pages show the name, because pages 2 and 3 need
                // the width for their numeric columns.
                if(page_ == 0 || page_ == 1){
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(guestData.name_ , x+18,y);
                }
                if(page_ == 0){
                    Draw_icon(g , x+150 - 49 , y-2+16 , 13 , guestData.tmUseChara_);
                    int eMin = guestData.GetTmCharaEva();
                    int rank = GuestData.GetTmCharaRankIndex(eMin);
                    
                    Draw_icon(g , x+126+7 , y-1+1 , 23 , rank);
                    Draw_tmParamMeter(g , x+145 , y+1 , eMin);
                }else if(page_ == 1){
                    guestData.Draw_goodFriendNum(g , 152 , y+1);
                    apdat_.Draw_plusMoney(g, 210 , y+1 , guestData.Get1PlayMoney(true) , 9 , 4);
                }else if(page_ == 2){
                    for(int j=0;j<4;j++){
                        n = x +53+40*j;
                        apdat_.DrawNumImage(g, 11, guestData.GetParam(j) , n , y+1 , 0,4);
                    }
                }else if(page_ == 3){
                    int val= 0;
                    val = guestData.gameLv_;
                    apdat_.DrawNumImage(g, 17, val , 78 , y+1 , 0,4);
                    val = guestData.medal_[0];
                    apdat_.Draw_medalValue(g , 139 , y+1 , val , 9 , 4 );
                    // Only the first entry of GetUfoGetParam is shown, as the prize count with a
                    // unit character right after it at x 210.
                    int[] newGet = guestData.GetUfoGetParam();
                    val = newGet[0];
                    apdat_.DrawNumImage(g, 11 , val , 196 , y+1 , 0,4);
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("种",210,y , 4);
                }
            }else if(type == TYPE_GAMEROOM2_FINISH_BONUS){
                int val = 0;
                if(page_ == 0 || page_ == 1){
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(guestData.name_ , x+18,y);
                }
                if(page_ == 0){
                    GameData gameData = udat_.GetGameRoomGameData();
                    BaseGameData baseGameData = gameData.GetBaseGameData();
                    int id = baseGameData.gameRoomUpValue_[0];
                    x = 165;
                    apdat_.DrawNumImage(g, 11, guestData.GetParam(id) , x , y+1 , 0,4);
                    // ary2 must line up with ary1 by index. Entry 2 of that row's int array holds
                    // the change shown next to the current parameter value.
                    int[] tmp = (int[])ary2.ElementAt(i) ;
                    int diffVal = tmp[2];
                    apdat_.Draw_plusValue(g , 210 , y+1 , diffVal  , 9 , 4);
                }else if(page_ == 1){
                    guestData.Draw_goodFriendNum(g , 152 , y+1);
                    apdat_.Draw_plusMoney(g, 210 , y+1 , guestData.Get1PlayMoney(true) , 9 , 4);
                }else if(page_ == 2){
                    for(int j=0;j<4;j++){
                        val = x +53+40*j;
                        apdat_.DrawNumImage(g, 11, guestData.GetParam(j) , val , y+1 , 0,4);
                    }
                }
            }else if(type == TYPE_CHARA_INFO_GOODFRIEND_LIST){
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(guestData.name_ , x+20,y);
                GuestData targetGuestData = guestData_;
                // The relationship icon appears only when goodFriend_appearWin_ is set for this
                // guest. Index 1 is used for the same gender as guestData_ and index 0 for a
                // different one.
                if(targetGuestData.goodFriend_appearWin_[guestData.id_]){
                    int iconIdx = 1;
                    if(targetGuestData.gender_ != guestData.gender_){
                        iconIdx = 0;
                    }
                    Draw_icon(g , x-18,y , 28 , iconIdx);
                }
                int imgId = 18;
                // A friendship value of 0 is drawn with number image set 11 and any other value
                // with set 18, so zero entries look different.
                if(targetGuestData.goodFriend_[guestData.id_] == 0){
                    imgId = 11;
                }
                apdat_.DrawNumImage(g, imgId, targetGuestData.goodFriend_[guestData.id_]  , 210 , y+1 , 0,4);
                // The friend-list cursor is drawn here, not in the shared branch above. It sits 10
                // pixels further left to match the 8-pixel row shift.
                if(i == select_ ){
                    apdat_.resCom_.seb[21].Draw(g , x-9-10 , y+8 , apdat_.resCom_.img ,-1);
                }
            }else if(type == TYPE_DEVEL_NV_SELE_DEVELOPER){
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(guestData.name_ , x+18,y);
                for(int j=0;j<2;j++){
                    int n = x+131+50*j;
                    int val = guestData.GetParam(j);
                    apdat_.DrawNumImage(g , 11 , val , n , y+1 , 0,4);
                }
            }
        }
    }
    // The scroll bar receives the first visible row, the last index ary1.Size()-1, and a page of 5
    // rows, matching the row loop.
    apdat_.DrawVerticalScroll2(g, 221 , 85-dh/2 , 4 , 110+dh, scrollValue_, ary1.Size()-1, 5);
    
    by = 201 + dh/2;
    // The footer line sits at y 207, which is 201 plus dh/2.
    if(type == TYPE_VACATION_P2_CAP_FINISH_BONUS){
        Draw_btmMsg_touch(g,"确认" , 120 , by - 2 ,0);
    }else if(type == TYPE_GAMEROOM2_FINISH_BONUS){
        int twoFaceW = 152;
        // The two president icons are placed 152 pixels apart, at x 44 and 196, around the centred
        // text.
        Draw_twoFaceCharaIcon_president(g , 120-twoFaceW/2 , 120+twoFaceW/2 , by-1-1);
        g.SetColor(SC_WINDOW_BLACK);
        g.DrawString("真是辛苦了!\0\0\0",120 , by , 2);
    }else if(type == TYPE_GAMEROOM2_SELE_GUEST || type == TYPE_VACATION_P2_CAP_SELE_G){
        // The footer shows the number of entries in activityCapList_ together with a limit of 7 as
        // a fraction. That block and the text after it are centred on x 120, using the captured
        // font to measure the width.
        string str = "参加\0\0\0";
        int w = 34+lastFont.StringWidth(str);
        apdat_.Draw_divValue(g, 120-w/2 , by+1 , udat_.activityCapList_.Size(), 7 , 11 , 1);
        g.SetColor(SC_WINDOW_BLACK);
        g.DrawString(str , 120+w/2 , by , 4);
    }else if(type == TYPE_CHARA_INFO_GOODFRIEND_LIST){
        y = by;
        string str = "朋友\0";
        int cou = 0;
        GuestData guestData = guestData_;
        // The count covers only the listed friends whose goodFriend_appearWin_ flag is set on
        // guestData_, which is the same test that draws the relationship icon in each row.
        for(int i = 0;i < ary1.Size() ; i++){
            GuestData tmp = (GuestData)ary1.ElementAt(i);
            if(guestData.goodFriend_appearWin_[tmp.id_]){
                cou ++ ;
            }
        }
        x = 27;
        g.SetColor(SC_WINDOW_BLACK);
        g.DrawString(str, x , y);
        g.DrawString2("<co=0065FF>"+cou+"</co>人" , x+54+11 , y+1 , 4);
        
        str = "1次游戏费用\0";
        int val = guestData_.playMoneyAdd_goodFriend_;
        x = 105;
        g.SetColor(SC_WINDOW_BLACK);
        g.DrawString(str , x , y);
        apdat_.Draw_plusMoney(g , x+106 , y+1 , val , 9 , 4);
    }else{
        // Any type without a matching case here draws the empty string, so its footer stays blank.
        g.SetColor(SC_WINDOW_BLACK);
        string str = "";
        if(type == TYPE_VACATION_P2_CAP_SELE_GAME){
            str = "请选择游戏\0\0\0\0\0\0\0";
        }else if(type == TYPE_TM_P3_CHARASELECT){
            str = "请选择出场选手\0\0\0\0\0\0";
        }else if(type == TYPE_ASSO_CHALLENGE_SELE_G){
            str = "有兴趣的客人将会参加\0\0\0";
        }else if(type == TYPE_INFO_GUESTLIST){
            str = "点击查看详细";
        }else if(type == TYPE_CLERK_MANAGE){
            str = "点击查看详细";
        }else if(type == TYPE_GAMEROOM2_SELE_GUESTADD || type == TYPE_VACATION_P2_CAP_SELE_GADD){
            str = "请选择参加者\0\0\0\0\0\0";
        }else if(type == TYPE_DEVEL_NV_SELE_DEVELOPER){
            str = "请选择开发者\0\0\0\0\0\0";
        }
        g.DrawString(str , 120 , by , 2);
    }

    // After all row areas are registered, one more touch entry is added using option 2.
    GameView.AddTouch(2 , TouchOption.Create(2));
}

}
}
