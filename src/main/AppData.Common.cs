namespace main {
    using form;
    using game;
    using data;
    using kairo.unity.ui;
    using kairo.unity.util;
    public partial class AppData {
        /// <summary>Event ids run to EVENT_NEWS_INIT_HSC; eventNum_ counts each one's runs.</summary>
        public const int EVENT_NUM = EVENT_NEWS_INIT_HSC + 1;
        /// <summary>The store's money at the start of a new game (res/newgame.txt, with the floor's size).</summary>
        public static long newGameMoney_;
        /// <summary>The event flags a new game starts with: the menus the store opens with (UserData.EVENTFLG_*).</summary>
        public static int newGameFlag_;
        /// <summary>The clerks' uniforms a new game has (UserData.uniformFlag_: bit i is uniform i).</summary>
        public static int newGameUniformFlag_;
        /// <summary>
        /// Soft-key label strings, indexed by the SOFT_* ids 0 to 58. SOFT_NONE is the empty
        /// label, so a side without a label still compares as a string.
        /// </summary>
        public static string[] softLabels_ = {
            "",
            "决定",
            "结束",
            "返回",
            "是",
            "否",
            "确认",
            "保存",
            "菜单",
            "地图",
            "帮助",
            "我的",
            "排行",
            "网站",
            "←",
            "→",
            "自动",
            "提示",
            "更换",
            "撤除",
            "说明",
            "信息",
            "范围",
            "客人",
            "机台",
            "开",
            "关",
            "切换地图",
            "拆除",
            "放弃",
            "补充",
            "进货",
            "取消",
            "长椅",
            "编辑",
            "前进",
            "打印",
            "调试",
            "反转",
            "放置",
            "中止",
            "服务",
            "转职",
            "开始",
            "游玩",
            "大赛",
            "切换信息",
            "替换",
            "名字",
            "对战",
            "设置",
            "全部更换",
            "奖励",
            "解雇",
            "随机",
            "自动进货",
            "回收",
            "专门区",
            "移动",
        };
        /// <summary>
        /// The BGM sound ids. BGM and SE share one numbering (the RESSOUND_SND_* ids): the BGM come
        /// first, so an SE's id is its index in SOUND_FILENAME[1] plus BGM.Length.
        /// </summary>
        public static readonly int[] BGM = {
            RESSOUND_SND_BGM_FIGHT_A1,
            RESSOUND_SND_BGM_FIGHT_B1,
            RESSOUND_SND_BGM_MAIN,
            RESSOUND_SND_BGM_PODIUM,
            RESSOUND_SND_BGM_EVENT1,
            RESSOUND_SND_BGM_MAIN_UPPER1,
            RESSOUND_SND_BGM_TITLE,
        };
        /// <summary>
        /// Sound file names: [0] the BGM in the order of BGM, [1] the SE from
        /// RESSOUND_SND_SE_YOROKOBI (7) to RESSOUND_SND_SE_04_KIRAN3 (26).
        /// </summary>
        public static readonly string[][] SOUND_FILENAME = {
            new string[] {
                "bgm_fight_a1",
                "bgm_fight_b1",
                "bgm_main",
                "bgm_podium",
                "bgm_event1",
                "bgm_main_upper1",
                "bgm_title",
            },
            new string[] {
                "se_yorokobi",
                "se_yorokobi_short",
                "se_kanashimi",
                "se_kanashimi_short",
                "se_kuchibue",
                "se_zawameki",
                "se_cranegame",
                "se_medalgame",
                "se_videogame",
                "se_atk_lv1",
                "se_atk_lv2",
                "se_atk_lv3",
                "se_atk_hissatu",
                "06decide",
                "se_kiran1",
                "se_bu",
                "se_07",
                "se_kiran2",
                "se_03_miss",
                "se_04_kiran3",
            },
        };
        /// <summary>
        /// The store's ambient sounds that shopSeIndex chooses from: the crowd and the three kinds
        /// of game machine.
        /// </summary>
        public static readonly int[] SHOP_SE = {
            RESSOUND_SND_SE_ZAWAMEKI,
            RESSOUND_SND_SE_CRANEGAME,
            RESSOUND_SND_SE_MEDALGAME,
            RESSOUND_SND_SE_VIDEOGAME,
        };
        /// <summary>
        /// End time (in frames from the start of the smoke) of each frame of the smoke effect
        /// (RESEFFECT_SEB_SATSMOKE00). The times rise, so the first one still ahead is the frame.
        /// </summary>
        public static readonly int[] EFTIME_SMOKE = { 3, 6, 9, 12 };

        /// <summary>
        /// value held between min and max; the upper bound is applied first, so a range whose max
        /// is below its min gives min (a list shorter than its window scrolls to 0).
        /// </summary>
        public static int Clamp(int value, int min, int max) {
            if (value > max) value = max;
            if (value < min) value = min;
            return value;
        }

        public static int ClampMin(int value, int min) {
            return value < min ? min : value;
        }

        public static long ClampMin(long value, long min) {
            return value < min ? min : value;
        }

        public static int ClampMax(int value, int max) {
            return value > max ? max : value;
        }

        public static long ClampMax(long value, long max) {
            return value > max ? max : value;
        }

        /// <summary>
        /// The value with a comma between each group of three digits, e.g. 1234567 gives
        /// "1,234,567" and -1234 gives "-1,234".
        /// </summary>
        public static string CommaSeparate(long value) {
            string digits = value < 0 ? (-value).ToString() : value.ToString();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < digits.Length; i++) {
                if (i > 0 && (digits.Length - i) % 3 == 0) {
                    sb.Append(',');
                }
                sb.Append(digits[i]);
            }
            return value < 0 ? "-" + sb.ToString() : sb.ToString();
        }

        /// <summary>
        /// Number of decimal digits of the value, without sign; 0 has one digit.
        /// </summary>
        public static int GetFig(long value) {
            if (value < 0) value = -value;
            int fig = 1;
            while (value >= 10) {
                value /= 10;
                fig++;
            }
            return fig;
        }

        /// <summary>
        /// The largest font size from max down to min at which the string fits in width; min when
        /// none does.
        /// </summary>
        public static int GetLimitFontSize(Graphics g, string str, int width, int max, int min) {
            for (int size = max; size > min; size--) {
                MyFormBase.PushFontSize(g, size);
                int w = g.GetFont(null).StringWidth(str);
                MyFormBase.BackFontSize(g);
                if (w <= width) {
                    return size;
                }
            }
            return min;
        }

        /// <summary>
        /// Whether the soft key that shows the label SOFT_* id was pressed this frame. The top form's
        /// left label sits on soft key 1 and its right label on soft key 2; a form that shows no
        /// labels answers no soft key.
        /// </summary>
        public bool IsPushSoftLabel(int label) {
            kairo.unity.form.FormManager formMan = kairo.unity.form.FormManager.instance_;
            kairo.unity.form.MyFormBase top = formMan.GetTopForm() as kairo.unity.form.MyFormBase;
            if (top == null) {
                return false;
            }
            string text = softLabels_[label];
            if (text.Equals(top.GetLeftSoftLabel()) && formMan.canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_SOFT1)) {
                return true;
            }
            if (text.Equals(top.GetRightSoftLabel()) && formMan.canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_SOFT2)) {
                return true;
            }
            return false;
        }

        public bool IsTopForm(kairo.unity.form.FormBase form) {
            return kairo.unity.form.FormManager.instance_.GetTopForm() == form;
        }

        public bool Push(kairo.unity.form.FormBase form) {
            return kairo.unity.form.FormManager.instance_.Push(form);
        }

        public void PlayBgm(int id) {
            SoundPlayer.GetInstance().Play(resSound_.sound[id]);
        }

        /// <summary>
        /// Plays the store's BGM: the upper one once SAVEI_MAIN_BGM_GRADE is above 0.
        /// </summary>
        public void PlayBgmMain() {
            PlayBgm(save_.ints[SAVEI_MAIN_BGM_GRADE] > 0 ? RESSOUND_SND_BGM_MAIN_UPPER1 : RESSOUND_SND_BGM_MAIN);
        }

        /// <summary>
        /// Sets a sound channel (0 BGM, 1 SE) to a config level 0 to 5: the volume is level * 51,
        /// and level 0 mutes the channel.
        /// </summary>
        public void SetSoundLevel(int channel, int level) {
            SoundPlayer.GetInstance().SetVolume(channel, level * 51);
            SoundPlayer.GetInstance().SetMute(channel, level == 0);
        }

        public void PlaySe(int id) {
            SoundPlayer.GetInstance().Play(resSound_.sound[id]);
        }

        public void PlayJingle(int id) {
            SoundPlayer.GetInstance().Play(resSound_.sound[id]);
        }

        /// <summary>
        /// Adds money to the save. kind tells what the money came from.
        /// </summary>
        public void AddMoney(long value, int kind) {
            save_.lngs[SAVEL_MONEY] += value;
            game.UserData.GetInstance().AddRecord(kind, value);
        }

        /// <summary>
        /// Takes money from the save. kind tells what the money went on.
        /// </summary>
        public void SubMoney(long value, int kind) {
            save_.lngs[SAVEL_MONEY] -= value;
            game.UserData.GetInstance().AddRecord(kind, -value);
        }

        /// <summary>
        /// Whether the money in the save covers the cost.
        /// </summary>
        public bool ChPayMoney(long cost) {
            return save_.lngs[SAVEL_MONEY] >= cost;
        }

        public long GetHighScore() {
            return sysSave_.lngs[SYSSAVEL_HIGHSCORE];
        }

        /// <summary>
        /// The system save's entries of the save records RSSYS_SAVE1, _SAVE2, _AUTO1 and _AUTO2 (index
        /// record - RSSYS_SAVE1): the date, the store name and the money shown for the slot.
        /// </summary>
        public static readonly int[] SAVESLOT_SYSSAVEI_DATE = { SYSSAVEI_SAVE1_DATE, SYSSAVEI_SAVE2_DATE, SYSSAVEI_AUTO1_DATE, SYSSAVEI_AUTO2_DATE };
        public static readonly int[] SAVESLOT_SYSSAVES_NAME = { SYSSAVES_SAVE1_NAME, SYSSAVES_SAVE2_NAME, SYSSAVES_AUTO1_NAME, SYSSAVES_AUTO2_NAME };
        public static readonly int[] SAVESLOT_SYSSAVES_MONEY = { SYSSAVES_SAVE1_MONEY, SYSSAVES_SAVE2_MONEY, SYSSAVES_AUTO1_MONEY, SYSSAVES_AUTO2_MONEY };

        /// <summary>Whether record is one of the game save records RSSYS_SAVE1 to RSSYS_AUTO2.</summary>
        public static bool IsSaveRecord(int record) {
            return record >= RSSYS_SAVE1 && record <= RSSYS_AUTO2;
        }

        /// <summary>
        /// Whether the save record holds a game: its date in the system save is set. The date is
        /// the game's, (year + 1) * 10000 + (month + 1) * 100 + week + 1, so never 0 for a game.
        /// </summary>
        public bool IsExistSaveData(int record) {
            return IsSaveRecord(record) && sysSave_.ints[SAVESLOT_SYSSAVEI_DATE[record - RSSYS_SAVE1]] != 0;
        }

        /// <summary>
        /// Saves the game to the save record: save_ with its byte blocks filled from the game's
        /// data, then the slot's date, name and money and the current slot in the system save.
        /// False when record is no save record or a record cannot be written.
        /// </summary>
        public bool SaveData(int record) {
            if (!IsSaveRecord(record)) {
                return false;
            }
            UserData udat = UserData.GetInstance();
            save_.bytes[SAVEB_ACTCHARADATA] = TableBlock(actChara_);
            save_.bytes[SAVEB_ACTIVITYDATA] = TableBlock(activityData_);
            save_.bytes[SAVEB_BASEGAMEDATA] = TableBlock(baseGameData_);
            save_.bytes[SAVEB_GUESTDATA] = TableBlock(guestData_);
            save_.bytes[SAVEB_HSCDATA] = TableBlock(hscData_);
            save_.bytes[SAVEB_ITEMDATA] = TableBlock(itemData_);
            save_.bytes[SAVEB_TMDATA] = TableBlock(tmData_);
            save_.bytes[SAVEB_TMBONUSDATA] = TableBlock(tmBonusData_);
            save_.bytes[SAVEB_SPCORNERDATA] = TableBlock(spCornerData_);
            save_.bytes[SAVEB_GENERATIONDATA] = TableBlock(generationData_);
            SaveBlock block = new SaveBlock();
            block.WriteValue(typeof(int[]), eventNum_);
            block.WriteObject(udat);
            save_.bytes[SAVEB_USERDATA] = block.ToBytes();
            block = new SaveBlock();
            block.WriteValue(typeof(int), udat.gameDataList_.Size());
            for (int i = 0; i < udat.gameDataList_.Size(); i++) {
                GameData gameData = (GameData)udat.gameDataList_.ElementAt(i);
                block.WriteValue(typeof(int), gameData.baseGameDataId_);
                block.WriteObject(gameData);
            }
            save_.bytes[SAVEB_GAMEDATA] = block.ToBytes();
            block = new SaveBlock();
            block.WriteValue(typeof(int), udat.gameMachineList_.Size());
            for (int i = 0; i < udat.gameMachineList_.Size(); i++) {
                block.WriteObject(udat.gameMachineList_.ElementAt(i));
            }
            save_.bytes[SAVEB_GAMEMACHINE] = block.ToBytes();
            // The floor: its size, then each square's mapchip data and the uid of its machine (-1 none).
            Mapchip[][] map = mapchip_ ?? new Mapchip[0][];
            block = new SaveBlock();
            block.WriteValue(typeof(int), map.Length);
            block.WriteValue(typeof(int), map.Length == 0 ? 0 : map[0].Length);
            foreach (Mapchip[] column in map) {
                foreach (Mapchip m in column) {
                    block.WriteValue(typeof(int), m.GetMapchipData().id_);
                    block.WriteValue(typeof(int), m.GetGameMachine() == null ? -1 : m.GetGameMachine().uid_);
                }
            }
            save_.bytes[SAVEB_MAP] = block.ToBytes();
            block = new SaveBlock();
            block.WriteValue(typeof(int), udat.clerkList_.Size());
            for (int i = 0; i < udat.clerkList_.Size(); i++) {
                block.WriteObject(udat.clerkList_.ElementAt(i));
            }
            save_.bytes[SAVEB_HUMAN] = block.ToBytes();
            if (!save_.Save(RS_SYSTEM, record)) {
                return false;
            }
            int slot = record - RSSYS_SAVE1;
            sysSave_.ints[SAVESLOT_SYSSAVEI_DATE[slot]] = (save_.ints[SAVEI_YEAR] + 1) * 10000 + (save_.ints[SAVEI_MONTH] + 1) * 100 + save_.ints[SAVEI_WEEK] + 1;
            sysSave_.strs[SAVESLOT_SYSSAVES_NAME[slot]] = save_.strs[SAVES_NAME];
            sysSave_.strs[SAVESLOT_SYSSAVES_MONEY[slot]] = CommaSeparate(save_.lngs[SAVEL_MONEY]);
            sysSave_.ints[SYSSAVEI_CURRENT_SAVE] = record;
            currentSaveSlot_ = record;
            return sysSave_.Save(RS_SYSTEM, RSSYS_SYSSAVE);
        }

        /// <summary>
        /// Loads the game of the save record back into save_ and the game's data, and makes it the
        /// current slot. False, with nothing changed, when the record holds no game or cannot be
        /// read.
        /// </summary>
        public bool LoadData(int record) {
            if (!IsExistSaveData(record)) {
                return false;
            }
            Property save = new Property(SAVEI_END, SAVEL_END, SAVES_END, SAVEB_END);
            if (!save.Load(RS_SYSTEM, record)) {
                return false;
            }
            save_ = save;
            // The player's data start afresh, as for a new game, before the save is read into them.
            UserData.NewGame();
            UserData udat = UserData.GetInstance();
            SaveBlock block = new SaveBlock(save_.bytes[SAVEB_GAMEDATA]);
            udat.gameDataList_ = new java.util.Vector();
            for (int n = block.IsEnd() ? 0 : (int)block.ReadValue(typeof(int)); n > 0; n--) {
                GameData gameData = GameData.GetPlainGameData((int)block.ReadValue(typeof(int)));
                block.ReadObject(gameData);
                udat.gameDataList_.AddElement(gameData);
            }
            ReadTableBlock(SAVEB_ACTCHARADATA, actChara_);
            ReadTableBlock(SAVEB_ACTIVITYDATA, activityData_);
            ReadTableBlock(SAVEB_BASEGAMEDATA, baseGameData_);
            ReadTableBlock(SAVEB_GUESTDATA, guestData_);
            ReadTableBlock(SAVEB_HSCDATA, hscData_);
            ReadTableBlock(SAVEB_ITEMDATA, itemData_);
            ReadTableBlock(SAVEB_TMDATA, tmData_);
            ReadTableBlock(SAVEB_TMBONUSDATA, tmBonusData_);
            ReadTableBlock(SAVEB_SPCORNERDATA, spCornerData_);
            ReadTableBlock(SAVEB_GENERATIONDATA, generationData_);
            block = new SaveBlock(save_.bytes[SAVEB_USERDATA]);
            if (!block.IsEnd()) {
                eventNum_ = (int[])block.ReadValue(typeof(int[]));
                block.ReadObject(udat);
            }
            block = new SaveBlock(save_.bytes[SAVEB_GAMEMACHINE]);
            udat.gameMachineList_ = new java.util.Vector();
            for (int n = block.IsEnd() ? 0 : (int)block.ReadValue(typeof(int)); n > 0; n--) {
                GameMachine gameMachine = new GameMachine(null);
                block.ReadObject(gameMachine);
                udat.gameMachineList_.AddElement(gameMachine);
            }
            block = new SaveBlock(save_.bytes[SAVEB_MAP]);
            int w = (int)block.ReadValue(typeof(int));
            int h = (int)block.ReadValue(typeof(int));
            mapchip_ = new Mapchip[w][];
            for (int x = 0; x < w; x++) {
                mapchip_[x] = new Mapchip[h];
                for (int y = 0; y < h; y++) {
                    mapchip_[x][y] = new Mapchip((int)block.ReadValue(typeof(int)));
                    int uid = (int)block.ReadValue(typeof(int));
                    for (int i = 0; i < udat.gameMachineList_.Size(); i++) {
                        if (((GameMachine)udat.gameMachineList_.ElementAt(i)).uid_ == uid) {
                            mapchip_[x][y].SetGameMachine((GameMachine)udat.gameMachineList_.ElementAt(i));
                        }
                    }
                }
            }
            Map.SetMapSize(w, h);
            block = new SaveBlock(save_.bytes[SAVEB_HUMAN]);
            for (int n = block.IsEnd() ? 0 : (int)block.ReadValue(typeof(int)); n > 0; n--) {
                Human clerk = new Human();
                block.ReadObject(clerk);
                udat.clerkList_.AddElement(clerk);
            }
            sysSave_.ints[SYSSAVEI_CURRENT_SAVE] = record;
            currentSaveSlot_ = record;
            return true;
        }

        /// <summary>
        /// Deletes the game of the save record: the record is emptied and its date, name and money
        /// are cleared from the system save. False when record is no save record or cannot be
        /// written.
        /// </summary>
        public bool DeleteData(int record) {
            if (!IsSaveRecord(record)) {
                return false;
            }
            if (!new Property(SAVEI_END, SAVEL_END, SAVES_END, SAVEB_END).Save(RS_SYSTEM, record)) {
                return false;
            }
            int slot = record - RSSYS_SAVE1;
            sysSave_.ints[SAVESLOT_SYSSAVEI_DATE[slot]] = 0;
            sysSave_.strs[SAVESLOT_SYSSAVES_NAME[slot]] = "";
            sysSave_.strs[SAVESLOT_SYSSAVES_MONEY[slot]] = "";
            return sysSave_.Save(RS_SYSTEM, RSSYS_SYSSAVE);
        }

        private static byte[] TableBlock(object[] table) {
            SaveBlock block = new SaveBlock();
            block.WriteAll(table);
            return block.ToBytes();
        }

        private void ReadTableBlock(int section, object[] table) {
            SaveBlock block = new SaveBlock(save_.bytes[section]);
            if (!block.IsEnd()) {
                block.ReadAll(table);
            }
        }

        /// <summary>
        /// Whether the event has already run at least once.
        /// </summary>
        public bool CheckAlreadyEvent(int id) {
            return eventNum_[id] > 0;
        }

        /// <summary>
        /// Runs the event: its talk, with param's tab-separated values put into the text. Returns
        /// the form it opens, which waits in delayEvents_ until the frame's update is over, so the
        /// caller may still set it up and it stands above any panel the caller pushes after.
        /// </summary>
        public SubForm ExecEvent(int id, string param, string param2) {
            eventNum_[id]++;
            SubForm form = id >= EVENT_NEWS_OPEN
                ? SubForm.MakeNews(id - EVENT_NEWS_OPEN, param)
                : SubForm.MakeTalkForm(id, param);
            delayEvents_.AddElement(form);
            return form;
        }

        /// <summary>
        /// Pushes the forms of the events run since the last call, in the order they were run.
        /// </summary>
        public void PushDelayEvents() {
            for (int i = 0; i < delayEvents_.Size(); i++) {
                Push((SubForm)delayEvents_.ElementAt(i));
            }
            delayEvents_.RemoveAllElements();
        }

        /// <summary>
        /// Runs a data table's script: the comma-separated ids of the talks it shows, in order,
        /// each with name and param for its "&lt;x&gt;" marks; pushed when push. An empty script
        /// shows nothing.
        /// </summary>
        public void ExecuteScript(string script, bool push, string name, string param, int x, int y, int index) {
            if (string.IsNullOrEmpty(script)) {
                return;
            }
            string arg = param == null ? name : name + "\t" + param;
            string[] ids = script.Split(',');
            for (int i = ids.Length - 1; i >= 0; i--) {
                SubForm form = SubForm.MakeTalkForm(int.Parse(ids[i]), arg);
                if (push) {
                    Push(form);
                }
            }
        }

        /// <summary>
        /// Queues a pop-up message of the bottom bar: its PUPID_* id and the tab-separated values
        /// its text shows.
        /// </summary>
        public void AddPopupMessage(int id, string param) {
            game.UserData.GetInstance().btmBarMsgList_.AddElement(new object[] { game.UserData.BTMBAR_TYPE_POPUP, id, param });
        }

        /// <summary>
        /// Advances the hero's effects a frame. The effects are art that is missing here, so none
        /// are kept to advance.
        /// </summary>
        public void UpdateEffect() {
        }

        /// <summary>
        /// Discards the hero's effects before the tournament. The effects are art that is missing
        /// here, so none are kept to discard.
        /// </summary>
        public void RemoveeEffect() {
        }

        /// <summary>
        /// A window of w by h centred on the 240 by 240 screen, with its title in a bar along the
        /// top. direct is 0 at every caller.
        /// </summary>
        public void DrawWindow(Graphics g, int w, int h, int direct, string title) {
            int px = 120 - w / 2;
            int py = 120 - h / 2;
            g.SetColor(Graphics.GetColorOfRGB(0x40, 0x40, 0x40));
            g.FillRect(px, py, w, h);
            g.SetColor(Graphics.GetColorOfRGB(0xF0, 0xF0, 0xE0));
            g.FillRect(px + 2, py + 2, w - 4, h - 4);
            g.SetColor(Graphics.GetColorOfRGB(0x30, 0x60, 0xC0));
            g.FillRect(px + 2, py + 2, w - 4, 18);
            g.SetColor(Graphics.GetColorOfRGB(0xFF, 0xFF, 0xFF));
            g.DrawString(title, 120, py + 4, 2);
        }

        public void DrawBox(Graphics g, int x1, int y1, int x2, int y2) {
            DrawBox(g, x1, y1, x2, y2, 0);
        }

        /// <summary>
        /// A white box from corner (x1, y1) to corner (x2, y2). Type 0 has a grey frame, type 1 a
        /// dark one.
        /// </summary>
        public void DrawBox(Graphics g, int x1, int y1, int x2, int y2, int type) {
            g.SetColor(Graphics.GetColorOfRGB(0xFF, 0xFF, 0xFF));
            g.FillRect(x1, y1, x2 - x1, y2 - y1);
            if (type == 1) {
                g.SetColor(Graphics.GetColorOfRGB(0x40, 0x40, 0x40));
            } else {
                g.SetColor(Graphics.GetColorOfRGB(0xA0, 0xA0, 0xA0));
            }
            g.DrawRect(x1, y1, x2 - x1 - 1, y2 - y1 - 1);
        }

        /// <summary>
        /// Frame of a sprite sequence: the sprite's part of img, placed by the sprite's offset from
        /// (x, y).
        /// </summary>
        public void DrawSeb(Graphics g, int x, int y, Seb seb, Image img, int frame) {
            int[] spr = seb.GetSprite(frame, 0);
            g.DrawImage(img, x + spr[0], y + spr[1], spr[2], spr[3], spr[4], spr[5]);
        }

        /// <summary>
        /// A speech bubble over (x, y): the text centred in a white box whose top is at y.
        /// </summary>
        public void Draw_fukidashi(Graphics g, string str, int x, int y) {
            int w = g.GetFont(null).StringWidth(str) + 8;
            int h = 18;
            g.SetColor(Graphics.GetColorOfRGB(0xFF, 0xFF, 0xFF));
            g.FillRect(x - w / 2, y, w, h);
            g.SetColor(Graphics.GetColorOfRGB(0x00, 0x00, 0x00));
            g.DrawRect(x - w / 2, y, w - 1, h - 1);
            g.DrawString(str, x, y + 3, 2);
        }

        /// <summary>
        /// A scroll bar of w by h at (x, y) for a list whose top row is pos of 0 to max, visible
        /// rows shown at a time. keys are the key bits the bar stands for; the bar draws the same
        /// with or without them.
        /// </summary>
        public void DrawVerticalScroll2(Graphics g, int x, int y, int w, int h, int pos, int max, int visible, int keys) {
            DrawVerticalScroll2(g, x, y, w, h, pos, max, visible);
        }

        public void DrawVerticalScroll2(Graphics g, int x, int y, int w, int h, int pos, int max, int visible) {
            g.SetColor(Graphics.GetColorOfRGB(0xC0, 0xC0, 0xC0));
            g.FillRect(x, y, w, h);
            if (max <= 0) {
                return;
            }
            int barH = ClampMin(h * visible / (max + visible), 4);
            int barY = y + (h - barH) * Clamp(pos, 0, max) / max;
            g.SetColor(Graphics.GetColorOfRGB(0x30, 0x60, 0xC0));
            g.FillRect(x, barY, w, barH);
        }

        /// <summary>
        /// A number in the number image set img (the set's colour), drawn as text at (x, y) by the
        /// anchor. space is the gap between digit images.
        /// </summary>
        public void DrawNumImage(Graphics g, int img, long value, int x, int y, int space, int anchor) {
            g.DrawString(value.ToString(), x, y, anchor);
        }

        /// <summary>
        /// As DrawNumImage, with commas between groups of three digits; commaSpace is the gap
        /// around a comma image.
        /// </summary>
        public void DrawNumImageComma(Graphics g, int img, long value, int x, int y, int space, int commaSpace, int anchor) {
            g.DrawString(CommaSeparate(value), x, y, anchor);
        }

        public void Draw_money(Graphics g, int x, int y, long money, int img) {
            Draw_money(g, x, y, money, img, 4);
        }

        public void Draw_money(Graphics g, int x, int y, long money, int img, int anchor) {
            g.DrawString(CommaSeparate(money) + "円", x, y, anchor);
        }

        public void Draw_plusMoney(Graphics g, int x, int y, long money, int img, int anchor) {
            g.DrawString("+" + CommaSeparate(money) + "円", x, y, anchor);
        }

        public void Draw_minusMoney(Graphics g, int x, int y, long money, int img, int anchor) {
            g.DrawString("-" + CommaSeparate(money) + "円", x, y, anchor);
        }

        public void Draw_plusValue(Graphics g, int x, int y, long value, int img, int anchor) {
            g.DrawString("+" + value, x, y, anchor);
        }

        public void Draw_minusValue(Graphics g, int x, int y, long value, int img, int anchor) {
            g.DrawString("-" + value, x, y, anchor);
        }

        public void Draw_multiValue(Graphics g, int x, int y, long value, int img, int anchor) {
            g.DrawString("×" + value, x, y, anchor);
        }

        public void Draw_divValue(Graphics g, int x, int y, long value, long max, int img, int anchor) {
            g.DrawString(value + "/" + max, x, y, anchor);
        }

        public void Draw_parsent(Graphics g, int x, int y, long value, int img, int anchor) {
            g.DrawString(value + "%", x, y, anchor);
        }

        public void Draw_medalValue(Graphics g, int x, int y, long value, int img, int anchor) {
            g.DrawString(CommaSeparate(value) + "枚", x, y, anchor);
        }

        public void Draw_scoreValue(Graphics g, int x, int y, long score, int img, int anchor) {
            g.DrawString(CommaSeparate(score), x, y, anchor);
        }

        /// <summary>
        /// A count of times, right-aligned at x.
        /// </summary>
        public void Draw_count2(Graphics g, int x, int y, long count, int img) {
            g.DrawString(count + "回", x, y, 4);
        }

        /// <summary>
        /// num plus marks.
        /// </summary>
        public void Draw_plus(Graphics g, int x, int y, int num, int img, int anchor) {
            g.DrawString(new string('+', num), x, y, anchor);
        }

        /// <summary>
        /// num minus marks.
        /// </summary>
        public void Draw_minus(Graphics g, int x, int y, int num, int img, int anchor) {
            g.DrawString(new string('-', num), x, y, anchor);
        }

        /// <summary>
        /// num filled stars out of max.
        /// </summary>
        public void Draw_star(Graphics g, int x, int y, int num, int max, int anchor) {
            int n = Clamp(num, 0, max);
            g.DrawString(new string('★', n) + new string('☆', max - n), x, y, anchor);
        }
    }
}
