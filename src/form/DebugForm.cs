/*
 * Handles one frame of input for a paged debug menu. state_ picks one of 18 pages and select_
 * picks a row on that page, and each branch reads the arrow and confirm keys from canvas_ to
 * change either a field of this form or shared static and game data. Row 0 of every page moves
 * between pages, so select_ is always 0 right after a page change, and 0 is a valid row on every
 * page. Some rows apply a change at once, while others only edit a pending value that the confirm
 * key applies later. Several branches pop the form and return, and a few pop and keep running.
 */
namespace form

{

    using System;

    using kairo.unity;

    using kairo.unity.ui;

    using game;

    using data;

    using java.util;

    using main;



    public partial class DebugForm : MyFormBase {

        /// <summary>
        /// Handles input for the current page only, because the pages form a single if/else chain
        /// on state_. When a row changes state_, the new page's input is first read on the next
        /// call. The method returns the result of formMan_.Pop() or base.Pop() when a branch closes
        /// the form that way, false from the page 0 rows 10 to 12, and true otherwise.
        /// </summary>
        public bool Update_param() {

            // Number of debug pages; state_ always stays in 0..17. Each page lets the left/right
            // keys step state_ when select_ is 0.
            int pageNum = 18;



            // Page 0 mixes sound tests, volume levels that are written to the save data, and
            // one-shot changes to guests, the store and the map.
            if (state_ == 0) {

                // Only the volume rows 4 and 5 use this player. It is fetched once per call so
                // both rows share it.
                SoundPlayer instance = SoundPlayer.GetInstance();

                // This page has rows 0 to 14. Every page sets its own rowNum, and up and down wrap
                // select_ within it.
                int rowNum = 15;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    // Adding rowNum before the modulus keeps the result non-negative. C# % keeps the
                    // sign of the left operand, so -1 % 15 would be -1.
                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    // Adding rowNum is harmless here because the left side is never negative. For
                    // example, down from row 14 gives (14 + 1 + 15) % 15 = 0, so the cursor wraps
                    // to the top.
                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                // Page changes happen only on row 0. select_ therefore stays 0, which every page
                // accepts as a row. For example, left on page 0 gives (0 - 1 + 18) % 18 = 17, the
                // last page.
                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        // The confirm key also advances a page, just like the right key.
                        state_ = (state_ + 1) % pageNum;

                    }

                }



                // This row uses the repeat check for the confirm key, not the pulse check used on
                // the other rows. It switches the game form to state 2 and returns whatever
                // popping this form returns.
                if (select_ == 1) {

                    if (canvas_.CheckKeyRepeat(CRInput.BTN_A)) {

                        apdat_.frmGame_.ChangeState(2);

                        return formMan_.Pop();

                    }

                }



                // The music index wraps over the length of SOUND_FILENAME[0]. With 5 entries, left
                // from 0 gives (0 - 1 + 5) % 5 = 4. Confirm plays the chosen entry.
                if (select_ == 2) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_bgmIndex = (ch_bgmIndex - 1 + AppData.SOUND_FILENAME[0].Length) % AppData.SOUND_FILENAME[0].Length;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_bgmIndex = (ch_bgmIndex + 1 + AppData.SOUND_FILENAME[0].Length) % AppData.SOUND_FILENAME[0].Length;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        apdat_.PlayBgm(ch_bgmIndex);

                    }

                }



                // The sound effect index wraps over SOUND_FILENAME[1], but the id passed to PlaySe
                // is shifted by AppData.BGM.Length. For example, with 10 BGM entries, ch_seIndex 2
                // plays id 12.
                if (select_ == 3) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_seIndex = (ch_seIndex - 1 + AppData.SOUND_FILENAME[1].Length) % AppData.SOUND_FILENAME[1].Length;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_seIndex = (ch_seIndex + 1 + AppData.SOUND_FILENAME[1].Length) % AppData.SOUND_FILENAME[1].Length;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        apdat_.PlaySe(ch_seIndex + AppData.BGM.Length);

                    }

                }



                // The music volume has six levels, 0 to 5. A new level is saved in
                // sysSave_.ints[3] and applied as level * 51, so 5 gives 255 and 0 gives 0 and
                // also mutes the channel. The comparison with oldValue makes the save and the
                // player change only on a real step.
                if (select_ == 4) {

                    int oldValue = ch_bgmVolumeIndex;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_bgmVolumeIndex = (ch_bgmVolumeIndex - 1 + 6) % 6;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_bgmVolumeIndex = (ch_bgmVolumeIndex + 1 + 6) % 6;

                    }



                    if (oldValue != ch_bgmVolumeIndex) {

                        // The player reads the level back from the save slot, so the slot and the
                        // channel setting cannot differ after this step.
                        apdat_.sysSave_.ints[3] = ch_bgmVolumeIndex;

                        instance.SetVolume(0, apdat_.sysSave_.ints[3] * 51);

                        instance.SetMute(0, apdat_.sysSave_.ints[3] == 0);

                    }

                }



                // This row works like row 4 but uses save slot ints[4] and sound channel 1. It
                // also plays the decide sound right after the new level is set, so the sound comes
                // out at that level.
                if (select_ == 5) {

                    int oldValue = ch_seVolumeIndex;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_seVolumeIndex = (ch_seVolumeIndex - 1 + 6) % 6;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_seVolumeIndex = (ch_seVolumeIndex + 1 + 6) % 6;

                    }



                    if (oldValue != ch_seVolumeIndex) {

                        apdat_.sysSave_.ints[4] = ch_seVolumeIndex;

                        instance.SetVolume(1, apdat_.sysSave_.ints[4] * 51);

                        instance.SetMute(1, apdat_.sysSave_.ints[4] == 0);

                        instance.Play(apdat_.resSound_.sound[AppData.RESSOUND_SND_06DECIDE]);

                    }

                }



                // The arrow keys move the pending amount in steps of 10, kept within 0 to 10000
                // through ClampMin and ClampMax. For example, left from 5 gives 0 and right from
                // 9995 gives 10000.
                if (select_ == 6) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_activityPoint = AppData.ClampMin(ch_activityPoint - 10, 0);

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_activityPoint = AppData.ClampMax(ch_activityPoint + 10, 10000);

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        // Only the confirm key applies the amount. The arrow keys only change the
                        // pending value.
                        udat_.AddActivityMeter(0, ch_activityPoint);

                    }

                }



                // Any of left, right or confirm runs this once per key event. Every guest whose
                // charaType_ is 0 gets each goodFriend_ entry set to 1000 with its matching appear
                // flag set. Guests of other types are left as they are, and ch_goodFriend records
                // that the action ran.
                if (select_ == 7) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) || canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) || canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        ch_goodFriend = 1;



                        for (int i = 0; i < apdat_.guestData_.Length; i++) {

                            GuestData guestData = apdat_.guestData_[i];



                            if (guestData.charaType_ == 0) {

                                for (int j = 0; j < guestData.goodFriend_.Length; j++) {

                                    guestData.goodFriend_[j] = 1000;

                                    guestData.goodFriend_appearWin_[j] = true;

                                }

                            }

                        }

                    }

                }



                // The shop sound index lives on apdat_ rather than on this form, so the choice
                // stays after the menu closes. It wraps over the length of AppData.SHOP_SE.
                if (select_ == 8) {

                    int num5 = AppData.SHOP_SE.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        apdat_.shopSeIndex = (apdat_.shopSeIndex - 1 + num5) % num5;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        apdat_.shopSeIndex = (apdat_.shopSeIndex + 1 + num5) % num5;

                    }

                }



                // This row is a two-value switch, 0 and 1. OpenGamePoint runs on every change in
                // either direction, not only when the switch turns on.
                if (select_ == 9) {

                    int num6 = 2;

                    int oldValue = ch_openPointMax;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_openPointMax = (ch_openPointMax - 1 + num6) % num6;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_openPointMax = (ch_openPointMax + 1 + num6) % num6;

                    }



                    if (oldValue != ch_openPointMax) {

                        OpenGamePoint();

                    }

                }



                // Confirm adds a popularity bonus of 500 and 100 to activity meter 0, and then
                // raises all 32 event flags. The form then pops itself, and the method returns
                // false instead of the pop result.
                if (select_ == 10) {

                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        udat_.AddPopularActBonus(500);

                        udat_.AddActivityMeter(0, 100);

                        ch_eventFlg = 1;



                        // Each flag is passed as a single bit, 1 << k for k from 0 to 31. At k =
                        // 31 the value is the int sign bit, which is negative in C#.
                        for (int k = 0; k < 32; k++) {

                            udat_.OnEventFlg(1 << k);

                        }



                        base.Pop();

                        return false;

                    }

                }



                // Confirm sets the fire parameter of every entry in guestData_ to
                // GuestData.PARAM_VALUE_MAX2[2], then pops and returns false.
                if (select_ == 11) {

                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        for (int l = 0; l < apdat_.guestData_.Length; l++) {

                            GuestData guestData2 = apdat_.guestData_[l];



                            guestData2.SetFireParam(GuestData.PARAM_VALUE_MAX2[2]);

                        }



                        base.Pop();

                        return false;

                    }

                }



                // Confirm adds 999 to the popularity of every game machine's game data, once for
                // each index of generationData_, then pops and returns false.
                if (select_ == 12) {

                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        // gameMachineList_ is a java.util-style Vector, so elements come back as
                        // object and need the GameMachine cast.
                        for (int m = 0; m < udat_.gameMachineList_.Size(); m++) {

                            GameMachine gameMachine = (GameMachine)udat_.gameMachineList_.ElementAt(m);

                            GameData gameData = gameMachine.GetGameData();



                            for (int n = 0; n < apdat_.generationData_.Length; n++) {

                                gameData.AddGenderPopuar(n, 999);

                            }

                        }



                        int storePopular = udat_.GetStorePopular();

                        base.Pop();

                        return false;

                    }

                }



                // The arrow keys pick a row of UserData.EXTEND_DATA. Confirm copies that row's
                // first two values into extension_[2] and extension_[3]. This happens before
                // SetExtensionAddress and ExtendStore run, so both calls see the new values.
                if (select_ == 13) {

                    int num8 = UserData.EXTEND_DATA.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_extend = (ch_extend - 1 + num8) % num8;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_extend = (ch_extend + 1 + num8) % num8;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        int[] array = UserData.EXTEND_DATA[ch_extend];

                        apdat_.frmGame_.extension_[2] = array[0];

                        apdat_.frmGame_.extension_[3] = array[1];

                        apdat_.frmGame_.SetExtensionAddress();

                        apdat_.frmGame_.ExtendStore();

                        // There is no return after this pop, so the rest of the method still runs
                        // in this call, including the back soft label check.
                        base.Pop();

                    }

                }



                // Confirm opens game elements, applies every EXTEND_DATA row in order as row 13
                // does for a single row, then puts a machine on each empty buildable map tile.
                if (select_ == 14) {

                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        OpenGameElement();



                        int num9;

                        // num9 is declared outside the loop and is reused below as the retry
                        // counter for each tile.
                        for (num9 = 0; num9 < UserData.EXTEND_DATA.Length; num9++) {

                            int[] array2 = UserData.EXTEND_DATA[num9];

                            apdat_.frmGame_.extension_[2] = array2[0];

                            apdat_.frmGame_.extension_[3] = array2[1];

                            apdat_.frmGame_.SetExtensionAddress();

                            apdat_.frmGame_.ExtendStore();

                        }



                        int num10 = 0;



                        // The outer index walks the rows of mapchip_ and the inner index walks the
                        // columns. Build therefore gets { column, row }, the same order the human
                        // spawn on page 7 uses against MAPCHIP_SPOS[row][column].
                        for (int num11 = 0; num11 < apdat_.mapchip_.Length; num11++) {

                            for (int num12 = 0; num12 < apdat_.mapchip_[num11].Length; num12++) {

                                Mapchip mapchip = apdat_.mapchip_[num11][num12];



                                // Only tiles that hold no machine and whose buildAreaInfo_ is 0
                                // get a machine.
                                if (mapchip.GetGameMachine() == null) {

                                    MapchipData mapchipData = mapchip.GetMapchipData();



                                    if (mapchipData.buildAreaInfo_ == 0) {

                                        GameData gameData2 = null;

                                        int num13 = -1;



                                        // The loop tries up to ten random picks from
                                        // gameDataList_. It stops early on the first pick that is
                                        // not location-test data and whose base data's map chip
                                        // has game data.
                                        for (num9 = 0; num9 < 10; num9++) {

                                            num13 = GameUtil.Random(udat_.gameDataList_.Size());

                                            gameData2 = (GameData)udat_.gameDataList_.ElementAt(num13);



                                            if (!gameData2.IsLocationTestGameData()) {

                                                MapchipData mapchipData2 = gameData2.GetBaseGameData().GetMapchipData();



                                                if (mapchipData2.GetGameData() != null) {

                                                    break;

                                                }

                                            }

                                        }



                                        // The static build fields are set before Build is called:
                                        // the list index, the chosen data and the frame from
                                        // SpCornerData.GetSetMathDirectInfo for this tile. The
                                        // frame is also passed to Build directly. num10 counts the
                                        // machines placed.
                                        if (gameData2 != null) {

                                            BaseGameData.buildGameDataIndex = num13;

                                            BaseGameData.buildGameData = gameData2;

                                            BaseGameData.buildMapchipFrame = SpCornerData.GetSetMathDirectInfo(mapchip);

                                            GameMachine gameMachine2 = BaseGameData.Build(new int[2] { num12, num11 }, gameData2, BaseGameData.buildMapchipFrame, false, false);

                                            num10++;

                                        }

                                    }

                                }

                            }

                        }



                        base.Pop();

                    }

                }



                // The back soft label is checked last on each page. It only takes effect when no
                // earlier row has already returned in this call.
                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 1) {

                // Page 1 has 11 rows and edits the settings of a human preview: data id,
                // direction, sprite set, animation, held object, and the offsets in
                // Human.face_off_sit.
                int rowNum = 11;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                int[] array3 = null;

                // The offset entry is looked up before the rows handle input, using the direction
                // and animation index from the start of the call. Because face_off_sit is a static
                // table, rows 7 to 10 write straight into Human's shared data.
                array3 = Human.face_off_sit[human_direct][human_animeIndex];



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                // human_dataId wraps over the guest count. The right key skips adding the count
                // because the index is never negative.
                if (select_ == 1) {

                    int num15 = apdat_.guestData_.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        human_dataId = (human_dataId - 1 + num15) % num15;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        human_dataId = (human_dataId + 1) % num15;

                    }

                }



                // Directions wrap within 0 to 3.
                if (select_ == 2) {

                    int num16 = 4;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        human_direct = (human_direct - 1 + num16) % num16;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        human_direct = (human_direct + 1) % num16;

                    }

                }



                if (select_ == 3) {

                    int num17 = Human.SEB_NAME.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        human_seb = (human_seb - 1 + num17) % num17;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        human_seb = (human_seb + 1) % num17;

                    }

                }



                // The animation count depends on human_seb. The clamp covers an index left over
                // from a longer list after row 3 changed the set: with a 3-entry list, index 5
                // becomes 2.
                if (select_ == 4) {

                    int num18 = Human.HUMAN_ANIME[human_seb].Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        human_animeIndex = (human_animeIndex - 1 + num18) % num18;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        human_animeIndex = (human_animeIndex + 1) % num18;

                    }



                    human_animeIndex = AppData.Clamp(human_animeIndex, 0, num18 - 1);

                }



                // 1 - value flips between 0 and 1, so both arrow keys act as the same toggle.
                if (select_ == 5) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        human_anime = 1 - human_anime;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        human_anime = 1 - human_anime;

                    }

                }



                if (select_ == 6) {

                    // The held-object index wraps over the length of HUMAN_HAVEOBJ.
                    int num19 = HUMAN_HAVEOBJ.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        human_haveObjIndex = (human_haveObjIndex - 1 + num19) % num19;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        human_haveObjIndex = (human_haveObjIndex + 1) % num19;

                    }

                }



                // The first offset value of the current face_off_sit entry moves by 1 and is kept
                // within -100 to 100. The null check on array3 guards the lookup result.
                if (select_ == 7 && array3 != null) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        array3[0] = AppData.ClampMin(array3[0] - 1, -100);

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        array3[0] = AppData.ClampMax(array3[0] + 1, 100);

                    }

                }



                // This row does the same for the second offset value, again within -100 to 100.
                if (select_ == 8 && array3 != null) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        array3[1] = AppData.ClampMin(array3[1] - 1, -100);

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        array3[1] = AppData.ClampMax(array3[1] + 1, 100);

                    }

                }



                if (select_ == 9 && array3 != null) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        array3[0] = AppData.ClampMin(array3[0] - 1, -100);

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        array3[0] = AppData.ClampMax(array3[0] + 1, 100);

                    }

                }



                if (select_ == 10 && array3 != null) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        array3[1] = AppData.ClampMin(array3[1] - 1, -100);

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        array3[1] = AppData.ClampMax(array3[1] + 1, 100);

                    }

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 2) {

                // Page 2 edits the character action preview. actData is fetched for the ids as
                // they stand at the start of the call, so a change on row 2 or row 6 only reaches
                // actData on the next call.
                ActData actData = ActData.GetActData(kairo_charaId_, kairo_actId_);

                int rowNum = 11;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                int num21;



                if (select_ == 1) {

                    num21 = 4;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        // kairo_direct wraps within 0 to 3, like the human direction on page 1.
                        kairo_direct = (kairo_direct - 1 + num21) % num21;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        kairo_direct = (kairo_direct + 1) % num21;

                    }

                }



                int num22;



                if (select_ == 2) {

                    num22 = apdat_.actChara_.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        // The character id wraps over the length of apdat_.actChara_.
                        kairo_charaId_ = (kairo_charaId_ - 1 + num22) % num22;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        kairo_charaId_ = (kairo_charaId_ + 1) % num22;

                    }

                }



                int num23;



                if (select_ == 3) {

                    // The animation index wraps over the frame count of the current action,
                    // animeTime_.Length.
                    num23 = actData.animeTime_.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        kairo_animeIndex = (kairo_animeIndex - 1 + num23) % num23;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        kairo_animeIndex = (kairo_animeIndex + 1) % num23;

                    }

                }



                if (select_ == 4) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        kairo_anime = 1 - kairo_anime;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        kairo_anime = 1 - kairo_anime;

                    }

                }



                // This toggles the static TournamentManager.DEBUG_DISP_COLLISON between 0 and 1,
                // so the setting is shared with all of TournamentManager's code.
                if (select_ == 5) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        TournamentManager.DEBUG_DISP_COLLISON = 1 - TournamentManager.DEBUG_DISP_COLLISON;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        TournamentManager.DEBUG_DISP_COLLISON = 1 - TournamentManager.DEBUG_DISP_COLLISON;

                    }

                }



                int num24;



                if (select_ == 6) {

                    // The action id wraps over the length of TournamentPlayer.ACT_NAME.
                    num24 = TournamentPlayer.ACT_NAME.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        kairo_actId_ = (kairo_actId_ - 1 + num24) % num24;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        kairo_actId_ = (kairo_actId_ + 1) % num24;

                    }

                }



                // The attack data is fetched on every call. Rows 7 to 10 then change atk_range_
                // entries 0 to 3 by one per key event, with no limits.
                AttackData attackData = actData.GetAttackData();



                if (select_ == 7) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        attackData.atk_range_[0]--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        attackData.atk_range_[0]++;

                    }

                }



                if (select_ == 8) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        attackData.atk_range_[1]--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        attackData.atk_range_[1]++;

                    }

                }



                if (select_ == 9) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        attackData.atk_range_[2]--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        attackData.atk_range_[2]++;

                    }

                }



                if (select_ == 10) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        attackData.atk_range_[3]--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        attackData.atk_range_[3]++;

                    }

                }



                // After any change of character or action, the animation index is clamped to the
                // current action's frame count. For example, index 7 with a 4-frame action becomes
                // 3.
                int num25 = actData.animeTime_.Length;

                kairo_animeIndex = AppData.Clamp(kairo_animeIndex, 0, num25 - 1);



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 3) {

                // Page 3 runs apdat_.UpdateEffect every call so effects keep animating while the
                // page is open. Only row 0 takes input here.
                apdat_.UpdateEffect();

                int num26 = 120;

                int num27 = 190;

                int[] array4 = new int[2] { num26, num27 };

                int rowNum = 10;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 4) {

                // Pages 4 and 5 react only on row 0, but up and down still cycle through 4 rows.
                int rowNum = 4;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 5) {

                int rowNum = 4;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 6) {

                // Row 1 of page 6 changes the static UserData.HUMAN_MAX by one, kept within 0 to
                // 100.
                int rowNum = 11;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                if (select_ == 1) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        UserData.HUMAN_MAX = AppData.ClampMin(UserData.HUMAN_MAX - 1, 0);

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        UserData.HUMAN_MAX = AppData.ClampMax(UserData.HUMAN_MAX + 1, 100);

                    }

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 7) {

                // Page 7 sets up a single test human in place of the usual crowd, or restores the
                // crowd through row 9.
                int rowNum = 10;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                // HUMAN_MAX is set to 0 before the list is cleared and a single human is added
                // here.
                if (select_ == 1 && canvas_.CheckKeyRepeat(CRInput.BTN_A)) {

                    UserData.HUMAN_MAX = 0;



                    if (apdat_.humans_.Size() > 0) {

                        apdat_.humans_.RemoveAllElements();

                    }



                    // The spawn tile is the map centre in { column, row } order, using integer
                    // division. For example, 21 columns gives column 10. MAPCHIP_SPOS is indexed
                    // [row][column], so the camera lookups read array5[1] before array5[0].
                    int[] array5 = new int[2] { Map.MAPCHIP_WNUM / 2, Map.MAPCHIP_HNUM / 2 };

                    int[] initPos = new int[2] { Map.MAPCHIP_WNUM / 2, Map.MAPCHIP_HNUM / 2 + 2 };

                    int directIndex = 0;

                    // The human is created from the guest data picked on row 2, facing direction
                    // 0, and is placed on the centre tile before it joins apdat_.humans_.
                    Human human = udat_.AppearHuman(0, directIndex, humanDataIndex);

                    udat_.SetInitPosData(array5, human);

                    apdat_.humans_.AddElement(human);

                    // The camera and the cursor both move to the centre tile's screen position.
                    // The form then pops without returning, so the back check below still runs.
                    Camera.pos.x_ = Map.MAPCHIP_SPOS[array5[1]][array5[0]][0];

                    Camera.pos.y_ = Map.MAPCHIP_SPOS[array5[1]][array5[0]][1];

                    Camera.cursor_pos.x_ = Map.MAPCHIP_SPOS[array5[1]][array5[0]][0];

                    Camera.cursor_pos.y_ = Map.MAPCHIP_SPOS[array5[1]][array5[0]][1];

                    base.Pop();

                }



                if (select_ == 2) {

                    int num33 = apdat_.guestData_.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        humanDataIndex = (humanDataIndex - 1 + num33) % num33;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        humanDataIndex = (humanDataIndex + 1 + num33) % num33;

                    }

                }



                // Row 9 clears every human and sets HUMAN_MAX to 5, then pops without returning.
                if (select_ == 9 && canvas_.CheckKeyRepeat(CRInput.BTN_A)) {

                    if (apdat_.humans_.Size() > 0) {

                        apdat_.humans_.RemoveAllElements();

                    }



                    UserData.HUMAN_MAX = 5;

                    base.Pop();

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 8) {

                // Page 8 updates both the app effects and the effects of UserData.dispHuman_ on
                // every call. Only row 0 takes input.
                apdat_.UpdateEffect();

                UserData.dispHuman_.UpdateEffect();

                int rowNum = 3;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 9) {

                int rowNum = 2;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                if (select_ == 1) {

                    // Human.MOVE_SPEED changes by 0.1f per key event, with no limit. 0.1f is not
                    // exact in binary, so repeated steps can drift slightly from round decimal
                    // values.
                    float moveSpeed = Human.MOVE_SPEED;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        Human.MOVE_SPEED -= 0.1f;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        Human.MOVE_SPEED += 0.1f;

                    }

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 10) {

                int rowNum = 6;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                // The offset table is chosen by ch_autoDoorOpen before row 5 can flip it, so a
                // flip only changes which table rows 2 to 4 edit on the next call.
                int[][] array6 = null;

                array6 = ((ch_autoDoorOpen != 0) ? MapchipData.AUTODOOR_OFFPOS_OPEN : MapchipData.AUTODOOR_OFFPOS_CLOSE);



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                if (select_ == 1) {

                    // The auto-door pattern index wraps within 0 to 5 and picks the row of the
                    // chosen table that rows 2 to 4 edit.
                    int num42 = 6;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_autoDoorPattern = (ch_autoDoorPattern - 1 + num42) % num42;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_autoDoorPattern = (ch_autoDoorPattern + 1 + num42) % num42;

                    }

                }



                if (select_ == 2) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        // Rows 2 to 4 change entries 0, 1 and 2 of the chosen pattern by one. The
                        // tables are static MapchipData fields, so the edits reach all code that
                        // reads them.
                        array6[ch_autoDoorPattern][0]--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        array6[ch_autoDoorPattern][0]++;

                    }

                }



                if (select_ == 3) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        array6[ch_autoDoorPattern][1]--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        array6[ch_autoDoorPattern][1]++;

                    }

                }



                if (select_ == 4) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        array6[ch_autoDoorPattern][2]--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        array6[ch_autoDoorPattern][2]++;

                    }

                }



                if (select_ == 5) {

                    int num43 = 2;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_autoDoorOpen = (ch_autoDoorOpen - 1 + num43) % num43;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_autoDoorOpen = (ch_autoDoorOpen + 1 + num43) % num43;

                    }

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 11) {

                // Page 11 edits the offsets of the map chip data chosen by cmapchipDataIndex, at
                // frame cmapchipDataFrame. The data and its sprite sheet are looked up from the
                // index as it stands at the start of the call.
                MapchipData mapchipData = apdat_.mapchipData_[cmapchipDataIndex];

                Seb seb = apdat_.resMapChip_.seb[mapchipData.seb_];

                int[] sprite = seb.GetSprite(0, 0);

                int[] sprite2 = seb.GetSprite(1, 0);

                int rowNum = 8;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                // A new data index reloads this form's view through UpdateMapchipData with the
                // page's fixed frame cmapchipDataFrame. The reload runs only when the index really
                // changed.
                if (select_ == 1) {

                    int oldValue = cmapchipDataIndex;

                    int num46 = apdat_.mapchipData_.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        cmapchipDataIndex = (cmapchipDataIndex - 1 + num46) % num46;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        cmapchipDataIndex = (cmapchipDataIndex + 1 + num46) % num46;

                    }



                    if (oldValue != cmapchipDataIndex) {

                        UpdateMapchipData(cmapchipDataIndex, cmapchipDataFrame);

                    }

                }



                // A change of ch_sx is written into offPos_[cmapchipDataFrame][0] of the current
                // data, followed by a call to MapchipData.Setting_mapchipDataOffGPos. Row 3 does
                // the same for ch_sy and entry 1.
                if (select_ == 2) {

                    int oldValue = ch_sx;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_sx--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_sx++;

                    }



                    if (oldValue != ch_sx) {

                        mapchipData.offPos_[cmapchipDataFrame][0] = ch_sx;

                        MapchipData.Setting_mapchipDataOffGPos();

                    }

                }



                if (select_ == 3) {

                    int oldValue = ch_sy;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_sy--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_sy++;

                    }



                    if (oldValue != ch_sy) {

                        mapchipData.offPos_[cmapchipDataFrame][1] = ch_sy;

                        MapchipData.Setting_mapchipDataOffGPos();

                    }

                }



                if (select_ == 4) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        // The human count is kept within 1 to 10, so it never reaches zero on this
                        // page or on page 14.
                        ch_humanNum = AppData.ClampMin(ch_humanNum - 1, 1);

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_humanNum = AppData.ClampMax(ch_humanNum + 1, 10);

                    }

                }



                if (select_ == 5) {

                    // The attitude wraps over the length of CH_ATTITUDE, and the direction on row
                    // 6 wraps within 0 to 3.
                    int num49 = CH_ATTITUDE.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_attitude = (ch_attitude - 1 + num49) % num49;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_attitude = (ch_attitude + 1 + num49) % num49;

                    }

                }



                if (select_ == 6) {

                    int num50 = 4;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_humanDirect = (ch_humanDirect - 1 + num50) % num50;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_humanDirect = (ch_humanDirect + 1 + num50) % num50;

                    }

                }



                if (select_ == 7) {

                    // ch_statndIndex wraps over the count of apdat_.mapchipData_, the same range
                    // as the data index on row 1.
                    int num51 = apdat_.mapchipData_.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_statndIndex = (ch_statndIndex - 1 + num51) % num51;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_statndIndex = (ch_statndIndex + 1 + num51) % num51;

                    }

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 12) {

                // Page 12 edits static GameMachine debug values. Rows 1, 2, 7, 8 and 9 take no
                // input.
                int rowNum = 10;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                if (select_ == 3) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        GameMachine.GAMEANIME_CHMODE = 1 - GameMachine.GAMEANIME_CHMODE;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        GameMachine.GAMEANIME_CHMODE = 1 - GameMachine.GAMEANIME_CHMODE;

                    }

                }



                if (select_ == 4) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        // Rows 4 and 5 move the two game animation values by one per key event,
                        // with no limits.
                        GameMachine.GAMEANIME_CHVALUE1--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        GameMachine.GAMEANIME_CHVALUE1++;

                    }

                }



                if (select_ == 5) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        GameMachine.GAMEANIME_CHVALUE2--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        GameMachine.GAMEANIME_CHVALUE2++;

                    }

                }



                // The ability value moves in steps of 100 within 0 to 1000. On any change,
                // debug_playerAbilityEvaUse is set to 1 and every guest gets gameLv_ = value / 10,
                // so 700 gives level 70.
                if (select_ == 6) {

                    int debug_playerAbilityEva = GameMachine.debug_playerAbilityEva;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        GameMachine.debug_playerAbilityEva = AppData.ClampMin(GameMachine.debug_playerAbilityEva - 100, 0);

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        GameMachine.debug_playerAbilityEva = AppData.ClampMax(GameMachine.debug_playerAbilityEva + 100, 1000);

                    }



                    if (debug_playerAbilityEva != GameMachine.debug_playerAbilityEva) {

                        GameMachine.debug_playerAbilityEvaUse = 1;



                        for (int i = 0; i < apdat_.guestData_.Length; i++) {

                            GuestData guestData = apdat_.guestData_[i];

                            guestData.gameLv_ = GameMachine.debug_playerAbilityEva / 10;

                        }

                    }

                }



                // While the animation mode is on and a display machine exists, its game animation
                // advances on every call, whichever row is selected.
                if (GameMachine.GAMEANIME_CHMODE != 0 && UserData.dispGameMachine1_ != null) {

                    UserData.dispGameMachine1_.Update_gameAnime();

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 13) {

                int rowNum = 8;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                // The UFO machine is looked up every call. array7 is that machine's own game_
                // array, so rows 2 to 4 write straight into the machine's state, and all edits are
                // skipped when no such machine exists.
                GameMachine ufoGameMachine = GetUfoGameMachine();

                int[] array7 = null;



                if (ufoGameMachine != null) {

                    array7 = ufoGameMachine.game_;

                }



                // num54 is the step of 200 used by rows 2 and 3.
                int num54 = 200;



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                // Confirm on row 1 fetches the machine again and starts its game animation if one
                // exists.
                if (select_ == 1 && canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                    ufoGameMachine = GetUfoGameMachine();



                    if (ufoGameMachine != null) {

                        ufoGameMachine.Start_gameAnime();

                    }

                }



                if (select_ == 2 && array7 != null) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        // Rows 2 and 3 move game_[8] and game_[9] by 200, kept within 0 to 10000.
                        // For example, right from 9900 gives 10000.
                        array7[8] = AppData.ClampMin(array7[8] - num54, 0);

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        array7[8] = AppData.ClampMax(array7[8] + num54, 10000);

                    }

                }



                if (select_ == 3 && array7 != null) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        array7[9] = AppData.ClampMin(array7[9] - num54, 0);

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        array7[9] = AppData.ClampMax(array7[9] + num54, 10000);

                    }

                }



                if (select_ == 4 && array7 != null) {

                    // game_[5] wraps within 0 to 15. For example, left from 0 gives 15.
                    int num55 = 16;

                    int num56 = array7[5];



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        array7[5] = (array7[5] - 1 + num55) % num55;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        array7[5] = (array7[5] + 1 + num55) % num55;

                    }

                }



                // Rows 5 and 6 are 0/1 toggles: ch_ufo_anime on this form and the static
                // GameMachine.UFORESULT_AUTO.
                if (select_ == 5) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_ufo_anime = 1 - ch_ufo_anime;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_ufo_anime = 1 - ch_ufo_anime;

                    }

                }



                if (select_ == 6) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        GameMachine.UFORESULT_AUTO = 1 - GameMachine.UFORESULT_AUTO;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        GameMachine.UFORESULT_AUTO = 1 - GameMachine.UFORESULT_AUTO;

                    }

                }



                if (select_ == 7) {

                    // UFORESULT_ID wraps within 0 to 5.
                    int num57 = 6;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        GameMachine.UFORESULT_ID = (GameMachine.UFORESULT_ID - 1 + num57) % num57;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        GameMachine.UFORESULT_ID = (GameMachine.UFORESULT_ID + 1 + num57) % num57;

                    }

                }



                // With animation on, the catcher advances every call. With it off, game_[6] is
                // forced to 0 on every call.
                if (ufoGameMachine != null) {

                    if (ch_ufo_anime == 1) {

                        ufoGameMachine.Update_ufoCatcher();

                    } else {

                        array7[6] = 0;

                    }

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 14) {

                // Page 14 is a wider editor for the same map chip data, but it uses the form's
                // ch_mapchipFrame instead of the fixed cmapchipDataFrame of pages 11 and 15.
                MapchipData mapchipData2 = apdat_.mapchipData_[cmapchipDataIndex];

                Seb seb2 = apdat_.resMapChip_.seb[mapchipData2.seb_];

                int[] sprite3 = seb2.GetSprite(0, 0);

                int[] sprite4 = seb2.GetSprite(1, 0);

                int rowNum = 12;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                if (select_ == 1) {

                    int oldValue = cmapchipDataIndex;

                    int num60 = apdat_.mapchipData_.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        cmapchipDataIndex = (cmapchipDataIndex - 1 + num60) % num60;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        cmapchipDataIndex = (cmapchipDataIndex + 1 + num60) % num60;

                    }



                    // An index change reloads the view with ch_mapchipFrame, so the reload follows
                    // the frame chosen on row 7.
                    if (oldValue != cmapchipDataIndex) {

                        UpdateMapchipData(cmapchipDataIndex, ch_mapchipFrame);

                    }

                }



                if (select_ == 2) {

                    // On this page ch_sx and ch_sy only change the form's values. They are not
                    // written into offPos_ as they are on page 11.
                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_sx--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_sx++;

                    }

                }



                if (select_ == 3) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_sy--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_sy++;

                    }

                }



                if (select_ == 4) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_humanNum = AppData.ClampMin(ch_humanNum - 1, 1);

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_humanNum = AppData.ClampMax(ch_humanNum + 1, 10);

                    }

                }



                if (select_ == 5) {

                    int num61 = CH_ATTITUDE.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_attitude = (ch_attitude - 1 + num61) % num61;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_attitude = (ch_attitude + 1 + num61) % num61;

                    }

                }



                if (select_ == 6) {

                    int num62 = 4;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_humanDirect = (ch_humanDirect - 1 + num62) % num62;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_humanDirect = (ch_humanDirect + 1 + num62) % num62;

                    }

                }



                if (select_ == 7) {

                    // The frame wraps within 0 to 3, and any change reloads the current data at
                    // the new frame.
                    int num63 = 4;

                    int oldValue = ch_mapchipFrame;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_mapchipFrame = (ch_mapchipFrame - 1 + num63) % num63;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_mapchipFrame = (ch_mapchipFrame + 1 + num63) % num63;

                    }



                    if (oldValue != ch_mapchipFrame) {

                        UpdateMapchipData(cmapchipDataIndex, ch_mapchipFrame);

                    }

                }



                if (select_ == 8) {

                    // A depth change is written to depth_ of the data fetched again from the
                    // current index.
                    int oldValue = cdepth;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        cdepth += -1;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        cdepth++;

                    }



                    if (oldValue != cdepth) {

                        mapchipData2 = apdat_.mapchipData_[cmapchipDataIndex];

                        mapchipData2.depth_ = cdepth;

                    }

                }



                if (select_ == 9) {

                    // ch_charaData wraps over the guest count.
                    int num66 = apdat_.guestData_.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_charaData = (ch_charaData - 1 + num66) % num66;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_charaData = (ch_charaData + 1 + num66) % num66;

                    }

                }



                if (select_ == 10) {

                    // The depth option index wraps over the options of the current frame. The
                    // length check avoids a modulus by zero, which throws DivideByZeroException
                    // for int in C#.
                    int num67 = mapchipData2.depthOption_[ch_mapchipFrame].Length;



                    if (num67 > 0) {

                        if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                            cdepthOptionIndex = (cdepthOptionIndex - 1 + num67) % num67;

                        }



                        if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                            cdepthOptionIndex = (cdepthOptionIndex + 1 + num67) % num67;

                        }

                    }

                }



                // An option index left too large by a frame change is reset to 0 first. The chosen
                // option then moves by one per key event, with no limits.
                if (select_ == 11) {

                    int num68 = mapchipData2.depthOption_[ch_mapchipFrame].Length;



                    if (num68 > 0) {

                        if (cdepthOptionIndex >= mapchipData2.depthOption_[ch_mapchipFrame].Length) {

                            cdepthOptionIndex = 0;

                        }



                        if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                            mapchipData2.depthOption_[ch_mapchipFrame][cdepthOptionIndex]--;

                        }



                        if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                            mapchipData2.depthOption_[ch_mapchipFrame][cdepthOptionIndex]++;

                        }

                    }

                }



                // The UI_KEY_1 key flips ch_anime on every row of this page.
                if (canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_1)) {

                    ch_anime = 1 - ch_anime;

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 15) {

                // Page 15 moves the form's preview position with cposx and cposy and edits the
                // depth and data index. Rows 5 and 6 only change ch_sx and ch_sy.
                int rowNum = 7;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                if (select_ == 1) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        cposx += -1;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        cposx++;

                    }

                }



                if (select_ == 2) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        cposy += -1;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        cposy++;

                    }

                }



                if (select_ == 3) {

                    int oldValue = cdepth;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        cdepth += -1;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        cdepth++;

                    }



                    // As on page 14, a depth change goes into depth_ of the data at the current
                    // index.
                    if (oldValue != cdepth) {

                        MapchipData mapchipData3 = apdat_.mapchipData_[cmapchipDataIndex];

                        mapchipData3.depth_ = cdepth;

                    }

                }



                if (select_ == 4) {

                    int oldValue = cmapchipDataIndex;

                    int num72 = apdat_.mapchipData_.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        cmapchipDataIndex = (cmapchipDataIndex - 1 + num72) % num72;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        cmapchipDataIndex = (cmapchipDataIndex + 1 + num72) % num72;

                    }



                    // An index change reloads with the fixed cmapchipDataFrame, as on page 11.
                    if (oldValue != cmapchipDataIndex) {

                        UpdateMapchipData(cmapchipDataIndex, cmapchipDataFrame);

                    }

                }



                if (select_ == 5) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_sx--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_sx++;

                    }

                }



                if (select_ == 6) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_sy--;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_sy++;

                    }

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 16) {

                // Page 16 has 16 rows of game and tournament debug actions. Rows 3, 4, 6, 7, 10
                // and 11 leave the form when confirmed.
                int rowNum = 16;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                // Turning the select rate display on also raises DEBUG_DISP_SELECTRATE_UPDATE to
                // 1. Turning it off leaves that flag as it is.
                if (select_ == 1) {

                    int oldSelectRate = UserData.DEBUG_DISP_SELECTRATE;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        UserData.DEBUG_DISP_SELECTRATE = 1 - UserData.DEBUG_DISP_SELECTRATE;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        UserData.DEBUG_DISP_SELECTRATE = 1 - UserData.DEBUG_DISP_SELECTRATE;

                    }



                    if (oldSelectRate != UserData.DEBUG_DISP_SELECTRATE && UserData.DEBUG_DISP_SELECTRATE == 1) {

                        UserData.DEBUG_DISP_SELECTRATE_UPDATE = 1;

                    }

                }



                if (select_ == 2) {

                    // The local copy has the same name as the field, so the field is reached
                    // through this. Proc_gameElementOpen runs only when the value changes to 1.
                    int value_gameElement = this.value_gameElement;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        this.value_gameElement = 1 - this.value_gameElement;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        this.value_gameElement = 1 - this.value_gameElement;

                    }



                    if (value_gameElement != this.value_gameElement && this.value_gameElement == 1) {

                        Proc_gameElementOpen();

                    }

                }



                if (select_ == 3 && canvas_.CheckKeyRepeat(CRInput.BTN_A)) {

                    apdat_.frmGame_.ChangeState(2);

                    return formMan_.Pop();

                }



                // Row 4 switches the tournament manager to state 1 and returns the pop result.
                if (select_ == 4 && canvas_.CheckKeyRepeat(CRInput.BTN_A)) {

                    TournamentManager.GetInstance().ChangeState(1);

                    return formMan_.Pop();

                }



                if (select_ == 5) {

                    // ch_rtWin wraps over UserData.RTWIN_TYPE_NAME. Confirm adds a window of that
                    // type with arguments 0 and 1, then pops.
                    int num74 = UserData.RTWIN_TYPE_NAME.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_rtWin = (ch_rtWin - 1 + num74) % num74;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_rtWin = (ch_rtWin + 1) % num74;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        udat_.AddRTWindow(ch_rtWin, 0, 1);

                        return formMan_.Pop();

                    }

                }



                // Any earlier hold list is cleared. Four guests are then drawn at random from a
                // copy of guestData_, and each pick is removed from the copy so no guest is chosen
                // twice.
                if (select_ == 6 && canvas_.CheckKeyRepeat(CRInput.BTN_A)) {

                    if (udat_.tHoldList_.Size() > 0) {

                        udat_.tHoldList_.RemoveAllElements();

                    }



                    Vector vector = new Vector();



                    int num75;

                    for (num75 = 0; num75 < apdat_.guestData_.Length; num75++) {

                        vector.AddElement(apdat_.guestData_[num75]);

                    }



                    for (num75 = 0; num75 < 4; num75++) {

                        int index = GameUtil.Random(vector.Size());

                        GuestData guestData = (GuestData)vector.ElementAt(index);

                        udat_.tHoldList_.AddElement(guestData);

                        vector.RemoveElementAt(index);

                    }



                    // Init_tm runs before the TM sub form is pushed, and this form pops only after
                    // the push.
                    udat_.Init_tm();

                    SubForm form = new SubForm(SubForm.TYPE_TM);

                    apdat_.Push(form);

                    return base.Pop();

                }



                if (select_ == 7 && canvas_.CheckKeyRepeat(CRInput.BTN_A)) {

                    // The clerk is created from the last entry of guestData_.
                    udat_.AppearClerk(apdat_.guestData_[apdat_.guestData_.Length - 1], false);

                    return base.Pop();

                }



                // Rows 8 and 9 are 0/1 toggles of static UserData debug switches.
                if (select_ == 8) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        UserData.DEBUG_BENCH = 1 - UserData.DEBUG_BENCH;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        UserData.DEBUG_BENCH = 1 - UserData.DEBUG_BENCH;

                    }

                }



                if (select_ == 9) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        UserData.DEBUG_USEOBJ = 1 - UserData.DEBUG_USEOBJ;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        UserData.DEBUG_USEOBJ = 1 - UserData.DEBUG_USEOBJ;

                    }

                }



                if (select_ == 10) {

                    int num76 = 3;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        // Direction wraps within 0..2. The confirm key on this row or the next
                        // applies it through form state 5.
                        UserData.ch_extension_direct = (UserData.ch_extension_direct - 1 + num76) % num76;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        UserData.ch_extension_direct = (UserData.ch_extension_direct + 1 + num76) % num76;

                    }



                    // Confirm on row 10 or row 11 switches the game form to state 5 and returns
                    // base.Pop().
                    if (canvas_.CheckKeyRepeat(CRInput.BTN_A)) {

                        apdat_.frmGame_.ChangeState(5);

                        return base.Pop();

                    }

                }



                if (select_ == 11) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        // The extension distance is kept within 1 to 10.
                        UserData.ch_extension_dis = AppData.ClampMin(UserData.ch_extension_dis - 1, 1);

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        UserData.ch_extension_dis = AppData.ClampMax(UserData.ch_extension_dis + 1, 10);

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.BTN_A)) {

                        apdat_.frmGame_.ChangeState(5);

                        return base.Pop();

                    }

                }



                if (select_ == 12) {

                    // The floor id wraps over MapchipData.baseRoadMapchipData. A real change calls
                    // SetAllDraw on the game form.
                    int num77 = MapchipData.baseRoadMapchipData.Length;

                    int mapchipFloorId_ = udat_.mapchipFloorId_;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        udat_.mapchipFloorId_ = (udat_.mapchipFloorId_ - 1 + num77) % num77;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        udat_.mapchipFloorId_ = (udat_.mapchipFloorId_ + 1 + num77) % num77;

                    }



                    if (mapchipFloorId_ != udat_.mapchipFloorId_) {

                        apdat_.frmGame_.SetAllDraw();

                    }

                }



                if (select_ == 13) {

                    // The alpha steps by 5 and wraps with modulus 255, so it stays within 0 to
                    // 254. For example, right from 250 gives (250 + 5 + 255) % 255 = 0, and left
                    // from 0 gives 250.
                    int alphaRange = 255;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        MapchipData.AUTODOOR_ALPHA = (MapchipData.AUTODOOR_ALPHA - 5 + alphaRange) % alphaRange;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        MapchipData.AUTODOOR_ALPHA = (MapchipData.AUTODOOR_ALPHA + 5 + alphaRange) % alphaRange;

                    }

                }



                if (select_ == 14) {

                    // This row works the same way for MapchipData.WINDOW_ALPHA.
                    int alphaRange = 255;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        MapchipData.WINDOW_ALPHA = (MapchipData.WINDOW_ALPHA - 5 + alphaRange) % alphaRange;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        MapchipData.WINDOW_ALPHA = (MapchipData.WINDOW_ALPHA + 5 + alphaRange) % alphaRange;

                    }

                }



                if (select_ == 15) {

                    // ch_rival is a 0/1 switch, and each change in either direction calls
                    // OpenGameElement_rival.
                    int num78 = 2;

                    int oldValue = ch_rival;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_rival = (ch_rival - 1 + num78) % num78;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_rival = (ch_rival + 1) % num78;

                    }



                    if (oldValue != ch_rival) {

                        OpenGameElement_rival();

                    }

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            } else if (state_ == 17) {

                // Page 17 edits static tournament settings. Row 1 takes no input.
                int rowNum = 10;



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_UP)) {

                    select_ = (select_ - 1 + rowNum) % rowNum;

                }



                if (canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN)) {

                    select_ = (select_ + 1 + rowNum) % rowNum;

                }



                if (select_ == 0) {

                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        state_ = (state_ - 1 + pageNum) % pageNum;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        state_ = (state_ + 1) % pageNum;

                    }



                    if (canvas_.CheckKeyPulse(CRInput.BTN_A)) {

                        state_ = (state_ + 1) % pageNum;

                    }

                }



                if (select_ == 2) {

                    // Rows 2 and 3 pick entries 0 and 1 of DEBUG_CHARACHANGE_DATA, each wrapping
                    // over the length of apdat_.actChara_.
                    int num81 = apdat_.actChara_.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        TournamentManager.DEBUG_CHARACHANGE_DATA[0] = (TournamentManager.DEBUG_CHARACHANGE_DATA[0] - 1 + num81) % num81;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        TournamentManager.DEBUG_CHARACHANGE_DATA[0] = (TournamentManager.DEBUG_CHARACHANGE_DATA[0] + 1) % num81;

                    }

                }



                if (select_ == 3) {

                    int num82 = apdat_.actChara_.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        TournamentManager.DEBUG_CHARACHANGE_DATA[1] = (TournamentManager.DEBUG_CHARACHANGE_DATA[1] - 1 + num82) % num82;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        TournamentManager.DEBUG_CHARACHANGE_DATA[1] = (TournamentManager.DEBUG_CHARACHANGE_DATA[1] + 1) % num82;

                    }

                }



                if (select_ == 4) {

                    // Rows 4 to 6 set ACTKEY entries 0 to 2, each wrapping within 0 to 16. For
                    // example, left from 0 gives 16.
                    int num83 = 17;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        TournamentPlayer.ACTKEY[0] = (TournamentPlayer.ACTKEY[0] - 1 + num83) % num83;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        TournamentPlayer.ACTKEY[0] = (TournamentPlayer.ACTKEY[0] + 1) % num83;

                    }

                }



                if (select_ == 5) {

                    int num84 = 17;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        TournamentPlayer.ACTKEY[1] = (TournamentPlayer.ACTKEY[1] - 1 + num84) % num84;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        TournamentPlayer.ACTKEY[1] = (TournamentPlayer.ACTKEY[1] + 1) % num84;

                    }

                }



                if (select_ == 6) {

                    int num85 = 17;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        TournamentPlayer.ACTKEY[2] = (TournamentPlayer.ACTKEY[2] - 1 + num85) % num85;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        TournamentPlayer.ACTKEY[2] = (TournamentPlayer.ACTKEY[2] + 1) % num85;

                    }

                }



                if (select_ == 7) {

                    int num86 = 2;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        ch_posEva_dispMode = (ch_posEva_dispMode - 1 + num86) % num86;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        ch_posEva_dispMode = (ch_posEva_dispMode + 1) % num86;

                    }

                }



                if (select_ == 8) {

                    // The operation mode wraps over TournamentManager.OPERATIONMODE_NAME. Rows 7
                    // and 9 are 0/1 switches written the same way.
                    int num87 = TournamentManager.OPERATIONMODE_NAME.Length;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        TournamentManager.operationMode = (TournamentManager.operationMode - 1 + num87) % num87;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        TournamentManager.operationMode = (TournamentManager.operationMode + 1) % num87;

                    }

                }



                if (select_ == 9) {

                    int num88 = 2;



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT)) {

                        TournamentManager.autoGuardMode = (TournamentManager.autoGuardMode - 1 + num88) % num88;

                    }



                    if (canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT)) {

                        TournamentManager.autoGuardMode = (TournamentManager.autoGuardMode + 1) % num88;

                    }

                }



                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {

                    return formMan_.Pop();

                }

            }



            // Reached when no branch returned during this call, including the rows that pop
            // without returning.
            return true;

        }

    }

}
