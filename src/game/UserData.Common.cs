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
	/// <summary>Frames the shop shows its thanks for a deal before the explanation comes back.</summary>
	public const int SHOP_HELPMSG_TIME = 60;
	/// <summary>When 1, the terms of a rank-up count as met.</summary>
	public static int rankup_ok = 0;

	/// <summary>The store's popularity, by the STOREPOPULAR_* indices, counted anew at each read.</summary>
	public static int[] storePopularData_ {
		get {
			GetInstance().GetStorePopular();
			return storePopular_;
		}
	}
	private static int[] storePopular_ = new int[STOREPOPULAR_MAX];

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

	/// <summary>A new game: the user data start afresh.</summary>
	public static void NewGame(){
		instance = new UserData();
		GameData.Clear_develGameData();
		// The town starts with no one in it (AppearHuman's characters).
		apdat_.humans_ = new Vector();
	}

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
		// The three challengers of a high-score challenge.
		hscGuestAry_ = new int[3];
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

	/// <summary>Books money of the RECORD_ID_* kind in this month's record (records_[month][kind][0]).</summary>
	public void AddRecord(int kind, long value){
		int month = apdat_.save_.ints[AppData.SAVEI_MONTH] % records_.Length;
		records_[month][kind][0] += (int)value;
	}

	/// <summary>
	/// Adds activity points: the meter's value and its running sum. Every caller passes
	/// ACTM_MODE_ONE, the single meter of ACTM_VALUE..ACTM_LV_EVENTCH.
	/// </summary>
	public void AddActivityMeter(int mode, int value){
		actMeter_[ACTM_VALUE] += value;
		actMeter_[ACTM_VALUESUM] += value;
	}

	/// <summary>
	/// Counts the store's popularity again into storePopular_: the placed machines'
	/// popularity, the activity bonus, and the machines' games' popularity with each generation
	/// and gender. Returns the store's popularity, machines plus activity bonus.
	/// </summary>
	public int GetStorePopular(){
		for (int i = 0; i < STOREPOPULAR_MAX; i++) {
			storePopular_[i] = 0;
		}
		for (int i = 0; i < gameMachineList_.Size(); i++) {
			GameMachine gameMachine = (GameMachine)gameMachineList_.ElementAt(i);
			GameData gameData = gameMachine.GetGameData();
			storePopular_[STOREPOPULAR_GAMEMACHINE] += gameMachine.GetPopular();
			for (int j = 0; j < gameData.generationPopular_.Length; j++) {
				storePopular_[STOREPOPULAR_GENE00 + j] += gameData.GetGenerationPopular(j);
			}
			for (int j = 0; j < gameData.genderPopular_.Length; j++) {
				storePopular_[STOREPOPULAR_GENDER00 + j] += gameData.GetGenderPopular(j);
			}
		}
		storePopular_[STOREPOPULAR_ACTBONUS] = popularActBonus_;
		return storePopular_[STOREPOPULAR_GAMEMACHINE] + storePopular_[STOREPOPULAR_ACTBONUS];
	}

	/// <summary>
	/// Counts the clear point: for each CP_* the amount reached ([0]) and its points, the amount
	/// times its W_* weight ([1]); ranking_point is the sum of the points.
	/// </summary>
	public void SetClearPoint(){
		long[] value = new long[CP_MAX];
		value[CP_MONEY] = apdat_.save_.lngs[AppData.SAVEL_MONEY];
		value[CP_STOREPOPULAR] = GetStorePopular();
		value[CP_ACTIVITYLV] = actMeter_[ACTM_LV];
		for (int i = 0; i < apdat_.guestData_.Length; i++) {
			GuestData guestData = apdat_.guestData_[i];
			if (guestData.state_ != 1 || guestData.charaType_ != 0) {
				continue;
			}
			value[CP_GUEST_LVSUM] += guestData.gameLv_;
			for (int j = 0; j < guestData.goodFriend_.Length; j++) {
				if (guestData.goodFriend_[j] > 0) {
					value[CP_GUEST_GOODFRIENDNUM]++;
				}
			}
		}
		for (int i = 0; i < apdat_.baseGameData_.Length; i++) {
			if (apdat_.baseGameData_[i].state_ != 0) {
				value[CP_GAME_DISCOVER]++;
			}
		}
		value[CP_TM_WINNUM] = tmTotalData_[TTD_NUM_VICTORY];
		value[CP_HSC_WINNUM] = hscAchieveNum_;
		float[] weight = { W_MONEY, W_STOREPOPULAR, W_ACTIVITYLV, W_GUEST_LVSUM, W_GUEST_GOODFRIENDNUM, W_GAME_DISCOVER, W_TM_WINNUM, W_HSC_WINNUM };
		ranking_point = 0;
		for (int i = 0; i < CP_MAX; i++) {
			clear_point[i][0] = value[i];
			clear_point[i][1] = (long)(value[i] * weight[i]);
			ranking_point += clear_point[i][1];
		}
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

	/// <summary>
	/// The game picked for the game room (GRDATA_GAME); until one is picked, the store's first
	/// game, as for development. Null when the store has none.
	/// </summary>
	public GameData GetGameRoomGameData(){
		return GetPickedOrFirstGameData(grData_[GRDATA_GAME]);
	}

	/// <summary>
	/// The game picked for development (DEVELPARAM_GAME); until one is picked, the store's first
	/// game that is not a development of its own. Null when the store has none.
	/// </summary>
	public GameData GetGameDevelGameData(){
		return GetPickedOrFirstGameData(develParam_[DEVELPARAM_GAME]);
	}

	private GameData GetPickedOrFirstGameData(int uid){
		GameData picked = GetGameDataOfUid(uid);
		for (int i = 0; picked == null && i < gameDataList_.Size(); i++) {
			GameData gameData = (GameData)gameDataList_.ElementAt(i);
			if (gameData.setInfo_ == 0) {
				picked = gameData;
			}
		}
		return picked;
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
		// The genre costs of the items put into the development so far (the entries after the
		// game's own first entry of develBtmItemList_).
		int cost = 0;
		for (int i = 0; i < develBtmItemList_.Size(); i++) {
			int[][] entry = (int[][])develBtmItemList_.ElementAt(i);
			if (entry[form.SubForm.DEVELITEMIDX_13_DATA_TYPE][0] == form.SubForm.DEVELITEM_DATATYPE_ITEMDATA) {
				cost += apdat_.itemData_[entry[form.SubForm.DEVELITEMIDX_14_DATA_ID][0]].develGenreCost_;
			}
		}
		return cost;
	}

	////////////////////////////
	//大会
	////////////////////////////
	/// <summary>
	/// Starts the tournament tm_[TM_MAKER]: the guests entered (tHoldList_) make the first team of
	/// playerList_, each { PL_DATA guest id, PL_INDEX order }, and the stage opens (TMSTATE_TM_START).
	/// </summary>
	public void Init_tm(){
		playerList_ = new Vector[]{ new Vector() };
		for (int i = 0; i < tHoldList_.Size(); i++) {
			int[] pl = new int[PL_MAX];
			pl[PL_DATA] = ((GuestData)tHoldList_.ElementAt(i)).id_;
			pl[PL_INDEX] = i;
			playerList_[0].AddElement(pl);
		}
		ChangeTmState(TMSTATE_TM_START);
	}

	/// <summary>Frames the curtain takes to open or close, moving 5 a frame over its height.</summary>
	public const int TMTIME_CURTAIN = TM_CURTAION_H / 5;
	/// <summary>Tournament points for a first-round loss, a loss in the final and a victory.</summary>
	public static readonly int[] TM_POINT_ADD = { 1, 2, 5 };
	public const int TM_POINT_MAX = 255;

	/// <summary>
	/// A frame of the tournament under way: each TMSTATE_* phase runs its time, then hands on. The
	/// matches (TMSTATE_GAME_MAIN, TMSTATE_GAME_MAIN2) run the TournamentManager until one is
	/// decided; the result phase shows the battle score (and, after the last match, the prize
	/// result). True on the frame the tournament is over: after the first match's curtain when it
	/// was lost or was the only one, after the final's when it was lost, else at TMSTATE_TM_END.
	/// It plays the tournament tm_[TM_MAKER] for the entrant first in playerList_[0] (PL_DATA).
	/// </summary>
	public bool Update_tm(){
		TournamentManager mngr = TournamentManager.GetInstance();
		TMData tmData = apdat_.tmData_[tm_[TM_MAKER]];
		int cnt = tm_[TM_STATECNT]++;
		switch (tm_[TM_STATE]) {
		case TMSTATE_TM_START:
			if (cnt >= TMTIME_WINDOW_OPEN) ChangeTmState(TMSTATE_CURTAIN_OPEN1);
			break;
		case TMSTATE_CURTAIN_OPEN1:
			if (cnt >= TMTIME_CURTAIN) ChangeTmState(TMSTATE_INTRODUCT);
			break;
		case TMSTATE_INTRODUCT:
			if (cnt >= TMTIME_APPEAR) ChangeTmState(TMSTATE_INTRODUCT2);
			break;
		case TMSTATE_INTRODUCT2:
			if (cnt >= TMTIME_WINDOW_OPEN) ChangeTmState(TMSTATE_APPEAR_ATEAM);
			break;
		case TMSTATE_APPEAR_ATEAM:
			if (cnt >= TMTIME_WINDOW_OPEN) ChangeTmState(TMSTATE_APPEAR_BTEAM);
			break;
		case TMSTATE_APPEAR_BTEAM:
			if (cnt >= TMTIME_WINDOW_OPEN) ChangeTmState(TMSTATE_GAME_START_PRIPARE);
			break;
		case TMSTATE_GAME_START_PRIPARE:
			if (cnt >= TMTIME_WINDOW_OPEN) ChangeTmState(TMSTATE_GAME_LETS_START);
			break;
		case TMSTATE_GAME_LETS_START:
			if (cnt >= TMTIME_LETSSTART) ChangeTmState(TMSTATE_GAME_MAIN);
			break;
		case TMSTATE_GAME_MAIN:
		case TMSTATE_GAME_MAIN2:
			if (cnt == 0) StartTmMatch(tmData, mngr);
			if (mngr.UpdateBattle(tm_)) ChangeTmState(tm_[TM_STATE] + 1);
			break;
		case TMSTATE_GAME_MAIN_FINISH:
		case TMSTATE_GAME_MAIN_FINISH2:
			if (cnt >= TMTIME_APPEAR) ChangeTmState(tm_[TM_STATE] + 1);
			break;
		case TMSTATE_GAME_MAIN_RESULT:
		case TMSTATE_GAME_MAIN_RESULT2:
			if (cnt == 0) PushTmResult(tmData, mngr);
			else if (!IsTmResultShown()) ChangeTmState(tm_[TM_STATE] + 1);
			break;
		case TMSTATE_CURTAIN_CLOSE1:
			if (cnt >= TMTIME_CURTAIN) {
				if (!mngr.IsWin1P() || tmData.IsOneMatch()) return true;
				ChangeTmState(TMSTATE_CURTAIN_OPEN2);
			}
			break;
		case TMSTATE_CURTAIN_OPEN2:
			if (cnt >= TMTIME_CURTAIN) ChangeTmState(TMSTATE_INTRODUCT2_2);
			break;
		case TMSTATE_INTRODUCT2_2:
			if (cnt >= TMTIME_WINDOW_OPEN) ChangeTmState(TMSTATE_APPEAR_ATEAM2);
			break;
		case TMSTATE_APPEAR_ATEAM2:
			if (cnt >= TMTIME_WINDOW_OPEN) ChangeTmState(TMSTATE_APPEAR_BTEAM2);
			break;
		case TMSTATE_APPEAR_BTEAM2:
			if (cnt >= TMTIME_WINDOW_OPEN) ChangeTmState(TMSTATE_GAME_START_PRIPARE2);
			break;
		case TMSTATE_GAME_START_PRIPARE2:
			if (cnt >= TMTIME_WINDOW_OPEN) ChangeTmState(TMSTATE_GAME_LETS_START2);
			break;
		case TMSTATE_GAME_LETS_START2:
			if (cnt >= TMTIME_LETSSTART) ChangeTmState(TMSTATE_GAME_MAIN2);
			break;
		case TMSTATE_CURTAIN_CLOSE2:
			if (cnt >= TMTIME_CURTAIN) {
				if (!mngr.IsWin1P()) return true;
				ChangeTmState(TMSTATE_CURTAIN_OPEN3);
			}
			break;
		case TMSTATE_CURTAIN_OPEN3:
			if (cnt >= TMTIME_CURTAIN) ChangeTmState(TMSTATE_AWARD);
			break;
		case TMSTATE_AWARD:
			if (cnt >= TMTIME_APPEAR) ChangeTmState(TMSTATE_TM_END);
			break;
		case TMSTATE_TM_END:
			return true;
		}
		return false;
	}

	/// <summary>
	/// The opponent of the match: the only member of a one-match tournament and member 0 in the
	/// final; in the first round TM_FIRSTENEMYINDEX when it names another member, else member 1.
	/// </summary>
	public int GetTmEnemyIndex(TMData tmData){
		if (tmData.IsOneMatch() || tm_[TM_STATE] >= TMSTATE_CURTAIN_OPEN2) {
			return 0;
		}
		int index = tm_[TM_FIRSTENEMYINDEX];
		return index >= 1 && index < tmData.GetMemberNum() ? index : 1;
	}

	/// <summary>Starts a match of the entrant (first of the first team) against the opponent.</summary>
	private void StartTmMatch(TMData tmData, TournamentManager mngr){
		int[] pl = (int[])playerList_[0].ElementAt(0);
		GuestData guest = apdat_.guestData_[pl[PL_DATA]];
		int enemy = GetTmEnemyIndex(tmData);
		GuestData enemyGuest = apdat_.guestData_[tmData.ntmGuestData_[enemy]];
		mngr.StartBattle(guest, guest.tmUseChara_, guest.GetTmCharaEva(),
			enemyGuest, tmData.ntmChara_[enemy], tmData.GetTMLv(enemy, true));
	}

	/// <summary>
	/// The match's battle score (TYPE_TM_BATTLESCORE), with its outcome: 0 lost the first match,
	/// 1 won it with a final to come, 2 lost the final, 3 won the tournament. After the last match
	/// the prize result (TYPE_TM_RESULT, 0 first-round loss, 1 final loss, 2 victory) goes under it,
	/// so it reads the score before the battle score clears it.
	/// </summary>
	private void PushTmResult(TMData tmData, TournamentManager mngr){
		bool win = mngr.IsWin1P();
		bool isFinal = tm_[TM_STATE] == TMSTATE_GAME_MAIN_RESULT2;
		int outcome;
		if (isFinal) {
			outcome = win ? 3 : 2;
		} else if (tmData.IsOneMatch()) {
			outcome = win ? 3 : 0;
		} else {
			outcome = win ? 1 : 0;
		}
		if (outcome != 1) {
			form.SubForm result = new form.SubForm(form.SubForm.TYPE_TM_RESULT);
			result.value1_ = outcome == 3 ? 2 : (outcome == 2 ? 1 : 0);
			apdat_.Push(result);
		}
		form.SubForm score = new form.SubForm(form.SubForm.TYPE_TM_BATTLESCORE);
		score.value1_ = outcome;
		apdat_.Push(score);
	}

	/// <summary>
	/// Whether the battle score or the prize result is still the top form: held fast-forward runs
	/// several tournament steps in a frame, and the curtain waits for them.
	/// </summary>
	private bool IsTmResultShown(){
		form.SubForm top = FormManager.instance_.GetTopForm() as form.SubForm;
		return top != null && (top.type_ == form.SubForm.TYPE_TM_BATTLESCORE || top.type_ == form.SubForm.TYPE_TM_RESULT);
	}

	/// <summary>Tournament points for the result (0 first-round loss, 1 final loss, 2 victory).</summary>
	public void AddTmDataPoint(int result){
		tmTotalData_[TTD_DATA_POINT] = AppData.Clamp(tmTotalData_[TTD_DATA_POINT] + TM_POINT_ADD[result], 0, TM_POINT_MAX);
	}

	////////////////////////////
	//人
	////////////////////////////
	/// <summary>
	/// A character of guestData_[humanDataIndex] coming into the town; the caller places it
	/// (SetInitPosData) and adds it to apdat_.humans_. The kind and the way in are how it is drawn
	/// walking in, art that is missing, so nothing keeps them.
	/// </summary>
	public Human AppearHuman(int type, int directIndex, int humanDataIndex){
		Human human = new Human();
		human.SetCharaData(apdat_.guestData_[humanDataIndex]);
		return human;
	}

	/// <summary>Hires the guest as a clerk: a Human for it joins clerkList_.</summary>
	public void AppearClerk(GuestData guestData, bool flg){
		Human human = new Human();
		human.SetCharaData(guestData);
		guestData.ChangeState(1);
		clerkList_.AddElement(human);
	}

	/// <summary>Puts the character on the map chip at address {x, y}.</summary>
	public void SetInitPosData(int[] address, Human human){
		human.address_ = new int[] { address[0], address[1] };
	}

	/// <summary>The clerk or the character in town (apdat_.humans_) that the info window shows, or null.</summary>
	public Human GetCharaInTownFromCharaInfoWindow(GuestData guestData){
		for (int i = 0; i < clerkList_.Size(); i++) {
			Human human = (Human)clerkList_.ElementAt(i);
			if (human.GetCharaData().id_ == guestData.id_) return human;
		}
		if (apdat_.humans_ != null) {
			for (int i = 0; i < apdat_.humans_.Size(); i++) {
				Human human = (Human)apdat_.humans_.ElementAt(i);
				if (human.GetCharaData().id_ == guestData.id_) return human;
			}
		}
		return null;
	}

	/// <summary>The aura's cel at frame: its three cels (AURA00 to 02) by turns, 2 frames each.</summary>
	public int GetAuraFrame(int frame){
		// The aura's three cels, each shown for 4 frames.
		return frame % 12 / 4;
	}

	/// <summary>The character DrawDispPlayer shows, and its {anime mode, anime index, layer, frame}.</summary>
	private static GuestData dispGuestData_;
	private static int[] dispParam_ = new int[4];

	/// <summary>Sets the character that DrawDispPlayer draws, and how.</summary>
	public static void SetDispPlayerData(int animeMode, GuestData guestData, int animeIndex, int layer, int frame){
		dispGuestData_ = guestData;
		dispParam_ = new int[]{ animeMode, animeIndex, layer, frame };
	}

	public static void DrawDispPlayer(Graphics g, int x, int y){
		DrawDispPlayer(g, x, y, 0, dispParam_[1]);
	}

	/// <summary>
	/// Draws the character SetDispPlayerData set, from the set of its gender: the body, then the
	/// face over it, in the frame of animeIndex's sequence.
	/// </summary>
	public static void DrawDispPlayer(Graphics g, int x, int y, int option, int animeIndex){
		ResourceManager res = dispGuestData_.gender_ == 0 ? apdat_.resHumanWoman_ : apdat_.resHuman_;
		apdat_.DrawSeb(g, x, y, res.seb[animeIndex], res.img[dispGuestData_.bodyImg_], dispParam_[3]);
		apdat_.DrawSeb(g, x, y, res.seb[animeIndex], res.img[dispGuestData_.faceImg_], dispParam_[3]);
	}

	////////////////////////////
	//お店
	////////////////////////////
	/// <summary>
	/// Buys num of the item at its buy price (price 0): the money is paid, the item is held and
	/// seen, and the shop thanks with the deal (item, unit price, count) as its help message.
	/// </summary>
	public void BuyItem2(ItemData itemData, int num){
		apdat_.SubMoney((long)itemData.GetPrice(0) * num, 4);
		itemData.AddItem(num);
		itemData.isShopSee_ = true;
		SetShopHelpMsg(itemData, itemData.GetPrice(0), num);
	}

	/// <summary>
	/// Sells num of the item at its sell price (price 1): the money comes in, the held count goes
	/// down, and the shop thanks with the deal as its help message.
	/// </summary>
	public void SellItem2(ItemData itemData, int num){
		apdat_.AddMoney((long)itemData.GetPrice(1) * num, 4);
		itemData.haveNum_ -= num;
		SetShopHelpMsg(itemData, itemData.GetPrice(1), num);
	}

	private static void SetShopHelpMsg(ItemData itemData, int price, int num){
		form.SubForm.shopMode_helpMsg = form.SubForm.TBMODE_HELPMSG_ALLWAYS;
		form.SubForm.shopMode_helpMsg_itemId = itemData.id_;
		form.SubForm.shopMode_helpMsg_price = price;
		form.SubForm.shopMode_helpMsg_num = num;
		form.SubForm.shopMode_helpMsgCnt = SHOP_HELPMSG_TIME;
	}

	/// <summary>
	/// Restocks the items set to restock by themselves (isAutoStock_, where IsAutoStockChangeAble):
	/// each the shop sells at the store's rank and none of which is held is bought, one at its buy
	/// price, while the money covers it.
	/// </summary>
	public void StockShopItem(){
		Vector list = ItemData.GetShopItemList();
		for (int i = 0; i < list.Size(); i++) {
			ItemData itemData = (ItemData)list.ElementAt(i);
			if (itemData.isAutoStock_ && itemData.IsAutoStockChangeAble() && itemData.haveNum_ == 0 && apdat_.ChPayMoney(itemData.GetPrice(0))) {
				apdat_.SubMoney(itemData.GetPrice(0), RECORD_ID_SHOP);
				itemData.AddItem(1);
			}
		}
	}

	/// <summary>Whether the shop sells an item the player has not yet seen there.</summary>
	public bool IsExistShopSeeItem(){
		Vector list = ItemData.GetShopItemList();
		for (int i = 0; i < list.Size(); i++) {
			if (!((ItemData)list.ElementAt(i)).isShopSee_) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 建設ユーザデータを更新: the build lists, one a build tab, of the base games that can be built
	/// (state_ 1).
	/// </summary>
	public void SetIsExistBuildNew(){
		buildList = new Vector[BUILDTAB_NUM];
		for (int i = 0; i < buildList.Length; i++) {
			buildList[i] = new Vector();
		}
		foreach (BaseGameData baseGameData in apdat_.baseGameData_) {
			if (baseGameData.state_ == 1) {
				buildList[baseGameData.buildTabType_].AddElement(baseGameData);
			}
		}
	}
	/// <summary>The build tabs (BaseGameData.buildTabType_ 0 to 2).</summary>
	private const int BUILDTAB_NUM = 3;

	/// <summary>The guests have been seen in a list: none is marked new any more.</summary>
	public void RefreshNewGuest(){
		// The guest list has been seen: no guest is new any more.
		for (int i = 0; i < apdat_.guestData_.Length; i++) {
			apdat_.guestData_[i].new_ = false;
		}
	}

	public void RefreshNewItem(){
		// The item list has been seen: no item is new any more.
		for (int i = 0; i < apdat_.itemData_.Length; i++) {
			apdat_.itemData_[i].new_ = false;
		}
	}

	/// <summary>Marks new each item the shop sells that the player has not yet seen there.</summary>
	public void RefreshNew_item(){
		Vector list = ItemData.GetShopItemList();
		for (int i = 0; i < list.Size(); i++) {
			ItemData itemData = (ItemData)list.ElementAt(i);
			itemData.new_ = !itemData.isShopSee_;
		}
	}

	public void RefreshNew_spCornerData(){
		// The special corners have been seen: none is new any more.
		for (int i = 0; i < apdat_.spCornerData_.Length; i++) {
			apdat_.spCornerData_[i].new_ = false;
		}
	}
}
}
