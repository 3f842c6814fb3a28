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
	public static int ch_posEva_dispMode;
	public static int ch_guestData_;
	public static int ch_rank;
	public static int ch_tmIndex;
	public static int tpp_index;
	public static int chpd_yaer;

	public static int resource_tenant;
	public static int resource_charaData;
	public static int resource_equip;
	public static int resource_item;
	public static int resource_asEvent;
	public static int resource_mPotRecipe;
	public static int resource_job;
	public static int resource_monster;
	public static int all_tenantLvMax;
	public static int all_item10;

	// 人物テスト
	public static int human_dataId;
	public static int human_direct;
	public static int human_seb;
	public static int human_animeIndex;
	public static int human_anime;
	public static int human_haveObjIndex;
	public static int humanDataIndex;

	// 格闘テスト
	public static int kairo_direct;
	public static int kairo_charaId_;
	public static int kairo_animeIndex;
	public static int kairo_anime;
	public static int kairo_actId_;

	// マップチップテスト
	public static int ch_autoDoorPattern;
	public static int ch_autoDoorOpen;
	public static int cmapchipDataIndex;
	public static int cmapchipDataFrame;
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
	public int value_gameElement;

	//______________________________________________________________________
	public override bool Update(){
		if ( mode == 0 ) {
			return Update_param();
		}else if ( mode == 1 ) {
			return Update_gameParam();
		}else if ( mode == 2 ) {
			return Update_window();
		}else if ( mode == 3 ) {
			return Update_unity();
		}
		return true;
	}

	//______________________________________________________________________
	public void Draw_param(kairo.unity.ui.Graphics g){
		throw new System.NotImplementedException();
	}

	public void Draw_gameParam(kairo.unity.ui.Graphics g){
		throw new System.NotImplementedException();
	}

	public void Draw_window(kairo.unity.ui.Graphics g){
		throw new System.NotImplementedException();
	}

	//______________________________________________________________________
	/// <summary>Loads the edited offsets and depth of mapchip data index, frame into ch_sx, ch_sy and cdepth.</summary>
	public void UpdateMapchipData(int index, int frame){
		MapchipData mapchipData = apdat_.mapchipData_[index];
		ch_sx = mapchipData.offPos_[frame][0];
		ch_sy = mapchipData.offPos_[frame][1];
		cdepth = mapchipData.depth_;
	}

	/// <summary>The first placed machine that is a UFO catcher (info type 2), or null.</summary>
	public GameMachine GetUfoGameMachine(){
		for( int i = 0 ; i < udat_.gameMachineList_.Size() ; i++ ) {
			GameMachine gameMachine = (GameMachine) udat_.gameMachineList_.ElementAt( i );
			if( gameMachine.GetBaseGameData().GetInfoType() == 2 ) {
				return gameMachine;
			}
		}
		return null;
	}

	public void OpenGameElement(bool open2 = false){
		throw new System.NotImplementedException();
	}

	public void OpenGameElement_rival(){
		throw new System.NotImplementedException();
	}

	public void OpenGamePoint(){
		throw new System.NotImplementedException();
	}

	public void Proc_gameElementOpen(){
		throw new System.NotImplementedException();
	}
}
} //package formから抜いて
