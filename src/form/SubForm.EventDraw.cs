/*
 * Draws one frame of a shared event dialog for several event kinds, chosen mostly by the type
 * argument and in some branches by the type_ field. Drawing runs in three passes. The first draws
 * a title window and, for most types, a background box. The second draws a scene area of staff,
 * guests, machines and effects for the matching branch. The third draws a message area with text,
 * progress bar, buttons, tables and the advance cursor. Every pass reads shared form state: page_,
 * frame_, frame2_, animeData_, effData_, select_, the ary1/ary2/ary3 lists and fields such as
 * hscData_ and activityData_. The method ends by registering a touch mode with GameView.
 */
using kairo.unity.ui;
using System;
using data;
using game;
using kairo.unity.surface;

namespace form
{
	/// <summary>（フォーム画面）サブクラス</summary>
	public partial class SubForm : MyFormBase
	{
        //--------------------------------------------------------------
        //◇イベント共通描画
        //--------------------------------------------------------------
        public void Draw_eventCommon(Graphics g, int type)
        {
            // pyopt stays 0 throughout this method, so each "pyopt / 2" offset reduces to its base
            // constant; for example the scene origin is 66 - 0 = 66 and the message row is 167 - 0
            // = 167.
            int pyopt = 0;
            //値
            string titleStr = string.Empty;
            // Both locals are used only to pick a title. The title chain is an if/else-if on type;
            // the first match wins, and a type that matches nothing leaves titleStr empty, so
            // DrawWindow draws an untitled window.
            ActivityData activityData;
            TMData tmData;

            //==以下、タイトル指定
            if (
                    (type == TYPE_VACATION_P2_CAP_FINISH)
                ) titleStr = "举办活动\0\0";
            else if (
                    (type == TYPE_GAMEROOM2_FINISH)
                ) titleStr = "游戏交流会\0";
            else if (
                    (type == TYPE_ASSO_CHALLENGE)
                ) titleStr = HscData.HSC_NAME;
            else if (
                    (type == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                ) titleStr = HscData.HSC_NAME;
            else if (
                    (type == TYPE_APLAN_TOP_NEWVER_P2)
                ) { activityData = activityData_; titleStr = activityData.name_; }
            else if (
                    (type == TYPE_TENANT_ITEM_ANIME)
                ) titleStr = "强化游戏机\0\0";
            else if (
                    (type == TYPE_DEVEL_NV_ANIME)
                ) titleStr = "游戏开发\0";
            else if (
                    (type == TYPE_DEVEL_NV_ANIME_ITEM)
                ) titleStr = "游戏开发\0";
            else if (
                    (type == TYPE_DEVEL_NV_ANIME_STUDY)
                ) titleStr = "游戏开发\0";
            else if (
                    (type == TYPE_DEVEL_NV_DEVELSTART)
                ) titleStr = "游戏开发\0";
            //
            else if (
                    (type == TYPE_GENERATION_BONUSUP)
                ) titleStr = "年龄人气奖励\0\0\0";
            else if (
                    (type == TYPE_ASSO_CHALLENGE_BONUS)
                ) titleStr = "达成奖励\0\0\0";
            else if (
                    (type == TYPE_TM_P2)
                ) { tmData = tmData_; titleStr = tmData.name_; }

            //==特定画面の場合
            //イベント開催告知中の特定画面の場合、タイトルをガタガタさせない
            if (
                    (type == TYPE_VACATION_P2_CAP_FINISH)
                    && (page_ == 2)
                ) pyopt = 0;


            //タイトル描画
            apdat_.DrawWindow(g, 222, 170 + pyopt, 0, titleStr);

            //==以下、背景描画有無の選択
            switch (type)
            {
                // Type values 47 and 79 skip the background box entirely; every other type falls
                // to default.
                case 47:	//イベント開催[告知]
                case 79:	//のみの場合は背景描画なし
                    break;

                // Inside default, TYPE_ASSO_CHALLENGE_ANIME_NEWVER is also excluded, so that type
                // draws no box here and draws its own boxes in the message pass.
                default:
                    if (
                            (type != TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                        )
                    {
                        // With pyopt at 0 this becomes DrawBox(g, 15, 139, 224, 202): the last
                        // argument is the top 139 plus a 63-pixel height.
                        apdat_.DrawBox(g, 15, 139 - (pyopt / 2), 224, 139 - (pyopt / 2) + 63 + pyopt);
                    }
                    break;
            }

            //==========【共通演出分岐】==========
            int px = 0;
            // px, pyd, pxcnt and py are scratch coordinates reused by every branch below. Each
            // branch assigns them before use, so a value left by one pass has no meaning in the
            // next.
            int pyd = 0;
            int pxcnt = 0;
            int py = 0;

            // The font is fetched once and used in the message pass to measure string widths for
            // centring rows made of icons and text.
            Font fontObject = g.GetFont();

            // pyd is 66 here. The scene backdrop at (30, 66) shares its origin with the
            // ClipRect(30, 66, 180, 82) calls below, so the scene area is 180 by 82 pixels.
            pyd = 66 - (pyopt / 2);
            g.DrawImage(apdat_.resEvent_.img[17], 30, pyd);

            //------------------------------
            //◇イベント告知
            //------------------------------
            if (
                (type == TYPE_VACATION_P2_CAP_FINISH)
                || (type == TYPE_GAMEROOM2_FINISH)
                )
            {
                // The clip keeps jumping guests and machine halves inside the scene area; the
                // matching PopClip follows the guest loop, and the special-bonus overlay is drawn
                // after it, outside the clip.
                g.ClipRect(30, pyd, 180, 82, true);

                // The machine is anchored at x 118 and y 66 + 41 = 107.
                pxcnt = 118; py = pyd + 41;
                GameData gameData = null;
                // The branch condition admits only these two types, so exactly one of the two
                // getters supplies the game whose machine is shown.
                if (type == TYPE_VACATION_P2_CAP_FINISH) gameData = udat_.GetVacanceGameData();
                else if (type == TYPE_GAMEROOM2_FINISH) gameData = udat_.GetGameRoomGameData();
                BaseGameData baseGameData = gameData.GetBaseGameData();
                // A machine is drawn as two mapchip halves (roof 0 and 1). The second half is
                // offset one 60-pixel step to the right of the first.
                for (int roof = 0; roof < 2; roof++)
                {
                    // Traced values: for roof 0, 118 - 60 + 0 = 58; for roof 1, 118 - 60 + 60 =
                    // 118. Both halves share y 107.
                    int pxSta = pxcnt - 60 + (roof * 60);
                    int pySta = py;

                    int[] pcnt = null;
                    // The display update is computed from the same base game and frame_ for both
                    // halves, so the halves animate in step.
                    pcnt = GameMachine.GetGameDisplayModeUpdate(baseGameData, frame_);
                    // The mapchip is looked up by the base game's mapchip id, so that id must be a
                    // valid index into apdat_.mapchipData_.
                    MapchipData mapchipData = apdat_.mapchipData_[baseGameData.mapchipDataId_];
                    MapchipData.Draw_mapchip(g, pxSta, pySta, roof, mapchipData, 1, pcnt, 0);
                }
                // Guests stand on a common baseline, 66 + 74 = 140.
                py = pyd + 74;

                // The left and right ends of the guest row come from RateConvert scaling the guest
                // count, over 3..10, between the two values of YOKOLINE_POS_L2 and
                // YOKOLINE_POS_R2, so the row's span depends on how many guests there are.
                int pxSt = GameUtil.RateConvert(ary1.Size(), 3, 10, YOKOLINE_POS_L2[0], YOKOLINE_POS_L2[1], true);
                int pxEd = GameUtil.RateConvert(ary1.Size(), 3, 10, YOKOLINE_POS_R2[0], YOKOLINE_POS_R2[1], true);

                //ハートが乗るイベント
                for (int cnt = 0; cnt < ary1.Size(); cnt++)
                {
                    // Each ary1 entry is cast to GuestData, so in this mode ary1 must hold only
                    // GuestData objects.
                    var guestObj = ary1.ElementAt(cnt);
                    GuestData ksguestData = (GuestData)guestObj;

                    int pxd = 0;
                    // pxbase shifts a guest 2 pixels left by default; guests in the second half of
                    // the row are shifted the other way below.
                    int pxbase = -2;
                    int jampy = 0;
                    // This is the default pose: mode 14 for guests with a nonzero charaType_, mode
                    // 8 otherwise. Page 0 overrides it below.
                    int ganimeMode = ksguestData.charaType_ != 0 ? 14 : 8;
                    int ganimeNo = Human.GetAnimeIndex(ganimeMode, frame_);

                    //背景が公園の場合、適当にジャンプアニメ
                    if (page_ == 0)
                    {
                        // On page 0, ary2 runs parallel to ary1. Entry cnt is an int[] whose
                        // element 0 is the frame at which that guest's jump timeline starts, so
                        // ary2 must have at least as many entries as ary1.
                        var movObj = ary2.ElementAt(cnt);
                        int[] ksMoveAry = (int[])movObj;

                        // jampFrame is the time since this guest's start frame; for example, a
                        // start of 10 at frame_ 15 gives 5. Negative values fall to the idle
                        // branch below.
                        int jampFrame = frame_ - ksMoveAry[0];
                        //有効な時間帯
                        if ((jampFrame >= 0) && (jampFrame < CAP_JAMP_TIME[CAP_JAMP_TIME.Length - 1]))
                        {
                            // Within the timeline, only the span CAP_JAMP_TIME[0] up to
                            // CAP_JAMP_TIME[1] is an actual jump. Frames before [0], or from [1]
                            // up to the last entry, use the standing pose.
                            if (
                                    (jampFrame >= CAP_JAMP_TIME[0])
                                    && (jampFrame < CAP_JAMP_TIME[1])
                                )
                            {
                                //ジャンプ中
                                int jampTime = jampFrame - CAP_JAMP_TIME[0];
                                // The parabola has peak 10 over the jump duration. It is negated
                                // because screen y grows downward, so a positive height lifts the
                                // guest upward.
                                jampy = -(int)GameUtil.GetParabolaValue(10, CAP_JAMP_TIME[1] - CAP_JAMP_TIME[0], jampTime);
                                ganimeMode = ksguestData.charaType_ != 0 ? 14 : 9;
                                // During the jump the frame is fixed, 0 for charaType_ 0 and 1
                                // otherwise, rather than animated by frame_.
                                ganimeNo = ksguestData.charaType_ == 0 ? 0 : 1;
                            }
                            //ジャンプしていない
                            else
                            {
                                // Inside the timeline but not airborne, the guest holds frame 0 of
                                // mode 12 or 0.
                                ganimeMode = ksguestData.charaType_ != 0 ? 12 : 0;
                                ganimeNo = 0;
                            }
                        }
                        else
                        {
                            // Outside the timeline the guest idles with an animated frame.
                            ganimeMode = ksguestData.charaType_ != 0 ? 12 : 0;
                            ganimeNo = Human.GetAnimeIndex(ganimeMode, frame_);
                            // From frame 80 the idle pose freezes on frame 0, the same frame at
                            // which the progress bar fills and page 0 shows its cursor.
                            if (
                                    (frame_ >= 80)
                                )
                            { ganimeNo = 0; }
                        }
                    }
                    else
                    {
                        // Pages other than 0 reset to the default pose, which plays by frame_.
                        ganimeMode = ksguestData.charaType_ != 0 ? 14 : 8;
                        ganimeNo = Human.GetAnimeIndex(ganimeMode, frame_);
                    }
                    //
                    pxd = GameUtil.RateConvert(cnt, 0, ary1.Size() - 1, pxSt, pxEd, true);
                    int ctype = 1;
                    // Guests from index Size()/2 onward use ctype 2 and shift +2, or 0 when
                    // charaType_ is 1. For example, with 5 guests, indices 2, 3 and 4 get ctype 2.
                    if (cnt >= ary1.Size() / 2) { ctype = 2; pxbase = 2; if (ksguestData.charaType_ == 1) { pxbase += -2; } }

                    // This resClerk_ sprite is drawn at the ground line py without jampy, so it
                    // stays put while the guest rises. It appears only while airborne or in mode
                    // 14.
                    if ((jampy != 0) || (ganimeMode == 14))
                        apdat_.resClerk_.seb[0].Draw(g, pxd + pxbase, py, apdat_.resClerk_.img, 0);
                    //オーラ
                    if (ksguestData.IsAura())
                    {
                        // The aura is drawn 2 pixels below the guest and includes jampy, so it
                        // rises with the jump; its frame comes from frame2_.
                        int auraFrame = udat_.GetAuraFrame(frame2_);
                        apdat_.DrawSeb(g, pxd + pxbase, py + jampy + 2, apdat_.resEffect_.seb[5], apdat_.resEffect_.img[10], auraFrame);
                    }
                    // The SetDispPlayerData call always comes directly before DrawDispPlayer here,
                    // with the same ganimeNo. Throughout this method the pair is used in this
                    // order, one pair per character.
                    game.UserData.SetDispPlayerData(ganimeMode, ksguestData, ganimeNo, ctype, frame2_);
                    game.UserData.DrawDispPlayer(g, pxd + pxbase, py + jampy, 0, ganimeNo);
                }
                //
                g.PopClip();


                // On page 1 the game room special bonus overlay starts once the animation count
                // reaches ANIME_GAMEROOM_SPBONUS_ONE[0]. The current anime index selects an int[]
                // from ary3, which is passed to Draw_gameRoomSpBonus.
                if (page_ == 1)
                {
                    int dframe = GetGameRoomSpBonusAnimeIndex(); int dframe2 = GetGameRoomSpBonusAnimeCnt();
                    if (dframe2 >= ANIME_GAMEROOM_SPBONUS_ONE[0])
                    {
                        var dataObj = ary3.ElementAt(dframe);
                        int[] dataAry = (int[])dataObj;
                        Draw_gameRoomSpBonus(g, pyd, dataAry);
                    }
                }
            }
            //==========【共通演出】==========
            //------------------------------
            //◇大会【挑戦】エントリー【報酬】
            //------------------------------
            else if (
                (type == TYPE_ASSO_CHALLENGE)
                || (type == TYPE_ASSO_CHALLENGE_BONUS)
                )
            {
                //物体参照
                HscData hData = hscData_;
                // The tournament's game_ index selects the base game whose machine and icon are
                // shown.
                BaseGameData gData = apdat_.baseGameData_[hData.game_];

                //==左
                for (int cnt = 0; cnt < 2; cnt++)
                {
                    // Two staff figures stand at x 66 and 86, y 141; the first uses mode 1 and the
                    // second mode 0.
                    pxcnt = 66 + (20 * cnt); py = 141;
                    // From frame 40 of the bonus screen both staff clap: xcType alternates every 3
                    // ticks of frame2_, so ticks 0 to 2 give 0 and ticks 3 to 5 give 1.
                    int xcType = 0, xcAnime = 0, xcMode = 0;
                    if (cnt == 0) { xcMode = 1; }
                    else if (cnt == 1) { xcMode = 0; }
                    //拍手する場合がある
                    if (
                            ((type == TYPE_ASSO_CHALLENGE_BONUS) && (frame_ >= 40))
                        )
                    { xcAnime = 1; xcType = ((frame2_ % 6) / 3); }
                    //
                    Draw_eventCharaFrame(g, pxcnt, py, xcMode, xcAnime, 1, xcType);
                }

                // The clip is pushed only after the left staff are drawn, so the staff are not
                // clipped while the machine and right character are.
                g.ClipRect(30, 66, 180, 82, true);

                //==右
                pxcnt = 125;
                py = 122;
                //
                int mapchipIndex = gData.mapchipDataId_;
                // The machine is drawn at (95, 122), which is 30 left of pxcnt.
                MapchipData.DrawMapchip(g, pxcnt - 30, py, mapchipIndex, 0);
                //==右キャラ
                pxcnt = 175; py = 141;
                // The right character at (175, 141) uses the same clapping rule as the left staff.
                int xcAnime2 = 0, xcType2 = 0;
                if (
                        ((type == TYPE_ASSO_CHALLENGE_BONUS) && (frame_ >= 40))
                    )
                { xcAnime2 = 1; xcType2 = ((frame2_ % 6) / 3); }
                //
                Draw_eventCharaFrame(g, pxcnt, py, 2, xcAnime2, 2, xcType2);
                //
                if (type == TYPE_ASSO_CHALLENGE)
                {
                    // On the entry screen only, a speech balloon sits 51 pixels above the right
                    // character, at y 90.
                    apdat_.Draw_fukidashi(g, "来挑战吧!\0\0\0\0\0", pxcnt, py - 40 - 11);
                }
                //
                g.PopClip();


                //==ランクアップの場合
                if (
                        ((type == TYPE_ASSO_CHALLENGE_BONUS) && (frame_ >= 40))
                    )
                {
                    // value1_ indexes RANKUP_ADDPRICE, so it must be within that table's range
                    // whenever this screen is shown.
                    int addScore = HscData.RANKUP_ADDPRICE[value1_];
                    py = 87;
                    //
                    apdat_.Draw_plusMoney(g, 120, py, addScore, 9, 2);
                    if (
                            (frame_ >= 40) && (frame_ < 52)
                        )
                    {
                        // effFrame starts at 0 on frame 40, and the upper bound comes from the
                        // enclosing condition. The sparkle therefore plays from frame 40 up to
                        // 52.
                        int effFrame = frame_ - 40;
                        if (effFrame >= 0)
                        {
                            // effCycle steps through 0, 1 and 2, each lasting 4 frames: frames 40
                            // to 43 give 0, 44 to 47 give 1, and 48 to 51 give 2.
                            int effCycle = (effFrame % 12) / 4;
                            apdat_.DrawSeb(g, 120, py + 5, apdat_.resEffect_.seb[3], apdat_.resEffect_.img[6], effCycle);
                        }
                    }
                }
            }
            //------------------------------
            //◇大会挑戦アニメ
            //------------------------------
            else if (
                    (type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                )
            {
                // This branch is selected by the field type_ rather than the type argument. The
                // inner test repeats the outer one.
                if (
                        (type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                    )
                {
                    //手持ちの大会成績の終了済みを含めた合計スコア
                    HscData hscDatam = hscData_;
                    int holdingScore = 0;
                    // Entry cnt counts toward the total once animeData_[0] reaches 2 + 3 * cnt,
                    // which is phase 2, 5 or 8. For example, at phase 5 the first two players'
                    // scores are summed.
                    for (int cnt = 0; cnt < hscValue_.Length; cnt++)
                    {
                        // animeData_[0] drives a phase sequence. Phases 1 to 9 give three phases
                        // per player: (n - 1) / 3 is the player and (n - 1) % 3 is play, score or
                        // result. Phases of 10 and above show the total.
                        if (animeData_[0] < 2 + (3 * cnt)) continue;
                        holdingScore += hscValue_[cnt][0];
                    }
                    //
                    int pxs = 70;
                    pxcnt = 36;
                    py = 73;
                    g.SetColor(SC_WINDOW_WHITE);
                    g.DrawStringBold("合计", pxcnt, py - 1, Graphics.GetColorOfRGB(0x00, 0x00, 0x99));
                    g.SetColor(SC_WINDOW_BLACK);
                    // The running total is drawn at x 36 + 70 = 106, as 4 digits wide.
                    apdat_.Draw_scoreValue(g, pxcnt + pxs, py, holdingScore, 20, 4);

                    int pxs2 = 78;
                    pxcnt = 125;
                    py = 73;
                    g.SetColor(SC_WINDOW_WHITE);
                    g.DrawStringBold("最高得分\0", pxcnt, py - 1, Graphics.GetColorOfRGB(0x00, 0x00, 0x99));
                    g.SetColor(SC_WINDOW_BLACK);
                    // The best score shown beside it comes from the tournament data's
                    // GetPurposValue, drawn at x 203.
                    apdat_.Draw_scoreValue(g, pxcnt + pxs2, py, hscDatam.GetPurposValue(), 20, 4);
                }

                //物体参照
                GameData templeteData = null;
                BaseGameData gData = null;
                if (type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                {
                    HscData hData = hscData_;
                    // A plain game instance built from the tournament's game id supplies the base
                    // data and mapchip for all three machines.
                    templeteData = GameData.GetPlainGameData(hData.game_);
                    gData = templeteData.GetBaseGameData();
                }
                //===ゲーム
                MapchipData mapchipData = gData.GetMapchipData();
                // Three machines are drawn at the HSCPOS_X positions.
                for (int cnt = 0; cnt < 3; cnt++)
                {
                    int[] posAry = null;
                    if (type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) posAry = HSCPOS_X;
                    pxcnt = posAry[cnt];
                    py = 123;
                    int[] pcnt = null;
                    // Only the active player's machine animates: machine cnt gets display data on
                    // page 0 during its play or score phase, which is 1 or 2, 4 or 5, and 7 or 8.
                    // The others get null pcnt.
                    if (page_ == 0)
                    {
                        if (
                            ((cnt == 0) && ((animeData_[0] == 1) || (animeData_[0] == 2)))
                            || ((cnt == 1) && ((animeData_[0] == 4) || (animeData_[0] == 5)))
                            || ((cnt == 2) && ((animeData_[0] == 7) || (animeData_[0] == 8)))
                        )
                        {
                            pcnt = GameMachine.GetGameDisplayModeUpdate(gData, frame_);
                        }
                    }
                    MapchipData.Draw_mapchip(g, pxcnt, py, 0, mapchipData, 1, pcnt, 0);
                }

                //===ゲーム中
                for (int cnt = 0; cnt < 3; cnt++)
                {
                    //GMode.tempGDParam 初期化
                    {
                        // The static GameMachine.tempGDParam is cleared on every pass, and only
                        // bit 0 of element 0 is set, so values left in the shared array from
                        // earlier draws do not carry into this one.
                        for (int beef = 0; beef < (GameMachine.tempGDParam.Length); beef++) { GameMachine.tempGDParam[beef] = 0; }
                        GameMachine.tempGDParam[0] = 0;
                        GameMachine.tempGDParam[0] = kairo.unity.util.BitUtil.On(GameMachine.tempGDParam[0], 1 << 0);//折りたたみ
                        GameMachine.tempGDParam[1] = 0; GameMachine.tempGDParam[2] = 0;
                    }
                    //
                    int[] posAry = null;
                    if (type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) { posAry = HSCPOS_X; }
                    int optLen2 = 0;
                    // Players stand at the machine position plus the mapchip's first offset pair.
                    pxcnt = posAry[cnt] + mapchipData.offPos_[0][0];
                    py = 123 + mapchipData.offPos_[0][1];
                    GuestData descengGuestData = null;
                    // hscGuestAry_ supplies one guest index per machine, so it needs at least
                    // three entries here.
                    if (type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) descengGuestData = apdat_.guestData_[udat_.hscGuestAry_[cnt]];
                    // The base pose is 5, or 6 when the game's preparation_ is 0; during play it
                    // becomes 7 for preparation_ 0.
                    int descModeNo = 5;//顔
                    int animeAnmo = 0;
                    if (
                            (gData.preparation_ == 0)
                        )
                    {
                        descModeNo = 6;
                    }
                    if (
                            (type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                    && (page_ == 0)
                    )
                    {
                        if (
                                (
                                    ((cnt == 0) && (animeData_[0] == 1))
                                || ((cnt == 1) && (animeData_[0] == 4))
                                || ((cnt == 2) && (animeData_[0] == 7))
                                )
                        )
                        {
                            if (gData.preparation_ == 0)
                            {
                                descModeNo = 7;
                            }
                            // The play animation toggles every 4 frames: frame_ 0 to 3 gives 0 and
                            // 4 to 7 gives 1.
                            animeAnmo = ((frame_ % 8) / 4);
                            //ゲーム振動
                            int[] tmpOpt = GameMachine.GetGameDisplayModeUpdate(gData, frame_);
                            // When bit 1 of the display data is set, the player is raised by
                            // element 2, so the figure moves with the machine. This call is
                            // separate from the one in the machine loop and uses the same frame_.
                            if (kairo.unity.util.BitUtil.Check(tmpOpt[0], 1 << 1)) py += -tmpOpt[2];
                            //
                            int musicType = hscValue_[cnt][6];
                            if (musicType == 0)
                            {
                                int effCycle = ((animeData_[1] % 4) / 2);
                                apdat_.DrawSeb(g, pxcnt, py, apdat_.resEffect_.seb[6], apdat_.resEffect_.img[18], effCycle);
                            }
                        }
                    }

                    //高得点かどうか
                    bool isHScore = false;
                    if (type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                    {
                        if (page_ == 0)
                        {
                            // A player is done once the phase passes their score phase (2, 5 or
                            // 8). On pages other than 0, every player counts as done.
                            if ((cnt == 0) && (animeData_[0] > 2)) isHScore = true;
                            else if ((cnt == 1) && (animeData_[0] > 5)) isHScore = true;
                            else if ((cnt == 2) && (animeData_[0] > 8)) isHScore = true;
                        }
                        else isHScore = true;
                    }
                    if (isHScore)
                    {
                        // A finished player steps out beside the machine, to its x plus 20 at y
                        // 143, with pose 0, frame 0 and facing option 1.
                        pxcnt = posAry[cnt] + 20;
                        py = 143;
                        descModeNo = 0;
                        animeAnmo = 0; optLen2 = 1;
                    }

                    if (type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                    {
                        // On page 1 each player shows pose 8 or pose 10 depending on
                        // IsAchieveHighScore. On page 2, pose 8 animates only on success;
                        // otherwise frame 0 of the pose already chosen is kept.
                        if (page_ == 1)
                        {
                            if (this.IsAchieveHighScore(hscData_))
                            { descModeNo = 8; }
                            else//まけた
                            { descModeNo = 10; }
                            //
                            animeAnmo = Human.GetAnimeIndex(descModeNo, frame_);
                        }
                        else if (page_ == 2)
                        {
                            if (this.IsAchieveHighScore(hscData_))
                            { descModeNo = 8; animeAnmo = Human.GetAnimeIndex(descModeNo, frame_); }
                            else { animeAnmo = 0; }
                        }
                    }

                    //オーラ
                    if (descengGuestData.IsAura())
                    {
                        // The aura sits 2 pixels below the player and uses frame2_ through
                        // GetAuraFrame, as in the guest row above.
                        int auraFrame = udat_.GetAuraFrame(frame2_);
                        apdat_.DrawSeb(g, pxcnt, py + 2, apdat_.resEffect_.seb[5], apdat_.resEffect_.img[10], auraFrame);
                    }
                    game.UserData.SetDispPlayerData(descModeNo, descengGuestData, animeAnmo, optLen2, frame2_);
                    game.UserData.DrawDispPlayer(g, pxcnt, py, 0, animeAnmo);


                    if ((type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) && (page_ == 0))
                    {
                        // While a player has not yet finished (phase at or below 2, 5 or 8), a
                        // frame of the machine sprite is drawn over them at the machine's base
                        // position.
                        bool rightOn = false;
                        if ((cnt == 0) && (animeData_[0] <= 2)) rightOn = true;
                        else if ((cnt == 1) && (animeData_[0] <= 5)) rightOn = true;
                        else if ((cnt == 2) && (animeData_[0] <= 8)) rightOn = true;
                        if (rightOn)
                        {
                            int pxm = HSCPOS_X[cnt];
                            int pym = 123;
                            // The sprite frame depends on which of three specific base games is
                            // shown; any other game draws no overlay.
                            if (gData.id_ == BaseGameData.gameData_drive.id_)
                            {
                                apdat_.resMapChip_.seb[gData.GetMapchipData().seb_].DrawFrame(g, pxm, pym, apdat_.resMapChip_.img, 0x8, -1);
                            }
                            else if (gData.id_ == BaseGameData.gameData_race.id_)
                            {
                                apdat_.resMapChip_.seb[gData.GetMapchipData().seb_].DrawFrame(g, pxm, pym, apdat_.resMapChip_.img, 0x0, -1);
                            }
                            else if (gData.id_ == BaseGameData.gameData_shoting.id_)
                            {
                                apdat_.resMapChip_.seb[gData.GetMapchipData().seb_].DrawFrame(g, pxm, pym, apdat_.resMapChip_.img, 0+8, -1);
                            }
                        }
                    }


                    //==参加点表示
                    if (type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                    {
                        if ((animeData_[0] >= 1) && (animeData_[0] <= 9))
                        {
                            // plyid is the sub-phase (0 play, 1 score, 2 result) and plyid2 is the
                            // player, so only the active player gets the gauge.
                            int plyid = (animeData_[0] - 1) % 3;
                            int plyid2 = (animeData_[0] - 1) / 3;
                            if (cnt == plyid2)
                            {
                                int pxm = pxcnt - 18 + 4; int pym = py - 50;
                                apdat_.DrawSeb(g, pxm, pym, apdat_.resCom_.seb[64], apdat_.resCom_.img[290], 0);

                                int adds = 4;
                                // During play the marker index comes from RateConvert of
                                // animeData_[1] over the phase duration
                                // ANIME_HIGHSCORE_CHALLENGE_NEWVER[phase] into 0..7, minus 1. In
                                // the score and result sub-phases it stays at 4.
                                if (plyid == 0) { adds = GameUtil.RateConvert(animeData_[1], 0, ANIME_HIGHSCORE_CHALLENGE_NEWVER[animeData_[0]], 0, 7, true); adds--; }
                                // The clamp caps the marker at x offset 2 + 5 * 4 = 22, and the
                                // check below skips it when the index is negative.
                                adds = main.AppData.ClampMax(adds, 4);
                                if (adds >= 0)
                                    apdat_.DrawSeb(g, pxm + 0x2 + (0x5 * adds), pym + 0x9, apdat_.resCom_.seb[64], apdat_.resCom_.img[290], 1);
                            }
                        }


                        //==得意顔表示
                        if (page_ == 0)
                        {
                            if (
                                    ((cnt == 0) && (animeData_[0] == 1))
                                    || ((cnt == 1) && (animeData_[0] == 4))
                                    || ((cnt == 2) && (animeData_[0] == 7))
                            )
                            {
                                // During a player's play phase, a balloon chosen by element 3 of
                                // their score row is shown for the first 25 ticks.
                                if (animeData_[1] <= 25)
                                {
                                    apdat_.Draw_fukidashi(g, HSCFUKIDASHI_STR[hscValue_[cnt][3]], pxcnt + 2, py - 50);
                                }
                            }
                            //
                            if (
                                    ((cnt == 0) && (animeData_[0] == 3))
                                    || ((cnt == 1) && (animeData_[0] == 6))
                                    || ((cnt == 2) && (animeData_[0] == 9))
                            )
                            {
                                // In the result phase, a balloon from the two-level table indexed
                                // by elements 4 and 5 of the row is shown for the first 40 ticks.
                                if (animeData_[1] <= 40)
                                {
                                    int resultType = hscValue_[cnt][4];
                                    int resultType2 = hscValue_[cnt][5];
                                    apdat_.Draw_fukidashi(g, HSCFUKIDASHI_END_STR[resultType][resultType2], pxcnt + 2, py - 50);
                                }
                            }
                        }
                        //
                        else if ((page_ == 1) && (cnt == 1))
                        {
                            // On page 1 only the middle player, cnt 1, speaks, with one of two
                            // lines chosen by IsAchieveHighScore.
                            if (this.IsAchieveHighScore(hscData_))
                            {
                                apdat_.Draw_fukidashi(g, "成了!\0", pxcnt + 2, py - 50);
                            }
                            else
                            {
                                apdat_.Draw_fukidashi(g, "可惜\0\0", pxcnt + 2, py - 50);
                            }
                        }
                    }
                }

                if (type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                {
                    // A staff figure stands at the right edge, at (187, 136).
                    pxcnt = 187; py = 136;
                    Draw_eventCharaFrame(g, pxcnt, py, 2, 0, 2, 0);
                }
            }
            //------------------------------
            //◇年間プラン【実行】
            //------------------------------
            else if (
                        (type_ == TYPE_APLAN_TOP_NEWVER_P2)
                    )
            {
                // The scene is drawn only for display patterns 0 and 1; any other pattern leaves
                // the scene area with just the backdrop.
                ActivityData actiData = activityData_;

                if (
                        (actiData.dispPattern_ == 0)
                        || (actiData.dispPattern_ == 1)
                    )
                {
                    //==左
                    for (int cnt = 0; cnt < 2; cnt++)
                    {
                        // Staff stand at x 61 and 82, y 142.
                        pxcnt = 61 + (21 * cnt);
                        py = 142;
                        int xcAnime = 0, xcMode = 0;
                        if (cnt == 0) { xcMode = 1; }
                        else if (cnt == 1) { xcMode = 0; }
                        //
                        Draw_eventCharaFrame(g, pxcnt, py, xcMode, xcAnime, 1, 0);
                    }
                }

                if (
                        (actiData.dispPattern_ == 0)
                        || (actiData.dispPattern_ == 1)
                    )
                {
                    //==右キャラ（参加社員）
                    for (int cnt = 0; cnt < ary1.Size(); cnt++)
                    {
                        // Participating members are spaced 22 pixels apart from x 146; the count
                        // comes from ary1, which must hold GuestData.
                        pxcnt = 146 + (22 * cnt);
                        py = 142;

                        var guestObj = ary1.ElementAt(cnt);
                        GuestData ksguestData = (GuestData)guestObj;
                        game.UserData.SetDispPlayerData(0, ksguestData, 0, 2, frame_);
                        game.UserData.DrawDispPlayer(g, pxcnt, py, 0, 0);

                        //==吹き出し
                        if (cnt == 1)
                        {
                            // Only the second member (cnt 1) speaks, so with a single member no
                            // balloon appears. The line comes from DISP_COMMENT, indexed by the
                            // activity's balloon type and DISP_COMMENTINDEX.
                            apdat_.Draw_fukidashi(g, ActivityData.DISP_COMMENT[actiData.dispFukidashiType_][ActivityData.DISP_COMMENTINDEX], pxcnt, py - 51);
                        }
                    }
                }
            }
            //------------------------------
            //◇店員交代アニメ
            //------------------------------
            else if (
                (type == TYPE_TENANT_ITEM_ANIME)
                )
            {
                // This clip covers the whole branch and is popped at its end; the inner clip for
                // the caption is pushed and popped in between.
                g.ClipRect(30, 66, 180, 82, true);

                //==左キャラ
                BaseGameData bGameData = baseGameData_;
                for (int cnt = 0; cnt < 2; cnt++)
                {
                    // Staff stand at x 52 and 72, y 137, and clap on page 1, alternating every 3
                    // frames of frame_.
                    pxcnt = 52 + (20 * cnt); py = 137;
                    int xcType = 0, xcAnime = 0, xcMode = 0;
                    if (cnt == 0) { xcMode = 1; }
                    else if (cnt == 1) { xcMode = 0; }
                    //拍手する場合がある
                    if (
                            (page_ == 1)
                        )
                    { xcAnime = 1; xcType = ((frame_ % 6) / 3); }
                    //
                    Draw_eventCharaFrame(g, pxcnt, py, xcMode, xcAnime, 1, xcType);
                }


                //==右
                pxcnt = 120; py = 119;
                //
                int mapchipIndex = bGameData.mapchipDataId_;
                // The upgraded machine is drawn at (90, 119).
                MapchipData.DrawMapchip(g, pxcnt - 30, py, mapchipIndex, 0);


                //==説明文
                if (
                        (page_ == 1)
                    )
                {
                    int optframe = 0;
                    // This maps the combination value to a caption frame: 0 gives 1, 1 gives 2, 2
                    // gives 0, and -1 gives 3. Any other value keeps frame 0.
                    if (data.ItemData.tenantItemCombi == 0) optframe = 1;
                    else if (data.ItemData.tenantItemCombi == 1) optframe = 2;
                    else if (data.ItemData.tenantItemCombi == 2) optframe = 0;
                    else if (data.ItemData.tenantItemCombi == -1) optframe = 3;
                    py = 147;
                    // The caption slides up: the offset goes from 17 at frame 0 to 0 by frame 6.
                    // The clip 85..155 by 130..147 hides it until it enters.
                    int yopy = game.GameUtil.RateConvert(frame_, 0, 6, 17, 0, true);
                    g.ClipRect(85, py - 17, 70, 17, true);
                    apdat_.DrawSeb(g, 120, py + yopy, apdat_.resCom_.seb[75], apdat_.resCom_.img[333], optframe);
                    g.PopClip();
                }


                //==スーパー店員
                for (int cnt = 0; cnt < ary1.Size(); cnt++)
                {
                    var guestObj = ary1.ElementAt(cnt);
                    GuestData ksguestData = (GuestData)guestObj;
                    // Members stand 20 pixels apart from x 168, y 136, in pose 0 frame 0 with
                    // facing 2.
                    pxcnt = 168 + (20 * cnt); py = 136;
                    int ganimeMode = 0, ganimeNo = 0;
                    game.UserData.SetDispPlayerData(ganimeMode, ksguestData, ganimeNo, 2, frame2_);
                    game.UserData.DrawDispPlayer(g, pxcnt, py, 0, ganimeNo);
                }


                int pxs = 70;
                int pxs2 = 115;
                if (page_ == 0)
                {
                    // In phase 1 of page 0 an icon travels from y 70 to y 115 over
                    // ANIME_GAMESTREN[1] ticks. py is reused here to hold that travel position.
                    if (animeData_[0] == 1)
                    {
                        py = GameUtil.RateConvert(animeData_[1], 0, ANIME_GAMESTREN[animeData_[0]], pxs, pxs2, true);
                        Draw_icon(g, TYPE_BEFRIEND5, py - 8, 1, 0);
                    }
                }
                else if ((page_ == 1) && (frame_ < 12))
                {
                    // During the first 12 frames of page 1 a sparkle plays at (120, 115), cycling
                    // frames 0, 1 and 2 every 4 frames.
                    int effCycle = ((frame_ % 12) / 4);
                    apdat_.DrawSeb(g, 120, pxs2, apdat_.resEffect_.seb[3], apdat_.resEffect_.img[6], effCycle);
                }
                //
                g.PopClip();
            }
            //------------------------------
            //◇ゲーム開発アニメ
            //------------------------------
            else if (
                (type == TYPE_DEVEL_NV_ANIME)
                || (type == TYPE_DEVEL_NV_DEVELSTART)
                )
            {
                // This scene is mirrored: staff stand on the right and members on the left.
                g.ClipRect(30, 66, 180, 82, true);

                //==左キャラ
                GameData cGameData = gameData_;
                for (int cnt = 0; cnt < 2; cnt++)
                {
                    // Staff stand at x 188 and 168, y 137.
                    pxcnt = 188 - (20 * cnt); py = 137;
                    int xcType = 0, xcAnime = 0, xcMode = 0;
                    if (cnt == 0) { xcMode = 1; }
                    else if (cnt == 1) { xcMode = 0; }
                    //拍手する場合がある
                    if (type == TYPE_DEVEL_NV_ANIME)
                    {
                        // In the development animation the staff clap only on page 1. At the start
                        // of development they play animation 3, which alternates every 6 frames.
                        if (page_ == 1)
                        { xcAnime = 1; xcType = ((frame_ % 6) / 3); }
                    }
                    else if (type == TYPE_DEVEL_NV_DEVELSTART)
                    {
                        xcAnime = 3; xcType = ((frame_ % 12) / 6);
                    }
                    //
                    Draw_eventCharaFrame(g, pxcnt, py, xcMode, xcAnime, 2, xcType);
                    //
                    if (
                            (type == TYPE_DEVEL_NV_DEVELSTART) && (cnt == 1)
                        )
                    {
                        // At the start of development the second staff member, at x 168, speaks
                        // from y 85.
                        apdat_.Draw_fukidashi(g, "加油!\0\0", pxcnt, py - 52);
                    }
                }


                //==右
                pxcnt = 120; py = 119;
                //
                int mapchipIndex = cGameData.GetBaseGameData().mapchipDataId_;
                MapchipData.DrawMapchip(g, pxcnt - 30, py, mapchipIndex, 0);


                //==スーパー店員
                for (int cnt = 0; cnt < ary1.Size(); cnt++)
                {
                    var guestObj = ary1.ElementAt(cnt);
                    GuestData ksguestData = (GuestData)guestObj;
                    // Members stand 20 pixels apart from x 57.
                    pxcnt = 52 + (20 * cnt) + 5;
                    py = 136;
                    int ganimeMode = 0, ganimeNo = 0;
                    //
                    if (type == TYPE_DEVEL_NV_ANIME)
                    {
                        // In the development animation members work (mode 13) once page 0 reaches
                        // phase 1. At the start of development they work continuously, alternating
                        // every 3 frames.
                        if (
                                (page_ == 0)
                                && (animeData_[0] >= 1)
                        )
                        {
                            ganimeMode = 13; ganimeNo = Human.GetAnimeIndex(ganimeMode, frame_);
                        }
                    }
                    else if (type == TYPE_DEVEL_NV_DEVELSTART)
                    {
                        ganimeMode = 13; ganimeNo = ((frame_ % 6) / 3);
                    }
                    game.UserData.SetDispPlayerData(ganimeMode, ksguestData, ganimeNo, 1, frame2_);
                    game.UserData.DrawDispPlayer(g, pxcnt, py, 0, ganimeNo);
                }


                int pxs2 = 115;
                //
                if (type == TYPE_DEVEL_NV_ANIME)
                {
                    if ((page_ == 1) && (frame_ < 12))
                    {
                        // This is the same 12-frame sparkle as in the upgrade scene, drawn at
                        // (120, 115).
                        int effCycle = ((frame_ % 12) / 4);
                        apdat_.DrawSeb(g, 120, pxs2, apdat_.resEffect_.seb[3], apdat_.resEffect_.img[6], effCycle);
                    }
                }
                //
                g.PopClip();
            }
            //------------------------------
            //ゲーム開発完了リアクション用
            //------------------------------
            else if (
                    (type == TYPE_DEVEL_NV_ANIME_ITEM)
                )
            {
                g.ClipRect(30, 66, 180, 82, true);

                //==左キャラ
                for (int cnt = 0; cnt < 2; cnt++)
                {
                    // Staff stand at x 190 and 170 and celebrate once the phase passes 4,
                    // alternating every 6 frames.
                    pxcnt = 190 - (20 * cnt); py = 137;
                    int xcType = 0, xcAnime = 0, xcMode = 0;
                    if (cnt == 0) { xcMode = 1; }
                    else if (cnt == 1) { xcMode = 0; }
                    //拍手する場合がある
                    if (animeData_[0] > 4)
                    {
                        xcAnime = 3; xcType = ((frame_ % 12) / 6);
                    }
                    //
                    Draw_eventCharaFrame(g, pxcnt, py, xcMode, xcAnime, 2, xcType);
                    //
                    if (
                                (cnt == 1) && (animeData_[0] > 4)
                            )
                    {
                        // The celebrating second staff member also gets a balloon.
                        apdat_.Draw_fukidashi(g, "成了!\0", pxcnt, py - 52);
                    }
                }


                //==右
                pxcnt = 120; py = 119;
                //
                int mapchipIndex = udat_.GetGameDevelGameData().GetBaseGameData().mapchipDataId_;
                MapchipData.DrawMapchip(g, pxcnt - 30, py, mapchipIndex, 0);


                //==開発者表示
                GuestData guestData = udat_.GetGameDevelDeveloperData();
                pxcnt = 70;
                py = 136;
                int ganimeMode = 0, ganimeNo = 0;
                if (animeData_[0] == 1)
                {
                    ganimeMode = 13; ganimeNo = ((animeData_[1] % 12) / 6);
                }
                else if (animeData_[0] > 4)
                {
                    ganimeMode = 14; ganimeNo = ((frame_ % 12) / 6);
                }
                // Mode 14 adds a resHuman_ sprite 1 pixel above the developer's feet.
                if (ganimeMode == 14) apdat_.DrawSeb(g, pxcnt, py - 1, apdat_.resHuman_.seb[17], apdat_.resHuman_.img[0], 1);
                game.UserData.SetDispPlayerData(ganimeMode, guestData, ganimeNo, 1, frame2_);
                game.UserData.DrawDispPlayer(g, pxcnt, py, 0, ganimeNo);
                //
                g.PopClip();
            }
            //==========【共通演出】==========
            //------------------------------
            //◇年齢人気がリセットされるので数値アップのお知らせ
            //------------------------------
            else if (
                    (type_ == TYPE_GENERATION_BONUSUP)
                )
            {
                // The row ends scale with the guest count over 2..10 between the YOKOLINE_POS_L
                // and YOKOLINE_POS_R values.
                int pxSta = GameUtil.RateConvert(ary1.Size(), 2, 10, YOKOLINE_POS_L[0], YOKOLINE_POS_L[1], true);
                int pxEnd = GameUtil.RateConvert(ary1.Size(), 2, 10, YOKOLINE_POS_R[0], YOKOLINE_POS_R[1], true);
                py = 140;
                // A single guest is placed at x 120 instead of on the computed row.
                if (ary1.Size() == 1) { pxSta = 120; pxEnd = 120; }
                //
                for (int cnt = 0; cnt < ary1.Size(); cnt++)
                {
                    var guestObj = ary1.ElementAt(cnt);
                    GuestData ksguestData = (GuestData)guestObj;
                    int pxd = 0, pxdopt = -2;
                    int ganimeMode = 8, ganimeNo = Human.GetAnimeIndex(ganimeMode, frame_);

                    pxd = GameUtil.RateConvert(cnt, 0, ary1.Size() - 1, pxSta, pxEnd, true);
                    int ctype = 1;
                    // Facing flips for the second half of the row only when there is more than one
                    // guest, so a lone guest keeps ctype 1 and offset -2.
                    if ((cnt >= ary1.Size() / 2) && (ary1.Size() > 1))
                    {
                        ctype = 2;
                        pxdopt = 2;
                    }
                    game.UserData.SetDispPlayerData(ganimeMode, ksguestData, ganimeNo, ctype, frame2_);
                    game.UserData.DrawDispPlayer(g, pxd + pxdopt, py, 0, ganimeNo);
                }

                //お知らせ表示
                if ((page_ == 1) && (frame_ >= 40))
                {
                    // value2_ selects a row of GenerationData.EVENTOCCUR_DATA: element 1 is the
                    // fee increase shown here, and element 0 is the generation used in the message
                    // pass.
                    int changeIndex = value2_;
                    int bonusPlus = data.GenerationData.EVENTOCCUR_DATA[changeIndex][1];
                    py = 87;
                    apdat_.Draw_plusMoney(g, 120, py, bonusPlus, 9, 2);
                    if (
                            (frame_ >= 40) && (frame_ < 52)
                        )
                    {
                        int effFrame = frame_ - 40;
                        if (effFrame >= 0)
                        {
                            int effCycle = (effFrame % 12) / 4;
                            apdat_.DrawSeb(g, 120, py + 5, apdat_.resEffect_.seb[3], apdat_.resEffect_.img[6], effCycle);
                        }
                    }
                }
            }
            //------------------------------
            //◇チーム出場お知らせ
            //------------------------------
            else if (
                    (type_ == TYPE_TM_P2)
                )
            {
                for (int cnt = 0; cnt < 2; cnt++)
                {
                    // Staff stand at x 67 and 87, y 137.
                    pxcnt = 67 + (20 * cnt); py = 137;
                    int xcType = 0, xcAnime = 0, xcMode = 0;
                    if (cnt == 0) { xcMode = 1; }
                    else if (cnt == 1) { xcMode = 0; }
                    //
                    Draw_eventCharaFrame(g, pxcnt, py, xcMode, xcAnime, 1, xcType);
                }

                //物体参照
                TMData tData = tmData_;

                //==ギャラリー（参加社員）
                for (int cnt = 0; cnt < tData.GetMemberNum(); cnt++)
                {
                    pxcnt = 143 + (20 * cnt);
                    py = 138;

                    // Team members come from ntmGuestData_ through the guest table, one for each
                    // of GetMemberNum members, spaced 20 pixels apart from x 143.
                    GuestData ksguestData = apdat_.guestData_[tData.ntmGuestData_[cnt]];
                    game.UserData.SetDispPlayerData(0, ksguestData, 0, 2, frame_);
                    game.UserData.DrawDispPlayer(g, pxcnt, py - 1, 0, 0);

                    //==吹き出し
                    if (cnt == 0)
                    {
                        string tmpbuff = "决胜吧!";
                        // tm_[2] selects the first member's line: 1 to 3 gives the second text,
                        // above 3 gives the third, and anything else keeps the default.
                        if (
                                (tData.tm_[2] >= 1) && (tData.tm_[2] <= 3)
                            )
                        { tmpbuff = "要报仇!\0\0\0\0"; }
                        else if (tData.tm_[2] > 3)
                        { tmpbuff = "要赢!\0\0\0"; }
                        apdat_.Draw_fukidashi(g, tmpbuff, pxcnt, py - 54);
                    }
                }
            }
            //==========【共通演出】==========

            //==メッセージここから
            //------------------------------
            //◇イベント告知
            //------------------------------
            if (
                (type == TYPE_VACATION_P2_CAP_FINISH)
                || (type == TYPE_GAMEROOM2_FINISH)
                )
            {
                // The message pass chooses by the type argument again. Here pyd is 167.
                pyd = 167 - (pyopt / 2);
                // Pages other than 3 get a dark strip 56 high starting at y 156. Page 3 gets a
                // framed box from y 142 to 188, with two sprites below it.
                if (page_ != 3)
                {
                    Draw_blackBack(g, 9, pyd - 11, 222, 56);
                }
                else
                {
                    int pyBox = pyd - 2;
                    apdat_.DrawBox(g, 26, pyBox - 23, 214, pyBox - 23 + 46, 1);
                    apdat_.DrawSeb(g, 179, pyBox + 32, apdat_.resCom_.seb[6], apdat_.resCom_.img[6], 8);
                    pxcnt = 199;
                    py = pyBox + 51 - 1;
                    apdat_.DrawSeb(g, pxcnt, py, apdat_.resCom_.seb[48], apdat_.resCom_.img[126], 0);
                }

                if ((page_ == 0) || (page_ == 1))
                {
                    g.SetColor(SC_WINDOW_WHITE);
                    string headStr = string.Empty;
                    // The heading is centred at x 120; the vacation heading appends to the
                    // activity's name.
                    if (type == TYPE_GAMEROOM2_FINISH) headStr = "游戏交流会举办中\0\0";
                    else if (type == TYPE_VACATION_P2_CAP_FINISH) headStr = activityData_.name_ + "实行中\0";
                    g.DrawStringBold(headStr, 120, pyd, Graphics.GetColorOfRGB(0x00, 0x00, 0x99), 2);
                    g.SetColor(SC_WINDOW_BLACK);

                    //進行バー
                    int barW = 150;
                    int barH = 12;
                    // The bar frame is 150 by 12 at (45, 184). The fill starts 2 pixels inside, is
                    // 8 high, and is at most 148 wide.
                    pxcnt = 120 - (barW / 2);
                    py = pyd + 17;
                    g.DrawImage(apdat_.resCom_.img[278], pxcnt, py, 0, 0, barW, barH);
                    // The fill reaches its full 148 pixels at frame 80, the same frame the page 0
                    // cursor appears. Page 1 always shows the full bar.
                    int barLen = GameUtil.RateConvert(frame_, 0, 80, 0, barW - 2, true);
                    if (page_ == 1) barLen = barW - 2;
                    g.DrawImage(apdat_.resCom_.img[278], pxcnt + 2, py + 2, 0, 12, barLen, 8);
                }
                else if (page_ == 2)
                {
                    // Page 2 delegates to Draw_effValue, and its cursor appears when effData_[0]
                    // is 6.
                    Draw_effValue(g, type_);
                }
                else if (page_ == 3)
                {
                    g.SetColor(SC_WINDOW_BLACK);
                    // Page 3 draws the prepared text layout from (36, 162).
                    textLay_.Draw(g, 36, pyd - 5);
                }

                if (page_ == 0)
                {
                    if (frame_ >= 80) Draw_btmCursor(g);
                }
                else if (page_ == 2)
                {
                    if (effData_[0] == 6) Draw_btmCursor(g);
                }
                else if ((page_ == 3) && (frame_ >= 40))
                {
                    Draw_btmCursor(g);
                }
            }
            //------------------------------
            //◇大会挑戦アニメ
            //------------------------------
            else if (
                    (type == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                )
            {
                // Page 3 and page 0 draw the same box. Page 2 and any other page except 1 draw the
                // dark strip. Page 1 gets the framed box with two sprites.
                pyd = 167 - (pyopt / 2);
                if (page_ == 3)
                {
                    apdat_.DrawBox(g, 12, 136, 227, 205);
                }
                else if ((type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) && (page_ == 0))
                {
                    apdat_.DrawBox(g, 12, 136, 227, 205);
                }
                else if (page_ != 1)
                {
                    Draw_blackBack(g, 9, pyd - 11, 222, 56);
                }
                else
                {
                    int pyBox = pyd - 2;
                    apdat_.DrawBox(g, 26, pyBox - 23, 214, pyBox - 23 + 46, 1);
                    apdat_.DrawSeb(g, 179, pyBox + 32, apdat_.resCom_.seb[6], apdat_.resCom_.img[6], 8);
                    pxcnt = 199;
                    py = pyBox + 51 - 1;
                    apdat_.DrawSeb(g, pxcnt, py, apdat_.resCom_.seb[48], apdat_.resCom_.img[126], 0);
                }

                if (page_ == 0)
                {
                    if (type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                    {
                        int jampy = 0;
                        // The name row sits at y 164.
                        py = pyd + -3;
                        string nameStr = string.Empty;
                        if ((animeData_[0] >= 1) && (animeData_[0] <= 9))
                        {
                            int plyid = (animeData_[0] - 1) % 3;
                            int plyid2 = (animeData_[0] - 1) / 3;
                            GuestData guestData = apdat_.guestData_[udat_.hscGuestAry_[plyid2]];
                            nameStr += guestData.name_;
                            // The suffix depends on the sub-phase: one text during play, another
                            // during the score and result phases.
                            if (plyid == 0) nameStr += "正在游戏\0\0\0";
                            else nameStr += "的得分\0\0";
                            if (plyid == 1)
                            {
                                // During the score sub-phase the number bounces, with peak 6 over
                                // that phase's duration, driven by animeData_[1].
                                jampy = -(int)GameUtil.GetParabolaValue(6, ANIME_HIGHSCORE_CHALLENGE_NEWVER[animeData_[0]], animeData_[1]);
                            }
                            // The row is a 16-pixel face plus a 2-pixel gap plus the text. For
                            // example, a text 100 pixels wide gives strW 118, so the face starts
                            // at x 61 and the text, right-anchored, ends at x 179.
                            int strW = 18 + fontObject.StringWidth(nameStr);
                            g.SetColor(SC_WINDOW_BLACK);
                            pxcnt = 120 - (strW / 2);
                            Draw_charaBackRect(g, pxcnt - 1, py - 2, 16, 16);
                            Draw_charaClip(g, pxcnt - 1, py - 1, guestData.faceImg_, guestData.bodyImg_, 1, 15, 14);
                            g.SetColor(SC_WINDOW_BLACK);
                            g.DrawString(nameStr, 120 + (strW / 2), py, 4);
                        }
                        else if (animeData_[0] >= 10)
                        {
                            nameStr = "的合计得分";
                            // The total row reserves 48 pixels for three 16-pixel faces, plus a
                            // 6-pixel gap before the text.
                            int strW = fontObject.StringWidth(nameStr) + 6 + 48;
                            g.SetColor(SC_WINDOW_BLACK);
                            g.DrawString(nameStr, 120 + (strW / 2), py, 4);
                            int pxFace = 120 - (strW / 2);
                            for (int cnt = 0; cnt < udat_.hscGuestAry_.Length; cnt++)
                            {
                                GuestData guestData = apdat_.guestData_[udat_.hscGuestAry_[cnt]];
                                // Faces are packed 16 pixels apart from the left edge of the row,
                                // one for each hscGuestAry_ entry.
                                pxcnt = pxFace + (16 * cnt) + 1;
                                Draw_charaBackRect(g, pxcnt - 1, py - 2, 16, 16);
                                Draw_charaClip(g, pxcnt - 1, py - 1, guestData.faceImg_, guestData.bodyImg_, 1, 15, 14);
                            }
                        }

                        //得点
                        int dispScore = 0;
                        if ((animeData_[0] >= 1) && (animeData_[0] <= 9))
                        {
                            if ((animeData_[0] == 1) || (animeData_[0] == 4) || (animeData_[0] == 7))
                            {
                                //プレイ中は適当な桁数の数字を表示
                                int realScore = 0;
                                if (animeData_[0] == 1) realScore = hscValue_[0][0];
                                else if (animeData_[0] == 4) realScore = hscValue_[1][0];
                                else if (animeData_[0] == 7) realScore = hscValue_[2][0];
                                int figNum = 0;
                                // While a player is playing, the real score is hidden behind a
                                // random number of about the same length. The digit count is its
                                // text width divided by 6, with a minimum of 2.
                                figNum = main.AppData.ClampMin(fontObject.StringWidth(string.Empty + realScore) / 6, 2);
                                int figMax = 1;
                                for (int fig = 0; fig < figNum; fig++) { figMax *= 10; }
                                // For example, a 24-pixel-wide score gives figNum 4 and figMax
                                // 10000, so the shown value is 1000 plus Random(9000). It changes
                                // every draw.
                                dispScore = GameUtil.Random(figMax - (figMax / 10)) + (figMax / 10);
                            }
                            else if (animeData_[0] <= 3) dispScore = hscValue_[0][0];
                            else if (animeData_[0] <= 6) dispScore = hscValue_[1][0];
                            else if (animeData_[0] <= 9) dispScore = hscValue_[2][0];
                        }
                        else if (animeData_[0] >= 10)
                        {
                            // From phase 10 the figure is the sum of every player's score.
                            for (int cnt = 0; cnt < hscValue_.Length; cnt++)
                            {
                                dispScore += hscValue_[cnt][0];
                            }
                        }
                        pxcnt = 110;
                        py = pyd + 21 - 1;
                        g.SetColor(SC_WINDOW_WHITE);
                        // The label sits at x 65 and y 187; the score is drawn at x 174 and
                        // carries the bounce offset.
                        g.DrawStringBold("得分\0", pxcnt - 45, py, Graphics.GetColorOfRGB(0x00, 0x00, 0x99), 1);
                        apdat_.Draw_scoreValue(g, pxcnt + 45 + 19, py + jampy, dispScore, 20, 4);

                        //各得点
                        if (animeData_[0] >= 10)
                        {
                            // In the total phase each finished player's score appears above their
                            // position, at x plus 20 and y 92.
                            for (int cnt = 0; cnt < 3; cnt++)
                            {
                                bool isHScore = false;
                                if ((cnt == 0) && (animeData_[0] > 2)) isHScore = true;
                                else if ((cnt == 1) && (animeData_[0] > 5)) isHScore = true;
                                else if ((cnt == 2) && (animeData_[0] > 8)) isHScore = true;
                                if (isHScore)
                                {
                                    int[] posAry = HSCPOS_X;
                                    pxcnt = posAry[cnt] + 20;
                                    py = 91;
                                    apdat_.Draw_scoreValue(g, pxcnt, py - 40 + 41, hscValue_[cnt][0], 20, 2);
                                }
                            }
                        }
                    }
                }
                else if (page_ == 2)
                {
                    Draw_effValue(g, type_);
                }
                else if (page_ == 1)
                {
                    g.SetColor(SC_WINDOW_BLACK);
                    textLay_.Draw(g, 36, pyd - 5);
                }

                if (page_ == 0)
                {
                    if ((type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) && (animeData_[0] == 999))
                    {
                        // Page 0 shows its cursor only at phase 999, the final phase.
                        Draw_btmCursor(g, 214, 207);
                    }
                }
                else if (page_ == 2)
                {
                    if (effData_[0] == 6) Draw_btmCursor(g);
                }
                else if (page_ == 1)
                {
                    if (frame_ >= 40) Draw_btmCursor(g, 221, 204);
                }
                else if (page_ == 3)
                {
                    //パラメータ表
                    int colW = 63;
                    // The table has a 62-pixel label column and 44-pixel value columns. With three
                    // value columns each rule is 62 + 132 = 194 pixels long, and rows are 16 high.
                    int cellW = 44;
                    int lineW = colW - 1 + (cellW * 3);
                    int cellH = 16;
                    px = 22;
                    pyd = 151;
                    g.SetColor(Graphics.GetColorOfRGB(214, 236, 244));
                    g.DrawRect(px, pyd, colW - 1, 56);
                    // The table has one row per parameter name.
                    for (int row = 0; row < GuestData.PARAM_NAME.Length; row++)
                    {
                        py = pyd + (cellH * row);
                        g.SetColor(Graphics.GetColorOfRGB(214, 236, 244));
                        g.DrawRect(px, py, colW - 1, cellH - 1);
                        g.DrawLine(px, py + cellH, px + lineW - 1, py + cellH, 1);
                        g.SetColor(Graphics.GetColorOfRGB(255, 255, 223));
                        g.FillRect(px + 1, py + 1, colW - 2, cellH - 2);
                        Draw_icon(g, px + 2, py, 19, row);
                        g.SetColor(SC_WINDOW_BLUE);
                        g.DrawString(GuestData.PARAM_NAME[row], px + 2 + 18, py + 2, 1);
                        // There is one column per grGuestAry_ slot. A slot holding -1 gets an
                        // empty cell outline and nothing else.
                        for (int col = 0; col < udat_.grGuestAry_.Length; col++)
                        {
                            pxcnt = px + (colW - 1) + (cellW * col);
                            g.SetColor(Graphics.GetColorOfRGB(214, 236, 244));
                            g.DrawRect(pxcnt, py, cellW - 1, cellH - 1);
                            if (udat_.grGuestAry_[col] == -1) continue;

                            // ary2 entry col holds an int[][] per guest. Element 4 of each row is
                            // the value shown, and element 1 is compared against it.
                            int[][] paramAry = (int[][])ary2.ElementAt(col);
                            int paramValue = paramAry[row][4];
                            int numImage = 13;
                            // When the shown value differs from element 1 of the row, the number
                            // uses image set 15 instead of 13.
                            if (paramAry[row][1] != paramValue) numImage = 15;
                            g.SetColor(Graphics.GetColorOfRGB(57, 57, 70));
                            g.FillRect(pxcnt + 1, py + 1, cellW - 2, cellH - 2);
                            int paramMax = GuestData.PARAM_VALUE_MAX2[row];
                            // The coloured bar scales the value against PARAM_VALUE_MAX2 for the
                            // row into the cell's 42-pixel interior.
                            int barLen = GameUtil.RateConvert(paramValue, 0, paramMax, 0, cellW - 2, true);
                            // Rows 0 to 4 each get their own bar colour. A later row would keep
                            // the grey cell fill colour.
                            if (row == 0) g.SetColor(Graphics.GetColorOfRGB(252, 54, 0));
                            else if (row == 1) g.SetColor(Graphics.GetColorOfRGB(84, 188, 255));
                            else if (row == 2) g.SetColor(Graphics.GetColorOfRGB(103, 255, 121));
                            else if (row == 3) g.SetColor(Graphics.GetColorOfRGB(248, 248, 248));
                            else if (row == 4) g.SetColor(Graphics.GetColorOfRGB(255, 251, 0));
                            g.FillRect(pxcnt + 1, py + 1, barLen, cellH - 2);
                            apdat_.DrawNumImage(g, numImage, paramValue, pxcnt + (cellW / 2), py + 3, 0, 2);
                        }
                    }
                    //参加者の顔
                    for (int col = 0; col < udat_.grGuestAry_.Length; col++)
                    {
                        // Faces are centred above their columns at y 138, and empty slots are
                        // skipped.
                        pxcnt = px + (colW - 1) + (cellW * col) + (cellW / 2) - 8;
                        py = pyd - 13;
                        if (udat_.grGuestAry_[col] == -1) continue;
                        GuestData guestData = apdat_.guestData_[udat_.grGuestAry_[col]];
                        Draw_charaBackRect(g, pxcnt - 1, py - 2, 16, 16);
                        Draw_charaClip(g, pxcnt - 1, py - 1, guestData.faceImg_, guestData.bodyImg_, 1, 15, 14);
                    }
                    // The cursor waits for IsFinishGRSimpleAnime.
                    if (IsFinishGRSimpleAnime())
                    {
                        Draw_btmCursor(g, 216, 209);
                    }
                }
            }
            //------------------------------
            //◇ゲーム開発開始
            //------------------------------
            else if (
                    (type == TYPE_DEVEL_NV_DEVELSTART)
                )
            {
                // Both lines are centred at x 120, at y 165 and 187, and the cursor is shown at
                // once.
                pyd = 165;
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(gameData_.name_ + "的开发\0", 120, pyd, 2);
                g.DrawString("开始了!!\0\0\0\0\0", 120, pyd + 22, 2);
                Draw_btmCursor(g);
            }
            //==エントリー描画
            else if (
                (type == TYPE_DEVEL_NV_ANIME_ITEM)
                || (type == TYPE_DEVEL_NV_ANIME_STUDY)
                )
            {
                //物体参照
                GameData hData = udat_.GetGameDevelGameData();
                string buffStr = "改良中\0";

                // The row is an 18-pixel icon, then the game name, then the suffix. It is centred
                // on x 120, and the suffix is right-anchored at px + pxs.
                int pxs = 18 + fontObject.StringWidth(hData.name_) + fontObject.StringWidth(buffStr);
                px = 120 - (pxs / 2); pyd = 176;
                g.SetColor(SC_WINDOW_BLACK);
                Draw_icon(g, px, pyd - 2, 6, hData.GetBaseGameData().icon_);
                g.DrawString(hData.name_, px + 18, pyd);
                g.DrawString(buffStr, px + pxs, pyd, 4);
            }
            //------------------------------
            //◇大会エントリーファンクション
            //------------------------------
            else if (
                    (type == TYPE_ASSO_CHALLENGE)
                )
            {
                //物体参照
                HscData hData = hscData_;
                BaseGameData gData = apdat_.baseGameData_[hData.game_];

                //==バナーゲーム
                pyd = 159;
                // The banner begins at x 30: the game icon is at x 45 with the name at x 65, and
                // the difficulty label is at x 123.
                pxcnt = 30; py = pyd;
                //
                int pxIcon = pxcnt + 38 - 23;
                Draw_icon(g, pxIcon, py - 2, 6, gData.icon_);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(gData.name_, pxIcon + 20, py);
                //
                int px3 = pxcnt + 106 - 10;
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString("难度", px3 + 27, py);
                // The difficulty icon frame is the tournament's rank_ plus 2.
                Draw_icon(g, px3 + 27 + 28, py - 1, 23, hData.rank_ + 2);

                //==費用
                px = 70; pyd = 177;
                g.SetColor(SC_WINDOW_BLACK);
                // HscData.COSTMODE selects how the cost is shown: 1 shows money via Draw_money, 0
                // shows an icon and a number image.
                if (
                        (HscData.COSTMODE == 1)
                    )
                {
                    g.DrawString("费用", px, pyd);
                    apdat_.Draw_money(g, 170, pyd + 1, hData.GetCost(), 11, 4);
                }
                else if (HscData.COSTMODE == 0)
                {
                    Draw_icon(g, px - 18 - 7, pyd - 2, 18, 0);
                    g.DrawString("费用", px - 7 + 2, pyd);
                    int fignum = 18;
                    // When ChPayHeart rejects the cost, the number switches from image set 18 to
                    // 14.
                    if (udat_.ChPayHeart(hData.GetCost()) == false) { fignum = 14; }
                    apdat_.DrawNumImage(g, fignum, hData.GetCost(), 180, pyd + 1, 0, 4);
                }

                //==メッセージ
                pyd = 192;
                int SCOPE = 45;
                for (int cnt = 0; cnt < 2; cnt++)
                {
                    // Two buttons sit 45 pixels either side of x 120, at x 75 and 165. Index 0 is
                    // the confirm choice, and the one equal to select_ is highlighted.
                    pxcnt = 120 - SCOPE + ((SCOPE * 2) * cnt);
                    py = pyd;
                    string buffm = (cnt != 0) ? "再想想\0" : "挑战!\0\0";
                    bool option2 = (cnt == select_);
                    Draw_btmMsg_touch(g, buffm, pxcnt, py, option2, option2, SC_WINDOW_BLACK, cnt);
                }
            }
            //------------------------------
            //◇年間プラン【実行】
            //------------------------------
            else if (
                        (type_ == TYPE_APLAN_TOP_NEWVER_P2)
                    )
            {
                //テキスト
                pyd = 158;
                // The activity's explanation is centred at y 165, and the two buttons, 44 pixels
                // either side of centre, sit at y 186.
                py = pyd + 18 - 11;
                g.SetColor(SC_WINDOW_BLACK);
                ActivityData actiData = activityData_;

                g.DrawString(actiData.explain_, 120, py, 2);

                py = pyd + 34 - 6;

                int SCOPE = 44;

                for (int cnt = 0; cnt < 2; cnt++)
                {
                    pxcnt = 120 - SCOPE + ((SCOPE * 2) * cnt);
                    string buffm = (cnt != 0) ? "再想想\0" : "实行\0\0";
                    bool option2 = (cnt == select_);
                    Draw_btmMsg_touch(g, buffm, pxcnt, py, option2, option2, SC_WINDOW_BLACK, cnt);
                }
            }
            //------------------------------
            //◇店員交代アニメ
            //------------------------------
            else if (
                    (type == TYPE_TENANT_ITEM_ANIME)
                )
            {
                pyd = 167 - (pyopt / 2);
                Draw_effValue(g, type_);
                // The cursor appears only on page 1, once effData_[0] reaches 6.
                if ((page_ == 1) && (effData_[0] == 6))
                {
                    Draw_btmCursor(g);
                }
            }
            //------------------------------
            //◇ゲーム開発アニメ
            //------------------------------
            else if (
                    (type == TYPE_DEVEL_NV_ANIME)
                )
            {
                pyd = 167 - (pyopt / 2);
                if (page_ == 0)
                {
                    g.SetColor(SC_WINDOW_BLACK);
                    // Page 0 shows a single centred line at y 175.
                    g.DrawString("游戏开发中\0\0", 120, pyd + 8, 2);
                }
                else if (page_ == 1)
                {
                    // The two-line text is revealed by a clip whose height grows from 0 to
                    // 58 between frames 5 and 40.
                    int clipH = GameUtil.RateConvert(frame_, 5, 40, 0, 58, true);
                    g.SetClip(0, pyd, 240, clipH);
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("新的游戏\0\0\0", 120, pyd, 2);
                    g.DrawString("开发完了!!\0\0", 120, pyd + 17, 2);
                    g.PopClip();
                }

                if (page_ == 0)
                {
                    // The cursor is passed frame_ on page 0 at phase 999, and frame_ - 40 on page
                    // 1, so its animation starts from 0 when it first appears.
                    if (animeData_[0] == 999) Draw_btmCursor(g, frame_);
                }
                else if ((page_ == 1) && (frame_ >= 40))
                {
                    Draw_btmCursor(g, frame_ - 40);
                }
            }
            //------------------------------
            //◇年齢人気ボーナスアップ
            //------------------------------
            else if (
                    (type_ == TYPE_GENERATION_BONUSUP)
                )
            {
                pyd = 152;
                // This uses the same growing clip, starting at y 152, so the lines are revealed
                // top to bottom.
                int clipH = GameUtil.RateConvert(frame_, 5, 40, 0, 58, true);
                g.SetClip(0, pyd, 240, clipH);
                string buffStr = string.Empty;
                int strW = 0;
                int rankIndex = value1_;
                // Frame rankIndex of sprite sheet 74 supplies the sprite; element 4 of its data is
                // used as its width when centring the rows.
                int[] sprite = apdat_.resCom_.seb[74].GetSprite(rankIndex, 0);
                int changeIndex = value2_;
                int bonusPlus = data.GenerationData.EVENTOCCUR_DATA[changeIndex][1];
                int generation = data.GenerationData.EVENTOCCUR_DATA[changeIndex][0];
                if (page_ == 0)
                {
                    py = pyd + 12;
                    buffStr = "年龄人气突破";
                    // The row is an 18-pixel icon, then the sprite, then a 4-pixel gap, then the
                    // text, centred on x 120 with the text right-anchored.
                    strW = 18 + sprite[4] + 4 + fontObject.StringWidth(buffStr);
                    Draw_icon(g, 120 - (strW / 2), py - 2, 8, rankIndex);
                    apdat_.DrawSeb(g, 120 - (strW / 2) + 18, py, apdat_.resCom_.seb[74], apdat_.resCom_.img[330], rankIndex);
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(buffStr, 120 + (strW / 2), py, 4);
                    py = pyd + 12 + 22;
                    g.SetColor(SC_WINDOW_BLACK);
                    // The generation from EVENTOCCUR_DATA is drawn in a colour tag through
                    // DrawString2.
                    g.DrawString2("<co=0065FF>" + generation + "</co>了!!\0\0\0\0\0\0", 120, py, 2);
                }
                else
                {
                    py = pyd + 7;
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("大人气的影响\0", 120, py, 2);
                    py += 18;
                    buffStr = "的使用费为\0\0\0";
                    strW = 18 + sprite[4] + 4 + fontObject.StringWidth(buffStr);
                    Draw_icon(g, 120 - (strW / 2), py - 2, 8, rankIndex);
                    apdat_.DrawSeb(g, 120 - (strW / 2) + 18, py, apdat_.resCom_.seb[74], apdat_.resCom_.img[330], rankIndex);
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(buffStr, 120 + (strW / 2), py, 4);
                    py += 18;
                    buffStr = "上升了!!\0\0\0";
                    // The money width is estimated as 8 pixels per digit plus 18 pixels for the
                    // rest of the money graphic, so the figure and text centre together.
                    strW = (main.AppData.GetFig(bonusPlus) * 8) + 16 + 2 + fontObject.StringWidth(buffStr);
                    apdat_.Draw_plusMoney(g, 120 - (strW / 2), py + 1, bonusPlus, 9, 1);
                    g.DrawString(buffStr, 120 + (strW / 2), py, 4);
                }
                g.PopClip();
                if (frame_ >= 40)
                {
                    Draw_btmCursor(g);
                }
            }
            //------------------------------
            //◇大会エントリー報酬（順位）[物体参照]
            //------------------------------
            else if (
                    (type == TYPE_ASSO_CHALLENGE_BONUS)
                )
            {
                //物体参照
                HscData hData = hscData_;
                BaseGameData gData = apdat_.baseGameData_[hData.game_];
                //
                int addScore = HscData.RANKUP_ADDPRICE[value1_];
                int changeIndex = value1_;
                g.SetColor(SC_WINDOW_BLACK);

                pyd = 154;
                // Another growing clip, from y 154, reveals the stars and the two text rows.
                int py2 = GameUtil.RateConvert(frame_, 5, 40, 0, 58, true);
                g.ClipRect(0, pyd, 240, py2, true);

                pyd = 158;
                // The star count is value1_ + 1 out of 5, centred at x 120.
                Draw_star(g, 120, pyd, changeIndex + 1, 5, 2);

                //テキストの行
                pyd += 18;
                g.SetColor(SC_WINDOW_BLACK);

                //テキスト
                string buffStr = "类别\0\0\0";
                string buffStr2 = gData.name_;
                string buffStr3 = "\0";
                // The category row is the label, a 6-pixel gap, the 16-pixel icon, 2 pixels, the
                // name and a trailing string. pxd advances through these pieces in the same order
                // below.
                int strW = fontObject.StringWidth(buffStr) + 6 + 16 + 2 + fontObject.StringWidth(buffStr2) + fontObject.StringWidth(buffStr3);
                int pxd = 120 - (strW / 2);

                //===描画
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(buffStr, pxd, pyd);
                pxd += fontObject.StringWidth(buffStr) + 6;
                Draw_icon(g, pxd, pyd - 2, 6, gData.icon_);
                pxd += 18;
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString2("<co=0064FF>" + buffStr2 + "</co>", pxd, pyd);
                pxd += fontObject.StringWidth(buffStr2);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(buffStr3, pxd, pyd);

                //テキストの行
                pyd += 18;
                g.SetColor(SC_WINDOW_BLACK);
                // The rank-up amount from RANKUP_ADDPRICE is shown inside a colour tag.
                g.DrawString2("使用费上升了<co=0064FF>\0" + addScore + "円</co>!!\0\0\0\0\0\0", 120, pyd, 2);

                g.PopClip();
                if (frame_ >= 40)
                {
                    Draw_btmCursor(g);
                }
            }
            //------------------------------
            //◇チーム出場お知らせ
            //------------------------------
            else if (
                    (type_ == TYPE_TM_P2)
                )
            {
                //物体参照
                TMData tData = tmData_;

                //==メッセージ
                pyd = 168;
                // Row 0 at y 168 is the team's explanation, and row 1 at y 185 holds the two
                // buttons.
                for (int cnt = 0; cnt < 2; cnt++)
                {
                    py = pyd + (17 * cnt);

                    if (cnt == 0)
                    {
                        TextLayout.Draw(g, tData.explain_, 120, py, -1, -1, SC_WINDOW_BLACK, 6, 2);
                    }
                    else if (cnt == 1)
                    {
                        int SCOPE = 44;
                        for (int cnt2 = 0; cnt2 < 2; cnt2++)
                        {
                            pxcnt = 120 - SCOPE + ((SCOPE * 2) * cnt2);
                            string buffm = (cnt2 != 0) ? "再想想\0" : "出场\0\0";
                            bool option2 = (cnt2 == select_);
                            Draw_btmMsg_touch(g, buffm, pxcnt, py, option2, option2, SC_WINDOW_BLACK, cnt2);
                        }
                    }
                }
            }

            //==タッチ
            bool touchopt = false;
            // Touch mode 5 is used for page 0 of the tournament animation and of both event
            // notices, and for both development-complete types; every other case registers mode 2.
            if (
                    ((type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) && (page_ == 0))
                    || (type_ == TYPE_DEVEL_NV_ANIME_ITEM)
                    || (type_ == TYPE_DEVEL_NV_ANIME_STUDY)
                    || (((type_ == TYPE_VACATION_P2_CAP_FINISH) || (type_ == TYPE_GAMEROOM2_FINISH)) && (page_ == 0))
                )
            {
                touchopt = true;
            }

            //==動作に由る
            if (
                    (touchopt)
                )
            {
                // These argument values are passed as they stand.
                surface.GameView.AddTouch(5, 65556);
            }
            else
            {
                surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
            }
        }
    }
}
