using java.util;
using kairo.unity.ui;
using main;
using data;

namespace game
{
public partial class UserData {
	/// <summary>
	/// Debug switches (0 off, 1 on) and the number of customers in town, changed from the debug
	/// menu.
	/// </summary>
	public static int HUMAN_MAX = 5;
	public static int DEBUG_BENCH = 0;
	public static int DEBUG_DISP_SELECTRATE = 0;
	public static int DEBUG_DISP_SELECTRATE_UPDATE = 0;
	public static int DEBUG_USEOBJ = 0;
	/// <summary>When 1, the terms of a rank-up count as met.</summary>
	public static int rankup_ok = 0;

	/// <summary>The store's popularity, by the STOREPOPULAR_* indices.</summary>
	public static int[] storePopularData_ = new int[STOREPOPULAR_MAX];

	/// <summary>Names of the EXTENSIONMODE_* directions.</summary>
	public static string[] EXTENSIONMODE_NAME = new string[]{ "LEFT", "UP", "RIGHT" };
	/// <summary>The store's extensions in order, each {EXTENSIONMODE_* direction, distance}.</summary>
	// Its plainest form: one extension a direction, each of one step.
	public static int[][] EXTEND_DATA = { new int[] { 0, 1 }, new int[] { 1, 1 }, new int[] { 2, 1 } };
	/// <summary>Names of the RTWINTYPE_* window types.</summary>
	public static string[] RTWIN_TYPE_NAME = new string[]{ "GOODFRIEND" };
	/// <summary>Names of the clerks' uniforms; bit i of uniformFlag_ unlocks uniform i.</summary>
	public static string[] UNIFORM_NAME;

	/// <summary>
	/// Per activity content (ACTCAPCONTENT_*): the word the guests are thanked for, and the
	/// {min, max} of the bonus value. ACTCAPCONTENT_BONUSRATE holds, for each activityCapData_[0]
	/// choice, the draw weight of each content.
	/// </summary>
	public static string[] ACTCAPCONTENT_TALKMSG;
	public static int[][] ACTCAPCONTENT_BONUSRATE;
	public static int[][] ACTCAPCONTENT_BONUSVALUE;
	/// <summary>The guests' comments, indexed by the ACTCAPCOMMENT_* pools.</summary>
	public static string[][] ACTCAPCOMMENT;

	public static UserData GetInstance(){
		if (instance == null) {
			instance = new UserData();
		}
		return instance;
	}

	private void Init(){
		formMan_ = FormManager.instance_;
		canvas_ = formMan_ != null ? formMan_.canvas_ : null;
		tournamentManager_ = TournamentManager.GetInstance();

		gameMachineList_ = new Vector();
		gameDataList_ = new Vector();
		clerkList_ = new Vector();
		benchTask_ = new Vector();
		tHoldList_ = new Vector();
		tHold_ = new int[THOLD_MAX];
		tm_ = new int[TM_MAX];
		tmTotalData_ = new int[TTD_MAX];
		activityCapData_ = new int[ACTCAP_MAX];
		activityCapList_ = new Vector();
		actMeter_ = new int[ACTM_MAX];
		shopMeter_ = new int[SHOPM_MAX];
		autoDoorList_ = new Vector();
		grData_ = new int[GRDATA_MAX];
		grData_[GRDATA_GAME] = DATA_NONE;
		upKeep_ = new int[UPKEEPIDX_MAX];
		mPlan_ = new int[MPLAN_MAX];
		monthDispData_ = new int[MDISP_MAX];
		develParam_ = new int[DEVELPARAM_MAX];
		develBtmItemList_ = new Vector<int[][]>();
		develRoadItemList = new Vector();
		dList_ = new Vector();
		locationTestParamList_ = new Vector();
		creanItemAutoStockList_ = new Vector();
		save_develItemList_ = new Vector();
		animeData_ = new int[ANIME_MAX];
		monthWindowState_ = MWSTATE_NOTDISP;
	}

	////////////////////////////
	//イベントフラグ（セーブのフラグ欄）
	////////////////////////////
	public bool ChEventFlg(int flg){
		return (apdat_.save_.ints[AppData.SAVEI_FLAG] & flg) != 0;
	}

	public void OnEventFlg(int flg){
		apdat_.save_.ints[AppData.SAVEI_FLAG] |= flg;
	}

	public void OffEventFlg(int flg){
		apdat_.save_.ints[AppData.SAVEI_FLAG] &= ~flg;
	}

	////////////////////////////
	//ポイント
	////////////////////////////
	public void AddHeart(int value){
		heartNum_ += value;
	}

	public void SubHeart(int value){
		heartNum_ -= value;
	}

	/// <summary>Whether the hearts held cover cost.</summary>
	public bool ChPayHeart(int cost){
		return heartNum_ >= cost;
	}

	public void AddDevelPoint(int value){
		develPointNum_ += value;
	}

	public void AddPopularActBonus(int value){
		popularActBonus_ += value;
	}

	public void AddActivityMeter(int mode, int value){
		throw new System.NotImplementedException();
	}

	public int GetStorePopular(){
		throw new System.NotImplementedException();
	}

	public void SetClearPoint(){
		throw new System.NotImplementedException();
	}

	////////////////////////////
	//状態
	////////////////////////////
	public void ChangeTmState(int state){
		tm_[TM_STATE] = state;
		tm_[TM_STATECNT] = 0;
	}

	public void ChangeDevelParamState(int state){
		develParam_[DEVELPARAM_STATE] = state;
	}

	/// <summary>Adds a window record {type, state, state count, value1, value2} to trwin_.</summary>
	public void AddRTWindow(int type, int value1, int value2){
		trwin_.AddElement(new int[]{ type, RTWINSTATE_APPEAR, 0, value1, value2 });
	}

	////////////////////////////
	//選ばれたデータ
	////////////////////////////
	/// <summary>The game picked for the vacation campaign (ACTCAP_GAME), or null.</summary>
	public GameData GetVacanceGameData(){
		return GetGameDataOfUid(activityCapData_[ACTCAP_GAME]);
	}

	/// <summary>The game picked for the game room (GRDATA_GAME), or null.</summary>
	public GameData GetGameRoomGameData(){
		return GetGameDataOfUid(grData_[GRDATA_GAME]);
	}

	/// <summary>The game picked for development (DEVELPARAM_GAME), or null.</summary>
	public GameData GetGameDevelGameData(){
		return GetGameDataOfUid(develParam_[DEVELPARAM_GAME]);
	}

	/// <summary>The developer picked for development (DEVELPARAM_DEVELOPER).</summary>
	public GuestData GetGameDevelDeveloperData(){
		return apdat_.guestData_[develParam_[DEVELPARAM_DEVELOPER]];
	}

	private GameData GetGameDataOfUid(int uid){
		for (int i = 0; i < gameDataList_.Size(); i++) {
			GameData gameData = (GameData)gameDataList_.ElementAt(i);
			if (gameData.uid_ == uid) {
				return gameData;
			}
		}
		return null;
	}

	public int GetDevelItemCost(){
		throw new System.NotImplementedException();
	}

	////////////////////////////
	//大会
	////////////////////////////
	public void Init_tm(){
		throw new System.NotImplementedException();
	}

	public bool Update_tm(){
		throw new System.NotImplementedException();
	}

	public void AddTmDataPoint(int result){
		throw new System.NotImplementedException();
	}

	////////////////////////////
	//人
	////////////////////////////
	public Human AppearHuman(int type, int directIndex, int humanDataIndex){
		throw new System.NotImplementedException();
	}

	public void AppearClerk(GuestData guestData, bool flg){
		throw new System.NotImplementedException();
	}

	public void SetInitPosData(int[] address, Human human){
		throw new System.NotImplementedException();
	}

	public Human GetCharaInTownFromCharaInfoWindow(GuestData guestData){
		throw new System.NotImplementedException();
	}

	public int GetAuraFrame(int frame){
		throw new System.NotImplementedException();
	}

	public static void SetDispPlayerData(int animeMode, GuestData guestData, int animeIndex, int layer, int frame){
		throw new System.NotImplementedException();
	}

	public static void DrawDispPlayer(Graphics g, int x, int y){
		throw new System.NotImplementedException();
	}

	public static void DrawDispPlayer(Graphics g, int x, int y, int option, int animeIndex){
		throw new System.NotImplementedException();
	}

	////////////////////////////
	//お店
	////////////////////////////
	public void BuyItem2(ItemData itemData, int num){
		throw new System.NotImplementedException();
	}

	public void SellItem2(ItemData itemData, int num){
		throw new System.NotImplementedException();
	}

	public void StockShopItem(){
		throw new System.NotImplementedException();
	}

	public bool IsExistShopSeeItem(){
		throw new System.NotImplementedException();
	}

	public void SetIsExistBuildNew(){
		throw new System.NotImplementedException();
	}

	public void RefreshNewGuest(){
		throw new System.NotImplementedException();
	}

	public void RefreshNewItem(){
		throw new System.NotImplementedException();
	}

	public void RefreshNew_item(){
		throw new System.NotImplementedException();
	}

	public void RefreshNew_spCornerData(){
		throw new System.NotImplementedException();
	}
}
}
