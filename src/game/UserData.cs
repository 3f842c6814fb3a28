/*
 * Declares the shared game state of UserData: references to the canvas and managers, lists and int
 * arrays for machines, clerks, guests, tournaments, activities and month-end display, and the
 * integer constants that name slots inside those arrays and the codes stored in them. Most lists
 * are untyped Vector objects, so the constants are the only description of what each element
 * holds. Counts such as D_MAX, THOLD_MAX and PL_MAX must stay equal to the number of named slots
 * before them, and several array sizes written as literals repeat these counts. The private
 * constructor shown calls Init, so setup beyond the field initializers here happens there.
 */
using java.util;
using kairo.unity.ui;
using kairo.unity.m3d4.util3d;
using main;
using form;

namespace game
{
public partial class UserData {
	/// <summary>
	/// Static storage for a UserData object. Because the constructor is private, only code inside
	/// this class can create the value put here.
	/// </summary>
	private static UserData instance;

	/// <summary>
	/// Static, unlike the canvas and manager references after it, so one AppData reference is
	/// shared by every UserData object and can be reached without one.
	/// </summary>
	public static AppData apdat_;
	public Canvas canvas_;
	private FormManager formMan_;
	public TournamentManager tournamentManager_;

	////////////////////////////
	//げーむましーん
	////////////////////////////
	public Vector gameMachineList_;			//ゲームマシン設置リスト	
	public Vector gameDataList_;				//データなどのリスト
	public Vector clerkList_;						//店員リスト
	/// <summary>
	/// Codes 0 to 14 are all distinct and D_MAX (15) is their count, so an array sized D_MAX has
	/// one slot per code. D_RANK and D_RANK_MONTH carry the same note but are separate slots.
	/// </summary>
	public const int	//種類
		D_YEAR		= 0,	//年
		D_MONEY		= 1,	//所持金
		D_HEART		= 2,	//ヒロインポイント
		D_STOREPOPULAR		= 3,	//店舗の人気
		D_ACTIVITYLV		= 4,	//アクティビティレベル
		D_GUESTNUM		= 5,	//客の合計人数
		D_GAMENUM		= 6,	//プレイされたゲーム合計回数
		D_TM_WINNUM	= 7,	//大会所持つ合計回数
		D_TM_RANK	= 8,		//今の大会ランク
		D_TM_POINT	= 9,		//今の大会ポイント数
		D_HSC_WINNUM	= 10,	//指名手配所持つ合計回数
		D_TOP_GODDFNUM	= 11,	//総友達数の記録
		D_TOP_GUESTLV	= 12,	//総ファンレベルの記録
		D_RANK	= 13,		//お店のランク
		D_RANK_MONTH	= 14,		//お店のランク
		D_MAX		= 15;

	public int nowRank_;

	/// <summary>
	/// EVA_LINE (250) is a quarter of EVA_MAX (1000).
	/// </summary>
	public const int
		EVA_MAX = 1000,
		EVA_LINE = 250,
		EVA_LINE_VALUE = 800;

	//////////////////
	//月末表示アニメ用データ
	public int monthWindowState_;
	public int monthWindowStateCnt_;
	public int monthCnt_;
	public int eventActFlg_;
	public int monthSellTop;
	/// <summary>
	/// MWSTATE_NOTDISP is 0, and int fields start at 0 in C#, so an untouched monthWindowState_
	/// equals the not-displayed code. The other five states are 1 to 5.
	/// </summary>
	public const int
		MWSTATE_NOTDISP = 0,
		MWSTATE_MONSTER = 1,
		MWSTATE_INCOME	= 2,
		MWSTATE_ACTIVITY	= 3,
		MWSTATE_NEXTSEASON	= 4,
		MWSTATE_POPULAR	= 5;
	/// <summary>
	/// Has the same value as MWSTATE_INCOME.
	/// </summary>
	public const int MWANIME_STATE_START = 2;
	/////////

	public int appear_rate;
	//本日のベンチタスク//
	public Vector benchTask_;
	/// <summary>
	/// BENCHTASKIDX_UID and BENCHTASKIDX_NUM are slots 0 and 1 of a record whose length is
	/// BENCHTASKIDX_MAX (2). BENCHUSE_SPRATE shares the value 0 with BENCHTASKIDX_UID, so the two
	/// must not be confused when reading a record.
	/// </summary>
	public const int
		BENCHTASKIDX_UID     =0,
		BENCHTASKIDX_NUM     =1,
		BENCHTASKIDX_MAX     =2,
		BENCHUSE_SPRATE		 =0;
	//ヘルツ
	public int heartNum_;
	//開発ポイント
	public int develPointNum_;
	//ゲームをクリアしたか
	public int[] gameClearNum_;
	///////////////////////

	//////////////////////////
	//ヒロインポイント関連
	//////////////////////////
	public const int
		MAINRTID_ENTRY = 0,
		MAINRTID_GOODFRIEND = 1;
	public const int
		MAINRTID_H_ENTRY = 36,
		HEARTBAR_H = 15;

	/// <summary>
	/// Created by its initializer, so it is already non-null when the constructor calls Init.
	/// </summary>
	public Vector trwin_ = new Vector();

	///大会のエントリー記録
	public Vector tHoldList_;
	public int[] tHold_;
	/// <summary>
	/// Slots 0 to 5, with THOLD_MAX (6) as the record length.
	/// </summary>
	public const int
		THOLD_STATE			= 0,		//ステータス
		THOLD_STATECNT		= 1,		//ステータスモニタ
		THOLD_ENTRYCH_CNT	= 2,
		THOLD_TM_MAKER		= 3,	
		THOLD_TM_TMINDEX	= 4,
		THOLD_TM_MONTH		= 5,
		THOLD_MAX		    = 6;

	public const int
		THOLDSTATE_NONE		= 0,
		THOLDSTATE_ENTRY	= 1;

	//TM
	public int[] tm_;						//大会の諸々
	public int[] tmTotalData_;			//大会の合計データ
	//購入した建築数
	public int buildNum_;
	//打ち上げ花火による人気ボーナス
	public int popularActBonus_;
	//サイン帳関連の各種情報
	public int[] activityCapData_;			//文字と表示するアンケートをセット
	public Vector activityCapList_;			//実行中のアンケートリスト
	////////////アクティビティーメーターの数値
	public int[] actMeter_;
	public int[] shopMeter_;
	//オートドア
	public Vector autoDoorList_;
	//表示対象の床のマップチップid
	public int mapchipFloorId_;
	public int[] grGuestAry_;
	public int[] grData_;
	public int[] hscGuestAry_;			//指名手配リストに入っているお客
	public int[] activityEffUp_;			//活動の結果アップ状態(0-FFF)
	//維持費
	public int[] upKeep_;
	/// <summary>
	/// Three upkeep categories, 0 to 2, with UPKEEPIDX_MAX (3) as the length of an array holding
	/// one cost per category.
	/// </summary>
	public const int
		UPKEEPIDX_CHARA = 0,
		UPKEEPIDX_GAMEMACHINE = 1,
		UPKEEPIDX_ACTIVITY = 2,
		UPKEEPIDX_MAX = 3;
	/// <summary>
	/// TMJOINMODE is a compile-time constant equal to TMJOINMODE_USER, so any branch on it is fixed
	/// when the code is built. Setting it to 1 selects the TMJOINMODE_AUTO value instead.
	/// </summary>
	public const int
		TMJOINMODE_USER = 0,
		TMJOINMODE_AUTO = 1,
		TMJOINMODE = 0;
	//プランニング（再生処理をしたか）
	public int[] mPlan_;
	//月末の変化データ（表示用）
	public int[] monthDispData_;
	//月末の変化データ（ハイスコアのみ）（表示用）
	public int[] monthDispDataHigh_;
	//2個たまったらTRUE
	public bool[] monthDispDataHighFlg_;
	public int extendNum_;
	public int extendAbleNum_;
	public bool isTmJoin_exhibitionMatch_;
	public int hscAchieveNum_;	//達成した指名手配（エフェクト用）
	//登場済みギャルの数
	public int grNum_;

	//開発パラメータ
	public int[] develParam_;
	/// <summary>
	/// The block holds two separate sets that reuse the same small numbers. Positions 0 to 5 use
	/// DEVELPARAM_MAX (6) as the count, and state codes run from 0 to 3, so a state code has no
	/// meaning as a position.
	/// </summary>
	public const int
	DEVELPARAM_DEVELOPER = 0,
	DEVELPARAM_GAME		 = 1,
	DEVELPARAM_ITEM1	 = 2,
	DEVELPARAM_STATE	 = 3,
	DEVELPARAM_STARTWEEKNUM = 4,
	DEVELPARAM_DEVELNUM	= 5,
	DEVELPARAM_MAX		 = 6,

	DEVELPARAMSTATE_NOTHING			 = 0,
	DEVELPARAMSTATE_DEVEL_FINISH		 = 1,
	DEVELPARAMSTATE_DEVELPARAUP_FINISH	= 2,
	DEVELPARAMSTATE_LOCATIONTEST		= 3;

	/// <summary>
	/// Unlike the other lists, this one is the generic Vector, so each element is typed as a jagged
	/// int array and needs no cast.
	/// </summary>
	public Vector<int[][]> develBtmItemList_;
	public Vector develRoadItemList;

	public int[] ary_develAdd_;

	public const int
		TPPLAY_ID_TOWNRANK 	 = 0,
		TPPLAY_ID_POPULAR	 = 1,
		TPPLAY_ID_CHARANUM	 = 2,
		TPPLAY_ID_TENANTNUM	 = 3,
		TPPLAY_ID_QUESTNUM	 = 4,
		TPPLAY_ID_DOWNNUM	 = 5,
		TPPLAY_ID_MPOTNUM	 = 6,
		TPPLAY_ID_INCOME_TENANT = 7,
		TPPLAY_ID_INCOME_MONSTER = 8,
		TPPLAY_ID_INCOME_CHARA = 9,
		TPPLAY_ID_END		 = 10;

	/// <summary>
	/// TPPLAY_STOCK_NUM (30) and TPPLAY_ID_END (10) equal the literal sizes {30, 10} given for
	/// tpplay_stock below. That array repeats the numbers instead of naming these constants, so
	/// both places must change together.
	/// </summary>
	public const int
		TPPLAY_STOCK_NUM 	 = 30;

	public int uniformFlag_;

	//その月のプレイヤーランキングデータ
	public int[][][] records_ = JTool.MakeArray<int[][][]>(new int[]{
			12, 	//ID
			5,
			2});	//数値、名前

	/// <summary>
	/// RECORD_ID_END (5) equals the number of RECORD_NAME entries and the middle size 5 used for
	/// records_ above. Adding a kind means growing all three.
	/// </summary>
	public const int
		RECORD_ID_GAMEMACHINE	 = 0,
		RECORD_ID_ACTIVITY		 = 1,
		RECORD_ID_CLERK			 = 2,
		RECORD_ID_SHOP			 = 3,
		RECORD_ID_ELSE			 = 4,
		RECORD_ID_END			 = 5;
	/// <summary>What the money of each RECORD_ID_* kind came from or went on.</summary>
	public static readonly string[] RECORD_NAME = { "游戏机", "活动", "店员", "商店", "其他" };

	//その月占有した日数
	public int[] pRankMonth_;

	//組んだデータを格納するリスト
	public int[][] tpplay_stock = JTool.MakeArray<int[][]>(new int[]{30, 10});

	//流行語大賞のデータ
	public int[][][] tpClear_ = JTool.MakeArray<int[][][]>(new int[]{
		2,
		7,
		2});	//データ(0)とID(1)

	/// <summary>
	/// TPCLEAR_MAX (2) matches the first size, 2, used for tpClear_ above.
	/// </summary>
	public const int
		TPCLEAR_TRANK		 = 0,
		TPCLEAR_QRANK		 = 1,
		TPCLEAR_MAX			 = 2;

	//会議システム
	public Vector dList_;
	/// <summary>
	/// A const, so any branch on it is fixed at build time.
	/// </summary>
	public const bool USE_DLIST = true;

	//ロケーションテスト用パラメータ
	public Vector locationTestParamList_;
	/// <summary>
	/// Slots 0 to 7 of one location-test record: three message indexes in a row (1 to 3), then
	/// three up-icon fields (4 to 6), then the score. LOCATIONTESTPARAM_ARY_MAX (8) is the length.
	/// </summary>
	public const int
	LOCATIONTESTPARAM_ARY_GUESTDATAID = 0,
	LOCATIONTESTPARAM_ARY_MSG_INDEX0 = 1,
	LOCATIONTESTPARAM_ARY_MSG_INDEX1 = 2,
	LOCATIONTESTPARAM_ARY_MSG_INDEX2 = 3,
	LOCATIONTESTPARAM_ARY_UPICON_TYPE = 4,
	LOCATIONTESTPARAM_ARY_UPICON_TYPEINDEX = 5,
	LOCATIONTESTPARAM_ARY_UPICON_VALUE = 6,
	LOCATIONTESTPARAM_ARY_SCORE = 7,
	LOCATIONTESTPARAM_ARY_MAX = 8;

	//クリア報酬を自動で格納するリスト
	public Vector creanItemAutoStockList_;

	public Vector save_develItemList_;

	//ギャラリー
	public const int
	GALLERY_DATA	    = 0,
	GALLERY_PX			= 1,
	GALLERY_PY			= 2,
	GALLERY_ACTSTATE	= 3,
	GALLERY_ACTSTATECNT	= 4,
	GALLERY_FUKIDASHICNT= 5,
	GALLERY_FUKIDASHIINDEX= 6,
	GALLERY_PASSER_DIRECT= 7,
	GALLERY_MAX			= 8,

	GALLERYACTSTATE_TATI 	= 0,
	GALLERYACTSTATE_JAMP 	= 1,
	GALLERYACTSTATE_PASSER 	= 2,
	GALLERYJAMP_TIME		= 8,
	GALLERYJAMP_DIS			= 3,
	GALLERYFUKIDASHI_TIME	= 20	//フキダシの表示時間
	;

	//扉付近にモブ人を作ります
	private int[] GALLERY_PASSER_OY = new int[]{ 152, 164};
	//ギャラリーデータ
	private Vector galleryList_ = new Vector();	

	//////////////////
	//今表示されているプレイヤー情報（TOP用）
	public int frame_;
	//TMの勝利者
	public string tmTeamName_ = "我们的朋友\0\0";
	/// <summary>
	/// Has no initializer, so it stays null until something assigns it, unlike galleryList_ and
	/// appearList.
	/// </summary>
	public Vector[] playerList_;

	//プレイヤー情報表示の実処理
	public const int
	PL_PX = 0,
	PL_PY = 1,
	PL_DATA = 2,
	PL_INDEX = 3,
	PL_SEB = 4,
	PL_FRAME = 5,
	PL_ANIMEINDEX = 6,
	PL_DIRECT = 7,
	PL_HANDMOTION = 8,
	PL_HANDMOTIONCNT = 9,
	PL_AY = 10,
	PL_PLAYSTATE = 11,
	PL_PLAYSTATECNT = 12,
	PL_PLAYSIDE = 13,
	PL_MAX = 14,

	PLPLAYSTATE_NOTPLAY	 = 0,
	PLPLAYSTATE_PLAY	 = 1,
	PL_ONEPLAYTIME = 80,//一人当たり何フレーム使うか
	GALLERYPOS_MULTI = 100;

	//表示人数の上下限
	private int[] APPEAR_RATE = {60, 160};
	/// <summary>
	/// Each of these pairs is in ascending order, like APPEAR_RATE above. They are instance arrays
	/// rather than consts, so their contents can be changed at run time.
	/// </summary>
	private int[] APPEAR_RATE2 = {5, 20};
	private int[] APPEAR_RATE3 = {100, 250};
	private int[] APPEAR_TM_RATE = {70, 300};
	private Vector appearList = new Vector();
	/// <summary>
	/// A two-slot array, the same shape as the APPEAR_* pairs, starting as {0, 0}.
	/// </summary>
	public int[] appearRate = new int[2];
	/// <summary>
	/// These are public mutable fields rather than consts, so other code may change the limit of 22
	/// and the {20, 50} pair while the game runs.
	/// </summary>
	public int PASSER_LIMIT = 22;
	public int[] PASSER_RATE = {20, 50};

	//自動ドアへの設定
	public const int
			ADIDX_ADDRESS_X=0,	//座標
			ADIDX_ADDRESS_Y=1,	//座標
			ADIDX_INFO		=2,	//個人として存在する情報を持たせる（左右上）
			ADIDX_DOORCNT   =3,	//ドアの開く時間モニタ
			ADIDX_OPENWAIT	=4,	//ドアの閉まるまでの時間モニタ
			ADIDX_MAX		=5;
	/// <summary>
	/// Private, unlike the two timing constants after it.
	/// </summary>
	private const int AUTODOOR_AROUNDLEN		=1;
	/// <summary>
	/// AUTODOOR_OPENWAIT (40) is four times this open time.
	/// </summary>
	public const int AUTODOOR_OPENTIME		=10;
	public const int AUTODOOR_OPENWAIT		=40;

	////////////////////////////
	//当たり判定
	////////////////////////////
	private const int P_W = 4;
	//MovePoint用当たり判定情報
	private int[][] temp_collisionData = JTool.MakeArray<int[][]>(new int[]{10, 4});	//最大10個まで判定格納
	public const float
		COLLISION_H = 6f;		//幅（高さ）
	private const int
		N = 5;
	public const int
		COLLISIONID_PLAYER		 = 0,
		COLLISIONID_MOVEPOINT	 = 1;
	/// <summary>
	/// Both are static and have no initializer, so they are null until assigned, and any value set
	/// is shared by every UserData object.
	/// </summary>
	public static Vector3D[][] COLLISION_GPOS;
	public static int[][][] COLLISION_SPOS;

	////////////////////////////
	//ゲーム進行
	////////////////////////////
	//タイム管理いろいろ（配列）
	public const int
		TM_STATE			= 0,		//ステータス
		TM_STATECNT		= 1,		//ステータスモニタ
		TM_MAKER		= 2,		//大会主催者
		TM_TMINDEX		= 3,
		TM_GAMEPLAY_STATE		= 4,		//ゲームプレイステータス
		TM_GAMEPLAY_STATECNT	= 5,		//コントロールステータス
		TM_LEADERID		= 6,		//リーダーのID
		TM_GAMEPLAY_PLAYNUM_1P	= 7,		//次のゲームで遊ぶ計画
		TM_GAMEPLAY_PLAYNUM_2P	= 8,		//次のゲームで遊ぶ計画
		TM_GAMEPLAY_SCORE_1P	= 9,		//得点
		TM_GAMEPLAY_SCORE_2P	= 10,		//得点
		TM_FIRSTENEMYINDEX	= 11,
		TM_MAX			    = 12;

	//状態
	public const int
	TMSTATE_NONE					= 0,		//出現前
	TMSTATE_TM_START				= 1,	//大会開始
	TMSTATE_CURTAIN_OPEN1			= 2,	//カーテンが開く
	TMSTATE_INTRODUCT				= 3,	//自己紹介シーン（左方向にキャラ移動）
	TMSTATE_INTRODUCT2				= 4,	//自己紹介シーン（左方向にキャラ移動）
	TMSTATE_APPEAR_ATEAM			= 5,	//チームAメンバー登場カウント
	TMSTATE_APPEAR_BTEAM			= 6,	//チームBメンバー登場カウント
	TMSTATE_GAME_START_PRIPARE		= 7,	//開始にあたって
	TMSTATE_GAME_LETS_START			= 8,	//レッツすとーーーーーーーーー
	TMSTATE_GAME_MAIN				= 9,
	TMSTATE_GAME_MAIN_FINISH		= 10,	//タイムアップ号チャラリラリーン
	TMSTATE_GAME_MAIN_RESULT		= 11,	//結果発表
	TMSTATE_CURTAIN_CLOSE1			= 12,	//カーテンが閉まる
	TMSTATE_CURTAIN_OPEN2			= 13,
	TMSTATE_INTRODUCT2_2			= 14,
	TMSTATE_APPEAR_ATEAM2			= 15,
	TMSTATE_APPEAR_BTEAM2			= 16,
	TMSTATE_GAME_START_PRIPARE2		= 17,
	TMSTATE_GAME_LETS_START2		= 18,
	TMSTATE_GAME_MAIN2				= 19,
	TMSTATE_GAME_MAIN_FINISH2		= 20,
	TMSTATE_GAME_MAIN_RESULT2		= 21,
	TMSTATE_CURTAIN_CLOSE2			= 22,	//カーテンが閉まる
	TMSTATE_CURTAIN_OPEN3			= 23,
	TMSTATE_AWARD					= 24,
	TMSTATE_TM_END					= 25;		//大会終了
	public const int
	//タイム管理の共通データ
	TM_CURTAION_ADDH				= -25,//幕出現の位置補正
	TM_CURTAION_H					= 145,//幕が動く高さ
	TMTIME_WINDOW_OPEN				= 12,//表示時間
	TMTIME_APPEAR					= 60,//変化・時間
	TMTIME_LETSSTART				= 50,//スタートまで
	TMAWARD_OX						= 7600,//賞品位置
	TMAWARD_OY						= 16700,//賞品位置
	TMAWARD_MA_W					= 1000,//賞品位置
	TMAWARD_MA_H					= 1000,//賞品位置
	TMAWARD_TOPOX					= 300;	//表彰価格表位置

	//タイム大会
	private int tmAppearRate_;

	public const int
	TMTEAM_NUM = 0,
	TMTEAM_RESULT = 1,
	TMTEAM_MAX = 2;

	//アクティビティ
	public const int
	ACTCAP_CONTENT			= 0,
	ACTCAP_GAME				= 1,	//今ゲーム中is?
	ACTCAP_STATE			= 2,	//ステータス
	ACTCAP_STATECNT			= 3,	//ステータスモニタ
	ACTCAP_MAX				= 4,
	//アクティビティに関する項目
	ACTCAPCONTENT_CAPTURE		= 0,
	ACTCAPCONTENT_INTERATION	= 1,
	ACTCAPCONTENT_INTRODUCTION	= 2,
	ACTCAPCONTENT_MAX			= 3,
	//アクティビティのステータス
	ACTCAPSTATE_NONE			= 0,
	ACTCAPSTATE_ACT				= 1,
	//サイン帳へのキャラの返答
	ACTCAPCOMMENT_CAPTURE		= 0,
	ACTCAPCOMMENT_INTERACTION	= 1,
	ACTCAPCOMMENT_INTRODUCTION	= 2,
	ACTCAPCOMMENT_COMMON		= 3;

	//トーナメントの各種データ
	public const int
	TTD_NUM_JOIN			= 0,	//参加数
	TTD_NUM_VICTORY			= 1,	//優勝数
	TTD_NUM_LOSE_CONTINUE	= 2,	//連続して敗退の数
	TTD_DATA_POINT			= 3,	//ポイント（Max 255）
	TTD_DATA_RANK			= 4,	//今のランク
	TTD_DATA_BATTLEPOINT	= 5,	//勝利した団体の戦闘力の合計
	TTD_WINNUM_RANK_F		= 6,	//勝利した各ランクの数
	TTD_WINNUM_RANK_E		= 7,	//勝利した各ランクの数
	TTD_WINNUM_RANK_D		= 8,	//勝利した各ランクの数
	TTD_WINNUM_RANK_C		= 9,	//勝利した各ランクの数
	TTD_WINNUM_RANK_B		= 10,	//勝利した各ランクの数
	TTD_WINNUM_RANK_A		= 11,	//勝利した各ランクの数
	TTD_WINNUM_RANK_S		= 12,	//勝利した各ランクの数
	TTD_MAX					= 13,
	TTD_RANK_MAX			= 6;

	/// <summary>
	/// Two layouts share this block. ACTM_INTERACTION_* to ACTM_CAPTURE_* form a flat nine-slot
	/// layout of value, sum and level triples starting at 0, 3 and 6; for example, the capture
	/// level is 6 + 2 = 8. ACTM_VALUE to ACTM_LV_EVENTCH form a single four-slot layout (ACTM_MAX)
	/// whose first three slots use the same triple order. ACTM_MODE_* reuse the values 0 and 1 as
	/// well.
	/// </summary>
	public const int
	ACTM_MODE_ONE 		= 0,
	ACTM_MODE_THREE 	= 1,
	ACTM_INTERACTION_VALUE 		= 0,
	ACTM_INTERACTION_VALUESUM 	= 1,
	ACTM_INTERACTION_LV 		= 2,
	ACTM_EXPERIENCE_VALUE 		= 3,
	ACTM_EXPERIENCE_VALUESUM 	= 4,
	ACTM_EXPERIENCE_LV 			= 5,
	ACTM_CAPTURE_VALUE 			= 6,
	ACTM_CAPTURE_VALUESUM 		= 7,
	ACTM_CAPTURE_LV 			= 8,
	ACTM_VALUE 					= 0,
	ACTM_VALUESUM 				= 1,
	ACTM_LV 					= 2,
	ACTM_LV_EVENTCH 			= 3,
	ACTM_MAX 			= 4;
	/// <summary>
	/// Activity levels and, below, shop levels both run from 1 to 99, so 0 is outside either range.
	/// </summary>
	public const int
	ACTMLV_MIN = 1,
	ACTMLV_MAX = 99;

	//商店
	public const int
	SHOPM_VALUE 					= 0,
	SHOPM_VALUESUM 					= 1,
	SHOPM_LV 						= 2,
	SHOPM_MAX 						= 3;
	public const int
	SHOPLV_MIN = 1,
	SHOPLV_MAX = 99;
	/// <summary>
	/// Numbered from the top floor down, so a larger value means a lower floor: 3F is 0 and B1F is
	/// 3.
	/// </summary>
	public const int
	FLOORUSE_3F = 0,FLOORUSE_2F = 1,FLOORUSE_1F = 2,FLOORUSE_B1F = 3;//いま使われているフロア
	public const int
	GRDATA_GAME = 0,//通常の人気度
	GRDATA_MAX = 1;

	/////////////////
	//各アクティビティの各レベルアップに必要な値（自分で作る）
	public const int
	CP_MONEY	 	= 0,//略
	CP_STOREPOPULAR	= 1,//略
	CP_ACTIVITYLV	= 2,//活動レベル合計
	CP_GUEST_LVSUM	= 3, //ギャルファンレベル sum
	CP_GUEST_GOODFRIENDNUM	= 4,
	CP_GAME_DISCOVER	= 5,//ゲーム発見数
	CP_TM_WINNUM	= 6,//大会優勝数
	CP_HSC_WINNUM	= 7,//ハイスコア優勝数
	CP_MAX			= 8;

	/// <summary>
	/// There is one weight per CP_* category, in the same order, eight in all. Literals such as 20
	/// and 500 have no f suffix but convert implicitly to float. At these weights, 1,000,000 times
	/// W_MONEY and 5 times W_ACTIVITYLV both come to 5000.
	/// </summary>
	public const float
	W_MONEY			= 0.005f,
	W_STOREPOPULAR	= 		3f,
	W_ACTIVITYLV	= 	1000f,
	W_GUEST_LVSUM	= 		10f,
	W_GUEST_GOODFRIENDNUM	= 20,
	W_GAME_DISCOVER	= 		500,
	W_TM_WINNUM		= 		100,
	W_HSC_WINNUM	= 		100;

	public long ranking_point;
	/// <summary>
	/// The first size, 8, matches CP_MAX, giving one row of two long values per CP_* category.
	/// These values are long, like ranking_point.
	/// </summary>
	public long[][] clear_point = JTool.MakeArray<long[][]>(new int[]{8, 2});

	////////////////////////
	//銅像と星（自分で作る）
	////////////////////////
	public const int
	RTWIN_TYPE	 = 0,
	RTWIN_STATE	 = 1,
	RTWIN_STATECNT	 = 2,
	RTWIN_VALUE1	 = 3,
	RTWIN_VALUE2	 = 4,

	RTWINTYPE_GOODFRIEND	= 0,

	RTWINSTATE_APPEAR	 = 0,
	RTWINSTATE_NORMAL	 = 1,
	RTWINSTATE_DISAPPEAR	= 2;

	//イベント発生だ
	public const int
	EVENTFLG_MENU_ASSOCIATION		= 1,
	EVENTFLG_MENU_ASSOCIATION_NEW	= 2,
	EVENTFLG_MENU_HIGHSCORE			= 4,
	EVENTFLG_MENU_HIGHSCORE_NEW		= 8,
	EVENTFLG_MENU_RIVAL				= 16,
	EVENTFLG_MENU_RIVAL_NEW			= 32,
	EVENTFLG_MENU_INVERSION			= 64,
	EVENTFLG_MENU_INSPIRE_NEW		= 128,
	EVENTFLG_MENU_GAMEROOM			= 256,
	EVENTFLG_MENU_GAMEROOM_NEW		= 512,
	EVENTFLG_MENU_DEVELOP			= 1024,
	EVENTFLG_MENU_DEVELOP_NEW		= 2048,
	EVENTFLG_MENU_SHOP			= 4096,
	EVENTFLG_MENU_SHOP_NEW		= 8192,
	EVENTFLG_ACTIVITY_FINISH		= 16384,
	EVENTFLG_MOVETENANT		= 32768,
	EVENTFLG_MOVETENANT_NEW		= 65536,
	EVENTFLG_RANKUP_OK		= 131072;

	/// <summary>
	/// The MDISP_* codes start at 1, so in an array of MDISP_MAX (11) slots, position 0 has no name
	/// here. The PUPID_* codes later in the same declaration run from 0 to 28 and form a separate
	/// set.
	/// </summary>
	public const int
		MDISP_ADD = 1,	//プラス
		MDISP_SUB = 2,	//マイナス
		MDISP_SUM = 3,	//合計
		MDISP_CHARADATAID = 4,	//姓名表示時のデータID
		MDISP_ACTIVITY_ADV = 5,	//活動アドバイス
		MDISP_ACTIVITY_SERVICE = 6,	//活動アドバイス
		MDISP_POPU_OLD = 7,	//特殊な変化のある人気
		MDISP_POPU_NOW = 8,	//特殊な変化のある人気
		MDISP_POPU_ADD = 9,	//特殊な変化のある人気(総数)
		MDISP_POPU_MSGID = 10,	//特殊な変化のある人気に該当するメッセージのID
		MDISP_MAX = 11,
		//月表示メッセージの変化割り当て
		PUPID_GET_ITEM 	= 0, 		//アイテムを入手した
		PUPID_GET_TROPHY	= 1, 	//アイテムを入手した
		PUPID_KEEPCOST			= 2,
		PUPID_AUTOSTOCKCOST	 = 3,
		PUPID_SHOP_STOCK		= 4,
		PUPID_GET_MONEY			= 5,
		PUPID_GET_ACTIVITY		= 6,
		PUPID_GET_ACTIVITY2		= 7,
		PUPID_ADD_ENTRY			= 8,
		PUPID_ADD_MENU			= 9,
		PUPID_ADD_RIVAL			= 10,
		PUPID_GET_HEART			= 11,
		PUPID_GET_DEVEL			= 12,
		PUPID_GET_GAME			= 13,
		PUPID_ACTIVITY_START	= 14,
		PUPID_ACTIVITY_BONUS	= 15,

		PUPID_GUEST_LVUP = 16,

		PUPID_GUEST_TMRANKUP = 17,
		PUPID_EMPLOY		= 18,
		PUPID_GAMEDEVEL_START		= 19,
		PUPID_GAME_RECYCLE		= 20,
		PUPID_SERVICE		= 21,
		PUPID_HSC_FIND		= 22,
		PUPID_GET_ITEM1			= 23,
		PUPID_GET_ITEM2			= 24,
		PUPID_CREAN_PRIZE0		= 25,
		PUPID_START_LOCATIONTEST		= 26,
		PUPID_ABLE_MOVETENANT		= 27,
		PUPID_RANKUP_OK				= 28;

	/// <summary>
	/// MPLAN_STATE and MPLAN_STATECNT are the two slots of a record of MPLAN_MAX length. The
	/// MPLANSTATE_* codes reuse the values 0 and 1.
	/// </summary>
	public const int
	MPLAN_STATE			= 0,
	MPLAN_STATECNT		= 1,
	MPLAN_MAX			= 2,

	MPLANSTATE_NONE		= 0,
	MPLANSTATE_UPDATE	= 1;

	/// <summary>
	/// Ten slots: two fixed sources, then six GENE slots (2 to 7), then two GENDER slots (8 and 9).
	/// </summary>
	public const int
	STOREPOPULAR_GAMEMACHINE = 0,
	STOREPOPULAR_ACTBONUS = 1,
	STOREPOPULAR_GENE00 = 2,
	STOREPOPULAR_GENE01 = 3,
	STOREPOPULAR_GENE02 = 4,
	STOREPOPULAR_GENE03 = 5,
	STOREPOPULAR_GENE04 = 6,
	STOREPOPULAR_GENE05 = 7,
	STOREPOPULAR_GENDER00 = 8,
	STOREPOPULAR_GENDER01 = 9,
	STOREPOPULAR_MAX = 10;

	public const int
	OUTMETER_LV = 0,
	OUTMETER_VALUE = 1;

	/// <summary>
	/// ANIMESTATE_FINISH (999) is far above the award steps 0 to 11, so it cannot collide with a
	/// step number. ANIMETYPE_TM_AWARDS shares the value 0 with ANIME_STATE and the first award
	/// state.
	/// </summary>
	public const int
	ANIME_STATE = 0,
	ANIME_STATECNT = 1,
	ANIME_VALUE1 = 2,
	ANIME_VALUE1_DISP = 3,
	ANIME_MAX = 4,
	ANIMESTATE_FINISH = 999,
	ANIMETYPE_TM_AWARDS = 0,
	ANIMESTATE_AWARD_0_WAIT = 0,
	ANIMESTATE_AWARD_1_MOVERIGHT = 1,
	ANIMESTATE_AWARD_2_WAIT = 2,
	ANIMESTATE_AWARD_3_CONGRATULATION = 3,
	ANIMESTATE_AWARD_34_HAND1 = 4,
	ANIMESTATE_AWARD_35_HAND2 = 5,
	ANIMESTATE_AWARD_4_WAIT = 6,
	ANIMESTATE_AWARD_5_THANK = 7,
	ANIMESTATE_AWARD_6_WAIT = 8,
	ANIMESTATE_AWARD_7_THROW = 9,
	ANIMESTATE_AWARD_8_WAIT = 10,
	ANIMESTATE_AWARD_9_GLAD = 11;

	public bool isDrawBackAlpha;
	public int[] animeData_;
	/// <summary>
	/// Has no initializer, so it is null until assigned.
	/// </summary>
	public bool[][] isExistGameSettingLvInfo;

	//////月の変化（無くなったら表示non）
	public const int BTMBARMSG_MODE_ARRIVE = 0;
	public const int BTMBARMSG_MODE_DEPART = 1;

	public bool isBuildArea;
	public bool isDispBtmBar;
	public int cntDispBtmBar;
	/// <summary>
	/// A private const false, so any code guarded by it is fixed off at build time.
	/// </summary>
	private const bool BTMBAR_ALLDISP = false;
	public Vector btmBarMsgList_ = new Vector();

	public const int DISPBTMBAR_ANIME = 6;
	public const int EFFBTMBAR_POPULAR = 50;

	/// <summary>
	/// The types start at 1, so a value of 0 matches none of them.
	/// </summary>
	public const int
	BTMBAR_TYPE_BAR				= 1,
	BTMBAR_TYPE_POPUP			= 2,
	BTMBAR_TYPE_MPLAN			= 3;
	/// <summary>
	/// EXTENSIONMODE_MAX (3) counts the left, up and right modes. There is no down mode.
	/// </summary>
	public const int
	EXTENSIONMODE_LEFT	 = 0,
		EXTENSIONMODE_UP	 = 1,
	EXTENSIONMODE_RIGHT	 = 2,
	EXTENSIONMODE_MAX	 = 3;

	/// <summary>
	/// Static, so every UserData object shares one extension direction and one distance.
	/// </summary>
	public static int ch_extension_direct;
	public static int ch_extension_dis;

	private int appearCnt;
	private int[] deserialize_clerkList_;

	public int appear_guestSum;
	public int appear_guestNowNum;
	public int appear_guestRate;
	///////////////////////////////////////////////////
	//メンバ変数
	///////////////////////////////////////////////////

	private Vector guestList = new Vector();
	public Vector zsortList = new Vector();
	private int[] d1 = new int[2];
	private int[] d2 = new int[2];
	/// <summary>
	/// Four colours in which the fourth repeats the second, so cycling through indexes 0 to 3 makes
	/// green rise from 164 to 206 to 248 and fall back to 206, with red fixed at 255 and blue going
	/// 0, 16, 64, 16.
	/// </summary>
	private int[] CR_COLOR = new int[]{
		Graphics.GetColorOfRGB(255, 164, 0),
		Graphics.GetColorOfRGB(255, 206, 16),
		Graphics.GetColorOfRGB(255, 248, 64),
		Graphics.GetColorOfRGB(255, 206, 16)};

	/// <summary>
	/// DATA_NONE is -1, outside the non-negative range of the index constants above, so it can mark
	/// an empty slot without clashing with a real index.
	/// </summary>
	public const int
	TM_AFTER_GET_HEART   = 30,//大会参加後の獲得ハート数
	DATA_NONE		 	 	= -1,
	GAMEDAY_JOINCOST = 10;

	public const string
	HEART_NAME = "満足ﾎﾟｲﾝﾄ",
	HEART_NAME_SHORT = "満足",
	ACTIVITY_NAME = "活動ﾎﾟｲﾝﾄ",
	ACTIVITY_NAME_SHORT = "活動",
	ACTIVITY_STOREACT_NAME = "お店の活動",
	ACTIVITY_SERVICE_NAME_SHORT = "サービス",
	ACTIVITY_SERVICE_NAME = "サービスの提供";

	/// <summary>
	/// Private, so objects can only be created from inside the class. Every field initializer above
	/// has already run when Init is called.
	/// </summary>
	private UserData(){
		Init();
	}
	/// <summary>
	/// The static display references: the human whose hand motion the displayed player takes (the
	/// report sets it each frame), and the machines, which start as null, so readers must allow for
	/// that before one is assigned.
	/// </summary>
	public static Human dispHuman_ = new Human();
	public static GameMachine dispGameMachine1_ = null;
	public static GameMachine dispGameMachine2_ = null;

	public int newGame_gender_ = 0;

	/// <summary>
	/// Static and without an initializer, so it is null until assigned and is shared across all
	/// UserData objects.
	/// </summary>
	private static Vector[] buildList;
}
}
