/*
 * Runs one frame of a two-page menu that reads key input and changes game state directly. Each
 * call rebuilds the page-0 label table TEXT_P0 from current values, then handles input for the
 * page picked by state_: page 0 has 51 rows, page 1 has 10 fixed tournament rows. The cursor
 * select_ and state_ persist between calls. On page 0 each row's handler runs only when `select_`
 * equals that row's index. Many rows build a SubForm and push it, or pop this form. The return
 * value is true on a normal frame; some actions return false or whatever Pop/Push returns.
 */
using System;
using System.Linq;


using kairo;
using kairo.unity;
using kairo.unity.util;

using game;
using main;
using data;




namespace form {
	//______________________________________________________________________
	public partial class DebugForm : MyFormBase {



		//______________________________________________________________________
		public bool Update_unity() {
			
			// Row 11's value shows only the text before the first tab of the chosen talk entry.
			// ch_talks is wrapped by row 11's handler, so it stays a valid index into
			// AppData.talks_.
			string[] valueL = kairo.unity.util.StringUtil.Split( AppData.talks_[ ch_talks ], "\t" );
			string talksValue = valueL[ 0 ];
			
			// Number of pages. Row 0 of either page cycles state_ modulo this value, so 0 and 1
			// are the only pages.
			int state_max = 2;
			
			// The table is rebuilt at the start of every call, before input is read. Its labels
			// therefore show the values from before this frame's key presses. Each entry is {
			// label, value }. Entry order must match the order of the `select_ == cc++` blocks
			// below, because row index N in this table is handled by the N-th block. Stored year,
			// month and week are zero-based and are shown +1.
			TEXT_P0
				= new String[][] {
				new String[] { "<< 下一页"+"\0\0\0" + state_ + " >> ", "　　　　" }
				, new String[] { "年", "　　" + (apdat_.save_.ints[1]+1) }
				, new String[] { "月", "　　" + (apdat_.save_.ints[2]+1) }
				, new String[] { "周", "　　" + (apdat_.save_.ints[3]+1) }
				, new String[] { "金币(决定+)", "　　" + AppData.CommaSeparate( apdat_.save_.lngs[ 0] ) + "万" }
				, new String[] { "大赛rank", "　　" + rankStr[ udat_.tmTotalData_[ 4 ] ] }
				, new String[] { "大赛point", "　　" + udat_.tmTotalData_[ 3 ] }
				
				
				, new String[] { "活动LvMax", "　　" + on_off[ ch_maxLv_activity ] }
				, new String[] { "客人LvMax", "　　" + on_off[ ch_maxLv_guest ] }
				, new String[] { "菜单全open"+"\0\0\0", "　　" + on_off[ menu_open ]  }
				, new String[] { "查看新闻"+"\0\0", "　　" + (ch_news+1) + ":" + apdat_.newsTitles_[ ch_news ] }
				, new String[] { "对话查看"+"\0\0\0", "　　" + (ch_talks+1) + ":" + talksValue }
				, new String[] { "游戏的技能MAX"+"\0\0", "　　" + on_off[ ch_gameLvMax ] }
				, new String[] { "店铺的人气MAX", "　　" + on_off[ ch_storePopularMax ] }
				, new String[] { "eventFlg_open", "　　" + on_off[ ch_eventFlg ] }
				, new String[] { "游戏要素open"+"\0\0", "　　" + on_off[ ch_gameElement ] }
				, new String[] { "游戏要素open2"+"\0\0", "　　" + on_off[ ch_gameElement2 ] }
				, new String[] { "ch_MAX(決定)", "" }
				
				, new String[] { "BGM_テスト", "" + AppData.SOUND_FILENAME[ 0 ][ ch_bgmIndex ]   }
				, new String[] { "SE_テスト", "" + AppData.SOUND_FILENAME[ 1 ][ ch_seIndex ]   }

				, new String[] { "活动P的获得"+ch_activityPoint + " (v,s,lv)=(" + udat_.actMeter_[ 0 ] + "," + udat_.actMeter_[ 1 ] + "," + udat_.actMeter_[ 2 ] + ")" , "" }
				, new String[] { "点数ＭＡＸ"+"\0\0", "" + on_off[ ch_openPointMax ]   }
				
				, new String[] { "最高排名OK"+"\0\0\0", "" + on_off[ game.UserData.rankup_ok ]   }
				
				, new String[] { "ch_仲良しALL", "" + on_off[ ch_goodFriend ] }
				
				, new String[] { "ch_ランク達成(決定)", "" }
				
				, new String[] { "ch_全員ｵｰﾗ(決定)", "" }
				, new String[] { "ch_全ｹﾞｰﾑ機世代人気MAX(決定)", "" }
				
				, new String[] { "ch_拡張(決定)", "★" + (ch_extend+1) + " : " + game.UserData.EXTENSIONMODE_NAME[ game.UserData.EXTEND_DATA[ ch_extend ][0] ] + "" + game.UserData.EXTEND_DATA[ ch_extend ][1] }
				, new String[] { "ch_季節ｲﾍﾞﾝﾄ(決定)", "" }
				
				, new String[] { "ch_専門ｺｰﾅｰ発見(決定)", "　　" + apdat_.spCornerData_[ ch_spconner_discover ].name_ }
				
				
				, new String[] { "ch_ｽｺｱﾎﾞｰﾅｽ(決定)", "" }
				
				, new String[] { "ch_ﾊｲｽｺｱﾁｬﾚﾝｼﾞｸﾘｱ(決定)", "　　　　　"	+ on_off[ HscData.CH_HSC_OK		] }
				
				, new String[] { "ch_お客来場(決定)", "　　　" }
				
				
				, new String[] { "ch_NEWGAME(決定)", "　　　" }
				
				, new String[] { "ch_獲得obj(決定)", "　 " + SubForm.CH_TYPE_GET_NAME[ chW_itemGet_type ] }
				, new String[] { "ch_獲得obj_item", "　 " + SubForm.ITEMGETTYPE_NAME[ chW_itemGet ] }
				
				,new String[] { "ch_大会ﾎﾞｰﾅｽ(決定)", "　　　" }
				
				,new String[] { "ch_大会ﾎﾞｰﾅｽ達成(決定)", "　　　" }
				
				,new String[] { "ch_ｸﾘｱﾎﾟｲﾝﾄ(決定)", "　　　" }
				
				,new String[] { "ch_ﾚﾎﾟｰﾄ(決定)", "　　　" }
				
				,new String[] { "ch_活動Lv(決定)", "　　　" }
				
				
				,new String[] { "ch_開発_item(決定)", "　　　" }
				
				,new String[] { "ch_開発_study(決定)", "　　　" }
				
				,new String[] { "ch_開発_結果(決定)", "　　　" }
				
				,new String[] { "ch_開発_ﾛｹﾃ結果(決定)", "　　　" }
				
				,new String[] { "ch_5人仲良し(決定)", "　　　" }
				
				,new String[] { "ch_10人仲良し(決定)", "　　　" }
				
				, new String[]{"ch_仲良し(決定)", "　　　" + BE_FRIEND_STR[ch_beFriend]}
				
				,new String[] { "ch_世代_ﾎﾞｰﾅｽUP(決定)", "　　　" }
				
				,new String[] { "ch_世代_情報ALL(決定)", "　　　" }
				
				,new String[] { "ch_専門ｺｰﾅｰTOP(決定)", "　　　" }
			};
			
			// 操作
			if( state_ == 0 ) {
				
				if( TEXT_P0 == null ) return false;
				// Counts the rows on page 0, 51 entries. Up and down wrap through them.
				int len = TEXT_P0.Length;
				
				// Adding len before % keeps the result non-negative, because C# % keeps the sign
				// of the dividend. For example, select_ 0 with up pressed gives (0 - 1 + 51) % 51
				// = 50, the last row.
				if ( canvas_.CheckKeyRepeat(CRInput.ARROW_UP) ) select_ = (select_ - 1 +  len) % len;
				if ( canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN) ) select_ = (select_ + 1 +  len) % len;
				
				// Keeps the selected row inside a 16-row window. If select_ moves to 20 while
				// scrollValue_ is 0, scrollValue_ becomes 20 - 16 + 1 = 5, so rows 5 to 20 are
				// visible. Moving above the window snaps scrollValue_ to select_.
				int view_max = 16;
				if( scrollValue_ > select_ ) scrollValue_ = select_;
				if( scrollValue_ + view_max <= select_ ) scrollValue_ = select_ - view_max + 1;
				

				
				// cc is the row counter; each `select_ == cc++` block compares against the current
				// row index and then advances it. Inserting or removing a block shifts every later
				// row, so TEXT_P0 has to change in step.
				int cc = 0;
				if( select_ == cc++ )
				{
					// Left, right or A switches the page. select_ is not reset, so it stays 0 on
					// the new page.
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) state_ = (state_ - 1 +  state_max ) % state_max ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) state_ = (state_ + 1 +  state_max ) % state_max ;
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A ) ) state_ = (state_ + 1 +  state_max ) % state_max ;
				}
				
				if( select_ == cc++ )
				{
					// Year counter: left steps down with AppData.ClampMin at 0, right steps up
					// with AppData.ClampMax at 100.
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) apdat_.save_.ints[1] = AppData.ClampMin(    apdat_.save_.ints[1] - 1, 0 );
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) apdat_.save_.ints[1] = AppData.ClampMax(   apdat_.save_.ints[1] + 1, 100 );
				}
				
				if( select_ == cc++ )
				{
					// The month wraps over 12 values. Left on 0 gives (0 - 1 + 12) % 12 = 11,
					// shown as 12.
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) apdat_.save_.ints[2] = ( apdat_.save_.ints[2] - 1 + 12) % 12;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) apdat_.save_.ints[2] = ( apdat_.save_.ints[2] + 1 + 12) % 12;
				}
				
				if( select_ == cc++ )
				{
					// The week wraps over 4 values, 0 to 3, shown as 1 to 4.
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) apdat_.save_.ints[3] = ( apdat_.save_.ints[3] - 1 + 4) % 4;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) apdat_.save_.ints[3] = ( apdat_.save_.ints[3] + 1 + 4) % 4;
				}
				
				if( select_ == cc++ )
				{

					
					// Money in lngs[0]. Left and right move it by 10000, and A (repeat) adds
					// 1000000. The limits are ClampMin with -10000000 and ClampMax with
					// 1000000000.
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) )  apdat_.save_.lngs[0] = AppData.ClampMin(    apdat_.save_.lngs[0] - 10000, -10000000 );
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) apdat_.save_.lngs[0] = AppData.ClampMax(    apdat_.save_.lngs[0] + 10000, 1000000000 );
					if ( canvas_.CheckKeyRepeat(CRInput.BTN_A ) ) apdat_.save_.lngs[0] = AppData.ClampMax(    apdat_.save_.lngs[0] + 1000000, 1000000000 );
				}
				
				if( select_ == cc++ )
				{

					// The rank cycles over 6 values, 0 to 5. The label reads
					// rankStr[tmTotalData_[4]], so rankStr must hold at least 6 entries.
					int rankMax = 4 + 2;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) udat_.tmTotalData_[ 4 ] = ( udat_.tmTotalData_[ 4 ] - 1 +  rankMax ) % rankMax ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) udat_.tmTotalData_[ 4 ] = ( udat_.tmTotalData_[ 4 ] + 1 +  rankMax ) % rankMax ;
				}
				if( select_ == cc++ )
				{

					
					// Points move by 50 in either direction with no bound.
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) )  udat_.tmTotalData_[ 3 ] -= 50;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) udat_.tmTotalData_[ 3 ] += 50;
				}
				if( select_ == cc++ )
				{
					// One-shot action: any of left, right or A sets the display flag and adds a
					// large amount to activity meter slot 0. The add is repeated on every key
					// repeat while the key is held.
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) || canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) || canvas_.CheckKeyRepeat(CRInput.BTN_A) ) { 
						ch_maxLv_activity = 1;
						udat_.AddActivityMeter( 0, 100000000 );
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) || canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) || canvas_.CheckKeyRepeat(CRInput.BTN_A) ) { 
						// Calls LvUp 100 times on every guest whose charaType_ is 0; other
						// character types are skipped.
						ch_maxLv_guest = 1;
						
						for( int i = 0 ; i < apdat_.guestData_.Length ; i++ ) {
							
							GuestData guestData = apdat_.guestData_[ i ];
							
							if( guestData.charaType_ != 0 ) continue;
							
							for( int j = 0 ; j < 100 ; j++ ) {
								
								guestData.LvUp();
							}
							
						}
					}
				}
				if( select_ == cc++ )
				{
					// The old value is kept so the side effects below run only when menu_open
					// actually changes.
					int v = menu_open;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) menu_open = ( menu_open - 1 + 2 ) % 2;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) menu_open = ( menu_open + 1 + 2 ) % 2;
					if ( canvas_.CheckKeyRepeat(CRInput.BTN_A) ) menu_open = ( menu_open + 1 + 2 ) % 2;
					// These effects run on a change in either direction, so toggling back to off
					// sets the flags again and does not undo them.
					if( v != menu_open ) {
						
						// Sets each of the 32 single-bit masks 1 << 0 through 1 << 31. The last
						// mask is the sign bit, int.MinValue.
						for( int i = 0 ; i < 32 ; i++ ) {
							udat_.OnEventFlg( 1 << i );
						}
						
						udat_.tmTotalData_[ 0 ] = 1;
						
						apdat_.tmData_[ 0 ].ChangeState( 1 );
						
					}
				}
				if( select_ == cc++ )
				{
					// The news index wraps over apdat_.newsTitles_. A pushes the news form for the
					// current index.
					int max = apdat_.newsTitles_.Length;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) ch_news = ( ch_news - 1 + max ) % max ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) ch_news = ( ch_news + 1 + max ) % max ;
					if ( canvas_.CheckKeyRepeat(CRInput.BTN_A) ) {
						
						apdat_.Push( SubForm.MakeNews( ch_news, null ) );
						
					}
					
				}
				if( select_ == cc++ )
				{
					// The talk index wraps over AppData.talks_. A (pulse) pushes a talk form for
					// that index.
					int max = AppData.talks_.Length;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) ch_talks = ( ch_talks - 1 + max ) % max;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) ch_talks = ( ch_talks + 1 + max ) % max;
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						SubForm sform = SubForm.MakeTalkForm( ch_talks, "<x>" );
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					// Sets gameLv_ to 99 on every guest with no charaType_ filter, and sets the
					// static GameMachine.debug_playerAbilityEva to 1000.
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) || canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) || canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						ch_gameLvMax = 1;

						
						GameMachine.debug_playerAbilityEva = 1000;
						
						for( int i = 0 ; i < apdat_.guestData_.Length ; i++ ) {
							
							GuestData guestData = apdat_.guestData_[ i ];
							guestData.gameLv_ = 99;
						}
						
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) || canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) || canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						ch_storePopularMax = 1;
						// Each trigger adds 10000 to popularActBonus_, so repeated presses keep
						// adding.
						udat_.popularActBonus_ += 10000;
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) || canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) || canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						ch_eventFlg = 1;
						
						// Sets the same 32 event-flag bits as the menu-open row, without its other
						// side effects.
						for( int i = 0 ; i < 32 ; i++ ) {
							
							udat_.OnEventFlg( 1 << i );
						}
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) || canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) || canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						// OpenGameElement is called with false here and with true on the next row;
						// row 17 also uses true.
						ch_gameElement = 1;
						OpenGameElement(false);
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) || canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) || canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						ch_gameElement2 = 1;
						OpenGameElement(true);
					}
				}
				if( select_ == cc++ )
				{
					// Only an A pulse triggers this row. It runs three steps: open game elements,
					// apply every store extension, then place a machine on every free build tile.
					// After that it pops this form.
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						ch_gameElement2 = 1;
						OpenGameElement(true);
						
						//拡張ないので、ここで拡張
						for( int i = 0 ; i < game.UserData.EXTEND_DATA.Length ; i++ )
						{
							
							// Each EXTEND_DATA entry is a pair written into extension_[2] and
							// extension_[3]. SetExtensionAddress is called before ExtendStore for
							// every entry, in table order.
							int[] ary = game.UserData.EXTEND_DATA[ i ];
							
							apdat_.frmGame_.extension_[ 2 ] = ary[0];
							apdat_.frmGame_.extension_[ 3 ] = ary[1];
							apdat_.frmGame_.SetExtensionAddress();
							
							apdat_.frmGame_.ExtendStore();
						}
						
						
						
						//ゲームタイプなくても、ゲームから抽選拡張すればゲームに抽せんできる
						for( int mapX = 0 ; mapX < apdat_.mapchip_.Length ; mapX++ ) {
							
							for( int mapY = 0 ; mapY < apdat_.mapchip_[ mapX ].Length ; mapY++ ) {
								
								Mapchip m = apdat_.mapchip_[ mapX ][ mapY ];
								
								// Skips tiles that already hold a machine and tiles whose
								// buildAreaInfo_ is non-zero.
								if( m.GetGameMachine() != null ) continue;
								
								MapchipData md = m.GetMapchipData();
								
								if( md.buildAreaInfo_ != 0 ) continue;
								
								
								
								GameData gameData = null;
								int gameDataIndex = -1;
								// Up to 10 random picks from gameDataList_, stopping at the first
								// one whose base game data's mapchip data has GameData. If no pick
								// matches, the tenth pick is still used.
								for( int i = 0 ; i < 10 ; i++ ) {
									
									gameDataIndex = GameUtil.Random( udat_.gameDataList_.Size() );
									gameData = (GameData) udat_.gameDataList_.ElementAt( gameDataIndex );
									
									MapchipData mmm = gameData.GetBaseGameData().GetMapchipData();
									
									if( mmm.GetGameData() != null) {
										break;
									}
								}
								
								if( gameData == null) continue;
								
								// The static build fields are set before Build is called. The
								// frame value is computed once from the tile and is both stored
								// and passed as an argument.
								BaseGameData.buildGameDataIndex = gameDataIndex;
								BaseGameData.buildGameData = gameData;
								BaseGameData.buildMapchipFrame = SpCornerData.GetSetMathDirectInfo( m );
								
								GameMachine g = BaseGameData.Build(
									new int[]{ mapY, mapX }, gameData, BaseGameData.buildMapchipFrame, false, false );
								
							}
							
						}
						
						
						
						
						
						
						// Pop runs after all tiles are processed. The method then falls through to
						// the end of the page-0 branch.
						Pop();
						
					}
				}
				if( select_ == cc++ )
				{
					// BGM index wraps over SOUND_FILENAME[0]. A plays it with PlayBgm using that
					// same index.
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) ch_bgmIndex = ( ch_bgmIndex - 1 + AppData.SOUND_FILENAME[ 0 ].Length ) % AppData.SOUND_FILENAME[ 0 ].Length ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) ch_bgmIndex = ( ch_bgmIndex + 1 + AppData.SOUND_FILENAME[ 0 ].Length ) % AppData.SOUND_FILENAME[ 0 ].Length ;
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) apdat_.PlayBgm( ch_bgmIndex );
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) ch_seIndex = ( ch_seIndex - 1 + AppData.SOUND_FILENAME[ 1 ].Length ) % AppData.SOUND_FILENAME[ 1 ].Length ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) ch_seIndex = ( ch_seIndex + 1 + AppData.SOUND_FILENAME[ 1 ].Length ) % AppData.SOUND_FILENAME[ 1 ].Length ;
					// Sound effects are played in an index space that follows the BGM entries. The
					// SE index is offset by AppData.BGM.Length, so if BGM held 10 entries, SE 0
					// would play index 10.
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) apdat_.PlaySe( ch_seIndex + AppData.BGM.Length );
				}
				if( select_ == cc++ )
				{

					
					// Amount to add, in steps of 10 between 0 and 10000. A adds ch_activityPoint
					// to activity meter slot 0.
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) ch_activityPoint = AppData.ClampMin( ch_activityPoint - 10, 0 );
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) ch_activityPoint = AppData.ClampMax( ch_activityPoint + 10, 10000 );
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) udat_.AddActivityMeter( 0, ch_activityPoint );
				}
				if( select_ == cc++ )
				{
					int max = 2;
					// OpenGamePoint runs only when the 0/1 value changes, in either direction.
					int openPointMax = ch_openPointMax;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) ch_openPointMax = ( ch_openPointMax - 1 + max ) % max;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) ch_openPointMax = ( ch_openPointMax + 1 + max ) % max;
					
					if( openPointMax != ch_openPointMax ) {
						OpenGamePoint();
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) || canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) {
						// Toggles with 1 - x, which flips only between 0 and 1.
						game.UserData.rankup_ok = 1 - game.UserData.rankup_ok;
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) || canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) || canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						ch_goodFriend = 1;
						// Only guests with charaType_ 0 are changed. Every entry of their
						// goodFriend_ is set to 1000, and the matching goodFriend_appearWin_ entry
						// is set to true. The two arrays are indexed together, so
						// goodFriend_appearWin_ must be at least as long.
						for( int i = 0 ; i < apdat_.guestData_.Length ; i++ ) {
							
							GuestData guestData = apdat_.guestData_[ i ];
							
							if( guestData.charaType_ != 0 ) continue;
							
							for( int j = 0 ; j < guestData.goodFriend_.Length ; j++ ) {
								guestData.goodFriend_[ j ] = 1000;
								guestData.goodFriend_appearWin_[ j ] = true;
							}
							
						}
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						// The rank goes up only while nowRank_ is below 5. The animation form is
						// then handed to this form's own Push, not apdat_.Push, and Pop follows.
						if( udat_.nowRank_ < 5 ) RankUpTerm.UpRank();
						
						
						SubForm sform = new SubForm( SubForm.TYPE_AS_RANKUP_TOWN_ANIME );
						Push( sform );
						
						Pop();
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						// Applies SetFireParam with PARAM_VALUE_MAX2[2] to every guest with no
						// type filter. It then pops and returns false, ending this frame's update
						// early.
						for( int i = 0 ; i < apdat_.guestData_.Length ; i++ ) {
							
							GuestData guestData = apdat_.guestData_[ i ];
							
							guestData.SetFireParam( GuestData.PARAM_VALUE_MAX2[ 2 ] );
							
						}
						Pop();
						return false;
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						// For each machine in gameMachineList_, adds 999 to its game data's
						// popularity for every index of generationData_. The same GameData can
						// receive this more than once if several machines share it. Pop follows
						// and the method returns false.
						for( int i = 0 ; i < udat_.gameMachineList_.Size() ; i++ ) {
							GameMachine g = (GameMachine) udat_.gameMachineList_.ElementAt( i );
							
							GameData gameData = g.GetGameData();
							
							for( int j = 0 ; j < apdat_.generationData_.Length ; j++ ) {
								gameData.AddGenderPopuar( j, 999 );
							}
						}
						
						int sp = udat_.GetStorePopular();
						
						Pop();
						return false;
					}
				}
				if( select_ == cc++ )
				{
					// The extension index wraps over EXTEND_DATA. A applies only the selected
					// pair, using the same SetExtensionAddress then ExtendStore order as row 17,
					// and then pops.
					int max = game.UserData.EXTEND_DATA.Length;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) ch_extend = ( ch_extend - 1 + max ) % max ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) ch_extend = ( ch_extend + 1 + max ) % max ;
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						int[] ary = game.UserData.EXTEND_DATA[ ch_extend ];
						
						apdat_.frmGame_.extension_[ 2 ] = ary[0];
						apdat_.frmGame_.extension_[ 3 ] = ary[1];
						apdat_.frmGame_.SetExtensionAddress();
						
						apdat_.frmGame_.ExtendStore();
						
						
						Pop();
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						// Pushes the vacation form through this form's Push, then pops.
						SubForm sform = new SubForm( SubForm.TYPE_VACATION_TOP );
						
						Push( sform );
						
						Pop();
					}
				}
				if( select_ == cc++ )
				{
					// The discovery row wraps over spCornerData_. A (repeat) pushes a discovery
					// form for the chosen corner and returns Pop's result straight away.
					int max = apdat_.spCornerData_.Length;

					
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) ch_spconner_discover = ( ch_spconner_discover - 1 +  max ) % max ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) ch_spconner_discover = ( ch_spconner_discover + 1     ) % max ;
					
					
					
					if ( canvas_.CheckKeyRepeat(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.TYPE_INFO_SPCORNER_DISCOVER );
						
						sform.spCornerData_ = apdat_.spCornerData_[ ch_spconner_discover ];
						
						apdat_.Push( sform );
						
						return Pop();
						
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.BTN_A) ) {
						
						// Pushes the battle-score form with value1_ set to 0.
						SubForm sform = new SubForm( SubForm.TYPE_TM_BATTLESCORE );
						
						sform.value1_ = 0;
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					// Toggles the static HscData.CH_HSC_OK between 0 and 1 on left, right or A.
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) || canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) || canvas_.CheckKeyRepeat(CRInput.BTN_A) ) HscData.CH_HSC_OK = 1 - HscData.CH_HSC_OK;
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.BTN_A) ) {
						
						// Pushes the guest-capture finish form with value1_ set to 3.
						SubForm sform = new SubForm( SubForm.TYPE_GETGUEST_CAP_FINISH );
						
						sform.value1_ = 3;
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.TYPE_NEWGAME );
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					// Chooses which form type from CH_TYPE_GET to open. The next row chooses the
					// object. Both rows build the same form from the pair chW_itemGet_type and
					// chW_itemGet.
					int max = SubForm.CH_TYPE_GET.Length;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) chW_itemGet_type = ( chW_itemGet_type - 1 +  max ) % max ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) chW_itemGet_type = ( chW_itemGet_type + 1     ) % max ;
					
					if ( canvas_.CheckKeyRepeat(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.CH_TYPE_GET[ chW_itemGet_type ] );
						
						sform.getObjType_ = chW_itemGet;
						sform.getObjValue_ = SubForm.ITEMGETTYPE_VALUE[ chW_itemGet ];
						sform.getObjValue2_ = SubForm.ITEMGETTYPE_VALUE2[ chW_itemGet ];
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					// The object index wraps over 13 values. It indexes ITEMGETTYPE_NAME,
					// ITEMGETTYPE_VALUE and ITEMGETTYPE_VALUE2, so each must hold at least 13
					// entries.
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) chW_itemGet = ( chW_itemGet - 1 +  13 ) % 13 ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) chW_itemGet = ( chW_itemGet + 1 +  13 ) % 13 ;
					
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.CH_TYPE_GET[ chW_itemGet_type ] );
						
						sform.getObjType_ = chW_itemGet;
						sform.getObjValue_ = SubForm.ITEMGETTYPE_VALUE[ chW_itemGet ];
						sform.getObjValue2_ = SubForm.ITEMGETTYPE_VALUE2[ chW_itemGet ];
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.TYPE_TM_BONUS_LIST );
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.TYPE_TM_BONUS_ACHIVE );
						TMBonusData t = null;
						// Picks the first tournament bonus whose state_ is not 2. If all are 2, it
						// falls back to entry 0, which requires tmBonusData_ to be non-empty.
						for( int i = 0 ; i < apdat_.tmBonusData_.Length ; i++ ) {
							
							if( apdat_.tmBonusData_[ i ].state_ != 2 ) {
								t = apdat_.tmBonusData_[ i ];
								break;
							}
						}
						
						if( t == null ) t = apdat_.tmBonusData_[ 0 ];
						sform.tmBonusData_ = t;
						
						apdat_.Push( sform );
					}
				}
				
				
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.TYPE_CLEARPOINT );
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.TYPE_REPORT );
						
						// The report form always receives tournament entry 0.
						sform.tmData_ = apdat_.tmData_[ 0 ];
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						// A adds a fixed 100 to activity meter slot 0.
						udat_.AddActivityMeter( 0, 100 );


					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.TYPE_DEVEL_NV_ANIME_ITEM );
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.TYPE_DEVEL_NV_ANIME_STUDY );
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						for( int i = 0 ; i < udat_.ary_develAdd_.Length ; i++ ) {
							// Before the result form opens, element 0 of ary_develAdd_ is set to
							// 330 and every other element to 33.
							udat_.ary_develAdd_[ i ] = ( i == 0 ) ? 330 : 33;
						}

						SubForm sform = new SubForm( SubForm.TYPE_DEVEL_NV_PARAMUP2 );
						
						Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.TYPE_DEVEL_NV_LOCATIONTEST );
						
						Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						// Works only on guest 0: it marks all its goodFriend_appearWin_ entries
						// true, then opens the 5-friend form for that guest. The next row does the
						// same with the 10-friend form.
						GuestData guestData = apdat_.guestData_[ 0 ];
						for( int i = 0 ; i < guestData.goodFriend_appearWin_.Length ; i++ ) {
							guestData.goodFriend_appearWin_[ i ] = true;
						}
						
						
						SubForm sform = new SubForm( SubForm.TYPE_BEFRIEND5 );
						sform.guestData_ = guestData;
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A) ) {
						
						GuestData guestData = apdat_.guestData_[ 0 ];
						for( int i = 0 ; i < guestData.goodFriend_appearWin_.Length ; i++ ) {
							guestData.goodFriend_appearWin_[ i ] = true;
						}
						
						SubForm sform = new SubForm( SubForm.TYPE_BEFRIEND10 );
						sform.guestData_ = guestData;
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					// The friendship choice wraps over BE_FRIEND_STR. BONUSID is indexed with the
					// same value and read at [0] and [1], so it needs at least as many rows, each
					// holding two values.
					int max = BE_FRIEND_STR.Length;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) ch_beFriend = ( ch_beFriend - 1 +  max ) % max ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) ch_beFriend = ( ch_beFriend + 1     ) % max ;
					
					if ( canvas_.CheckKeyRepeat(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.TYPE_BEFRIEND_ACTIVITY );
						
						sform.value1_ = BONUSID[ ch_beFriend ][ 0 ];
						sform.value2_ = BONUSID[ ch_beFriend ][ 1 ];
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.TYPE_GENERATION_BONUSUP );
						// Opens the generation bonus form with both values set to 0.
						sform.value1_ = 0;
						sform.value2_ = 0;
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.TYPE_GENERATION_ALLINFO );
						
						apdat_.Push( sform );
					}
				}
				if( select_ == cc++ )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.BTN_A) ) {
						
						SubForm sform = new SubForm( SubForm.TYPE_INFO_SPCORNER_TOP );
						
						apdat_.Push( sform );
					}
				}
				
				// The back soft label pops this form and returns Pop's result, after this frame's
				// row handling.
				if( apdat_.IsPushSoftLabel( AppData.SOFT_MODORU ) ) {
					
					return formMan_.Pop();
				}
			}
			
			else if( state_ == 1 ) {
				
				// Page 1 has a fixed count of 10 rows and no scrolling.
				int max = 10;
				if ( canvas_.CheckKeyRepeat(CRInput.ARROW_UP) ) select_ = (select_ - 1 +  max) % max;
				if ( canvas_.CheckKeyRepeat(CRInput.ARROW_DOWN) ) select_ = (select_ + 1 +  max) % max;
				
				if( select_ == 0 )
				{
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) state_ = (state_ - 1 +  state_max ) % state_max ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) state_ = (state_ + 1 +  state_max ) % state_max ;
					if ( canvas_.CheckKeyPulse(CRInput.BTN_A ) ) state_ = (state_ + 1 +  state_max ) % state_max ;
				}
				if( select_ == 1 )
				{
					int len = TMMODE_STR.Length;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) ch_tmMode = ( ch_tmMode - 1 +  len ) % len ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) ch_tmMode = ( ch_tmMode + 1 +  len ) % len ;
					// Starts a tournament from fixed data. It uses entry 2 of tmData_, clears the
					// hold list, draws one random guest with charaType_ 1, initialises the
					// tournament, and pushes the tournament form.
					if ( canvas_.CheckKeyRepeat(CRInput.BTN_A) ) {
						
						TournamentManager.DEBUG_FLG_CHANGECHARA = true;
						TMData tmData = apdat_.tmData_[ 2 ];
						
						// Hold slots 3 to 5 receive the tournament id, 0, and its month. tm_[2]
						// and tm_[3] receive the id and 0.
						udat_.tHold_[ 3 ] = tmData.id_; 
						udat_.tHold_[ 4 ] = 0; 
						udat_.tHold_[ 5 ] = tmData.GetTmMonth(); 

						udat_.tm_[2] = tmData.id_;
						udat_.tm_[3] = 0;
						
						
						if( udat_.tHoldList_.Size() > 0 ) udat_.tHoldList_.RemoveAllElements();
						
						
						java.util.Vector list = new java.util.Vector();
						
						for( int i = 0 ; i < apdat_.guestData_.Length ; i++ ) {
							
							GuestData guestData = apdat_.guestData_[ i ];
							
							if( guestData.charaType_ != 1 ) continue;
							
							list.AddElement( guestData );
						}
						
						
						// The loop runs once, so exactly one guest is drawn and removed from the
						// candidates.
						for( int i = 0 ; i < 1 ; i++ ) {
							
							int index = GameUtil.Random( list.Size() );
							GuestData guestData = (GuestData) list.ElementAt( index );
							udat_.tHoldList_.AddElement( guestData );
							list.RemoveElementAt( index );
						}
						
						// These assignments come before Init_tm, and the state changes below come
						// after it.
						TournamentManager.GetInstance().fromStartForm_ = 1;
						
						udat_.Init_tm();
						
						
						SubForm sform = new SubForm( SubForm.TYPE_TM );
						
						
						
						// Mode 0 sets tournament state 9. Mode 2 sets state 1 and then 23. Any
						// other mode keeps the state Init_tm left.
						if( ch_tmMode == 0 ) { // BATTLE
							udat_.ChangeTmState( 9 );
							
						} else if( ch_tmMode == 2 ) { // VIEW->MATCH
							udat_.ChangeTmState( 1 );
							udat_.ChangeTmState( 23 );
						}
						
						// Returns the result of apdat_.Push, skipping the rest of page 1.
						return apdat_.Push( sform );
					}
				}
				
				if( select_ == 2 )
				{
					// Rows 2 and 3 pick character indexes over actChara_, stored in
					// DEBUG_CHARACHANGE_DATA[0] and [1].
					int len = apdat_.actChara_.Length;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) TournamentManager.DEBUG_CHARACHANGE_DATA[ 0 ] = ( TournamentManager.DEBUG_CHARACHANGE_DATA[ 0 ] - 1 +  len ) % len ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) TournamentManager.DEBUG_CHARACHANGE_DATA[ 0 ] = ( TournamentManager.DEBUG_CHARACHANGE_DATA[ 0 ] + 1 ) % len ;
				}
				if( select_ == 3 )
				{
					int len = apdat_.actChara_.Length;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) TournamentManager.DEBUG_CHARACHANGE_DATA[ 1 ] = ( TournamentManager.DEBUG_CHARACHANGE_DATA[ 1 ] - 1 +  len ) % len ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) TournamentManager.DEBUG_CHARACHANGE_DATA[ 1 ] = ( TournamentManager.DEBUG_CHARACHANGE_DATA[ 1 ] + 1 ) % len ;
				}
				if( select_ == 4 )
				{
					// Rows 4 to 6 cycle ACTKEY[0] to ACTKEY[2] over 17 values, 0 to 16.
					int len = 17;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) TournamentPlayer.ACTKEY[ 0 ] = ( TournamentPlayer.ACTKEY[ 0 ] - 1 +  len ) % len ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) TournamentPlayer.ACTKEY[ 0 ] = ( TournamentPlayer.ACTKEY[ 0 ] + 1 ) % len ;
				}
				if( select_ == 5 )
				{
					int len = 17;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) TournamentPlayer.ACTKEY[ 1 ] = ( TournamentPlayer.ACTKEY[ 1 ] - 1 +  len ) % len ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) TournamentPlayer.ACTKEY[ 1 ] = ( TournamentPlayer.ACTKEY[ 1 ] + 1 ) % len ;
				}
				if( select_ == 6 )
				{
					int len = 17;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) TournamentPlayer.ACTKEY[ 2 ] = ( TournamentPlayer.ACTKEY[ 2 ] - 1 +  len ) % len ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) TournamentPlayer.ACTKEY[ 2 ] = ( TournamentPlayer.ACTKEY[ 2 ] + 1 ) % len ;
				}
				if( select_ == 7 )
				{
					int max2 = 2;
					// Display mode toggles between 0 and 1.
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) ch_posEva_dispMode = ( ch_posEva_dispMode - 1 +  max2 ) % max2 ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) ch_posEva_dispMode = ( ch_posEva_dispMode + 1 ) % max2 ;
				}
				
				if( select_ == 8 )
				{
					// The operation mode wraps over OPERATIONMODE_NAME. The next row toggles
					// autoGuardMode between 0 and 1.
					int len = TournamentManager.OPERATIONMODE_NAME.Length;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) TournamentManager.operationMode = ( TournamentManager.operationMode - 1 +  len ) % len ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) TournamentManager.operationMode = ( TournamentManager.operationMode + 1 ) % len ;
				}
				if( select_ == 9 )
				{
					int len = 2;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_LEFT) ) TournamentManager.autoGuardMode = ( TournamentManager.autoGuardMode - 1 +  len ) % len ;
					if ( canvas_.CheckKeyRepeat(CRInput.ARROW_RIGHT) ) TournamentManager.autoGuardMode = ( TournamentManager.autoGuardMode + 1 ) % len ;
				}
				
				
				
				if( apdat_.IsPushSoftLabel( AppData.SOFT_MODORU ) ) {
					
					return formMan_.Pop();
				}
			}
			
			// Reached on every frame that did not return early from a row action or from the back
			// label.
			return true;
		} //_____ Update_unity()
		
		
	} //_______________ class DebugForm

} //_______________ package
