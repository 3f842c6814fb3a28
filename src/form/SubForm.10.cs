using System;
using java.util;
using kairo.unity.form;
using kairo.unity.surface;
using kairo.unity.ui;
using main;
using data;
using game;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Soft-label pairs per panel type 0 to 117: { left label, right label }, both indices into
		/// AppData.softLabels_. Label 0 is the empty label, 3 is back (やめる). A type gets a label on
		/// a side only where its Update checks apdat_.IsPushSoftLabel for it; Init may replace the
		/// pair later (type 38 in debug, 84/90/92 without chase, 93 while developing or confirming),
		/// and 26, 95 and 99 switch the left one with the highlighted item.
		/// </summary>
		static SubForm()
		{
			SC_WINDOW_BLACK = Graphics.GetColorOfRGB(30, 30, 30);
			SC_WINDOW_SELECT = Graphics.GetColorOfRGB(255, 228, 150);
			SC_WINDOW_GRAY = Graphics.GetColorOfRGB(150, 150, 150);
			softLabels_ = new int[][] {
				new int[] { 0, 0 },	// 0
				new int[] { 0, 0 },	// 1
				new int[] { 0, 3 },	// 2
				new int[] { 0, 3 },	// 3
				new int[] { 0, 3 },	// 4
				new int[] { 0, 3 },	// 5
				new int[] { 0, 3 },	// 6
				new int[] { 0, 3 },	// 7
				new int[] { 0, 0 },	// 8
				new int[] { 0, 0 },	// 9
				new int[] { 0, 0 },	// 10
				new int[] { 0, 0 },	// 11
				new int[] { 0, 0 },	// 12
				new int[] { 0, 0 },	// 13
				new int[] { 0, 0 },	// 14
				new int[] { 0, 0 },	// 15
				new int[] { 0, 0 },	// 16
				new int[] { 0, 3 },	// 17
				new int[] { 0, 3 },	// 18
				new int[] { 0, 0 },	// 19
				new int[] { 0, 0 },	// 20
				new int[] { 0, 0 },	// 21
				new int[] { 0, 0 },	// 22
				new int[] { 0, 3 },	// 23
				new int[] { 0, 3 },	// 24
				new int[] { 0, 3 },	// 25
				new int[] { 55, 3 },	// 26
				new int[] { 58, 3 },	// 27
				new int[] { 51, 3 },	// 28
				new int[] { 1, 3 },	// 29
				new int[] { 0, 3 },	// 30
				new int[] { 0, 3 },	// 31
				new int[] { 0, 3 },	// 32
				new int[] { 0, 3 },	// 33
				new int[] { 49, 3 },	// 34
				new int[] { 0, 0 },	// 35
				new int[] { 0, 0 },	// 36
				new int[] { 0, 0 },	// 37
				new int[] { 0, 3 },	// 38
				new int[] { 0, 0 },	// 39
				new int[] { 0, 0 },	// 40
				new int[] { 0, 3 },	// 41
				new int[] { 0, 0 },	// 42
				new int[] { 54, 3 },	// 43
				new int[] { 21, 3 },	// 44
				new int[] { 19, 3 },	// 45
				new int[] { 21, 3 },	// 46
				new int[] { 0, 0 },	// 47
				new int[] { 0, 3 },	// 48
				new int[] { 19, 3 },	// 49
				new int[] { 0, 3 },	// 50
				new int[] { 21, 3 },	// 51
				new int[] { 1, 3 },	// 52
				new int[] { 0, 0 },	// 53
				new int[] { 0, 0 },	// 54
				new int[] { 0, 0 },	// 55
				new int[] { 0, 3 },	// 56
				new int[] { 0, 0 },	// 57
				new int[] { 0, 0 },	// 58
				new int[] { 0, 0 },	// 59
				new int[] { 0, 0 },	// 60
				new int[] { 0, 0 },	// 61
				new int[] { 0, 0 },	// 62
				new int[] { 0, 0 },	// 63
				new int[] { 0, 0 },	// 64
				new int[] { 0, 3 },	// 65
				new int[] { 0, 0 },	// 66
				new int[] { 0, 0 },	// 67
				new int[] { 0, 0 },	// 68
				new int[] { 0, 3 },	// 69
				new int[] { 0, 0 },	// 70
				new int[] { 0, 0 },	// 71
				new int[] { 0, 3 },	// 72
				new int[] { 0, 3 },	// 73
				new int[] { 0, 0 },	// 74
				new int[] { 54, 3 },	// 75
				new int[] { 21, 3 },	// 76
				new int[] { 19, 3 },	// 77
				new int[] { 21, 3 },	// 78
				new int[] { 0, 0 },	// 79
				new int[] { 0, 3 },	// 80
				new int[] { 0, 0 },	// 81
				new int[] { 0, 0 },	// 82
				new int[] { 0, 0 },	// 83
				new int[] { 0, 3 },	// 84
				new int[] { 0, 3 },	// 85
				new int[] { 0, 3 },	// 86
				new int[] { 0, 3 },	// 87
				new int[] { 0, 3 },	// 88
				new int[] { 0, 3 },	// 89
				new int[] { 0, 3 },	// 90
				new int[] { 53, 3 },	// 91
				new int[] { 53, 3 },	// 92
				new int[] { 47, 3 },	// 93
				new int[] { 0, 3 },	// 94
				new int[] { 55, 3 },	// 95
				new int[] { 0, 0 },	// 96
				new int[] { 1, 3 },	// 97
				new int[] { 0, 3 },	// 98
				new int[] { 55, 3 },	// 99
				new int[] { 0, 3 },	// 100
				new int[] { 0, 3 },	// 101
				new int[] { 0, 0 },	// 102
				new int[] { 0, 0 },	// 103
				new int[] { 0, 0 },	// 104
				new int[] { 0, 0 },	// 105
				new int[] { 0, 0 },	// 106
				new int[] { 0, 0 },	// 107
				new int[] { 0, 0 },	// 108
				new int[] { 0, 0 },	// 109
				new int[] { 0, 0 },	// 110
				new int[] { 0, 0 },	// 111
				new int[] { 0, 0 },	// 112
				new int[] { 0, 0 },	// 113
				new int[] { 0, 0 },	// 114
				new int[] { 0, 0 },	// 115
				new int[] { 0, 0 },	// 116
				new int[] { 0, 3 },	// 117
			};
		}

		/// <summary>
		/// Window colours beside SC_WINDOW_BLACK, _SELECT and _GRAY. BLUE and NEW_BLUE are the
		/// blues of the "&lt;co=0064FF&gt;" and "&lt;co=0065FF&gt;" text tags, WHITE the light text
		/// of the system dialog (241, 241, 241), NEW_BLACK the dark frame colour (43, 37, 32).
		/// </summary>
		public static readonly int SC_WINDOW_WHITE = Graphics.GetColorOfRGB(241, 241, 241);
		public static readonly int SC_WINDOW_BLUE = Graphics.GetColorOfRGB(0, 100, 255);
		public static readonly int SC_WINDOW_RED = Graphics.GetColorOfRGB(255, 40, 40);
		public static readonly int SC_WINDOW_NEW_BLACK = Graphics.GetColorOfRGB(43, 37, 32);
		public static readonly int SC_WINDOW_NEW_BLUE = Graphics.GetColorOfRGB(0, 101, 255);

		/// <summary>
		/// workI_ slots of the development result screens (TYPE_DEVEL_NV_PARAMUP, _PARAMUP2,
		/// _NEWGAME). FINISHANIME is 1 once the result animation has been shown.
		/// </summary>
		public const int WORKI_DEVEL_PARAMUP_FINISHANIME = 0;
		public const int WORKI_DEVEL_PARAMUP_MAX = 1;
		/// <summary>
		/// workI_ slots of TYPE_NEWGAME: the face entry (index into ary1) and the battle chara
		/// (index into ary2).
		/// </summary>
		public const int WORKI_NEWGAME_FACEINDEX = 0;
		public const int WORKI_NEWGAME_BCHARAINDEX = 1;
		public const int WORKI_NEWGAME_MAX = 2;
		/// <summary>
		/// workI_ slots of the setting screens (types 29 and TYPE_TENANT_SETUP_CHANGE): the value,
		/// its value on opening, and the screen centres of the left and right arrows, which the
		/// draw stores for the touch effects of the update.
		/// </summary>
		public const int WORKI_SETTING_VALUE = 0;
		public const int WORKI_SETTING_VALUE_INIT = 1;
		public const int WORKI_SETTING_ARROW1_X = 2;
		public const int WORKI_SETTING_ARROW1_Y = 3;
		public const int WORKI_SETTING_ARROW2_X = 4;
		public const int WORKI_SETTING_ARROW2_Y = 5;
		public const int WORKI_SETTING_MAX = 6;

		/// <summary>
		/// First and last page of manualTexts_ that are tournament hints; the manual opened from the
		/// tournament (value1_ 1) starts at the first.
		/// </summary>
		public static readonly int[] MANUAL_HINT_PAGE = { 3, 4 };
		/// <summary>
		/// Rows of the config window, the system-save ints they set and the sound channel each
		/// level drives (its index). A level runs 0 (mute) to CONFIG_LEVEL_MAX, the volume is
		/// level * 51, as the debug menu sets it.
		/// </summary>
		public static readonly string[] CONFIG_NAME = { "BGM音量", "SE音量" };
		public static readonly int[] CONFIG_SAVEI = { AppData.SYSSAVEI_BGM_LEVEL, AppData.SYSSAVEI_SE_LEVEL };
		public const int CONFIG_LEVEL_MAX = 5;
		/// <summary>
		/// The news text: where a value of the news' argument goes, the width of its box (31 to
		/// 210, less the margins) and the height of a line, 18 as the draw scrolls a page by 18 * 6.
		/// </summary>
		public const string NEWS_ARG = "<x>";
		/// <summary>Rows of the clear point window, one for each UserData.CP_* in its order.</summary>
		public static readonly string[] CLEARPOINT_NAME = { "资金", "店铺的人气", "活动等级", "客人等级合计", "好友数", "游戏发现数", "大赛优胜数", "挑战达成数" };
		public const int NEWS_W = 160;
		public const int NEWS_LINE_H = 18;
		/// <summary>Labels of the rows of the town information page 0 (guests, machines, clerks, tournament wins, challenges achieved).</summary>
		public static readonly string[] INFOTOWN_STR_FRONT = { "来客数", "游戏机数", "店员数", "大赛优胜数", "挑战达成数" };
		/// <summary>Rows of the lower part of town information page 0: store popularity and activity meter.</summary>
		public static readonly string[] INFOTOWN_STR_FRONT2 = { "店铺的人气", "活动点数" };
		/// <summary>Vertical offsets of the happy event animation, one per two frames; the last is held.</summary>
		public static readonly int[] EVENT_HAPPY_ANIME_OY = { 0, -4, -7, -9, -10, -9, -7, -4, 0, -2, -3, -2, 0 };
		/// <summary>Vertical offsets of the sad event animation, one per two frames; the last is held.</summary>
		public static readonly int[] EVENT_SAD_ANIME_OY = { 0, 1, 2, 3, 4, 5, 5, 6 };
		/// <summary>
		/// Ascending frame limits of the speech-bubble cycle; the last is the cycle length. The slot
		/// a frame falls in picks which bubble shows (slots 1 and 3 show one).
		/// </summary>
		public static readonly int[] ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME = { 30, 60, 90, 120 };
		/// <summary>
		/// Frame marks of the recycle animation (ANIME_RECYCLE_P00 to _P04): smoke starts at [0],
		/// the chip is gone at [1], the last is the end of the animation.
		/// </summary>
		public static readonly int[] ANIME_RECYCLE = { 10, 30, 40, 60, 70 };
		/// <summary>Frame of the bonus sound and, last, the end of the tournament bonus animation.</summary>
		public static readonly int[] ANIME_TMBONUS = { 30, 60 };
		/// <summary>
		/// Frame length of each page of the battle result (ANIME_TM_BATTLE_RESULT_00 to _99). -1
		/// means the page ends by its own condition (the three adds and the exp animation). The
		/// last page ends at once, so confirm can close it.
		/// </summary>
		public static readonly int[] ANIME_TM_BATTLE_RESULT_DATA = { 20, -1, -1, -1, 20, 20, 10, -1, 20, 30, 0 };
		/// <summary>Frame lengths of the development animation states ANIMEDEVEL_STATE00 to 04.</summary>
		public static readonly int[] ANIME_DEVEL = { 20, 60, 20, 40, 30 };
		/// <summary>
		/// Frame marks of the development result (ANMEDEVELRESULT_00 to _05); confirm skips to [1],
		/// then [3], then the last.
		/// </summary>
		public readonly int[] ANIME_DEVEL_RESULT = { 10, 20, 30, 40, 70, 80 };
		/// <summary>
		/// Frame marks of the three pages of the town rank-up animation. The last of each page ends
		/// it; [1][0] is the frame of the rank-up jingle.
		/// </summary>
		public readonly int[][] TOWNRANKUP_ANIME_ALL = { new int[] { 20, 60 }, new int[] { 10, 80 }, new int[] { 40 } };
		/// <summary>Frame marks of the many-guests animation; confirm closes after the last.</summary>
		public static readonly int[] MANYHUMAN_ANIME = { 20, 40, 60 };
		/// <summary>Frame each befriend page (PAGE_BEFRIEND_START to _END) skips to on confirm.</summary>
		public static readonly int[] BEFRIEND_ANIME = { 40, 40, 40, 40, 40, 40, 40 };
		/// <summary>Jump of a campaign member: starts at [0], lands at [1], done at the last.</summary>
		public static readonly int[] CAP_JAMP_TIME = { 5, 15, 20 };
		/// <summary>Frame the game room special bonus appears at, then its end.</summary>
		public static readonly int[] ANIME_GAMEROOM_SPBONUS_ONE = { 10, 40 };
		/// <summary>Frame lengths of the states ANIMESTATE_GAMESTREN_0 to _2.</summary>
		public static readonly int[] ANIME_GAMESTREN = { 10, 20, 10 };
		/// <summary>Frame lengths of the states ANIMESTATE_ACTBEFRIEND_0 to _6.</summary>
		public static readonly int[] ANIME_ACTLVUP_BEFRIEND = { 10, 20, 10, 30, 10, 30, 10 };
		/// <summary>
		/// Frame lengths of the states ANIMESTATE_ACTLVUP_0 to _2 (wait, move, wait) of the guests
		/// gained panels; the befriend animation begins with the same three.
		/// </summary>
		public static readonly int[] ANIME_ACTLVUP = { 10, 20, 10 };
		/// <summary>
		/// Frame lengths of the states ANIMESTATE_HSC2_0 to _40: each player plays HSC_PLAYTIME,
		/// shows the result, then waits.
		/// </summary>
		public static readonly int[] ANIME_HIGHSCORE_CHALLENGE_NEWVER = { 20, HSC_PLAYTIME, 20, 40, HSC_PLAYTIME, 20, 40, HSC_PLAYTIME, 20, 40, 20 };
		/// <summary>X of the three challenge cabinets, centred on 120.</summary>
		public static readonly int[] HSCPOS_X = { 60, 120, 180 };
		/// <summary>Opening boasts of the challengers, indexed by hscValue_[n][3].</summary>
		public static readonly string[] HSCFUKIDASHI_STR = { "看我的!", "要加油!", "没问题!" };
		/// <summary>Closing remarks, indexed by hscValue_[n][4] (0 good, 1 bad) and [n][5].</summary>
		public static readonly string[][] HSCFUKIDASHI_END_STR = {
			new string[] { "太好了!", "还行吧!" },
			new string[] { "可惜!", "不甘心!" },
		};
		/// <summary>
		/// { inner, outer } x of the left and right ends of a row of guests; the row widens from
		/// inner to outer with the head count.
		/// </summary>
		public static readonly int[] YOKOLINE_POS_L = { 90, 30 };
		public static readonly int[] YOKOLINE_POS_R = { 150, 210 };
		public static readonly int[] YOKOLINE_POS_L2 = { 80, 30 };
		public static readonly int[] YOKOLINE_POS_R2 = { 160, 210 };
		/// <summary>
		/// Stand positions of the rank-up picture: { x, y, -, -, direction }; slots 2 and 3 take
		/// the guest id and a counter. TROLDER2 is the order they are filled in.
		/// </summary>
		public static readonly int[][] TORUNRANKUP_POS2 = {
			new int[] { 40, 150, 0, 0, 0 },
			new int[] { 80, 140, 0, 0, 0 },
			new int[] { 120, 155, 0, 0, 1 },
			new int[] { 160, 140, 0, 0, 1 },
			new int[] { 200, 150, 0, 0, 1 },
			new int[] { 60, 170, 0, 0, 0 },
			new int[] { 100, 175, 0, 0, 0 },
			new int[] { 180, 170, 0, 0, 1 },
		};
		public static readonly int[] TROLDER2 = { 2, 0, 4, 6, 1, 3, 7, 5 };
		/// <summary>
		/// Display flags handed to MapchipData.Draw_mapchip: [0] flag bits, [1] display type,
		/// [2] chara frame. Shared, reset before each use.
		/// </summary>
		public static int[] gameDisplayParam = new int[3];
		/// <summary>The shop's pending help message, shown while shopMode_helpMsgCnt is above 0.</summary>
		public static string shopMode_helpMsg;

		/// <summary>Get-object panel types the debug menu can open.</summary>
		public static readonly int[] CH_TYPE_GET = {
			TYPE_GET_OBJ, TYPE_GET_OBJ_FROM_CHARA, TYPE_GET_OBJ_FROM_AWARD, TYPE_GET_OBJ_FROM_AWARD_MANY,
			TYPE_GET_OBJ_FROM_TMAWARD, TYPE_GET_OBJ_FROM_HSC, TYPE_GET_OBJ_TOGATHER, TYPE_GET_OBJ_KUMAX, TYPE_GET_OBJ_WIN,
		};
		public static readonly string[] CH_TYPE_GET_NAME = {
			"獲得", "ｷｬﾗから", "協議会から", "協議会から(複数)",
			"大会賞", "ﾊｲｽｺｱ", "一緒に", "ｸﾏｯｸｽ", "勝利",
		};
		/// <summary>Debug names and values of the ITEMGETTYPE_ kinds 0 to 12 (value: amount or data id; value2: count).</summary>
		public static readonly string[] ITEMGETTYPE_NAME = {
			"ｵｶﾈ", "ｹﾞｽﾄ", "ｸﾗｰｸ", "ｹﾞｰﾑ機", "ｱｲﾃﾑ", "開発ｷｯﾄ", "ｹﾞｰﾑ機移動",
			"人気", "ﾊｰﾄ", "開発", "活動", "制服", "特設ｺｰﾅｰ",
		};
		public static readonly int[] ITEMGETTYPE_VALUE = { 10000, 0, 0, 0, 0, 0, 0, 10, 10, 10, 0, 0, 0 };
		public static readonly int[] ITEMGETTYPE_VALUE2 = { 0, 0, 0, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0 };

		/// <summary>Where Init/Update last were, for error reports.</summary>
		private string err_method;
		/// <summary>What a yes/no dialog asks, so its opener can tell the answers apart.</summary>
		public int dialogId_;
		/// <summary>Soft labels shown: left, right and the two extra ones SetSoftLabel takes.</summary>
		private string[] softLabel_ = new string[4];

		public SubForm(int type)
		{
			id_ = AppData.FORMID_SUB;
			type_ = type;
		}

		/// <summary>
		/// One frame of the panel: it shows from now on, waits out wait_, advances the frame
		/// counters and runs the per-type update (Update2, which hands the rest to Update3).
		/// </summary>
		public override bool Update()
		{
			err_method = "_update()";
			untilActiveHide_ = false;
			if (wait_ > 0) {
				wait_--;
				return true;
			}
			frame_++;
			frame2_++;
			return Update2();
		}

		public override void Draw(Graphics g)
		{
			_draw(g);
		}

		/// <summary>
		/// Draws the types _draw leaves: the game, base-game, guest, event and item select commons
		/// for the types that have no branch of their own, and hands the rest to _draw4. Types 94,
		/// 95, 96 and 114 reach their commons through _draw4.
		/// </summary>
		private void _draw2(Graphics g)
		{
			if (type_ == 44 || type_ == TYPE_DEVEL_NV_SELE_GAME || type_ == TYPE_GAMEROOM2_SELE_GAME) {
				Draw_gameSelectCommon(g, type_);
			}
			else if (type_ == TYPE_CHARA_INFO_FAVORGAME_LIST) {
				Draw_baseGameSelectCommon(g, type_);
			}
			else if (type_ == 45 || type_ == 46 || type_ == 48 || type_ == 50
				|| type_ == TYPE_ASSO_CHALLENGE_SELE_G || type_ == 77 || type_ == TYPE_GAMEROOM2_SELE_GUESTADD
				|| type_ == 80 || type_ == TYPE_CHARA_INFO_GOODFRIEND_LIST || type_ == TYPE_CLERK_MANAGE) {
				Draw_guestSelectCommon(g, type_);
			}
			else if (type_ == 37 || type_ == 47 || type_ == TYPE_DEVEL_NV_ANIME || type_ == TYPE_DEVEL_NV_ANIME_ITEM
				|| type_ == TYPE_DEVEL_NV_ANIME_STUDY || type_ == 57 || type_ == TYPE_APLAN_TOP_NEWVER_P2
				|| type_ == TYPE_ASSO_CHALLENGE || type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER
				|| type_ == TYPE_ASSO_CHALLENGE_BONUS || type_ == TYPE_GAMEROOM2_FINISH) {
				Draw_eventCommon(g, type_);
			}
			else if (type_ == TYPE_DEVEL_NV_SELE_ITEM || type_ == TYPE_CHARA_INFO_ITEMSELECT || type_ == TYPE_CHARA_INFO_ITEMSELECT_UFO) {
				Draw_itemSelectCommon(g, type_);
			}
			else {
				_draw4(g);
			}
		}

		/// <summary>Adds a menu row { MENU_ id, state } to menus_.</summary>
		public void AddMenu(int menuId, int state)
		{
			int len = menus_ == null ? 0 : menus_.Length;
			int[][] work = new int[len + 1][];
			for (int i = 0; i < len; i++) {
				work[i] = menus_[i];
			}
			work[len] = new int[] { menuId, state };
			menus_ = work;
		}

		/// <summary>Whether this panel is one of the menus (the types drawn by DrawMenu2).</summary>
		public bool IsMenu()
		{
			return type_ == TYPE_MAIN_MENU || type_ == TYPE_GAME_MENU || type_ == TYPE_ACT_MENU
				|| type_ == TYPE_SETTING_MENU || type_ == TYPE_INFO_MENU || type_ == TYPE_SYSTEM_MENU
				|| type_ == TYPE_SAVE_MENU || type_ == TYPE_MATCH_MENU;
		}

		/// <summary>
		/// Whether the window stays drawn when another form is above it: while a dialog this panel
		/// opened waits for its answer, the panel it asks about stays in view.
		/// </summary>
		public bool IsDrawWindow()
		{
			return dialog_ != null;
		}

		public void SetSoftLabel(string left, string right, string left2, string right2)
		{
			softLabel_[0] = left;
			softLabel_[1] = right;
			softLabel_[2] = left2;
			softLabel_[3] = right2;
		}

		public string GetLeftSoftLabel()
		{
			return softLabel_[0];
		}

		public string GetRightSoftLabel()
		{
			return softLabel_[1];
		}

		/// <summary>A yes/no dialog (TYPE_DIALOG) with the message.</summary>
		public SubForm MakeDialog(string msg)
		{
			return MakeDialog(msg, BUTTONSTR_HAI_IIE);
		}

		/// <summary>A dialog (TYPE_DIALOG) with the message and the tab-separated button labels.</summary>
		public SubForm MakeDialog(string msg, string buttons)
		{
			SubForm form = new SubForm(TYPE_DIALOG);
			form.InitDialog(msg, buttons);
			return form;
		}

		/// <summary>Sets the message and the buttons (tab-separated labels; empty for none).</summary>
		public void InitDialog(string msg, string buttons)
		{
			text_ = msg;
			if (buttons == null || buttons.Length == 0) {
				selectButtons_ = null;
			}
			else {
				selectButtons_ = buttons.Split('\t');
			}
		}

		/// <summary>
		/// The news panel (TYPE_NEWS) of the news table's row: its title, and its text with each
		/// "&lt;x&gt;" in turn given the next of arg's tab-separated values, in pages of NEWS_LINES
		/// lines.
		/// </summary>
		public static SubForm MakeNews(int newsId, string arg)
		{
			AppData apdat = UserData.apdat_;
			SubForm form = new SubForm(TYPE_NEWS);
			form.name_ = apdat.newsTitles_[newsId];
			string text = apdat.newsTexts_[newsId];
			if (arg != null) {
				foreach (string value in arg.Split('\t')) {
					int index = text.IndexOf(NEWS_ARG);
					if (index < 0) {
						break;
					}
					text = text.Substring(0, index) + value + text.Substring(index + NEWS_ARG.Length);
				}
			}
			form.textLay_ = new TextLayout();
			form.textLay_.SetSize(NEWS_W, NEWS_LINES * NEWS_LINE_H);
			form.textLay_.SetLineSpace(NEWS_LINE_H - Font.DEFAULT_SIZE);
			form.textLay_.SetColor(SC_WINDOW_BLACK);
			form.textLay_.SetText(text);
			form.textLay_.Flush();
			int lines = TextLayout.Wrap(new Font(Font.DEFAULT_SIZE), text, NEWS_W).Count;
			form.pagesNum_ = AppData.ClampMin((lines + NEWS_LINES - 1) / NEWS_LINES, 1);
			return form;
		}

		/// <summary>
		/// A talk window (TYPE_TALK) of the talk talkId: its first field is the speaker (a
		/// humanCharaIndex_ of the people's talks, -1 the secretary), the others its pages. Each
		/// "&lt;x&gt;" in the text takes the next tab-separated value of arg.
		/// </summary>
		public static SubForm MakeTalkForm(int talkId, string arg)
		{
			string[] fields = AppData.talks_[talkId].Split('\t');
			string[] args = arg == null ? new string[0] : arg.Split('\t');
			SubForm form = new SubForm(TYPE_TALK);
			form.humanCharaType_ = 0;
			form.humanCharaIndex_ = int.Parse(fields[0]);
			form.textAry_ = new string[fields.Length - 1];
			for (int i = 0; i < form.textAry_.Length; i++) {
				string text = fields[i + 1];
				for (int a = 0, at = text.IndexOf("<x>"); a < args.Length && at >= 0; at = text.IndexOf("<x>", at + args[a++].Length)) {
					text = text.Substring(0, at) + args[a] + text.Substring(at + 3);
				}
				form.textAry_[i] = text;
			}
			form.talkArg_ = arg;
			form.SetTalkPage(0);
			return form;
		}

		/// <summary>Shows page index of the talk's textAry_.</summary>
		private void SetTalkPage(int index)
		{
			textIdx_ = index;
			textLay_ = new TextLayout();
			textLay_.SetSize(170f, 54f);
			textLay_.SetLineSpace(4);
			textLay_.SetColor(SC_WINDOW_BLACK);
			textLay_.SetText(textAry_[index]);
			textLay_.Flush();
		}

		// ---- Menus, talks, dialogs and the wait ----

		/// <summary>
		/// The talk: confirm shows the next page, and closes the window after the last one.
		/// </summary>
		private bool Update_talk()
		{
			if (canvas_.CheckKeyPulse(canvas_.B_B)) {
				if (textIdx_ + 1 < textAry_.Length) {
					SetTalkPage(textIdx_ + 1);
					return true;
				}
				return Pop();
			}
			return true;
		}

		/// <summary>
		/// The dialogs (TYPE_DIALOG, TYPE_NO_MYMENU, TYPE_DIALOG_SYSTEM): left and right move over
		/// the buttons, confirm closes with the chosen button in result_ (0 for a dialog without
		/// buttons), which the panel that opened it reads in dialog_.
		/// </summary>
		private bool Update_dialog()
		{
			int size = selectButtons_ == null ? 0 : selectButtons_.Length;
			if (size > 1) {
				if (canvas_.CheckKeyRepeat(canvas_.B_LEFT)) {
					select_ = (select_ - 1 + size) % size;
				}
				if (canvas_.CheckKeyRepeat(canvas_.B_RIGHT)) {
					select_ = (select_ + 1) % size;
				}
			}
			if (canvas_.CheckKeyPulse(canvas_.B_B)) {
				result_ = size == 0 ? 0 : select_;
				return Pop();
			}
			return true;
		}

		/// <summary>
		/// The menus: up and down move over the items AddMenu added, confirm runs the item when its
		/// state is not 0, back closes the menu. A menu whose Init added no items says so
		/// (TYPE_NO_MYMENU) and closes.
		/// </summary>
		private bool Update_menu()
		{
			if (subForm_ != null) {
				SubForm child = subForm_;
				subForm_ = null;
				if (child.type_ == TYPE_NEWGAME && child.result_ == 1) {
					Start_newGame();
					return formMan_.ChangeCurrentForm(apdat_.frmGame_);
				}
			}
			int size = menus_ == null ? 0 : menus_.Length;
			if (size == 0) {
				Pop();
				SubForm form = new SubForm(TYPE_NO_MYMENU);
				form.InitDialog("没有可以选择的项目\0", "确定");
				return Push(form);
			}
			if (canvas_.CheckKeyRepeat(canvas_.B_UP)) {
				select_ = (select_ - 1 + size) % size;
			}
			if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)) {
				select_ = (select_ + 1) % size;
			}
			if (canvas_.CheckKeyPulse(canvas_.B_B)) {
				if (menus_[select_][1] == 0) {
					return true;
				}
				return ExecMenu(menus_[select_][0]);
			}
			if (apdat_.IsPushSoftLabel(3)) {
				return Pop();
			}
			return true;
		}

		/// <summary>The panel each MENU_ id opens, or -1 for the ids that act instead.</summary>
		private static readonly int[] MENU_PANEL = {
			TYPE_BUILD, TYPE_TM_TOP, TYPE_GAME_MENU, TYPE_ACT_MENU, TYPE_INFO_GUESTLIST,
			TYPE_DEVEL_NV_TOP, -1, TYPE_APLAN_TOP_NEWVER, TYPE_ASSO_CHALLENGE_TOP, TYPE_INFO_MENU,
			TYPE_SYSTEM_MENU, -1, TYPE_INFO_GAMELIST, TYPE_INFO_GAMEMACHINE_SETUP, TYPE_DEVEL_NV_TOP,
			-1, -1, TYPE_GAMEROOM2_TOP, -1, -1,
			TYPE_TM_TOP, -1, TYPE_APLAN_TOP_NEWVER, TYPE_SHOPPING_TOP, TYPE_ASSO_CHALLENGE_TOP,
			TYPE_CLERK_MANAGE, TYPE_DEVEL_NV_TOP, TYPE_TM_TOP, TYPE_VACATION_TOP, TYPE_SETTING_MENU,
			TYPE_SHOPPING_TOP, TYPE_TM_TOP, TYPE_INFO_TOWN, TYPE_INFO_GAMELIST, TYPE_INFO_INCOME,
			TYPE_INFO_ITEM, TYPE_CLERK_MANAGE, TYPE_INFO_GUESTLIST, TYPE_INFO_SPCORNER_TOP, TYPE_SAVE,
			TYPE_CONFIG, TYPE_MANUAL, TYPE_CLEARPOINT, -1, -1,
			-1, -1, -1, -1,
		};

		/// <summary>Runs the menu item: opens its panel, or does what its MENU_ id says.</summary>
		private bool ExecMenu(int menuId)
		{
			if (menuId == MENU_EXIT) {
				return formMan_.ChangeCurrentForm(apdat_.frmTitle_);
			}
			if (menuId == MENU_NEWGAME) {
				subForm_ = new SubForm(TYPE_NEWGAME);
				return Push(subForm_);
			}
			if (menuId == MENU_CONTINUE) {
				UserData.NewGame();
				if (!apdat_.LoadData(GetTitleSaveSlot())) {
					return Push(MakeDialog("没有存档数据\0", AppData.softLabels_[6]));
				}
				return formMan_.ChangeCurrentForm(apdat_.frmGame_);
			}
			if (menuId == MENU_DELETE) {
				bool deleted = apdat_.IsExistSaveData(GetTitleSaveSlot()) && apdat_.DeleteData(GetTitleSaveSlot());
				return Push(MakeDialog(deleted ? "存档已删除\0" : "没有存档数据\0", AppData.softLabels_[6]));
			}
			if (MENU_PANEL[menuId] < 0) {
				return true;
			}
			return Push(new SubForm(MENU_PANEL[menuId]));
		}

		/// <summary>The save record the title continues or deletes: the one last saved or loaded, the first at first.</summary>
		private int GetTitleSaveSlot()
		{
			int record = apdat_.sysSave_.ints[AppData.SYSSAVEI_CURRENT_SAVE];
			return record == 0 ? AppData.RSSYS_SAVE1 : record;
		}

		/// <summary>
		/// A new game: the data tables and the save start afresh, the store takes the name typed on
		/// the title, and the store's starting money comes from the new-game table.
		/// </summary>
		private void Start_newGame()
		{
			apdat_.LoadTables(System.IO.Path.Combine(System.AppContext.BaseDirectory, "res"));
			apdat_.save_ = new kairo.unity.util.Property(AppData.SAVEI_END, AppData.SAVEL_END, AppData.SAVES_END, AppData.SAVEB_END);
			apdat_.save_.strs[AppData.SAVES_NAME] = apdat_.frmTitle_.newGameName_;
			apdat_.save_.lngs[AppData.SAVEL_MONEY] = AppData.newGameMoney_;
			apdat_.eventNum_ = new int[AppData.EVENT_NUM];
			AppData.currentSaveSlot_ = GetTitleSaveSlot();
			UserData.NewGame();
		}

		// ---- Text entry answers, new game, shop help ----

		/// <summary>Name typed for the new store; an empty text keeps the old one.</summary>
		public void OnFinishMethod_SetNewGameName(string text)
		{
			if (text == null || text.Length == 0) {
				return;
			}
			apdat_.frmTitle_.newGameName_ = text;
		}

		/// <summary>Name typed for the hero; an empty text keeps the old one.</summary>
		public void OnFinishMethod_SetCharaName(string text)
		{
			if (text == null || text.Length == 0) {
				return;
			}
			GuestData.GetHeroData(0).name_ = text;
		}

		/// <summary>Name typed for the newly developed game (gameData_); an empty text keeps the old one.</summary>
		public void SetGameDataName1_onFinishMethod(string text)
		{
			if (text == null || text.Length == 0) {
				return;
			}
			gameData_.name_ = text;
		}

		/// <summary>Name typed for the game shown in the machine information; an empty text keeps the old one.</summary>
		public void SetGameDataName2_onFinishMethod(string text)
		{
			if (text == null || text.Length == 0) {
				return;
			}
			GameData gameData = gameMachine_ != null ? gameMachine_.GetGameData() : gameData_;
			gameData.name_ = text;
		}

		/// <summary>Sets the hero's name (null keeps it), face, gender and battle chara.</summary>
		public void SetNewGameCharaInfo(string name, int faceImg, int faceIndex, int gender, int tmUseChara)
		{
			GuestData hero = GuestData.GetHeroData(0);
			if (name != null) {
				hero.name_ = name;
			}
			hero.faceImg_ = faceImg;
			hero.faceIndex_ = faceIndex;
			hero.gender_ = gender;
			hero.tmUseChara_ = tmUseChara;
		}

		/// <summary>The shop opens with its welcome and no pending help message.</summary>
		public void SetHelpMsgInit(int mode)
		{
			shopMode_helpMsg = TBMODE_HELPMSG_WELCOME;
			shopMode_helpMsgCnt = 0;
		}

		/// <summary>Counts the shown help message down until it gives way to the explanation again.</summary>
		public void UpdateHelpMsg(int mode)
		{
			if (shopMode_helpMsgCnt > 0) {
				shopMode_helpMsgCnt--;
			}
		}

		/// <summary>Moves the animation to a new state and restarts its count.</summary>
		public void ChangeAnimeState(int state)
		{
			animeData_[ANIME_STATE] = state;
			animeData_[ANIME_STATECNT] = 0;
		}

		// ---- Small drawing parts ----

		/// <summary>The blinking "next" cursor at the bottom right of a window.</summary>
		public void Draw_btmCursor(Graphics g)
		{
			Draw_btmCursor(g, 213, DEF_WSIZE_H3, frame_);
		}

		public void Draw_btmCursor(Graphics g, int frame)
		{
			Draw_btmCursor(g, 213, DEF_WSIZE_H3, frame);
		}

		public void Draw_btmCursor(Graphics g, int x, int y)
		{
			Draw_btmCursor(g, x, y, frame_);
		}

		/// <summary>Shown for the first 20 of every 40 frames, counted from frame.</summary>
		public void Draw_btmCursor(Graphics g, int x, int y, int frame)
		{
			if (frame < 0) {
				return;
			}
			if (frame % 40 < 20) {
				apdat_.DrawSeb(g, x, y, apdat_.resCom_.seb[2], apdat_.resCom_.img[72], 0);
			}
		}

		/// <summary>
		/// The left and right page arrows beside the title of a window of w by h centred on the
		/// screen, pulsing outward like the manual's; they send left and right.
		/// </summary>
		public void Draw_titleBarArrow(Graphics g, int w, int h)
		{
			int y = 120 - h / 2 + 19;
			surface.GameView.AddTouch(g, 1, 120 - w / 2 + 14 - frame_ % 20 / 5, y, apdat_.resCom_.seb[3], 3, 16);
			surface.GameView.AddTouch(g, 1, 120 + w / 2 - 17 + frame_ % 20 / 5, y, apdat_.resCom_.seb[3], 0, 18);
		}

		public void Draw_blackBack(Graphics g, int x, int y, int w, int h)
		{
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			g.FillRect(x, y, w, h);
		}

		public void Draw_star(Graphics g, int x, int y, int num, int max, int anchor)
		{
			apdat_.Draw_star(g, x, y, num, max, anchor);
		}

		// ---- Panel set-up (game logic, filled by later issues) ----

		public void CreateBuldList()
		{
			throw new System.NotImplementedException();
		}

		public void Init_tmSelectCommon(int type)
		{
			throw new System.NotImplementedException();
		}

		public void Init_eventCommon(int type)
		{
			if (type == 47 || type == TYPE_GAMEROOM2_FINISH) {
				// The campaign or game room members, each with the frame its hop starts at while the
				// bar fills (page 0); no special bonus rows (ary3) are drawn.
				page_ = PAGE_GAMEROOM_P00_METER;
				ary1 = new Vector();
				ary2 = new Vector();
				ary3 = new Vector();
				for (int i = 0; i < udat_.activityCapList_.Size(); i++) {
					ary1.AddElement(udat_.activityCapList_.ElementAt(i));
					ary2.AddElement(new int[] { GameUtil.Random(EVENT_GAMEPARTY_BARTIME - CAP_JAMP_TIME[CAP_JAMP_TIME.Length - 1]) });
				}
				return;
			}
			throw new System.NotImplementedException();
		}

		public void SetTwoFaceChara(int mode)
		{
			throw new System.NotImplementedException();
		}

		public void SetGenerationGuestAry()
		{
			throw new System.NotImplementedException();
		}

		public void Init_itemSelectCommon(int type)
		{
			throw new System.NotImplementedException();
		}

		public void Init_develItem()
		{
			throw new System.NotImplementedException();
		}

		public void InitDevelRoadItem()
		{
			throw new System.NotImplementedException();
		}

		public void Init_devel()
		{
			throw new System.NotImplementedException();
		}

		public int GetDevelParamUpValue()
		{
			throw new System.NotImplementedException();
		}

		public void Init_effValue(int type, int[][] values, string[] labels)
		{
			throw new System.NotImplementedException();
		}

		public void Init_locationTest()
		{
			throw new System.NotImplementedException();
		}

		public void Init_activitySelectCommon(int type)
		{
			throw new System.NotImplementedException();
		}

		public void Init_vacationEventSelectCommon(int type)
		{
			// The campaigns on offer: every activity that has been unlocked (state 1).
			ary1 = new Vector();
			for (int i = 0; i < apdat_.activityData_.Length; i++) {
				if (apdat_.activityData_[i].state_ == 1) {
					ary1.AddElement(apdat_.activityData_[i]);
				}
			}
			select_ = 0;
			scrollValue_ = 0;
			if (ary1.Size() == 0) {
				apdat_.ExecEvent(main.AppData.EVENT_ACTIVITY_NONE, null, null);
				Pop();
				return;
			}
			// The campaign top shows its game, so one is taken until the player picks another: the
			// store's first; a store with no game can hold no campaign.
			if (udat_.GetVacanceGameData() == null) {
				if (udat_.gameDataList_.Size() == 0) {
					apdat_.ExecEvent(main.AppData.EVENT_GAMEROOM_NONE_GAME, null, null);
					Pop();
					return;
				}
				udat_.activityCapData_[UserData.ACTCAP_GAME] = ((GameData)udat_.gameDataList_.ElementAt(0)).uid_;
			}
		}

		public void Init_hscTopSelectCommon(int type)
		{
			throw new System.NotImplementedException();
		}

		public void SetHscGuestFavorList(Vector guestList, HscData hscData)
		{
			throw new System.NotImplementedException();
		}

		public void Init_hscValue()
		{
			throw new System.NotImplementedException();
		}

		public void Init_anime(int type)
		{
			animeData_ = new int[ANIME_MAX];
			ChangeAnimeState(0);
		}


		// ---- Panel updates (game logic, filled by later issues) ----

		public void AddEffectAnime(int effectId, int x, int y, int value1, int value2)
		{
			throw new System.NotImplementedException();
		}

		public void AddEffectVStop(int effectId, int x, int y, int value1, int value2, int speed, int wait)
		{
			throw new System.NotImplementedException();
		}

		public void Proc_activityCapListSuffle()
		{
			// Draws the members anew at random from the active guests, as many as a campaign takes.
			Vector list = new Vector();
			for (int i = 0; i < apdat_.guestData_.Length; i++) {
				GuestData gd = apdat_.guestData_[i];
				if (gd.state_ != 1 || gd.charaType_ != 0) {
					continue;
				}
				list.AddElement(gd);
			}
			for (int i = 0; i < list.Size(); i++) {
				object work = list.ElementAt(i);
				int rnd = GameUtil.Random(list.Size());
				list.SetElementAt(list.ElementAt(rnd), i);
				list.SetElementAt(work, rnd);
			}
			udat_.activityCapList_.RemoveAllElements();
			// Seven members at most, as the game room top and the member lists take.
			int num = main.AppData.ClampMax(list.Size(), 7);
			for (int i = 0; i < num; i++) {
				udat_.activityCapList_.AddElement(list.ElementAt(i));
			}
		}

		public void Proc_changeBuildState(GameData gameData, int uid)
		{
			throw new System.NotImplementedException();
		}

		public bool Update_anime(int type)
		{
			// Each state lasts its frames in the type's table, then the next begins; after the last
			// the animation stops (ANIMESTATE_FINISH) and true says it is done.
			int[] times;
			if (type == TYPE_GETGUEST_CAP_FINISH || type == TYPE_GETGUEST_POPULAR_BUILD) {
				times = ANIME_ACTLVUP;
			}
			else if (type == TYPE_TENANT_ITEM_ANIME) {
				times = ANIME_GAMESTREN;
			}
			else if (type == TYPE_BEFRIEND_ACTIVITY) {
				times = ANIME_ACTLVUP_BEFRIEND;
			}
			else {
				throw new System.NotImplementedException();
			}
			if (animeData_[ANIME_STATE] >= ANIMESTATE_FINISH) {
				return true;
			}
			animeData_[ANIME_STATECNT]++;
			if (animeData_[ANIME_STATECNT] >= times[animeData_[ANIME_STATE]]) {
				ChangeAnimeState(animeData_[ANIME_STATE] + 1 < times.Length ? animeData_[ANIME_STATE] + 1 : ANIMESTATE_FINISH);
			}
			return animeData_[ANIME_STATE] >= ANIMESTATE_FINISH;
		}

		public void Update_devel()
		{
			throw new System.NotImplementedException();
		}

		public void Update_locationTest()
		{
			throw new System.NotImplementedException();
		}

		public void Update_activitySelectCommon(int type)
		{
			throw new System.NotImplementedException();
		}

		public void Update_eventCommon(int type)
		{
			if (type == 47 || type == TYPE_GAMEROOM2_FINISH) {
				if (!canvas_.CheckKeyPulse(canvas_.B_B) && !(kairo.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState(TYPE_APLAN_TOP_FINISH))) {
					return;
				}
				if (page_ == PAGE_GAMEROOM_P00_METER) {
					// The first press fills the bar; once it is full the result text follows.
					if (frame_ < EVENT_GAMEPARTY_BARTIME) {
						frame_ = EVENT_GAMEPARTY_BARTIME;
						return;
					}
					page_ = PAGE_GAMEROOM_P03_TEXT;
					frame_ = 0;
					textLay_ = new TextLayout();
					textLay_.SetSize(168f, 40f);
					textLay_.SetLineSpace(6);
					textLay_.SetColor(SC_WINDOW_BLACK);
					if (type == 47) {
						textLay_.SetText(activityData_.explain_);
					} else {
						GameData gameData = udat_.GetGameRoomGameData();
						int paramId = gameData.GetBaseGameData().gameRoomUpValue_[0];
						textLay_.SetText(gameData.name_ + "<br>" + GuestData.PARAM_NAME[paramId].TrimEnd('\0') + "+" + gameData.GetBaseGameData().gameRoomUpValue_[1]);
					}
					textLay_.Flush();
				}
				else if (page_ == PAGE_GAMEROOM_P03_TEXT && frame_ >= EVENTMSG_ANIME_TIME) {
					if (type == 47) {
						Finish_vacation();
					} else {
						Finish_gameRoom();
					}
				}
				return;
			}
			throw new System.NotImplementedException();
		}

		/// <summary>
		/// The end of a vacation campaign (47): the activity's effect, then the bonus list (48),
		/// which draws each member's bonus, and each bonus is given; the guests the activity brings
		/// (appearActGroup_) come after the list, where any of them is still to appear.
		/// </summary>
		private void Finish_vacation()
		{
			ActivityData act = activityData_;
			if (act.effect_[0] == 1) {
				udat_.AddPopularActBonus(act.effect_[1]);
			}
			else if (act.effect_[0] == 2) {
				udat_.AddHeart(act.effect_[1]);
			}
			else if (act.effect_[0] == 9) {
				udat_.AddActivityMeter(0, act.effect_[1]);
			}
			Pop();
			int actId = System.Array.IndexOf(apdat_.activityData_, act);
			for (int i = 0; i < apdat_.guestData_.Length; i++) {
				GuestData gd = apdat_.guestData_[i];
				if (gd.appearActGroup_[0] == actId && gd.state_ != 1) {
					SubForm getForm = new SubForm(TYPE_GETGUEST_CAP_FINISH);
					getForm.value1_ = actId;
					Push(getForm);
					break;
				}
			}
			Push(new SubForm(48));
			GameData gameData = udat_.GetVacanceGameData();
			for (int i = 0; i < udat_.activityCapList_.Size(); i++) {
				GuestData gd = (GuestData)udat_.activityCapList_.ElementAt(i);
				int value = gd.activityBonusValue_;
				// Capture levels the member up, interaction brings hearts, introduction raises the
				// member's liking of the campaign's game.
				if (gd.activityBonusContent_ == UserData.ACTCAPCONTENT_CAPTURE) {
					gd.gameLv_ += value;
				}
				else if (gd.activityBonusContent_ == UserData.ACTCAPCONTENT_INTERATION) {
					udat_.AddHeart(value);
				}
				else if (gd.activityBonusContent_ == UserData.ACTCAPCONTENT_INTRODUCTION) {
					gd.gameFavor_[gameData.baseGameDataId_] += value;
				}
			}
		}

		/// <summary>
		/// The end of a game room (79): each member's param named by the game's gameRoomUpValue_
		/// { param, value } rises and the member has now been in the game room; the list of
		/// members (80) shows { guest id, param before, rise } of each (ary2).
		/// </summary>
		private void Finish_gameRoom()
		{
			BaseGameData baseGameData = udat_.GetGameRoomGameData().GetBaseGameData();
			int paramId = baseGameData.gameRoomUpValue_[0];
			Vector rises = new Vector();
			for (int i = 0; i < udat_.activityCapList_.Size(); i++) {
				GuestData gd = (GuestData)udat_.activityCapList_.ElementAt(i);
				int before = gd.GetParam(paramId);
				gd.AddParam(paramId, baseGameData.gameRoomUpValue_[1]);
				gd.isJoinGameRoom_ = true;
				rises.AddElement(new int[] { gd.id_, before, gd.GetParam(paramId) - before });
			}
			Pop();
			SubForm listForm = new SubForm(TYPE_GAMEROOM2_FINISH_BONUS);
			listForm.ary2 = rises;
			Push(listForm);
		}

		public void Update_vacationEventSelectCommon(int type)
		{
			// The campaign top (43) answers result_ 0 when the campaign started, which ends this list.
			if (subForm_ != null) {
				bool started = subForm_.result_ == 0;
				subForm_ = null;
				if (started) {
					Pop();
					return;
				}
			}
			int len = ary1.Size();
			if (canvas_.CheckKeyRepeat(canvas_.B_UP)) {
				select_ = (select_ - 1 + len) % len;
			}
			if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)) {
				select_ = (select_ + 1) % len;
			}
			// Five rows show at a time; the scroll keeps the chosen row inside them.
			if (scrollValue_ > select_) {
				scrollValue_ = select_;
			}
			if (scrollValue_ + 5 <= select_) {
				scrollValue_ = select_ - 5 + 1;
			}
			if (canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState(TYPE_APLAN_TOP_FINISH))) {
				subForm_ = new SubForm(43);
				subForm_.activityData_ = (ActivityData)ary1.ElementAt(select_);
				// result_ stays 1 (not started) unless the campaign top starts it.
				subForm_.result_ = 1;
				Push(subForm_);
			}
			else if (apdat_.IsPushSoftLabel(3)) {
				Pop();
			}
		}

		public void Update_hscTopSelectCommon(int type)
		{
			throw new System.NotImplementedException();
		}

		public void Update_3GuestSelectCommon(int type)
		{
			throw new System.NotImplementedException();
		}

		public void Update_popularGuestList(int select, Vector guestList)
		{
			throw new System.NotImplementedException();
		}

		public bool Update_effValue(int type)
		{
			throw new System.NotImplementedException();
		}

		public void UpdateDevelRoadItem()
		{
			throw new System.NotImplementedException();
		}

		public void Add_develItem(GameData gameData, ItemData itemData)
		{
			throw new System.NotImplementedException();
		}

		public void Add_DevelRoadItem(ItemData itemData)
		{
			throw new System.NotImplementedException();
		}

		public void RemoveDevelRoadItem()
		{
			throw new System.NotImplementedException();
		}

		public void Remove_develItem()
		{
			throw new System.NotImplementedException();
		}

		public void UpdateDevelList()
		{
			throw new System.NotImplementedException();
		}

		public bool IsAchieveHighScore(HscData hscData)
		{
			throw new System.NotImplementedException();
		}

		public bool IsFinishGRSimpleAnime()
		{
			throw new System.NotImplementedException();
		}

		public bool IsDevelItemCombGood(ItemData itemData)
		{
			throw new System.NotImplementedException();
		}

		public int GetGameRoomSpBonusAnimeIndex()
		{
			throw new System.NotImplementedException();
		}

		public int GetGameRoomSpBonusAnimeCnt()
		{
			throw new System.NotImplementedException();
		}


		// ---- Panel drawing (game scenes, filled by later issues) ----

		/// <summary>
		/// The tournament's backdrop behind a panel. Nothing is drawn while no tournament is under
		/// way; the backdrop itself is the tournament's.
		/// </summary>
		public void Draw_tm_back(Graphics g)
		{
			if (udat_.tm_[UserData.TM_STATE] == UserData.TMSTATE_NONE) {
				return;
			}
			throw new System.NotImplementedException();
		}

		/// <summary>Menu item names, by MENU_* id.</summary>
		private static readonly string[] MENU_NAME = {
			"建设", "大赛", "游戏", "行动", "客人", "开发", "厂商", "活动计划", "协会", "信息",
			"系统", "大赛排名", "游戏机", "游戏机设置", "游戏开发", "发明", "游戏日", "游戏厅",
			"升级", "装备", "挑战", "对手", "活动计划", "购物", "协会", "店员", "开发", "大赛",
			"活动", "更改设置", "商店", "大赛", "城镇", "游戏列表", "收入", "道具列表", "店员列表",
			"客人列表", "专门区", "保存", "设置", "说明", "排行", "结束", "继续", "新游戏", "删除",
			"胜利", "失败",
		};

		/// <summary>
		/// Draws the menu: a row for each item added by AddMenu, with the cursor on select_. Mode 0
		/// is the main menu at the top left, mode 1 a sub-menu in the middle of the screen. Each row
		/// registers a touch area that sends the 131072 flag with its index.
		/// </summary>
		public void DrawMenu2(Graphics g, int mode)
		{
			if (menus_ == null) {
				return;
			}
			const int rowH = 20;
			const int w = 120;
			int h = 8 + menus_.Length * rowH;
			int px = mode == 0 ? 4 : 120 - w / 2;
			int py = mode == 0 ? 24 : 120 - h / 2;
			apdat_.DrawBox(g, px, py, px + w, py + h, 1);
			for (int i = 0; i < menus_.Length; i++) {
				int y = py + 4 + i * rowH;
				if (i == select_) {
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(px + 4, y, w - 8, rowH - 2);
				}
				g.SetColor(menus_[i][1] != 0 ? SC_WINDOW_BLACK : SC_WINDOW_GRAY);
				g.DrawString(MENU_NAME[menus_[i][0]], px + w / 2, y + 3, Graphics.HCENTER);
				surface.GameView.AddTouch(g, 3, px + 4, y, w - 8, rowH - 2, 131072 | i);
			}
		}

		/// <summary>
		/// Draws the config window: a row for the BGM and for the SE volume (0 to 5, kept in the
		/// system save), with the cursor on select_ and arrows on the row being changed.
		/// </summary>
		public void DrawConfig(Graphics g)
		{
			const int rowH = 24;
			apdat_.DrawWindow(g, DEF_WSIZE_W1, DEF_WSIZE_H2, 0, MENU_NAME[MENU_CONFIG]);
			apdat_.DrawBox(g, 20, 104, 220, 104 + CONFIG_NAME.Length * rowH + 4);
			for (int i = 0; i < CONFIG_NAME.Length; i++) {
				int y = 108 + i * rowH;
				if (i == select_) {
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(24, y, 192, rowH - 2);
				}
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(CONFIG_NAME[i], 30, y + 5);
				g.DrawString("" + apdat_.sysSave_.ints[CONFIG_SAVEI[i]], 180, y + 5, Graphics.HCENTER);
				if (i == select_) {
					g.DrawString(AppData.softLabels_[14], 160, y + 5, Graphics.HCENTER);
					g.DrawString(AppData.softLabels_[15], 200, y + 5, Graphics.HCENTER);
				}
				surface.GameView.AddTouch(g, 3, 24, y, 192, rowH - 2, 131072 | i);
			}
		}

		/// <summary>
		/// Draws the clear point window as far as clearPoint_mode has come: the store name, the
		/// CP_* rows added so far (amount and points), the total, the high score (with the new
		/// record marked), and the cursor once it waits for confirm.
		/// </summary>
		public void Draw_clearPoint(Graphics g)
		{
			apdat_.DrawWindow(g, DEF_WSIZE_W3, DEF_WSIZE_H3, 0, "通关点数");
			if (clearPoint_mode >= CLEARPOINT_MODE_NAME) {
				g.SetColor(SC_WINDOW_BLUE);
				g.DrawString(apdat_.save_.strs[AppData.SAVES_NAME], 120, 42, Graphics.HCENTER);
			}
			g.SetColor(SC_WINDOW_BLACK);
			for (int i = 0; i < clearPoint_index && i < UserData.CP_MAX; i++) {
				int y = 60 + i * 15;
				g.DrawString(CLEARPOINT_NAME[i], 16, y);
				g.DrawString(AppData.CommaSeparate(udat_.clear_point[i][0]), 160, y, Graphics.RIGHT);
				g.DrawString(AppData.CommaSeparate(udat_.clear_point[i][1]), 224, y, Graphics.RIGHT);
			}
			if (clearPoint_mode >= CLEARPOINT_MODE_SCORE) {
				g.DrawString("总分", 16, 182);
				g.DrawString(AppData.CommaSeparate(clearPoint_score), 224, 182, Graphics.RIGHT);
			}
			if (clearPoint_mode >= CLEARPOINT_MODE_NEXT) {
				g.DrawString("最高分", 16, 200);
				g.DrawString(AppData.CommaSeparate(clearPoint_highScore_disp), 224, 200, Graphics.RIGHT);
				if (udat_.ranking_point > clearPoint_highScore) {
					g.SetColor(SC_WINDOW_RED);
					g.DrawString("新纪录!", 120, 200, Graphics.HCENTER);
				}
				Draw_btmCursor(g);
			}
			surface.GameView.AddTouch(2, TouchOption.Create(2));
		}

		public void Draw_buildWindow(Graphics g)
		{
			throw new System.NotImplementedException();
		}

		public void Draw_incomeWindow(Graphics g, int index, int anchor)
		{
			throw new System.NotImplementedException();
		}

		public void Draw_yearIncome(Graphics g, int x1, int x2, int y, GameMachine gameMachine)
		{
			throw new System.NotImplementedException();
		}

		public void Draw_gameDevelInfoInBody(Graphics g, int type, int mode, GameData gameData)
		{
			throw new System.NotImplementedException();
		}

		public void Draw_effValue(Graphics g, int type)
		{
			throw new System.NotImplementedException();
		}

		public void Draw_gameRoomSpBonus(Graphics g, int y, int[] bonusData)
		{
			throw new System.NotImplementedException();
		}

		public void DrawDevelRoadItem(Graphics g, int y)
		{
			throw new System.NotImplementedException();
		}

		public void Draw_icon(Graphics g, int x, int y, int iconType)
		{
			Draw_icon(g, x, y, iconType, 0);
		}

		/// <summary>Draws the icon of the kind iconType: frame iconType of the menu-icon sequence, its part index.</summary>
		public void Draw_icon(Graphics g, int x, int y, int iconType, int index)
		{
			apdat_.resCom_.seb[AppData.RESCOM_SEB_WND_MENUICON].DrawFrame(g, x, y, apdat_.resCom_.img, iconType, index);
		}

		/// <summary>Frames of the event charas' sequences each picture of an animation is held.</summary>
		private const int EVENTCHARA_ANIME_TIME = 6;

		/// <summary>
		/// Draws event chara charaId (0 president, 1 secretary, 2 association, ...) in animation
		/// animeState (RESCOM_SEB_EVENTCHARA_MOVE00 on), running from frame.
		/// </summary>
		public void Draw_eventChara(Graphics g, int x, int y, int charaId, int animeState, int layer, int frame)
		{
			Draw_eventCharaFrame(g, x, y, charaId, animeState, layer, frame < 0 ? 0 : frame / EVENTCHARA_ANIME_TIME);
		}

		/// <summary>Draws frame `frame` of event chara charaId's animation animeState.</summary>
		public void Draw_eventCharaFrame(Graphics g, int x, int y, int charaId, int animeState, int layer, int frame)
		{
			apdat_.DrawSeb(g, x, y, apdat_.resCom_.seb[AppData.RESCOM_SEB_EVENTCHARA_MOVE00 + animeState],
				apdat_.resCom_.img[AppData.RESCOM_IMG_EVENTCHARA_PRESIDENT + charaId], frame);
		}

		/// <summary>The event chara (EVENTCHARA_ID_*) in the animation state, cut to the w by h box at (x, y).</summary>
		public void Draw_eventCharaClip(Graphics g, int x, int y, int charaId, int animeState, int w, int h)
		{
			g.ClipRect(x, y, w, h, true);
			Draw_eventChara(g, x, y, charaId, animeState, 0, frame_);
			g.PopClip();
		}

		public void Draw_spChara(Graphics g, int x, int y, int spCharaId, int animeState, int layer, int frame)
		{
			throw new System.NotImplementedException();
		}

		public void Draw_charaBackRect(Graphics g, int x, int y, int w, int h)
		{
			throw new System.NotImplementedException();
		}

		public void Draw_charaClip(Graphics g, int x, int y, int faceImg, int bodyImg, int mode, int w, int h)
		{
			throw new System.NotImplementedException();
		}

		/// <summary>The president's face, a 16 by 16 icon centred on x1 and on x2, either side of a line.</summary>
		public void Draw_twoFaceCharaIcon_president(Graphics g, int x1, int x2, int y)
		{
			Draw_eventCharaClip(g, x1 - 8, y - 2, SRU_CHARAID_PRESIDENT, 0, 16, 16);
			Draw_eventCharaClip(g, x2 - 8, y - 2, SRU_CHARAID_PRESIDENT, 0, 16, 16);
		}

		/// <summary>A small w by h frame at (x, y), in the box colours of colorMode (0 grey, 1 dark).</summary>
		public void Draw_miniRectWindow(Graphics g, int x, int y, int w, int h, int colorMode)
		{
			apdat_.DrawBox(g, x, y, x + w, y + h, colorMode);
		}

		public void Draw_tmParamMeter(Graphics g, int x, int y, int value)
		{
			throw new System.NotImplementedException();
		}

		public void Draw_tmParamMeter(Graphics g, int x, int y, int value, bool isDispValue, int w)
		{
			throw new System.NotImplementedException();
		}

		/// <summary>A selected, active button with the message in black.</summary>
		public void Draw_btmMsg_touch(Graphics g, string msg, int x, int y, int touchNo)
		{
			Draw_btmMsg_touch(g, msg, x, y, true, true, SC_WINDOW_BLACK, touchNo, null);
		}

		public void Draw_btmMsg_touch(Graphics g, string msg, int x, int y, bool isSelect, bool isActive, int touchNo)
		{
			Draw_btmMsg_touch(g, msg, x, y, isSelect, isActive, SC_WINDOW_BLACK, touchNo, null);
		}

		public void Draw_btmMsg_touch(Graphics g, string msg, int x, int y, bool isSelect, bool isActive, int color, int touchNo)
		{
			Draw_btmMsg_touch(g, msg, x, y, isSelect, isActive, color, touchNo, null);
		}

		/// <summary>
		/// A button along the bottom of a window: the message centred on x with its top at y,
		/// highlighted when selected and grey when not active. Its touch area sends the 131072 flag
		/// with touchNo, like the dialog buttons.
		/// </summary>
		public void Draw_btmMsg_touch(Graphics g, string msg, int x, int y, bool isSelect, bool isActive, int color, int touchNo, TouchOption option)
		{
			int w = g.GetFont(null).StringWidth(msg) + 12;
			const int h = 17;
			if (isSelect) {
				g.SetColor(SC_WINDOW_SELECT);
				g.FillRect(x - w / 2, y - 3, w, h);
			}
			g.SetColor(isActive ? color : SC_WINDOW_GRAY);
			g.DrawString(msg, x, y, Graphics.HCENTER);
			surface.GameView.AddTouch(g, 3, x - w / 2, y - 3, w, h, 131072 | touchNo, option);
		}
	}
}
