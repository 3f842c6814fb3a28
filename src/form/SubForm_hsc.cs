/*
 * Draws two high-score challenge screens of SubForm. Draw_hscTopSelectCommon lists the challenges
 * in ary1 five rows at a time from scrollValue_, highlights row select_, registers a touch for
 * each row and shows the chosen challenge's target score. Draw_3GuestSelectCommon shows the
 * challenge in hscData_, each guest in udat_.hscGuestAry_ with their liking for the game and the
 * parameter it needs, and two buttons. Both only read state set elsewhere, draw and register
 * touches.
 */
using data;
using game;
using kairo.unity.surface;
using kairo.unity.ui;
using surface;

namespace form
{
    /// <summary>（フォーム画面）サブクラス: the high-score challenge's list and its challengers.</summary>
    public partial class SubForm : MyFormBase
    {
        /** ハイスコア挑戦一覧描画: the challenges Init_hscTopSelectCommon put in ary1. */
        public void Draw_hscTopSelectCommon(Graphics g, int type)
        {
            apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, HscData.HSC_NAME);
            apdat_.DrawBox(g, 17, 74, 219, 184);

            int basex = 30;
            int basey = 80;
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString("游戏", basex, basey);
            g.DrawString("难度", 130, basey);
            Draw_icon(g, 172, basey - 2, 18, 0);
            g.DrawString("费用", 190, basey);

            // An empty list shows a notice instead; the loop below then draws no rows and the
            // target block is skipped.
            if (ary1.Size() == 0)
            {
                g.DrawString("没有可以挑战的游戏", 120, 120, 2);
            }
            basey = 100;
            for (int i = scrollValue_; i < ary1.Size(); i++)
            {
                int ix = i - scrollValue_;
                // Only five rows fit, and ix is the row on screen: with scrollValue_ 3, index 5
                // lands in row 2 at y 100 + 2 * 17 = 134.
                if (ix >= 5) break;

                HscData hscData = (HscData)ary1.ElementAt(i);
                BaseGameData baseGameData = apdat_.baseGameData_[hscData.game_];
                int x = basex;
                int y = basey + ix * 17;

                if (i == select_)
                {
                    g.SetColor(SC_WINDOW_SELECT);
                    g.FillRect(x - 7, y - 2, 191, 16);
                    apdat_.resCom_.seb[21].Draw(g, x - 9, y + 8, apdat_.resCom_.img, -1);//カーソル明滅
                }
                // Touch kind 10 when the whole list fits in five rows, else 11; the row's index i
                // is ORed into the touch value.
                GameView.AddTouch(g, ary1.Size() <= 5 ? 10 : 11, x - 7, y - 2, 191, 16, 131072 | i, TouchOption.Create().Margin(20, 20, 10, 10));

                Draw_icon(g, x, y - 2, 6, baseGameData.icon_);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(baseGameData.name_, x + 20, y);
                // One star more than the rank, as the achievement bonus shows it.
                Draw_star(g, 130, y, hscData.rank_ + 1, 5, 1);
                // The heart cost turns to number image 14 while it cannot be paid.
                apdat_.DrawNumImage(g, udat_.ChPayHeart(hscData.GetCost()) ? 18 : 14, hscData.GetCost(), 210, y + 1, 0, 4);
            }
            // The scrollbar takes the last index, ary1.Size() - 1, and five visible rows.
            apdat_.DrawVerticalScroll2(g, 221, 85, 4, 110, scrollValue_, ary1.Size() - 1, 5);

            // The target of the chosen challenge.
            if (ary1.Size() > 0)
            {
                // select_ must index ary1 here, as it is read without a range check.
                HscData hscData = (HscData)ary1.ElementAt(select_);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString("最高得分\0", 60, 195);
                apdat_.Draw_scoreValue(g, 180, 195, hscData.GetPurposValue(), 20, 4);
            }
            GameView.AddTouch(2, TouchOption.Create(2));
        }

        /** 挑戦者３人描画: the challengers in hscGuestAry_ with their liking and parameter for the game. */
        public void Draw_3GuestSelectCommon(Graphics g, int type)
        {
            HscData hscData = hscData_;
            BaseGameData baseGameData = apdat_.baseGameData_[hscData.game_];
            // The parameter the game needs; each challenger shows their own value of it below.
            int paramId = baseGameData.GetHscNeedParamId();

            apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, HscData.HSC_NAME);
            apdat_.DrawBox(g, 17, 74, 219, 180);

            // The game and the target.
            int py = 80;
            Draw_icon(g, 28, py - 2, 6, baseGameData.icon_);
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString(baseGameData.name_, 48, py);
            g.DrawString("最高得分\0", 120, py);
            apdat_.Draw_scoreValue(g, 210, py, hscData.GetPurposValue(), 20, 4);
            g.DrawString("挑战者", 120, py + 16, 2);

            // The three challengers side by side, each with the liking of the game and the
            // parameter it needs.
            for (int cnt = 0; cnt < udat_.hscGuestAry_.Length; cnt++)
            {
                // hscGuestAry_ holds guest indexes, and HSCPOS_X needs an entry for each, since
                // cnt indexes both.
                GuestData guestData = apdat_.guestData_[udat_.hscGuestAry_[cnt]];
                int px = HSCPOS_X[cnt];
                py = 124;
                // Loads this guest into the shared player display that DrawDispPlayer draws next,
                // so the two calls stay paired per guest.
                UserData.SetDispPlayerData(0, guestData, 0, 1, frame2_);
                UserData.DrawDispPlayer(g, px, py);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(guestData.name_, px, py + 4, 2);
                g.DrawString("喜好" + guestData.gameFavor_[baseGameData.id_], px, py + 20, 2);
                Draw_icon(g, px - 26, py + 34, 19, paramId);
                g.DrawString(GuestData.PARAM_NAME[paramId] + guestData.GetParam(paramId), px + 8, py + 36, 2);
            }

            // Button 0 starts, button 1 shows the members.
            int SCOPE = 45;
            for (int cnt = 0; cnt < 2; cnt++)
            {
                string buffm = (cnt != 0) ? "成员情报\0\0" : "开始挑战\0";
                bool option2 = (cnt == select_);
                // Two buttons around x 120: cnt 0 at 75 and cnt 1 at 165, each highlighted when
                // select_ equals its index.
                Draw_btmMsg_touch(g, buffm, 120 - SCOPE + ((SCOPE * 2) * cnt), 186, option2, option2, SC_WINDOW_BLACK, cnt);
            }
            GameView.AddTouch(2, TouchOption.Create(2));
        }
    }
}
