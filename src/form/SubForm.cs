/*
 * Declares the fields and constants of SubForm, a form class derived from MyFormBase, and holds no
 * methods. Instance fields start at zero, false or null until assigned, while the few static
 * fields are shared by every SubForm instance. Most of the constants come in numbered families.
 * One kind is a code set, such as TYPE_*, MENU_*, page, mode and animation-state numbers. The
 * other kind is a set of slot numbers ending in a *_MAX equal to the number of slots. Three fields
 * hold further SubForm references, so one form can refer to up to three others of its own type.
 */
namespace form
{
    using game;
    using kairo;
    using kairo.unity;
    using kairo.unity.m3d4.util3d;
    using kairo.unity.ui;

    public partial class SubForm : MyFormBase
    {
        private int err_line;
        private game.UserData udat_;
        public int type_;
        private int scrollValue_;
        private int old_scrollValue_;
        public bool untilActiveHide_;
        public int select_;
        public int oldSelect_;
        private int x_;
        private int y_;
        private int loopCounter_;
        public int frame_;
        public int frame2_;
        private string name_;
        private TextLayout textLay_;
        /// <summary>
        /// A jagged array, so each row is a separate array that may differ in length from the
        /// others; both the outer array and every row are null until assigned.
        /// </summary>
        private int[][] menus_;
        /// <summary>
        /// The TYPE_* codes rise by exactly one per declaration, from 0 at TYPE_TALK to 0x75 (117)
        /// at TYPE_REPORT, with no gap or repeat, giving 118 distinct codes. Hex and decimal
        /// literals are mixed, with decimal written at each multiple of ten, so 0x17 (23) follows
        /// TYPE_INFO_TOWN = 22 and is followed in turn by 0x18 (24). Two codes in this set never
        /// share a value.
        /// </summary>
        public const int TYPE_TALK = 0;
        public const int TYPE_DIALOG = 1;
        public const int TYPE_MAIN_MENU = 2;
        public const int TYPE_GAME_MENU = 3;
        public const int TYPE_ACT_MENU = 4;
        public const int TYPE_SETTING_MENU = 5;
        public const int TYPE_INFO_MENU = 6;
        public const int TYPE_SYSTEM_MENU = 7;
        public const int TYPE_EVENT = 8;
        public const int TYPE_CONFIG = 9;
        public const int TYPE_MANUAL = 10;
        public const int TYPE_SAVE = 11;
        public const int TYPE_NEWS = 12;
        public const int TYPE_WAIT = 13;
        public const int TYPE_CLEARPOINT = 14;
        public const int TYPE_ENDING = 15;
        public const int TYPE_NO_MYMENU = 16;
        public const int TYPE_SAVE_MENU = 17;
        public const int TYPE_MATCH_MENU = 18;
        public const int TYPE_DIALOG_SYSTEM = 19;
        public const int TYPE_BUILD = 20;
        public const int TYPE_DESTRUCT_DEVELGAME = 21;
        public const int TYPE_INFO_TOWN = 22;
        /// <summary>
        /// 0x17 through 0x1d are 23 through 29, continuing directly from TYPE_INFO_TOWN = 22 and
        /// leading into TYPE_INFO_SPCORNER_TOP = 30.
        /// </summary>
        public const int TYPE_INFO_GUESTLIST = 0x17;
        public const int TYPE_INFO_GAMELIST = 0x18;
        public const int TYPE_INFO_INCOME = 0x19;
        public const int TYPE_INFO_ITEM = 0x1a;
        public const int TYPE_INFO_GAMEMACHINE_NEW = 0x1b;
        public const int TYPE_INFO_GAMEMACHINE_SETUP = 0x1c;
        public const int TYPE_INFO_GAMEMACHINE_SETUP_BUNCH = 0x1d;
        public const int TYPE_INFO_SPCORNER_TOP = 30;
        public const int TYPE_INFO_SPCORNER_DICTIONARY = 0x1f;
        public const int TYPE_INFO_SPCORNER_CONFIRM = 0x20;
        public const int TYPE_INFO_SPCORNER_DISCOVER = 0x21;
        public const int TYPE_TM_P3_CHARASELECT = 0x22;
        public const int TYPE_TM_P3ENEMYINFO = 0x23;
        public const int TYPE_TM_TOP = 0x24;
        public const int TYPE_TM_P2 = 0x25;
        public const int TYPE_TM = 0x26;
        public const int TYPE_TM_BATTLESCORE = 0x27;
        public const int TYPE_TM_RESULT = 40;
        public const int TYPE_TM_BONUS_LIST = 0x29;
        public const int TYPE_TM_BONUS_ACHIVE = 0x2a;
        public const int TYPE_VACATION_P2_CAP = 0x2b;
        public const int TYPE_VACATION_P2_CAP_SELE_GAME = 0x2c;
        public const int TYPE_VACATION_P2_CAP_SELE_G = 0x2d;
        public const int TYPE_VACATION_P2_CAP_SELE_GADD = 0x2e;
        public const int TYPE_VACATION_P2_CAP_FINISH = 0x2f;
        public const int TYPE_VACATION_P2_CAP_FINISH_BONUS = 0x30;
        public const int TYPE_DEVEL_NV_TOP = 0x31;
        public const int TYPE_DEVEL_NV_SELE_DEVELOPER = 50;
        public const int TYPE_DEVEL_NV_SELE_GAME = 0x33;
        public const int TYPE_DEVEL_NV_SELE_ITEM = 0x34;
        public const int TYPE_DEVEL_NV_ANIME = 0x35;
        public const int TYPE_DEVEL_NV_ANIME_ITEM = 0x36;
        public const int TYPE_DEVEL_NV_ANIME_STUDY = 0x37;
        public const int TYPE_DEVEL_NV_NEWGAME = 0x38;
        public const int TYPE_DEVEL_NV_DEVELSTART = 0x39;
        public const int TYPE_DEVEL_NV_PARAMUP = 0x3a;
        public const int TYPE_DEVEL_NV_PARAMUP2 = 0x3b;
        public const int TYPE_DEVEL_NV_LOCATIONTEST = 60;
        public const int TYPE_DEVEL_NV_COMPLETE = 0x3d;
        public const int TYPE_APLAN_TOP_NEWVER = 0x3e;
        public const int TYPE_APLAN_TOP_NEWVER_P2 = 0x3f;
        public const int TYPE_APLAN_TOP_FINISH = 0x40;
        public const int TYPE_VACATION_TOP = 0x41;
        public const int TYPE_ASSO_CHALLENGE_TOP = 0x42;
        public const int TYPE_ASSO_CHALLENGE = 0x43;
        public const int TYPE_ASSO_CHALLENGE_P2 = 0x44;
        public const int TYPE_ASSO_CHALLENGE_SELE_G = 0x45;
        public const int TYPE_ASSO_CHALLENGE_ANIME_NEWVER = 70;
        public const int TYPE_ASSO_CHALLENGE_BONUS = 0x47;
        public const int TYPE_AS_RANKUP_TOWN = 0x48;
        public const int TYPE_AS_RANKUP_TOWN_AUTO = 0x49;
        public const int TYPE_AS_RANKUP_TOWN_ANIME = 0x4a;
        public const int TYPE_GAMEROOM2_TOP = 0x4b;
        public const int TYPE_GAMEROOM2_SELE_GAME = 0x4c;
        public const int TYPE_GAMEROOM2_SELE_GUEST = 0x4d;
        public const int TYPE_GAMEROOM2_SELE_GUESTADD = 0x4e;
        public const int TYPE_GAMEROOM2_FINISH = 0x4f;
        public const int TYPE_GAMEROOM2_FINISH_BONUS = 80;
        public const int TYPE_MANYAPPEAHUMAN = 0x51;
        public const int TYPE_GETGUEST_CAP_FINISH = 0x52;
        public const int TYPE_GETGUEST_POPULAR_BUILD = 0x53;
        public const int TYPE_CHARA_INFO = 0x54;
        public const int TYPE_CHARA_INFO_ITEMSELECT = 0x55;
        public const int TYPE_CHARA_INFO_ITEMSELECT_UFO = 0x56;
        public const int TYPE_CHARA_INFO_FAVORGAME_LIST = 0x57;
        public const int TYPE_CHARA_INFO_GOODFRIEND_LIST = 0x58;
        public const int TYPE_CLERK_MANAGE = 0x59;
        public const int TYPE_CLERK_INFO = 90;
        public const int TYPE_CLERK_INFO_RECRUIT = 0x5b;
        public const int TYPE_CLERK_INFO2 = 0x5c;
        public const int TYPE_TENANT_INFO_NEWVER = 0x5d;
        public const int TYPE_TENANT_INFO_ITEMSELECT = 0x5e;
        public const int TYPE_TENANT_INFO_ITEMSELECT_UFO = 0x5f;
        public const int TYPE_TENANT_ITEM_ANIME = 0x60;
        public const int TYPE_TENANT_SETUP_CHANGE = 0x61;
        public const int TYPE_SHOPPING_TOP = 0x62;
        public const int TYPE_SHOPPING_ITEMSELECT = 0x63;
        public const int TYPE_SHOPPING_ITEMSELECT2 = 100;
        public const int TYPE_NEWGAME = 0x65;
        public const int TYPE_GET_OBJ = 0x66;
        public const int TYPE_GET_OBJ_FROM_CHARA = 0x67;
        public const int TYPE_GET_OBJ_FROM_AWARD = 0x68;
        public const int TYPE_GET_OBJ_FROM_AWARD_MANY = 0x69;
        public const int TYPE_GET_OBJ_FROM_TMAWARD = 0x6a;
        public const int TYPE_GET_OBJ_FROM_HSC = 0x6b;
        public const int TYPE_GET_OBJ_TOGATHER = 0x6c;
        public const int TYPE_GET_OBJ_KUMAX = 0x6d;
        public const int TYPE_GET_OBJ_WIN = 110;
        public const int TYPE_BEFRIEND_ACTIVITY = 0x6f;
        public const int TYPE_BEFRIEND5 = 0x70;
        public const int TYPE_BEFRIEND10 = 0x71;
        public const int TYPE_GENERATION_BONUSUP = 0x72;
        public const int TYPE_GENERATION_ALLINFO = 0x73;
        public const int TYPE_CHANGE_MAINFORM = 0x74;
        public const int TYPE_REPORT = 0x75;
        private int nextIndex_;
        /// <summary>
        /// The private MENU_* codes run contiguously from 0 at MENU_BUILD to 0x30 (48) at
        /// MENU_DEBUG_MATCH_LOSE, giving 49 distinct values that are visible only inside SubForm.
        /// For example, MENU_GAME_GAMEDAY is 0x10 (16) and MENU_SAVE is 0x27 (39).
        /// </summary>
        private const int MENU_BUILD = 0;
        private const int MENU_TM = 1;
        private const int MENU_GAME = 2;
        private const int MENU_ACT = 3;
        private const int MENU_GUEST = 4;
        private const int MENU_DEVELOP = 5;
        private const int MENU_MAKER = 6;
        private const int MENU_ACTIVITY = 7;
        private const int MENU_ACCOCIATION = 8;
        private const int MENU_INFO = 9;
        private const int MENU_SYSTEM = 10;
        private const int MENU_TM_RANKING = 11;
        private const int MENU_GAME_GAMEMACHINE = 12;
        private const int MENU_GAME_GAMEMACHINE_SETUP = 13;
        private const int MENU_GAME_DEVELOP = 14;
        private const int MENU_GAME_INVENSION = 15;
        private const int MENU_GAME_GAMEDAY = 0x10;
        private const int MENU_GAME_ROOM = 0x11;
        private const int MENU_GUEST_CLASSUP = 0x12;
        private const int MENU_GUEST_EQUIP = 0x13;
        private const int MENU_GUEST_CHALLENGE = 20;
        private const int MENU_ACT_RIVAL = 0x15;
        private const int MENU_ACT_ACTIVITYPLAN = 0x16;
        private const int MENU_ACT_SHOP = 0x17;
        private const int MENU_ACT_ASSOCIATION = 0x18;
        private const int MENU_ACT_CLERK = 0x19;
        private const int MENU_ACT_DEVELOP = 0x1a;
        private const int MENU_ACT_TOURNAMENT = 0x1b;
        private const int MENU_ACT_EVENT = 0x1c;
        private const int MENU_ACT_CANGE_SETTING = 0x1d;
        private const int MENU_SHOP = 30;
        private const int MENU_TOURNAMENT = 0x1f;
        private const int MENU_INFO_TOWN = 0x20;
        private const int MENU_INFO_GAMELIST = 0x21;
        private const int MENU_INFO_INCOME = 0x22;
        private const int MENU_INFO_ITEMLIST = 0x23;
        private const int MENU_INFO_CLERKLIST = 0x24;
        private const int MENU_INFO_GUESTLIST = 0x25;
        private const int MENU_INFO_SPCORNER = 0x26;
        private const int MENU_SAVE = 0x27;
        private const int MENU_CONFIG = 40;
        private const int MENU_TUTORIAL = 0x29;
        private const int MENU_RANKING = 0x2a;
        private const int MENU_EXIT = 0x2b;
        private const int MENU_CONTINUE = 0x2c;
        private const int MENU_NEWGAME = 0x2d;
        private const int MENU_DELETE = 0x2e;
        private const int MENU_DEBUG_MATCH_WIN = 0x2f;
        private const int MENU_DEBUG_MATCH_LOSE = 0x30;
        private string[] selectButtons_;
        public int value1_;
        public int value2_;
        public int value3_;
        public int value4_;
        /// <summary>
        /// Two button labels held in one string and separated by a tab character, so splitting on
        /// the tab yields exactly two entries.
        /// </summary>
        public const string BUTTONSTR_HAI_IIE = "はい\tいいえ";
        public const int CHARAINFO_CHASE_NG = 0;
        public const int CHARAINFO_CHASE_OK = 1;
        public const int PAGEVIEW_NONE = 0;
        public const int PAGEVIEW_GUEST_APPEAR = 1;
        public const int PAGEVIEW_GUEST_FINDDATA = 2;
        /// <summary>
        /// The three event kinds take 0, 1 and 2, and EVENT_END = 3 is one past the last of them.
        /// </summary>
        public const int EVENT_HAPPY = 0;
        public const int EVENT_UNHAPPY = 1;
        public const int EVENT_SPECIAL = 2;
        public const int EVENT_END = 3;
        private string text_;
        public string[] textAry_;
        private int textIdx_;
        public int eventPage_;
        public int eventId_;
        /// <summary>
        /// Private constant of 6, visible only within SubForm.
        /// </summary>
        private const int NEWS_LINES = 6;
        private int pagesNum_;
        public int page_;
        public int old_page_;
        public int page2_;
        public int mode_;
        public int modeCnt_;
        public int humanCharaType_;
        public int humanCharaIndex_;
        /// <summary>
        /// dialog_, dialog2_ and subForm_ are typed as SubForm itself. Each is null until assigned,
        /// and each can hold a separate form with its own full set of the instance fields below.
        /// </summary>
        private SubForm dialog_;
        private SubForm dialog2_;
        private SubForm subForm_;
        public DelayEvent delayEvent_;
        private string talkArg_;
        public const int DIALOGID_CLERKRECRUIT_EMPLOY = 0;
        public const int DIALOGID_CLERKRECRUIT_STOP = 1;
        /// <summary>
        /// Four talk kinds numbered 0 to 3, separate from the SPCHARA_* and EVENTCHARA_* numberings
        /// further down.
        /// </summary>
        public const int TALK_TYPE_SPCHARA = 0;
        public const int TALK_TYPE_CHARA = 1;
        public const int TALK_TYPE_MAKER = 2;
        public const int TALK_TYPE_TM = 3;
        /// <summary>
        /// These public references to game and data objects are all null until assigned, and code
        /// outside the class can also read or replace them.
        /// </summary>
        public Human chara_;
        public data.GuestData guestData_;
        public game.GameMachine gameMachine_;
        public data.BaseGameData baseGameData_;
        public data.GameData gameData_;
        public data.ActivityData activityData_;
        public data.HscData hscData_;
        public data.ItemData itemData_;
        public data.TMData tmData_;
        public data.TMBonusData tmBonusData_;
        public data.SpCornerData spCornerData_;
        public int getObjType_;
        public int getObjValue_;
        public int getObjValue2_;
        public int getObjFromDataId_;
        public int presentEva_;
        public string presentMsg_;
        public bool firstMedalList;
        public bool changeName;
        /// <summary>
        /// Jagged two-level int array; null until assigned, as is each row.
        /// </summary>
        public int[][] hscValue_;
        public int charaInfoChase_;
        public int pageView_;
        private int[] eventIds_;
        private string[] eventTexts_;
        private int jingle_;
        private int saveState_;
        public int arg1_;
        public int arg2_;
        public int wait_;
        /// <summary>
        /// Width and height pairs written partly in hex: W1 by H1 is 220 by 168 (0xa8), W3 by H3 is
        /// 228 by 204 (0xe4, 0xcc), W6 by H6 is 228 by 176, W7 by H7 is 220 by 186 (0xba), and W8
        /// by H8 is 232 by 189 (0xe8, 0xbd). Numbers 4 and 5 are not defined.
        /// </summary>
        public const int DEF_WSIZE_W1 = 220;
        public const int DEF_WSIZE_H1 = 0xa8;
        public const int DEF_WSIZE_W2 = 110;
        public const int DEF_WSIZE_H2 = 80;
        public const int DEF_WSIZE_W3 = 0xe4;
        public const int DEF_WSIZE_H3 = 0xcc;
        public const int DEF_WSIZE_W6 = 0xe4;
        public const int DEF_WSIZE_H6 = 0xb0;
        public const int DEF_WSIZE_W7 = 220;
        public const int DEF_WSIZE_H7 = 0xba;
        public const int DEF_WSIZE_W8 = 0xe8;
        public const int DEF_WSIZE_H8 = 0xbd;
        private int inputFig_;
        private const int BCATEGORY_END = 3;
        /// <summary>
        /// Slot numbers 0 through 5, with BUYMETER_MAX = 6 equal to their count, so an int array
        /// meant to hold every slot needs at least 6 elements.
        /// </summary>
        public const int BUYMETER = 0;
        public const int BUYMETER_LV = 1;
        public const int BUYMETER_ADD = 2;
        public const int BUYMETER_ADD_STOCK = 3;
        public const int BUYMETER_PHASE = 4;
        public const int BUYMETER_PHASECNT = 5;
        public const int BUYMETER_MAX = 6;
        /// <summary>
        /// Purchase phase codes 0 through 4, a set separate from the BUYMETER slot numbers above
        /// even though the values overlap.
        /// </summary>
        public const int BUYPHASE_0_NORMAL = 0;
        public const int BUYPHASE_0_WAIT = 1;
        public const int BUYPHASE_1_UPEF_WAIT = 2;
        public const int BUYPHASE_2_CNTANIME = 3;
        public const int BUYPHASE_3_END_WAIT = 4;
        public const int BUYSPEED = 50;
        /// <summary>
        /// An array of java.util.Vector references; the array itself and each element stay null
        /// until assigned separately.
        /// </summary>
        public java.util.Vector[] buildList_;
        public int[] buy_;
        public java.util.Vector ary1;
        public java.util.Vector ary2;
        public java.util.Vector ary3;
        public java.util.Vector[] arys;
        /// <summary>
        /// Three-level jagged int array; each level is allocated on its own and is null until then.
        /// </summary>
        public int[][][] highScoreAry_;
        public int[] workI_;
        public int[][] workI2_;
        public int twoFaceChara1_;
        public int twoFaceChara2_;
        public int questCommentIndex_;
        public bool isConfirm_;
        public bool isRecycle_;
        public int hscPlayNum_;
        /// <summary>
        /// These are static and not const, so every SubForm instance reads the same two values and
        /// any assignment changes them for all instances. They start at 100 and 200, the same as
        /// the const DUNGEONGATHER_ANIME_TIME_MIN and _MAX below, which cannot change.
        /// </summary>
        public static int DUNGEONGATHER_ANIME_TIME = 100;
        public static int DUNGEONGATHER_ANIME_END = 200;
        /// <summary>
        /// Static counters shared by all SubForm instances; both start at 0 and are not reset when
        /// a new instance is created.
        /// </summary>
        public static int dungen_nameCnt;
        public static int dungen_listCnt;
        public const string HISHOKO_NAME = "世田谷ヒカリ";
        public const string PUMPKIN_NAME = "ﾊﾟﾝﾌﾟｷﾝ商会";
        public const string KUMAX_NAME = "クマックス";
        public const string AWARD_NAME = "日本ｹﾞｰｾﾝ協議会";
        /// <summary>
        /// Thirteen item-get kinds numbered 0 through 12, with ITEMGETTYPE_MAX = 13 equal to their
        /// count.
        /// </summary>
        public const int ITEMGETTYPE_MONEY = 0;
        public const int ITEMGETTYPE_GUEST = 1;
        public const int ITEMGETTYPE_CLERK = 2;
        public const int ITEMGETTYPE_GAMEMACHINE = 3;
        public const int ITEMGETTYPE_ITEM = 4;
        public const int ITEMGETTYPE_GAMEDEVELKIT = 5;
        public const int ITEMGETTYPE_GAMEMACHINEMOVE = 6;
        public const int ITEMGETTYPE_POPULAR = 7;
        public const int ITEMGETTYPE_HEART = 8;
        public const int ITEMGETTYPE_DEVEL = 9;
        public const int ITEMGETTYPE_ACTIVITY = 10;
        public const int ITEMGETTYPE_UNIFORM = 11;
        public const int ITEMGETTYPE_SPCORNER = 12;
        public const int ITEMGETTYPE_MAX = 13;
        /// <summary>
        /// Fixed at 100 and 200, the same values the mutable static DUNGEONGATHER_ANIME_TIME and
        /// _END start with.
        /// </summary>
        public const int DUNGEONGATHER_ANIME_TIME_MIN = 100;
        public const int DUNGEONGATHER_ANIME_TIME_MAX = 200;
        public const int DUNGEON_NAMETIME = 10;
        public const int EVENTMSG_ANIME_TIME = 40;
        public const int EVENT_GAMEPARTY_BARTIME = 80;
        public const int EVENT_GAMEROOM_BARTIME = 130;
        /// <summary>
        /// PAGE_HSC_* and PAGE_GR_* use the same values 0 to 2 for matching names, and PAGE_GR_*
        /// adds a fourth page, 3.
        /// </summary>
        public const int PAGE_HSC_PLAY = 0;
        public const int PAGE_HSC_RET = 1;
        public const int PAGE_HSC_POPULAR = 2;
        public const int PAGE_GR_PLAY = 0;
        public const int PAGE_GR_RET = 1;
        public const int PAGE_GR_POPULAR = 2;
        public const int PAGE_GR_UPGUESTPARAM = 3;
        /// <summary>
        /// The values 0 to 2 also appear in PAGE_DEVEL_P1_TOP to _P3 and in PAGE_DEVELFINISH_*, so
        /// a bare page number does not tell which family it came from.
        /// </summary>
        public const int PAGE_DEVEL_METER = 0;
        public const int PAGE_DEVEL_LVUP = 1;
        public const int PAGE_DEVEL_PARAMUP = 2;
        /// <summary>
        /// Befriend pages run 0 through 6. BEFRIEND_EFF_WAIT is also 6 but belongs to no page set.
        /// </summary>
        public const int PAGE_BEFRIEND_START = 0;
        public const int PAGE_BEFRIEND_BEFRIEND = 1;
        public const int PAGE_BEFRIEND_GETHEART = 2;
        public const int PAGE_BEFRIEND_BONUS_GAP = 3;
        public const int PAGE_BEFRIEND_BONUS_GENDER = 4;
        public const int PAGE_BEFRIEND_BONUS_CLERK = 5;
        public const int PAGE_BEFRIEND_END = 6;
        public const int BEFRIEND_EFF_WAIT = 6;
        public const int PAGE_TENANTITEM_ITEM = 0;
        public const int PAGE_TENANTITEM_PUP = 1;
        /// <summary>
        /// Pages 0 to 3 are counted by PAGE_GUEST_PMAX = 4. PAGE_GUEST_P1_TOP1 is -1, so a page
        /// number confined to 0 to 3 never equals it.
        /// </summary>
        public const int PAGE_GUEST_P1_TOP1 = -1;
        public const int PAGE_GUEST_P2_TOP2 = 0;
        public const int PAGE_GUEST_P25_TOP3 = 1;
        public const int PAGE_GUEST_P3_FAVOR = 2;
        public const int PAGE_GUEST_P4_GOODFRIEND = 3;
        public const int PAGE_GUEST_PMAX = 4;
        public const int PAGE_CLERK_P1_TOP = 0;
        public const int PAGE_CLERK_P2_GOODFRIEND = 1;
        public const int PAGE_CLERK_PMAX = 2;
        /// <summary>
        /// Same values 0 and 1 as PAGE_DEVEL_METER and PAGE_DEVEL_LVUP, under a different name
        /// family.
        /// </summary>
        public const int PAGE_DEVEL_DEVEL = 0;
        public const int PAGE_DEVEL_FINISH = 1;
        /// <summary>
        /// Pages 0 to 2 are counted by PAGEMAX = 3. P2_INFO and P4_GENDER are both -1 and P5_DITEM
        /// is 0x63 (99), so none of them falls in 0 to 2, and P2 and P4 cannot be told apart by
        /// value.
        /// </summary>
        public const int PAGE_GAMEMACHINEINFO_P1_TOP = 0;
        public const int PAGE_GAMEMACHINEINFO_P3_GENE = 1;
        public const int PAGE_GAMEMACHINEINFO_P6_SPCOR = 2;
        public const int PAGE_GAMEMACHINEINFO_PAGEMAX = 3;
        public const int PAGE_GAMEMACHINEINFO_P2_INFO = -1;
        public const int PAGE_GAMEMACHINEINFO_P4_GENDER = -1;
        public const int PAGE_GAMEMACHINEINFO_P5_DITEM = 0x63;
        /// <summary>
        /// Pages 0 to 2 are counted by PAGE_DEVEL_PMAX = 3. PAGE_DEVEL_P4_INFO_ITEM is -1, outside
        /// that range.
        /// </summary>
        public const int PAGE_DEVEL_P1_TOP = 0;
        public const int PAGE_DEVEL_P2_INFO_PARAM = 1;
        public const int PAGE_DEVEL_P3_INFO_POPULAR = 2;
        public const int PAGE_DEVEL_PMAX = 3;
        public const int PAGE_DEVEL_P4_INFO_ITEM = -1;
        /// <summary>
        /// DEVEL_INDEX_SELECT_MAX = 3 equals DEVEL_INDEX_03_DEVELOPMONTH. This leaves indices 0 to
        /// 2 below it and puts 3 and 4 at or above it.
        /// </summary>
        public const int DEVEL_INDEX_00_GAME = 0;
        public const int DEVEL_INDEX_01_DEVELOPER = 1;
        public const int DEVEL_INDEX_02_ITEM = 2;
        public const int DEVEL_INDEX_03_DEVELOPMONTH = 3;
        public const int DEVEL_INDEX_04_ITEMSUM = 4;
        public const int DEVEL_INDEX_SELECT_MAX = 3;
        /// <summary>
        /// Same layout as the PAGE_DEVEL_P* set: pages 0 to 2, PMAX 3, and P4 set to 0x63 (99),
        /// outside the counted range.
        /// </summary>
        public const int PAGE_DEVELFINISH_P1_TOP = 0;
        public const int PAGE_DEVELFINISH_P2_INFO_PARAM = 1;
        public const int PAGE_DEVELFINISH_P3_INFO_POPULAR = 2;
        public const int PAGE_DEVELFINISH_PMAX = 3;
        public const int PAGE_DEVELFINISH_P4_INFO_ITEM = 0x63;
        /// <summary>
        /// Five pages numbered 0 to 4, with PAGE_GINFO_PMAX = 5 equal to their count. P11_ALL2
        /// takes 1 even though its name sorts after P1.
        /// </summary>
        public const int PAGE_GINFO_P1_ALL = 0;
        public const int PAGE_GINFO_P11_ALL2 = 1;
        public const int PAGE_GINFO_P2_VI00 = 2;
        public const int PAGE_GINFO_P3_ME00 = 3;
        public const int PAGE_GINFO_P4_UFO00 = 4;
        public const int PAGE_GINFO_PMAX = 5;
        public const int PAGE_GAMEROOM_P00_METER = 0;
        public const int PAGE_GAMEROOM_P01_SPBONUS = 1;
        public const int PAGE_GAMEROOM_P02_ACTIVITY = 2;
        public const int PAGE_GAMEROOM_P03_TEXT = 3;
        /// <summary>
        /// Animation steps 0 through 10. The last one, named 99, has the value 10, one after the 09
        /// step, so it sorts last by value as well.
        /// </summary>
        public const int ANIME_TM_BATTLE_RESULT_00_WAIT = 0;
        public const int ANIME_TM_BATTLE_RESULT_01_ADD1 = 1;
        public const int ANIME_TM_BATTLE_RESULT_02_ADD2 = 2;
        public const int ANIME_TM_BATTLE_RESULT_03_ADD3 = 3;
        public const int ANIME_TM_BATTLE_RESULT_04_WAIT = 4;
        public const int ANIME_TM_BATTLE_RESULT_05_EXP = 5;
        public const int ANIME_TM_BATTLE_RESULT_06_WAIT = 6;
        public const int ANIME_TM_BATTLE_RESULT_07_EXPANIME = 7;
        public const int ANIME_TM_BATTLE_RESULT_08_WAIT = 8;
        public const int ANIME_TM_BATTLE_RESULT_09_KIRAN = 9;
        public const int ANIME_TM_BATTLE_RESULT_99_WAIT = 10;
        /// <summary>
        /// Twelve slot numbers, 0 to 11, with TMBATTLERESULT_I_MAX = 12 equal to their count.
        /// </summary>
        public const int TMBATTLERESULT_I_ADD1 = 0;
        public const int TMBATTLERESULT_I_ADD2 = 1;
        public const int TMBATTLERESULT_I_ADD3 = 2;
        public const int TMBATTLERESULT_I_DISP1 = 3;
        public const int TMBATTLERESULT_I_DISP2 = 4;
        public const int TMBATTLERESULT_I_DISP3 = 5;
        public const int TMBATTLERESULT_I_COMBONUM = 6;
        public const int TMBATTLERESULT_I_SCORE = 7;
        public const int TMBATTLERESULT_I_GETEXP = 8;
        public const int TMBATTLERESULT_I_GETHEART = 9;
        public const int TMBATTLERESULT_I_B_EXP = 10;
        public const int TMBATTLERESULT_I_B_ADDEXP = 11;
        public const int TMBATTLERESULT_I_MAX = 12;
        /// <summary>
        /// Both loss results are below 2 and both wins are 2 or 3, so a result value of 2 or more
        /// is a win in this numbering.
        /// </summary>
        public const int TMBATTLERESULT_RESULT_LOSE1 = 0;
        public const int TMBATTLERESULT_RESULT_LOSE2 = 1;
        public const int TMBATTLERESULT_RESULT_WIN1 = 2;
        public const int TMBATTLERESULT_RESULT_WIN2 = 3;
        public const int MAKERAREA_MODE_SELECT = 0;
        public const int MAKERAREA_MODE_MOVE_PAGE = 1;
        public const int MAKERAREA_MODE_MOVE_SELECT = 2;
        /// <summary>
        /// MAKERAREA_ONE_W is 180 and MAKERAREA_BACK_W is 80. The private MAKER_TEMP_W below is
        /// 0x39 (57).
        /// </summary>
        public const int MAKERAREA_ONE_W = 180;
        public const int MAKERAREA_BACK_W = 80;
        private const int MAKER_TEMP_MA1 = 5;
        private const int MAKER_TEMP_MA2 = 2;
        private const int MAKER_TEMP_W = 0x39;
        public float makerArea_cameraPx;
        public int makerArea_userPx;
        public int makerArea_userPxOld;
        /// <summary>
        /// A negative constant, -30.
        /// </summary>
        public const int MAKERAREA_USER_AX = -30;
        /// <summary>
        /// Static and shared by all instances. It is null until assigned, and a jagged array whose
        /// rows are allocated separately.
        /// </summary>
        public static int[][] MAKERAREA_POS_OFF;
        /// <summary>
        /// 999, far above any TYPE_* or MENU_* code above.
        /// </summary>
        public const int INFO_GAMEMACHINE_TOPINDEX = 999;
        /// <summary>
        /// INFOGM_INCOME and _POPULAR are 0 and 1, while DIFFICULT is 0x63 (99) and SIGNTIME is
        /// 0x10 (16), so the set is not contiguous.
        /// </summary>
        public const int INFOGM_INCOME = 0;
        public const int INFOGM_POPULAR = 1;
        public const int INFOGM_DIFFICULT = 0x63;
        public const int INFOGM_SIGNTIME = 0x10;
        /// <summary>
        /// Three slot numbers, 0 to 2, counted by HIGHSCORE_MAX = 3. A row holding all of them
        /// needs at least 3 ints.
        /// </summary>
        public const int HIGHSCORE_DATATYPE = 0;
        public const int HIGHSCORE_DATAINDEX = 1;
        public const int HIGHSCORE_SCORE = 2;
        public const int HIGHSCORE_MAX = 3;
        public const int HIGHSCORE_DATATYPE_GUEST = 0;
        public const int HIGHSCORE_DATATYPE_NPC = 1;
        /// <summary>
        /// Private constants in hex: the origin is 77 by 24 (0x4d, 0x18), the size is 163 by 163
        /// (0xa3), and the centre point is 164 by 130 (0xa4). The origin plus the width gives 77 +
        /// 163 = 240, the same as WORLDMAP_IMGW.
        /// </summary>
        private const int WORLDMAP_OX = 0x4d;
        private const int WORLDMAP_OY = 0x18;
        private const int WORLDMAP_W = 0xa3;
        private const int WORLDMAP_H = 0xa3;
        private const int WORLDMAP_IMGW = 240;
        private const int WORLDMAP_IMGH = 240;
        private const int WORLDMAP_CENTER_PX = 0xa4;
        private const int WORLDMAP_CENTER_PY = 130;
        public Vector3D wm_cameraPos_;
        public Vector3D wm_cursorPos_;
        public Vector3D wm_cursorGoalPos_;
        public int udArrowCnt;
        /// <summary>
        /// Held as a long, so it can take values beyond the int limit of 2147483647.
        /// </summary>
        public long touchInvalidTime_;
        /// <summary>
        /// 0xba, which is 186.
        /// </summary>
        public const int GSET_W = 0xba;
        /// <summary>
        /// Six slot numbers, 0 to 5, counted by CAPARY_MAX = 6.
        /// </summary>
        public const int CAPARY_JAMPSTART_CNT = 0;
        public const int CAPARY_VAEVENT_DATA = 1;
        public const int CAPARY_VAEVENT_VALUE = 2;
        public const int CAPARY_VAEVENT_VALUE2 = 3;
        public const int CAPARY_VAEVENT_FIRE_UP = 4;
        public const int CAPARY_VAEVENT_IS_FIRE = 5;
        public const int CAPARY_MAX = 6;
        public const int CAP_JAMP_DIS = 10;
        /// <summary>
        /// Two slot numbers, 0 and 1, counted by HSCARY_MAX = 2.
        /// </summary>
        public const int HSCARY_EFFSTART_CNT = 0;
        public const int HSCARY_SCORE = 1;
        public const int HSCARY_MAX = 2;
        /// <summary>
        /// 0x7b, which is 123.
        /// </summary>
        public const int HSCPOS_Y = 0x7b;
        public const int HSCEFF_DIS = 10;
        public const int HSCEFF_TIME = 10;
        /// <summary>
        /// Nine slot numbers, 0 to 8, counted by HSC_MAX = 9. HSC_GETSCORENUM = 5 sits outside this
        /// slot set.
        /// </summary>
        public const int HSC_DISP = 0;
        public const int HSC_DISPGOAL = 1;
        public const int HSC_GOAL = 2;
        public const int HSC_FUKIDASHI_START = 3;
        public const int HSC_FUKIDASHI_END_DATA = 4;
        public const int HSC_FUKIDASHI_END_INDEX = 5;
        public const int HSC_CONDITION = 6;
        public const int HSC_FACEICON = 7;
        public const int HSC_IS_FIRE = 8;
        public const int HSC_MAX = 9;
        public const int HSC_GETSCORENUM = 5;
        /// <summary>
        /// Two slot numbers, 0 and 1. GRARY_EFF_MAX = 2 is their count.
        /// </summary>
        public const int GRARY_EFFSTART_CNT = 0;
        public const int GRARY_EFF_VALUE = 1;
        public const int GRARY_EFF_MAX = 2;
        /// <summary>
        /// Private constants of 5 and -3; the second is negative.
        /// </summary>
        private const int HSCGATHER_ONETIME = 5;
        private const int HSCGATHER_ONEWAIT = -3;
        public const int BUILDROTATE_ARROWTIME = 6;
        public const int BUILDROTATE_ARROWTIME_UPDOWN = 6;
        /// <summary>
        /// TRCX is 0x89 (137) and TRCY is 130. TRH1 and TRH2 are two different heights, 13 and 5.
        /// </summary>
        public const int TR_DIS = 100;
        public const int TR_MOVETIME = 20;
        public const int TRCX = 0x89;
        public const int TRCY = 130;
        public const int TRW = 14;
        public const int TRH1 = 13;
        public const int TRH2 = 5;
        /// <summary>
        /// Five slot numbers, 0 to 4, counted by TRUIDX_MAX = 5.
        /// </summary>
        public const int TRUIDX_PX = 0;
        public const int TRUIDX_PY = 1;
        public const int TRUIDX_DATA = 2;
        public const int TRUIDX_CHARATYPE = 3;
        public const int TRUIDX_DIRECT = 4;
        public const int TRUIDX_MAX = 5;
        /// <summary>
        /// Both test flags are set to 1.
        /// </summary>
        public const int TEST_BUILDROTATE_MODE = 1;
        public const int TEST_BUILDLST_MODE = 1;
        public const int YOKOLINE_CENTERMA = 4;
        public const int YOKOLINE_CENTERMA2 = 4;
        public const int ADD_LIST_W = 40;
        public const int ADD_TSIZE = 30;
        /// <summary>
        /// A negative height offset of -10.
        /// </summary>
        public const int UPARROW_ADDH = -10;
        /// <summary>
        /// Steps 0 through 5 under the ANMEDEVELRESULT prefix, a set separate from
        /// ANIMEDEVEL_STATE* further down.
        /// </summary>
        public const int ANMEDEVELRESULT_00_WAIT = 0;
        public const int ANMEDEVELRESULT_01_FLASH = 1;
        public const int ANMEDEVELRESULT_02_ADDDISPWAIT = 2;
        public const int ANMEDEVELRESULT_03_WAIT = 3;
        public const int ANMEDEVELRESULT_04_SCROLL = 4;
        public const int ANMEDEVELRESULT_05_WAIT = 5;
        /// <summary>
        /// The four shop pages take 0 to 3. PAGE_SHOPITEM_P99_MAX is 4, their count, despite the 99
        /// in its name.
        /// </summary>
        public const int PAGE_SHOPITEM_P00_CRANE1 = 0;
        public const int PAGE_SHOPITEM_P01_CRANE2 = 1;
        public const int PAGE_SHOPITEM_P02_DEVEL1 = 2;
        public const int PAGE_SHOPITEM_P03_DEVEL2 = 3;
        public const int PAGE_SHOPITEM_P99_MAX = 4;
        /// <summary>
        /// Recycle animation steps 0 through 4.
        /// </summary>
        public const int ANIME_RECYCLE_P00_WAIT = 0;
        public const int ANIME_RECYCLE_P01_SATEFF = 1;
        public const int ANIME_RECYCLE_P02_WAIT = 2;
        public const int ANIME_RECYCLE_P03_SCROLL = 3;
        public const int ANIME_RECYCLE_P04_WAIT = 4;
        public const int C_WAIT = 15;
        /// <summary>
        /// The score fields are long, so they hold values past int's 2147483647. The mode, count
        /// and index fields are plain ints.
        /// </summary>
        public int clearPoint_mode;
        public int clearPoint_cnt;
        public int clearPoint_index;
        public long clearPoint_score;
        public long clearPoint_highScore;
        public long clearPoint_highScore_disp;
        /// <summary>
        /// Clear-point modes 0 through 7, in the order INIT, NAME, CPOINT, SCORE, HIGHSCORE, NEXT,
        /// RESULT, END.
        /// </summary>
        public const int CLEARPOINT_MODE_INIT = 0;
        public const int CLEARPOINT_MODE_NAME = 1;
        public const int CLEARPOINT_MODE_CPOINT = 2;
        public const int CLEARPOINT_MODE_SCORE = 3;
        public const int CLEARPOINT_MODE_HIGHSCORE = 4;
        public const int CLEARPOINT_MODE_NEXT = 5;
        public const int CLEARPOINT_MODE_RESULT = 6;
        public const int CLEARPOINT_MODE_END = 7;
        /// <summary>
        /// Private numbering of 0 to 2. It differs from the public SPCHARA_ID_* set, where
        /// PRESIDENT is 2 and PUMPKIN is 3, so a value from one set does not pick the same
        /// character in the other.
        /// </summary>
        private const int SPCHARA_HISHO = 0;
        private const int SPCHARA_PRESIDENT = 1;
        private const int SPCHARA_PUMPKIN = 2;
        /// <summary>
        /// Icon codes run contiguously from 0 at ICON_MENU to 0x2a (42) at ICON_QUESTION, giving 43
        /// values. For example, ICON_CHECK is 20 and ICON_DEVEL is 40.
        /// </summary>
        public const int ICON_MENU = 0;
        public const int ICON_ITEM = 1;
        public const int ICON_ITEM_BACK = 2;
        public const int ICON_ITEM_DATA = 3;
        public const int ICON_BACK = 4;
        public const int ICON_PRIZE = 5;
        public const int ICON_GENRE = 6;
        public const int ICON_GAMEROOT = 7;
        public const int ICON_GENERATION = 8;
        public const int ICON_GENDER = 9;
        public const int ICON_INSPIRE = 10;
        public const int ICON_NICO = 11;
        public const int ICON_TM_PLAYER_1P = 12;
        public const int ICON_TM_PLAYER_1P_FRAME = 13;
        public const int ICON_TM_PLAYER_2P = 14;
        public const int ICON_TM_PLAYER_2P_FRAME = 15;
        public const int ICON_TM_PLAYERYARARE_1P = 0x10;
        public const int ICON_TM_PLAYERYARARE_2P = 0x11;
        public const int ICON_STATUS = 0x12;
        public const int ICON_GUESTPARAM = 0x13;
        public const int ICON_CHECK = 20;
        public const int ICON_ACTIVITYSET = 0x15;
        public const int ICON_ACTIVITY_EVENT = 0x16;
        public const int ICON_RANK = 0x17;
        public const int ICON_CHARA = 0x18;
        public const int ICON_CHARA_LEFT = 0x19;
        public const int ICON_CHARA_QUESTION = 0x1a;
        public const int ICON_EVENTCHARA = 0x1b;
        public const int ICON_HEART = 0x1c;
        public const int ICON_SECRET = 0x1d;
        public const int ICON_ACTIVITY = 30;
        public const int ICON_MONEY = 0x1f;
        public const int ICON_TROPHY = 0x20;
        public const int ICON_TROPHY01 = 0x21;
        public const int ICON_SIGN_MINI = 0x22;
        public const int ICON_SIGN_MINI2 = 0x23;
        public const int ICON_SIGN_MINI3 = 0x24;
        public const int ICON_SIGN_MINI4 = 0x25;
        public const int ICON_BUILD_TAB02 = 0x26;
        public const int ICON_STOREPOPULAR = 0x27;
        public const int ICON_DEVEL = 40;
        public const int ICON_OKNG = 0x29;
        public const int ICON_QUESTION = 0x2a;
        /// <summary>
        /// Slot numbers 0 to 8, with one repeat: ICONIDX_STA_ATTRACT and ICONIDX_STA_CHARM are both
        /// 4, so the two names select the same slot.
        /// </summary>
        public const int ICONIDX_STA_HEART = 0;
        public const int ICONIDX_STA_FLAG = 1;
        public const int ICONIDX_STA_DEVEL = 2;
        public const int ICONIDX_STA_EXP = 3;
        public const int ICONIDX_STA_CHARM = 4;
        public const int ICONIDX_STA_DIFFICULT = 5;
        public const int ICONIDX_STA_QUALITY = 6;
        public const int ICONIDX_STA_ATTRACT = 4;
        public const int ICONIDX_STA_QUESTION = 7;
        public const int ICONIDX_STA_UPKEEP = 8;
        /// <summary>
        /// Nine public IDs, 0 through 8. EVENTCHARA_ID_* below numbers the characters yet again,
        /// for example with PRESIDENT at 0 there and at 2 here.
        /// </summary>
        public const int SPCHARA_ID_HISHO = 0;
        public const int SPCHARA_ID_HISHO2 = 1;
        public const int SPCHARA_ID_PRESIDENT = 2;
        public const int SPCHARA_ID_PUMPKIN = 3;
        public const int SPCHARA_ID_AWARD = 4;
        public const int SPCHARA_ID_MINI_AWARD = 5;
        public const int SPCHARA_ID_MINI_HISHO = 6;
        public const int SPCHARA_ID_MINI_PRESIDENT = 7;
        public const int SPCHARA_ID_TM_PRESENTER = 8;
        /// <summary>
        /// Pose codes 0 to 4. GLAD is 1 here but 4 in EVENTCHARA_SEB_*, so the two sets are not
        /// interchangeable.
        /// </summary>
        public const int SPCHARA_SEB_TATI = 0;
        public const int SPCHARA_SEB_GLAD = 1;
        public const int SPCHARA_SEB_SAD = 2;
        public const int SPCHARA_SEB_PASS = 3;
        public const int SPCHARA_SEB_LEFTMOVE = 4;
        /// <summary>
        /// Five IDs, 0 through 4, in an order different from both SPCHARA sets.
        /// </summary>
        public const int EVENTCHARA_ID_PRESIDENT = 0;
        public const int EVENTCHARA_ID_HISHO = 1;
        public const int EVENTCHARA_ID_AWARD = 2;
        public const int EVENTCHARA_ID_PUMPKIN = 3;
        public const int EVENTCHARA_ID_KUMAX = 4;
        public const int EVENTCHARA_SEB_MOVE = 0;
        public const int EVENTCHARA_SEB_OVATION = 1;
        public const int EVENTCHARA_SEB_PASS = 2;
        public const int EVENTCHARA_SEB_CHEER = 3;
        public const int EVENTCHARA_SEB_GLAD = 4;
        public const int EVENTCHARA_SEB_SAD = 5;
        public const string TBMODE_HELPMSG_WELCOME = "いらっしゃいませ";
        public const string TBMODE_HELPMSG_ALLWAYS = "まいどあり!";
        /// <summary>
        /// Static fields shared by every SubForm instance. They start at 0 and keep their values
        /// from one instance to the next.
        /// </summary>
        public static int shopMode_helpMsgCnt;
        public static int shopMode_helpMsg_itemId;
        public static int shopMode_helpMsg_price;
        public static int shopMode_helpMsg_num;
        /// <summary>
        /// Read with the EFFDATA_* numbers, it has two slots, 0 and 1, so it needs at least
        /// EFFDATA_MAX = 2 elements.
        /// </summary>
        public int[] effData_;
        public const int EFFDATA_STATE = 0;
        public const int EFFDATA_STATECNT = 1;
        public const int EFFDATA_MAX = 2;
        /// <summary>
        /// With the EFFVALUE_* numbers, each row has slots 0 to 5 and needs EFFVALUE_MAX = 6
        /// elements.
        /// </summary>
        public int[][] effValue_;
        public const int EFFVALUE_VALUE = 0;
        public const int EFFVALUE_VALUE_START = 1;
        public const int EFFVALUE_VALUE_GOAL = 2;
        public const int EFFVALUE_ADD = 3;
        public const int EFFVALUE_VALUE_DISP = 4;
        public const int EFFVALUE_EFFVALUE = 5;
        public const int EFFVALUE_MAX = 6;
        /// <summary>
        /// With the EFFMETER_* numbers, each row has slots 0 to 2 and needs EFFMETER_MAX = 3
        /// elements.
        /// </summary>
        public int[][] effMeter_;
        public const int EFFMETER_VALUE = 0;
        public const int EFFMETER_VALUESUM = 1;
        public const int EFFMETER_LV = 2;
        public const int EFFMETER_MAX = 3;
        /// <summary>
        /// Seven effect states, 0 through 6, ending at EFFDATASTATE_6_FINISH.
        /// </summary>
        public const int EFFDATASTATE_0_NONE = 0;
        public const int EFFDATASTATE_1_WAIT = 1;
        public const int EFFDATASTATE_2_ADD = 2;
        public const int EFFDATASTATE_3_WAIT = 3;
        public const int EFFDATASTATE_4_CNTANIME = 4;
        public const int EFFDATASTATE_5_WAIT = 5;
        public const int EFFDATASTATE_6_FINISH = 6;
        public const int EFFADD_WAIT = 8;
        public const int EFFADD_JAMP_TIME = 10;
        public const int EFFADD_JAMP_DIS = 6;
        /// <summary>
        /// EFFCNTANIME_TIME_MAX is 0x2d (45), so the span from MIN to MAX is 10 to 45.
        /// </summary>
        public const int EFFCNTANIME_TIME_MIN = 10;
        public const int EFFCNTANIME_TIME_MAX = 0x2d;
        public const int METERUPDATE_MODE_ACTIVITY = 0;
        public const int METERUPDATE_MODE_DEVEL = 1;
        /// <summary>
        /// Slot numbers 0 through 6 with no *_MAX constant; an array holding all of them needs at
        /// least 7 elements.
        /// </summary>
        public const int EFFVP_OX = 0;
        public const int EFFVP_OY = 1;
        public const int EFFVP_LINEH = 2;
        public const int EFFVP_OX_NOW = 3;
        public const int EFFVP_OX_ADD = 4;
        public const int EFFVP_METER_OX = 5;
        public const int EFFVP_METER_INDEX = 6;
        public int[] tempEffData_;
        /// <summary>
        /// Read with the ANIME_* numbers, it has slots 0 to 3 and needs ANIME_MAX = 4 elements.
        /// </summary>
        public int[] animeData_;
        public const int ANIME_STATE = 0;
        public const int ANIME_STATECNT = 1;
        public const int ANIME_VALUE1 = 2;
        public const int ANIME_VALUE1_DISP = 3;
        public const int ANIME_MAX = 4;
        /// <summary>
        /// 0x3e7 is 999, above every other ANIMESTATE_* value here (the largest is 10), so it
        /// cannot collide with any listed state.
        /// </summary>
        public const int ANIMESTATE_FINISH = 0x3e7;
        /// <summary>
        /// The ACTLVUP, ACTBEFRIEND, GAMESTREN and GAMEDEVEL state sets all start at 0 and reuse
        /// the same small numbers, so a state value only has meaning together with the set it came
        /// from.
        /// </summary>
        public const int ANIMESTATE_ACTLVUP_0_WAIT = 0;
        public const int ANIMESTATE_ACTLVUP_1_MOVE = 1;
        public const int ANIMESTATE_ACTLVUP_2_WAIT = 2;
        /// <summary>
        /// HSC animation states 0 through 8.
        /// </summary>
        public const int ANIMESTATE_HSC_0_WAIT = 0;
        public const int ANIMESTATE_HSC_1_START = 1;
        public const int ANIMESTATE_HSC_2_WAIT = 2;
        public const int ANIMESTATE_HSC_3_PLAY = 3;
        public const int ANIMESTATE_HSC_4_PLAYFINISH = 4;
        public const int ANIMESTATE_HSC_5_WAIT = 5;
        public const int ANIMESTATE_HSC_6_RET_NEWRECORD = 6;
        public const int ANIMESTATE_HSC_7_RET_FAIL = 7;
        public const int ANIMESTATE_HSC_8_STOREPOPULAR = 8;
        public const int HSC_PLAYTIME = 90;
        /// <summary>
        /// Each value is (round - 1) * 3 + step, taken from the two digits of the name. For
        /// example, HSC2_22_RET gives (2 - 1) * 3 + 2 = 5, and HSC2_33_WAIT gives 2 * 3 + 3 = 9.
        /// The final HSC2_40_WAIT follows at 10.
        /// </summary>
        public const int ANIMESTATE_HSC2_0_WAIT = 0;
        public const int ANIMESTATE_HSC2_11_PLAY = 1;
        public const int ANIMESTATE_HSC2_12_RET = 2;
        public const int ANIMESTATE_HSC2_13_WAIT = 3;
        public const int ANIMESTATE_HSC2_21_PLAY = 4;
        public const int ANIMESTATE_HSC2_22_RET = 5;
        public const int ANIMESTATE_HSC2_23_WAIT = 6;
        public const int ANIMESTATE_HSC2_31_PLAY = 7;
        public const int ANIMESTATE_HSC2_32_RET = 8;
        public const int ANIMESTATE_HSC2_33_WAIT = 9;
        public const int ANIMESTATE_HSC2_40_WAIT = 10;
        /// <summary>
        /// Private and static, so one list is shared by every SubForm instance; it is null until
        /// assigned.
        /// </summary>
        private static java.util.Vector gameRoomSpBonusList;
        /// <summary>
        /// Six bonus kinds, 0 to 5, counted by GAMEROOM_SPBONUS_MAX = 6.
        /// </summary>
        public const int GAMEROOM_SPBONUS_COMMON_GENERATION = 0;
        public const int GAMEROOM_SPBONUS_ALL_MAN = 1;
        public const int GAMEROOM_SPBONUS_ALL_WOMAN = 2;
        public const int GAMEROOM_SPBONUS_ALL_GENERATION = 3;
        public const int GAMEROOM_SPBONUS_ALL_CLERK = 4;
        public const int GAMEROOM_SPBONUS_2PAIR_3 = 5;
        public const int GAMEROOM_SPBONUS_MAX = 6;
        public const int ANIMESTATE_ACTBEFRIEND_0_WAIT = 0;
        public const int ANIMESTATE_ACTBEFRIEND_1_MOVE = 1;
        public const int ANIMESTATE_ACTBEFRIEND_2_WAIT = 2;
        public const int ANIMESTATE_ACTBEFRIEND_3_FUKI_YAA = 3;
        public const int ANIMESTATE_ACTBEFRIEND_4_WAIT = 4;
        public const int ANIMESTATE_ACTBEFRIEND_5_FUKI_HELLO = 5;
        public const int ANIMESTATE_ACTBEFRIEND_6_WAIT = 6;
        public const int ANIMESTATE_GAMESTREN_0_WAIT = 0;
        public const int ANIMESTATE_GAMESTREN_1_MOVE = 1;
        public const int ANIMESTATE_GAMESTREN_2_WAIT = 2;
        public const int ANIMESTATE_GAMEDEVEL_0_WAIT = 0;
        public const int ANIMESTATE_GAMEDEVEL_1_EFF = 1;
        /// <summary>
        /// Four position modes, 0 through 3.
        /// </summary>
        public const int HCPOSMODE_PLAY = 0;
        public const int HCPOSMODE_OLDER = 1;
        public const int HCPOSMODE_GAMEMACHINE = 2;
        public const int HCPOSMODE_ASSO = 3;
        /// <summary>
        /// HCPOS_OLDER_W is 0x10 (16), and the base point is 110 by 0x86 (134).
        /// </summary>
        private const int HCPOS_OLDER_W = 0x10;
        private const int BASES_PX = 110;
        private const int BASES_PY = 0x86;
        public const int SRU_CHARAID_PRESIDENT = 0;
        public const int SRU_CHARAID_ASSO = 1;
        public const int DRAW_WB_MODE_DEVELP2 = 0;
        public const int DRAW_WB_MODE_DEVELP_ANIME = 1;
        public const int METER_W_MODE_GAMEGENERATION = 0;
        public const int METER_W_MODE_GAMEGENDER = 1;
        public const int METER_W_MODE_GAMEGENERATION_ONE = 2;
        public const int METER_W_MODE_GAMEGENDER_ONE = 3;
        public const int FRIENDMODE_GAMEROOM = 0;
        public const int FRIENDMODE_HSC = 1;
        public const int FRIENDMODE_VACATION = 2;
        public const int FRIENDMODE_VACATION_2 = 3;
        public const int DEVELINFO_INBODY_PARAM = 0;
        public const int DEVELINFO_INBODY_GENERATION = 1;
        public const int DEVELINFO_INBODY_ITEMNUM = 2;
        /// <summary>
        /// POPID_GENE00 is 0 and POPID_GENDER00 is 6, which leaves 1 to 5 between them. This gives
        /// the same six-then-two layout as DEVELITEMIDX_04 to _11, whose values are these plus 4:
        /// for example, 6 + 4 = 10 for GENDER00.
        /// </summary>
        public const int POPID_GENE00 = 0;
        public const int POPID_GENDER00 = 6;
        public const int POPID_GENDER01 = 7;
        /// <summary>
        /// Both are 0x12, which is 18.
        /// </summary>
        private const int POPICONSCR_ONETIME = 0x12;
        private const int POPICONSCR_ONEDIS = 0x12;
        /// <summary>
        /// The four weights nominally add up to 1.0 (0.2 + 0.2 + 0.1 + 0.5). A weighted sum of four
        /// factors that each lie in 0 to 1 therefore also stays within 0 to 1.
        /// </summary>
        private const float w_guestGoodFriendNum = 0.2f;
        private const float w_guestFavorNum = 0.2f;
        private const float w_gameGenreP = 0.1f;
        private const float w_joinNum = 0.5f;
        private const int COLOR_MRW00 = 0;
        private const int COLOR_MRW01 = 1;
        /// <summary>
        /// Eight slot numbers, 0 to 7, counted by DEVELROAD_MAX = 8.
        /// </summary>
        public const int DEVELROAD_PX = 0;
        public const int DEVELROAD_STATE = 1;
        public const int DEVELROAD_STATECNT = 2;
        public const int DEVELROAD_ISDISP = 3;
        public const int DEVELROAD_ITEMDATAID = 4;
        public const int DEVELROAD_COMBIID = 5;
        public const int DEVELROAD_COMBICNT = 6;
        public const int DEVELROAD_COMBI_SET = 7;
        public const int DEVELROAD_MAX = 8;
        public const int DEVELROADSTATE_MOVE = 0;
        public const int DEVELROADSTATE_STOP = 1;
        /// <summary>
        /// In decimal, LEFT is 3000 and RIGHT is 20000. The span between them is 17000, which is
        /// 10.625 times DEVELROAD_ONEBLOCK_W (0x640, 1600).
        /// </summary>
        public const int DEVELROAD_PX_LEFT = 0xbb8;
        public const int DEVELROAD_PX_RIGHT = 0x4e20;
        public const int DEVELROAD_PY = 170;
        public const int DEVELROAD_DISPMAX = 10;
        /// <summary>
        /// The on and off markers are 1 and 0, so zero-initialised ints start out equal to
        /// DEVELROAD_DISP_OFF.
        /// </summary>
        public const int DEVELROAD_DISP_ON = 1;
        public const int DEVELROAD_DISP_OFF = 0;
        public const int DEVELROAD_ONEBLOCK_W = 0x640;
        /// <summary>
        /// A negative step of -1000.
        /// </summary>
        public const int DEVELROAD_MOVE_V = -1000;
        /// <summary>
        /// Item animation states 0 through 4.
        /// </summary>
        public const int ANIMESTATE_GAMEDEVELITEM_00_WAIT = 0;
        public const int ANIMESTATE_GAMEDEVELITEM_01_ITEMTHROW = 1;
        public const int ANIMESTATE_GAMEDEVELITEM_02_WAIT = 2;
        public const int ANIMESTATE_GAMEDEVELITEM_03_PARAMUP = 3;
        public const int ANIMESTATE_GAMEDEVELITEM_04_WAIT = 4;
        private const int ANIMEGAMEDEVEL_ITEMTHROW_THROWWAIT = 10;
        private const int ANIMEGAMEDEVEL_ITEMUP_WAIT = 10;
        /// <summary>
        /// Three slot numbers, 0 to 2, counted by ITEMUPIDX_MAX = 3.
        /// </summary>
        public const int ITEMUPIDX_00_TYPE = 0;
        public const int ITEMUPIDX_01_TYPEINDEX = 1;
        public const int ITEMUPIDX_02_VALUE = 2;
        public const int ITEMUPIDX_MAX = 3;
        /// <summary>
        /// Two slot numbers, 0 and 1, counted by DEVELITEMIDX0_MAX = 2.
        /// </summary>
        public const int DEVELITEMIDX0_ADD = 0;
        public const int DEVELITEMIDX0_NOW = 1;
        public const int DEVELITEMIDX0_MAX = 2;
        /// <summary>
        /// Fifteen slot numbers, 0 to 14, counted by DEVELITEMIDX_99_MAX = 15 despite the 99 in its
        /// name. Slots 4 to 9 are six generation entries and 10 and 11 are two gender entries.
        /// </summary>
        public const int DEVELITEMIDX_00_INCOME = 0;
        public const int DEVELITEMIDX_01_QUALITY = 1;
        public const int DEVELITEMIDX_02_DIFFICULT = 2;
        public const int DEVELITEMIDX_03_CHARM = 3;
        public const int DEVELITEMIDX_04_GENERATION00 = 4;
        public const int DEVELITEMIDX_05_GENERATION01 = 5;
        public const int DEVELITEMIDX_06_GENERATION02 = 6;
        public const int DEVELITEMIDX_07_GENERATION03 = 7;
        public const int DEVELITEMIDX_08_GENERATION04 = 8;
        public const int DEVELITEMIDX_09_GENERATION05 = 9;
        public const int DEVELITEMIDX_10_GENDER00 = 10;
        public const int DEVELITEMIDX_11_GENDER01 = 11;
        public const int DEVELITEMIDX_12_COMBI = 12;
        public const int DEVELITEMIDX_13_DATA_TYPE = 13;
        public const int DEVELITEMIDX_14_DATA_ID = 14;
        public const int DEVELITEMIDX_99_MAX = 15;
        /// <summary>
        /// Two data kinds: game data is 0 and item data is 1.
        /// </summary>
        public const int DEVELITEM_DATATYPE_GAMEDATA = 0;
        public const int DEVELITEM_DATATYPE_ITEMDATA = 1;
        /// <summary>
        /// The four GAME_* combos are 10 plus the matching DEVELITEMIDX_00 to _03 slot, in the same
        /// INCOME, QUALITY, DIFFICULT, CHARM order. For example, CHARM is 10 + 3 = 13. NORMAL and
        /// BAD sit at 0 and 1, and QUESTION stands apart at 20.
        /// </summary>
        public const int DEVELITEM_COMBI_NORMAL = 0;
        public const int DEVELITEM_COMBI_BAD = 1;
        public const int DEVELITEM_COMBI_GAME_INCOME = 10;
        public const int DEVELITEM_COMBI_GAME_QUALITY = 11;
        public const int DEVELITEM_COMBI_GAME_DIFFICULT = 12;
        public const int DEVELITEM_COMBI_GAME_CHARM = 13;
        public const int DEVELITEM_COMBI_QUESTION = 20;
        /// <summary>
        /// Read with the DEVEL_* numbers, it has slots 0 to 12 and needs DEVEL_MAX = 13 elements.
        /// </summary>
        public int[] devel_;
        public int[] ary_sumItem_param;
        public int[] ary_sumItem_pop;
        public int[] ary_sumItem_param_addNum;
        public int[] ary_sumItem_pop_addNum;
        public const int DEVEL_STATE = 0;
        public const int DEVEL_STATECNT = 1;
        public const int DEVEL_MODE = 2;
        public const int DEVEL_MODECNT = 3;
        public const int DEVEL_MODETIME = 4;
        public const int DEVEL_MODE2 = 5;
        public const int DEVEL_MODE2CNT = 6;
        public const int DEVEL_MODE2TIME = 7;
        public const int DEVEL_EFFWAIT = 8;
        public const int DEVEL_FUKIDASHI_ID = 9;
        public const int DEVEL_FUKIDASHI_CNT = 10;
        public const int DEVEL_INCOME_ADDNUM = 11;
        public const int DEVEL_INCOME_ADDNUM_GUARANTEE = 12;
        public const int DEVEL_MAX = 13;
        public const int DEVELEFF_WAITTIME = 3;
        /// <summary>
        /// Five states, 0 through 4, separate from the ANMEDEVELRESULT_* steps above.
        /// </summary>
        public const int ANIMEDEVEL_STATE00_WAIT = 0;
        public const int ANIMEDEVEL_STATE01_METER = 1;
        public const int ANIMEDEVEL_STATE02_WAIT = 2;
        public const int ANIMEDEVEL_STATE03_MSG = 3;
        public const int ANIMEDEVEL_STATE04_WAIT = 4;
        /// <summary>
        /// Six modes, 0 to 5, counted by DEVELMODE_MAX = 6. The four GAMEPARAM modes are the
        /// DEVELITEMIDX_00 to _03 slot numbers plus 1.
        /// </summary>
        public const int DEVELMODE_NORMAL = 0;
        public const int DEVELMODE_GAMEPARAM00_INCOME = 1;
        public const int DEVELMODE_GAMEPARAM01_QUALITY = 2;
        public const int DEVELMODE_GAMEPARAM02_DIFFICULT = 3;
        public const int DEVELMODE_GAMEPARAM03_CHARM = 4;
        public const int DEVELMODE_QUESTION = 5;
        public const int DEVELMODE_MAX = 6;
        /// <summary>
        /// Three speeds, 0 to 2, counted by DEVELMODE2_MAX = 3.
        /// </summary>
        public const int DEVELMODE2_SLOW = 0;
        public const int DEVELMODE2_NORMAL = 1;
        public const int DEVELMODE2_FAST = 2;
        public const int DEVELMODE2_MAX = 3;
        /// <summary>
        /// The ids 0 to 2 equal the DEVELMODE2_* values with the same names, and ids 3 to 7 are the
        /// DEVELMODE_* value plus 2. For example, DEVELMODE_GAMEPARAM00_INCOME = 1 maps to 1 + 2 =
        /// 3, and DEVELMODE_QUESTION = 5 maps to 7.
        /// </summary>
        public const int DEVEL_FUKIDASHIID_MODE2_SLOW = 0;
        public const int DEVEL_FUKIDASHIID_MODE2_NORMAL = 1;
        public const int DEVEL_FUKIDASHIID_MODE2_FAST = 2;
        public const int DEVEL_FUKIDASHIID_MODE1_INCOME = 3;
        public const int DEVEL_FUKIDASHIID_MODE1_QUALITY = 4;
        public const int DEVEL_FUKIDASHIID_MODE1_DIFFICULT = 5;
        public const int DEVEL_FUKIDASHIID_MODE1_CHARM = 6;
        public const int DEVEL_FUKIDASHIID_MODE1_QUESTION = 7;
        /// <summary>
        /// Seven states, 0 through 6, ending with the select state.
        /// </summary>
        public const int ANIMELOCATIONTEST_STATE00_WAIT = 0;
        public const int ANIMELOCATIONTEST_STATE01_MSG = 1;
        public const int ANIMELOCATIONTEST_STATE02_WAIT = 2;
        public const int ANIMELOCATIONTEST_STATE03_WAIT = 3;
        public const int ANIMELOCATIONTEST_STATE04_EFF_JUMP = 4;
        public const int ANIMELOCATIONTEST_STATE05_WAIT = 5;
        public const int ANIMELOCATIONTEST_STATE06_SELECT = 6;
        /// <summary>
        /// Read with the LOCATIONTEST_* numbers, it has slots 0 to 3 and needs LOCATIONTEST_MAX = 4
        /// elements.
        /// </summary>
        public int[] locationTest_;
        public const int LOCATIONTEST_STATE = 0;
        public const int LOCATIONTEST_STATECNT = 1;
        public const int LOCATIONTEST_MSG_INDEX = 2;
        public const int LOCATIONTEST_MSG_CNT = 3;
        public const int LOCATIONTEST_MAX = 4;
        /// <summary>
        /// Jagged two-level int array; null until assigned, as is each row.
        /// </summary>
        public int[][] generationGuestAry;
    }
}
