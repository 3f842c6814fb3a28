namespace main {
    using form;
    using game;
    using data;
    using kairo.unity.ui;
    using kairo.unity.util;
    public partial class AppData {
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

        public static int Clamp(int value, int min, int max) {
            if (value < min) return min;
            if (value > max) return max;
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
        }

        /// <summary>
        /// Takes money from the save. kind tells what the money went on.
        /// </summary>
        public void SubMoney(long value, int kind) {
            save_.lngs[SAVEL_MONEY] -= value;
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
        /// Whether the event has already run at least once.
        /// </summary>
        public bool CheckAlreadyEvent(int id) {
            return eventNum_[id] > 0;
        }

        /// <summary>
        /// Runs the event: its talk, with param's tab-separated values put into the text. Returns
        /// the form it opens.
        /// </summary>
        public SubForm ExecEvent(int id, string param, string param2) {
            throw new System.NotImplementedException();
        }

        public void ExecuteScript(string script, bool push, string name, string param, int x, int y, int index) {
            throw new System.NotImplementedException();
        }

        public void AddPopupMessage(int id, string param) {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Advances the hero's effects a frame. The effects are art that is missing here, so none
        /// are kept to advance.
        /// </summary>
        public void UpdateEffect() {
        }

        public void RemoveeEffect() {
            throw new System.NotImplementedException();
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
