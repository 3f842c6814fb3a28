/*
 * Defines AppData's application-wide integer constants and the instance state that forms and game
 * code share through it. The constants fall into separate numbering spaces: form, CGI request and
 * record-store ids; image ids and sprite-entry ids for each resource pack; sound ids; soft-key
 * labels; slot indices into the system save and the per-game save; event, effect and speech-bubble
 * ids; and slot offsets into small int records for game objects, nodes and effect data. Most
 * groups count up from 0, and where a group ends in an *_END or *_MAX entry, that entry equals the
 * number of entries before it. No field has an initializer, so each starts at its default (null, 0
 * or false) until code assigns it.
 */
namespace main {
    using form;
    using game;
    using data;
    using kairo.unity.ui;
    using kairo.unity.util;
    public partial class AppData {
        /// <summary>
        /// All public constants are const, so their values are copied into any compiled code that
        /// uses them, and that code must be rebuilt before a changed value takes effect.
        /// APPLI_VERSION is a value, not an index. SYSSAVEI_VER, SAVEI_SAVEVER and
        /// SAVEI_SAVEDATA_VERSION further down are slot indices (0, 0 and 15) where a version may
        /// be stored, and must not be compared with this number.
        /// </summary>
        public const int APPLI_VERSION = 101;
        /// <summary>
        /// This is a value, while SYSSAVEI_REGIST_WAIT (5) is the index of a slot in the system
        /// save. Swapping the two would read or write slot 30, which lies past SYSSAVEI_END (16).
        /// </summary>
        public const int REGIST_WAIT = 30;
        public const int PID = 88;
        /// <summary>
        /// The four CGI request ids run contiguously from 0 to 3. They share no numbering with the
        /// FORMID or RS ids, so a request id of 1 and FORMID_TITLE (1) are unrelated.
        /// </summary>
        public const int CGI_REGIST = 0;
        public const int CGI_RANKING = 1;
        public const int CGI_REGIST_SCORE = 2;
        public const int CGI_GET_SCORE = 3;
        /// <summary>
        /// Ten form ids run contiguously from 0 to 9. Only three fields below hold forms (frmBoot_,
        /// frmTitle_, frmGame_), so a FORMID value is an identifier and not an index into a list of
        /// held forms. FORMID_GAME is 9 while frmGame_ is the third form field.
        /// </summary>
        public const int FORMID_BOOT = 0;
        public const int FORMID_TITLE = 1;
        public const int FORMID_SOCCER = 2;
        public const int FORMID_RANK = 3;
        public const int FORMID_SUB = 4;
        public const int FORMID_DEBUG = 5;
        public const int FORMID_TEST = 6;
        public const int FORMID_RACE = 7;
        public const int FORMID_PRINT = 8;
        public const int FORMID_GAME = 9;
        /// <summary>
        /// The RS_* values choose one of two stores. An RSSYS_* index is then a record inside the
        /// system store and an RSRES_* index a record inside the resource store. Both lists start
        /// at 0, so RSSYS_SAVE1 and RSRES_COM are both 1, and an index has meaning only together
        /// with its store.
        /// </summary>
        public const int RS_SYSTEM = 0;
        public const int RS_RESOURCE = 1;
        /// <summary>
        /// The five system-store records are one system record (0), two manual save slots (1, 2)
        /// and two auto slots (3, 4). The per-slot SYSSAVEI_*_DATE and SYSSAVES_*_NAME / _MONEY
        /// indices below follow the same SAVE1, SAVE2, AUTO1, AUTO2 naming.
        /// </summary>
        public const int RSSYS_SYSSAVE = 0;
        public const int RSSYS_SAVE1 = 1;
        public const int RSSYS_SAVE2 = 2;
        public const int RSSYS_AUTO1 = 3;
        public const int RSSYS_AUTO2 = 4;
        /// <summary>
        /// Resource-store record ids run contiguously from 0 (RSRES_TEST) to 14 (RSRES_CLERK).
        /// </summary>
        public const int RSRES_TEST = 0;
        public const int RSRES_COM = 1;
        public const int RSRES_MAPCHIP = 2;
        public const int RSRES_EFFECT = 3;
        public const int RSRES_MAP = 4;
        public const int RSRES_EVENT = 5;
        public const int RSRES_XLS = 6;
        public const int RSRES_TITLE = 7;
        public const int RSRES_SOUND = 8;
        public const int RSRES_KAIRO = 9;
        public const int RSRES_TOURNAMENT = 10;
        public const int RSRES_GAMEANIME = 11;
        public const int RSRES_HUMAN = 12;
        public const int RSRES_HUMANWOMAN = 13;
        public const int RSRES_CLERK = 14;
        /// <summary>
        /// RSRES_END is 15, the count of RSRES ids 0 to 14, so it is one past the last valid record
        /// and not itself a record.
        /// </summary>
        public const int RSRES_END = 15;
        /// <summary>
        /// Of the RSSYS records, size constants are declared here for only two: the system record
        /// and save slot 1. The other three slots have none in this class.
        /// </summary>
        public const int RSSYS_SIZE_SYSSAME = 8192;
        public const int RSSYS_SIZE_SAVE1 = 51200;
        /// <summary>
        /// These sprite-entry ids go up in steps of four from 0 to 20, so ids 1–3, 5–7 and so on
        /// have no name here. The last three are one apart (20, 21, 22). An offset of up to 3 added
        /// to WALK, SIT, TATI, CHEER or GLAD stays below the next named id, but such an offset must
        /// not be added to SAD01 or later.
        /// </summary>
        public const int RESHUMAN3_SEB_WALK = 0;
        public const int RESHUMAN3_SEB_SIT = 4;
        public const int RESHUMAN3_SEB_TATI = 8;
        public const int RESHUMAN3_SEB_CHEER = 12;
        public const int RESHUMAN3_SEB_GLAD = 16;
        public const int RESHUMAN3_SEB_SAD01 = 20;
        public const int RESHUMAN3_SEB_SAD02 = 21;
        public const int RESHUMAN3_SEB_HAND = 22;
        /// <summary>
        /// Clerk sprite-entry ids are 0 and 1, then steps of four (1, 5, 9, 13, 17), then a jump of
        /// 15 from FACE00 (17) to FACE01 (32). Ids 18–31 have no name, so FACE00 + n names no entry
        /// here for any n from 1 to 14.
        /// </summary>
        public const int RESCLERK_SEB_CLERK_SHADOW = 0;
        public const int RESCLERK_SEB_CLERK_MOVE = 1;
        public const int RESCLERK_SEB_CLERK_WORK = 5;
        public const int RESCLERK_SEB_CLERK_CHEER = 9;
        public const int RESCLERK_SEB_CLERK_SIT = 13;
        public const int RESCLERK_SEB_CLERK_FACE00 = 17;
        public const int RESCLERK_SEB_CLERK_FACE01 = 32;
        /// <summary>
        /// Common-pack image ids start at 1 and run to 390 with gaps: 7 is followed by 9, 9 by 13,
        /// and 13 by 15. Code must not loop over them as a range or assume id + 1 is the next named
        /// image. An IMG id and the SEB id of the same name are different numbers.
        /// </summary>
        public const int RESCOM_IMG_MAIN_PLAYERCURSOR01 = 1;
        public const int RESCOM_IMG_MAIN_PLAYERCURSOR02 = 2;
        public const int RESCOM_IMG_WND_OBJ02 = 3;
        public const int RESCOM_IMG_WND_OBJ03 = 4;
        public const int RESCOM_IMG_WND_OBJ04 = 5;
        public const int RESCOM_IMG_WND_OBJ05 = 6;
        public const int RESCOM_IMG_FUKIDASHI_BACK = 7;
        public const int RESCOM_IMG_TREASUREICON00 = 9;
        public const int RESCOM_IMG_ICON_STAR00 = 13;
        public const int RESCOM_IMG_CURSOR_RECT00 = 15;
        public const int RESCOM_IMG_CURSOR_RECT01 = 16;
        public const int RESCOM_IMG_DESTRUCT = 17;
        public const int RESCOM_IMG_BAR_MIDDLEWINDOW = 19;
        public const int RESCOM_IMG_ICON_BACK00 = 24;
        public const int RESCOM_IMG_MENU = 25;
        public const int RESCOM_IMG_TOP_BAR = 26;
        public const int RESCOM_IMG_ARROW00 = 27;
        public const int RESCOM_IMG_WND_BAR = 29;
        public const int RESCOM_IMG_WND_LV = 38;
        public const int RESCOM_IMG_WND_EXP = 50;
        public const int RESCOM_IMG_EFF_OPEN01 = 69;
        public const int RESCOM_IMG_FINGER_R = 70;
        public const int RESCOM_IMG_FINGER_D = 71;
        public const int RESCOM_IMG_ARROW01 = 72;
        public const int RESCOM_IMG_ARROW02 = 74;
        public const int RESCOM_IMG_RANK_GRADE = 75;
        public const int RESCOM_IMG_HISHO_TALK = 77;
        public const int RESCOM_IMG_BTMBAR01 = 78;
        public const int RESCOM_IMG_BTMBAR02 = 79;
        public const int RESCOM_IMG_CURSOR = 80;
        public const int RESCOM_IMG_MENURT01 = 85;
        public const int RESCOM_IMG_ICON_SEASON = 95;
        public const int RESCOM_IMG_EF_LVUP = 96;
        /// <summary>
        /// The number images are 103, 104, 105 and 109 for suffixes 05, 06, 08 and 12. Only 06 →
        /// 104 is one more than 05; 08 is 105, not 106. The suffix therefore cannot be used to
        /// compute the id.
        /// </summary>
        public const int RESCOM_IMG_NUMBER05 = 103;
        public const int RESCOM_IMG_NUMBER06 = 104;
        public const int RESCOM_IMG_NUMBER08 = 105;
        public const int RESCOM_IMG_NUMBER12 = 109;
        public const int RESCOM_IMG_SMILE00 = 115;
        public const int RESCOM_IMG_MOVETENANT = 119;
        /// <summary>
        /// This entry carries a RESCOM2 prefix but takes its value, 125, from the same sequence as
        /// the RESCOM_IMG ids around it (119 before, 126 after). It sits in the same id space.
        /// </summary>
        public const int RESCOM2_IMG_WND_NEWSLOGO = 125;
        public const int RESCOM_IMG_CHARA_HISHOKO01 = 126;
        public const int RESCOM_IMG_WND_MAX = 129;
        public const int RESCOM_IMG_RANKUP_STAR = 132;
        public const int RESCOM_IMG_CURSOR_NO = 142;
        public const int RESCOM_IMG_WNDPOINT = 143;
        public const int RESCOM_IMG_EFF_COIN = 144;
        public const int RESCOM_IMG_WND_NEW = 147;
        public const int RESCOM_IMG_WND_GET = 148;
        public const int RESCOM_IMG_FUKIDASHI = 149;
        public const int RESCOM_IMG_CURSOR_NO2 = 150;
        public const int RESCOM_IMG_ARROW03 = 153;
        public const int RESCOM_IMG_WND_MENUICON = 168;
        public const int RESCOM_IMG_CHARA_PUMPKIN = 173;
        public const int RESCOM_IMG_CHARA_KUMAX = 174;
        public const int RESCOM_IMG_EVENTCHARA_PRESIDENT = 180;
        public const int RESCOM_IMG_EVENTCHARA_HISHO = 181;
        public const int RESCOM_IMG_EVENTCHARA_AWARD = 182;
        public const int RESCOM_IMG_SAVELOAD = 200;
        public const int RESCOM_IMG_WND_T_STONEGAGE2 = 201;
        public const int RESCOM_IMG_WND_GSET_DIFFICULT = 202;
        public const int RESCOM_IMG_HEART = 204;
        public const int RESCOM_IMG_RT_BACK = 205;
        public const int RESCOM_IMG_RT_BAR = 206;
        public const int RESCOM_IMG_RT_STR00 = 207;
        public const int RESCOM_IMG_RT_STR01 = 208;
        public const int RESCOM_IMG_RB_STR00 = 209;
        public const int RESCOM_IMG_RB_STR01 = 210;
        public const int RESCOM_IMG_ICON_ACTIVITY = 211;
        public const int RESCOM_IMG_UFO_PRIZE = 212;
        public const int RESCOM_IMG_MEDAL = 213;
        public const int RESCOM_IMG_MEDAL_STR = 214;
        public const int RESCOM_IMG_COUNTRYPOINTBAR = 215;
        public const int RESCOM_IMG_MEDALBACK = 216;
        public const int RESCOM_IMG_HEART01 = 217;
        public const int RESCOM_IMG_PUMPWIN01 = 219;
        public const int RESCOM_IMG_BTMBAR00 = 221;
        public const int RESCOM_IMG_BTMBAR03 = 222;
        public const int RESCOM_IMG_GOODFRIEND00 = 223;
        public const int RESCOM_IMG_GOODFRIEND01 = 224;
        public const int RESCOM_IMG_HAVEOBJ_MEDAL00 = 225;
        public const int RESCOM_IMG_HAVEOBJ_PRIZE00 = 226;
        public const int RESCOM_IMG_HEARTBAR = 227;
        public const int RESCOM_IMG_ICON_GOODPOLICY = 228;
        public const int RESCOM_IMG_CURTAIN00 = 229;
        public const int RESCOM_IMG_ICON_GENRE = 230;
        public const int RESCOM_IMG_ICON_MONEY = 231;
        /// <summary>
        /// The three BUILD_ANIME images are consecutive (234–236), but the sprite table has a
        /// single RESCOM_SEB_BUILD_ANIME entry (57). The 10/11 images (300, 301) do have their own
        /// sprite entries (81, 82).
        /// </summary>
        public const int RESCOM_IMG_BUILD_ANIME00 = 234;
        public const int RESCOM_IMG_BUILD_ANIME01 = 235;
        public const int RESCOM_IMG_BUILD_ANIME02 = 236;
        public const int RESCOM_IMG_BTMBARSTR00 = 237;
        public const int RESCOM_IMG_BTMBARSTR01 = 238;
        public const int RESCOM_IMG_BTMBARSTR02 = 239;
        public const int RESCOM_IMG_BTMBARSTR03 = 240;
        public const int RESCOM_IMG_ICON_GAMEROOT = 241;
        public const int RESCOM_IMG_GAMEPROCESS_METER = 243;
        public const int RESCOM_IMG_ICON_GENERATION = 245;
        public const int RESCOM_IMG_ICON_NICO = 246;
        public const int RESCOM_IMG_ICON_STATUS = 247;
        public const int RESCOM_IMG_WND_GSET_BACK = 248;
        public const int RESCOM_IMG_WND_GSET_BAR00 = 249;
        public const int RESCOM_IMG_WND_GSET_BAR01 = 250;
        public const int RESCOM_IMG_WND_GSET_BAR02 = 251;
        public const int RESCOM_IMG_WND_GSET_MACHINE = 252;
        public const int RESCOM_IMG_WND_GSET_MACHINE2 = 253;
        public const int RESCOM_IMG_WND_GSET_MACHINE3 = 254;
        public const int RESCOM_IMG_WND_GSET_STAR = 255;
        public const int RESCOM_IMG_WND_GSET_STR = 256;
        public const int RESCOM_IMG_WND_GSET_STR2 = 257;
        public const int RESCOM_IMG_WND_GDAY_BAR = 260;
        public const int RESCOM_IMG_WND_GDAY_BAR2 = 261;
        public const int RESCOM_IMG_WND_GDAY_BG = 262;
        public const int RESCOM_IMG_WND_GDAY_OBJ = 263;
        public const int RESCOM_IMG_WND_GDAY_OBJ3 = 265;
        /// <summary>
        /// These three ids are two apart (267, 269, 271), and 268, 270 and 272 have no name here.
        /// The odd numbers continue the pattern of skipped ids in this list.
        /// </summary>
        public const int RESCOM_IMG_GP_GAMECLEAR = 267;
        public const int RESCOM_IMG_GP_EVENTMARK = 269;
        public const int RESCOM_IMG_GP_GETHEART = 271;
        public const int RESCOM_IMG_WND_GDAY_OBJ4 = 273;
        public const int RESCOM_IMG_WND_GDAY_OBJ5 = 274;
        public const int RESCOM_IMG_WND_CAP_METER = 278;
        public const int RESCOM_IMG_CURSOR_RECT02 = 279;
        public const int RESCOM_IMG_AUTODOOR = 280;
        public const int RESCOM_IMG_ICON_GUESTPARAM = 284;
        public const int RESCOM_IMG_WALLWINDOW = 286;
        public const int RESCOM_IMG_RANKUP_FRAME = 287;
        public const int RESCOM_IMG_GP_PROGRESSBAR02 = 290;
        public const int RESCOM_IMG_MEOCR_FACE = 293;
        public const int RESCOM_IMG_ICON_CHECK = 294;
        public const int RESCOM_IMG_ICON_ACTIVITYSET = 297;
        public const int RESCOM_IMG_ICON_RANK = 298;
        /// <summary>
        /// After 301 the next named image is RESCOM_IMG_UNIFORM at 329, so 302–328 have no name in
        /// this class.
        /// </summary>
        public const int RESCOM_IMG_BUILD_ANIME10 = 300;
        public const int RESCOM_IMG_BUILD_ANIME11 = 301;
        public const int RESCOM_IMG_UNIFORM = 329;
        public const int RESCOM_IMG_GENERATION_CATEGORY = 330;
        public const int RESCOM_IMG_EFF_UP = 331;
        public const int RESCOM_IMG_EFF_DOWN = 332;
        public const int RESCOM_IMG_EFF_TENANTSTREN = 333;
        public const int RESCOM_IMG_FUKIDASHI01 = 334;
        public const int RESCOM_IMG_WND_T_STONEGAGE = 335;
        public const int RESCOM_IMG_ICON_SECRET = 336;
        public const int RESCOM_IMG_BUILDTAB = 337;
        public const int RESCOM_IMG_BTMBARYEARINCOME = 338;
        public const int RESCOM_IMG_WALLPUT00 = 339;
        public const int RESCOM_IMG_WALLPUT01 = 340;
        public const int RESCOM_IMG_GAMEDEVELKIT = 341;
        public const int RESCOM_IMG_TOUCH_ARROW = 342;
        public const int RESCOM_IMG_TOUCH_BARH = 343;
        public const int RESCOM_IMG_TOUCH_BARW = 344;
        public const int RESCOM_IMG_MINIGAME_COMBO = 345;
        public const int RESCOM_IMG_WND_GDAY_00_STR00 = 346;
        public const int RESCOM_IMG_WND_GDAY_01_STR01 = 347;
        public const int RESCOM_IMG_WND_GDAY_02_BACK00 = 348;
        public const int RESCOM_IMG_WND_GDAY_03_BACK01 = 349;
        public const int RESCOM_IMG_WND_GDAY_04_BACK02 = 350;
        public const int RESCOM_IMG_WND_TMRET_BACK00 = 351;
        public const int RESCOM_IMG_WND_TMRET_BACK01 = 352;
        public const int RESCOM_IMG_WND_TMRET_BACK02 = 353;
        public const int RESCOM_IMG_WND_TMRET_BACK03 = 354;
        public const int RESCOM_IMG_WND_TMRET_BACK04 = 355;
        public const int RESCOM_IMG_FUKIDASHI02 = 356;
        public const int RESCOM_IMG_FUKIDASHI03 = 357;
        public const int RESCOM_IMG_ICON_TROPHY = 358;
        public const int RESCOM_IMG_WND_SETTING_OBJ00 = 359;
        public const int RESCOM_IMG_WND_SETTING_OBJ01 = 360;
        public const int RESCOM_IMG_WND_SETTING_BACK00 = 361;
        public const int RESCOM_IMG_WND_SETTING_BACK01 = 362;
        public const int RESCOM_IMG_EXCLAMATION_MARK00 = 363;
        public const int RESCOM_IMG_BUILD_SP_EFF00 = 364;
        public const int RESCOM_IMG_BUILD_SP_EFF01 = 365;
        public const int RESCOM_IMG_WND_SETTING_OBJ02 = 366;
        public const int RESCOM_IMG_WND_SETTING_OBJ03 = 367;
        public const int RESCOM_IMG_ICON_SIGN01 = 368;
        public const int RESCOM_IMG_ICON_SIGN02 = 369;
        public const int RESCOM_IMG_ICON_SIGN03 = 370;
        public const int RESCOM_IMG_BUILDTAB01 = 371;
        public const int RESCOM_IMG_BUILDTAB02 = 372;
        public const int RESCOM_IMG_WND_TMP2_BACK00 = 373;
        public const int RESCOM_IMG_WND_TMP2_BACK01 = 374;
        public const int RESCOM_IMG_WND_TMP2_BACK02 = 375;
        public const int RESCOM_IMG_ICON_SIGN04 = 376;
        public const int RESCOM_IMG_ICON_TROPHY01 = 377;
        public const int RESCOM_IMG_WND_REVENGE = 378;
        public const int RESCOM_IMG_FUKIDASHI_BACK01 = 379;
        public const int RESCOM_IMG_LOCATIONTEST_SIGNBOARD = 380;
        public const int RESCOM_IMG_WND_ITEMAUTOSTOCK = 381;
        public const int RESCOM_IMG_ICONFRAME00 = 382;
        public const int RESCOM_IMG_ICON_DEVEL = 383;
        public const int RESCOM_IMG_WINOBJ_GRADEUPOK = 384;
        public const int RESCOM_IMG_RT_STR02 = 385;
        public const int RESCOM_IMG_WND_TMP2_BACK03 = 386;
        public const int RESCOM_IMG_WINOBJ_ELSE02 = 387;
        public const int RESCOM_IMG_ICON_OKNG = 388;
        public const int RESCOM_IMG_ICON_QUESTION = 389;
        public const int RESCOM_IMG_GAME_MEDAL_CHAIR = 390;
        /// <summary>
        /// Unlike the image ids, the common-pack sprite-entry ids are dense from 0 to 99, one
        /// hundred in all. A name's SEB value differs from its IMG value: MENU is image 25 but
        /// sprite entry 0. Passing an IMG constant where an SEB id is expected picks a different
        /// entry, or one past 99.
        /// </summary>
        public const int RESCOM_SEB_MENU = 0;
        public const int RESCOM_SEB_ARROW00 = 1;
        public const int RESCOM_SEB_ARROW01 = 2;
        public const int RESCOM_SEB_ARROW02 = 3;
        public const int RESCOM_SEB_WND_BAR = 4;
        public const int RESCOM_SEB_WND_MENUICON = 5;
        public const int RESCOM_SEB_WND_OBJ04 = 6;
        /// <summary>
        /// Sprite entries for numbers get consecutive ids 7 through 20 even though the name
        /// suffixes skip (01, 04, 05, 06, 08, …). NUMBER05 is 9, not 7 + 4, so a suffix gives no
        /// offset from NUMBER01.
        /// </summary>
        public const int RESCOM_SEB_NUMBER01 = 7;
        public const int RESCOM_SEB_NUMBER04 = 8;
        public const int RESCOM_SEB_NUMBER05 = 9;
        public const int RESCOM_SEB_NUMBER06 = 10;
        public const int RESCOM_SEB_NUMBER08 = 11;
        public const int RESCOM_SEB_NUMBER09 = 12;
        public const int RESCOM_SEB_NUMBER11 = 13;
        public const int RESCOM_SEB_NUMBER12 = 14;
        public const int RESCOM_SEB_NUMBER13 = 15;
        public const int RESCOM_SEB_NUMBER15 = 16;
        public const int RESCOM_SEB_NUMBER16 = 17;
        public const int RESCOM_SEB_NUMBER17 = 18;
        public const int RESCOM_SEB_NUMBER18 = 19;
        public const int RESCOM_SEB_NUMBER19 = 20;
        public const int RESCOM_SEB_FINGER_R = 21;
        public const int RESCOM_SEB_FINGER_L = 22;
        public const int RESCOM_SEB_FINGER_D = 23;
        /// <summary>
        /// The event-character entries come in consecutive runs: four MOVE entries (24–27), then
        /// R/L pairs for OVATION, PASS, CHEER, GLAD and SAD (28–37). Each L entry is its R entry +
        /// 1, e.g. CHEER_R 32 → CHEER_L 33.
        /// </summary>
        public const int RESCOM_SEB_EVENTCHARA_MOVE00 = 24;
        public const int RESCOM_SEB_EVENTCHARA_MOVE01 = 25;
        public const int RESCOM_SEB_EVENTCHARA_MOVE02 = 26;
        public const int RESCOM_SEB_EVENTCHARA_MOVE03 = 27;
        public const int RESCOM_SEB_EVENTCHARA_OVATION_R = 28;
        public const int RESCOM_SEB_EVENTCHARA_OVATION_L = 29;
        public const int RESCOM_SEB_EVENTCHARA_PASS_R = 30;
        public const int RESCOM_SEB_EVENTCHARA_PASS_L = 31;
        public const int RESCOM_SEB_EVENTCHARA_CHEER_R = 32;
        public const int RESCOM_SEB_EVENTCHARA_CHEER_L = 33;
        public const int RESCOM_SEB_EVENTCHARA_GLAD_R = 34;
        public const int RESCOM_SEB_EVENTCHARA_GLAD_L = 35;
        public const int RESCOM_SEB_EVENTCHARA_SAD_R = 36;
        public const int RESCOM_SEB_EVENTCHARA_SAD_L = 37;
        public const int RESCOM_SEB_ICON_SEASON = 38;
        public const int RESCOM_SEB_FUKIDASHI_BACK = 39;
        public const int RESCOM_SEB_ICON_STAR00 = 40;
        public const int RESCOM_SEB_CURSOR_RECT00 = 41;
        public const int RESCOM_SEB_CURSOR_RECT01 = 42;
        public const int RESCOM_SEB_DESTRUCT = 43;
        public const int RESCOM_SEB_CHARA_PUMPKIN = 44;
        public const int RESCOM_SEB_CHARA_KUMAX = 45;
        public const int RESCOM_SEB_WND_EXP = 46;
        public const int RESCOM_SEB_MENURT01 = 47;
        public const int RESCOM_SEB_CHARA_HISHOKO01 = 48;
        public const int RESCOM_SEB_EFF_COIN = 49;
        public const int RESCOM_SEB_FUKIDASHI = 50;
        public const int RESCOM_SEB_ARROW03 = 51;
        public const int RESCOM_SEB_HEART = 52;
        public const int RESCOM_SEB_HEART01 = 53;
        public const int RESCOM_SEB_HAVEOBJ_MEDAL00 = 54;
        public const int RESCOM_SEB_HAVEOBJ_PRIZE00 = 55;
        public const int RESCOM_SEB_EF_LVUP = 56;
        public const int RESCOM_SEB_BUILD_ANIME = 57;
        public const int RESCOM_SEB_WND_GSET_BACK = 58;
        public const int RESCOM_SEB_WND_GSET_STR = 59;
        public const int RESCOM_SEB_WND_GSET_STR2 = 60;
        public const int RESCOM_SEB_WND_GDAY_BAR = 61;
        public const int RESCOM_SEB_WND_GDAY_BAR2 = 62;
        public const int RESCOM_SEB_WND_GDAY_OBJ = 63;
        public const int RESCOM_SEB_GP_PROGRESSBAR = 64;
        public const int RESCOM_SEB_GP_GAMECLEAR = 65;
        public const int RESCOM_SEB_GP_GETHEART = 66;
        public const int RESCOM_SEB_CURSOR_RECT02 = 67;
        public const int RESCOM_SEB_AUTODOOR = 68;
        public const int RESCOM_SEB_RANKUP_STAR = 69;
        public const int RESCOM_SEB_WALLWINDOW = 70;
        public const int RESCOM_SEB_MEOCR_FACE = 71;
        public const int RESCOM_SEB_ICON_RANK = 72;
        public const int RESCOM_SEB_UNIFORM = 73;
        public const int RESCOM_SEB_GENERATION_CATEGORY = 74;
        public const int RESCOM_SEB_EFF_TENANTSTREN = 75;
        public const int RESCOM_SEB_FUKIDASHI01 = 76;
        public const int RESCOM_SEB_BUILDTAB = 77;
        public const int RESCOM_SEB_WALLPUT00 = 78;
        public const int RESCOM_SEB_WALLPUT01 = 79;
        public const int RESCOM_SEB_WND_GSET_DIFFICULT = 80;
        public const int RESCOM_SEB_BUILD_ANIME10 = 81;
        public const int RESCOM_SEB_BUILD_ANIME11 = 82;
        /// <summary>
        /// TOUCH_SCR_BAR and TOUCH_SCR_ARW exist only as sprite entries. The image list uses
        /// different names (TOUCH_ARROW 342, TOUCH_BARH 343, TOUCH_BARW 344), and none of these
        /// values equals the sprite ids 83–85.
        /// </summary>
        public const int RESCOM_SEB_TOUCH_SCR_BAR = 83;
        public const int RESCOM_SEB_TOUCH_SCR_ARW = 84;
        public const int RESCOM_SEB_TOUCH_ARROW = 85;
        public const int RESCOM_SEB_FUKIDASHI02 = 86;
        public const int RESCOM_SEB_FUKIDASHI03 = 87;
        public const int RESCOM_SEB_WND_SETTING_OBJ00 = 88;
        public const int RESCOM_SEB_WND_SETTING_OBJ01 = 89;
        public const int RESCOM_SEB_BUILD_SP_EFF00 = 90;
        public const int RESCOM_SEB_BUILD_SP_EFF01 = 91;
        public const int RESCOM_SEB_WND_SETTING_OBJ02 = 92;
        public const int RESCOM_SEB_WND_SETTING_OBJ03 = 93;
        public const int RESCOM_SEB_BUILDTAB01 = 94;
        public const int RESCOM_SEB_FUKIDASHI_BACK01 = 95;
        public const int RESCOM_SEB_LOCATIONTEST_SIGNBOARD = 96;
        public const int RESCOM_SEB_WND_ITEMAUTOSTOCK = 97;
        public const int RESCOM_SEB_ICONFRAME00 = 98;
        /// <summary>
        /// GAME_MEDAL_CHAIR, the last entry at 99, is image 390, the highest image id in the common
        /// pack.
        /// </summary>
        public const int RESCOM_SEB_GAME_MEDAL_CHAIR = 99;
        /// <summary>
        /// Event-pack image ids start at 1. BACK_GLAD (11) is followed by BACKMINI01 at 15, so
        /// 12–14 have no name.
        /// </summary>
        public const int RESEVENT_IMG_CHARAGLAD00 = 1;
        public const int RESEVENT_IMG_CHARAGLAD01 = 2;
        public const int RESEVENT_IMG_CHARAGLAD02 = 3;
        public const int RESEVENT_IMG_CHARASAD00 = 4;
        public const int RESEVENT_IMG_CHARASAD01 = 5;
        public const int RESEVENT_IMG_CHARASAD02 = 6;
        public const int RESEVENT_IMG_FIREWORK = 7;
        public const int RESEVENT_IMG_BACKMINI = 8;
        public const int RESEVENT_IMG_BACK_STOREFRONT = 9;
        public const int RESEVENT_IMG_BACK_SAD = 10;
        public const int RESEVENT_IMG_BACK_GLAD = 11;
        public const int RESEVENT_IMG_BACKMINI01 = 15;
        public const int RESEVENT_IMG_BACKMINI02 = 16;
        public const int RESEVENT_IMG_GAMEPARTY = 17;
        public const int RESEVENT_IMG_SHOP_BACK = 18;
        /// <summary>
        /// For the six chara entries each sprite id is exactly one less than the image id of the
        /// same name: CHARAGLAD00 is image 1 and sprite 0, CHARASAD02 is image 6 and sprite 5. This
        /// holds only for these six names, since the background images have no sprite entries here.
        /// </summary>
        public const int RESEVENT_SEB_CHARAGLAD00 = 0;
        public const int RESEVENT_SEB_CHARAGLAD01 = 1;
        public const int RESEVENT_SEB_CHARAGLAD02 = 2;
        public const int RESEVENT_SEB_CHARASAD00 = 3;
        public const int RESEVENT_SEB_CHARASAD01 = 4;
        public const int RESEVENT_SEB_CHARASAD02 = 5;
        /// <summary>
        /// Effect-pack image ids are not in suffix order. AURA10 (14) comes before AURA01 (18) and
        /// AURA02 (21), with DESTRUCT and EF_KIRAKIRA between them.
        /// </summary>
        public const int RESEFFECT_IMG_EFF02 = 2;
        public const int RESEFFECT_IMG_EFF03 = 3;
        public const int RESEFFECT_IMG_SATSMOKE00 = 4;
        public const int RESEFFECT_IMG_DROPITEM = 6;
        public const int RESEFFECT_IMG_SATSMOKE03 = 9;
        public const int RESEFFECT_IMG_AURA00 = 10;
        public const int RESEFFECT_IMG_AURA10 = 14;
        public const int RESEFFECT_IMG_AURA01 = 18;
        public const int RESEFFECT_IMG_DESTRUCT = 19;
        public const int RESEFFECT_IMG_EF_KIRAKIRA = 20;
        public const int RESEFFECT_IMG_AURA02 = 21;
        /// <summary>
        /// The sprite list orders the auras by suffix instead: AURA00 5, AURA01 6, AURA02 7, AURA10
        /// 8. As a result AURA10 is image 14 but sprite 8, and DESTRUCT is image 19 but sprite 9. A
        /// mapping between the two lists has to go name by name.
        /// </summary>
        public const int RESEFFECT_SEB_EFF02 = 0;
        public const int RESEFFECT_SEB_EFF03 = 1;
        public const int RESEFFECT_SEB_SATSMOKE00 = 2;
        public const int RESEFFECT_SEB_DROPITEM = 3;
        public const int RESEFFECT_SEB_SATSMOKE03 = 4;
        public const int RESEFFECT_SEB_AURA00 = 5;
        public const int RESEFFECT_SEB_AURA01 = 6;
        public const int RESEFFECT_SEB_AURA02 = 7;
        public const int RESEFFECT_SEB_AURA10 = 8;
        public const int RESEFFECT_SEB_DESTRUCT = 9;
        public const int RESEFFECT_SEB_EF_KIRAKIRA = 10;
        /// <summary>
        /// These image ids come in blocks: 0–6, 10–11, 20–22, 30–35 and 50–68. In the SCREEN names
        /// the tens digit of the suffix matches the tens of the id (SCREEN00 10, SCREEN12 22). That
        /// pattern holds for no other group here.
        /// </summary>
        public const int RESTM_IMG_BG = 0;
        public const int RESTM_IMG_BTMWND = 1;
        public const int RESTM_IMG_GALLERY = 2;
        public const int RESTM_IMG_PRESENTER = 3;
        public const int RESTM_IMG_TOPBAR = 4;
        public const int RESTM_IMG_WINLOSE = 5;
        public const int RESTM_IMG_READYFIGHT = 6;
        public const int RESTM_IMG_SCREEN00 = 10;
        public const int RESTM_IMG_SCREEN01 = 11;
        public const int RESTM_IMG_SCREEN10 = 20;
        public const int RESTM_IMG_SCREEN11 = 21;
        public const int RESTM_IMG_SCREEN12 = 22;
        public const int RESTM_IMG_OBJ00 = 30;
        public const int RESTM_IMG_OBJ01 = 31;
        public const int RESTM_IMG_OBJ02 = 32;
        public const int RESTM_IMG_OBJ03 = 33;
        public const int RESTM_IMG_OBJ04 = 34;
        public const int RESTM_IMG_OBJ05 = 35;
        public const int RESTM_IMG_EFF_HIT = 50;
        public const int RESTM_IMG_TM_BUTTON00 = 51;
        public const int RESTM_IMG_TM_BUTTON01 = 52;
        public const int RESTM_IMG_TM_BUTTON02 = 53;
        public const int RESTM_IMG_TM_BUTTON0_BACK = 54;
        public const int RESTM_IMG_TM_GUARD00 = 55;
        public const int RESTM_IMG_TM_GUARD01 = 56;
        public const int RESTM_IMG_EFF_HIT01 = 57;
        public const int RESTM_IMG_EFF_HIT02 = 58;
        public const int RESTM_IMG_POWERDOWN = 59;
        public const int RESTM_IMG_OBJ06 = 60;
        public const int RESTM_IMG_OBJ07 = 61;
        public const int RESTM_IMG_EFF_PIYOPIYO = 62;
        /// <summary>
        /// Three shadow images (63–65) share a single sprite entry, RESTM_SEB_TM_SHADOW (16).
        /// </summary>
        public const int RESTM_IMG_TM_SHADOW00 = 63;
        public const int RESTM_IMG_TM_SHADOW01 = 64;
        public const int RESTM_IMG_TM_SHADOW02 = 65;
        public const int RESTM_IMG_EFF_JUMPSMOKE = 66;
        public const int RESTM_IMG_STAMINASWEAT = 67;
        public const int RESTM_IMG_EFF_KO = 68;
        /// <summary>
        /// These sprite-entry ids are dense from 0 to 19. BG, for example, is 0 in both lists, but
        /// GALLERY is image 2 and sprite 1, so matching values for one name don't carry over to the
        /// next.
        /// </summary>
        public const int RESTM_SEB_BG = 0;
        public const int RESTM_SEB_GALLERY = 1;
        public const int RESTM_SEB_OBJ00 = 2;
        public const int RESTM_SEB_EFF_HIT = 3;
        public const int RESTM_SEB_WINLOSE = 4;
        public const int RESTM_SEB_READYFIGHT = 5;
        public const int RESTM_SEB_OBJ05 = 6;
        public const int RESTM_SEB_TM_BUTTON00 = 7;
        public const int RESTM_SEB_TM_BUTTON01 = 8;
        public const int RESTM_SEB_TM_BUTTON02 = 9;
        public const int RESTM_SEB_TM_GUARD00 = 10;
        public const int RESTM_SEB_TM_GUARD01 = 11;
        public const int RESTM_SEB_EFF_HIT01 = 12;
        public const int RESTM_SEB_EFF_HIT02 = 13;
        public const int RESTM_SEB_OBJ07 = 14;
        public const int RESTM_SEB_EFF_PIYOPIYO = 15;
        public const int RESTM_SEB_TM_SHADOW = 16;
        public const int RESTM_SEB_EFF_JUMPSMOKE = 17;
        public const int RESTM_SEB_STAMINASWEAT = 18;
        public const int RESTM_SEB_EFF_KO = 19;
        /// <summary>
        /// In this small pack images and sprite entries are also numbered on their own. UFO_EFGET
        /// is image 2 but sprite 1, and the BACK and HOLE images have no sprite entry.
        /// </summary>
        public const int RESGA_IMG_UFO_ARM = 0;
        public const int RESGA_IMG_UFO_BACK = 1;
        public const int RESGA_IMG_UFO_EFGET = 2;
        public const int RESGA_IMG_UFO_HOLE = 3;
        public const int RESGA_SEB_UFO_ARM = 0;
        public const int RESGA_SEB_UFO_EFGET = 1;
        /// <summary>
        /// Two images and one sprite entry. OBJ00 is image 1 but sprite 0.
        /// </summary>
        public const int RESWM_IMG_BG = 0;
        public const int RESWM_IMG_OBJ00 = 1;
        public const int RESWM_SEB_OBJ00 = 0;
        /// <summary>
        /// Sound ids are dense from 0 to 26. The names carrying BGM take 0–6, and the rest follow
        /// from 7 on. These ids share no space with the image or sprite ids.
        /// </summary>
        public const int RESSOUND_SND_BGM_FIGHT_A1 = 0;
        public const int RESSOUND_SND_BGM_FIGHT_B1 = 1;
        public const int RESSOUND_SND_BGM_MAIN = 2;
        public const int RESSOUND_SND_BGM_PODIUM = 3;
        public const int RESSOUND_SND_BGM_EVENT1 = 4;
        public const int RESSOUND_SND_BGM_MAIN_UPPER1 = 5;
        public const int RESSOUND_SND_BGM_TITLE = 6;
        public const int RESSOUND_SND_SE_YOROKOBI = 7;
        public const int RESSOUND_SND_SE_YOROKOBI_SHORT = 8;
        public const int RESSOUND_SND_SE_KANASHIMI = 9;
        public const int RESSOUND_SND_SE_KANASHIMI_SHORT = 10;
        public const int RESSOUND_SND_SE_KUCHIBUE = 11;
        public const int RESSOUND_SND_SE_ZAWAMEKI = 12;
        public const int RESSOUND_SND_SE_CRANEGAME = 13;
        public const int RESSOUND_SND_SE_MEDALGAME = 14;
        public const int RESSOUND_SND_SE_VIDEOGAME = 15;
        public const int RESSOUND_SND_SE_ATK_LV1 = 16;
        public const int RESSOUND_SND_SE_ATK_LV2 = 17;
        public const int RESSOUND_SND_SE_ATK_LV3 = 18;
        public const int RESSOUND_SND_SE_ATK_HISSATU = 19;
        public const int RESSOUND_SND_06DECIDE = 20;
        public const int RESSOUND_SND_SE_KIRAN1 = 21;
        public const int RESSOUND_SND_SE_BU = 22;
        public const int RESSOUND_SND_SE_07 = 23;
        public const int RESSOUND_SND_SE_KIRAN2 = 24;
        public const int RESSOUND_SND_SE_03_MISS = 25;
        public const int RESSOUND_SND_SE_04_KIRAN3 = 26;
        /// <summary>
        /// Soft-key label ids run densely from 0 to 58. SOFT_NONE is 0, so an int field or array
        /// element that has never been assigned reads as SOFT_NONE.
        /// </summary>
        public const int SOFT_NONE = 0;
        public const int SOFT_KETTEI = 1;
        public const int SOFT_END = 2;
        public const int SOFT_MODORU = 3;
        public const int SOFT_HAI = 4;
        public const int SOFT_IIE = 5;
        public const int SOFT_KAKUNIN = 6;
        public const int SOFT_SAVE = 7;
        public const int SOFT_MENU = 8;
        public const int SOFT_MAP = 9;
        public const int SOFT_HELP = 10;
        public const int SOFT_MY = 11;
        public const int SOFT_HIGH_RANK = 12;
        public const int SOFT_SITE = 13;
        public const int SOFT_LEFT = 14;
        public const int SOFT_RIGHT = 15;
        public const int SOFT_AUTO = 16;
        public const int SOFT_HINT = 17;
        public const int SOFT_CHANGE = 18;
        public const int SOFT_REMOVE = 19;
        public const int SOFT_EXPLAIN = 20;
        public const int SOFT_INFO = 21;
        public const int SOFT_SCOPE = 22;
        public const int SOFT_CUSTOMER = 23;
        public const int SOFT_TENANT = 24;
        public const int SOFT_ON = 25;
        public const int SOFT_OFF = 26;
        public const int SOFT_CHANGEMAP = 27;
        public const int SOFT_DESTRUCT = 28;
        public const int SOFT_GIVEUP = 29;
        public const int SOFT_CHARGE = 30;
        public const int SOFT_STOCK = 31;
        public const int SOFT_CANCEL = 32;
        public const int SOFT_BENCH = 33;
        public const int SOFT_EDIT = 34;
        public const int SOFT_ADVANCE = 35;
        public const int SOFT_PRINT = 36;
        public const int SOFT_DEBUG = 37;
        public const int SOFT_INVERSION = 38;
        public const int SOFT_PLACE = 39;
        public const int SOFT_DISCONTINUE = 40;
        public const int SOFT_SERVICE = 41;
        public const int SOFT_JOBCHANGE = 42;
        public const int SOFT_START = 43;
        public const int SOFT_PLAY = 44;
        public const int SOFT_TM = 45;
        public const int SOFT_INFOCHANGE = 46;
        public const int SOFT_REPLACE = 47;
        public const int SOFT_NAME = 48;
        public const int SOFT_BATTLE = 49;
        public const int SOFT_SETUP = 50;
        public const int SOFT_ALLCHANGE = 51;
        public const int SOFT_BONUS = 52;
        public const int SOFT_DISMISSAL = 53;
        public const int SOFT_SHUFFLE = 54;
        public const int SOFT_AUTOSTOCK = 55;
        public const int SOFT_RECYCLE = 56;
        public const int SOFT_SPCORNER = 57;
        public const int SOFT_MOVE = 58;
        /// <summary>
        /// The SYSSAVEP group has no entries, so its count, SYSSAVEP_END, is zero.
        /// </summary>
        public const int SYSSAVEP_END = 0;
        /// <summary>
        /// These are slot indices into the system save, 0 to 15, with SYSSAVEI_END (16) as their
        /// count. Per-slot dates use 6 and 7 for SAVE1/SAVE2 but 11 and 12 for AUTO1/AUTO2, so a
        /// slot's date index cannot be computed from its RSSYS number.
        /// </summary>
        public const int SYSSAVEI_VER = 0;
        public const int SYSSAVEI_FLAG = 1;
        public const int SYSSAVEI_DLCNT = 2;
        public const int SYSSAVEI_BGM_LEVEL = 3;
        public const int SYSSAVEI_SE_LEVEL = 4;
        public const int SYSSAVEI_REGIST_WAIT = 5;
        public const int SYSSAVEI_SAVE1_DATE = 6;
        public const int SYSSAVEI_SAVE2_DATE = 7;
        public const int SYSSAVEI_CURRENT_SAVE = 8;
        public const int SYSSAVEI_OPEN_HIGHSPEED = 9;
        public const int SYSSAVEI_TROPHY = 10;
        public const int SYSSAVEI_AUTO1_DATE = 11;
        public const int SYSSAVEI_AUTO2_DATE = 12;
        public const int SYSSAVEI_SCREEN_ORIENTATION = 13;
        public const int SYSSAVEI_CURRENCY = 14;
        public const int SYSSAVEI_PADMODE = 15;
        public const int SYSSAVEI_END = 16;
        /// <summary>
        /// Four indices, 0 to 3, with SYSSAVEL_END (4) as their count. Score and money entries
        /// alternate between a plain and a NET variant.
        /// </summary>
        public const int SYSSAVEL_HIGHSCORE = 0;
        public const int SYSSAVEL_NET_HIGHSCORE = 1;
        public const int SYSSAVEL_MONEY_HIGHSCORE = 2;
        public const int SYSSAVEL_MONEY_NET_HIGHSCORE = 3;
        public const int SYSSAVEL_END = 4;
        /// <summary>
        /// A flag value, not a slot index. Its value of 1 is also the index of SYSSAVEI_FLAG and
        /// SYSSAVEL_NET_HIGHSCORE, so using it in place of an index would address those slots
        /// instead.
        /// </summary>
        public const int SYSSAVE_FLAG_RES_DOWNLOADED = 1;
        /// <summary>
        /// Twelve indices, 0 to 11, with SYSSAVES_END (12) as their count. The names and money for
        /// SAVE1, SAVE2, AUTO1 and AUTO2 each have their own index (2–9), and the two ERROR entries
        /// take 10 and 11.
        /// </summary>
        public const int SYSSAVES_HIGHSCORE_NAME = 0;
        public const int SYSSAVES_MONEY_HIGHSCORE_NAME = 1;
        public const int SYSSAVES_SAVE1_NAME = 2;
        public const int SYSSAVES_SAVE2_NAME = 3;
        public const int SYSSAVES_SAVE1_MONEY = 4;
        public const int SYSSAVES_SAVE2_MONEY = 5;
        public const int SYSSAVES_AUTO1_NAME = 6;
        public const int SYSSAVES_AUTO2_NAME = 7;
        public const int SYSSAVES_AUTO1_MONEY = 8;
        public const int SYSSAVES_AUTO2_MONEY = 9;
        public const int SYSSAVES_ERROR = 10;
        public const int SYSSAVES_ERROR_MATCH = 11;
        public const int SYSSAVES_END = 12;
        /// <summary>
        /// Five indices, 0 to 4, with SYSSAVEB_END (5) as their count.
        /// </summary>
        public const int SYSSAVEB_GUEST_STATE = 0;
        public const int SYSSAVEB_GAME_GENREP = 1;
        public const int SYSSAVEB_SPCORNER_DISCOVER = 2;
        public const int SYSSAVEB_GUEST = 3;
        public const int SYSSAVEB_ACTCHARA_STATE = 4;
        public const int SYSSAVEB_END = 5;
        /// <summary>
        /// Five data-kind ids, 0 to 4. They have no END entry.
        /// </summary>
        public const int DATA_CHIP = 0;
        public const int DATA_EVENT = 1;
        public const int DATA_TALK = 2;
        public const int DATA_FURNITURE = 3;
        public const int DATA_FURNITURESET = 4;
        /// <summary>
        /// From here on the indices belong to the per-game save, not the system save. They restart
        /// at 0, so SAVEP_EVENT_NUM and SYSSAVEI_VER are both 0 but name slots in different
        /// records.
        /// </summary>
        public const int SAVEP_EVENT_NUM = 0;
        public const int SAVEP_EVENT_NUM1 = 1;
        public const int SAVEP_EVENT_NUM2 = 2;
        public const int SAVEP_END = 3;
        /// <summary>
        /// Sixteen indices, 0 to 15, with SAVEI_END as their count. SAVEI_SAVEVER (0) and
        /// SAVEI_SAVEDATA_VERSION (15) are two separate slots, and writing to one leaves the other
        /// unchanged.
        /// </summary>
        public const int SAVEI_SAVEVER = 0;
        public const int SAVEI_YEAR = 1;
        public const int SAVEI_MONTH = 2;
        public const int SAVEI_WEEK = 3;
        public const int SAVEI_TIME = 4;
        public const int SAVEI_TIME_OLD = 5;
        public const int SAVEI_GAMESEC = 6;
        public const int SAVEI_CUSTOMER_INSTORE = 7;
        public const int SAVEI_FLAG = 8;
        public const int SAVEI_RIDE_TALK_CHARA = 9;
        public const int SAVEI_MAIN_BGM_GRADE = 10;
        public const int SAVEI_REPORT = 11;
        public const int SAVEI_QUALITY = 12;
        public const int SAVEI_GAME_SPEED = 13;
        public const int SAVEI_ENDING = 14;
        public const int SAVEI_SAVEDATA_VERSION = 15;
        public const int SAVEI_END = 16;
        /// <summary>
        /// A flag value with nothing to do with CHARA_REPORTER (also 1), which is a character id.
        /// </summary>
        public const int FLAG_REPORTER = 1;
        /// <summary>
        /// Three indices, 0 to 2, with SAVEL_END (3) as their count.
        /// </summary>
        public const int SAVEL_MONEY = 0;
        public const int SAVEL_PR = 1;
        public const int SAVEL_VTR = 2;
        public const int SAVEL_END = 3;
        /// <summary>
        /// The SAVES group has a single entry, so SAVES_END is 1.
        /// </summary>
        public const int SAVES_NAME = 0;
        public const int SAVES_END = 1;
        /// <summary>
        /// Eighteen indices, 0 to 17, with SAVEB_END as their count. Each entry's name matches a
        /// field or table of this class, such as SAVEB_CAMERA and camera or SAVEB_TMDATA and
        /// tmData_.
        /// </summary>
        public const int SAVEB_DELAY_EVENTS = 0;
        public const int SAVEB_ACTCHARADATA = 1;
        public const int SAVEB_ACTIVITYDATA = 2;
        public const int SAVEB_BASEGAMEDATA = 3;
        public const int SAVEB_GUESTDATA = 4;
        public const int SAVEB_HSCDATA = 5;
        public const int SAVEB_ITEMDATA = 6;
        public const int SAVEB_TMDATA = 7;
        public const int SAVEB_TMBONUSDATA = 8;
        public const int SAVEB_SPCORNERDATA = 9;
        public const int SAVEB_GENERATIONDATA = 10;
        public const int SAVEB_USERDATA = 11;
        public const int SAVEB_CAMERA = 12;
        public const int SAVEB_MAP = 13;
        public const int SAVEB_HUMAN = 14;
        public const int SAVEB_GROUP = 15;
        public const int SAVEB_GAMEDATA = 16;
        public const int SAVEB_GAMEMACHINE = 17;
        public const int SAVEB_END = 18;
        public const int WEEK_SECOND = 10800;
        public const int ONE_DAY_WEEK = 4;
        public const int POPUP_ASSIST = 0;
        public const int SYSMSG_GAMEMACHINESET = 0;
        /// <summary>
        /// MAP_MAX is 3.
        /// </summary>
        public const int MAP_MAX = 3;
        /// <summary>
        /// Map-chip ids are sparse: 0, 4, then the four LOBBY entries, which are consecutive from
        /// 38 to 41.
        /// </summary>
        public const int CHIP_KOUZI = 0;
        public const int CHIP_GROUND = 4;
        public const int CHIP_LOBBY_OUTCOUNTER = 38;
        public const int CHIP_LOBBY_CORRIDOR = 39;
        public const int CHIP_LOBBY_INCOUNTER = 40;
        public const int CHIP_LOBBY_ENTRANCE = 41;
        /// <summary>
        /// Ordinary event ids run densely from 0 to 172. The news events that follow start at 200,
        /// so 173–199 have no name. A new ordinary event appended at 173 would still sit below the
        /// news range.
        /// </summary>
        public const int EVENT_ED_1 = 0;
        public const int EVENT_ED_HIGHSCORE_1 = 1;
        public const int EVENT_ED_HIGHSCORE_2 = 2;
        public const int EVENT_ED_2 = 3;
        public const int EVENT_INTRODUCTION = 4;
        public const int EVENT_SHOP_WELCOME = 5;
        public const int EVENT_SHOP_ALWAYS = 6;
        public const int EVENT_NONE_MONEY = 7;
        public const int EVENT_NONE_HEART = 8;
        public const int EVENT_NONE_DEVEL = 9;
        public const int EVENT_SHOP_NONE = 10;
        public const int EVENT_SHOP_NONE_SELL = 11;
        public const int EVENT_ITEM_NONE = 12;
        public const int EVENT_ITEM_NONE_FOOD = 13;
        public const int EVENT_TENANT_NONE = 14;
        public const int EVENT_INVITEGUEST_NONE = 15;
        public const int EVENT_CLERKRECRUIT_NOT = 16;
        public const int EVENT_GAMEDEVELOP_ITEMNONE = 17;
        public const int EVENT_GAMEDEVELOP_ITEMFULL = 18;
        public const int EVENT_ACTIVITY_NONE = 19;
        public const int EVENT_NOT_GUESTCHASE = 20;
        public const int EVENT_NOT_DEVELGAME = 21;
        public const int EVENT_INIT_TM_LOSE1 = 22;
        public const int EVENT_TM_LOSE1 = 23;
        public const int EVENT_TM_LOSE2 = 24;
        public const int EVENT_TM_WIN = 25;
        public const int EVENT_INIT_LVUP = 26;
        public const int EVENT_INIT_WIN_SETUP = 27;
        public const int EVENT_INIT_WIN_GAMEROOM = 28;
        public const int EVENT_INIT_WIN_GAMEROOM_GAMESELE = 29;
        public const int EVENT_INIT_WIN_ACTIVITY = 30;
        public const int EVENT_INIT_WIN_HSCORE = 31;
        public const int EVENT_INIT_WIN_CAP = 32;
        public const int EVENT_INIT_BEFRIEND = 33;
        public const int EVENT_INIT_SPCORNER = 34;
        public const int EVENT_INIT_GAME_SETUP = 35;
        public const int EVENT_INIT_VAE_SUMMER = 36;
        public const int EVENT_VAE_SPRING = 37;
        public const int EVENT_VAE_SUMMER = 38;
        public const int EVENT_VAE_WINTER = 39;
        public const int EVENT_GETGUEST_ACTLVUP = 40;
        public const int EVENT_TM_1MONTH1 = 41;
        public const int EVENT_RANKUP_NEWS = 42;
        public const int EVENT_RANKUP_ACHIEVE = 43;
        public const int EVENT_RANKUP_ACHIEVE_ONESELF = 44;
        public const int EVENT_RANKUP_YET = 45;
        public const int EVENT_RANKUP_YET_REST1 = 46;
        public const int EVENT_RANKUP_AFTER_ACHIEVE_MSG = 47;
        public const int EVENT_RANKUP_NEXT = 48;
        public const int EVENT_RANKUP_AFTER_ACHIEVE_AWARD1 = 49;
        public const int EVENT_RANKUP_AFTER_ACHIEVE_AWARD2 = 50;
        public const int EVENT_RANKUP_AFTER_ACHIEVE_AWARD3 = 51;
        public const int EVENT_RANKUP_AFTER_ACHIEVE_AWARD4 = 52;
        public const int EVENT_RANKUP_AFTER_ACHIEVE_AWARD_LAST = 53;
        public const int EVENT_RANKUP_MAX = 54;
        public const int EVENT_RANKUP_EXPLAIN00 = 55;
        public const int EVENT_RANKUP_EXPLAIN01 = 56;
        public const int EVENT_RANKUP_EXPLAIN02 = 57;
        public const int EVENT_RANKUP_EXPLAIN03 = 58;
        public const int EVENT_RANKUP_EXPLAIN04 = 59;
        public const int EVENT_RANKUP_EXPLAIN05 = 60;
        public const int EVENT_RANKUP_EXPLAIN06 = 61;
        public const int EVENT_RANKUP_EXPLAIN07 = 62;
        public const int EVENT_RANKUP_EXPLAIN08 = 63;
        public const int EVENT_ACTIVITY_STAY_START = 64;
        public const int EVENT_ACTIVITY_STAY_FINISH = 65;
        public const int EVENT_ACTIVITY_ACT_START = 66;
        public const int EVENT_ACTIVITY_ACT_FINISH = 67;
        public const int EVENT_ACTIVITY_CLERKRECRUIT_FINISH = 68;
        public const int EVENT_ACTIVITY_EXTEND_FINISH = 69;
        public const int EVENT_ACTIVITY_EXTENDCONST_FINISH = 70;
        public const int EVENT_INIT_WIN_ACTIVITY_ACT = 71;
        public const int EVENT_ACTIVITY_PRIPARE_CLICK = 72;
        public const int EVENT_ACHIEVE_HIGHSCORE = 73;
        public const int EVENT_ACHIEVE_HIGHSCORE_CONGRATULATE = 74;
        public const int EVENT_TM_GUESTSELECT = 75;
        public const int EVENT_TM_GUEST_COMMENT = 76;
        public const int EVENT_TM_GUEST_COMMENT01 = 77;
        public const int EVENT_TM_GUEST_COMMENT02 = 78;
        public const int EVENT_TM_GUEST_COMMENT03 = 79;
        public const int EVENT_TM_GUEST_COMMENT04 = 80;
        public const int EVENT_TM_GUEST_COMMENT05 = 81;
        public const int EVENT_TM_GUEST_COMMENT06 = 82;
        public const int EVENT_CLERKDISMISSAL_ONLY1 = 83;
        public const int EVENT_CLERKDISMISSAL_MSG00 = 84;
        public const int EVENT_CLERKDISMISSAL_MSG01 = 85;
        public const int EVENT_CLERKDISMISSAL_MSG02 = 86;
        public const int EVENT_CLERKDISMISSAL_MSG03 = 87;
        public const int EVENT_CLERKEMPLOY_MSG00 = 88;
        public const int EVENT_CLERKEMPLOY_MSG01 = 89;
        public const int EVENT_CLERKEMPLOY_MSG02 = 90;
        public const int EVENT_CLERKEMPLOY_MSG03 = 91;
        public const int EVENT_GR_MEMBER_MAX2 = 92;
        public const int EVENT_GR_MEMBER0 = 93;
        public const int EVENT_DEVEL_FINISH = 94;
        public const int EVENT_DEVEL_NOW = 95;
        public const int EVENT_DEVEL_FINISH_NOW = 96;
        public const int EVENT_ACTIVITY_PRIPARE_FINISH = 97;
        public const int EVENT_RIVAL_APPEAR = 98;
        public const int EVENT_INIT_PAMPKIN = 99;
        public const int EVENT_GAMEDEVEL_CAPACITY_OVER = 100;
        public const int EVENT_GAMEDEVEL_ITEM0 = 101;
        public const int EVENT_GAMEDEVEL_CAPACITY_MAX = 102;
        public const int EVENT_GAMEDEVEL_CAPAMAX_NOTADD = 103;
        public const int EVENT_MONEY_MINUS = 104;
        public const int EVENT_DESTRUCT_DEVELGAME = 105;
        public const int EVENT_UFOITEM_CHANGE = 106;
        public const int EVENT_GAMESETUP_CHANGE = 107;
        public const int EVENT_INIT_WIN_CHANGEPRIZE = 108;
        public const int EVENT_INIT_WIN_TENANTINFO_PRIZE0 = 109;
        public const int EVENT_INIT_SET_UFO = 110;
        public const int EVENT_INIT_GAMEROOM_ADDMSG00 = 111;
        public const int EVENT_INIT_GAMEROOM_ADDMSG01 = 112;
        public const int EVENT_INIT_GAMEROOM_ADDMSG02 = 113;
        public const int EVENT_INIT_BUILD_WINDOW = 114;
        public const int EVENT_INIT_ACTIVITY_AFTER = 115;
        public const int EVENT_INIT_WIN_DEVELGAME = 116;
        public const int EVENT_VACATION_ITEMGET = 117;
        public const int EVENT_INIT_MEDAL_NONE_EXCHANGE00 = 118;
        public const int EVENT_INIT_MEDAL_NONE_EXCHANGE01 = 119;
        public const int EVENT_GAMEROOM_NONE_2HUMAN = 120;
        public const int EVENT_GAMEROOM_NONE_GAME = 121;
        public const int EVENT_GAMEROOM_NOTSET_GAME = 122;
        public const int EVENT_HSC_RANKMAX = 123;
        public const int EVENT_BUNCH_GMSETUP = 124;
        public const int EVENT_INIT_TM_BATTLE = 125;
        public const int EVENT_INIT_TM_BATTLE2 = 126;
        public const int EVENT_INIT_AURA = 127;
        public const int EVENT_INIT_AURA2 = 128;
        public const int EVENT_TM_NOTENTRY = 129;
        public const int EVENT_NOTDISMISSAL_HERO = 130;
        public const int EVENT_INIT_HSC_FALSE = 131;
        public const int EVENT_LOCATE_START = 132;
        public const int EVENT_INIT_LOCATE_CANCEL = 133;
        public const int EVENT_LOCATE_BUILD = 134;
        public const int EVENT_INIT_NEWGUEST_GAMEROOM = 135;
        public const int EVENT_INIT_JOINTERM = 136;
        public const int EVENT_JOINTERM = 137;
        public const int EVENT_JOINTERM_NOTEXIST = 138;
        public const int EVENT_FINISH_DEVEL = 139;
        public const int EVENT_FINISH_LOCATIONTEST = 140;
        public const int EVENT_LOCATIONTEST_NOTDEVEL = 141;
        public const int EVENT_LOCATIONTEST_FINISH_NEXT = 142;
        public const int EVENT_DEVELMACHINE_ONLY1 = 143;
        public const int EVENT_DEVELMACHINE_MAX = 144;
        public const int EVENT_GUESTAPPEAR_CREAN = 145;
        public const int EVENT_ACTIVITYLVUP_GUESTNONE = 146;
        public const int EVENT_SHOP_HAVENUM_MAX = 147;
        public const int EVENT_BUILDSPACE_NONE = 148;
        public const int EVENT_TMHOLIDAY_COMMENT1 = 149;
        public const int EVENT_TMHOLIDAY_COMMENT2 = 150;
        public const int EVENT_TMHOLIDAY_COMMENT3 = 151;
        public const int EVENT_TMHOLIDAY_COMMENT4 = 152;
        public const int EVENT_TMHOLIDAY_COMMENT5 = 153;
        public const int EVENT_TMHOLIDAY_COMMENT_AFTER = 154;
        public const int EVENT_SERVICE3_SAMETIME = 155;
        public const int EVENT_LOCATIONTEST_NOTDESTRUCT = 156;
        public const int EVENT_RANKUP_EXPLAIN09 = 157;
        public const int EVENT_RANKUP_EXPLAIN10 = 158;
        public const int EVENT_RANKUP_EXPLAIN11 = 159;
        public const int EVENT_INIT_EXTEND_GET_MOVETENANT = 160;
        public const int EVENT_INIT_RANKUP_OK = 161;
        public const int EVENT_INIT_SHOPTOP_RANK0 = 162;
        public const int EVENT_INIT_SHOPTOP_RANK1 = 163;
        public const int EVENT_INIT_SHOPTOP_RANK2 = 164;
        public const int EVENT_INIT_SHOPTOP_RANK3 = 165;
        public const int EVENT_INIT_SHOPTOP_RANK4 = 166;
        public const int EVENT_INIT_SHOPTOP_RANK5 = 167;
        public const int EVENT_INIT_BUY_UNIFORM = 168;
        public const int EVENT_INIT_RECYCLE_WINDOW = 169;
        public const int EVENT_RECYCLE_WINDOW = 170;
        public const int EVENT_LOCATIONTEST_NOTMOVE = 171;
        public const int EVENT_INIT_WIN_DEVELGAMEMACHINE = 172;
        /// <summary>
        /// News event ids run densely from 200 to 219. Because every ordinary event id is below
        /// 173, a test of id &gt;= 200 tells the two kinds apart.
        /// </summary>
        public const int EVENT_NEWS_OPEN = 200;
        public const int EVENT_NEWS_INITTM_WIN = 201;
        public const int EVENT_NEWS_INITTM_LOSE = 202;
        public const int EVENT_NEWS_STORE_POPULAR_UP = 203;
        public const int EVENT_NEWS_NEW_GUEST = 204;
        public const int EVENT_NEWS_GETGAME10 = 205;
        public const int EVENT_NEWS_GETGAME25 = 206;
        public const int EVENT_NEWS_GETGAMEALL = 207;
        public const int EVENT_NEWS_POPULAR1000 = 208;
        public const int EVENT_NEWS_POPULAR3000 = 209;
        public const int EVENT_NEWS_POPULAR5000 = 210;
        public const int EVENT_NEWS_POPULAR10000 = 211;
        public const int EVENT_NEWS_BUILD_UFO3 = 212;
        public const int EVENT_NEWS_BUILD_OSHIBORI = 213;
        public const int EVENT_NEWS_GUEST_ABUFARA = 214;
        public const int EVENT_NEWS_BUILD_TAKOYAKI = 215;
        public const int EVENT_NEWS_INIT_DEVELGAME = 216;
        public const int EVENT_NEWS_INIT_GAMEROOM = 217;
        public const int EVENT_NEWS_BUILD_MEDAL = 218;
        public const int EVENT_NEWS_INIT_HSC = 219;
        /// <summary>
        /// Three kinds, 0 to 2, with CTASK_END (3) as their count.
        /// </summary>
        public const int CTASK_CHARA = 0;
        public const int CTASK_REPEATER = 1;
        public const int CTASK_WAIT = 2;
        public const int CTASK_END = 3;
        /// <summary>
        /// Fixed character ids take 0 to 3.
        /// </summary>
        public const int CHARA_MINAKO = 0;
        public const int CHARA_REPORTER = 1;
        public const int CHARA_WAITRESS = 2;
        public const int CHARA_ARCHITECT = 3;
        /// <summary>
        /// The first id after the four fixed characters. Any id at or above 4 falls outside the
        /// named CHARA constants.
        /// </summary>
        public const int CHARA_CUSTOMER_START = 4;
        /// <summary>
        /// Offsets into an eight-slot int record, with NODE_END (8) as its length. X/Y sit at 2/3
        /// and FROM_X/FROM_Y at 4/5, so a record stored at base offset b keeps its X at b + 2.
        /// </summary>
        public const int NODE_COST = 0;
        public const int NODE_HCOST = 1;
        public const int NODE_X = 2;
        public const int NODE_Y = 3;
        public const int NODE_FROM_X = 4;
        public const int NODE_FROM_Y = 5;
        public const int NODE_FIX = 6;
        public const int NODE_QUEUE = 7;
        public const int NODE_END = 8;
        public const int ENDING_YEAR = 16;
        public const int STAY_WEEK = 2;
        /// <summary>
        /// DATA_NONE is -1, which lies below every zero-based index in this class. DATA_OUTVALUE,
        /// 9999, is far above the largest id declared here (image 390), so neither can be mistaken
        /// for a valid id.
        /// </summary>
        public const int DATA_NONE = -1;
        public const int DATA_OUTVALUE = 9999;
        public const int EVA_MAX = 1000;
        public const int GAMEEVA_MAX = 100;
        /// <summary>
        /// Game-object types run densely from 0 to 14, and the list has no END entry.
        /// </summary>
        public const int GOBJTYPE_PLAYER = 0;
        public const int GOBJTYPE_PLAYER_USERMODE = 1;
        public const int GOBJTYPE_MAPCHIP = 2;
        public const int GOBJTYPE_MAPCHIP2 = 3;
        public const int GOBJTYPE_MAPCHIP_IMG = 4;
        public const int GOBJTYPE_MAPOBJECT = 5;
        public const int GOBJTYPE_MAPCHIP_RIVAL = 6;
        public const int GOBJTYPE_COM_SEB = 7;
        public const int GOBJTYPE_COM_IMG = 8;
        public const int GOBJTYPE_AUTODOOR = 9;
        public const int GOBJTYPE_WALLWINDOW = 10;
        public const int GOBJTYPE_EFFECT_SEB = 11;
        public const int GOBJTYPE_FUKIDASHI = 12;
        public const int GOBJTYPE_COM_SEB_ALPHA = 13;
        public const int GOBJTYPE_SHADOW = 14;
        /// <summary>
        /// All 32 bits are set (the value of uint.MaxValue). If used as a set of 1u &lt;&lt; type
        /// bits, it includes every GOBJTYPE, since the largest type, 14, needs only bit 14.
        /// </summary>
        public const uint GOBJTYPEBITS_ALL = 4294967295u;
        /// <summary>
        /// Slot offsets into an eleven-slot game-object record, 0 to 10, with GOBJP_END (11) as its
        /// length. GOBJP_TYPE at slot 0 holds one of the GOBJTYPE values by name.
        /// </summary>
        public const int GOBJP_TYPE = 0;
        public const int GOBJP_ID = 1;
        public const int GOBJP_DEPTH = 2;
        public const int GOBJP_IMG = 3;
        public const int GOBJP_SEB = 4;
        public const int GOBJP_FRAME = 5;
        public const int GOBJP_X = 6;
        public const int GOBJP_Y = 7;
        public const int GOBJP_FLAG = 8;
        public const int GOBJP_LAYER = 9;
        public const int GOBJP_ALPHA = 10;
        public const int GOBJP_END = 11;
        /// <summary>
        /// ZLIST ids run from 0 to 3, with ZLIST_END (4) as their count.
        /// </summary>
        public const int ZSCALE = 100;
        public const int ZLIST_NORMAL = 0;
        public const int ZLIST_OFFSCREEN1 = 1;
        public const int ZLIST_OFFSCREEN2 = 2;
        public const int ZLIST_TMP = 3;
        public const int ZLIST_END = 4;
        public const int DEPTH_GROUND = 0;
        public const int DEPTH_NORMAL = 100;
        public const int CONNER_NORMAL = 0;
        public const int CONNER_TALK = 1;
        /// <summary>
        /// Effect types run densely from 0 to 11. EFTYPE_NO is 0, so an effect type that has never
        /// been set reads as EFTYPE_NO.
        /// </summary>
        public const int EFTYPE_NO = 0;
        public const int EFTYPE_VSTOP = 1;
        public const int EFTYPE_VSTOP_YOKO = 2;
        public const int EFTYPE_PARABOLA = 3;
        public const int EFTYPE_VELOCITY = 4;
        public const int EFTYPE_ANIME = 5;
        public const int EFTYPE_H_FUKIDASHI = 6;
        public const int EFTYPE_HEART = 7;
        public const int EFTYPE_HEART2 = 8;
        public const int EFTYPE_COIN_AROUND = 9;
        public const int EFTYPE_MOVEPOS = 10;
        public const int EFTYPE_MOVEPOS_PARABOLLA = 11;
        public const int EFDISX_HEART = 6;
        public const int EFDISY_HEART = 10;
        /// <summary>
        /// Effect ids run densely from 0 to 43, and EFID_MAX (44) is their count. In the GETMONEY
        /// run the suffix is one less than the id: GETMONEY00 is 1 and GETMONEY03 is 4, with plain
        /// GETMONEY at 0.
        /// </summary>
        public const int EFID_GETMONEY = 0;
        public const int EFID_GETMONEY00 = 1;
        public const int EFID_GETMONEY01 = 2;
        public const int EFID_GETMONEY02 = 3;
        public const int EFID_GETMONEY03 = 4;
        public const int EFID_GETMONEY04 = 5;
        public const int EFID_GETMONEY05 = 6;
        public const int EFID_GETMONEY06 = 7;
        public const int EFID_GETMEDAL_NEW = 8;
        public const int EFID_GETMEDAL = 9;
        public const int EFID_SMOKE00 = 10;
        public const int EFID_H_FUKIDASHI = 11;
        public const int EFID_H_FUKIDASHI2 = 12;
        public const int EFID_H_FUKIDASHI_GENRE = 13;
        public const int EFID_HEART = 14;
        public const int EFID_HEART_MINI = 15;
        public const int EFID_COIN = 16;
        public const int EFID_COIN_AROUND = 17;
        public const int EFID_LVUP = 18;
        public const int EFID_GET_TECH = 19;
        public const int EFID_GET_GENRE = 20;
        public const int EFID_GET_ICON = 21;
        public const int EFID_GET_EXP = 22;
        public const int EFID_GETVALUE_ICON = 23;
        public const int EFID_GETVALUE_ICON_HUMAN = 24;
        public const int EFID_GETVALUE_ICON_DEVEL = 25;
        public const int EFID_GETVALUE_EXP = 26;
        public const int EFID_SUBW_ICONMOVE = 27;
        public const int EFID_SUBW_PARABOLLA_MOVE = 28;
        public const int EFID_SUBW_DEVELSAT = 29;
        public const int EFID_SUBW_GETSCORE = 30;
        public const int EFID_SUBW_GETSCORE_YOKO = 31;
        public const int EFID_GET_STOREPOPULAR = 32;
        public const int EFID_RECOVER02 = 33;
        public const int EFID_RECOVER00 = 34;
        public const int EFID_RECOVER01 = 35;
        public const int EFID_KIRAN = 36;
        public const int EFID_KIRAN_9 = 37;
        public const int EFID_KIRAKIRA = 38;
        public const int EFID_TM_HIT = 39;
        public const int EFID_TM_JUMPSMOKE = 40;
        public const int EFID_GET_HEART = 41;
        public const int EFID_DISP_FIREBAR = 42;
        public const int EFID_TM_DAMAGE = 43;
        public const int EFID_MAX = 44;
        /// <summary>
        /// Slot offsets into a three-slot record, 0 to 2, with ED_END (3) as its length.
        /// </summary>
        public const int ED_TYPE = 0;
        public const int ED_DIS = 1;
        public const int ED_TIME = 2;
        public const int ED_END = 3;
        public const int OFF_M_SY = 100;
        /// <summary>
        /// This is the only string constant here. Like the int constants it is const, so its text
        /// is copied into compiled callers.
        /// </summary>
        public const string newsName = "ｱﾐｭｰｽﾞﾒﾝﾄ通信";
        /// <summary>
        /// These two are private, so only code inside AppData can refer to them. sendState_ below
        /// starts at 0, the value of SENDSTATE_WAIT.
        /// </summary>
        private const int SENDSTATE_WAIT = 0;
        private const int SENDSTATE_CONNECTING = 1;
        /// <summary>
        /// Speech-bubble ids run densely from 0 to 44, and FUKIDASHI_END (45) is their count.
        /// </summary>
        public const int FUKIDASHI_MANSITSU = 0;
        public const int FUKIDASHI_YOUKOSO = 1;
        public const int FUKIDASHI_YOROSIKU = 2;
        public const int FUKIDASHI_KIGAE = 3;
        public const int FUKIDASHI_KAEROU = 4;
        public const int FUKIDASHI_KANRYOU = 5;
        public const int FUKIDASHI_ONAKASUITA = 6;
        public const int FUKIDASHI_NODOKAWAITA = 7;
        public const int FUKIDASHI_MORECHAU = 8;
        public const int FUKIDASHI_TAIKUTSU = 9;
        public const int FUKIDASHI_UMAI = 10;
        public const int FUKIDASHI_FUTSUU = 11;
        public const int FUKIDASHI_MAZUI = 12;
        public const int FUKIDASHI_TANOSII = 13;
        public const int FUKIDASHI_TSUMARANAI = 14;
        public const int FUKIDASHI_EVALIATION = 15;
        public const int FUKIDASHI_MOOD_UP = 16;
        public const int FUKIDASHI_MOOD_DOWN = 17;
        public const int FUKIDASHI_IIYUDA = 18;
        public const int FUKIDASHI_FOO = 19;
        public const int FUKIDASHI_MOGUMOGU = 20;
        public const int FUKIDASHI_ATSUI = 21;
        public const int FUKIDASHI_SAMUI = 22;
        public const int FUKIDASHI_ATSUI2 = 23;
        public const int FUKIDASHI_SAMUI2 = 24;
        public const int FUKIDASHI_GOKURAKUDA = 25;
        public const int FUKIDASHI_TSURUTSURU = 26;
        public const int FUKIDASHI_TSUKARE_TORERU = 27;
        public const int FUKIDASHI_IYASARERU = 28;
        public const int FUKIDASHI_GENKINI_NATTA = 29;
        public const int FUKIDASHI_MANZOKU1 = 30;
        public const int FUKIDASHI_MANZOKU2 = 31;
        public const int FUKIDASHI_MANZOKU3 = 32;
        public const int FUKIDASHI_MANZOKU4 = 33;
        public const int FUKIDASHI_MANZOKU5 = 34;
        public const int FUKIDASHI_MANZOKU6 = 35;
        public const int FUKIDASHI_IIHUNNIKI = 36;
        public const int FUKIDASHI_OHURO_NAI = 37;
        public const int FUKIDASHI_SUTEKI = 38;
        public const int FUKIDASHI_MATA_KOYOU = 39;
        public const int FUKIDASHI_HAJIMEMASITE = 40;
        public const int FUKIDASHI_AAA = 41;
        public const int FUKIDASHI_UWA = 42;
        public const int FUKIDASHI_KYAA = 43;
        public const int FUKIDASHI_SINJIRARENAI = 44;
        public const int FUKIDASHI_END = 45;
        /// <summary>
        /// STEP_X is exactly half of SIZE_W (30 × 2 = 60). STEP_Y is 15 while SIZE_H is 29, one
        /// short of twice STEP_Y, so the two heights are not in an exact 1:2 ratio.
        /// </summary>
        public const int STEP_X = 30;
        public const int STEP_Y = 15;
        public const int SIZE_W = 60;
        public const int SIZE_H = 29;
        public const int POPUP_BASETIME = 80;
        /// <summary>
        /// Two indices, 0 and 1.
        /// </summary>
        public const int PUP_LVUP_ARY_DATA = 0;
        public const int PUP_LVUP_ARY_MAX = 1;
        /// <summary>
        /// These are private, so only code inside AppData can use them. The two heights differ by 2
        /// (18 and 20).
        /// </summary>
        private const int POPMEG_H1 = 18;
        private const int POPMEG_H2 = 20;
        /// <summary>
        /// The span between the two values is 228 − 30 = 198.
        /// </summary>
        public const int MSG_LEFT = 30;
        public const int MSG_RIGHT = 228;
        public const int PARAM_MA1 = 10;
        public const int PARAM_MA2 = 7;
        /// <summary>
        /// Five type ids, 0 to 4, with no END entry.
        /// </summary>
        public const int BUILD_LB_FUKIDASI_TYPE_STR = 0;
        public const int BUILD_LB_FUKIDASI_TYPE_HEART = 1;
        public const int BUILD_LB_FUKIDASI_TYPE_GENERATION = 2;
        public const int BUILD_LB_FUKIDASI_TYPE_MEDAL_EXCHANGE = 3;
        public const int BUILD_LB_FUKIDASI_TYPE_MONEY = 4;
        /// <summary>
        /// These three form references start null and stay null until assigned.
        /// </summary>
        public form.BootForm frmBoot_;
        public form.TitleForm frmTitle_;
        public form.GameForm frmGame_;
        /// <summary>
        /// Each resource manager is a separate field that starts null. The RSRES record ids above
        /// are a different numbering from these fields, so a field's position in this list is not
        /// its RSRES value.
        /// </summary>
        public kairo.unity.ui.ResourceManager resCom_;
        public kairo.unity.ui.ResourceManager resMapChip_;
        public kairo.unity.ui.ResourceManager resEvent_;
        public kairo.unity.ui.ResourceManager resEffect_;
        public kairo.unity.ui.ResourceManager resHuman_;
        public kairo.unity.ui.ResourceManager resHumanWoman_;
        public kairo.unity.ui.ResourceManager resClerk_;
        public kairo.unity.ui.ResourceManager resKairo_;
        public kairo.unity.ui.ResourceManager resTM_;
        public kairo.unity.ui.ResourceManager resGameAnime_;
        public int shopSeIndex;
        public kairo.unity.ui.ResourceManager resSound_;
        /// <summary>
        /// The SYSSAVE* indices name slots of one save and the SAVE* indices slots of the other,
        /// and the same number means different slots in each. Index 1, for example, is
        /// SYSSAVEI_FLAG in the system save but SAVEI_YEAR in the game save. Both Property
        /// references start null.
        /// </summary>
        public kairo.unity.util.Property sysSave_;
        public kairo.unity.util.Property save_;
        public java.util.Vector popupScriptBuffer_;
        /// <summary>
        /// Static, so a single array is shared by every AppData instance. It is null until
        /// assigned.
        /// </summary>
        public static string[] talks_;
        /// <summary>
        /// Despite its upper-case name, this is a mutable private instance field and not a
        /// constant. It starts at 0.
        /// </summary>
        private int NOWSTORE_INDEX;
        /// <summary>
        /// If these three arrays describe the same items by position, they must be kept the same
        /// length so that one index stays valid in all of them.
        /// </summary>
        public int[] newsTypes_;
        public string[] newsTitles_;
        public string[] newsTexts_;
        public kairo.unity.ui.ResourceManager resChip_;
        public kairo.unity.ui.ResourceManager resChipSeason_;
        public int loadedChipResourceSeason_;
        public string[] manualTexts_;
        /// <summary>
        /// The image and its Graphics are separate fields and both start null.
        /// </summary>
        public kairo.unity.ui.Image imgOffScreen_;
        public kairo.unity.ui.Graphics graOffScreen_;
        /// <summary>
        /// offMoney_ is a long (64-bit), unlike the int values next to it, so money values beyond
        /// int range fit only here.
        /// </summary>
        public int offSeason_;
        public int offYear_;
        public int offMonth_;
        public int offWeek_;
        public int offHour_;
        public int offSec_;
        public long offMoney_;
        public int offWeatherAlpha_;
        public int offScore1_;
        public int offScore2_;
        public int[] eventNum_;
        public java.util.Vector delayEvents_;
        public string[] eventMsgs_;
        /// <summary>The game room's special bonuses (SubForm.GAMEROOM_SPBONUS_*): name and hearts given.</summary>
        public string[] grSpBonusName_;
        public int[] grSpBonusValue_;
        /// <summary>
        /// Static, so every AppData instance sees the same slot value. It starts at 0 until code
        /// assigns it.
        /// </summary>
        public static int currentSaveSlot_;
        public string[] characterSource_;
        public string platform_;
        public bool alphaRectPossible_;
        public game.Camera camera;
        public game.Map map_;
        /// <summary>
        /// A jagged array. Each row is its own array and starts null after the outer array is
        /// created, so each row needs its own allocation before an element can be read.
        /// </summary>
        public game.Mapchip[][] mapchip_;
        /// <summary>
        /// Also jagged, with int elements instead of Mapchip objects. Its rows are allocated
        /// separately from those of mapchip_.
        /// </summary>
        public int[][] mapchipRival_;
        public java.util.Vector humans_;
        public java.util.Vector groups_;
        /// <summary>
        /// Each table is a separate array reference that starts null. The names match the SAVEB_*
        /// slot names above.
        /// </summary>
        public data.BaseGameData[] baseGameData_;
        public data.TMData[] tmData_;
        public data.TMBonusData[] tmBonusData_;
        public data.MapchipData[] mapchipData_;
        public data.GuestData[] guestData_;
        public data.ActivityData[] activityData_;
        public data.GenerationData[] generationData_;
        public data.RankUpTerm[] rankUpTerm_;
        public data.HscData[] hscData_;
        public data.ActData[] actData_;
        public data.AttackData[] attackData_;
        public data.ActChara[] actChara_;
        public data.ItemData[] itemData_;
        public data.SpCornerData[] spCornerData_;
        public int saveLine_;
        public int errorLine;
        /// <summary>
        /// effectV0_ and effectA_ are per-instance int arrays. EFPY_HEART is a static float array,
        /// so one copy is shared by every instance.
        /// </summary>
        public int[] effectV0_;
        public int[] effectA_;
        public static float[] EFPY_HEART;
        /// <summary>
        /// Private state that starts at 0, which equals SENDSTATE_WAIT.
        /// </summary>
        private int sendState_;
        /// <summary>
        /// Two private image/Graphics pairs. Each member of a pair is its own field and starts
        /// null.
        /// </summary>
        private kairo.unity.ui.Image imgOutline1_;
        private kairo.unity.ui.Graphics graOutline1_;
        private kairo.unity.ui.Image imgOutline2_;
        private kairo.unity.ui.Graphics graOutline2_;
        public int settleX_;
        public int settleY_;
    }
}
