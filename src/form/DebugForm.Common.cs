/*
 * Holds the state of a debug menu and draws its pages: mode picks one of four menus, state_ a page
 * within it and select_ a row on that page. Update steps mode on the debug key; otherwise it hands
 * the frame to the Update method of the current mode. Draw_param, Draw_gameParam and Draw_window
 * build each page's rows {label, value} from the static debug values and live game data, then pass
 * them to Draw_rows, which lays them out with the cursor. The static values belong to the class,
 * so their settings outlast any single instance of the form. The helpers at the end load mapchip
 * values into the edit fields, find a UFO machine, and open game elements, the rival and maximal
 * game params.
 */
using game;
using data;
using main;

/// <summary>デバック用画面</summary>
namespace form{
public partial class DebugForm : MyFormBase{
	//______________________________________________________________________
	// 画面の状態

	/// <summary>Debug menu shown: 0 parameters, 1 game parameters, 2 windows, 3 test pages.</summary>
	public int mode;
	/// <summary>Page of the current mode.</summary>
	public int state_;
	/// <summary>Highlighted row of the current page.</summary>
	public int select_;
	/// <summary>First row of TEXT_P0 shown on the scrolled test page.</summary>
	public int scrollValue_;
	/// <summary>Rows {label, value} of the scrolled test page, rebuilt by Update_unity every frame.</summary>
	public string[][] TEXT_P0;

	//______________________________________________________________________
	// 表示テーブル

	/// <summary>Names of the 0/1 toggles.</summary>
	public static readonly string[] on_off = { "OFF", "ON" };
	/// <summary>Names of the tournament ranks 0..5 kept in tmTotalData_[4].</summary>
	public static readonly string[] rankStr = { "0", "1", "2", "3", "4", "5" };
	/// <summary>Names of the tournament test start modes (ch_tmMode).</summary>
	public static readonly string[] TMMODE_STR = { "BATTLE", "NORMAL", "VIEW->MATCH" };
	/// <summary>Guest index pairs {value1_, value2_} opened by the befriend-by-activity test.</summary>
	public static readonly int[][] BONUSID = {
		new int[] { 0, 1 },
		new int[] { 0, 2 },
		new int[] { 1, 2 },
	};
	/// <summary>Names of the BONUSID rows, one a row.</summary>
	public static readonly string[] BE_FRIEND_STR = {
		BONUSID[0][0] + "&" + BONUSID[0][1],
		BONUSID[1][0] + "&" + BONUSID[1][1],
		BONUSID[2][0] + "&" + BONUSID[2][1],
	};
	/// <summary>Held-object sprites a test human can carry.</summary>
	public static readonly int[] HUMAN_HAVEOBJ = {
		AppData.RESCOM_SEB_HAVEOBJ_MEDAL00,
		AppData.RESCOM_SEB_HAVEOBJ_PRIZE00,
	};
	/// <summary>Names of the attitudes of the test humans on a mapchip.</summary>
	public static readonly string[] CH_ATTITUDE = { "立ち", "歩き", "座り" };

	//______________________________________________________________________
	// デバッグ値

	public static int ch_bgmIndex;
	/// <summary>
	/// Like the other 0/1 switches below, each value shown through on_off must stay 0 or 1, since
	/// on_off has only two entries.
	/// </summary>
	public static int ch_seIndex;
	public static int ch_bgmVolumeIndex;
	public static int ch_seVolumeIndex;
	public static int ch_activityPoint;
	public static int ch_goodFriend;
	public static int ch_openPointMax;
	public static int ch_eventFlg;
	public static int ch_extend;
	public static int ch_maxLv_activity;
	public static int ch_maxLv_guest;
	public static int menu_open;
	public static int ch_news;
	public static int ch_talks;
	public static int ch_gameLvMax;
	public static int ch_storePopularMax;
	public static int ch_gameElement;
	public static int ch_gameElement2;
	public static int ch_max_gameParam;
	public static int ch_max_guestParam;
	public static int ch_spconner_discover;
	public static int chW_itemGet_type;
	public static int chW_itemGet;
	public static int ch_beFriend;
	public static int ch_tmMode;
	/// <summary>
	/// Index into TournamentManager.DEBUG_DISPMODE_NAME, shown as the display-mode row of page 17.
	/// </summary>
	public static int ch_posEva_dispMode;
	/// <summary>
	/// Index into apdat_.guestData_ whose name window page 1 shows on several rows; it must stay
	/// within that array.
	/// </summary>
	public static int ch_guestData_;
	public static int ch_rank;
	public static int ch_tmIndex;
	public static int tpp_index;
	/// <summary>
	/// Shown on game parameter pages 3 and 4, which draw the same two rows.
	/// </summary>
	public static int chpd_yaer;

	/// <summary>
	/// The resource_ switches are the on_off rows of game parameter page 1.
	/// </summary>
	public static int resource_tenant;
	public static int resource_charaData;
	public static int resource_equip;
	public static int resource_item;
	public static int resource_asEvent;
	public static int resource_mPotRecipe;
	public static int resource_job;
	public static int resource_monster;
	/// <summary>
	/// Shown on game parameter page 2, with all_item10 two rows below it.
	/// </summary>
	public static int all_tenantLvMax;
	public static int all_item10;

	// 人物テスト
	public static int human_dataId;
	/// <summary>
	/// First index into Human.face_off_sit; human_animeIndex is the second, and page 1 reads the
	/// pair from that entry.
	/// </summary>
	public static int human_direct;
	public static int human_seb;
	public static int human_animeIndex;
	public static int human_anime;
	public static int human_haveObjIndex;
	public static int humanDataIndex;

	// 格闘テスト
	public static int kairo_direct;
	/// <summary>
	/// With kairo_actId_, picks the ActData whose attack range page 2 shows.
	/// </summary>
	public static int kairo_charaId_;
	public static int kairo_animeIndex;
	public static int kairo_anime;
	public static int kairo_actId_;

	// マップチップテスト
	public static int ch_autoDoorPattern;
	/// <summary>
	/// Nonzero selects MapchipData.AUTODOOR_OFFPOS_OPEN on page 10, zero selects
	/// AUTODOOR_OFFPOS_CLOSE.
	/// </summary>
	public static int ch_autoDoorOpen;
	/// <summary>
	/// Index into apdat_.mapchipData_; UpdateMapchipData loads ch_sx, ch_sy and cdepth from the
	/// entry it names.
	/// </summary>
	public static int cmapchipDataIndex;
	public static int cmapchipDataFrame;
	/// <summary>
	/// Picks a depthOption_ entry on page 14, checked there against the entry count before use.
	/// </summary>
	public static int ch_mapchipFrame;
	public static int ch_sx;
	public static int ch_sy;
	// The number of test humans is kept within 1..10.
	public static int ch_humanNum = 1;
	public static int ch_attitude;
	public static int ch_humanDirect;
	public static int ch_statndIndex;
	public static int cdepth;
	public static int cdepthOptionIndex;
	public static int ch_charaData;
	public static int ch_anime;
	public static int cposx;
	public static int cposy;

	// ゲーム機テスト
	public static int ch_ufo_anime;
	public static int ch_rtWin;
	public static int ch_rival;
	/// <summary>
	/// Unlike the debug values around it, an instance field, so a new form starts it at 0; page 16
	/// shows it.
	/// </summary>
	public int value_gameElement;

	//______________________________________________________________________
	/// <summary>Opens on the parameters (mode 0); back (soft label 3) closes it on every page.</summary>
	public override bool Init(){
		SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
		return true;
	}

	public override bool Update(){
		// The debug key that opened the menu steps it through its modes, the page number that
		// Draw shows beside "debug键"; each mode starts on its first page and row.
		if ( canvas_.CheckKeyPulse((int)kairo.unity.ui.Canvas.UI_Key.UI_KEY_0) ) {
			// Wraps after the last mode: from 3, (3 + 1) % 4 gives 0, the parameters.
			mode = (mode + 1) % 4;
			// Page, row and scroll restart at zero so a page or row number from the previous mode
			// never reaches a mode with fewer pages or rows.
			state_ = 0;
			select_ = 0;
			scrollValue_ = 0;
			// The frame of the key press does no other work.
			return true;
		}
		if ( mode == 0 ) {
			return Update_param();
		}else if ( mode == 1 ) {
			return Update_gameParam();
		}else if ( mode == 2 ) {
			return Update_window();
		}else if ( mode == 3 ) {
			return Update_unity();
		}
		// A mode outside 0..3 does nothing and still returns true.
		return true;
	}

	//______________________________________________________________________
	/// <summary>Row 0 of every page: LEFT/RIGHT (or confirm) turns the page.</summary>
	private string[] PageRow(){
		// Built fresh on each call, so the page number in the label follows state_; the value
		// column is blank.
		return new string[] { "<< 下一页\0\0\0" + state_ + " >> ", "   " };
	}

	/// <summary>
	/// Draws a page's rows {label, value} like the mode 3 pages, and the cursor ○ on select_.
	/// Rows past the given ones, which their page's Update leaves without a handler, show "-".
	/// </summary>
	private void Draw_rows(kairo.unity.ui.Graphics g, string[][] txt, int rowNum){
		// Every row is drawn in white, 14 pixels apart from y 10: the label at x 20, the value at
		// x 120 and the cursor at x 5.
		g.SetColor( kairo.unity.ui.Graphics.GetColorOfRGB(255, 255, 255) );
		for(int i=0; i < rowNum; i++){
			// A null row, or one past txt, becomes {"-", ""}; page 3 of the parameters gives one
			// row with rowNum 10, so rows 1 to 9 read "-".
			string[] row = i < txt.Length && txt[i] != null ? txt[i] : new string[] { "-", "" };
			g.DrawString( row[0], 20, 10 + i * 14 );
			g.DrawString( row[1], 120, 10 + i * 14 );
			if ( select_ == i ) {
				// Row 3, for example, draws its cursor at y 10 + 3 * 14 = 52.
				g.DrawString("○", 5, 10 + i * 14 );
			}
		}
	}

	/// <summary>Mode 0: the rows of Update_param's 18 pages, in the order its select_ handlers take them.</summary>
	public void Draw_param(kairo.unity.ui.Graphics g){
		string[][] txt = null;
		// A page with no branch below draws just its page row.
		int rowNum = 1;
		if ( state_ == 0 ) {
			// Each value row indexes a table with its debug value, so ch_bgmIndex, ch_seIndex,
			// ch_extend and the switches must stay within their tables.
			rowNum = 15;
			txt = new string[][] {
				PageRow(),
				new string[] { "ChangeState(2)(決定)", "" },
				new string[] { "BGM_テスト", AppData.SOUND_FILENAME[0][ch_bgmIndex] },
				new string[] { "SE_テスト", AppData.SOUND_FILENAME[1][ch_seIndex] },
				new string[] { "BGM音量", "" + ch_bgmVolumeIndex },
				new string[] { "SE音量", "" + ch_seVolumeIndex },
				new string[] { "活动P的获得(決定)", "" + ch_activityPoint },
				new string[] { "ch_仲良しALL", on_off[ch_goodFriend] },
				new string[] { "shopSeIndex", "" + apdat_.shopSeIndex },
				new string[] { "点数ＭＡＸ", on_off[ch_openPointMax] },
				new string[] { "eventFlg_open(決定)", on_off[ch_eventFlg] },
				new string[] { "ch_全員ｵｰﾗ(決定)", "" },
				new string[] { "ch_全ｹﾞｰﾑ機世代人気MAX(決定)", "" },
				new string[] { "ch_拡張(決定)", "★" + (ch_extend+1) + " : " + UserData.EXTENSIONMODE_NAME[UserData.EXTEND_DATA[ch_extend][0]] + UserData.EXTEND_DATA[ch_extend][1] },
				new string[] { "ch_MAX(決定)", "" },
			};
		} else if ( state_ == 1 ) {
			rowNum = 11;
			// The same pair fills rows 7 to 10, x then y, twice.
			int[] sit = Human.face_off_sit[human_direct][human_animeIndex];
			txt = new string[][] {
				PageRow(),
				new string[] { "human_dataId", human_dataId + ":" + apdat_.guestData_[human_dataId].name_ },
				new string[] { "human_direct", "" + human_direct },
				new string[] { "human_seb", Human.SEB_NAME[human_seb] },
				new string[] { "human_animeIndex", "" + human_animeIndex },
				new string[] { "human_anime", on_off[human_anime] },
				new string[] { "human_haveObj", "" + human_haveObjIndex },
				new string[] { "face_off_sit x", "" + sit[0] },
				new string[] { "face_off_sit y", "" + sit[1] },
				new string[] { "face_off_sit x", "" + sit[0] },
				new string[] { "face_off_sit y", "" + sit[1] },
			};
		} else if ( state_ == 2 ) {
			rowNum = 11;
			// The act named by kairo_charaId_ and kairo_actId_; the rows below read four entries
			// of its attack range.
			ActData actData = ActData.GetActData(kairo_charaId_, kairo_actId_);
			int[] range = actData.GetAttackData().atk_range_;
			txt = new string[][] {
				PageRow(),
				new string[] { "kairo_direct", "" + kairo_direct },
				new string[] { "kairo_charaId_", apdat_.actChara_[kairo_charaId_].name_ },
				new string[] { "kairo_animeIndex", "" + kairo_animeIndex },
				new string[] { "kairo_anime", on_off[kairo_anime] },
				new string[] { "DEBUG_DISP_COLLISON", on_off[TournamentManager.DEBUG_DISP_COLLISON] },
				new string[] { "kairo_actId_", TournamentPlayer.ACT_NAME[kairo_actId_] },
				new string[] { "atk_range_[0]", "" + range[0] },
				new string[] { "atk_range_[1]", "" + range[1] },
				new string[] { "atk_range_[2]", "" + range[2] },
				new string[] { "atk_range_[3]", "" + range[3] },
			};
		} else if ( state_ == 3 ) {
			// Pages 3 to 6, 8 and 9 show only a page row and a few fixed values, with "-" for the
			// remaining rows.
			rowNum = 10;
			txt = new string[][] { PageRow() };
		} else if ( state_ == 4 || state_ == 5 ) {
			rowNum = 4;
			txt = new string[][] { PageRow() };
		} else if ( state_ == 6 ) {
			rowNum = 11;
			txt = new string[][] { PageRow(), new string[] { "HUMAN_MAX", "" + UserData.HUMAN_MAX } };
		} else if ( state_ == 7 ) {
			rowNum = 10;
			txt = new string[][] {
				PageRow(),
				new string[] { "AppearHuman(決定)", "" },
				new string[] { "humanDataIndex", humanDataIndex + ":" + apdat_.guestData_[humanDataIndex].name_ },
				null, null, null, null, null, null,
				new string[] { "HUMAN_MAX=5(決定)", "" },
			};
		} else if ( state_ == 8 ) {
			rowNum = 3;
			txt = new string[][] { PageRow() };
		} else if ( state_ == 9 ) {
			rowNum = 2;
			txt = new string[][] { PageRow(), new string[] { "MOVE_SPEED", "" + Human.MOVE_SPEED } };
		} else if ( state_ == 10 ) {
			rowNum = 6;
			// The auto-door offset table, open or closed, indexed by ch_autoDoorPattern for its
			// three values.
			int[][] offPos = ch_autoDoorOpen != 0 ? MapchipData.AUTODOOR_OFFPOS_OPEN : MapchipData.AUTODOOR_OFFPOS_CLOSE;
			txt = new string[][] {
				PageRow(),
				new string[] { "ch_autoDoorPattern", "" + ch_autoDoorPattern },
				new string[] { "AUTODOOR_OFFPOS[0]", "" + offPos[ch_autoDoorPattern][0] },
				new string[] { "AUTODOOR_OFFPOS[1]", "" + offPos[ch_autoDoorPattern][1] },
				new string[] { "AUTODOOR_OFFPOS[2]", "" + offPos[ch_autoDoorPattern][2] },
				new string[] { "ch_autoDoorOpen", on_off[ch_autoDoorOpen] },
			};
		} else if ( state_ == 11 || state_ == 14 ) {
			// Pages 11 and 14 share the rows; page 11 stops after row 7 (ch_statndIndex), while
			// page 14 shows row 7 as ch_mapchipFrame and goes on to the depth options.
			rowNum = state_ == 11 ? 8 : 12;
			MapchipData md = apdat_.mapchipData_[cmapchipDataIndex];
			// With no depthOption_, or a frame past its end, option is null and the last row reads
			// "-"; with two entries, frame 2 gives null.
			int[] option = md.depthOption_ != null && ch_mapchipFrame < md.depthOption_.Length ? md.depthOption_[ch_mapchipFrame] : null;
			txt = new string[][] {
				PageRow(),
				new string[] { "cmapchipDataIndex", "" + cmapchipDataIndex },
				new string[] { "ch_sx", "" + ch_sx },
				new string[] { "ch_sy", "" + ch_sy },
				new string[] { "ch_humanNum", "" + ch_humanNum },
				new string[] { "ch_attitude", CH_ATTITUDE[ch_attitude] },
				new string[] { "ch_humanDirect", "" + ch_humanDirect },
				state_ == 11 ? new string[] { "ch_statndIndex", "" + ch_statndIndex } : new string[] { "ch_mapchipFrame", "" + ch_mapchipFrame },
				new string[] { "cdepth", "" + cdepth },
				new string[] { "ch_charaData", ch_charaData + ":" + apdat_.guestData_[ch_charaData].name_ },
				new string[] { "cdepthOptionIndex", "" + cdepthOptionIndex },
				new string[] { "depthOption", option != null && cdepthOptionIndex < option.Length ? "" + option[cdepthOptionIndex] : "-" },
			};
		} else if ( state_ == 12 ) {
			// Rows 1 and 2 are null, so they read "-".
			rowNum = 10;
			txt = new string[][] {
				PageRow(), null, null,
				new string[] { "GAMEANIME_CHMODE", on_off[GameMachine.GAMEANIME_CHMODE] },
				new string[] { "GAMEANIME_CHVALUE1", "" + GameMachine.GAMEANIME_CHVALUE1 },
				new string[] { "GAMEANIME_CHVALUE2", "" + GameMachine.GAMEANIME_CHVALUE2 },
				new string[] { "playerAbilityEva", "" + GameMachine.debug_playerAbilityEva },
			};
		} else if ( state_ == 13 ) {
			rowNum = 8;
			// With no UFO machine placed, the UFO rows read "-" instead of reading game_.
			GameMachine ufo = GetUfoGameMachine();
			int[] game = ufo != null ? ufo.game_ : null;
			txt = new string[][] {
				PageRow(),
				new string[] { "UFO Start_gameAnime(決定)", ufo != null ? "" : "-" },
				new string[] { "UFO game_[8]", game != null ? "" + game[8] : "-" },
				new string[] { "UFO game_[9]", game != null ? "" + game[9] : "-" },
				new string[] { "UFO game_[5]", game != null ? "" + game[5] : "-" },
				new string[] { "ch_ufo_anime", on_off[ch_ufo_anime] },
				new string[] { "UFORESULT_AUTO", on_off[GameMachine.UFORESULT_AUTO] },
				new string[] { "UFORESULT_ID", "" + GameMachine.UFORESULT_ID },
			};
		} else if ( state_ == 15 ) {
			rowNum = 7;
			txt = new string[][] {
				PageRow(),
				new string[] { "cposx", "" + cposx },
				new string[] { "cposy", "" + cposy },
				new string[] { "cdepth", "" + cdepth },
				new string[] { "cmapchipDataIndex", "" + cmapchipDataIndex },
				new string[] { "ch_sx", "" + ch_sx },
				new string[] { "ch_sy", "" + ch_sy },
			};
		} else if ( state_ == 16 ) {
			// Sixteen rows, the most of any parameter page; each value indexes a name table with a
			// debug switch or index.
			rowNum = 16;
			txt = new string[][] {
				PageRow(),
				new string[] { "DEBUG_DISP_SELECTRATE", on_off[UserData.DEBUG_DISP_SELECTRATE] },
				new string[] { "游戏要素open", on_off[value_gameElement] },
				new string[] { "ChangeState(2)(決定)", "" },
				new string[] { "大赛 ChangeState(1)(決定)", "" },
				new string[] { "AddRTWindow(決定)", UserData.RTWIN_TYPE_NAME[ch_rtWin] },
				new string[] { "大赛 4人(決定)", "" },
				new string[] { "AppearClerk(決定)", "" },
				new string[] { "DEBUG_BENCH", on_off[UserData.DEBUG_BENCH] },
				new string[] { "DEBUG_USEOBJ", on_off[UserData.DEBUG_USEOBJ] },
				new string[] { "ch_extension_direct(決定)", UserData.EXTENSIONMODE_NAME[UserData.ch_extension_direct] },
				new string[] { "ch_extension_dis(決定)", "" + UserData.ch_extension_dis },
				new string[] { "mapchipFloorId_", "" + udat_.mapchipFloorId_ },
				new string[] { "AUTODOOR_ALPHA", "" + MapchipData.AUTODOOR_ALPHA },
				new string[] { "WINDOW_ALPHA", "" + MapchipData.WINDOW_ALPHA },
				new string[] { "ch_rival", on_off[ch_rival] },
			};
		} else if ( state_ == 17 ) {
			// Row 1 is null; the two characters come from TournamentManager.DEBUG_CHARACHANGE_DATA
			// and the keys from TournamentPlayer.ACTKEY.
			rowNum = 10;
			txt = new string[][] {
				PageRow(), null,
				new string[] { "人物1P", apdat_.actChara_[TournamentManager.DEBUG_CHARACHANGE_DATA[0]].name_ },
				new string[] { "人物2P", apdat_.actChara_[TournamentManager.DEBUG_CHARACHANGE_DATA[1]].name_ },
				new string[] { "key_1", TournamentPlayer.ACT_NAME[TournamentPlayer.ACTKEY[0]] },
				new string[] { "key_2", TournamentPlayer.ACT_NAME[TournamentPlayer.ACTKEY[1]] },
				new string[] { "key_3", TournamentPlayer.ACT_NAME[TournamentPlayer.ACTKEY[2]] },
				new string[] { "表示模式", TournamentManager.DEBUG_DISPMODE_NAME[ch_posEva_dispMode] },
				new string[] { "操作模式", TournamentManager.OPERATIONMODE_NAME[TournamentManager.operationMode] },
				new string[] { "自动保护模式", on_off[TournamentManager.autoGuardMode] },
			};
		}
		// Without a branch for state_, txt stays null and only the page row is drawn.
		Draw_rows(g, txt != null ? txt : new string[][] { PageRow() }, rowNum);
	}

	/// <summary>Mode 1: the rows of Update_gameParam's five pages.</summary>
	public void Draw_gameParam(kairo.unity.ui.Graphics g){
		string[][] txt = null;
		// A page with no branch draws its page row and one "-" row.
		int rowNum = 2;
		if ( state_ == 0 ) {
			// Year, month and week are shown one above the stored ints[1..3], so a stored 0 reads
			// 1; tmTotalData_[4] must stay 0..5 to index rankStr.
			rowNum = 16;
			txt = new string[][] {
				PageRow(),
				new string[] { "年", "　　" + (apdat_.save_.ints[1]+1) },
				new string[] { "月", "　　" + (apdat_.save_.ints[2]+1) },
				new string[] { "周", "　　" + (apdat_.save_.ints[3]+1) },
				new string[] { "金币(决定+)", "　　" + AppData.CommaSeparate( apdat_.save_.lngs[0] ) + "万" },
				new string[] { "大赛rank", "　　" + rankStr[ udat_.tmTotalData_[4] ] },
				new string[] { "大赛point", "　　" + udat_.tmTotalData_[3] },
				new string[] { "活动LvMax", "　　" + on_off[ ch_maxLv_activity ] },
				new string[] { "客人LvMax", "　　" + on_off[ ch_maxLv_guest ] },
				new string[] { "菜单全open", "　　" + on_off[ menu_open ] },
				new string[] { "查看新闻", "　　" + (ch_news+1) + ":" + apdat_.newsTitles_[ ch_news ] },
				new string[] { "对话查看", "　　" + (ch_talks+1) + ":" + kairo.unity.util.StringUtil.Split( AppData.talks_[ ch_talks ], "\t" )[0] },
				new string[] { "游戏的技能MAX", "　　" + on_off[ ch_gameLvMax ] },
				new string[] { "店铺的人气MAX", "　　" + on_off[ ch_storePopularMax ] },
				new string[] { "eventFlg_open", "　　" + on_off[ ch_eventFlg ] },
				new string[] { "游戏要素open", "　　" + on_off[ ch_gameElement ] },
			};
		} else if ( state_ == 1 ) {
			// The on_off rows here mix this form's resource_ switches with UserData.rankup_ok and
			// HscData.CH_HSC_OK.
			rowNum = 15;
			txt = new string[][] {
				PageRow(),
				new string[] { "resource_tenant", on_off[resource_tenant] },
				new string[] { "最高排名OK", on_off[UserData.rankup_ok] },
				new string[] { "ﾊｲｽｺｱﾁｬﾚﾝｼﾞｸﾘｱ", on_off[HscData.CH_HSC_OK] },
				new string[] { "ｹﾞｰﾑ機param MAX", on_off[ch_max_gameParam] },
				new string[] { "客人param MAX", on_off[ch_max_guestParam] },
				new string[] { "resource_charaData", on_off[resource_charaData] },
				new string[] { "resource_equip", on_off[resource_equip] },
				new string[] { "resource_item", on_off[resource_item] },
				new string[] { "resource_asEvent", on_off[resource_asEvent] },
				new string[] { "resource_mPotRecipe", on_off[resource_mPotRecipe] },
				new string[] { "resource_job", on_off[resource_job] },
				new string[] { "resource_monster", on_off[resource_monster] },
				new string[] { "nowRank_", "" + udat_.nowRank_ },
			};
		} else if ( state_ == 2 ) {
			// Only rows 3, 5 and 12 have labels; the nulls draw "-".
			rowNum = 13;
			txt = new string[][] {
				PageRow(), null, null,
				new string[] { "all_tenantLvMax", on_off[all_tenantLvMax] },
				null,
				new string[] { "all_item10", on_off[all_item10] },
				null, null, null, null, null, null,
				new string[] { "nowRank_ StockShopItem(決定)", "" + udat_.nowRank_ },
			};
		} else if ( state_ == 3 || state_ == 4 ) {
			// Pages 3 and 4 draw the same rows.
			rowNum = 2;
			txt = new string[][] { PageRow(), new string[] { "chpd_yaer", "" + chpd_yaer } };
		}
		Draw_rows(g, txt != null ? txt : new string[][] { PageRow() }, rowNum);
	}

	/// <summary>Mode 2: the rows of Update_window's five pages; confirm opens the named panel.</summary>
	public void Draw_window(kairo.unity.ui.Graphics g){
		string[][] txt = null;
		int rowNum = 1;
		// Row 1 indexes BE_FRIEND_STR by ch_beFriend, so it must stay 0..2; row 4 indexes
		// SubForm.ITEMGETTYPE_NAME by chW_itemGet.
		if ( state_ == 0 ) {
			rowNum = 16;
			txt = new string[][] {
				PageRow(),
				new string[] { "ch_仲良し(決定)", BE_FRIEND_STR[ch_beFriend] },
				null, null,
				new string[] { "ch_獲得obj_item(決定)", SubForm.ITEMGETTYPE_NAME[chW_itemGet] },
				new string[] { "ch_世代_ﾎﾞｰﾅｽUP(決定)", "" },
				new string[] { "ch_協議会ﾎﾞｰﾅｽ(決定)", "" },
				new string[] { "ch_ﾊﾞｶﾝｽ finish(決定)", "" },
				new string[] { "ch_世代_情報ALL(決定)", "" },
				new string[] { "ch_大会結果(決定)", "" },
				new string[] { "ch_開発_paramup(決定)", "" },
				new string[] { "ch_開発ｹﾞｰﾑ撤去(決定)", "" },
				new string[] { "ch_設置変更(決定)", "" },
				new string[] { "ch_5人仲良し(決定)", "" },
				new string[] { "ch_全員仲良し+500(決定)", "" },
				new string[] { "ch_開発TOP(決定)", "" },
			};
		} else if ( state_ == 1 ) {
			rowNum = 16;
			// Built once and shown on rows 9, 13, 14 and 15, the rows that act on the chosen
			// guest.
			string guestName = ch_guestData_ + ":" + apdat_.guestData_[ch_guestData_].name_;
			txt = new string[][] {
				PageRow(),
				new string[] { "ch_ﾊﾞｶﾝｽTOP(決定)", "" },
				new string[] { "ch_お客来場(決定)", "" },
				new string[] { "ch_お客獲得(決定)", "" },
				new string[] { "ch_協議会演出(決定)", "" },
				new string[] { "ch_ランクUP条件(決定)", "" },
				new string[] { "ch_ランクUP演出(決定)", "" },
				null, null,
				new string[] { "ch_10人仲良し(決定)", guestName },
				new string[] { "ch_ｼｮｯﾋﾟﾝｸﾞ(決定)", "" },
				new string[] { "ch_ｸﾗｰｸ管理(決定)", "" },
				new string[] { "ch_ｸﾗｰｸ募集(決定)", "" },
				new string[] { "ch_仲良しscript1(決定)", guestName },
				new string[] { "ch_5人仲良し(決定)", guestName },
				new string[] { "ch_登場script(決定)", guestName },
			};
		} else if ( state_ == 2 ) {
			// Page 3 has no branch, so it draws only its page row.
			rowNum = 2;
			txt = new string[][] { PageRow(), new string[] { "tpp_index", "" + tpp_index } };
		} else if ( state_ == 4 ) {
			// ch_rank is shown one higher, so rank 0 reads 1.
			rowNum = 6;
			txt = new string[][] {
				PageRow(),
				new string[] { "ch_NEWGAME(決定)", "" },
				new string[] { "ch_ランク event(決定)", "" + (ch_rank+1) },
				null, null,
				new string[] { "ch_大会賞script(決定)", "" + ch_tmIndex },
			};
		}
		Draw_rows(g, txt != null ? txt : new string[][] { PageRow() }, rowNum);
	}

	//______________________________________________________________________
	/// <summary>Loads the edited offsets and depth of mapchip data index, frame into ch_sx, ch_sy and cdepth.</summary>
	public void UpdateMapchipData(int index, int frame){
		// Both frame and index must be within range: frame selects one offset pair of offPos_,
		// while depth_ is one value for the whole entry.
		MapchipData mapchipData = apdat_.mapchipData_[index];
		ch_sx = mapchipData.offPos_[frame][0];
		ch_sy = mapchipData.offPos_[frame][1];
		cdepth = mapchipData.depth_;
	}

	/// <summary>The first placed machine that is a UFO catcher (info type 2), or null.</summary>
	public GameMachine GetUfoGameMachine(){
		// Scans the placed machines in list order, so the first UFO catcher in that order wins.
		for( int i = 0 ; i < udat_.gameMachineList_.Size() ; i++ ) {
			GameMachine gameMachine = (GameMachine) udat_.gameMachineList_.ElementAt( i );
			if( gameMachine.GetBaseGameData().GetInfoType() == 2 ) {
				return gameMachine;
			}
		}
		return null;
	}

	/// <summary>
	/// Opens the game's elements: every base game becomes the store's (BaseGameData.GetGame, so
	/// the later rows find its game data to place); the second opening (open2) also opens every
	/// item, as the item resource row of the game parameters does.
	/// </summary>
	public void OpenGameElement(bool open2 = false){
		for( int i = 0 ; i < apdat_.baseGameData_.Length ; i++ ) {
			// Each base game is set to state 1 before GetGame is called with its id.
			apdat_.baseGameData_[i].ChangeState( 1 );
			BaseGameData.GetGame( apdat_.baseGameData_[i].id_ );
		}
		// The items are opened only when open2 is passed; the default leaves them as they are.
		if( open2 ) {
			for( int i = 0 ; i < apdat_.itemData_.Length ; i++ ) {
				apdat_.itemData_[i].ChangeState( 1 );
			}
		}
	}

	/// <summary>Opens (ch_rival 1) or closes (0) the rival, the act menu's rival item.</summary>
	public void OpenGameElement_rival(){
		// Any ch_rival other than 1 clears the flag.
		if( ch_rival == 1 ) {
			udat_.OnEventFlg( UserData.EVENTFLG_MENU_RIVAL );
		} else {
			udat_.OffEventFlg( UserData.EVENTFLG_MENU_RIVAL );
		}
	}

	/// <summary>
	/// The "点数ＭＡＸ" switch: on (ch_openPointMax 1), every game the store has gets its params at
	/// their maximum (BaseGameData.PARAM_MAXVALUE); off, they go back to its base game's. The
	/// machines that run them take the new params.
	/// </summary>
	public void OpenGamePoint(){
		for( int i = 0 ; i < udat_.gameDataList_.Size() ; i++ ) {
			GameData gameData = (GameData) udat_.gameDataList_.ElementAt( i );
			for( int j = 0 ; j < gameData.param_.Length ; j++ ) {
				// For param j, on gives PARAM_MAXVALUE[j], off gives the base game's GetParam(j);
				// PARAM_MAXVALUE needs an entry for every param index.
				gameData.param_[j] = ch_openPointMax == 1 ? BaseGameData.PARAM_MAXVALUE[j] : gameData.GetBaseGameData().GetParam(j);
			}
		}
		// Runs after every game's params are set, so each machine updates from the values just
		// written.
		for( int i = 0 ; i < udat_.gameMachineList_.Size() ; i++ ) {
			((GameMachine) udat_.gameMachineList_.ElementAt( i )).UpdateParam();
		}
	}

	/// <summary>Page 16's game elements switch: opens them as the "游戏要素open" rows do.</summary>
	public void Proc_gameElementOpen(){
		// Set first so the game element row reads ON; OpenGameElement is called without open2, so
		// items stay as they are.
		ch_gameElement = 1;
		OpenGameElement();
	}
}
} //package formから抜いて
