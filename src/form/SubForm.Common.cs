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
				new int[] { 0, 3 },	// 20
				new int[] { 0, 0 },	// 21
				new int[] { 0, 3 },	// 22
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
				new int[] { 52, 3 },	// 36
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
				new int[] { 0, 3 },	// 62
				new int[] { 0, 0 },	// 63
				new int[] { 0, 0 },	// 64
				new int[] { 0, 3 },	// 65
				new int[] { 0, 3 },	// 66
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
				new int[] { 0, 3 },	// 91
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
		/// <summary>Frames of the location test's states ANIMELOCATIONTEST_STATE00 to 05 (state 01 for each of the three words).</summary>
		public static readonly int[] ANIME_LOCATIONTEST = { 10, 30, 10, 10, 20, 10 };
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
			if (type_ == TYPE_VACATION_P2_CAP_SELE_GAME || type_ == TYPE_DEVEL_NV_SELE_GAME || type_ == TYPE_GAMEROOM2_SELE_GAME) {
				Draw_gameSelectCommon(g, type_);
			}
			else if (type_ == TYPE_CHARA_INFO_FAVORGAME_LIST) {
				Draw_baseGameSelectCommon(g, type_);
			}
			else if (type_ == TYPE_VACATION_P2_CAP_SELE_G || type_ == TYPE_VACATION_P2_CAP_SELE_GADD || type_ == TYPE_VACATION_P2_CAP_FINISH_BONUS || type_ == TYPE_DEVEL_NV_SELE_DEVELOPER
				|| type_ == TYPE_ASSO_CHALLENGE_SELE_G || type_ == TYPE_GAMEROOM2_SELE_GUEST || type_ == TYPE_GAMEROOM2_SELE_GUESTADD
				|| type_ == TYPE_GAMEROOM2_FINISH_BONUS || type_ == TYPE_CHARA_INFO_GOODFRIEND_LIST || type_ == TYPE_CLERK_MANAGE) {
				Draw_guestSelectCommon(g, type_);
			}
			else if (type_ == TYPE_TM_P2 || type_ == TYPE_VACATION_P2_CAP_FINISH || type_ == TYPE_DEVEL_NV_ANIME || type_ == TYPE_DEVEL_NV_ANIME_ITEM
				|| type_ == TYPE_DEVEL_NV_ANIME_STUDY || type_ == TYPE_DEVEL_NV_DEVELSTART || type_ == TYPE_APLAN_TOP_NEWVER_P2
				|| type_ == TYPE_ASSO_CHALLENGE || type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER
				|| type_ == TYPE_ASSO_CHALLENGE_BONUS || type_ == TYPE_GAMEROOM2_FINISH) {
				Draw_eventCommon(g, type_);
			}
			else if (type_ == TYPE_DEVEL_NV_SELE_ITEM || type_ == TYPE_CHARA_INFO_ITEMSELECT || type_ == TYPE_CHARA_INFO_ITEMSELECT_UFO) {
				Draw_itemSelectCommon(g, type_);
			}
			else if (type_ == TYPE_ASSO_CHALLENGE_TOP) {
				Draw_hscTopSelectCommon(g, type_);
			}
			else if (type_ == TYPE_ASSO_CHALLENGE_P2) {
				Draw_3GuestSelectCommon(g, type_);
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
				int index = 0;
				foreach (string value in arg.Split('\t')) {
					index = text.IndexOf(NEWS_ARG, index);
					if (index < 0) {
						break;
					}
					text = text.Substring(0, index) + value + text.Substring(index + NEWS_ARG.Length);
					index += value.Length;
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
			if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
				return Pop();
			}
			return true;
		}

		/// <summary>The panel each MENU_ id opens, or -1 for the ids that act instead.</summary>
		private static readonly int[] MENU_PANEL = {
			TYPE_BUILD, TYPE_TM_TOP, TYPE_GAME_MENU, TYPE_ACT_MENU, TYPE_INFO_GUESTLIST,
			TYPE_DEVEL_NV_TOP, -1, TYPE_APLAN_TOP_NEWVER, TYPE_ASSO_CHALLENGE_TOP, TYPE_INFO_MENU,
			TYPE_SYSTEM_MENU, -1, TYPE_INFO_GAMEMACHINE_NEW, TYPE_INFO_GAMEMACHINE_SETUP, TYPE_DEVEL_NV_TOP,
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
					return Push(MakeDialog("没有存档数据\0", AppData.softLabels_[AppData.SOFT_KAKUNIN]));
				}
				return formMan_.ChangeCurrentForm(apdat_.frmGame_);
			}
			if (menuId == MENU_DELETE) {
				bool deleted = apdat_.IsExistSaveData(GetTitleSaveSlot()) && apdat_.DeleteData(GetTitleSaveSlot());
				return Push(MakeDialog(deleted ? "存档已删除\0" : "没有存档数据\0", AppData.softLabels_[AppData.SOFT_KAKUNIN]));
			}
			if (menuId == MENU_DEBUG_MATCH_WIN || menuId == MENU_DEBUG_MATCH_LOSE) {
				// The match under way ends at once: the loser's power runs out.
				TournamentManager manager = TournamentManager.GetInstance();
				if (manager.state_ == TournamentManager.STATE_BATTLE) {
					manager.bp_[menuId == MENU_DEBUG_MATCH_WIN ? 1 : 0].powerP_[0] = 0;
					manager.ChangeState(TournamentManager.STATE_END);
				}
				return Pop();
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
		/// A new game: the data tables and the save start afresh, the store and the hero keep what
		/// the new-game panel set (names, face, battle character), and the store's starting money,
		/// open menus and empty floor come from the new-game table.
		/// </summary>
		private void Start_newGame()
		{
			GuestData hero = GuestData.GetHeroData(0);
			apdat_.LoadTables(System.IO.Path.Combine(System.AppContext.BaseDirectory, "res"));
			SetNewGameCharaInfo(hero.name_, hero.faceImg_, hero.faceIndex_, hero.gender_, hero.tmUseChara_);
			apdat_.save_ = new kairo.unity.util.Property(AppData.SAVEI_END, AppData.SAVEL_END, AppData.SAVES_END, AppData.SAVEB_END);
			apdat_.save_.strs[AppData.SAVES_NAME] = apdat_.frmTitle_.newGameName_;
			apdat_.save_.lngs[AppData.SAVEL_MONEY] = AppData.newGameMoney_;
			apdat_.save_.ints[AppData.SAVEI_FLAG] = AppData.newGameFlag_;
			apdat_.eventNum_ = new int[AppData.EVENT_NUM];
			// The store's floor: empty squares of mapchip 0, Map.MAPCHIP_WNUM by MAPCHIP_HNUM.
			apdat_.mapchip_ = new Mapchip[Map.MAPCHIP_WNUM][];
			for (int x = 0; x < Map.MAPCHIP_WNUM; x++) {
				apdat_.mapchip_[x] = new Mapchip[Map.MAPCHIP_HNUM];
				for (int y = 0; y < Map.MAPCHIP_HNUM; y++) {
					apdat_.mapchip_[x][y] = new Mapchip(0);
				}
			}
			Map.SetMapSize(Map.MAPCHIP_WNUM, Map.MAPCHIP_HNUM);
			AppData.currentSaveSlot_ = GetTitleSaveSlot();
			UserData.NewGame();
			// The store opens with its uniforms and the clerks the guest table has hired (state 1).
			UserData udat = UserData.GetInstance();
			udat.uniformFlag_ = AppData.newGameUniformFlag_;
			foreach (GuestData guestData in apdat_.guestData_) {
				if (guestData.charaType_ == 1 && guestData.state_ == 1) {
					udat.AppearClerk(guestData, false);
				}
			}
			// It holds a game of each base game open at the start (state 1), the games its lists offer.
			foreach (BaseGameData baseGameData in apdat_.baseGameData_) {
				if (baseGameData.state_ == 1) {
					BaseGameData.GetGame(baseGameData.id_);
				}
			}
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
			Draw_btmCursor(g, 213, 204, frame_);
		}

		public void Draw_btmCursor(Graphics g, int frame)
		{
			Draw_btmCursor(g, 213, 204, frame);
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

		// ---- Panel set-up ----

		public void CreateBuldList()
		{
			// One tab a BaseGameData.buildTabType_ (machines, then the rest); each lists the store's
			// games of the open base games (state_ 1) of that tab, in base-game order, a developed
			// game after the plain one.
			int tabNum = 1;
			for (int i = 0; i < apdat_.baseGameData_.Length; i++) {
				tabNum = Math.Max(tabNum, apdat_.baseGameData_[i].buildTabType_ + 1);
			}
			buildList_ = new Vector[tabNum];
			for (int i = 0; i < tabNum; i++) {
				buildList_[i] = new Vector();
			}
			for (int i = 0; i < apdat_.baseGameData_.Length; i++) {
				BaseGameData bgd = apdat_.baseGameData_[i];
				if (bgd.state_ != 1) {
					continue;
				}
				for (int j = 0; j < udat_.gameDataList_.Size(); j++) {
					GameData gameData = (GameData)udat_.gameDataList_.ElementAt(j);
					if (gameData.baseGameDataId_ == bgd.id_) {
						buildList_[bgd.buildTabType_].AddElement(gameData);
					}
				}
			}
			page_ = 0;
			select_ = 0;
			scrollValue_ = 0;
		}

		/// <summary>
		/// The tournament list: every tournament open to entry (state_ other than 0, which is
		/// still closed), in table order. With none open the panel closes.
		/// </summary>
		public void Init_tmSelectCommon(int type)
		{
			ary1 = new Vector();
			for (int i = 0; i < apdat_.tmData_.Length; i++) {
				TMData tmData = apdat_.tmData_[i];
				if (tmData.state_ != 0) {
					ary1.AddElement(tmData);
				}
			}
			select_ = 0;
			scrollValue_ = 0;
			if (ary1.Size() == 0) {
				Pop();
			}
		}

		/// <summary>An event panel starts on its first page, with its first button chosen.</summary>
		public void Init_eventCommon(int type)
		{
			// Every event panel opens on its first page with the first button chosen.
			page_ = 0;
			select_ = 0;
			// The animation the event plays (Update_anime) starts from its first state.
			Init_anime(type);
			if (type == TYPE_APLAN_TOP_NEWVER_P2 || type == TYPE_DEVEL_NV_ANIME || type == TYPE_TENANT_ITEM_ANIME) {
				// The clerks who take part stand on the right of the picture, three at most.
				ary1 = new Vector();
				for (int i = 0; i < udat_.clerkList_.Size() && i < 3; i++) {
					Human human = (Human)udat_.clerkList_.ElementAt(i);
					ary1.AddElement(human.GetCharaData());
				}
			}
			if (type == TYPE_DEVEL_NV_ANIME) {
				// The rising value icons of the development, { start frame, direction, speed, wait }
				// each; nothing gives them yet, so none rise.
				ary2 = new Vector();
			}
			if (type == TYPE_TENANT_ITEM_ANIME) {
				// The machine's params 0 to 2 (popularity, fun, difficulty) before and after the
				// item's ups (tenantItemUp_), which page 1 counts up and the confirm adds.
				int[][] values = new int[3][];
				for (int i = 0; i < values.Length; i++) {
					int now = gameMachine_.GetParam(i);
					int up = itemData_.tenantItemUp_[i];
					values[i] = new int[] { now, now, AppData.Clamp(now + up, 0, BaseGameData.PARAM_MAXVALUE[i]), up, now, 0 };
				}
				Init_effValue(type, values, null);
			}
			if (type == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) {
				// After the play-by-play of the three challengers, page 1 tells the result.
				textLay_ = new TextLayout();
				textLay_.SetSize(168f, 40f);
				textLay_.SetLineSpace(6);
				textLay_.SetColor(SC_WINDOW_BLACK);
				textLay_.SetText(IsAchieveHighScore(hscData_)
					? "合计得分超过了最高得分!<br>挑战成功了!!"
					: "没能超过最高得分…<br>挑战失败了。");
				textLay_.Flush();
			}
			if (type == TYPE_VACATION_P2_CAP_FINISH || type == TYPE_GAMEROOM2_FINISH) {
				// The campaign or game room members, each with the frame its hop starts at while the
				// bar fills (page 0); a game room's special bonus rows { kind, hearts } (ary3) that
				// its members earned show on page 1.
				page_ = PAGE_GAMEROOM_P00_METER;
				ary1 = new Vector();
				ary2 = new Vector();
				ary3 = new Vector();
				for (int i = 0; i < udat_.activityCapList_.Size(); i++) {
					ary1.AddElement(udat_.activityCapList_.ElementAt(i));
					ary2.AddElement(new int[] { GameUtil.Random(EVENT_GAMEPARTY_BARTIME - CAP_JAMP_TIME[CAP_JAMP_TIME.Length - 1]) });
				}
				if (type == TYPE_GAMEROOM2_FINISH) {
					ary3 = GetGameRoomSpBonus(ary1);
				}
				return;
			}
		}

		public void SetTwoFaceChara(int mode)
		{
			// The two faces beside a panel's bottom message: the president, and the chara of mode.
			twoFaceChara1_ = SRU_CHARAID_PRESIDENT;
			twoFaceChara2_ = mode;
		}

		/// <summary>
		/// generationGuestAry, sized to the generations: for each, the ids of the guests of that
		/// generation who come to the store (charaType_ 0, state_ 1).
		/// </summary>
		public void SetGenerationGuestAry()
		{
			generationGuestAry = new int[apdat_.generationData_.Length][];
			for (int gen = 0; gen < generationGuestAry.Length; gen++) {
				Vector ids = new Vector();
				for (int i = 0; i < apdat_.guestData_.Length; i++) {
					GuestData gd = apdat_.guestData_[i];
					if (gd.charaType_ == 0 && gd.state_ == 1 && gd.generation_ == gen) {
						ids.AddElement(gd.id_);
					}
				}
				generationGuestAry[gen] = new int[ids.Size()];
				for (int i = 0; i < ids.Size(); i++) {
					generationGuestAry[gen][i] = (int)ids.ElementAt(i);
				}
			}
		}

		/// <summary>
		/// Builds ary1, the ItemData rows of an item-select screen: a guest's items (all but the
		/// flag-4 specials), the UFO prizes (ufoItemType_ not -1; the guest's list shows the ones not
		/// yet won too, the machine's only those released), the items that raise a machine
		/// (tenantItemUp_), or the development items (develGenreCost_). An empty list closes it.
		/// </summary>
		public void Init_itemSelectCommon(int type)
		{
			ary1 = new Vector();
			select_ = 0;
			oldSelect_ = -1;
			scrollValue_ = 0;
			page_ = 0;
			for (int i = 0; i < apdat_.itemData_.Length; i++) {
				ItemData item = apdat_.itemData_[i];
				if (type == TYPE_CHARA_INFO_ITEMSELECT_UFO) {
					if (item.ufoItemType_ != -1) ary1.AddElement(item);
					continue;
				}
				if (item.state_ != 1) continue;
				if (type == TYPE_CHARA_INFO_ITEMSELECT) {
					if (!kairo.unity.util.BitUtil.Check(item.flag_, 4)) ary1.AddElement(item);
				}
				else if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
					if (item.ufoItemType_ != -1) ary1.AddElement(item);
				}
				else if (type == TYPE_TENANT_INFO_ITEMSELECT) {
					bool up = false;
					for (int j = 0; j < item.tenantItemUp_.Length; j++) {
						if (item.tenantItemUp_[j] != 0) up = true;
					}
					if (up) ary1.AddElement(item);
				}
				else if (type == TYPE_DEVEL_NV_SELE_ITEM) {
					if (item.develGenreCost_ > 0) ary1.AddElement(item);
				}
			}
			if (ary1.Size() == 0) {
				Pop();
				return;
			}
			if (type == TYPE_DEVEL_NV_SELE_ITEM) {
				ary2 = new Vector();
				Update_popularGuestList(select_, ary2);
			}
		}

		public void Init_develItem()
		{
			UpdateDevelList();
		}

		public void InitDevelRoadItem()
		{
			// The road under the item list: the game, then each item put in, standing in a row.
			udat_.develRoadItemList = new Vector();
			for (int i = 0; i < udat_.develBtmItemList_.Size(); i++) {
				int[][] entry = (int[][])udat_.develBtmItemList_.ElementAt(i);
				int[] road = new int[DEVELROAD_MAX];
				road[DEVELROAD_PX] = DEVELROAD_PX_LEFT + i * DEVELROAD_ONEBLOCK_W;
				road[DEVELROAD_STATE] = DEVELROADSTATE_STOP;
				road[DEVELROAD_ISDISP] = DEVELROAD_DISP_ON;
				road[DEVELROAD_ITEMDATAID] = entry[DEVELITEMIDX_13_DATA_TYPE][0] == DEVELITEM_DATATYPE_ITEMDATA ? entry[DEVELITEMIDX_14_DATA_ID][0] : -1;
				road[DEVELROAD_COMBIID] = entry[DEVELITEMIDX_12_COMBI][0];
				udat_.develRoadItemList.AddElement(road);
			}
		}

		public void Init_devel()
		{
			// The development animation runs the states ANIMEDEVEL_STATE00 to 04 (ANIME_DEVEL frames
			// each); animeData_ mirrors the state for the picture.
			devel_ = new int[DEVEL_MAX];
			animeData_ = new int[ANIME_MAX];
			page_ = 0;
			frame_ = 0;
			apdat_.PlayBgm(AppData.RESSOUND_SND_BGM_EVENT1);
		}

		public int GetDevelParamUpValue()
		{
			// The developer's skill grows by one for each item developed into the game.
			return udat_.develBtmItemList_.Size() > 0 ? udat_.develBtmItemList_.Size() - 1 : 0;
		}

		public void Init_effValue(int type, int[][] values, string[] labels)
		{
			// The rows of values the result shows, each { value, start, goal, add, shown, effect },
			// and the state of their count-up.
			effValue_ = JTool.MakeArray<int[][]>(values.Length, EFFVALUE_MAX);
			for (int i = 0; i < values.Length; i++) {
				for (int j = 0; j < values[i].Length && j < EFFVALUE_MAX; j++) {
					effValue_[i][j] = values[i][j];
				}
			}
			effData_ = new int[EFFDATA_MAX];
			page_ = 0;
			frame_ = 0;
		}

		public void Init_locationTest()
		{
			// The store's active guests (charaType_ 0) try the developed game in its location test:
			// each one's record of locationTestParamList_ holds their word on the first three params
			// (MSG_INDEX0 to 2: 0 risen above the base game, 1 not), the popularity of their
			// generation it raises (UPICON type 1, by one for each risen param) and their liking of
			// it (SCORE).
			GameData gameData = udat_.GetGameDevelGameData();
			if (udat_.develParam_[UserData.DEVELPARAM_STATE] != UserData.DEVELPARAMSTATE_LOCATIONTEST || gameData == null) {
				apdat_.ExecEvent(AppData.EVENT_LOCATIONTEST_NOTDEVEL, null, null);
				Pop();
				return;
			}
			gameData_ = gameData;
			locationTest_ = new int[LOCATIONTEST_MAX];
			udat_.locationTestParamList_.RemoveAllElements();
			BaseGameData baseGameData = gameData.GetBaseGameData();
			for (int i = 0; i < apdat_.guestData_.Length; i++) {
				GuestData guestData = apdat_.guestData_[i];
				if (guestData.state_ != 1 || guestData.charaType_ != 0) {
					continue;
				}
				int[] param = new int[UserData.LOCATIONTESTPARAM_ARY_MAX];
				param[UserData.LOCATIONTESTPARAM_ARY_GUESTDATAID] = guestData.id_;
				int up = 0;
				for (int j = 0; j < 3; j++) {
					bool risen = gameData.GetParam(j) > baseGameData.GetParam(j);
					param[UserData.LOCATIONTESTPARAM_ARY_MSG_INDEX0 + j] = risen ? 0 : 1;
					up += risen ? 1 : 0;
				}
				param[UserData.LOCATIONTESTPARAM_ARY_UPICON_TYPE] = 1;
				param[UserData.LOCATIONTESTPARAM_ARY_UPICON_TYPEINDEX] = guestData.generation_;
				param[UserData.LOCATIONTESTPARAM_ARY_UPICON_VALUE] = up;
				param[UserData.LOCATIONTESTPARAM_ARY_SCORE] = gameData.GetGenerationPopular(guestData.generation_) + gameData.GetGenderPopular(guestData.gender_);
				udat_.locationTestParamList_.AddElement(param);
			}
			select_ = 0;
			ChangeLocationTestState(udat_.locationTestParamList_.Size() > 0 ? ANIMELOCATIONTEST_STATE00_WAIT : ANIMELOCATIONTEST_STATE06_SELECT);
		}

		private void ChangeLocationTestState(int state)
		{
			locationTest_[LOCATIONTEST_STATE] = state;
			locationTest_[LOCATIONTEST_STATECNT] = 0;
		}

		public void Init_activitySelectCommon(int type)
		{
			// The plans on offer: every activity that has been unlocked (state 1).
			ary1 = new Vector();
			for (int i = 0; i < apdat_.activityData_.Length; i++) {
				if (apdat_.activityData_[i].state_ == 1) {
					ary1.AddElement(apdat_.activityData_[i]);
				}
			}
			select_ = 0;
			scrollValue_ = 0;
		}

		public void Init_vacationEventSelectCommon(int type)
		{
			// The campaigns on offer are the activity plans on offer.
			Init_activitySelectCommon(type);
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
			// The challenges on offer: those whose game has come out (state 1), in table order.
			ary1 = new Vector();
			for (int i = 0; i < apdat_.hscData_.Length; i++) {
				HscData hscData = apdat_.hscData_[i];
				if (apdat_.baseGameData_[hscData.game_].state_ != 1) {
					continue;
				}
				ary1.AddElement(hscData);
			}
			select_ = 0;
			scrollValue_ = 0;
		}

		public void SetHscGuestFavorList(Vector guestList, HscData hscData)
		{
			// The guests who have come (state 1, charaType 0), the ones who like the challenge's
			// game most first; between equal liking, the higher parameter the game needs first.
			BaseGameData baseGameData = apdat_.baseGameData_[hscData.game_];
			int paramId = baseGameData.GetHscNeedParamId();
			for (int i = 0; i < apdat_.guestData_.Length; i++) {
				GuestData guestData = apdat_.guestData_[i];
				if (guestData.state_ != 1 || guestData.charaType_ != 0) {
					continue;
				}
				guestData.tempPoint_ = guestData.gameFavor_[baseGameData.id_] * 1000 + guestData.GetParam(paramId);
				guestList.AddElement(guestData);
			}
			for (int i = 0; i < guestList.Size() - 1; i++) {
				for (int j = guestList.Size() - 1; j > i; j--) {
					GuestData guestData1 = (GuestData)guestList.ElementAt(i);
					GuestData guestData2 = (GuestData)guestList.ElementAt(j);
					if (guestData2.tempPoint_ > guestData1.tempPoint_) {
						guestList.SetElementAt(guestData2, i);
						guestList.SetElementAt(guestData1, j);
					}
				}
			}
		}

		public void Init_hscValue()
		{
			// One row of HSC_MAX a challenger, in hscGuestAry_ order. The score grows with the
			// parameter the game needs and, HSC_GETSCORENUM times as much, with the liking of the
			// game ("the higher, the higher the score"), plus up to half of that by luck.
			HscData hscData = hscData_;
			BaseGameData baseGameData = apdat_.baseGameData_[hscData.game_];
			int paramId = baseGameData.GetHscNeedParamId();
			int share = hscData.GetPurposValue() / udat_.hscGuestAry_.Length;
			hscValue_ = new int[udat_.hscGuestAry_.Length][];
			for (int i = 0; i < hscValue_.Length; i++) {
				GuestData guestData = apdat_.guestData_[udat_.hscGuestAry_[i]];
				int favor = guestData.gameFavor_[baseGameData.id_];
				int baseScore = (guestData.GetParam(paramId) + favor * HSC_GETSCORENUM) * 15;
				int score = baseScore + GameUtil.Random(baseScore / 2 + 1);
				int[] value = new int[HSC_MAX];
				value[HSC_DISP] = score;
				value[HSC_DISPGOAL] = score;
				value[HSC_GOAL] = score;
				value[HSC_FUKIDASHI_START] = GameUtil.Random(HSCFUKIDASHI_STR.Length);
				// A challenger who made a third of the target is pleased, the others are not.
				value[HSC_FUKIDASHI_END_DATA] = score >= share ? 0 : 1;
				value[HSC_FUKIDASHI_END_INDEX] = GameUtil.Random(HSCFUKIDASHI_END_STR[0].Length);
				// In good condition (0, the notes over the machine) when the game is a liked one.
				value[HSC_CONDITION] = favor > 0 ? 0 : 1;
				value[HSC_FACEICON] = guestData.id_;
				value[HSC_IS_FIRE] = 0;
				hscValue_[i] = value;
			}
		}

		public void Init_anime(int type)
		{
			// Every animation starts in its first state with its counters at 0.
			animeData_ = new int[ANIME_MAX];
			ChangeAnimeState(0);
		}


		// ---- Panel updates ----

		public void AddEffectAnime(int effectId, int x, int y, int value1, int value2)
		{
			// An EFID_ effect playing its animation at x, y, handed to the effect manager.
			surface.GameView.GetInstance().AddEffect(AppData.EFTYPE_ANIME, x, y, -1, new int[] { effectId, value1, value2 });
		}

		public void AddEffectVStop(int effectId, int x, int y, int value1, int value2, int speed, int wait)
		{
			// An EFID_ effect that rises at speed and stops, then waits out wait frames.
			surface.GameView.GetInstance().AddEffect(AppData.EFTYPE_VSTOP, x, y, -1, new int[] { effectId, value1, value2, speed, wait });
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
			// The game of the build list (gameData) is built; a developed game (gameData, the
			// development copy of the store's game of uid) joins the store's games beside it once it
			// has a square, a game of its own development (setInfo_ 1) with a uid of its own and the
			// one machine in stock that this square takes, so it is not paid for; it is the game of
			// the development, which moves on to its location test.
			bool devel = udat_.gameDataList_.IndexOf(gameData) < 0;
			// The game data goes up for building and its machine is set on the first free build
			// square of the store (buildAreaInfo_ 0, no machine); then the store shows it.
			Mapchip[][] map = apdat_.mapchip_;
			for (int x = 0; map != null && x < map.Length; x++) {
				for (int y = 0; y < map[x].Length; y++) {
					Mapchip m = map[x][y];
					if (m.GetGameMachine() != null || m.GetMapchipData().buildAreaInfo_ != 0) {
						continue;
					}
					// The store comes back first, so that the build's first-time talk shows above it,
					// and above the location test of a developed game, which the store's guests start
					// at once.
					formMan_.ChangeCurrentForm(apdat_.frmGame_);
					apdat_.frmGame_.ChangeState(4);
					if (devel) {
						gameData.setInfo_ = 1;
						gameData.num_ = 1;
						for (int i = 0; i < udat_.gameDataList_.Size(); i++) {
							gameData.uid_ = Math.Max(gameData.uid_, ((GameData)udat_.gameDataList_.ElementAt(i)).uid_ + 1);
						}
						udat_.gameDataList_.AddElement(gameData);
						udat_.develParam_[UserData.DEVELPARAM_GAME] = gameData.uid_;
						// The items put in went into the game: the development list is done with.
						udat_.develBtmItemList_.RemoveAllElements();
						udat_.develRoadItemList.RemoveAllElements();
						udat_.ChangeDevelParamState(UserData.DEVELPARAMSTATE_LOCATIONTEST);
						apdat_.AddPopupMessage(UserData.PUPID_START_LOCATIONTEST, gameData.name_);
						apdat_.Push(new SubForm(TYPE_DEVEL_NV_LOCATIONTEST));
					}
					BaseGameData.buildGameData = gameData;
					BaseGameData.buildGameDataIndex = udat_.gameDataList_.IndexOf(gameData);
					BaseGameData.buildMapchipFrame = SpCornerData.GetSetMathDirectInfo(m);
					GameMachine gameMachine = BaseGameData.Build(new int[] { y, x }, gameData, BaseGameData.buildMapchipFrame, true, true);
					apdat_.camera.subGameMachine_ = gameMachine;
					apdat_.camera.ChangeState(0);
					return;
				}
			}
			apdat_.ExecEvent(AppData.EVENT_BUILDSPACE_NONE, gameData.name_, null);
		}

		public bool Update_anime(int type)
		{
			// Frame lengths of the states of the type's animation; after the last state the
			// animation stops at ANIMESTATE_FINISH, which it answers with true.
			int[] stateTime = null;
			if (type == TYPE_BEFRIEND_ACTIVITY) {
				stateTime = ANIME_ACTLVUP_BEFRIEND;
			}
			else if (type == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) {
				stateTime = ANIME_HIGHSCORE_CHALLENGE_NEWVER;
			}
			else if (type == TYPE_DEVEL_NV_ANIME) {
				stateTime = ANIME_DEVEL;
			}
			else if (type == TYPE_TENANT_ITEM_ANIME) {
				stateTime = ANIME_GAMESTREN;
			}
			else if (type == TYPE_GETGUEST_CAP_FINISH || type == TYPE_GETGUEST_POPULAR_BUILD) {
				stateTime = ANIME_ACTLVUP;
			}
			else {
				return false;
			}
			if (animeData_[ANIME_STATE] >= ANIMESTATE_FINISH) {
				return true;
			}
			animeData_[ANIME_STATECNT]++;
			if (animeData_[ANIME_STATECNT] >= stateTime[animeData_[ANIME_STATE]]) {
				int next = animeData_[ANIME_STATE] + 1;
				ChangeAnimeState(next < stateTime.Length ? next : ANIMESTATE_FINISH);
			}
			return animeData_[ANIME_STATE] >= ANIMESTATE_FINISH;
		}

		public void Update_devel()
		{
			devel_[DEVEL_STATECNT]++;
			animeData_[ANIME_STATECNT]++;
			if (devel_[DEVEL_STATE] < ANIMEDEVEL_STATE04_WAIT) {
				if (devel_[DEVEL_STATECNT] >= ANIME_DEVEL[devel_[DEVEL_STATE]]) {
					devel_[DEVEL_STATE]++;
					devel_[DEVEL_STATECNT] = 0;
					ChangeAnimeState(devel_[DEVEL_STATE]);
				}
			} else if (devel_[DEVEL_STATECNT] == ANIME_DEVEL[ANIMEDEVEL_STATE04_WAIT]) {
				// The last wait is over: the development is done and its result can be shown.
				ChangeAnimeState(ANIMESTATE_FINISH);
				udat_.ChangeDevelParamState(UserData.DEVELPARAMSTATE_DEVEL_FINISH);
			}
		}

		public void Update_locationTest()
		{
			// Each guest in turn: a wait, their three words one by one, two waits, the jump of the
			// popularity they raise (put into the game), a wait; then the list of them to look over
			// (cursor up and down) until confirm ends the test. Confirm before that skips a state.
			int state = locationTest_[LOCATIONTEST_STATE];
			Vector list = udat_.locationTestParamList_;
			if (state == ANIMELOCATIONTEST_STATE06_SELECT) {
				int size = list.Size();
				if (size > 0 && canvas_.CheckKeyRepeat(canvas_.B_UP)) {
					select_ = (select_ - 1 + size) % size;
				}
				if (size > 0 && canvas_.CheckKeyRepeat(canvas_.B_DOWN)) {
					select_ = (select_ + 1) % size;
				}
				if (canvas_.CheckKeyPulse(canvas_.B_B)) {
					Finish_locationTest();
				}
				return;
			}
			locationTest_[LOCATIONTEST_STATECNT]++;
			bool next = locationTest_[LOCATIONTEST_STATECNT] >= ANIME_LOCATIONTEST[state] || canvas_.CheckKeyPulse(canvas_.B_B);
			if (!next) {
				return;
			}
			if (state == ANIMELOCATIONTEST_STATE01_MSG && locationTest_[LOCATIONTEST_MSG_CNT] < 2) {
				locationTest_[LOCATIONTEST_MSG_CNT]++;
				locationTest_[LOCATIONTEST_STATECNT] = 0;
				return;
			}
			if (state == ANIMELOCATIONTEST_STATE03_WAIT) {
				int[] param = (int[])list.ElementAt(locationTest_[LOCATIONTEST_MSG_INDEX]);
				AddLocationTestUp(gameData_, param[UserData.LOCATIONTESTPARAM_ARY_UPICON_TYPE], param[UserData.LOCATIONTESTPARAM_ARY_UPICON_TYPEINDEX], param[UserData.LOCATIONTESTPARAM_ARY_UPICON_VALUE]);
			}
			if (state == ANIMELOCATIONTEST_STATE05_WAIT) {
				locationTest_[LOCATIONTEST_MSG_INDEX]++;
				locationTest_[LOCATIONTEST_MSG_CNT] = 0;
				ChangeLocationTestState(locationTest_[LOCATIONTEST_MSG_INDEX] < list.Size() ? ANIMELOCATIONTEST_STATE00_WAIT : ANIMELOCATIONTEST_STATE06_SELECT);
				return;
			}
			ChangeLocationTestState(state + 1);
		}

		/// <summary>Raises what a location test's up icon names: type 0 a param, 1 a generation's popularity, 2 a gender's.</summary>
		private static void AddLocationTestUp(GameData gameData, int type, int index, int value)
		{
			if (type == 0) {
				gameData.AddParam(index, value);
			} else if (type == 1) {
				gameData.AddGenerationPopuar(index, value);
			} else if (type == 2) {
				gameData.AddGenderPopuar(index, value);
			}
		}

		/// <summary>
		/// The location test is over: the development is done (one more developed, free for the next,
		/// whose game is not picked yet), and the game's completion shows, then the new game to keep
		/// or name.
		/// </summary>
		private void Finish_locationTest()
		{
			udat_.ChangeDevelParamState(UserData.DEVELPARAMSTATE_NOTHING);
			udat_.develParam_[UserData.DEVELPARAM_DEVELNUM]++;
			udat_.develParam_[UserData.DEVELPARAM_GAME] = -1;
			udat_.locationTestParamList_.RemoveAllElements();
			GameData.Copy_develGameData(gameData_);
			Pop();
			SubForm newGame = new SubForm(TYPE_DEVEL_NV_NEWGAME);
			newGame.gameData_ = gameData_;
			Push(newGame);
			SubForm complete = new SubForm(TYPE_DEVEL_NV_COMPLETE);
			complete.getObjType_ = 3;
			complete.getObjValue_ = gameData_.baseGameDataId_;
			Push(complete);
			apdat_.ExecEvent(AppData.EVENT_FINISH_LOCATIONTEST, null, null);
		}

		public void Update_activitySelectCommon(int type)
		{
			int len = ary1.Size();
			if (len > 0) {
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
			}
			if (len > 0 && canvas_.CheckKeyPulse(canvas_.B_B)) {
				// The chosen plan goes on to its confirmation page, which runs it.
				SubForm form = new SubForm(TYPE_APLAN_TOP_NEWVER_P2);
				form.activityData_ = (ActivityData)ary1.ElementAt(select_);
				Push(form);
			} else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
				Pop();
			}
		}

		public void Update_eventCommon(int type)
		{
			bool confirm = canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6));
			if (type == TYPE_ASSO_CHALLENGE) {
				// Two buttons side by side: 0 takes the challenge, 1 thinks again.
				if (canvas_.CheckKeyRepeat(canvas_.B_LEFT) || canvas_.CheckKeyRepeat(canvas_.B_RIGHT)) {
					select_ = (select_ + 1) % 2;
				}
				if (!confirm) {
					return;
				}
				if (select_ == 1) {
					Pop();
					return;
				}
				HscData hscData = hscData_;
				// The cost is paid in hearts (COSTMODE 0) or in money (COSTMODE 1); event 8 or 7
				// tells the player it is short, as for the game room and the tournament.
				if (HscData.COSTMODE == 0) {
					if (!udat_.ChPayHeart(hscData.GetCost())) {
						apdat_.ExecEvent(AppData.EVENT_NONE_HEART, null, null);
						return;
					}
					udat_.SubHeart(hscData.GetCost());
				}
				else {
					if (!apdat_.ChPayMoney(hscData.GetCost())) {
						apdat_.ExecEvent(AppData.EVENT_NONE_MONEY, null, null);
						return;
					}
					apdat_.SubMoney(hscData.GetCost(), 4);
				}
				SubForm form = new SubForm(TYPE_ASSO_CHALLENGE_P2);
				form.hscData_ = hscData;
				form.baseGameData_ = baseGameData_;
				Pop();
				Push(form);
			}
			else if (type == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) {
				if (page_ == 0) {
					Update_anime(type);
					if (!confirm) {
						return;
					}
					// The first press skips the play to its end (999), the next shows the result.
					if (animeData_[ANIME_STATE] != ANIMESTATE_FINISH) {
						ChangeAnimeState(ANIMESTATE_FINISH);
					}
					else {
						frame_ = 0;
						page_ = 1;
					}
				}
				else if (page_ == 1) {
					if (!confirm) {
						return;
					}
					if (frame_ < 40) {
						frame_ = 40;
						return;
					}
					HscData hscData = hscData_;
					bool achieve = IsAchieveHighScore(hscData);
					Pop();
					apdat_.PlayBgmMain();
					if (achieve) {
						// An achieved challenge counts for the town information and hands on to the
						// bonus, which raises the game's price by the rank's RANKUP_ADDPRICE.
						udat_.hscAchieveNum_++;
						SubForm form = new SubForm(TYPE_ASSO_CHALLENGE_BONUS);
						form.hscData_ = hscData;
						form.baseGameData_ = apdat_.baseGameData_[hscData.game_];
						form.value1_ = hscData.rank_;
						Push(form);
					}
				}
			}
			else if (type == TYPE_APLAN_TOP_NEWVER_P2) {
				// Two buttons side by side: 0 runs the plan, 1 thinks again.
				if (canvas_.CheckKeyRepeat(canvas_.B_LEFT) || canvas_.CheckKeyRepeat(canvas_.B_RIGHT)) {
					select_ = (select_ + 1) % 2;
				}
				if (canvas_.CheckKeyPulse(canvas_.B_B)) {
					if (select_ == 0) {
						// The plan's cost is checked before it is taken, so a shortfall shows event 7
						// and takes nothing.
						int cost = activityData_.GetCost();
						if (!apdat_.ChPayMoney(cost)) {
							apdat_.ExecEvent(AppData.EVENT_NONE_MONEY, null, null);
							return;
						}
						apdat_.SubMoney(cost, 4);
						SubForm form = new SubForm(TYPE_APLAN_TOP_FINISH);
						form.activityData_ = activityData_;
						Push(form);
					}
					Pop();
				}
			}
			else if (type == TYPE_VACATION_P2_CAP_FINISH || type == TYPE_GAMEROOM2_FINISH) {
				// The campaign's effect counts up on page 2 whether a key is pressed or not.
				bool effDone = page_ == PAGE_GAMEROOM_P02_ACTIVITY && Update_effValue(type);
				if (!canvas_.CheckKeyPulse(canvas_.B_B) && !(kairo.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))) {
					return;
				}
				if (page_ == PAGE_GAMEROOM_P00_METER && frame_ < EVENT_GAMEPARTY_BARTIME) {
					// The first press fills the bar.
					frame_ = EVENT_GAMEPARTY_BARTIME;
				}
				else if (page_ == PAGE_GAMEROOM_P00_METER && type == TYPE_VACATION_P2_CAP_FINISH) {
					// A campaign shows its activity's effect next: the store popularity, the hearts or
					// the activity points (effect_ kind 1, 2 or 9), now and after.
					int now = activityData_.effect_[0] == 1 ? udat_.popularActBonus_
						: activityData_.effect_[0] == 2 ? udat_.heartNum_ : udat_.actMeter_[UserData.ACTM_VALUE];
					int add = activityData_.effect_[1];
					Init_effValue(type, new int[][] { new int[] { now, now, now + add, add, now } }, null);
					page_ = PAGE_GAMEROOM_P02_ACTIVITY;
				}
				else if (page_ == PAGE_GAMEROOM_P00_METER && ary3.Size() > 0) {
					// A game room whose members earned special bonuses shows them one by one.
					page_ = PAGE_GAMEROOM_P01_SPBONUS;
					frame_ = 0;
				}
				else if (page_ == PAGE_GAMEROOM_P01_SPBONUS && !IsFinishGRSimpleAnime()) {
					// A press skips to the last bonus shown whole.
					frame_ = (ary3.Size() * ANIME_GAMEROOM_SPBONUS_ONE[1]);
				}
				else if (page_ == PAGE_GAMEROOM_P00_METER || page_ == PAGE_GAMEROOM_P01_SPBONUS || (page_ == PAGE_GAMEROOM_P02_ACTIVITY && effDone)) {
					// Then the result text.
					page_ = PAGE_GAMEROOM_P03_TEXT;
					frame_ = 0;
					textLay_ = new TextLayout();
					textLay_.SetSize(168f, 40f);
					textLay_.SetLineSpace(6);
					textLay_.SetColor(SC_WINDOW_BLACK);
					if (type == TYPE_VACATION_P2_CAP_FINISH) {
						textLay_.SetText(activityData_.explain_);
					} else {
						GameData gameData = udat_.GetGameRoomGameData();
						int paramId = gameData.GetBaseGameData().gameRoomUpValue_[0];
						textLay_.SetText(gameData.name_ + "<br>" + GuestData.PARAM_NAME[paramId].TrimEnd('\0') + "+" + gameData.GetBaseGameData().gameRoomUpValue_[1]);
					}
					textLay_.Flush();
				}
				else if (page_ == PAGE_GAMEROOM_P03_TEXT && frame_ >= EVENTMSG_ANIME_TIME) {
					if (type == TYPE_VACATION_P2_CAP_FINISH) {
						Finish_vacation();
					} else {
						Finish_gameRoom();
					}
				}
			}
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
			Push(new SubForm(TYPE_VACATION_P2_CAP_FINISH_BONUS));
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
		/// members (80) shows { guest id, param before, rise } of each (ary2). Each special bonus
		/// earned (ary3) gives its hearts.
		/// </summary>
		private void Finish_gameRoom()
		{
			for (int i = 0; i < ary3.Size(); i++) {
				udat_.AddHeart(((int[])ary3.ElementAt(i))[1]);
			}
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
			if (canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6))) {
				subForm_ = new SubForm(TYPE_VACATION_P2_CAP);
				subForm_.activityData_ = (ActivityData)ary1.ElementAt(select_);
				// result_ stays 1 (not started) unless the campaign top starts it.
				subForm_.result_ = 1;
				Push(subForm_);
			}
			else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
				Pop();
			}
		}

		public void Update_hscTopSelectCommon(int type)
		{
			int size = ary1.Size();
			if (size > 0) {
				if (canvas_.CheckKeyRepeat(canvas_.B_UP)) {
					select_ = (select_ - 1 + size) % size;
				}
				if (canvas_.CheckKeyRepeat(canvas_.B_DOWN)) {
					select_ = (select_ + 1) % size;
				}
				// Keeps the cursor in the five rows shown.
				if (select_ < scrollValue_) {
					scrollValue_ = select_;
				}
				else if (select_ >= scrollValue_ + 5) {
					scrollValue_ = select_ - 4;
				}
			}
			if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
				Pop();
				return;
			}
			if (size > 0 && (canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))) {
				// The chosen challenge opens its entry: the game, the difficulty and the cost.
				HscData hscData = (HscData)ary1.ElementAt(select_);
				SubForm form = new SubForm(TYPE_ASSO_CHALLENGE);
				form.hscData_ = hscData;
				form.baseGameData_ = apdat_.baseGameData_[hscData.game_];
				form.value1_ = hscData.rank_;
				Push(form);
			}
		}

		public void Update_3GuestSelectCommon(int type)
		{
			// The three challengers are set; the cost is paid, so there is no way back. Button 0
			// starts the challenge, button 1 shows the members (TYPE_ASSO_CHALLENGE_SELE_G).
			if (canvas_.CheckKeyRepeat(canvas_.B_LEFT) || canvas_.CheckKeyRepeat(canvas_.B_RIGHT)) {
				select_ = (select_ + 1) % 2;
			}
			if (!(canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))) {
				return;
			}
			if (select_ == 1) {
				SubForm form = new SubForm(TYPE_ASSO_CHALLENGE_SELE_G);
				form.hscData_ = hscData_;
				Push(form);
				return;
			}
			SubForm anime = new SubForm(TYPE_ASSO_CHALLENGE_ANIME_NEWVER);
			anime.hscData_ = hscData_;
			anime.baseGameData_ = baseGameData_;
			anime.hscValue_ = hscValue_;
			Pop();
			Push(anime);
		}

		public void Update_popularGuestList(int select, Vector guestList)
		{
			// The guests in town whom the item at select would draw: of a generation or gender it
			// gives popularity to.
			guestList.RemoveAllElements();
			ItemData item = (ItemData)ary1.ElementAt(select);
			for (int i = 0; i < apdat_.guestData_.Length; i++) {
				GuestData guest = apdat_.guestData_[i];
				if (guest.state_ != 1 || guest.charaType_ != 0) {
					continue;
				}
				if (item.develGenerationPopular_[guest.generation_] > 0 || item.develGenderPopular_[guest.gender_] > 0) {
					guestList.AddElement(guest);
				}
			}
		}

		/// <summary>
		/// The count-up of the effValue_ rows, a step of effData_ (EFFDATASTATE_*) at a time: a
		/// wait, the ups jump in (EFFADD_JAMP_TIME), a wait, the shown values count from start to
		/// goal (longer for a bigger up, EFFCNTANIME_TIME_MIN to _MAX frames), a wait, finished.
		/// True once finished.
		/// </summary>
		public bool Update_effValue(int type)
		{
			int state = effData_[EFFDATA_STATE];
			int cnt = ++effData_[EFFDATA_STATECNT];
			int time = 0;
			if (state == EFFDATASTATE_0_NONE) {
				time = 0;
			}
			else if (state == EFFDATASTATE_1_WAIT || state == EFFDATASTATE_3_WAIT || state == EFFDATASTATE_5_WAIT) {
				time = EFFADD_WAIT;
			}
			else if (state == EFFDATASTATE_2_ADD) {
				time = EFFADD_JAMP_TIME;
			}
			else if (state == EFFDATASTATE_4_CNTANIME) {
				int maxAdd = 0;
				for (int i = 0; i < effValue_.Length; i++) {
					maxAdd = Math.Max(maxAdd, Math.Abs(effValue_[i][EFFVALUE_VALUE_GOAL] - effValue_[i][EFFVALUE_VALUE_START]));
				}
				time = AppData.Clamp(maxAdd, EFFCNTANIME_TIME_MIN, EFFCNTANIME_TIME_MAX);
				for (int i = 0; i < effValue_.Length; i++) {
					effValue_[i][EFFVALUE_VALUE_DISP] = GameUtil.RateConvert(cnt, 0, time,
						effValue_[i][EFFVALUE_VALUE_START], effValue_[i][EFFVALUE_VALUE_GOAL], true);
				}
			}
			else {
				return true;
			}
			if (cnt >= time) {
				effData_[EFFDATA_STATE] = state + 1;
				effData_[EFFDATA_STATECNT] = 0;
			}
			return effData_[EFFDATA_STATE] == EFFDATASTATE_6_FINISH;
		}

		public void UpdateDevelRoadItem()
		{
			// A newly put item comes in from the right at DEVELROAD_MOVE_V a frame and stops at its
			// place in the row; the row shows DEVELROAD_DISPMAX blocks.
			for (int i = 0; i < udat_.develRoadItemList.Size(); i++) {
				int[] road = (int[])udat_.develRoadItemList.ElementAt(i);
				road[DEVELROAD_STATECNT]++;
				int goal = DEVELROAD_PX_LEFT + i * DEVELROAD_ONEBLOCK_W;
				if (road[DEVELROAD_STATE] == DEVELROADSTATE_MOVE) {
					road[DEVELROAD_PX] = Math.Max(goal, road[DEVELROAD_PX] + DEVELROAD_MOVE_V);
					if (road[DEVELROAD_PX] == goal) {
						road[DEVELROAD_STATE] = DEVELROADSTATE_STOP;
						road[DEVELROAD_STATECNT] = 0;
					}
				}
				road[DEVELROAD_ISDISP] = i < DEVELROAD_DISPMAX ? DEVELROAD_DISP_ON : DEVELROAD_DISP_OFF;
			}
		}

		public void Add_develItem(GameData gameData, ItemData itemData)
		{
			// Puts the item into the development (of gameData, or of the game being developed): a new
			// entry adding to the values so far the item's params (tenantItemUp_, in the rows of
			// DEVELITEMIDX_00 to _03, as the shop's development page shows them), generation and
			// gender popularity; its combination with the game (COMBI_GAME_*) adds its row once more.
			if (gameData == null) {
				gameData = udat_.GetGameDevelGameData();
			}
			int combi = GetDevelItemCombi(itemData);
			int[][] last = (int[][])udat_.develBtmItemList_.ElementAt(udat_.develBtmItemList_.Size() - 1);
			int[][] entry = new int[DEVELITEMIDX_99_MAX][];
			for (int i = 0; i < entry.Length; i++) {
				entry[i] = new int[DEVELITEMIDX0_MAX];
				if (i < DEVELITEMIDX_12_COMBI) {
					int add = 0;
					if (i >= DEVELITEMIDX_10_GENDER00) {
						add = itemData.develGenderPopular_[i - DEVELITEMIDX_10_GENDER00];
					} else if (i >= DEVELITEMIDX_04_GENERATION00) {
						add = itemData.develGenerationPopular_[i - DEVELITEMIDX_04_GENERATION00];
					} else {
						add = itemData.tenantItemUp_[i] * (combi == DEVELITEM_COMBI_GAME_INCOME + i ? 2 : 1);
					}
					entry[i][DEVELITEMIDX0_ADD] = add;
					entry[i][DEVELITEMIDX0_NOW] = last[i][DEVELITEMIDX0_NOW] + add;
				}
			}
			entry[DEVELITEMIDX_12_COMBI][0] = combi;
			entry[DEVELITEMIDX_13_DATA_TYPE][0] = DEVELITEM_DATATYPE_ITEMDATA;
			entry[DEVELITEMIDX_14_DATA_ID][0] = itemData.id_;
			udat_.develBtmItemList_.AddElement(entry);
			itemData.haveNum_--;
			UpdateDevelList();
		}

		public void Add_DevelRoadItem(ItemData itemData)
		{
			int[] road = new int[DEVELROAD_MAX];
			road[DEVELROAD_PX] = DEVELROAD_PX_RIGHT;
			road[DEVELROAD_STATE] = DEVELROADSTATE_MOVE;
			road[DEVELROAD_ISDISP] = DEVELROAD_DISP_ON;
			road[DEVELROAD_ITEMDATAID] = itemData.id_;
			road[DEVELROAD_COMBIID] = GetDevelItemCombi(itemData);
			udat_.develRoadItemList.AddElement(road);
		}

		public void RemoveDevelRoadItem()
		{
			udat_.develRoadItemList.RemoveElementAt(udat_.develRoadItemList.Size() - 1);
		}

		public void Remove_develItem()
		{
			// Takes the last item back out of the development and gives it back.
			int last = udat_.develBtmItemList_.Size() - 1;
			int[][] entry = (int[][])udat_.develBtmItemList_.ElementAt(last);
			if (entry[DEVELITEMIDX_13_DATA_TYPE][0] != DEVELITEM_DATATYPE_ITEMDATA) {
				return;
			}
			apdat_.itemData_[entry[DEVELITEMIDX_14_DATA_ID][0]].haveNum_++;
			udat_.develBtmItemList_.RemoveElementAt(last);
			UpdateDevelList();
		}

		public void UpdateDevelList()
		{
			// What the development adds (ary_develAdd_, in the rows of DEVELITEMIDX_00 to _11): the
			// values of its last entry less those of the game's own first entry.
			udat_.ary_develAdd_ = new int[DEVELITEMIDX_12_COMBI];
			if (udat_.develBtmItemList_.Size() == 0) {
				return;
			}
			int[][] first = (int[][])udat_.develBtmItemList_.ElementAt(0);
			int[][] last = (int[][])udat_.develBtmItemList_.ElementAt(udat_.develBtmItemList_.Size() - 1);
			for (int i = 0; i < udat_.ary_develAdd_.Length; i++) {
				udat_.ary_develAdd_[i] = last[i][DEVELITEMIDX0_NOW] - first[i][DEVELITEMIDX0_NOW];
			}
		}

		public bool IsAchieveHighScore(HscData hscData)
		{
			// Achieved when the challengers' scores together reach the target, or always with
			// the debug switch CH_HSC_OK.
			if (HscData.CH_HSC_OK == 1) {
				return true;
			}
			int total = 0;
			for (int i = 0; i < hscValue_.Length; i++) {
				total += hscValue_[i][HSC_GOAL];
			}
			return total >= hscData.GetPurposValue();
		}

		/// <summary>
		/// Whether the game room's special bonus page has shown its last bonus row (ary3) whole:
		/// each row takes ANIME_GAMEROOM_SPBONUS_ONE[1] frames.
		/// </summary>
		public bool IsFinishGRSimpleAnime()
		{
			return GetGameRoomSpBonusAnimeIndex() == ary3.Size() - 1
				&& GetGameRoomSpBonusAnimeCnt() >= ANIME_GAMEROOM_SPBONUS_ONE[1];
		}

		/// <summary>
		/// The special bonuses { kind, hearts } that the game room's members earn, in kind order:
		/// all of one generation, all men, all women, every generation, all clerks, and three
		/// generations each held by a pair (2PAIR_3). The hearts are the res table's
		/// (AppData.grSpBonusValue_).
		/// </summary>
		public static Vector GetGameRoomSpBonus(Vector members)
		{
			AppData apdat = UserData.apdat_;
			int[] genNum = new int[apdat.generationData_.Length];
			int man = 0, clerk = 0;
			for (int i = 0; i < members.Size(); i++) {
				GuestData gd = (GuestData)members.ElementAt(i);
				genNum[gd.generation_]++;
				if (gd.gender_ == 1) man++;
				if (gd.charaType_ == 1) clerk++;
			}
			int gens = 0, pairs = 0;
			for (int gen = 0; gen < genNum.Length; gen++) {
				if (genNum[gen] > 0) gens++;
				if (genNum[gen] >= 2) pairs++;
			}
			int size = members.Size();
			bool[] earned = new bool[GAMEROOM_SPBONUS_MAX];
			earned[GAMEROOM_SPBONUS_COMMON_GENERATION] = size >= 2 && gens == 1;
			earned[GAMEROOM_SPBONUS_ALL_MAN] = size > 0 && man == size;
			earned[GAMEROOM_SPBONUS_ALL_WOMAN] = size > 0 && man == 0;
			earned[GAMEROOM_SPBONUS_ALL_GENERATION] = gens == genNum.Length;
			earned[GAMEROOM_SPBONUS_ALL_CLERK] = size > 0 && clerk == size;
			earned[GAMEROOM_SPBONUS_2PAIR_3] = pairs >= 3;
			Vector rows = new Vector();
			for (int kind = 0; kind < GAMEROOM_SPBONUS_MAX; kind++) {
				if (earned[kind]) rows.AddElement(new int[] { kind, apdat.grSpBonusValue_[kind] });
			}
			return rows;
		}

		public bool IsDevelItemCombGood(ItemData itemData)
		{
			// Good when the item adds popularity in the generation the game is most popular with.
			GameData gameData = udat_.GetGameDevelGameData();
			int best = 0;
			for (int i = 1; i < gameData.generationPopular_.Length; i++) {
				if (gameData.GetGenerationPopular(i) > gameData.GetGenerationPopular(best)) {
					best = i;
				}
			}
			return itemData.develGenerationPopular_[best] > 0;
		}

		/// <summary>
		/// The item's combination with the game being developed: a good one is COMBI_GAME_* of the
		/// row of its largest param (DEVELITEMIDX_00 to _03), else COMBI_BAD.
		/// </summary>
		public int GetDevelItemCombi(ItemData itemData)
		{
			int best = 0;
			for (int i = 1; i <= DEVELITEMIDX_03_CHARM; i++) {
				if (itemData.tenantItemUp_[i] > itemData.tenantItemUp_[best]) {
					best = i;
				}
			}
			return IsDevelItemCombGood(itemData) ? DEVELITEM_COMBI_GAME_INCOME + best : DEVELITEM_COMBI_BAD;
		}

		/// <summary>The bonus row (ary3) that page 1 shows now; the last one stays.</summary>
		public int GetGameRoomSpBonusAnimeIndex()
		{
			return System.Math.Min(frame_ / ANIME_GAMEROOM_SPBONUS_ONE[1], ary3.Size() - 1);
		}

		/// <summary>The frames since the shown bonus row began (it appears at ANIME_GAMEROOM_SPBONUS_ONE[0]).</summary>
		public int GetGameRoomSpBonusAnimeCnt()
		{
			return frame_ - (GetGameRoomSpBonusAnimeIndex() * ANIME_GAMEROOM_SPBONUS_ONE[1]);
		}


		// ---- Panel drawing ----

		/// <summary>
		/// The tournament's backdrop behind a panel. Nothing is drawn while no tournament is under
		/// way; the backdrop itself is the tournament's.
		/// </summary>
		public void Draw_tm_back(Graphics g)
		{
			if (udat_.tm_[UserData.TM_STATE] == UserData.TMSTATE_NONE) {
				return;
			}
			int state = udat_.tm_[UserData.TM_STATE];
			int cnt = udat_.tm_[UserData.TM_STATECNT];
			TMData tmData = apdat_.tmData_[udat_.tm_[UserData.TM_MAKER]];
			// The hall and its stage.
			g.SetColor(Graphics.GetColorOfRGB(40, 30, 60));
			g.FillRect(0, 0, 240, 240);
			g.SetColor(Graphics.GetColorOfRGB(120, 90, 60));
			g.FillRect(0, 150, 240, 40);
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.DrawString(tmData.name_, 120, 4, Graphics.HCENTER);
			TournamentManager mngr = TournamentManager.GetInstance();
			if (mngr.bp_ != null && state >= UserData.TMSTATE_GAME_MAIN && state != UserData.TMSTATE_CURTAIN_OPEN2
				&& state != UserData.TMSTATE_INTRODUCT2_2) {
				// The two players with their power bars: 1P on the left.
				for (int i = 0; i < 2; i++) {
					TournamentPlayer tp = mngr.bp_[i];
					int x = i == 0 ? 8 : 128;
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					g.DrawString(tp.guestData_.name_, x, 24);
					g.SetColor(Graphics.GetColorOfRGB(60, 60, 60));
					g.FillRect(x, 40, 104, 8);
					g.SetColor(Graphics.GetColorOfRGB(250, 200, 40));
					g.FillRect(x, 40, GameUtil.RateConvert(tp.powerP_[0], 0, tp.GetPowerMax(), 0, 104, true), 8);
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					g.DrawString(tp.powerP_[0] + "/" + tp.GetPowerMax(), x + 104, 50, Graphics.RIGHT);
					g.SetColor(Graphics.GetColorOfRGB(200, 200, 220));
					g.FillRect(x + 40 + (i == 0 ? tp.actFrame_ : -tp.actFrame_), 110, 24, 40);
				}
			}
			// The introduction of the match: the entrant and the opponent.
			if ((state >= UserData.TMSTATE_INTRODUCT && state <= UserData.TMSTATE_GAME_LETS_START)
				|| (state >= UserData.TMSTATE_INTRODUCT2_2 && state <= UserData.TMSTATE_GAME_LETS_START2)) {
				int[] pl = (int[])udat_.playerList_[0].ElementAt(0);
				int enemy = tmData.ntmGuestData_[udat_.GetTmEnemyIndex(tmData)];
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				g.DrawString(apdat_.guestData_[pl[UserData.PL_DATA]].name_ + " VS " + apdat_.guestData_[enemy].name_, 120, 80, Graphics.HCENTER);
			}
			// The curtain: closed before it opens, it rises while opening and falls while closing.
			int curtainH = 0;
			if (state == UserData.TMSTATE_TM_START) {
				curtainH = TM_CURTAIN_FULL;
			} else if (state == UserData.TMSTATE_CURTAIN_OPEN1 || state == UserData.TMSTATE_CURTAIN_OPEN2 || state == UserData.TMSTATE_CURTAIN_OPEN3) {
				curtainH = GameUtil.RateConvert(cnt, 0, UserData.TMTIME_CURTAIN, TM_CURTAIN_FULL, 0, true);
			} else if (state == UserData.TMSTATE_CURTAIN_CLOSE1 || state == UserData.TMSTATE_CURTAIN_CLOSE2) {
				curtainH = GameUtil.RateConvert(cnt, 0, UserData.TMTIME_CURTAIN, 0, TM_CURTAIN_FULL, true);
			}
			if (curtainH > 0) {
				g.SetColor(Graphics.GetColorOfRGB(170, 20, 30));
				g.FillRect(0, UserData.TM_CURTAION_ADDH + UserData.TM_CURTAION_H - curtainH, 240, curtainH);
			}
		}

		/// <summary>How far the closed curtain reaches down: its height past its offset.</summary>
		private const int TM_CURTAIN_FULL = UserData.TM_CURTAION_H - UserData.TM_CURTAION_ADDH;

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
					g.DrawString(AppData.softLabels_[AppData.SOFT_LEFT], 160, y + 5, Graphics.HCENTER);
					g.DrawString(AppData.softLabels_[AppData.SOFT_RIGHT], 200, y + 5, Graphics.HCENTER);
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
			// Tabs of buildList_ (page_), five rows from scrollValue_, each the game's name, the
			// machines in stock and the price; the money held below.
			Vector list = buildList_[page_];
			apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, "建设 " + (page_ + 1) + "/" + buildList_.Length);
			apdat_.DrawBox(g, 17, 74, 219, 184);
			Draw_titleBarArrow(g, 220, DEF_WSIZE_H1);
			int py = 78;
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString("名称", 30, py);
			g.DrawString("库存", 150, py, 4);
			g.DrawString(BaseGameData.PARAM_NAME[3], 210, py, 4);
			if (list.Size() == 0) {
				g.DrawString("没有可以建设的游戏机", 120, 110, 2);
			}
			for (int i = scrollValue_; i < list.Size() && i - scrollValue_ < 5; i++) {
				GameData gameData = (GameData)list.ElementAt(i);
				int y = 97 + (i - scrollValue_) * 17;
				if (i == select_) {
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(23, y - 2, 191, 16);
				}
				surface.GameView.AddTouch(g, list.Size() <= 5 ? 10 : 11, 23, y - 2, 191, 16, 131072 | i);
				int price = gameData.GetBaseGameData().GetParam(3);
				g.SetColor(gameData.num_ > 0 || apdat_.ChPayMoney(price) ? SC_WINDOW_BLACK : SC_WINDOW_GRAY);
				g.DrawString(gameData.name_, 30, y);
				apdat_.DrawNumImage(g, 11, gameData.num_, 150, y + 1, 0, 4);
				apdat_.Draw_money(g, 210, y + 1, price, apdat_.ChPayMoney(price) ? 11 : 14, 4);
			}
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString("资金", 30, 188);
			apdat_.Draw_money(g, 210, 188, apdat_.save_.lngs[AppData.SAVEL_MONEY], 11, 4);
		}

		public void Draw_incomeWindow(Graphics g, int index, int anchor)
		{
			// Index 0 is this month's money by what it came from or went on (UserData.records_),
			// index 1 the sum of the year's months; the amounts are drawn by the anchor at x 210.
			int month = apdat_.save_.ints[AppData.SAVEI_MONTH] % udat_.records_.Length;
			int py = 86;
			g.SetColor(SC_WINDOW_BLUE);
			g.DrawString(index == 0 ? "本月收支" : "本年收支", 30, py);
			long sum = 0;
			for (int kind = 0; kind < UserData.RECORD_ID_END; kind++) {
				long value = 0;
				for (int m = 0; m < udat_.records_.Length; m++) {
					if (index == 1 || m == month) {
						value += udat_.records_[m][kind][0];
					}
				}
				sum += value;
				int y = py + 16 + kind * 15;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(UserData.RECORD_NAME[kind], 30, y);
				Draw_signedMoney(g, 210, y + 1, value, anchor);
			}
			int sy = py + 16 + UserData.RECORD_ID_END * 15 + 4;
			g.SetColor(SC_WINDOW_BLACK);
			g.FillRect(28, sy - 3, 184, 1);
			g.DrawString("合计", 30, sy);
			Draw_signedMoney(g, 210, sy + 1, sum, anchor);
		}

		/// <summary>
		/// The machine's income this year: the label at x1 and the money right-aligned at x2, a
		/// loss in colour 14 without its sign.
		/// </summary>
		public void Draw_yearIncome(Graphics g, int x1, int x2, int y, GameMachine gameMachine)
		{
			int income = gameMachine.GetRecordIncome(true);
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString("年利润", x1, y - 1);
			apdat_.Draw_money(g, x2, y, income >= 0 ? income : -income, income >= 0 ? 9 : 14, MyFormBase.WINDOW_TOP_RIGHT);
		}

		public void Draw_gameDevelInfoInBody(Graphics g, int type, int mode, GameData gameData)
		{
			if (type == TYPE_GENERATION_ALLINFO && page_ == 1) {
				// The second page of the store's popularity: the generation that likes the store
				// most (value1_) and its guests (ary2).
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("最有人气的年龄层", 120, 64, 2);
				g.DrawString2("<co=0064FF>" + apdat_.generationData_[value1_].name_ + "</co>", 120, 82, 2);
				for (int i = 0; i < ary2.Size() && i < 4; i++) {
					GuestData guestData = (GuestData)ary2.ElementAt(i);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(guestData.name_, 120, 106 + 18 * i, 2);
				}
				return;
			}
			// Mode 1 draws the popularity of each generation, mode 2 of each gender: the game's own
			// when gameData is given, else the whole store's (UserData.storePopularData_).
			int num = mode == 1 ? apdat_.generationData_.Length : GuestData.GENDER_STR2.Length;
			int top = 0;
			int[] values = new int[num];
			// Read once: each read of storePopularData_ counts the store anew.
			int[] storePopular = gameData == null ? UserData.storePopularData_ : null;
			for (int i = 0; i < num; i++) {
				if (gameData != null) {
					values[i] = mode == 1 ? gameData.GetGenerationPopular(i) : gameData.GetGenderPopular(i);
				}
				else {
					values[i] = storePopular[(mode == 1 ? UserData.STOREPOPULAR_GENE00 : UserData.STOREPOPULAR_GENDER00) + i];
				}
				top = Math.Max(top, values[i]);
			}
			int py = 92;
			for (int i = 0; i < num; i++) {
				int y = py + i * 15;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(mode == 1 ? apdat_.generationData_[i].name_ : GuestData.GENDER_STR2[i], 30, y);
				int barW = top > 0 ? 100 * values[i] / top : 0;
				g.SetColor(SC_WINDOW_BLUE);
				g.FillRect(80, y + 2, barW, 8);
				g.SetColor(SC_WINDOW_BLACK);
				apdat_.DrawNumImage(g, 9, values[i], 210, y, 0, 4);
			}
		}

		/// <summary>
		/// The effValue_ rows in the event's lower box, 18 px apart: the name (the machine's params
		/// on TYPE_TENANT_ITEM_ANIME), the shown value, and from EFFDATASTATE_2_ADD on the up,
		/// which jumps in by EFFADD_JAMP_DIS px.
		/// </summary>
		public void Draw_effValue(Graphics g, int type)
		{
			if (effValue_ == null) {
				return;
			}
			int state = effData_[EFFDATA_STATE];
			for (int i = 0; i < effValue_.Length; i++) {
				int y = 146 + 18 * i;
				g.SetColor(SC_WINDOW_BLACK);
				if (type == TYPE_TENANT_ITEM_ANIME) {
					Draw_icon(g, 30, y - 2, BaseGameData.PARAM_ICON_DATA[i][0], BaseGameData.PARAM_ICON_DATA[i][1]);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(BaseGameData.PARAM_NAME[i], 48, y);
				}
				apdat_.DrawNumImage(g, 11, effValue_[i][EFFVALUE_VALUE_DISP], 150, y + 1, 0, MyFormBase.WINDOW_TOP_RIGHT);
				if (state >= EFFDATASTATE_2_ADD) {
					int jump = state == EFFDATASTATE_2_ADD
						? GameUtil.RateConvert(effData_[EFFDATA_STATECNT], 0, EFFADD_JAMP_TIME, EFFADD_JAMP_DIS, 0, true) : 0;
					apdat_.Draw_plusValue(g, 210, y + 1 - jump, effValue_[i][EFFVALUE_ADD], 11, MyFormBase.WINDOW_TOP_RIGHT);
				}
			}
		}

		/// <summary>A special bonus row { kind, hearts } across the picture whose top is y.</summary>
		public void Draw_gameRoomSpBonus(Graphics g, int y, int[] bonusData)
		{
			Draw_blackBack(g, 30, y + 24, 180, 34);
			g.DrawStringBold(apdat_.grSpBonusName_[bonusData[0]], 120, y + 28, Graphics.GetColorOfRGB(0x99, 0x00, 0x00), 2);
			g.SetColor(SC_WINDOW_WHITE);
			g.DrawString("爱心+" + bonusData[1], 120, y + 44, 2);
		}

		public void DrawDevelRoadItem(Graphics g, int y)
		{
			// The road: the game's icon first, then the items put in, each where it has moved to.
			GameData gameData = udat_.GetGameDevelGameData();
			for (int i = 0; i < udat_.develRoadItemList.Size(); i++) {
				int[] road = (int[])udat_.develRoadItemList.ElementAt(i);
				if (road[DEVELROAD_ISDISP] != DEVELROAD_DISP_ON) {
					continue;
				}
				int x = road[DEVELROAD_PX] / 100;
				if (road[DEVELROAD_ITEMDATAID] < 0) {
					Draw_icon(g, x, y - 2, 6, gameData.GetBaseGameData().icon_);
				} else {
					apdat_.itemData_[road[DEVELROAD_ITEMDATAID]].Draw_icon(g, x, y - 2, 0);
				}
			}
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

		/// <summary>Image of each SPCHARA_ID_ character.</summary>
		private static readonly int[] SPCHARA_IMG = {
			AppData.RESCOM_IMG_EVENTCHARA_HISHO, AppData.RESCOM_IMG_EVENTCHARA_HISHO, AppData.RESCOM_IMG_EVENTCHARA_PRESIDENT,
			AppData.RESCOM_IMG_CHARA_PUMPKIN, AppData.RESCOM_IMG_EVENTCHARA_AWARD, AppData.RESCOM_IMG_EVENTCHARA_AWARD,
			AppData.RESCOM_IMG_CHARA_HISHOKO01, AppData.RESCOM_IMG_EVENTCHARA_PRESIDENT, AppData.RESCOM_IMG_EVENTCHARA_AWARD,
		};

		/// <summary>Draws special character spCharaId in its animation animeState (SPCHARA_SEB_*) at frame.</summary>
		public void Draw_spChara(Graphics g, int x, int y, int spCharaId, int animeState, int layer, int frame)
		{
			apdat_.DrawSeb(g, x, y, apdat_.resCom_.seb[AppData.RESCOM_SEB_EVENTCHARA_MOVE00 + animeState],
				apdat_.resCom_.img[SPCHARA_IMG[spCharaId]], frame < 0 ? 0 : frame / EVENTCHARA_ANIME_TIME);
		}

		/// <summary>The framed white back of a character's face icon.</summary>
		public void Draw_charaBackRect(Graphics g, int x, int y, int w, int h)
		{
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.FillRect(x, y, w, h);
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawRect(x, y, w - 1, h - 1);
		}

		/// <summary>
		/// The character's body and face images (resHuman_) drawn inside the w by h rectangle at x, y.
		/// </summary>
		public void Draw_charaClip(Graphics g, int x, int y, int faceImg, int bodyImg, int mode, int w, int h)
		{
			g.ClipRect(x, y, w, h, true);
			g.DrawImage(apdat_.resHuman_.img[bodyImg], x, y);
			g.DrawImage(apdat_.resHuman_.img[faceImg], x, y);
			g.PopClip();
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
			Draw_tmParamMeter(g, x, y, value, false, TMPARAM_METER_W);
		}

		/// <summary>Width of the strength meter, and the strength that fills it.</summary>
		public const int TMPARAM_METER_W = 40;
		public const int TMPARAM_METER_MAX = 1000;

		/// <summary>
		/// A tournament strength as a meter w wide at (x, y), full at TMPARAM_METER_MAX, with the
		/// number at its right end when isDispValue.
		/// </summary>
		public void Draw_tmParamMeter(Graphics g, int x, int y, int value, bool isDispValue, int w)
		{
			g.SetColor(Graphics.GetColorOfRGB(90, 90, 90));
			g.FillRect(x, y + 2, w, 6);
			g.SetColor(Graphics.GetColorOfRGB(240, 120, 40));
			g.FillRect(x, y + 2, GameUtil.RateConvert(value, 0, TMPARAM_METER_MAX, 0, w, true), 6);
			if (isDispValue) {
				g.SetColor(SC_WINDOW_BLACK);
				apdat_.DrawNumImage(g, 11, value, x + w, y, 0, Graphics.RIGHT);
			}
		}

		/// <summary>A selected, active button with the message in black.</summary>
		public void Draw_btmMsg_touch(Graphics g, string msg, int x, int y, int touchNo)
		{
			Draw_btmMsg_touch(g, msg, x, y, true, true, SC_WINDOW_BLACK, touchNo, null);
		}

		/// <summary>An inactive button is drawn grey.</summary>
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

		/// <summary>An amount of money by the anchor: a loss as its size in colour 14.</summary>
		private void Draw_signedMoney(Graphics g, int x, int y, long value, int anchor)
		{
			if (value >= 0) {
				apdat_.Draw_money(g, x, y, value, 9, anchor);
			}
			else {
				apdat_.Draw_minusMoney(g, x, y, -value, 14, anchor);
			}
		}
	}
}
