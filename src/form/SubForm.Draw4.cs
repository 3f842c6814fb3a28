/*
 * Draws the body of SubForm for its current type_, as one long if/else chain on type_. The
 * branches cover tenant and machine info with its setting change, the shop menu, item list and
 * quantity dialog, and the new-game setup. They also cover the get-object, friendship and
 * new-guest events, rank-up, development and location test, activities, tournaments, info lists,
 * and the character and clerk windows. Each branch draws a window and box through apdat_, places
 * rows at fixed pixel offsets, and registers touch areas with surface.GameView.AddTouch in the
 * same pass, so hit boxes always match what was drawn this frame. Most branches only read fields
 * such as page_, select_, scrollValue_, frame_, value1_, ary1 to ary3 and workI_; a few also write
 * arrow points into workI_, fill gameDisplayParam or set UserData's display player before drawing,
 * and a type_ that matches no branch draws nothing.
 */
using kairo.common.cfg;
using kairo.unity.surface;
using kairo.unity.ui;
using kairo.unity.util;

using data;
using game;
using main;

namespace form{
public partial class SubForm:MyFormBase {

	/// <summary>
	/// Coordinates are absolute pixels, and x 120 is the centre used by most centred text. ClipRect
	/// calls spanning width 240 cover the whole width, so a new row only needs its y chosen against
	/// the box drawn at the top of its branch.
	/// </summary>
	void _draw4(Graphics g) {
		// These scratch positions are shared by all branches and reused freely, so each branch
		// sets them before reading them; no value carries over between branches or frames.
		int posX,posY,tmpValX,tmpValY;
		tmpValY = tmpValX = posY = posX = 0;

		// The system font measures strings with StringWidth, so icon-plus-text pairs and buttons
		// can be centred on x 120 by half their width.
		Font fontSys = g.GetFont(null);

		if( type_ == TYPE_TENANT_INFO_NEWVER ) {
			// ary3 maps the scroll position page_ to a logical page id. Ids 0, 1, -1, 99 and 2 and
			// above select different bodies, so page and page_ are not interchangeable.
			int page = ((java.lang.JInteger)ary3.ElementAt( page_ )).IntValue();

			// Without a GameMachine (gameMachine_ null), the base data and game data come from
			// baseGameData_ and gameData_ instead. Each gm != null test further down picks in the
			// same way between the machine's own value and the game data's value.
			GameMachine gm = gameMachine_;
			BaseGameData bgd = null;
			GameData gameData = null;
			if( gm != null ) {
				bgd = gm.GetBaseGameData();
			} else {
				bgd = baseGameData_;
			}
			if( gm != null ) {
				gameData = gm.GetGameData();
			} else {
				gameData = gameData_;
			}
			// GetInfoType steers the page-0 body and footer below: 3 gives the centred map with an
			// explanation and a close message, and 2 gives the prize and settings buttons.
			int buildType = bgd.GetInfoType();
			int buildTypeIndex = bgd.GetInfoTypeIndex();

			string str = string.Empty;
			// The window title depends only on playInfo_ being 1.
			if( bgd.playInfo_ == 1 ) {
				str = "游戏机情报\0";
			} else {
				str = "设备情报";
			}
			apdat_.DrawWindow( g, 220 , DEF_WSIZE_H1 , 0 , str );

			// Page 1 gets 15 more pixels, so the box bottom is at 74+125 = 199 instead of 74+110 =
			// 184.
			int boxH = 110;
			if( page == 1) {
				boxH += 15;
			}
			apdat_.DrawBox( g , 17 , 74 , 219 , 74+boxH );

			// Header rows sit at y 70, just above the box top at 74; each page draws its own
			// header before the body section below.
			posY = 70;
			// Page 0 header: the game name (with the base icon unless buildType_ is 0), then the
			// yearly income and the param-4 column when a machine exists.
			if( page == 0) {
				posX = 24;
				g.SetColor( SC_WINDOW_BLACK );
				if( bgd.buildType_ == 0) {
					g.DrawString( gameData.name_ , posX , posY );
				} else {
					// The icon takes 18 pixels, so the name moves from x 24 to 42 when an icon is
					// drawn.
					Draw_icon( g , posX , posY-2 , 6 , bgd.icon_ );
					g.DrawString( gameData.name_ , posX+18 , posY );
				}
				if( gm != null ) {
					// The income spans from x 24+106 = 130 to 24+198 = 222 on the header row.
					Draw_yearIncome( g , posX+111-5 , posX+189+9 , posY+1 , gm );
					// The param-4 column is drawn only when playHow_ is none of 0, 2 and 4. It
					// shows the machine's GetParam(4), with the label at x 142 and the amount at
					// 124+92 = 216.
					if( bgd.playHow_ != 0 && bgd.playHow_ != 2 && bgd.playHow_ != 4 ) {
						tmpValX = posX + 100;
						tmpValY = posY;
						Draw_icon( g , tmpValX , tmpValY-2 , 18 , 8 );
						g.SetColor( SC_WINDOW_BLACK );
						g.DrawString( BaseGameData.PARAM_NAME[4] , tmpValX+16+2 , tmpValY );
						apdat_.Draw_money( g , tmpValX+92 , tmpValY+1 , gm.GetParam(4) , 14 );
					}
				} else if( bgd.buildTabType_ == 0 && bgd.GetParam(4) > 0 ) {
					// k=0 draws the label and icon, and k=1 draws the amount one column
					// (92 pixels) to the right.
					for( int k=0 ; k<2 ; k++ ) {
						// k 0 gives x 124 and k 1 gives 216, the same spots the machine case uses,
						// so both cases line up.
						tmpValX = posX + 100+92*k;
						tmpValY = posY;
						if( k == 0 ) {
							Draw_icon( g , tmpValX , tmpValY-2 , 18 , 8 );
							g.SetColor( SC_WINDOW_BLACK );
							g.DrawString( BaseGameData.PARAM_NAME[4] , tmpValX+16+2 , tmpValY );
						} else {
							apdat_.Draw_money( g , tmpValX , tmpValY+1 , bgd.GetParam(4) , 14 );
						}
					}
				}
			} else if( page == -1) {
				// Page -1 has only a centred header; its rows are drawn in the body section.
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "使用情报" , 120 , posY , 2 );
			} else if( page == 1) {
				// Page 1 header: icon and name, then the popularity image with its number to the
				// right.
				posX = 24;
				g.SetColor( SC_WINDOW_BLACK );
				Draw_icon( g , posX , posY-2 , 6 , bgd.icon_ );
				g.DrawString( gameData.name_ , posX+18 , posY );
				tmpValX = 120+24;
				// The offsets cancel to posY+1, that is y 71.
				tmpValY = posY+4-4+1;
				// The popularity comes from the machine when there is one, else from the game
				// data.
				int pop=0;
				if( gm != null ) {
					pop = gm.GetPopular();
				} else {
					pop = gameData.GetPopular();
				}
				g.DrawImage( apdat_.resCom_.img[207] , tmpValX , tmpValY );
				// The number lands at x 144+44+30-6 = 212 and y 71+12+4-15 = 72.
				apdat_.DrawNumImage( g , 9 , pop , tmpValX+44+30-6 , tmpValY+12+4-15 , 0 , 4 );
			} else if( page == 99 ) {
				// Page 99 draws only a centred header; its body comes from
				// Draw_gameDevelInfoInBody in mode 2.
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "开发道具\0\0" , 120 , posY , 2 );
			} else if( page >= 2 ) {
				// The column headers of the list pages go to x 30, 30+93-3 = 120 and 30+128+10 =
				// 168, above the name, param-2 and param-3 columns of the rows below.
				posX = 30;
				for( int i=0 ; i<3 ; i++ ) {
					tmpValY = posY;
					if( i == 0 ) {
						tmpValX = posX;
					} else if( i == 1 ) {
						tmpValX = posX+93-3;
					} else if( i == 2 ) {
						tmpValX = posX+128+10;
					}
					if( i == 0 ) {
						g.SetColor( SC_WINDOW_BLACK );
						g.DrawString( "专区\0\0\0\0" , tmpValX , tmpValY );
					} else if( i == 1 ) {
						Draw_icon( g , tmpValX , tmpValY-2 , 18 , 4 );
						g.SetColor( SC_WINDOW_BLACK );
						g.DrawString( BaseGameData.PARAM_NAME[2] , tmpValX+18 , tmpValY );
					} else if( i == 2 ) {
						Draw_icon( g , tmpValX , tmpValY-2 , 31 , 0 );
						g.SetColor( SC_WINDOW_BLACK );
						g.DrawString( BaseGameData.PARAM_NAME[3] , tmpValX+18 , tmpValY );
					}
				}
			}

			// Body section, chosen again by page: the header and the body are split into two
			// chains, so a new page needs a case in both.
			if( page == 0 ) {
				if( buildType != 3 ) {
					// This is the 81×75 map preview framed at x 30, y 88, left of the five param
					// rows.
					int mapW = 81, mapH = 75;
					posX = 30;
					posY = 88;
					g.SetColor(Graphics.GetColorOfRGB( 181, 219, 166));
					// The outline takes the full 81×75; the fill then covers the 79×73 inside it,
					// one pixel in from each edge.
					g.DrawRect(posX,posY,mapW-1,mapH-1);
					g.SetColor(Graphics.GetColorOfRGB( 219, 249, 207));
					g.FillRect(posX+1,posY+1,mapW-2,mapH-2);
					// The clip keeps the map chip inside the frame. PopClip just after the draw
					// restores the previous clip, so the two calls must stay paired, or all later
					// drawing stays clipped.
					g.ClipRect(posX,posY,mapW,mapH,true);
					// The map chip is drawn centred on the frame, at (30+40, 88+37) = (70, 125).
					MapchipData.DrawMapchip2(g,posX+mapW/2,posY+mapH/2,bgd.mapchipDataId_,0);
					g.PopClip();
					// Difficulty is shown only for a placed machine, as gameDifficult_+1, so
					// difficulty 0 reads 1.
					if( gm != null ) {
						tmpValX = 41;
						tmpValY = 151;
						g.DrawImage( apdat_.resCom_.img[385] , tmpValX+3 , tmpValY );
						// The number image starts 21 pixels after image 38, at 41+32+21 = 94.
						int ofsX = tmpValX+34-2;
						g.DrawImage( apdat_.resCom_.img[38] , ofsX , tmpValY+2 );
						apdat_.DrawNumImage( g , 17 , gm.gameDifficult_+1 , ofsX+21 , tmpValY+1 , 0 , 2 );
					}
					posX = 116;
					posY = 96;
					// Five param rows at x 116, 19 apart: y 96, 115, 134, 153 and 172.
					for( int j=0 ; j<5 ; j++ ) {
						tmpValX = posX;
						// j runs over params 3, 0, 1, 2 and 4, not in index order; each row reads
						// the machine when present, else the game data.
						tmpValY = posY + 19*j;
						string str2 = string.Empty;
						int num=0;
						int icon1=18;
						int icon2=0;
						if( j==0 ) {
							icon1=31;
							icon2=0;
							str2 = BaseGameData.PARAM_NAME[3];
							// For playHow_ 2, row 0 gets its own label and is drawn as a medal
							// value further down instead of money.
							if( bgd.playHow_ == 2 ) {
								str2 = "硬币赔率\0\0\0";
							}
							if( gm != null ) {
								num = gm.GetParam(3);
							} else {
								num = gameData.GetParam(3);
							}
						} else if( j==1 ) {
							icon2=6;
							str2 = BaseGameData.PARAM_NAME[0];
							if( gm != null ) {
								num = gm.GetParam(0);
							} else {
								num = gameData.GetParam(0);
							}
						} else if( j ==2 ) {
							icon2=5;
							str2 = BaseGameData.PARAM_NAME[1];
							if( gm != null ) {
								num = gm.GetParam(1);
							} else {
								num = gameData.GetParam(1);
							}
						} else if( j == 3 ) {
							icon2=4;
							str2 = BaseGameData.PARAM_NAME[2];
							if( gm != null ) {
								num = gm.GetParam(2);
							} else {
								num = gameData.GetParam(2);
							}
						} else if( j == 4 ) {
							icon2=8;
							str2 = BaseGameData.PARAM_NAME[4] ;
							// Flag bit 131072 of the base data replaces the param-4 label with
							// another text; the value drawn stays param 4.
							if( BitUtil.Check( bgd.flag_ , 131072 )) {
								str2 = "管理费";
							}
							if( gm != null ) {
								num = gm.GetParam(4);
							} else {
								num = gameData.GetParam(4);
							}
						}
						if( icon2 != -1 ) {
							Draw_icon( g , tmpValX , tmpValY-2 , icon1 , icon2 );
						}
						g.SetColor( SC_WINDOW_BLACK );
						g.DrawString( str2 , tmpValX+18 , tmpValY );
						// How the amount is drawn depends on the row: row 0 as medal value or
						// money (colour 9), row 4 as money in colour 14, and the rest as plain
						// numbers in colour 11, all at x 212.
						if( j==0 ) {
							if( bgd.playHow_ == 2 ) {
								apdat_.Draw_medalValue( g , tmpValX+94+2, tmpValY+1 , num , 9, 4 );
							} else {
								apdat_.Draw_money( g , tmpValX+94+2, tmpValY+1 , num , 9, 4);
							}
						} else if( j == 4) {
							apdat_.Draw_money( g , tmpValX+94+2, tmpValY+1 , num , 14, 4 );
						} else {
							apdat_.DrawNumImage( g , 11, num , tmpValX+94+2, tmpValY+1 , 0 , 4 );
						}
					}

					//開発部分
					tmpValX = 24;
					// Development row at y 173: the DATA_NAME[0] label and the base data's
					// GetDataParam(0) at x 110.
					tmpValY = 173;
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( BaseGameData.DATA_NAME[0] , tmpValX , tmpValY );
					apdat_.DrawNumImage( g , 11 , bgd.GetDataParam(0) , tmpValX+86, tmpValY+1 , 0 , 4 );
				} else {
					// For buildType 3 there are no param rows; the map is centred and the
					// explanation fills the space below it.
					int mapW = 81, mapH = 75;
					// 120 - 81/2 = 80, so the 81-wide frame is centred on x 120.
					posX = 120-mapW/2;
					posY = 88;
					g.SetColor(Graphics.GetColorOfRGB( 181, 219, 166));
					g.DrawRect(posX,posY,mapW-1,mapH-1);
					g.SetColor(Graphics.GetColorOfRGB( 219, 249, 207));
					g.FillRect(posX+1,posY+1,mapW-2,mapH-2);
					g.ClipRect(posX,posY,mapW,mapH,true);
					MapchipData.DrawMapchip2(g,posX+mapW/2,posY+mapH/2,bgd.mapchipDataId_,0);
					g.PopClip();
					// Draw_explain receives both the machine (possibly null) and the game data and
					// starts at y 172.
					BaseGameData.Draw_explain( g , 172 , gm , gameData );
				}
			} else if( page == -1) {
				// Page -1 body: play count and clear count from playData_[0] and [1], then yearly
				// profit. Without a machine all three show 0.
				posX = 48;
				posY = 103;
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "游戏次数\0" , posX , posY );
				int playCount=0;
				if( gm != null ) {
					playCount = gm.playData_[0];
				}
				// The count and its unit are placed at x 186 with anchor 4, so the two rows stay
				// aligned on that edge.
				g.DrawString( playCount+"次" , posX+138 , posY , 4 );

				posY = 124;
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "通关次数\0" , posX , posY );
				int clearCount=0;
				if( gm != null ) {
					clearCount = gm.playData_[1];
				}
				g.DrawString( clearCount+"次" , posX+138 , posY , 4 );

				tmpValX = 61;
				tmpValY = 173;
				g.DrawString( "年利润" , tmpValX , tmpValY );
				int incomeValue=0;
				if( gm != null ) {
					// GetRecordIncome(true) is the value shown as the profit.
					incomeValue = gm.GetRecordIncome(true);
				}
				// A loss is drawn as its magnitude in colour 14, a gain in colour 9. For example,
				// -500 is drawn as 500 in colour 14.
				if( incomeValue >= 0 ) {
					apdat_.Draw_money( g , tmpValX+124 , tmpValY+1 , incomeValue , 9 );
				} else {
					apdat_.Draw_money( g , tmpValX+124 , tmpValY+1 , -incomeValue , 14 );
				}
			} else if( page == 1 ) {
				// Pages 1 and 99 hand the whole body to Draw_gameDevelInfoInBody, with mode 1 and
				// mode 2.
				Draw_gameDevelInfoInBody(g,type_,1,gameData);
			} else if( page == 99 ) {
				Draw_gameDevelInfoInBody(g,type_,2,gameData);
			} else if( page >= 2 ) {
				// Pages 2 and above list the corners in ary1, five per page, at x 30 from y 97.
				posX = 30;
				posY = 97;
				// An empty ary1 gives one centred message instead of rows.
				if( ary1.Size() == 0) {
					tmpValY = posY;
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString( "没有奖励\0\0\0\0\0\0" , 120 , tmpValY , 2);
				} else {
					// The page number picks the slice: page 2 starts at 0 and page 3 at 5. For
					// seven corners, page 3 draws indices 5 and 6.
					int sp = 0 + 5*(page-2 );
					// The end index comes from AppData.ClampMax of sp+5 and ary1.Size(), so the
					// last page may hold fewer than five rows.
					int countP = AppData.ClampMax(sp+5 , ary1.Size() );
					for(int i = sp; i < countP ; i++) {
						SpCornerData d = (SpCornerData)ary1.ElementAt(i);

						tmpValX = posX;
						// Rows are placed relative to the slice start, 19 pixels apart: y 97, 116,
						// 135, 154 and 173.
						tmpValY = posY + (i-sp)*19;
						g.SetColor( SC_WINDOW_BLACK );
						g.DrawString( d.name_ , tmpValX , tmpValY );
						// efValue1_ is drawn as a plus value at x 155, and efValue2_ as plus money
						// at 210.
						apdat_.Draw_plusValue( g , 155 , tmpValY+1 , d.efValue1_, 11 , 4 );
						apdat_.Draw_plusMoney( g , 210 , tmpValY+1 , d.efValue2_, 11 , 4 );
					}
				}
			}
			{
				// The scroll bar gets page_ against ary3.Size()-1 with step 1, so it tracks the
				// position in ary3, not the logical page id.
				int size = ary3.Size();
				apdat_.DrawVerticalScroll2(g, 221,85,4,110 , page_ , size-1 , 1, 917504);
			}
			// Footer row at y 199. drawTouch stays true unless a branch draws its own buttons, and
			// msg names the single bottom button.
			posY = 199;
			bool drawTouch=true;
			string msg = string.Empty;
			// The tests run in this order: a confirm window shows its acknowledge message on page
			// 0 and never the setting buttons; buildType 3 comes next, then a placed machine on
			// page 0, then the list pages.
			if( isConfirm_) {
				if( page == 0) {
					msg = "明白";
				}
			} else if( buildType == 3) {
				if( page == 0) {
					msg = "关闭\0";
				}
			} else if( page == 0 && gm != null ) {
				// For buildType 2 the footer has two buttons, the prize change with the prize
				// item's icon and the settings change, so the single message is turned off.
				if( buildType == 2) {
					drawTouch=false;
					tmpValY = posY;
					// GetUfoItem gives the index into apdat_.itemData_ whose icon and auto-stock
					// mark the left button shows.
					int ufoItem = gm.GetUfoItem();
					for( int i = 0 ; i < 2 ; i++ ) {
						int width=100;
						// Button centres are 120-50+100*i, so x 70 and 170.
						tmpValX = 120 -(width/2) + width*i;
						string str3 = i != 0 ? "设定变更" : "变更赠品";
						// The left button adds 18 to the text width for the item icon that comes
						// before its text.
						int w=(i != 0 ? 0 : 18)+fontSys.StringWidth(str3);
						if( i == select_ ) {
							g.SetColor( SC_WINDOW_SELECT );
							// The highlight is w+16 wide, centred on the button: left edge
							// tmpValX-(w+16)/2, 16 high.
							g.FillRect( tmpValX-(w+16)/2 , tmpValY , w+16,16);
						}
						var touch = TouchOption.Create().Margin(30,30,30,30);
						touch.Flag(256);
						// The touch box matches the highlight, and 131072|i carries the button
						// index in its low bits (131072 is 2^17, and i is 0 or 1).
						surface.GameView.AddTouch(g,27,tmpValX-(w+16)/2,tmpValY,w+16, 16,131072|i,touch);
						if(i == 0) {
							// The icon starts at the button's left text edge tmpValX-w/2, and the
							// text follows 18 pixels later with anchor 1.
							apdat_.itemData_[ufoItem].Draw_icon( g , tmpValX-w/2 , tmpValY , 0 );
							if( apdat_.itemData_[ufoItem].IsAutoStockChangeAble() ) {
								// The auto-stock mark is frame 0 when isAutoStock_ is set and
								// frame 1 otherwise, and it is drawn only for items that allow the
								// change.
								apdat_.DrawSeb( g , tmpValX-w/2-1 , tmpValY-4 , apdat_.resCom_.seb[97] , apdat_.resCom_.img[381] , apdat_.itemData_[ufoItem].isAutoStock_ ? 0 : 1 );
							}
							g.SetColor( SC_WINDOW_BLACK );
							g.DrawString( str3 , tmpValX-w/2+18 , tmpValY+2 , 1 );
						} else {
							g.SetColor( SC_WINDOW_BLACK );
							g.DrawString( str3 , tmpValX , tmpValY+2 , 2 );
						}
						if(i == select_ ) {
							// The seb[21] cursor is drawn last, at the highlight's left edge, so
							// it sits above the button.
							apdat_.resCom_.seb[21].Draw( g , tmpValX-(w+16)/2-4, tmpValY+9 , apdat_.resCom_.img , -1 );
						}
					}
				} else if( gameData.IsDevelopGameData() ) {
					// A game in development gets the same pair of buttons with rename on the left.
					// There is no icon here, so w is the text width alone and both labels are
					// centred.
					drawTouch=false;
					tmpValY = posY;
					for( int i = 0 ; i < 2 ; i++ ) {
						int width=100;
						tmpValX = 120 -(width/2) + width*i;
						string str3 = i != 0 ? "设定变更" : "变更名称";
						int w=fontSys.StringWidth(str3);
						if( i == select_ ) {
							g.SetColor( SC_WINDOW_SELECT );
							g.FillRect( tmpValX-(w+16)/2 , tmpValY , w+16,16);
						}
						var touch = TouchOption.Create().Margin(30,30,30,30);
						touch.Flag(256);
						surface.GameView.AddTouch(g,27,tmpValX-(w+16)/2,tmpValY,w+16, 16,131072|i,touch);
						g.SetColor( SC_WINDOW_BLACK );
						g.DrawString( str3 , tmpValX , tmpValY+2 , 2 );
						if(i == select_ ) {
							apdat_.resCom_.seb[21].Draw( g , tmpValX-(w+16)/2-4, tmpValY+9 , apdat_.resCom_.img , -1 );
						}
					}
				} else {
					// Any other placed machine on page 0 gets the single settings-change message.
					msg = "变更设定\0\0\0";
				}
			} else if( page >= 2 && ary1 != null ) {
				// List-page footer: i 0 draws the total count of corners with DrawString2, whose
				// <co=...> tag colours the number, and i 1 draws the param-4 icon and label with
				// the upkeep cut rate at x 108.
				for( int i = 0 ; i < 2 ; i++ ) {
					tmpValX = 35;
					tmpValY = posY+1;
					if( i == 1) {
						tmpValX = 108;
					}
					if( i == 0) {
						g.SetColor( SC_WINDOW_BLACK );
						g.DrawString2( ("合计 <co=0064DD>"+(ary1.Size())+"</co>个"),tmpValX,tmpValY );
					} else if( i == 1) {
						Draw_icon(g,tmpValX,tmpValY-2,18,8);
						g.SetColor( SC_WINDOW_BLACK );
						g.DrawString( BaseGameData.PARAM_NAME[4] , tmpValX+18 , tmpValY );
						int posX2 = tmpValX+70+25;
						// Without gameMachine_ the rate is taken as 0.
						int j_c = gameMachine_ != null ? gameMachine_.GetUpkeepCutRate() : 0;
						int max=9;
						if( j_c > 0 ) {
							apdat_.Draw_minusValue( g , posX2-9-1, tmpValY+1 , j_c , max , 4 );
						} else {
							apdat_.Draw_minusValue( g , posX2-9-1, tmpValY+1 , j_c , max , 4 );
						}
						// seb[47] frame 0 is drawn just after the rate value, at posX2-9.
						apdat_.resCom_.seb[47].DrawFrame( g , posX2-9 , tmpValY+1 , apdat_.resCom_.img , 0 , -1 );
					}
				}
			}
			// A message button is drawn only when no branch drew its own buttons and msg was set.
			// Page 1, for instance, never sets msg, so it gets no bottom button.
			if( drawTouch && msg.Length > 0 ) {
				Draw_btmMsg_touch(g,msg,120,posY,0);
			}
		} else if( type_ == TYPE_TENANT_INFO_ITEMSELECT || type_ == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
			Draw_itemSelectCommon(g,type_);
		} else if( type_ == TYPE_TENANT_ITEM_ANIME) {
			Draw_eventCommon(g,type_);
		} else if( type_ == TYPE_TENANT_SETUP_CHANGE ) {
			// sel is the setting being chosen. It indexes INFO_DIFFICULTSTR3 for the text and
			// decides how many of the five pips are lit.
			int sel = workI_[WORKI_SETTING_VALUE];

			// All three adjustments are 0, so the box spans 17,57 to 219,57+110+17 = 184 and the
			// button row below lands at y 199.
			int addWindowW=0,addWindowH=0,addWindowSY=0;
			apdat_.DrawWindow(g,220+addWindowW,DEF_WSIZE_H1+addWindowSY+addWindowH,0,string.Empty);

			apdat_.DrawBox( g , 17-addWindowW/2 , 57-addWindowH/2+addWindowSY/2
				, 17-addWindowW/2+202+addWindowW , 57-addWindowH/2+addWindowSY/2+110+addWindowH+17 );

			GameMachine gm = gameMachine_;
			GameData gd = gm.GetGameData();
			int buildTypeIndex = gd.GetBaseGameData().GetInfoTypeIndex();
			posY = 50;
			string msg = gd.name_ + "的设定变更";
			// W covers the icon (18) and the text. The icon starts at 120-W/2 and the text is
			// placed at 120+W/2 with anchor 4, so the pair fills W pixels around x 120.
			int W = 18 + fontSys.StringWidth(msg);
			Draw_icon(g, 120-W/2,posY-2,6,gd.GetBaseGameData().icon_);
			g.SetColor(SC_WINDOW_WHITE);
			g.DrawString( msg , 120 + W/2 , posY ,4);

			posX = 49;
			posY = 81;
			// Two rows 32 apart at x 49: k 0 at y 81 shows the setting name and the chosen value,
			// and k 1 at y 113 shows the arrows, the pips and the level number.
			for( int k=0 ; k<2 ; k++ ) {
				tmpValX = posX;
				tmpValY = posY + 32*k;
				if( k == 0) {
					g.DrawImage(apdat_.resCom_.img[361],tmpValX,tmpValY);
					g.SetColor( SC_WINDOW_NEW_BLACK );
					g.DrawString( BaseGameData.INFO_DIFFICULTSTR4[buildTypeIndex] , tmpValX+8 , tmpValY+5 , 1);
					g.SetColor( SC_WINDOW_NEW_BLUE );
					g.DrawString( BaseGameData.INFO_DIFFICULTSTR3[buildTypeIndex][sel] , tmpValX+8+106 , tmpValY+5 , 2);
				} else if( k == 1) {
					int arrowX = tmpValX+2;
					int arrowY = tmpValY;
					g.DrawImage(apdat_.resCom_.img[359],tmpValX+2,tmpValY);
					// The arrow points saved in workI_ are the 23×23 arrow centres (offset 11).
					// The Y adds g.GetOriginY(), so it carries the window's vertical origin and
					// not only the local position.
					workI_[WORKI_SETTING_ARROW1_X] = arrowX+11;
					workI_[WORKI_SETTING_ARROW1_Y] = arrowY+11 + g.GetOriginY();
					var touch = TouchOption.Create(); touch.Margin(20,20,20,20); touch.ExtendValues(65552);
					// Each arrow gets a 23×23 touch with 20-pixel margins; the left and right
					// arrows differ only in ExtendValues, 65552 against 65554.
					surface.GameView.AddTouch(g , 28 , arrowX , arrowY , 23,23,131072,touch);

					g.DrawImage(apdat_.resCom_.img[362],tmpValX+27,tmpValY);
					int pipW = 6;
					int pipSpace = 2;
					// Pips are 6 wide with 2 between, so they start at x offsets 34, 42, 50, 58
					// and 66 from the row.
					for( int l=0 ; l<5 ; l++ ) {
						int pipX = tmpValX+34 + (pipW+pipSpace)*l , pipY=tmpValY+5;
						// Pips 0..sel use frame 0 and the rest frame 1. With sel 2, pips 0 to 2
						// are lit and pips 3 and 4 are not.
						int d = l > sel ? 1 : 0;
						apdat_.DrawSeb(g,pipX,pipY,apdat_.resCom_.seb[80],apdat_.resCom_.img[202],d);
					}
					g.DrawImage(apdat_.resCom_.img[38],tmpValX+80,tmpValY+7);
					// The level number is sel+1, so setting 0 reads 1.
					apdat_.DrawNumImage(g,17,sel+1,tmpValX+80+21,tmpValY+7-1,0,2);
					int arrowX2 = tmpValX+115;
					int arrowY2 = tmpValY;
					g.DrawImage(apdat_.resCom_.img[360],tmpValX+115,tmpValY);
					workI_[WORKI_SETTING_ARROW2_X] = arrowX2+11;
					workI_[WORKI_SETTING_ARROW2_Y] = arrowY2+11 + g.GetOriginY();
					var touchR = TouchOption.Create(); touchR.Margin(20,20,20,20); touchR.ExtendValues(65554);
					surface.GameView.AddTouch(g , 28 , arrowX2 , arrowY2 , 23,23,131072,touchR);
				}
			}

			posX = 56;
			posY = 151;
			tmpValX = posX - 51;
			tmpValY = posY + 15;
			BaseGameData bgd = gd.GetBaseGameData();
			// The base data's map chip is drawn at x 5, y 166, left of the two effect rows.
			MapchipData.Draw_mapchip(g,tmpValX,tmpValY,0,bgd.GetMapchipData(),1,null,0);
			int tmpNo = 0;
			// tmpNo turns the setting into an arrow frame, reversed for info type index 0. For
			// example, sel 1 gives 3 there and 1 for other types.
			if( buildTypeIndex == 0 ) {
				tmpNo = 4-sel;
			} else {
				tmpNo = sel;
			}
			for( int i=0 ; i<2 ; i++ ) {
				tmpValX = posX+13;
				tmpValY = posY+2 + 21*i;
				int icon2=0;
				string str = string.Empty;
				int value=0;
				// The second row's arrow is the mirror of the first (4-tmpNo), so one rises as the
				// other falls; with tmpNo 3 the rows show frames 3 and 1.
				int arrowSel = i != 0 ? 4-tmpNo : tmpNo;
				if( i==0 ) {
					icon2 = 6;
					str = BaseGameData.PARAM_NAME[0];
					if( gm != null ) {
						value = gm.GetParam(0);
					} else {
						value = gd.GetParam(0);
					}
				} else if(i ==1 ) {
					icon2 = 5;
					str = BaseGameData.PARAM_NAME[1];
					if( gm != null ) {
						value = gm.GetParam(1);
					} else {
						value = gd.GetParam(1);
					}
				}
				// Rows at x 69, y 153 and 174: param 0 and param 1 with their current values and
				// the arrow frame for the pending setting.
				Draw_icon( g , tmpValX , tmpValY-2 , 18 , icon2 );
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( str , tmpValX+19 , tmpValY );
				apdat_.DrawNumImage( g , 11 , value , tmpValX+75+8, tmpValY+1 , 0 , 4 );
				// Each row has its own arrow sprite and image (seb 92 or 93, img 366 or 367), and
				// the frame comes from arrowSel.
				apdat_.DrawSeb( g , tmpValX+84+5 , tmpValY , apdat_.resCom_.seb[92+i]
					, apdat_.resCom_.img[366+i],arrowSel );
				// After the arrow, row 0 ends with an icon and row 1 with image 273.
				if( i == 0) {
					Draw_icon(g,tmpValX+118+5,tmpValY-2,18,0);
				} else {
					g.DrawImage( apdat_.resCom_.img[273] , tmpValX+118+5,tmpValY+1 );
				}
				{//分割線
					// A 140×1 divider is drawn under the first row only, at y 169.
					if( i == 0) {
						g.SetColor(Graphics.GetColorOfRGB( 223 , 223 , 223 ));
						g.FillRect(tmpValX,tmpValY+16,140,1);
					}
				}
			}
			// With addWindowSY at 0 this is y 199, and the decide button is highlighted when
			// select_ is 1.
			posY = 199+addWindowSY/2;
			{var touch2 = TouchOption.Create();touch2.Flag(256);touch2.Margin(30,30,30,30);
				Draw_btmMsg_touch(g,"决定",120 , posY , select_==1 , select_==1 ,SC_WINDOW_BLACK , 1 , touch2);}
		} else if( type_ == TYPE_SHOPPING_TOP ) {

			// Shop top: greeting, a panel image and two menu rows with a hint line for the
			// selected one.
			apdat_.DrawWindow( g , 220 , 146 , 0 , "南瓜商会\0\0\0\0\0" );
			posX = 71;
			posY = 82;
			g.DrawImage(apdat_.resCom_.img[219],posX,posY);
			tmpValX = 52;
			posY = 86;
			g.SetColor( SC_WINDOW_BLACK );
			// The greeting text starts at x 86 with anchor 1, and the clipped character face is
			// drawn to its left.
			g.DrawString( "欢迎光临\0\0\0\0" , tmpValX+24+10 , posY+1-2 , 1 );
			Draw_eventCharaClip(g,tmpValX,posY-3,3,1,18,18);

			posX = 34;
			posY = 101;
			g.DrawImage( apdat_.resEvent_.img[18] , posX , posY );

			string [] menuStr = { "购买道具\0\0\0" , "卖出道具\0\0\0" };

			posX = 56;
			posY = 117;
			// Menu rows are 26 apart at y 117 and 143, and each is 134×26 at x 56.
			for( int i = 0 ; i < menuStr.Length ; i++ ) {
				tmpValY = posY+26*i;
				if( i == select_) {
					// Image 19 is used as a strip: source y 0 for the selected row and y 26 for
					// the others.
					g.DrawImage( apdat_.resCom_.img[19] , posX , tmpValY , 0 , 0 , 134 , 26 );
				} else {
					g.DrawImage( apdat_.resCom_.img[19] , posX , tmpValY , 0 , 26 , 134 , 26 );
				}
				var touch = TouchOption.Create().Margin(20,20,10,10);
				// The touch covers the row image and carries the row index as 131072|i.
				surface.GameView.AddTouch(g,10,posX,tmpValY,134,26,131072|i,touch);

				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( menuStr[i] , 120 , tmpValY+7 , 2 );
				// The mark on the buy row shows when the user data reports shop items to see.
				if( i == 0 && udat_.IsExistShopSeeItem() ) {
					g.DrawImage( apdat_.resCom_.img[147] , 164 , tmpValY+14 );
				}
				if( i == select_) {
					apdat_.resCom_.seb[21].Draw( g , 68 , tmpValY+13 , apdat_.resCom_.img , -1 );
				}
			}

			posY = 189;
			g.SetColor( SC_WINDOW_BLACK );
			// The hint below the menu follows select_; only 0 and 1 can come from the two menu
			// rows.
			if( select_ == 0) {
				g.DrawString( "即将购买道具\0\0\0\0" , 120 , posY , 2 );
			} else if( select_ == 1) {
				g.DrawString( "即将卖出道具\0\0\0\0" , 120 , posY , 2 );
			} else if( select_ == 2) {
				g.DrawString( "即将购买设施\0\0" , 120 , posY , 2 );
			}
		} else if( type_ == TYPE_SHOPPING_ITEMSELECT ) {
			// The title shows the column page out of 4, page_+1. All four pages list the same
			// items from scrollValue_; only the columns change.
			string title = ("南瓜商会 \0\0\0\0\0"+(page_+1)+"/"+4);
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , title );
			apdat_.DrawBox( g , 17 , 74 , 219 , 184 );

			Draw_titleBarArrow(g,220,DEF_WSIZE_H1);

			posY = 70;
			// Column headers per page: 0 name, held count and price; 1 name and prize bonus; 2
			// four param icons; 3 eight popularity icons.
			if( page_ == 0) {
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "名称" , 30 , posY );
				g.DrawString( "所持" , 134 , posY );
				g.DrawString( "价格" , 185 , posY );
			} else if( page_ == 1) {
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "名称" , 30 , posY );
				g.DrawString( "赠品GET奖励\0\0\0" , 139 , posY );
			} else if(page_ == 2 ) {
				posX = 61;
				// Page 2 shows params 3, 0, 1 and 2 at x 61+43i, with icons looked up in
				// PARAM_ICON_DATA; the row values below read tenantItemUp_[j] in the same column
				// order.
				for(int i=0;i<4;i++) {
					tmpValX = posX + 43*i;
					tmpValY = posY;
					int paramIdx=0;
					if( i == 0) {
						paramIdx = 3;
					} else if( i == 1) {
						paramIdx = 0;
					} else if( i == 2) {
						paramIdx = 1;
					} else if( i == 3) {
						paramIdx = 2;
					}
					int icon1B = BaseGameData.PARAM_ICON_DATA[paramIdx][0];
					int icon2B = BaseGameData.PARAM_ICON_DATA[paramIdx][1];
					Draw_icon(g,tmpValX,tmpValY-2,icon1B,icon2B);
				}
			} else if(page_ == 3 ) {
				posX = 49;
				// Page 3 has eight icons 21 apart. The first six use icon set 8 with index i, and
				// the last two use set 9 with index i-6, 2 pixels lower.
				for(int i=0;i<8;i++) {
					tmpValX = posX + 21*i;
					tmpValY = posY;
					if( i>=6) {
						tmpValY+=2;
					}
					int icon1B = (i>=6) ? 9 : 8;
					int icon2B = (i>=6) ? (i-6) : i;
					Draw_icon(g,tmpValX,tmpValY-2,icon1B,icon2B);
				}
			}
			posX = 30;
			posY = 97;
			// Rows start at scrollValue_ and stop after five, 19 apart from y 97. mochi is the
			// row's place on screen (0 to 4), while i stays the index into ary1 for select_ and
			// the touch value.
			for( int i = scrollValue_ ; i < ary1.Size() ; i++ ) {
				int mochi = i-scrollValue_;
				if( mochi >= 5) {
					break;
				}
				ItemData itemData = (ItemData)ary1.ElementAt(i);
				tmpValX = posX;
				tmpValY = posY + mochi*19;

				if( i == select_) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( tmpValX-7 , tmpValY-2 , 191 , 16 );
				}
				var touch = TouchOption.Create().Margin(20,20,10,10);
				touch.Flag(16);
				// Touch kind 10 is used when the whole list fits in five rows, and 11 when it
				// scrolls.
				int touchType = ary1.Size() <= 5 ? 10 : 11;
				surface.GameView.AddTouch(g,touchType,tmpValX-7,tmpValY-2,191,16,131072|i,touch);

				// The new mark is drawn 20 pixels left of the icon.
				if(itemData.new_) {
					g.DrawImage( apdat_.resCom_.img[147] , tmpValX-20 , tmpValY+2 );
				}
				if( i == select_) {
					apdat_.resCom_.seb[21].Draw( g , tmpValX-9 , tmpValY+8 , apdat_.resCom_.img , -1 );
				}
				itemData.Draw_icon( g , tmpValX , tmpValY-2,0);
				if( itemData.IsAutoStockChangeAble() ) {
					apdat_.DrawSeb( g , tmpValX-1 , tmpValY-6 , apdat_.resCom_.seb[97] , apdat_.resCom_.img[381] , itemData.isAutoStock_ ? 0 : 1 );
				}
				if( page_ == 0 || page_ == 1) {
					g.SetColor( SC_WINDOW_BLACK );
					// The name greys out for a held item with flag bit 4, and in mode 1 for an
					// item not held; later grey tests only override the black set first.
					if( BitUtil.Check(itemData.flag_,4) && itemData.haveNum_ > 0 ) {
						g.SetColor( SC_WINDOW_GRAY );
					}
					if( value1_ == 1 && itemData.haveNum_ == 0 ) {
						g.SetColor( SC_WINDOW_GRAY );
					}
					g.DrawString( itemData.name_ , tmpValX+20 , tmpValY );

					if( page_ == 0) {
						// Items with flag bit 4 show no held count.
						if( !BitUtil.Check(itemData.flag_,4) ) {
							apdat_.DrawNumImage( g , 11 , itemData.haveNum_ , 154 , tmpValY+1, 0 , 4 );
						}
						int price = 0;
						// Mode 0 uses GetPrice(0) and mode 1 GetPrice(1).
						if( value1_ == 0) {
							price = itemData.GetPrice(0);
						} else if( value1_ == 1) {
							price = itemData.GetPrice(1);
						}
						// In mode 0 the price switches to colour 14 when ChPayMoney(price) fails;
						// mode 1 always uses colour 11.
						int col = value1_ != 0 || apdat_.ChPayMoney(price) ? 11 : 14;
						apdat_.Draw_money( g , 210 , tmpValY+1 , price , col , 4 );
					} else if( page_ == 1 && itemData.ufoItemType_ != -1) {
						// ufoItemGetParam_[0] picks the label and icon (kinds 0 to 4; any other
						// value leaves the label empty), and [1] is the bonus drawn as a plus
						// value.
						string str3 = string.Empty;
						int icon1A=19;
						int icon2A=0;
						int up=itemData.ufoItemGetParam_[1];
						if( itemData.ufoItemGetParam_[0] == 0) {
							str3 = GuestData.PARAM_NAME[2];
							icon2A = 2;
						} else if( itemData.ufoItemGetParam_[0] == 1) {
							str3 = "满足";
							icon1A = 18;
							icon2A = 0;
						} else if( itemData.ufoItemGetParam_[0] == 2) {
							str3 = GuestData.PARAM_NAME[0];
							icon2A = 0;
						} else if( itemData.ufoItemGetParam_[0] == 3) {
							str3 = GuestData.PARAM_NAME[1];
							icon2A = 1;
						} else if( itemData.ufoItemGetParam_[0] == 4) {
							str3 = GuestData.PARAM_NAME[3];
							icon2A = 3;
						}
						// The amount ends at x 30+180 = 210, and the icon sits 72 pixels before
						// it, at 138, with the label at 156.
						int tmpValX2 = tmpValX+180-4+4;
						int iconX = tmpValX2-72;
						Draw_icon(g,iconX,tmpValY-2,icon1A,icon2A);
						iconX+=18;
						g.SetColor( SC_WINDOW_BLACK );
						g.DrawString( str3 , iconX , tmpValY );
						apdat_.Draw_plusValue( g , tmpValX2 , tmpValY+1 , up , 11 , 4 );
					}
				} else if( page_ == 2) {
					// Page 2 puts four columns at x 75+43j and draws only positive values, so
					// zeros leave the cell blank.
					for( int j=0 ; j<4 ; j++ ) {
						int x = tmpValX+45+ 43*j , y = tmpValY;
						int val=itemData.tenantItemUp_[j];
						if( val > 0) {
							apdat_.DrawNumImage( g , 11 , val , x, y+1 , 0 , 4 );
						}
					}
				} else if(page_ == 3 ) {
					for( int j=0 ; j<8 ; j++ ) {
						int x = tmpValX+45-14+ 21*j , y = tmpValY;
						// Columns 0 to 5 read develGenerationPopular_[j], and 6 and 7 read
						// develGenderPopular_[j-6].
						int val = j>=6 ? itemData.develGenderPopular_[j-6] : itemData.develGenerationPopular_[j];
						if( val > 0) {
							// A positive value draws a plus in icon colour 11 below 3 and in 9
							// from 3 up; a negative one draws a minus in colour 14; zero draws
							// nothing.
							int icon = val < 3 ? 11 : 9;
							apdat_.Draw_plus(g,x,y,1,icon,4);
						} else if( val < 0) {
							apdat_.Draw_minus( g , x, y , 1 , 14 , 4 );
						}
					}
				}
			}
			{
				int size = ary1.Size();
				// The scroll bar uses scrollValue_ against size-1 with five rows visible.
				apdat_.DrawVerticalScroll2(g, 221,85,4,110 , scrollValue_ , (size-1) , 5);
			}
			// While shopMode_helpMsgCnt is above 0, the bottom line shows the last deal instead of
			// the selected item's explanation.
			if( shopMode_helpMsgCnt > 0) {
				tmpValX = 18;
				posY = 200;
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( shopMode_helpMsg , tmpValX+24 , posY+1 , 1 );
				Draw_eventCharaClip(g,tmpValX,posY-3,3,1,18,18);
				// The deal line takes its item, count and unit price from the shopMode_helpMsg
				// fields, not from the selection.
				ItemData itemData = apdat_.itemData_[shopMode_helpMsg_itemId];
				int shopSelect_cnt_ = shopMode_helpMsg_num;
				int shopActionCost_ = shopMode_helpMsg_price;
				int x = tmpValX + 95;
				if(value1_ == 0) {
					itemData.Draw_icon( g , x , posY-1 , 0 );
					// Both modes show the count and count×price. Mode 0 draws the total as minus
					// money in colour 14, and mode 1 as plus money in colour 9; for 3 at 120, the
					// total is 360.
					apdat_.Draw_multiValue( g , x+18 , posY+2 , shopSelect_cnt_ , 9 , 1 );
					apdat_.Draw_minusMoney( g , x+106 , posY+2 , shopActionCost_*shopSelect_cnt_ , 14 , 4 );
				} else if(value1_ == 1) {
					itemData.Draw_icon( g , x , posY-1 , 0 );
					apdat_.Draw_multiValue( g , x+18 , posY+2 , shopSelect_cnt_ , 9 , 1 );
					apdat_.Draw_plusMoney( g , x+106 , posY+2 , shopActionCost_*shopSelect_cnt_ , 9 , 4 );
				}
			} else {
				ItemData itemData = (ItemData)ary1.ElementAt(select_);
				tmpValY = 201;
				if( page_ == 0 || page_ == 1 ) {
					// Pages 0 and 1 show the item's explanation, and pages 2 and 3 a fixed caption
					// with icon 40, centred the same way as the title.
					itemData.Draw_winBtmExplain2( g , 120 , tmpValY );
				} else {
					string str3 = "游戏开发\0";
					int w=18+fontSys.StringWidth(str3);
					Draw_icon(g,120-w/2,tmpValY-2,40,0);
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( str3 , 120+w/2 , tmpValY ,4);
				}
			}
		} else if ( type_ == TYPE_SHOPPING_ITEMSELECT2 ) {
			// Quantity dialog for one item: value1_ 0 buys and 1 sells, and value2_ is the count.
			apdat_.DrawWindow( g , 200 , 123 , 0 , string.Empty);
			apdat_.DrawBox( g , 27 , 96 , 209 , 161 );

			ItemData itemData = itemData_;
			bool buyDeal = value1_==0;
			int count = value2_;
			posY = 73;
			string str3 = itemData.name_;
			// W is the icon (18) plus the name, so icon and name together are centred on x 120.
			int W = 18 + fontSys.StringWidth(str3);
			itemData.Draw_icon(g,120-W/2,posY-2,0);
			if( itemData.IsAutoStockChangeAble() ) {
				apdat_.DrawSeb( g , 120-W/2-1 , posY-2-4 , apdat_.resCom_.seb[97] , apdat_.resCom_.img[381] , itemData.isAutoStock_ ? 0 : 1 );
			}
			g.SetColor( SC_WINDOW_WHITE );
			g.DrawString( str3 , 120 + W/2 , posY ,4);

			posX = 66;
			posY = 89;
			g.DrawImage(apdat_.resCom_.img[219],posX,posY);
			g.SetColor( SC_WINDOW_BLACK );
			// The prompt text and the character face both shift 42 pixels left of the panel image.
			g.DrawString((buyDeal==false) ? "决定卖出数吧\0\0" : "决定购买数吧\0\0" , posX+34+19-42 , posY-1+4 , 1 );
			Draw_eventCharaClip(g,posX+19-42,posY-3+4,3,1,18,18);
			posX = 40;
			posY = 122;
			// Two rows 25 apart from y 122: the count with its arrows, then the total amount.
			for( int i=0;i<2;i++) {
				int x = posX;
				int y = posY+25*i;
				g.SetColor( SC_WINDOW_BLACK );
				string str5 = string.Empty;
				if( i == 0) {
					str5=(buyDeal == false) ? "卖出数" : "购买数";
				} else {
					str5="合计金额";
				}
				g.DrawString( str5 , x , y );

				if( i == 0) {
					int sp=x+69-3,sp2=x+113+3;
					var touch = TouchOption.Create().Margin(40,10,20,20);
					var touch2 = TouchOption.Create().Margin(10,40,20,20);
					touch.ExtendValues(131073);
					touch2.ExtendValues(131073);
					// The two arrow touches use seb[1] frames 0 and 1 with kinds 16 and 18, and
					// both carry ExtendValues 131073.
					surface.GameView.AddTouch( g , 21 , x+sp-1 , y+10-3 , apdat_.resCom_.seb[1] , 0 , 16 , touch);
					surface.GameView.AddTouch( g , 21 , x+sp2-1+1 , y+10-3 , apdat_.resCom_.seb[1] , 1 , 18 , touch2);
					// select_ 1 highlights the count box, while select_ 0 is the buy or sell
					// button below.
					if(select_ == 1) {
						g.SetColor( SC_WINDOW_SELECT );
						g.FillRect( x+115 , y-1 , 31 , 14 );
					}
					// The count is drawn at x 171 with anchor 2.
					apdat_.DrawNumImage( g , 11 , count , x+131 , y+1 , 0 , 2 );
				} else if( i == 1) {
					// The total is unit price × count, with GetPrice(0) for a buy and (1) for a
					// sale. For example, 250 × 4 gives 1000.
					int value = itemData.GetPrice( buyDeal ? 0 : 1 )*count;
					// A buy the player cannot pay (ChPayMoney false) is drawn in colour 14; sales
					// and affordable buys use 9.
					int col = buyDeal == false || apdat_.ChPayMoney(value) ? 9 : 14;
					apdat_.Draw_money( g , x+153 , y+1 , value , col , 4 );
				}
			}
			posY = 176;
			{var touch2 = TouchOption.Create(); touch2.Flag(272); touch2.Margin(30,30,20,20);
				// The bottom button shows as selected when select_ is 0.
				Draw_btmMsg_touch(g,(buyDeal==false) ? "卖出\0\0" : "购买\0\0" , 120 , posY , select_==0 , select_==0 , SC_WINDOW_BLACK, 0, touch2);}
		} else if( type_ == TYPE_NEWGAME) {

			// beginY 32 and beginZ -12 shift the layout. The box runs from 48-16-12 = 20 to
			// 20+145+32 = 197, and the picture starts at y 65-16-12 = 37.
			int beginY=32,beginZ=-12;
			apdat_.DrawWindow( g , 220 , 186+beginY , 0 , "从头开始\0" );
			apdat_.DrawBox( g , 17 , 48-beginY/2+beginZ , 219 , 48-beginY/2+beginZ+145+beginY );
			// Hero data 0 supplies the manager name on row 1 and the figure drawn on the gender
			// row.
			GuestData pc_t = GuestData.GetHeroData(0);

			posX = 0;
			posY = 65-beginY/2+beginZ;
			// A 180×63 part of event image 9, from source y 9, is framed by a 179×62 outline.
			g.DrawImage( apdat_.resEvent_.img[9] , 30 , posY , 0 , 9 , 180 , 63 );
			g.SetColor(Graphics.GetColorOfRGB(52,133,255));
			g.DrawRect(30,posY,179,62);
			// Two characters stand at x 163 and 184 on the picture's bottom edge. Page 1 animates
			// them with state 3 and frame_; page 0 draws a still frame.
			for( int i=0 ; i<2 ; i++ ) {
				tmpValX = posX+163+21*i;
				tmpValY = posY+62;
				int icon1,animeStateNo;
				icon1=animeStateNo=0;
				if( i == 0) {
					icon1 = 0;
				} else if( i == 1) {
					icon1 = 1;
				}
				if( page_ == 1) {
					animeStateNo = 3;
					Draw_eventChara(g,tmpValX,tmpValY,icon1,animeStateNo,2,frame_);
				} else {
					Draw_eventCharaFrame(g,tmpValX,tmpValY,icon1,animeStateNo,2,0);
				}
				if( i == 0) {
					// Only the first character has a speech balloon, and its text depends on the
					// page.
					string str2 = (page_ != 1) ? "募集中\0\0" : "欢迎!\0\0";
					apdat_.Draw_fukidashi( g , str2 , tmpValX , tmpValY-50-3 );
				}
			}
			// The start button row is at y 206+16-12+1 = 211, and select_ 4 is its selection,
			// after the label rows 0 to 3.
			posY = 206+beginY/2+beginZ+1;
			{
				bool selected = select_==4;
				string str = "开始游戏\0\0\0\0";
				tmpValX = 120;
				tmpValY = posY;
				int width = fontSys.StringWidth(str);
				if( selected ) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( tmpValX-(width+16)/2 , tmpValY, width+16 ,16);
				}
				if( page_ == 0) {
					var touch = TouchOption.Create(); touch.Flag(272); touch.Margin(30,30,20,20);
					// 131076 equals 131072|4, the same form as the label rows' touch values with
					// index 4. The touch is only added on page 0.
					surface.GameView.AddTouch(g , 11 , tmpValX-(width+16)/2 , tmpValY , width+16 , 16 , 131076 , touch);
				}
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( str , tmpValX , tmpValY+2 , 2);
				if( selected ) {
					if(page_ == 0) {
						apdat_.resCom_.seb[21].Draw( g , tmpValX-(width+16)/2-4 , tmpValY+9 , apdat_.resCom_.img , -1 );
					} else {
						// On page 1 the cursor is drawn from image 70 with frame 0 instead of the
						// usual seb[21] draw.
						apdat_.DrawSeb(g,tmpValX-(width+16)/2-4 , tmpValY+9 , apdat_.resCom_.seb[21] , apdat_.resCom_.img[70] , 0);
					}
				}
			}
			string[] labels = { "店铺名\0\0" , "店长名\0\0" , "性别" , "战斗角色\0\0\0" };
			posX = 27;
			posY = 135-beginY/2+beginZ;
			// Rows are 22 apart from y 107. Rows 2 and 3 move down by 3 and 10, so the rows sit at
			// 107, 129, 154 and 183.
			for(int i=0;i<labels.Length;i++) {
				tmpValX = posX;
				tmpValY = posY+22*i;
				bool debugMark = false;
				// With Config.DEBUG_CMD on, a chosen battle character whose state_ is 0 turns its
				// label and count red.
				if( Config.DEBUG_CMD && i == 3 ) {
					ActChara ac = (ActChara)ary2.ElementAt(workI_[WORKI_NEWGAME_BCHARAINDEX]);
					if( ac.state_ == 0 ) {
						debugMark = true;
					}
				}
				if( i == 2) {
					tmpValY+=3;
				} else if( i == 3) {
					tmpValY+=10;
				}
				int x2 = tmpValX+137;
				int w = 100;
				int h = 16;
				// Each value box is 100×16, centred on x2 = 164, so it spans x 114 to 214 with its
				// top 2 pixels above the text.
				int _x = x2-w/2;
				int _y = tmpValY-(h-12)/2;
				g.SetColor( SC_WINDOW_BLUE );
				if( debugMark ) {
					g.SetColor( SC_WINDOW_RED );
				}
				g.DrawString( labels[i] , tmpValX , tmpValY );
				if( i == 2) {
					int femaleNum = 0;
					// Gender 0 faces are counted first because the face index runs through all of
					// them before those of the other gender.
					for( int j=0 ; j<ary1.Size() ; j++ ) {
						int[] face = (int[])ary1.ElementAt(j);
						if( face[GuestData.FACEDATAIDX_00_GENDER] == 0 ) {
							femaleNum++;
						}
					}
					bool isFirst = workI_[WORKI_NEWGAME_FACEINDEX] < femaleNum;
					string genderStr = GuestData.GENDER_STR[isFirst ? 0 : 1];
					// An index below femaleNum keeps its number; above it, femaleNum is taken off.
					// For example, 6 with four gender-0 faces becomes face 2 of the second gender,
					// shown in red.
					int faceNo = !isFirst ? workI_[WORKI_NEWGAME_FACEINDEX]-femaleNum : workI_[WORKI_NEWGAME_FACEINDEX];
					if( isFirst ) {
						g.SetColor( SC_WINDOW_BLACK );
					} else {
						g.SetColor( SC_WINDOW_RED );
					}
					g.DrawString( genderStr+"0"+faceNo , tmpValX+fontSys.StringWidth(labels[i])+11 , tmpValY );
				} else if( i == 3) {
					g.SetColor( SC_WINDOW_BLACK );
					if( debugMark ) {
						g.SetColor( SC_WINDOW_RED );
					}
					// The battle character reads as position/total, index+1 over ary2.Size().
					g.DrawString( (workI_[WORKI_NEWGAME_BCHARAINDEX]+1)+"/"+ary2.Size() , tmpValX+fontSys.StringWidth(labels[i])+11 , tmpValY );
				}
				// Only rows 0 and 1 get the highlight bar; rows 2 and 3 show side arrows instead.
				if( i==select_ && i != 2 && i != 3 ) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( _x , _y , w , h );
				}
				if(page_ == 0) {
					var touch = TouchOption.Create().Margin(30,20,10,10);
					// Flag 256 is set only on the two text rows' touches, not on the gender and
					// battle rows.
					if(i==0 || i == 1)
						touch.Flag(256);
					surface.GameView.AddTouch(g,11,_x,_y,w,h,131072|i,touch);
				}
				if( i == 0) {
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( apdat_.frmTitle_.newGameName_ , x2 , tmpValY , 2 );
				} else if( i == 1) {
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( pc_t.name_ , x2 , tmpValY , 2 );
				} else if( i == 2) {
					// frame_%16/4 steps 0 to 3, changing every 4 frames, so frame 13 gives 3.
					int animeIndex = frame_%16/4;
					UserData.SetDispPlayerData(0,pc_t,animeIndex,2,frame_);
					UserData.DrawDispPlayer(g,x2-2,tmpValY+17+3,0,animeIndex);
					// Unselected rows draw the arrow sprites only. When a row is selected, the
					// second loop below adds touchable arrows at the same places instead.
					if( i != select_) {
						apdat_.DrawSeb(g,x2-40-5+6, tmpValY+h/2-1 , apdat_.resCom_.seb[1],apdat_.resCom_.img[27],0);
						apdat_.DrawSeb(g,x2+40+7-15, tmpValY+h/2-1 , apdat_.resCom_.seb[1],apdat_.resCom_.img[27],1);
					}
				} else if( i == 3) {
					ActChara bd = (ActChara)ary2.ElementAt(workI_[WORKI_NEWGAME_BCHARAINDEX]);
					Draw_icon( g , x2-9 , tmpValY-2+16-4 , 14 , bd.id_ );
					// The name logo's x is offset by half of spr[4] from GetSprite, with
					// nameLogoIndex_ choosing both the sprite and the frame.
					int[] spr = apdat_.resTM_.seb[6].GetSprite(bd.nameLogoIndex_,0);
					apdat_.DrawSeb(g,x2-spr[4]/2+9-9-2,tmpValY+4+14-5,apdat_.resTM_.seb[6],apdat_.resTM_.img[35],bd.nameLogoIndex_);
					if( i != select_) {
						apdat_.DrawSeb(g,x2-40-5+6, tmpValY+h/2-1 , apdat_.resCom_.seb[1],apdat_.resCom_.img[27],0);
						apdat_.DrawSeb(g,x2+40+7-15, tmpValY+h/2-1 , apdat_.resCom_.seb[1],apdat_.resCom_.img[27],1);
					}
				}
				if( i==select_) {
					apdat_.resCom_.seb[21].Draw( g , _x , _y+h/2 , apdat_.resCom_.img , -1 );
				}
			}
			// This second pass exists only to register the left and right arrow touches of the
			// selected gender or battle row, at the same coordinates the first loop uses.
			for(int i=0;i<labels.Length;i++) {
				tmpValX = posX;
				tmpValY = posY+22*i;
				if(i == 2) {
					tmpValY+=3;
				} else if(i == 3) {
					tmpValY+=10;
				}
				int x2 = tmpValX+137;
				int h = 16;
				if( i==select_) {
					if( i == 2 || i == 3) {
						var touchLeft = TouchOption.Create().Margin(0,0,0,0);
						var touchRight = TouchOption.Create().Margin(0,0,0,0);
						touchLeft.ExtendValues (131072|i);
						touchRight.ExtendValues(131072|i);

						surface.GameView.AddTouch(g, 18, x2-40-5+6 , tmpValY+h/2-1 , apdat_.resCom_.seb[1] , 0, 16 , touchLeft);
						surface.GameView.AddTouch(g, 18, x2+40+7-15 , tmpValY+h/2-1 , apdat_.resCom_.seb[1] , 1, 18 , touchRight);
					}
				}
			}
			if( page_ == 1) {
				// On page 1 the rows register no touches; this single touch of kind 2 is added
				// instead.
				surface.GameView.AddTouch(2,TouchOption.Create(2));
			}
		} else if(type_ == TYPE_GET_OBJ || type_ == TYPE_GET_OBJ_FROM_CHARA || type_ == TYPE_GET_OBJ_FROM_AWARD 
		        || type_ == TYPE_GET_OBJ_FROM_AWARD_MANY || type_ == TYPE_GET_OBJ_FROM_TMAWARD
		        || type_ == TYPE_GET_OBJ_FROM_HSC || type_ == TYPE_GET_OBJ_TOGATHER || type_ == TYPE_GET_OBJ_KUMAX 
		        || type_ == TYPE_DEVEL_NV_COMPLETE) {
			// Event window for a gained object. getObjType_ picks the picture and the text, and
			// type_ picks who stands beside it and how the lines are worded.
			apdat_.DrawWindow( g , 222 , 170 , 0 , "事件\0\0");
			apdat_.DrawBox( g , 15 , 139 , 224 , 202 );
			posY = 66;
			g.DrawImage( apdat_.resEvent_.img[17] , 30 , posY );
			bool heroFlag=false;
			// heroFlag is set for object types 0, 1, 2, 3, 5 and 6, and for type 4 only in the
			// many-award event. It picks the backdrop image and the x places of the companions.
			if(getObjType_ == 1 || getObjType_ == 2 || getObjType_ == 3 || getObjType_ == 0 || getObjType_ == 5 || getObjType_ == 6
			            || (type_ == TYPE_GET_OBJ_FROM_AWARD_MANY && getObjType_ == 4)) {
				heroFlag = true;
			}
			if(!heroFlag) {
				posX = 96;
				tmpValY = posY+15;
				g.DrawImage( apdat_.resEvent_.img[15] , posX , tmpValY );
			} else {
				posX = 77;
				tmpValY = posY+5;
				g.DrawImage( apdat_.resEvent_.img[16] , posX , tmpValY );
			}
			// posY 81 and tmpValY 98 are the anchors for the object pictures below.
			posY = 81;
			tmpValY = posY+31-14;
			if(getObjType_ == 0) {
				// offsX grows by 8 for each unit of AppData.GetFig(getObjValue_), plus 10. GetFig
				// 5, for example, gives 50, and the amount is drawn at x 145.
				int offsX = AppData.GetFig(getObjValue_)*8+10;
				apdat_.Draw_money( g , 120+offsX/2 , posY+23-8+22 , getObjValue_ , 9 );
				Draw_icon(g,TYPE_BEFRIEND5,posY+33-8-8,31,0);
			} else if(getObjType_ == 1) {
				GuestData g2 = apdat_.guestData_[getObjValue_];
				// Guest figures step through four animation frames, one every 4 frames of frame_.
				int animeIndex = frame_%16/4;
				UserData.SetDispPlayerData(0,g2,animeIndex,2,frame_);
				UserData.DrawDispPlayer( g , 120 , posY+50 );
				// The balloon appears only in the plain get event, from frame 40.
				if(type_ == TYPE_GET_OBJ && frame_ >= 40) {
					apdat_.Draw_fukidashi( g , "请多指教!" , 120 , posY+50-50 );
				}
			} else if(getObjType_ == 2) {
				GuestData g2 = apdat_.guestData_[getObjValue_];
				int animeIndex = frame_%16/4;
				UserData.SetDispPlayerData(0,g2,animeIndex,2,frame_);
				UserData.DrawDispPlayer( g , 120 , posY+50 );
				if(type_ == TYPE_GET_OBJ && frame_ >= 40) {
					apdat_.Draw_fukidashi( g , "请多指教!" , 120 , posY+50-50 );
				}
			} else if(getObjType_ == 3) {
				tmpValX = 77;
				tmpValY = posY-10;
				// Facility previews are clipped to an 80×64 area at (80, 74); PopClip below must
				// pair with it.
				g.ClipRect(tmpValX+3,tmpValY+3,80,64,true);
				BaseGameData baseGameData = apdat_.baseGameData_[getObjValue_];
				MapchipData md = baseGameData.GetMapchipData();
				int _x = 0;
				int _y = 0;
				// buildType_ 0 moves the chip up 5 pixels. Other types shift it by x -7 or +1 for
				// layout patterns 0 and 1, and stay put otherwise.
				if( baseGameData.buildType_ == 0 ) {
					_x=0;
					_y+=-5;
				} else if( md.buildLayoutPattern_ == 0 ) {
					_x=-7;
				} else if( md.buildLayoutPattern_ == 1 ) {
					_x=1;
				}
				MapchipData.DrawMapchip2(g , 120+_x , tmpValY+40+_y , baseGameData.mapchipDataId_ , 0);
				g.PopClip();
			} else if(getObjType_ == 4) {
				ItemData id = apdat_.itemData_[getObjValue_];
				if( type_ == TYPE_GET_OBJ_FROM_AWARD_MANY ) {
					// In the many-award event, W covers the icon area (28) plus 8 for each unit of
					// GetFig(count), so icon and ×count are centred together.
					int W = 28+AppData.GetFig(getObjValue2_)*8;
					id.Draw_icon( g , 120-W/2 , tmpValY , 0 );
					apdat_.Draw_multiValue( g , 120+W/2 , tmpValY+3 , getObjValue2_ , 9 , 4 );
				} else {
					id.Draw_icon( g , TYPE_BEFRIEND5 , tmpValY , 0 );
				}
			} else if(getObjType_ == 5) {
				Image img = apdat_.resCom_.img[341];
				g.DrawImage(img,(120-img.GetWidth()/2),posY-2);
			} else if(getObjType_ == 6) {
				Image img = apdat_.resCom_.img[119];
				g.DrawImage(img,(120-img.GetWidth()/2),posY-2+4);
			} else if(getObjType_ == 8) {
				// Type 8 centres the icon and number the same way, with 18 for the icon.
				int W = 18+AppData.GetFig(getObjValue_)*8;
				Draw_icon(g,120-W/2,tmpValY-2+2,18,0);
				apdat_.DrawNumImage(g,18,getObjValue_,120+W/2,tmpValY+1+2,0,4);
			} else if(getObjType_ == 9) {
				Draw_icon(g,TYPE_BEFRIEND5,posY+14,18,2);
				apdat_.DrawNumImage(g,19,getObjValue_,120,posY+29+3,0,2);
			} else if(getObjType_ == 10) {
				ActivityData actData = apdat_.activityData_[getObjValue_];
				actData.Draw_icon( g , TYPE_BEFRIEND5 , tmpValY );
			} else if(getObjType_ == 11) {
				ItemData itemData = apdat_.itemData_[getObjValue_];
				itemData.Draw_icon( g , TYPE_BEFRIEND5 , tmpValY , 0 );
			} else if(getObjType_ == 12) {
				Draw_icon( g , TYPE_BEFRIEND5 , tmpValY , 29 , 0 );
			}

			// Companions by event type: from a character, from an award or prize, together, the
			// bear, development complete, and otherwise two figures at x 54 and 186.
			if(type_ == TYPE_GET_OBJ_FROM_CHARA) {
				tmpValY = posY+60;
				for(int i=0;i<2;i++) {
					if( heroFlag ) {
						// With heroFlag the pair stands at x 46 and 63, otherwise at 55 and 76.
						tmpValX = 46+17*i;
					} else {
						tmpValX = 55+21*i;
					}
					int anime,animeState;
					anime=animeState=0;
					if( i == 0) {
						anime=1;
					} else if( i == 1) {
						anime=0;
					}
					// Before frame 40 the figures hold still; from 40 they play state 3 with the
					// frame count restarted at 0.
					if( frame_ >= 40) {
						animeState=3;
						Draw_eventChara(g,tmpValX,tmpValY,anime,animeState,1,frame_-40);
					} else {
						Draw_eventCharaFrame(g,tmpValX,tmpValY,anime,animeState,1,0);
					}
				}
				if( heroFlag ) {
					tmpValX = 188;
				} else {
					tmpValX = 175;
				}
				// The giver is guestData_, standing at x 188 or 175 depending on heroFlag.
				GuestData g2 = guestData_;
				UserData.SetDispPlayerData(0,g2,0,2,frame_);
				UserData.DrawDispPlayer( g , tmpValX , tmpValY );
				if( frame_ >= 40 ) {
					apdat_.Draw_fukidashi(g , "请\0\0" , tmpValX , tmpValY-52);
				}
			} else if(type_ == TYPE_GET_OBJ_FROM_AWARD || type_ == TYPE_GET_OBJ_FROM_AWARD_MANY || type_ == TYPE_GET_OBJ_FROM_TMAWARD || type_ == TYPE_GET_OBJ_FROM_HSC) {
				tmpValY = posY+60;
				for(int i=0;i<2;i++) {
					tmpValX = 46+17*i;
					int anime,animeState;
					anime=animeState=0;
					if( i == 0) {
						anime=1;
					} else if( i == 1) {
						anime=0;
					}
					if( frame_ >= 40) {
						animeState=3;
						Draw_eventChara(g,tmpValX,tmpValY,anime,animeState,1,frame_-40);
					} else {
						Draw_eventCharaFrame(g,tmpValX,tmpValY,anime,animeState,1,0);
					}
				}
				tmpValX = 185;
				Draw_eventCharaFrame(g,tmpValX,tmpValY,2,0,2,0);
				if( frame_ >= 40 ) {
					apdat_.Draw_fukidashi( g , "请\0\0" , tmpValX , tmpValY-51);
				}
			} else if(type_ == TYPE_GET_OBJ_TOGATHER) {
				tmpValY = posY+60;
				// After frame 40 the pair hops in a 28-frame cycle, 6 waiting, 16 in the air and 6
				// waiting. Frame 50 gives t 10, in the air at step 4; frame 62 gives t 22, on the
				// ground.
				int jumping = 0;
				int jumpH = 0;
				if( frame_ >= 40) {
					int waitTime=6;
					int jumpTime=16;
					int period = waitTime*2+jumpTime;
					int t = (frame_-40)%period;
					if(t >= waitTime && t < waitTime+jumpTime) {
						jumping = 1;
						jumpH = (int)GameUtil.GetParabolaPos(5f,jumpTime,t-waitTime);
					}
				}
				posX = 44;
				// Both sprites are raised by the same jumpH, so they hop together.
				Draw_spChara(g,posX,tmpValY-jumpH,7,jumping,0,0);
				posX = 64;
				Draw_spChara(g,posX,tmpValY-jumpH,6,jumping,0,0);
				tmpValX = 190;
				// The guest beside them comes from getObjValue2_, not from guestData_.
				GuestData g2 = apdat_.guestData_[getObjValue2_];
				UserData.SetDispPlayerData(0,g2,0,2,frame_);
				UserData.DrawDispPlayer( g , tmpValX , tmpValY );
				if( frame_ >= 40) {
					apdat_.Draw_fukidashi(g,"跟我一起来!\0",tmpValX,tmpValY-50);
				}
			} else if(type_ == TYPE_GET_OBJ_KUMAX) {
				tmpValY = posY+60;
				for(int i=0;i<2;i++) {
					tmpValX = 46+17*i;
					int anime,animeState;
					anime=animeState=0;
					if( i == 0) {
						anime=1;
					} else if( i == 1) {
						anime=0;
					}
					if( frame_ >= 40) {
						animeState=3;
						Draw_eventChara(g,tmpValX,tmpValY,anime,animeState,1,frame_-40);
					} else {
						Draw_eventCharaFrame(g,tmpValX,tmpValY,anime,animeState,1,0);
					}
				}
				tmpValX = 185;
				Draw_eventCharaFrame(g,tmpValX,tmpValY,4,0,2,0);
				if( frame_ >= 40 ) {
					apdat_.Draw_fukidashi( g , "请\0\0" , tmpValX , tmpValY-51);
				}
			} else if(type_ == TYPE_DEVEL_NV_COMPLETE) {
				tmpValY = posY+60;
				if( heroFlag) {
					tmpValX = 52;
				} else {
					tmpValX = 65;
				}
				// The developer stands on the left and the two figures mirror to the right when
				// heroFlag is set (x 194 and 177); otherwise they stay left (55 and 34).
				GuestData gd = udat_.GetGameDevelDeveloperData();
				UserData.SetDispPlayerData(0,gd,0,1,frame_);
				UserData.DrawDispPlayer( g , tmpValX , tmpValY );
				if( frame_ >= 40 ) {
					apdat_.Draw_fukidashi( g , "做到了!\0\0" , tmpValX , tmpValY-52);
				}
				for(int i=0;i<2;i++) {
					if( heroFlag) {
						tmpValX = 194-17*i;
					} else {
						tmpValX = 55-21*i;
					}
					int anime,animeState;
					anime=animeState=0;
					if( i == 0) {
						anime=1;
					} else if( i == 1) {
						anime=0;
					}
					if( frame_ >= 40) {
						animeState=3;
						Draw_eventChara(g,tmpValX,tmpValY,anime,animeState,2,frame_-40);
					} else {
						Draw_eventCharaFrame(g,tmpValX,tmpValY,anime,animeState,2,0);
					}
				}
			} else {
				// The default pair stands at x 54 and 186 on layers 1 and 2, and plays state 1
				// from frame 40.
				int animeState = 0;
				tmpValY = posY+60;
				for(int i=0;i<2;i++) {
					tmpValX = 54+132*i;
					int anime=0;
					if( i == 0) {
						anime=0;
					} else {
						anime=1;
					}
					int layer = 1+i;
					int animeFrame = 0;
					if( frame_ >= 40) {
						animeState=1;
						animeFrame = frame_;
					}
					Draw_eventChara(g,tmpValX,tmpValY,anime,animeState,layer,animeFrame);
				}
			}
			posY = 152;
			// The text below is revealed by a clip height from RateConvert of frame_ between 5 and
			// 40 into 0 to 58, so the message grows into view over those frames.
			int clipH = GameUtil.RateConvert(frame_,5,40,0,58,true);
			g.ClipRect(0,posY,240,clipH,true);
			// The text follows getObjType_ first and type_ second; a combination with no case
			// draws no text.
			if(getObjType_ == 0) {
				if( type_ == TYPE_GET_OBJ_FROM_TMAWARD) {
					tmpValY = posY+6;
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( "优胜奖金\0\0\0" , 120 , tmpValY , 2 );
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString2( ("<co=0065FF>"+AppData.CommaSeparate(getObjValue_)+"円</co>\0") , 120 , tmpValY+17 , 2 );
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( "入手了!!\0\0\0" , 120 , tmpValY+34 , 2 );
				} else if( type_ == TYPE_GET_OBJ_FROM_HSC) {
					tmpValY = posY+6;
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( "奖金\0\0\0" , 120 , tmpValY , 2 );
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString2( ("<co=0065FF>"+AppData.CommaSeparate(getObjValue_)+"円</co>\0") , 120 , tmpValY+17 , 2 );
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( "入手了!!\0\0\0" , 120 , tmpValY+34 , 2 );
				} else {
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString2( ("<co=0065FF>"+AppData.CommaSeparate(getObjValue_)+"円</co>\0") , 120 , posY+14 , 2 );
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( "入手了。\0\0\0\0" , 120 , posY+14+18 , 2 );
				}
			} else if(getObjType_ == 1) {
				GuestData g2 = apdat_.guestData_[getObjValue_];
				g.SetColor( SC_WINDOW_BLACK );
				if( type_ == TYPE_GET_OBJ) {
					tmpValY = posY+6;
					g.DrawString( "新的\0" , 120 , tmpValY , 2 );
					tmpValY += 17;
					g.DrawString2( ("<co=0065FF>"+g2.name_+"</co>\0\0\0") , 120 , tmpValY , 2 );
					tmpValY += 17;
					g.DrawString( "即将来店。\0\0\0\0\0\0\0\0" , 120 , tmpValY , 2 );
				} else if( type_ == TYPE_GET_OBJ_FROM_CHARA) {
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString2( ("<co=0065FF>"+g2.name_+"</co>\0\0\0") , 120 , posY+14 , 2 );
					g.DrawString( "被介绍来了。\0\0\0\0\0" , 120 , posY+14+18 , 2 );
				} else if( type_ == TYPE_GET_OBJ_TOGATHER ) {
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString2( ("<co=0065FF>"+g2.name_+"</co>\0\0\0") , 120 , posY+14 , 2 );
					g.DrawString( "被介绍来了。\0\0\0\0\0" , 120 , posY+14+18 , 2 );
				}
			} else if(getObjType_ == 2) {
				GuestData g2 = apdat_.guestData_[getObjValue_];
				g.SetColor( SC_WINDOW_BLACK );
				if( type_ == TYPE_GET_OBJ) {
					tmpValY = posY+6+7;
					g.DrawString2( ("<co=0065FF>"+g2.name_+"</co>\0\0\0") , 120 , tmpValY , 2 );
					tmpValY += 20;
					g.DrawString( "成为了朋友!\0\0\0" , 120 , tmpValY , 2 );
				}
			} else if(getObjType_ == 3) {
				BaseGameData bgd = apdat_.baseGameData_[getObjValue_];
				g.SetColor( SC_WINDOW_BLACK );
				if( type_ == TYPE_GET_OBJ) {
					tmpValY = posY+6;
					g.DrawString( "新的\0" , 120 , tmpValY , 2 );
					tmpValY += 17;
					g.DrawString2( ("「<co=0065FF>"+bgd.nameInitSet_+"</co>」\0") , 120 , tmpValY , 2 );
					tmpValY += 17;
					g.DrawString( "可以设置了。\0\0\0\0\0" , 120 , tmpValY , 2 );
				} else if( type_ == TYPE_GET_OBJ_FROM_CHARA || type_ == TYPE_GET_OBJ_FROM_AWARD) {
					// This case names baseGameData_, not the entry picked by getObjValue_, and
					// uses a three-line form when its playInfo_ is 1.
					BaseGameData gameData = baseGameData_;
					if( gameData.playInfo_ == 1 ) {
						g.DrawString2( (""+gameData.name_+"\0") , 120 , posY+8 , 2 );
						g.DrawString2( ("「<co=0065FF>"+gameData.nameInitSet_+"</co>」\0") , 120 , posY+8+17 , 2 );
						g.DrawString( "入手了!\0\0\0" , 120 , posY+8+34 , 2 );
					} else {
						g.DrawString2( ("「<co=0065FF>"+gameData.nameInitSet_+"</co>」\0") , 120 , posY+14 , 2 );
						g.DrawString( "入手了!\0\0\0" , 120 , posY+14+18 , 2 );
					}
				} else if( type_ == TYPE_GET_OBJ_FROM_TMAWARD) {
					tmpValY = posY+6;
					g.DrawString( "二等奖\0\0" , 120 , tmpValY , 2 );
					g.DrawString2( ("「<co=0065FF>"+bgd.nameInitSet_+"</co>」\0") , 120 , tmpValY+17 , 2 );
					g.DrawString( "入手了!!\0\0\0" , 120 , tmpValY+34 , 2 );
				} else if( type_ == TYPE_GET_OBJ_FROM_HSC) {
					tmpValY = posY+6;
					g.DrawString( "奖品\0\0\0" , 120 , tmpValY , 2 );
					g.DrawString2( ("「<co=0065FF>"+bgd.nameInitSet_+"</co>」\0") , 120 , tmpValY+17 , 2 );
					g.DrawString( "入手了!!\0\0\0" , 120 , tmpValY+34 , 2 );
				} else if( type_ == TYPE_DEVEL_NV_COMPLETE ) {
					// The completed game is read from GameData.Get_develGameData, and its name and
					// the suffix are centred with the icon via w.
					GameData gd = GameData.Get_develGameData();
					BaseGameData bgd2 = gd.GetBaseGameData();
					string str = bgd2.name_;
					string str2 = "的游戏开发\0\0" ;
					int w = 18+fontSys.StringWidth(str)+fontSys.StringWidth(str2);
					tmpValY = posY+14;
					Draw_icon(g,120-w/2,tmpValY-2,6,bgd2.icon_);
					g.DrawString2( ("<co=0065FF>"+str+"</co>"+str2) , 120+w/2 , tmpValY , 4 );
					g.DrawString( "完成了!!\0\0\0" , 120 , tmpValY+20 , 2 );
				}
			} else if(getObjType_ == 4) {
				ItemData id = apdat_.itemData_[getObjValue_];
				if( type_ == TYPE_GET_OBJ_FROM_TMAWARD) {
					tmpValY = posY+6;
					g.DrawString( "二等奖\0\0" , 120 , tmpValY , 2 );
					g.DrawString2( ("「<co=0065FF>"+id.name_+"</co>」\0") , 120 , tmpValY+17 , 2 );
					g.DrawString( "入手了!!\0\0\0" , 120 , tmpValY+34 , 2 );
				} else if( type_ == TYPE_GET_OBJ_FROM_HSC) {
					tmpValY = posY+6;
					g.DrawString( "奖品\0\0\0" , 120 , tmpValY , 2 );
					g.DrawString2( ("「<co=0065FF>"+id.name_+"</co>」\0") , 120 , tmpValY+17 , 2 );
					g.DrawString( "入手了!!\0\0\0" , 120 , tmpValY+34 , 2 );
				} else if(type_ == TYPE_GET_OBJ_FROM_AWARD_MANY) {
					g.SetColor( SC_WINDOW_BLACK );
					string str1 = id.name_;
					string str2 = "\0";
					// W is icon plus name (str2 adds its own width), so the icon and coloured name
					// are centred together.
					int W = 18+fontSys.StringWidth(str1)+fontSys.StringWidth(str2);
					id.Draw_icon(g,120-W/2,posY+14-2,0);
					g.DrawString2(("<co=0065FF>"+str1+"</co>"+str2),120+W/2,posY+14,4);
					g.DrawString(getObjValue2_+"个获得了!\0\0\0\0",120,posY+14+20,2);
				} else {
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString2( ("「<co=0065FF>"+id.name_+"</co>」\0") , 120 , posY+14 , 2 );
					g.DrawString( "入手了。\0\0\0" , 120 , posY+14+18 , 2 );
				}
			} else if(getObjType_ == 5) {
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString2( "「<co=0065FF>游戏开发工具</co>」\0\0\0" , 120 , posY+14 , 2 );
				g.DrawString( "入手了。\0\0\0" , 120 , posY+14+18 , 2 );
			} else if(getObjType_ == 6) {
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString2( "「<co=0065FF>配置移动</co>」\0" , 120 , posY+14 , 2 );
				g.DrawString( "入手了。\0\0\0" , 120 , posY+14+18 , 2 );
			} else if(getObjType_ == 8) {
				g.SetColor( SC_WINDOW_BLACK );
				string str1 = "满足点数\0\0\0";
				string str2 = "\0";
				int w = 18+fontSys.StringWidth(str1)+fontSys.StringWidth(str2);
				Draw_icon(g,120-w/2,posY+17-2,18,0);
				g.DrawString2( ("<co=0065FF>"+str1+"</co>\0") , 120+w/2 , posY+17 , 4 );
				g.DrawString( "入手了。\0\0\0" , 120 , posY+17+18 , 2 );
			} else if(getObjType_ == 9) {
				g.SetColor( SC_WINDOW_BLACK );
				string str1 = "开发点数\0\0\0";
				string str2 = "\0";
				int w = 18+fontSys.StringWidth(str1)+fontSys.StringWidth(str2);
				Draw_icon(g,120-w/2,posY+17-2,18,2);
				g.DrawString2( ("<co=0065FF>"+str1+"</co>\0") , 120+w/2 , posY+17 , 4 );
				g.DrawString( "入手了。\0\0\0" , 120 , posY+17+18 , 2 );
			} else if( getObjType_ == 10 ) {
				ActivityData actData = apdat_.activityData_[getObjValue_];
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "服务提供的\0\0\0" , 120 , posY+8 , 2 );
				g.DrawString2( ("<co=0065FF>"+actData.name_+"</co>\0") , 120 , posY+8+17 , 2 );
				g.DrawString( "入手了!\0\0\0" , 120 , posY+8+34 , 2 );
			} else if(getObjType_ == 11) {
				ItemData id = apdat_.itemData_[getObjValue_];
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString2( ("「<co=0065FF>"+id.name_+"</co>」\0") , 120 , posY+14 , 2 );
				g.DrawString( "入手了。\0\0\0" , 120 , posY+14+18 , 2 );
			} else if(getObjType_ == 12) {
				SpCornerData sc = apdat_.spCornerData_[getObjValue_];
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "专区的\0\0\0\0" , 120 , posY+8 , 2 );
				g.DrawString2( ("<co=0065FF>"+sc.name_+"</co>\0") , 120 , posY+8+17 , 2 );
				g.DrawString( "学会了!\0\0\0\0\0\0" , 120 , posY+8+34 , 2 );
			}
			// This closes the text clip, so all the text above stays inside the growing reveal.
			g.PopClip();
			// The cursor appears once the reveal has finished, at frame 40.
			if(frame_ >= 40) {
				Draw_btmCursor(g);
			}
			surface.GameView.AddTouch(2,TouchOption.Create(2));
		} else if(type_ == TYPE_BEFRIEND_ACTIVITY) {
			apdat_.DrawWindow( g , 222 , 170 , 0 , "事件\0\0");
			apdat_.DrawBox( g , 15 , 139 , 224 , 202 );
			// value1_ and value2_ are the two guests' indexes into apdat_.guestData_.
			GuestData gd1 = apdat_.guestData_[value1_];
			GuestData gd2 = apdat_.guestData_[value2_];
			posY = 68;
			g.DrawImage( apdat_.resEvent_.img[17] , 30 , posY );
			posY = 176;
			bool clipFlag=false;
			// Only pages 1 and 2 grow their text in; page 0 and the bonus pages show at once.
			if( page_ == 2 || page_ == 1 ) {
				clipFlag=true;
			}
			if( clipFlag ) {
				// The clip starts at y 158 and grows from 0 to 48 between frames 5 and 40.
				int clipH = GameUtil.RateConvert(frame_,5,40,0,48,true);
				g.ClipRect(0,posY-18,240,clipH,true);
			}
			g.SetColor( SC_WINDOW_BLACK );
			if( page_ == 0) {
				g.DrawString2( "在活动中，\0\0\0" , 120 , posY-18 , 2 );
				g.DrawString2( ("<co=0064FF>"+gd1.name_+"</co>和\0\0") , 120 , posY , 2 );
				g.DrawString2( ("<co=0064FF>"+gd2.name_+"</co>…\0\0\0") , 120 , posY+18 , 2 );
			} else if( page_ == 1) {
				g.DrawString2( "成为了朋友!!\0\0\0" , 120 , posY , 2 );
			} else if( page_ == 2) {
				string str1 = "满足点数\0\0\0";
				string str2 = "\0";
				int bonus = GuestData.GetGoodFriendBonusHeart(gd1,gd2);
				// w sums the label, gaps, the 16-wide icon, 8 for each unit of GetFig(bonus) and
				// the suffix, so the line can be centred on x 120.
				int w = fontSys.StringWidth(str1)+2+16+4+AppData.GetFig(bonus)*8+4+fontSys.StringWidth(str2);
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( str1 , 120-w/2 , posY-10 , 1 );
				Draw_icon(g,120-w/2+fontSys.StringWidth(str1)+2,posY-10-2,18,0);
				apdat_.DrawNumImage(g,11,bonus,120-w/2+(fontSys.StringWidth(str1)+2)+20,posY-10+1,0,1);
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( str2 , 120+w/2 , posY-10 , 4 );
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "得到了!\0\0\0" , 120 , posY+10 , 2 );
			} else if( page_ == 3 || page_ == 4 || page_ == 5 ) {
				int[] bonusData = null;
				// The first ary2 entry with the wanted data[0] is used: 1 on page 3, 0 on page 4
				// and 2 on page 5. Without one the page shows no bonus.
				for( int i=0 ; i<ary2.Size() ; i++ ) {
					int[] data = (int[])ary2.ElementAt(i);
					if( page_ == 3 ) {
						if( data[0] == 1 ) {
							bonusData = data;
							break;
						}
					} else if( page_ == 4 ) {
						if( data[0] == 0 ) {
							bonusData = data;
							break;
						}
					} else if( page_ == 5 && data[0] == 2 ) {
						bonusData = data;
						break;
					}
				}
				if( bonusData != null ) {
					// The fee bonus comes from the entry's kind and data[1].
					int money = GuestData.GetGoodFriendBonusUpMoney(bonusData[0],bonusData[1]);
					tmpValX = 120;
					tmpValY = posY-10;
					string bonusName = string.Empty;
					int bonusIcon = 0;
					if( page_ == 3 ) {
						bonusName = "代沟奖励\0\0\0\0\0\0\0\0\0";
						bonusIcon = 1;
					} else if( page_ == 4 ) {
						bonusName = "异性奖励\0\0\0";
						bonusIcon = 0;
					} else if( page_ == 5 ) {
						bonusName = "店员奖励\0\0\0";
						bonusIcon = 1;
					}
					// The bonus mark and coloured name are centred on x 120 as one unit 18 wider
					// than the name.
					int w = 18+fontSys.StringWidth(bonusName);
					apdat_.DrawSeb(g,tmpValX-w/2+8,tmpValY-1+7,apdat_.resCom_.seb[53],apdat_.resCom_.img[217],bonusIcon);
					if( page_ == 3 ) {
						g.DrawString2( "<co=0064FF>代沟奖励</co>\0\0\0\0\0\0\0\0\0" , tmpValX-w/2+16+2 , tmpValY );
					} else if( page_ == 4 ) {
						g.DrawString2( "<co=0064FF>异性奖励</co>\0\0\0" , tmpValX-w/2+16+2 , tmpValY );
					} else if( page_ == 5 ) {
						g.DrawString2( "<co=0064FF>店员奖励</co>\0\0\0" , tmpValX-w/2+16+2 , tmpValY );
					}
					string feeStr = "1次游戏费用";
					// The fee line is centred the same way, with 20+18 for the gap and icon and 8
					// for each unit of GetFig(money).
					w = fontSys.StringWidth(feeStr)+20+18+AppData.GetFig(money)*8;
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( feeStr , tmpValX-w/2 , tmpValY+20 );
					apdat_.Draw_plusMoney( g , tmpValX+w/2 , tmpValY+20+1 , money , 9 , 4 );
					// For the first 12 frames an effect plays over the bonus, its frame
					// frame_%12/4 going 0, 1, 2.
					if( frame_ < 12 ) {
						int effectIdx = frame_%12/4;
						apdat_.DrawSeb(g,120,tmpValY+10,apdat_.resEffect_.seb[3],apdat_.resEffect_.img[6],effectIdx);
					}
				}
			}
			if( clipFlag ) {
				g.PopClip();
			}
			// The cursor shows on page 0 when animeData_[0] reaches 999, on pages 1 and 2 from
			// frame 40, and at once on the bonus pages.
			bool flagVal=false;
			if( page_ == 0 ) {
				if( animeData_[0] == 999 ) {
					flagVal=true;
				}
			} else if( page_ == 1 || page_ == 2 ) {
				if( frame_ >= 40 ) {
					flagVal=true;
				}
			} else if( page_ == 3 || page_ == 4 || page_ == 5 ) {
				flagVal=true;
			}
			if( flagVal ) {
				Draw_btmCursor(g,frame_-40);
			}
			// The two guests stand on row y 142, spreadW apart from x 120 in each direction.
			tmpValY = 142;
			int animeState=0;
			int animeIndex=0;
			int baseW = 12;
			int addW = 20;
			int spreadW=0;
			if( page_ == 0) {
				animeState=0;
				animeIndex=0;
				spreadW = baseW+addW;
				if(animeData_[0] == 1) {
					animeIndex = Human.GetAnimeIndex(animeState,animeData_[1]);
					// While animeData_[0] is 1 they walk together, the spread shrinking from 32 to
					// 12 over the step's frames. From step 2 on, they stand 12 apart.
					spreadW = GameUtil.RateConvert(animeData_[1],0,ANIME_ACTLVUP_BEFRIEND[animeData_[0]],baseW+addW,baseW,true);
				} else if(animeData_[0] > 1) {
					spreadW = baseW;
				}
			} else {
				// From page 1 on, both play state 8 driven by frame2_ and stand close.
				animeState=8;
				animeIndex = Human.GetAnimeIndex(animeState,frame2_);
				spreadW = baseW;
			}
			for(int i=0;i<2;i++) {
				GuestData gd = null;
				if( i == 0) {
					gd = gd1;
				} else {
					gd = gd2;
				}
				int layer = 1+i;
				// The x is 120-spreadW for the first guest and 120+spreadW for the second: 88 and
				// 152 at 32 apart, 108 and 132 at 12.
				tmpValX = 120-spreadW+spreadW*2*i;
				int _animeState = animeState;
				// charaType_ 1 uses states 12 and 14 for 0 and 8, and moves the second guest 2
				// pixels left.
				if(gd.charaType_ == 1) {
					if( animeState == 0) {
						_animeState=12;
					} else if( animeState == 8) {
						_animeState=14;
					}
					if( i == 1) {
						tmpValX += -2;
					}
				}
				// The shadow from resHuman_ seb[17] is drawn before each figure, so it sits under
				// the feet.
				apdat_.DrawSeb(g,tmpValX,tmpValY-1,apdat_.resHuman_.seb[17],apdat_.resHuman_.img[0],1);
				UserData.SetDispPlayerData(_animeState,gd,animeIndex,layer,frame2_);
				UserData.DrawDispPlayer( g , tmpValX , tmpValY );
				// On page 0 the greetings appear at steps 3 and 5, one for each guest.
				if( page_ == 0) {
					if(i == 0 && animeData_[0] == 3) {
						apdat_.Draw_fukidashi(g,"你好",tmpValX,tmpValY-51);
					} else if(i == 1 && animeData_[0] == 5) {
						apdat_.Draw_fukidashi(g,"你好\0\0\0",tmpValX,tmpValY-51);
					}
				} else if( page_ == 1 ) {
					// On page 1 the time wraps at the last entry of
					// ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME, and animeIndex2 is the first entry
					// above it. The two guests speak at indices 1 and 3.
					int animeTime = frame_%ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME[ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME.Length-1];
					int animeIndex2 = 0;
					for( int j=0 ; j<ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME.Length ; j++ ) {
						if( animeTime < ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME[j] ) {
							animeIndex2 = j;
							break;
						}
					}
					if(i == 0 && animeIndex2 == 1) {
						apdat_.Draw_fukidashi(g,"嗯嗯\0\0",120,tmpValY-51);
					} else if(i == 1 && animeIndex2 == 3) {
						apdat_.Draw_fukidashi(g,"呼呼\0\0",120,tmpValY-51);
					}
				}
			}
			surface.GameView.AddTouch(2,TouchOption.Create(2));
		} else if(type_ == TYPE_BEFRIEND5 || type_ == TYPE_BEFRIEND10) {
			apdat_.DrawWindow( g , 222 , 170 , 0 , "事件\0\0");
			apdat_.DrawBox( g , 15 , 139 , 224 , 202 );
			GuestData gd = guestData_;
			posY = 68;
			g.DrawImage( apdat_.resEvent_.img[17] , 30 , posY );
			posY = 176;
			// The three lines grow in through the same 5-to-40 clip, from y 158.
			int clipH = GameUtil.RateConvert(frame_,5,40,0,48,true);
			g.ClipRect(0,posY-18,240,clipH,true);
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString2( gd.name_+"的\0\0" , 120 , posY-18 , 2 );
			g.DrawString2( "朋友的人数突破了\0" , 120 , posY , 2 );
			if( type_ == TYPE_BEFRIEND5) {
				g.DrawString2( "<co=0064FF>５</co>名!!\0\0\0\0\0\0\0" , 120 , posY+18 , 2 );
			} else if( type_ == TYPE_BEFRIEND10) {
				g.DrawString2( "<co=0064FF>１０</co>名!!\0\0\0\0\0\0\0" , 120 , posY+18 , 2 );
			}
			g.PopClip();
			if(frame_ >= 40) {
				Draw_btmCursor(g,frame_-40);
			}

			tmpValY = 131;
			// Fixed foot points of the friends: five for the 5-friend event and ten for the
			// 10-friend event, left group first, then right group.
			int[][] pos5 = {new int[]{59,141} , new int[]{77,135} , new int[]{154,132} , new int[]{171,138} , new int[]{189,143}};
			int[][] pos10 = {new int[]{69,128} , new int[]{55,135} , new int[]{95,132} , new int[]{78,139} , new int[]{60,145} , new int[]{171,128} , new int[]{185,135} , new int[]{145,132} , new int[]{162,139} , new int[]{180,145}};
			int[][] friendPos = null;
			if( type_ == TYPE_BEFRIEND5) {
				friendPos = pos5;
			} else {
				friendPos = pos10;
			}
			// The count is ClampMax of the slot count and ary1.Size(), and ElementAt(i) is read
			// for each slot drawn.
			int friendNum = AppData.ClampMax(friendPos.Length,ary1.Size());
			for( int i = 0 ; i < friendNum ; i++ ) {
				GuestData gd2 = (GuestData)ary1.ElementAt(i);
				int x = friendPos[i][0];
				int y = friendPos[i][1];
				// Friends play state 14 when charaType_ is not 0, else 8, in step with frame_.
				int animeState2 = gd2.charaType_ != 0 ? 14 : 8;
				int animeIndex2 = Human.GetAnimeIndex(animeState2,frame_);
				int layer = 1;
				// The back half of the slots draws on layer 2: from index 2 of five (5/2 = 2) or
				// index 5 of ten.
				if(i >= friendPos.Length/2) {
					layer=2;
				}
				apdat_.DrawSeb(g,x,y-1,apdat_.resHuman_.seb[17],apdat_.resHuman_.img[0],1);
				UserData.SetDispPlayerData(animeState2,gd2,animeIndex2,layer,frame2_);
				UserData.DrawDispPlayer( g , x , y , 0 , animeIndex2 );
			}

			tmpValX = 120;
			tmpValY = 140;
			// One cycle is 5 times the last entry of HUMAN_ANIME[8]. Over two cycles the figure
			// uses layer 2 in the first and 1 in the second, and localFrame restarts each cycle.
			int cycle = Human.HUMAN_ANIME[8][Human.HUMAN_ANIME[8].Length-1]*5;
			int cycleFrame = frame2_%(cycle*2);
			int localFrame = cycleFrame%cycle;
			int animeIndex = Human.GetAnimeIndex(8,localFrame);
			int hm = 2;
			if(cycleFrame >= cycle) {
				hm = 1;
			}
			int animeNo = gd.charaType_ != 0 ? 14 : 8;
			apdat_.DrawSeb(g,tmpValX,tmpValY-1,apdat_.resHuman_.seb[17],apdat_.resHuman_.img[0],1);
			UserData.SetDispPlayerData(animeNo,gd,animeIndex,hm,frame2_);
			UserData.DrawDispPlayer( g , tmpValX , tmpValY , 0 , animeIndex );
			// The thanks balloon shows for the first 30 frames of each cycle.
			if(localFrame < 30) {
				apdat_.Draw_fukidashi(g,"谢谢\0\0\0",tmpValX,tmpValY-51);
			}
			surface.GameView.AddTouch(2,TouchOption.Create(2));
		} else if( type_ == TYPE_VACATION_P2_CAP || type_ == TYPE_GAMEROOM2_TOP ) {
			// The vacation campaign top (43) and the game room top (75): the game, the members
			// and what they cost (money for a campaign, hearts for the game room), then the
			// start and cancel choices (select_ 2 and 3, side by side in the game room).
			bool isGameRoom = type_ == TYPE_GAMEROOM2_TOP;
			GameData gameData = isGameRoom ? udat_.GetGameRoomGameData() : udat_.GetVacanceGameData();
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , isGameRoom ? "游戏交流会" : activityData_.name_ );
			apdat_.DrawBox( g , 17 , 60 , 219 , 184 );
			// A campaign costs the activity, plus the game's join cost when a game is chosen, plus
			// each member's join cost. The game room starts at 0 and adds each member's GetGRCost.
			int cost = isGameRoom ? 0 : activityData_.GetCost() + (gameData != null ? gameData.GetActivityJoinCost() : 0);
			for( int i = 0 ; i < udat_.activityCapList_.Size() ; i++ ) {
				GuestData member = (GuestData)udat_.activityCapList_.ElementAt( i );
				cost += isGameRoom ? member.GetGRCost() : member.GetActivityJoinCost();
			}
			string[] labels = { "选择游戏" , "参加者" };
			for( int i = 0 ; i < labels.Length ; i++ ) {
				posX = 30;
				posY = 68 + i * 29;
				if( i == select_ ) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( posX - 7 , posY - 3 , 191 , 27 );
				}
				// 0x00020000 equals 131072, so these touch values have the same form as the other
				// rows, with the row index in the low bits.
				surface.GameView.AddTouch( g , 10 , posX - 7 , posY - 3 , 191 , 27 , 0x00020000 | i , TouchOption.Create().Flag(16) );
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( labels[i] , posX , posY );
				tmpValY = posY + 12;
				if( i == 0 ) {
					g.DrawString( gameData != null ? gameData.name_ : "？？？？" , 78 , tmpValY );
				} else {
					apdat_.Draw_divValue( g , 210 , tmpValY , udat_.activityCapList_.Size() , 7 , 11 , MyFormBase.WINDOW_TOP_RIGHT );
				}
				if( i == select_ ) {
					apdat_.resCom_.seb[21].Draw( g , posX - 9 , posY + 8 , apdat_.resCom_.img , -1 );
				}
			}
			posY = 130;
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString( "费用" , 30 , posY );
			if( isGameRoom ) {
				// The heart cost turns red when ChPayHeart fails, and is drawn as cost over the
				// hearts held.
				g.SetColor( udat_.ChPayHeart( cost ) ? SC_WINDOW_BLACK : SC_WINDOW_RED );
				apdat_.Draw_divValue( g , 210 , posY , cost , udat_.heartNum_ , 11 , MyFormBase.WINDOW_TOP_RIGHT );
			} else {
				apdat_.Draw_money( g , 210 , posY , cost , apdat_.ChPayMoney( cost ) ? 11 : 14 , MyFormBase.WINDOW_TOP_RIGHT );
			}
			string[] buttons = { "举办" , "取消" };
			for( int i = 0 ; i < buttons.Length ; i++ ) {
				// In the game room the two buttons sit side by side at x 76 and 164 on y 160; for
				// a campaign they stack at x 120, y 150 and 168.
				posX = isGameRoom ? 76 + i * 88 : 120;
				posY = isGameRoom ? 160 : 150 + i * 18;
				if( select_ == i + 2 ) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( posX - 30 , posY - 3 , 60 , 17 );
				}
				surface.GameView.AddTouch( g , 10 , posX - 30 , posY - 3 , 60 , 17 , 0x00020000 | (i + 2) , TouchOption.Create().Flag(16) );
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( buttons[i] , posX , posY , 2 );
			}
		} else if( type_ == TYPE_MANYAPPEAHUMAN ) {
			// A guest comes to the store: the name shows from MANYHUMAN_ANIME[0], the cursor after
			// the last mark.
			GuestData gd = (GuestData)ary1.ElementAt( 0 );
			apdat_.DrawWindow( g , 210 , 110 , 0 , "新客人" );
			apdat_.DrawBox( g , 26 , 90 , 213 , 148 );
			if( frame_ >= MANYHUMAN_ANIME[0] ) {
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( gd.name_ + "来到了店里!" , 120 , 112 , 2 );
			}
			if( frame_ >= MANYHUMAN_ANIME[MANYHUMAN_ANIME.Length - 1] ) {
				Draw_btmCursor( g , 203 , 138 );
			}
			// The whole window takes one touch of kind 5 with value 65556.
			surface.GameView.AddTouch( 5 , 65556 );
		} else if( type_ == TYPE_GETGUEST_CAP_FINISH || type_ == TYPE_GETGUEST_POPULAR_BUILD ) {
			// The guests gained, one row each, coming in while the animation moves (state 1); the
			// cursor once it has finished.
			apdat_.DrawWindow( g , 210 , 110 + ary1.Size() * 8 , 0 , "新客人" );
			apdat_.DrawBox( g , 26 , 90 - ary1.Size() * 4 , 213 , 148 + ary1.Size() * 4 );
			for( int i = 0 ; i < ary1.Size() ; i++ ) {
				GuestData gd = (GuestData)ary1.ElementAt( i );
				// Rows are 16 apart, starting higher as the list grows: three guests give y 88,
				// 104 and 120.
				posY = 100 - ary1.Size() * 4 + i * 16;
				posX = 120;
				if( animeData_[ANIME_STATE] == 1 ) {
					// While state 1 plays, each name slides from x 240 to 120 over
					// ANIME_ACTLVUP[1] frames.
					posX = GameUtil.RateConvert( animeData_[ANIME_STATECNT] , 0 , ANIME_ACTLVUP[1] , 240 , 120 , true );
				} else if( animeData_[ANIME_STATE] == 0 ) {
					// In state 0 no name is drawn yet.
					continue;
				}
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( gd.name_ , posX , posY , 2 );
			}
			// From ANIMESTATE_FINISH on, the closing line and cursor sit below the list, moved by
			// 4 per guest.
			if( animeData_[ANIME_STATE] >= ANIMESTATE_FINISH ) {
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "成为了常客!" , 120 , 132 + ary1.Size() * 4 , 2 );
				Draw_btmCursor( g , 203 , 138 + ary1.Size() * 4 );
			}
			surface.GameView.AddTouch( 5 , 65556 );
		} else if( type_ == TYPE_GENERATION_BONUSUP) {
			Draw_eventCommon(g,type_);
		} else if( type_ == TYPE_GENERATION_ALLINFO ) {
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , "店铺全体的人气" );
			apdat_.DrawBox( g , 17 , 59 , 219 , 184 );
			udat_.GetStorePopular();

			// The body is drawn with mode 1 and no game data, for the store as a whole.
			Draw_gameDevelInfoInBody(g,type_,1,null);

			posY = 199;
			Draw_btmMsg_touch(g,"明白",120 , posY , 0 );
		} else if( type_ == TYPE_REPORT ) {
			TMData tmd=tmData_;
			// The guest shown is the tournament's first guest, ntmGuestData_[0].
			GuestData gd = apdat_.guestData_[tmd.ntmGuestData_[0]];
			string title = MyFormBase.LT("报告");
			apdat_.DrawWindow( g , 210 , 112 , 0 , title );
			apdat_.DrawBox( g , 19 , 85 , 221 , 171 );

			posX = 28;
			posY = 106;
			Draw_miniRectWindow(g,posX,posY,70,70,0);

			posX = 26;
			posY = 152;
			BaseGameData bgd = BaseGameData.gameData_tmUse;
			int mapchipId = bgd.mapchipDataId_;
			// gameDisplayParam is cleared and then filled with bit 1 of entry 0, display type 2
			// and the character frame, so nothing left from another window reaches Draw_mapchip.
			for( int i = 0; i < gameDisplayParam.Length ; i++ ) {
				gameDisplayParam[i] = 0;
			}
			int dispType = 2;
			// The frame alternates 1 for frames 0 to 5 and 2 for 6 to 11 of every 12.
			int charaIdx = frame_%12/6+1;
			gameDisplayParam[0] = BitUtil.On( gameDisplayParam[0] , 1 );
			gameDisplayParam[1] = dispType;
			gameDisplayParam[2] = charaIdx;
			MapchipData.Draw_mapchip(g,posX,posY,0,apdat_.mapchipData_[mapchipId],1,gameDisplayParam,0);
			int auraFrame = udat_.GetAuraFrame(frame2_);
			int sex = 2;
			int charaType=0;
			int layer=0;
			// The hand pose is 2 for the first 20 of every 70 frames and 3 for the rest, with
			// frame2_ as its counter.
			UserData.dispHuman_.handMotion_ = frame_%70 >= 20 ? 3 : 2;
			UserData.dispHuman_.handMotionCnt_ = frame2_;
			UserData.SetDispPlayerData(sex,gd,charaType,layer,auraFrame);
			UserData.DrawDispPlayer( g , posX+25 , posY+17 , 0 , charaType );

			tmpValX = posX;
			tmpValY = posY-50;
			g.SetColor( SC_WINDOW_BLACK );

			Draw_icon(g,tmpValX+7,tmpValY+23,13,tmd.ntmChara_[0]);
			// The tournament level sets the rank icon (via GetTmCharaRankIndex) and fills the
			// meter, shown with scale 31.
			int tmLv = tmd.GetTMLv(0,true);
			int rareIdx = GuestData.GetTmCharaRankIndex(tmLv);
			Draw_icon(g,tmpValX+29-4,tmpValY+11-2,23,rareIdx);
			Draw_tmParamMeter(g,tmpValX+29+8,tmpValY+11,tmLv,false,31);

			posX = 103;
			posY = 110;
			g.DrawImage( apdat_.resCom_.img[363] , posX , posY );
			g.SetColor( SC_WINDOW_BLUE );
			g.DrawString( "猛练游戏!\0\0" , posX+23+4 , posY+5 );
			for( int i1 = 0 ; i1 < 2 ; i1++ ) {
				tmpValX = posX+58;
				tmpValY = posY+33+16*i1;
				// The first line joins the player's name with a suffix, and the second is a fixed
				// line, both centred on x 161.
				string str = (i1!=0) ? "能力提升!!\0\0\0" : (tmd.ntmPlayerName_[0]+"选手的");
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( str , tmpValX , tmpValY , 2 );
			}
			// The cursor appears from frame 10, with its own count starting there.
			if(frame_ >= 10) {
				Draw_btmCursor(g,209,174,frame_-10);
			}
			surface.GameView.AddTouch(2,TouchOption.Create(2));
		} else if( type_ == TYPE_AS_RANKUP_TOWN || type_ == TYPE_AS_RANKUP_TOWN_AUTO ) {
			// The terms of the rank now, as Init's ChRankUpTerm found them: row 0 asks for the
			// rank-up, rows 1 to 4 (select_ - 1 in the rank's terms_) are the terms with the town's
			// value, the value needed and whether it is met. The automatic window moves no cursor.
			RankUpTerm rankUpTerm = apdat_.rankUpTerm_[udat_.nowRank_];
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , "店铺等级提升条件" );
			apdat_.DrawBox( g , 17 , 56 , 223 , 186 );
			g.SetColor( SC_WINDOW_BLACK );
			apdat_.Draw_star( g , 120 , 62 , udat_.nowRank_ , 5 , Graphics.HCENTER );
			// Five rows 20 apart from y 84; only the manual window highlights select_.
			for( int i = 0 ; i < 5 ; i++ ) {
				posY = 84 + i * 20;
				if( type_ == TYPE_AS_RANKUP_TOWN && select_ == i ) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( 22 , posY - 2 , 196 , 16 );
				}
				g.SetColor( SC_WINDOW_BLACK );
				if( i == 0 ) {
					if( type_ == TYPE_AS_RANKUP_TOWN ) {
						g.DrawString( "申请等级提升" , 120 , posY , Graphics.HCENTER );
					}
					continue;
				}
				int t = i - 1;
				// A rank with fewer than four terms leaves the remaining rows blank.
				if( t >= rankUpTerm.terms_.Length ) {
					continue;
				}
				int kind = rankUpTerm.terms_[t];
				g.DrawString( RankUpTerm.GetTermName( kind ) , 28 , posY );
				// The value now and the value needed read as now/needed, anchored right at x 190.
				g.DrawString( RankUpTerm.GetTermValue( kind ) + "/" + rankUpTerm.values_[t] , 190 , posY , Graphics.RIGHT );
				// rankUpTerm_ch is indexed by the term's place t, not by its kind.
				g.SetColor( RankUpTerm.rankUpTerm_ch[t] ? SC_WINDOW_BLUE : SC_WINDOW_RED );
				g.DrawString( RankUpTerm.rankUpTerm_ch[t] ? "○" : "×" , 208 , posY , Graphics.HCENTER );
			}
			if( type_ == TYPE_AS_RANKUP_TOWN_AUTO ) {
				Draw_btmCursor( g , 209 , 178 , frame_ );
			}
		} else if( type_ == TYPE_AS_RANKUP_TOWN_ANIME ) {
			// The town's picture: the stars of the rank it had on page 0, of the rank it has now
			// from the jingle on page 1, then on page 2 the new rank said and the cursor. The guests
			// Init picked (ary1: x, y, guest id) stand in front; their art is missing, so their
			// names stand there.
			bool risen = page_ == 2 || ( page_ == 1 && frame_ >= TOWNRANKUP_ANIME_ALL[1][0] );
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , "店铺等级提升" );
			apdat_.DrawBox( g , 17 , 56 , 223 , 186 );
			g.SetColor( risen ? SC_WINDOW_RED : SC_WINDOW_BLACK );
			// Before the rise, the stars show nowRank_-1, so nowRank_ already holds the new rank
			// here.
			apdat_.Draw_star( g , 120 , 80 , risen ? udat_.nowRank_ : udat_.nowRank_ - 1 , 5 , Graphics.HCENTER );
			if( page_ == 2 ) {
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "店铺等级变成了" + udat_.nowRank_ + "!" , 120 , 104 , Graphics.HCENTER );
			}
			g.SetColor( SC_WINDOW_BLACK );
			for( int i = 0 ; i < ary1.Size() ; i++ ) {
				int[] point = (int[])ary1.ElementAt( i );
				g.DrawString( apdat_.guestData_[ point[2] ].name_ , point[0] , point[1] - 14 , Graphics.HCENTER );
			}
			// The cursor waits for the last time in TOWNRANKUP_ANIME_ALL[2] and counts its own
			// frames from there.
			if( page_ == 2 && frame_ >= TOWNRANKUP_ANIME_ALL[2][TOWNRANKUP_ANIME_ALL[2].Length - 1] ) {
				Draw_btmCursor( g , 209 , 178 , frame_ - TOWNRANKUP_ANIME_ALL[2][TOWNRANKUP_ANIME_ALL[2].Length - 1] );
			}
		} else if( type_ == TYPE_DEVEL_NV_TOP ) {
			// Page 0: the four choices (game, developer, items, start) with what is chosen; page 1:
			// the game's params now and what the items put in add.
			GameData gameData = udat_.GetGameDevelGameData();
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , "游戏开发 " + (page_ + 1) + "/2" );
			Draw_titleBarArrow( g , 220 , DEF_WSIZE_H1 );
			apdat_.DrawBox( g , 17 , 60 , 219 , 184 );
			if( page_ == 0 ) {
				string[] labels = { "要开发的游戏机" , "选择开发者" , "选择道具" , "开发" };
				// Four rows 29 apart from y 68, each with a 191×27 highlight and touch. The chosen
				// value is drawn 12 below its label.
				for( int i = 0 ; i < labels.Length ; i++ ) {
					posX = 30;
					posY = 68 + i * 29;
					if( i == select_ ) {
						g.SetColor( SC_WINDOW_SELECT );
						g.FillRect( posX - 7 , posY - 3 , 191 , 27 );
					}
					surface.GameView.AddTouch( g , 10 , posX - 7 , posY - 3 , 191 , 27 , 0x00020000 | i , TouchOption.Create().Flag(16) );
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( labels[i] , posX , posY );
					tmpValY = posY + 12;
					if( i == 0 && gameData != null ) {
						Draw_icon( g , 60 , tmpValY - 2 , 6 , gameData.GetBaseGameData().icon_ );
						g.DrawString( gameData.name_ , 78 , tmpValY );
					} else if( i == 1 ) {
						g.DrawString( udat_.GetGameDevelDeveloperData().name_ , 78 , tmpValY );
					} else if( i == 2 && gameData != null ) {
						// Items are shown as the number put in over the game's capacity.
						apdat_.Draw_divValue( g , 210 , tmpValY , gameData.GetDevelItemNum() , gameData.GetDevelCapacity() , 11 , MyFormBase.WINDOW_TOP_RIGHT );
					} else if( i == 3 && gameData != null ) {
						// The items' genre costs against the game's development money; red when short.
						int cost = udat_.GetDevelItemCost();
						int money = gameData.GetBaseGameData().GetDataParam(0);
						g.DrawString( BaseGameData.DATA_NAME[0] , 78 , tmpValY );
						g.SetColor( cost <= money ? SC_WINDOW_BLACK : SC_WINDOW_RED );
						apdat_.Draw_divValue( g , 210 , tmpValY , cost , money , cost <= money ? 11 : 14 , MyFormBase.WINDOW_TOP_RIGHT );
					}
					if( i == select_ ) {
						apdat_.resCom_.seb[21].Draw( g , posX - 9 , posY + 8 , apdat_.resCom_.img , -1 );
					}
				}
			} else if( gameData != null ) {
				g.SetColor( SC_WINDOW_BLACK );
				Draw_icon( g , 30 , 66 , 6 , gameData.GetBaseGameData().icon_ );
				g.DrawString( gameData.name_ , 48 , 68 );
				// Rows of ary_develAdd_ 0-3 are params 3, 0, 1 and 2.
				int[] paramOf = { 3 , 0 , 1 , 2 };
				for( int i = 0 ; i < paramOf.Length ; i++ ) {
					posY = 92 + i * 21;
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( BaseGameData.PARAM_NAME[paramOf[i]] , 30 , posY );
					apdat_.DrawNumImage( g , 11 , gameData.GetParam(paramOf[i]) , 150 , posY , 0 , MyFormBase.WINDOW_TOP_RIGHT );
					// Each row shows the current param and, at x 210, what the chosen items add in
					// ary_develAdd_[i].
					apdat_.Draw_plusValue( g , 210 , posY , udat_.ary_develAdd_[i] , 11 , MyFormBase.WINDOW_TOP_RIGHT );
				}
			}
		} else if( type_ == TYPE_DEVEL_NV_PARAMUP || type_ == TYPE_DEVEL_NV_PARAMUP2 ) {
			// The development result: page 0 the game's params (rows 0-3, params 3, 0, 1, 2) and the
			// developer's skill (row 4), page 1 the generation and gender popularity (rows 5-12).
			// Each row shows its start value until ANIME_DEVEL_RESULT[3], then its goal, with the add.
			GameData gameData = GameData.Get_develGameData();
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , gameData.name_ + " " + (page_ + 1) + "/2" );
			apdat_.DrawBox( g , 17 , 60 , 219 , 184 );
			bool finished = workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] == 1;
			// Page 0 shows rows 0 to 4 and page 1 rows 5 to the end of effValue_, so the
			// popularity rows begin at 5 even though they sit at the top of page 1.
			int sta = page_ == 0 ? 0 : 5;
			int end = page_ == 0 ? 5 : effValue_.Length;
			int[] paramOf = { 3 , 0 , 1 , 2 };
			for( int i = sta ; i < end ; i++ ) {
				string label;
				if( i < 4 ) {
					label = BaseGameData.PARAM_NAME[paramOf[i]];
				} else if( i == 4 ) {
					label = udat_.GetGameDevelDeveloperData().name_ + " " + GuestData.PARAM_NAME[0];
				} else if( i < 11 ) {
					label = apdat_.generationData_[i - 5].name_;
				} else {
					label = GuestData.GENDER_STR2[i - 11];
				}
				// Page 0 rows are 22 apart (y 66, 88, 110, 132, 154), and page 1 rows 14 apart
				// from 66.
				posY = 66 + (i - sta) * (page_ == 0 ? 22 : 14);
				// A finished animation, or frame ANIME_DEVEL_RESULT[3], switches every row from
				// its start value to its goal at once.
				bool reached = finished || frame_ >= ANIME_DEVEL_RESULT[3];
				int value = reached ? effValue_[i][EFFVALUE_VALUE_GOAL] : effValue_[i][EFFVALUE_VALUE_START];
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( label , 30 , posY );
				apdat_.DrawNumImage( g , 11 , value , 160 , posY , 0 , MyFormBase.WINDOW_TOP_RIGHT );
				if( frame_ >= ANIME_DEVEL_RESULT[1] || finished ) {
					apdat_.Draw_plusValue( g , 210 , posY , effValue_[i][EFFVALUE_ADD] , 11 , MyFormBase.WINDOW_TOP_RIGHT );
				}
			}
			if( finished || frame_ >= ANIME_DEVEL_RESULT[ANIME_DEVEL_RESULT.Length - 1] ) {
				Draw_btmCursor( g );
			}
			surface.GameView.AddTouch( 5 , 65556 );
		} else if( type_ == TYPE_DEVEL_NV_NEWGAME ) {
			// The new game after its location test: page 0 its params, page 1 its generation and
			// gender popularity; below, keep it as it is (0) or give it a name (1).
			GameData gameData = gameData_;
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , gameData.name_ + " " + (page_ + 1) + "/2" );
			Draw_titleBarArrow( g , 220 , DEF_WSIZE_H1 );
			apdat_.DrawBox( g , 17 , 60 , 219 , 184 );
			int[] paramOf = { 3 , 0 , 1 , 2 };
			// Page 1 has generationData_.Length+2 rows, the last two being the genders.
			int rows = page_ == 0 ? paramOf.Length : apdat_.generationData_.Length + 2;
			for( int i = 0 ; i < rows ; i++ ) {
				string label;
				int value;
				if( page_ == 0 ) {
					label = BaseGameData.PARAM_NAME[paramOf[i]];
					value = gameData.GetParam( paramOf[i] );
				} else if( i < apdat_.generationData_.Length ) {
					label = apdat_.generationData_[i].name_;
					value = gameData.GetGenerationPopular( i );
				} else {
					label = GuestData.GENDER_STR2[i - apdat_.generationData_.Length];
					value = gameData.GetGenderPopular( i - apdat_.generationData_.Length );
				}
				posY = 66 + i * (page_ == 0 ? 22 : 14);
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( label , 30 , posY );
				apdat_.DrawNumImage( g , 11 , value , 210 , posY , 0 , MyFormBase.WINDOW_TOP_RIGHT );
			}
			for( int i = 0 ; i < 2 ; i++ ) {
				string label = AppData.softLabels_[i == 0 ? 1 : 48];
				// The two buttons sit at x 76 and 164; the one equal to select_ is drawn selected.
				Draw_btmMsg_touch( g , label , 120 - 44 + 88 * i , 188 , i == select_ , i == select_ , i );
			}
		} else if( type_ == TYPE_DEVEL_NV_LOCATIONTEST ) {
			// The guests who tried the game, a row each: name, liking, and once their turn is done
			// the popularity they raised; below, the words of the guest in turn (or of the one the
			// cursor picks when all are done), the first MSG_CNT + 1 of them.
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , "试运营 " + gameData_.name_ );
			apdat_.DrawBox( g , 17 , 60 , 219 , 184 );
			java.util.Vector list = udat_.locationTestParamList_;
			int state = locationTest_[LOCATIONTEST_STATE];
			bool selecting = state == ANIMELOCATIONTEST_STATE06_SELECT;
			// While selecting, the marked row is the cursor; during the animation it is the guest
			// whose message is playing.
			int turn = selecting ? select_ : locationTest_[LOCATIONTEST_MSG_INDEX];
			for( int i = 0 ; i < list.Size() ; i++ ) {
				int[] param = (int[])list.ElementAt(i);
				posY = 66 + i * 16;
				if( i == turn ) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( 23 , posY - 2 , 191 , 16 );
				}
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( apdat_.guestData_[param[UserData.LOCATIONTESTPARAM_ARY_GUESTDATAID]].name_ , 30 , posY );
				apdat_.DrawNumImage( g , 11 , param[UserData.LOCATIONTESTPARAM_ARY_SCORE] , 120 , posY , 0 , MyFormBase.WINDOW_TOP_RIGHT );
				// The raised value shows for every guest once selecting, for guests before the
				// turn, and for the guest in turn from the jump state on.
				if( selecting || i < turn || (i == turn && state >= ANIMELOCATIONTEST_STATE04_EFF_JUMP) ) {
					int oy = 0;
					if( !selecting && i == turn && state == ANIMELOCATIONTEST_STATE04_EFF_JUMP ) {
						// During the jump the row bobs by EVENT_HAPPY_ANIME_OY, indexed by the
						// state counter modulo the table length.
						oy = EVENT_HAPPY_ANIME_OY[locationTest_[LOCATIONTEST_STATECNT] % EVENT_HAPPY_ANIME_OY.Length];
					}
					int type = param[UserData.LOCATIONTESTPARAM_ARY_UPICON_TYPE];
					int index = param[UserData.LOCATIONTESTPARAM_ARY_UPICON_TYPEINDEX];
					// Type 0 names a game param, 1 a generation and other values a gender.
					string label = type == 0 ? BaseGameData.PARAM_NAME[index] : type == 1 ? apdat_.generationData_[index].name_ : GuestData.GENDER_STR2[index];
					// TrimEnd('\0') drops the trailing NUL characters before drawing.
					g.DrawString( label.TrimEnd('\0') , 130 , posY + oy );
					apdat_.Draw_plusValue( g , 210 , posY + oy , param[UserData.LOCATIONTESTPARAM_ARY_UPICON_VALUE] , 11 , MyFormBase.WINDOW_TOP_RIGHT );
				}
			}
			if( turn < list.Size() && (selecting || state >= ANIMELOCATIONTEST_STATE01_MSG) ) {
				int[] param = (int[])list.ElementAt(turn);
				// All three words show while selecting or past the message state; during it, words
				// appear one by one up to MSG_CNT+1.
				int words = selecting || state > ANIMELOCATIONTEST_STATE01_MSG ? 3 : locationTest_[LOCATIONTEST_MSG_CNT] + 1;
				string str = "";
				for( int j = 0 ; j < words ; j++ ) {
					str += (j > 0 ? " " : "") + BaseGameData.PARAM_NAME[j].TrimEnd('\0')
						+ (param[UserData.LOCATIONTESTPARAM_ARY_MSG_INDEX0 + j] == 0 ? "提高了!" : "普通");
				}
				apdat_.Draw_fukidashi( g , str , 120 , 162 );
			}
			if( selecting ) {
				Draw_btmCursor( g );
			}
			surface.GameView.AddTouch( 5 , 65556 );
		} else if( type_ == TYPE_APLAN_TOP_NEWVER || type_ == TYPE_VACATION_TOP ) {
			// The activity plans (or the campaigns) on offer, five rows at a time: name and cost, the
			// chosen one's explanation below the list.
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , type_ == TYPE_VACATION_TOP ? "举办活动" : "活动计划" );
			apdat_.DrawBox( g , 17 , 60 , 219 , 184 );
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString( "名称" , 30 , 64 );
			g.DrawString( "费用" , 210 , 64 , MyFormBase.WINDOW_TOP_RIGHT );
			// Up to five plans from scrollValue_, 19 apart from y 84; the touch value carries the
			// list index j.
			for( int j = scrollValue_ ; j < ary1.Size() && j - scrollValue_ < 5 ; j++ ) {
				ActivityData actData = (ActivityData)ary1.ElementAt( j );
				posX = 30;
				posY = 84 + (j - scrollValue_) * 19;
				if( j == select_ ) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( posX - 7 , posY - 3 , 191 , 18 );
				}
				surface.GameView.AddTouch( g , 10 , posX - 7 , posY - 3 , 191 , 18 , 0x00020000 | j , TouchOption.Create().Flag(16) );
				actData.Draw_icon( g , posX , posY - 2 );
				// A plan the player cannot pay for has its name greyed out, but its cost is still
				// drawn in colour 11.
				g.SetColor( apdat_.ChPayMoney( actData.GetCost() ) ? SC_WINDOW_BLACK : SC_WINDOW_GRAY );
				g.DrawString( actData.name_ , posX + 20 , posY );
				apdat_.Draw_money( g , 210 , posY , actData.GetCost() , 11 , MyFormBase.WINDOW_TOP_RIGHT );
				if( j == select_ ) {
					apdat_.resCom_.seb[21].Draw( g , posX - 9 , posY + 8 , apdat_.resCom_.img , -1 );
				}
			}
			apdat_.DrawVerticalScroll2( g , 221 , 80 , 4 , 100 , scrollValue_ , ary1.Size() - 1 , 5 );
			// The explanation is drawn only while select_ is a valid index, so an empty list shows
			// none.
			if( select_ < ary1.Size() ) {
				ActivityData actData = (ActivityData)ary1.ElementAt( select_ );
				TextLayout.Draw( g , actData.explain_ , 20 , 188 , 200 , -1 , SC_WINDOW_BLACK , 6 , 2 );
			}
		} else if( type_ == TYPE_APLAN_TOP_FINISH ) {
			// The plan is over: what it brought (the kind of effect_[0] and its amount) shows from
			// frame 5 to 40, then the cursor.
			ActivityData actData = activityData_;
			apdat_.DrawWindow( g , 222 , 170 , 0 , actData.name_ );
			apdat_.DrawBox( g , 15 , 139 , 224 , 202 );
			g.DrawImage( apdat_.resEvent_.img[17] , 30 , 66 );
			string effName = string.Empty;
			// Effect kinds 1, 2 and 9 have names; another kind shows only the amount.
			if( actData.effect_[0] == 1 ) {
				effName = "店铺的人气";
			} else if( actData.effect_[0] == 2 ) {
				effName = "满足点数";
			} else if( actData.effect_[0] == 9 ) {
				effName = "活动点数";
			}
			int clipH = GameUtil.RateConvert( frame_ , 5 , 40 , 0 , 58 , true );
			g.ClipRect( 0 , 154 , 240 , clipH , true );
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString( actData.name_ , 120 , 158 , 2 );
			g.DrawString2( effName + " <co=0064FF>+" + actData.effect_[1] + "</co>" , 120 , 176 , 2 );
			g.PopClip();
			if( frame_ >= 40 ) {
				Draw_btmCursor( g );
			}
			surface.GameView.AddTouch( 5 , 65556 );
		} else if( type_ == TYPE_TM_TOP ) {
			// The tournaments open to entry: name, month and entry fee, five rows from the scroll.
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , MENU_NAME[MENU_TOURNAMENT] );
			apdat_.DrawBox( g , 17 , 74 , 219 , 184 );
			posY = 70;
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString( "名称" , 30 , posY );
			g.DrawString( "月" , 140 , posY );
			g.DrawString( "费用" , 184 , posY );
			// Five rows from scrollValue_, 19 apart from y 89; the touch value holds the list
			// index, scrollValue_+i.
			for( int i = 0 ; i < 5 && scrollValue_+i < ary1.Size() ; i++ ) {
				TMData tmd = (TMData)ary1.ElementAt(scrollValue_+i);
				tmpValY = posY + 19 + 19*i;
				if( scrollValue_+i == select_ ) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( 21 , tmpValY-3 , 194 , 17 );
				}
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( tmd.name_ , 30 , tmpValY );
				apdat_.DrawNumImage( g , 11 , tmd.GetTmMonth() , 150 , tmpValY , 0 , 4 );
				apdat_.Draw_money( g , 210 , tmpValY , tmd.joinCost_ , 11 );
				surface.GameView.AddTouch( g , 3 , 21 , tmpValY-3 , 194 , 17 , 131072 | (scrollValue_+i) );
			}
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString( ((TMData)ary1.ElementAt(select_)).explain_ , 120 , 190 , 2 );
		} else if( type_ == TYPE_TM ) {
			// The tournament under way is drawn as the backdrop; this window names the match and
			// tells its outcome once it is decided.
			int state = udat_.tm_[UserData.TM_STATE];
			TMData tmd = apdat_.tmData_[udat_.tm_[UserData.TM_MAKER]];
			apdat_.DrawBox( g , 10 , 196 , 230 , 236 , 1 );
			g.SetColor( SC_WINDOW_BLACK );
			string str = tmd.name_;
			// The round label replaces the name during the first-round states and the final
			// states; other states show the tournament name.
			if( state >= UserData.TMSTATE_GAME_START_PRIPARE && state <= UserData.TMSTATE_GAME_MAIN_RESULT ) {
				str = tmd.IsOneMatch() ? "第1轮赛" : "第一轮";
			} else if( state >= UserData.TMSTATE_GAME_START_PRIPARE2 && state <= UserData.TMSTATE_GAME_MAIN_RESULT2 ) {
				str = "总决赛";
			}
			g.DrawString( str , 120 , 200 , 2 );
			TournamentManager mngr = TournamentManager.GetInstance();
			// Win or loss is shown only once the manager has ended with a battle record (bp_ set);
			// during battle the live 1P score shows instead.
			if( mngr.state_ == TournamentManager.STATE_END && mngr.bp_ != null ) {
				g.DrawString( MENU_NAME[mngr.IsWin1P() ? MENU_DEBUG_MATCH_WIN : MENU_DEBUG_MATCH_LOSE] , 120 , 218 , 2 );
			} else if( mngr.state_ == TournamentManager.STATE_BATTLE ) {
				apdat_.Draw_scoreValue( g , 120 , 218 , udat_.tm_[UserData.TM_GAMEPLAY_SCORE_1P] , 11 , 2 );
			}
		} else if( type_ == TYPE_TM_BATTLESCORE ) {
			// The battle score: power, hits and combo flow into the total page by page
			// (ANIME_TM_BATTLE_RESULT_DATA), then the strength gained and the prize.
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , "对战成绩" );
			apdat_.DrawBox( g , 17 , 74 , 219 , 184 );
			// workI_ 0 to 2 are the three scores, 6 the combo count in the label, 7 the total, 10
			// the strength and 9 the points.
			string[] label = { "体力" , "命中" , "连击 " + workI_[6] };
			for( int i = 0 ; i < 3 ; i++ ) {
				tmpValY = 80 + 18*i;
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( label[i] , 30 , tmpValY );
				apdat_.Draw_scoreValue( g , 210 , tmpValY , workI_[i] , 11 , 4 );
			}
			g.DrawString( "得分" , 30 , 134 );
			apdat_.Draw_scoreValue( g , 210 , 134 , workI_[7] , 11 , 4 );
			// Strength appears from page 6 and the prize from page 8; the cursor only on the last
			// page of ANIME_TM_BATTLE_RESULT_DATA.
			if( page_ >= 6 ) {
				g.DrawString( "实力" , 30 , 152 );
				Draw_tmParamMeter( g , 110 , 152 , workI_[10] , true , 100 );
			}
			if( page_ >= 8 ) {
				if( itemData_ != null ) {
					g.DrawString2( "「<co=0065FF>"+itemData_.name_+"</co>」入手了!!" , 120 , 168 , 2 );
				} else {
					g.DrawString( "满足点数" , 30 , 168 );
					apdat_.Draw_plusValue( g , 210 , 168 , workI_[9] , 9 , 4 );
				}
			}
			if( page_ == ANIME_TM_BATTLE_RESULT_DATA.Length-1 ) {
				Draw_btmCursor( g , 209 , 174 , frame_ );
			}
			surface.GameView.AddTouch(2,TouchOption.Create(2));
		} else if( type_ == TYPE_TM_RESULT ) {
			// The prizes of the tournament: popularity, activity and the item.
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , "大赛结果" );
			apdat_.DrawBox( g , 17 , 74 , 219 , 184 );
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString( "人气" , 30 , 90 );
			// value2_ is the popularity gained and value3_ the activity gained.
			apdat_.Draw_plusValue( g , 210 , 90 , value2_ , 9 , 4 );
			g.DrawString( "活动" , 30 , 110 );
			apdat_.Draw_plusValue( g , 210 , 110 , value3_ , 9 , 4 );
			if( itemData_ != null ) {
				g.DrawString2( "「<co=0065FF>"+itemData_.name_+"</co>」入手了!!" , 120 , 140 , 2 );
			}
			Draw_btmMsg_touch( g , "确认" , 120 , 199 , 0 );
		} else if( type_ == TYPE_TM_BONUS_LIST || type_ == TYPE_TM_BONUS_ACHIVE ) {
			// The bonuses earned: name and prize, five rows from the scroll; the one just earned
			// (42) is marked, and its prize shows once its animation has played.
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , type_ == TYPE_TM_BONUS_LIST ? "大赛奖励" : "达成奖励" );
			apdat_.DrawBox( g , 17 , 74 , 219 , 184 );
			for( int i = 0 ; i < 5 && scrollValue_+i < ary1.Size() ; i++ ) {
				TMBonusData bd = (TMBonusData)ary1.ElementAt(scrollValue_+i);
				tmpValY = 80 + 19*i;
				if( type_ == TYPE_TM_BONUS_ACHIVE && scrollValue_+i == select_ ) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( 21 , tmpValY-3 , 194 , 17 );
				}
				// A bonus whose state_ is 2 is drawn grey.
				g.SetColor( bd.state_ == 2 ? SC_WINDOW_GRAY : SC_WINDOW_BLACK );
				g.DrawString( bd.name_ , 30 , tmpValY );
				string prize = bd.prize_type_ == 0 ? "满足点数" : apdat_.itemData_[bd.prize_dataId_].name_;
				g.DrawString( prize + " ×" + bd.prize_num_ , 210 , tmpValY , 4 );
			}
			// The gained line appears once frame_ reaches ANIME_TMBONUS[0].
			if( type_ == TYPE_TM_BONUS_ACHIVE && frame_ >= ANIME_TMBONUS[0] ) {
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "入手了!!" , 120 , 182 , 2 );
			}
			if( type_ == TYPE_TM_BONUS_LIST ) {
				apdat_.DrawVerticalScroll2( g , 221 , 74 , 4 , 110 , scrollValue_ , ary1.Size()-5 , 5 );
			}
			surface.GameView.AddTouch(2,TouchOption.Create(2));
		} else if( type_ == TYPE_INFO_GAMELIST ) {
			// The guests of the town, with how much each likes the game of the page (ary2).
			// A game not yet open shows no name.
			BaseGameData bgd = (BaseGameData)ary2.ElementAt( page_ );
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , "游戏列表 "+(page_+1)+"/"+ary2.Size() );
			apdat_.DrawBox( g , 17 , 74 , 219 , 184 );
			Draw_titleBarArrow( g , 220 , DEF_WSIZE_H1 );
			posY = 78;
			g.SetColor( SC_WINDOW_BLUE );
			// A game whose state_ is not 1 has its name hidden and its favor column shown as a
			// dash.
			g.DrawString( bgd.state_ == 1 ? bgd.name_ : "？？？" , 30 , posY );
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString( "喜好" , 210 , posY , 4 );
			posY = 97;
			for( int i = scrollValue_ ; i < ary1.Size() && i-scrollValue_ < 5 ; i++ ) {
				GuestData gd = (GuestData)ary1.ElementAt(i);
				tmpValY = posY + (i-scrollValue_)*17;
				if( i == select_ ) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( 23 , tmpValY-2 , 191 , 16 );
				}
				surface.GameView.AddTouch( g , ary1.Size() <= 5 ? 10 : 11 , 23 , tmpValY-2 , 191 , 16 , 131072|i );
				if( gd.new_ ) {
					g.DrawImage( apdat_.resCom_.img[147] , 10 , tmpValY+2 );
				}
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( gd.name_ , 30 , tmpValY );
				if( bgd.state_ == 1 ) {
					// The favor is read from each guest's gameFavor_ at the page game's id_.
					apdat_.DrawNumImage( g , 11 , gd.gameFavor_[bgd.id_] , 210 , tmpValY+1 , 0 , 4 );
				} else {
					g.DrawString( "-" , 210 , tmpValY , 4 );
				}
			}
		} else if( type_ == TYPE_INFO_INCOME ) {
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , "收入 "+(page_+1)+"/2" );
			apdat_.DrawBox( g , 17 , 74 , 219 , 190 );
			Draw_titleBarArrow( g , 220 , DEF_WSIZE_H1 );
			// The income body is drawn by Draw_incomeWindow for page_.
			Draw_incomeWindow( g , page_ , 4 );
		} else if( type_ == TYPE_INFO_ITEM ) {
			// The items held, five rows from scrollValue_: name, number held and whether the
			// shop restocks it by itself.
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , "道具列表" );
			apdat_.DrawBox( g , 17 , 74 , 219 , 184 );
			posY = 78;
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString( "名称" , 30 , posY );
			g.DrawString( "所持" , 210 , posY , 4 );
			posY = 97;
			for( int i = scrollValue_ ; i < ary1.Size() && i-scrollValue_ < 5 ; i++ ) {
				ItemData itemData = (ItemData)ary1.ElementAt(i);
				tmpValY = posY + (i-scrollValue_)*17;
				if( i == select_ ) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( 23 , tmpValY-2 , 191 , 16 );
				}
				// The touch kind is 10 when all items fit in five rows and 11 when the list
				// scrolls, as in the other lists.
				surface.GameView.AddTouch( g , ary1.Size() <= 5 ? 10 : 11 , 23 , tmpValY-2 , 191 , 16 , 131072|i );
				if( itemData.new_ ) {
					g.DrawImage( apdat_.resCom_.img[147] , 10 , tmpValY+2 );
				}
				itemData.Draw_icon( g , 30 , tmpValY-2 , 0 );
				if( itemData.IsAutoStockChangeAble() ) {
					apdat_.DrawSeb( g , 29 , tmpValY-6 , apdat_.resCom_.seb[97] , apdat_.resCom_.img[381] , itemData.isAutoStock_ ? 0 : 1 );
				}
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( itemData.name_ , 50 , tmpValY );
				apdat_.DrawNumImage( g , 11 , itemData.haveNum_ , 210 , tmpValY+1 , 0 , 4 );
			}
		} else if( type_ == TYPE_INFO_GAMEMACHINE_NEW ) {
			// The machines of the store, one tab a kind (arys[page_]), with their difficulty and
			// popularity.
			java.util.Vector list = arys[page_];
			// Each tab page_ is its own list, arys[page_], and the title counts the tabs with
			// arys.Length.
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , "游戏机 "+(page_+1)+"/"+arys.Length );
			apdat_.DrawBox( g , 17 , 74 , 219 , 184 );
			Draw_titleBarArrow( g , 220 , DEF_WSIZE_H1 );
			posY = 78;
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString( "名称" , 30 , posY );
			g.DrawString( BaseGameData.INFO_DIFFICULTSTR4[0] , 150 , posY , 4 );
			g.DrawString( BaseGameData.PARAM_NAME[0] , 210 , posY , 4 );
			// An empty tab shows one centred message and no rows.
			if( list.Size() == 0 ) {
				g.DrawString( "没有游戏机\0\0\0\0\0\0" , 120 , 110 , 2 );
			}
			posY = 97;
			for( int i = scrollValue_ ; i < list.Size() && i-scrollValue_ < 5 ; i++ ) {
				GameMachine gm = (GameMachine)list.ElementAt(i);
				tmpValY = posY + (i-scrollValue_)*17;
				if( i == select_ ) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( 23 , tmpValY-2 , 191 , 16 );
				}
				surface.GameView.AddTouch( g , list.Size() <= 5 ? 10 : 11 , 23 , tmpValY-2 , 191 , 16 , 131072|i );
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( gm.GetGameData().name_ , 30 , tmpValY );
				g.DrawString( BaseGameData.INFO_DIFFICULTSTR3[gm.GetBaseGameData().GetInfoTypeIndex()][gm.gameDifficult_] , 150 , tmpValY , 4 );
				apdat_.DrawNumImage( g , 11 , gm.GetPopular() , 210 , tmpValY+1 , 0 , 4 );
			}
		} else if( type_ == TYPE_INFO_GAMEMACHINE_SETUP ) {
			// The machines whose difficulty can be set; left and right change the one under the
			// cursor (value1_).
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , "游戏机设置" );
			apdat_.DrawBox( g , 17 , 74 , 219 , 184 );
			posY = 78;
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString( "名称" , 30 , posY );
			g.DrawString( BaseGameData.INFO_DIFFICULTSTR4[0] , 190 , posY , 2 );
			posY = 97;
			for( int i = scrollValue_ ; i < ary1.Size() && i-scrollValue_ < 5 ; i++ ) {
				GameMachine gm = (GameMachine)ary1.ElementAt(i);
				tmpValY = posY + (i-scrollValue_)*17;
				if( i == select_ ) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( 23 , tmpValY-2 , 191 , 16 );
				}
				surface.GameView.AddTouch( g , ary1.Size() <= 5 ? 10 : 11 , 23 , tmpValY-2 , 191 , 16 , 131072|i );
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( gm.GetGameData().name_ , 30 , tmpValY );
				// The row under the cursor shows the pending value1_ in arrows; the others show
				// their machine's gameDifficult_.
				string str = BaseGameData.INFO_DIFFICULTSTR3[gm.GetBaseGameData().GetInfoTypeIndex()][ i == select_ ? value1_ : gm.gameDifficult_ ];
				g.DrawString( i == select_ ? "< "+str+" >" : str , 190 , tmpValY , 2 );
			}
		} else if( type_ == TYPE_INFO_GAMEMACHINE_SETUP_BUNCH ) {
			// One difficulty for every machine: row 0 the setting with its arrows (their places
			// go to workI_ for the arrow effect), row 1 the request.
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H2+40 , 0 , "全部设置" );
			posY = 92;
			if( select_ == 0 ) {
				g.SetColor( SC_WINDOW_SELECT );
				g.FillRect( 23 , posY-2 , 191 , 16 );
			}
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString( BaseGameData.INFO_DIFFICULTSTR4[0] , 30 , posY );
			g.DrawString( BaseGameData.INFO_DIFFICULTSTR3[0][workI_[WORKI_SETTING_VALUE]] , 160 , posY , 2 );
			// The arrows go at x 110 and 210 and y 98, and the same points are saved in workI_.
			workI_[WORKI_SETTING_ARROW1_X] = 110;
			workI_[WORKI_SETTING_ARROW1_Y] = posY+6;
			workI_[WORKI_SETTING_ARROW2_X] = 210;
			workI_[WORKI_SETTING_ARROW2_Y] = posY+6;
			g.DrawString( "<" , workI_[WORKI_SETTING_ARROW1_X] , posY , 2 );
			g.DrawString( ">" , workI_[WORKI_SETTING_ARROW2_X] , posY , 2 );
			surface.GameView.AddTouch( g , 3 , 23 , posY-2 , 191 , 16 , 131072|0 );
			Draw_btmMsg_touch( g , "拜托了" , 120 , 130 , select_ == 1 , true , 1 );
		} else if( type_ == TYPE_INFO_SPCORNER_TOP ) {
			// The special corners the store has, with what each adds to popularity and money.
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , "专门区 "+SpCornerData.spFloorNum_ );
			apdat_.DrawBox( g , 17 , 74 , 219 , 184 );
			posY = 97;
			for( int i = scrollValue_ ; i < ary1.Size() && i-scrollValue_ < 5 ; i++ ) {
				SpCornerData d = (SpCornerData)ary1.ElementAt(i);
				tmpValY = posY + (i-scrollValue_)*17;
				if( i == select_ ) {
					g.SetColor( SC_WINDOW_SELECT );
					g.FillRect( 23 , tmpValY-2 , 191 , 16 );
				}
				surface.GameView.AddTouch( g , ary1.Size() <= 5 ? 10 : 11 , 23 , tmpValY-2 , 191 , 16 , 131072|i );
				if( d.new_ ) {
					g.DrawImage( apdat_.resCom_.img[147] , 10 , tmpValY+2 );
				}
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( d.name_ , 30 , tmpValY );
				apdat_.Draw_plusValue( g , 155 , tmpValY+1 , d.efValue1_ , 11 , 4 );
				apdat_.Draw_plusMoney( g , 210 , tmpValY+1 , d.efValue2_ , 11 , 4 );
			}
		} else if( type_ == TYPE_INFO_SPCORNER_DICTIONARY || type_ == TYPE_INFO_SPCORNER_CONFIRM || type_ == TYPE_INFO_SPCORNER_DISCOVER ) {
			// One corner a page: the dictionary (31) pages through the open corners, the confirm
			// (32) and the discovery (33) show one.
			SpCornerData d = (SpCornerData)ary1.ElementAt( page_ < 0 ? 0 : page_ );
			// The title depends on type_, and only the dictionary adds the page count.
			string title = type_ == TYPE_INFO_SPCORNER_DICTIONARY ? "专门区图鉴 "+(page_+1)+"/"+ary1.Size() : type_ == TYPE_INFO_SPCORNER_DISCOVER ? "发现专门区!" : "专门区";
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , title );
			apdat_.DrawBox( g , 17 , 74 , 219 , 184 );
			// Page arrows appear only when there is more than one corner.
			if( ary1.Size() > 1 ) {
				Draw_titleBarArrow( g , 220 , DEF_WSIZE_H1 );
			}
			posY = 84;
			g.SetColor( SC_WINDOW_BLUE );
			g.DrawString( d.name_ , 120 , posY , 2 );
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString( BaseGameData.PARAM_NAME[0] , 30 , posY+24 );
			apdat_.Draw_plusValue( g , 210 , posY+25 , d.efValue1_ , 11 , 4 );
			g.DrawString( "收入" , 30 , posY+44 );
			apdat_.Draw_plusMoney( g , 210 , posY+45 , d.efValue2_ , 11 , 4 );
			g.DrawString( d.buildable_ ? "可以设置" : "没有空位" , 120 , posY+70 , 2 );
			Draw_btmMsg_touch( g , "明白" , 120 , 188 , 0 );
		} else if( type_ == TYPE_CHARA_INFO ) {
			// Four pages, turned with up and down: the character, its UFO prizes, its favourite
			// games (ary1, {game index, favor}) and its good friends (ary3). Confirm acts on the
			// page: follows the character, or opens the page's full list.
			GuestData gd = guestData_;
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , "人物情报 "+(page_+1)+"/4" );
			apdat_.DrawBox( g , 17 , 74 , 219 , 184 );
			posX = 27;
			posY = 70;
			Draw_icon( g , posX , posY-2 , 24 , gd.id_ );
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString( gd.name_ , posX+18 , posY );
			// The header names the guest's generation and gender, anchored right at x 210.
			g.DrawString( apdat_.generationData_[gd.generation_].name_+" "+GuestData.GENDER_STR2[gd.gender_] , 210 , posY , 4 );
			posY = 92;
			string msg = string.Empty;
			if( page_ == 0 ) {
				for( int i = 0 ; i < 4 ; i++ ) {
					tmpValX = posX;
					tmpValY = posY + 20*i;
					Draw_icon( g , tmpValX , tmpValY-2 , 19 , i );
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( GuestData.PARAM_NAME[i] , tmpValX+18 , tmpValY );
					apdat_.DrawNumImage( g , 11 , gd.GetParam(i) , 130 , tmpValY+1 , 0 , 4 );
				}
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "游戏等级" , 140 , posY );
				apdat_.DrawNumImage( g , 17 , gd.gameLv_ , 210 , posY+21 , 0 , 4 );
				// On page 0 the bottom button acknowledges in a confirm window and otherwise
				// follows the character.
				msg = isConfirm_ ? "明白" : "跟随";
			} else if( page_ == 1 ) {
				// The UFO data gives the kinds obtained in ufo[0] and the fee bonus in ufo[1].
				int[] ufo = gd.GetUfoGetParam();
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "抓取游戏奖品" , 120 , posY , 2 );
				g.DrawString( "获得" , posX , posY+30 );
				g.DrawString2( "<co=0065FF>"+ufo[0]+"</co>种" , posX+30 , posY+30 );
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "1次游戏费用" , posX , posY+55 );
				apdat_.Draw_plusMoney( g , 210 , posY+56 , ufo[1] , 9 , 4 );
				msg = "奖品列表";
			} else if( page_ == 2 ) {
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "喜好的游戏" , 120 , posY , 2 );
				// At most four favourite games are listed, in ary1's order; each entry is {base
				// game index, favor}.
				for( int i = 0 ; i < ary1.Size() && i < 4 ; i++ ) {
					int[] favor = (int[])ary1.ElementAt(i);
					BaseGameData bgd = apdat_.baseGameData_[favor[0]];
					tmpValY = posY + 20 + 19*i;
					Draw_icon( g , posX , tmpValY-2 , 6 , bgd.icon_ );
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( bgd.name_ , posX+18 , tmpValY );
					apdat_.DrawNumImage( g , 11 , favor[1] , 210 , tmpValY+1 , 0 , 4 );
				}
				msg = "喜好列表";
			} else if( page_ == 3 ) {
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( "好友" , 120 , posY , 2 );
				if( ary3.Size() == 0 ) {
					g.SetColor( SC_WINDOW_GRAY );
					g.DrawString( "还没有好友" , 120 , posY+30 , 2 );
				}
				for( int i = 0 ; i < ary3.Size() && i < 4 ; i++ ) {
					GuestData friend = (GuestData)ary3.ElementAt(i);
					tmpValY = posY + 20 + 19*i;
					Draw_icon( g , posX , tmpValY-2 , 24 , friend.id_ );
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( friend.name_ , posX+18 , tmpValY );
					// The friendship value is read from this guest's goodFriend_ at the friend's
					// id_.
					apdat_.DrawNumImage( g , 11 , gd.goodFriend_[friend.id_] , 210 , tmpValY+1 , 0 , 4 );
				}
				msg = "好友列表";
			}
			Draw_btmMsg_touch( g , msg , 120 , 199 , 0 );
		} else if( type_ == TYPE_CLERK_INFO || type_ == TYPE_CLERK_INFO_RECRUIT || type_ == TYPE_CLERK_INFO2 ) {
			// The clerk's data: the one shown (guestData_), or on the recruit page the candidate
			// page_ of ary1, turned with left and right.
			GuestData gd = guestData_;
			string title = "店员情报";
			if( type_ == TYPE_CLERK_INFO_RECRUIT ) {
				// On the recruit page the candidate is ary1[page_], and the title counts
				// candidates.
				gd = (GuestData)ary1.ElementAt( page_ );
				title = "雇佣店员 "+(page_+1)+"/"+ary1.Size();
			}
			apdat_.DrawWindow( g , 220 , DEF_WSIZE_H1 , 0 , title );
			apdat_.DrawBox( g , 17 , 74 , 219 , 184 );
			if( type_ == TYPE_CLERK_INFO_RECRUIT ) {
				Draw_titleBarArrow( g , 220 , DEF_WSIZE_H1 );
			}
			posX = 27;
			posY = 70;
			Draw_icon( g , posX , posY-2 , 24 , gd.id_ );
			g.SetColor( SC_WINDOW_BLACK );
			g.DrawString( gd.name_ , posX+18 , posY );
			g.DrawString( "人气" , 150 , posY );
			apdat_.DrawNumImage( g , 11 , gd.GetClerkPopular() , 210 , posY+1 , 0 , 4 );
			string[] clerkName = { "工资" , "接客" , "清扫" };
			for( int i = 0 ; i < 3 ; i++ ) {
				tmpValX = posX + 64*i;
				tmpValY = posY + 20;
				g.SetColor( SC_WINDOW_BLACK );
				g.DrawString( clerkName[i] , tmpValX , tmpValY );
				if( i == 0 ) {
					// Column 0 (wages) is drawn as money; columns 1 and 2 are plain numbers from
					// GetClerkData.
					apdat_.Draw_money( g , tmpValX+60 , tmpValY+15 , gd.GetClerkData(0) , 11 , 4 );
				} else {
					apdat_.DrawNumImage( g , 11 , gd.GetClerkData(i) , tmpValX+60 , tmpValY+16 , 0 , 4 );
				}
			}
			posY = 124;
			string msg = string.Empty;
			if( type_ == TYPE_CLERK_INFO_RECRUIT ) {
				// Candidates also show the four guest params, 48 apart, with the values 20 pixels
				// lower.
				for( int i = 0 ; i < 4 ; i++ ) {
					tmpValX = posX + 48*i;
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( GuestData.PARAM_NAME[i] , tmpValX , posY );
					apdat_.DrawNumImage( g , 11 , gd.GetParam(i) , tmpValX+40 , posY+20 , 0 , 4 );
				}
				msg = "雇佣";
			} else {
				// Two rows: TYPE_CLERK_INFO has fire (select_ 0) and the clerk's uniform (ary2),
				// TYPE_CLERK_INFO2 the uniform of all clerks (ary1) and the good friends (ary3);
				// the row is select_ or scrollValue_.
				int row = type_ == TYPE_CLERK_INFO ? select_ : scrollValue_;
				for( int i = 0 ; i < 2 ; i++ ) {
					tmpValY = posY + 24*i;
					if( i == row ) {
						g.SetColor( SC_WINDOW_SELECT );
						g.FillRect( posX-7 , tmpValY-3 , 191 , 18 );
					}
					string str = string.Empty;
					int uniform = -1;
					if( type_ == TYPE_CLERK_INFO ) {
						if( i == 0 ) {
							str = "解雇";
						} else {
							str = "制服";
							if( ary2.Size() > 0 ) {
								// The uniform is ary2's entry at value1_, so value1_ is the
								// uniform choice on that row.
								uniform = ((java.lang.JInteger)ary2.ElementAt( value1_ )).IntValue();
							}
						}
					} else {
						if( i == 0 ) {
							str = "全员制服";
							// No uniform is listed until one is unlocked (uniformFlag_).
							if( ary1.Size() > 0 ) {
								uniform = (int)ary1.ElementAt( value1_ );
							}
						} else {
							str = "好友 "+ary3.Size()+"人";
						}
					}
					g.SetColor( SC_WINDOW_BLACK );
					g.DrawString( str , posX , tmpValY );
					// A uniform name appears only when one was read; -1 leaves the row as plain
					// text.
					if( uniform >= 0 ) {
						g.DrawString( "< "+game.UserData.UNIFORM_NAME[uniform]+" >" , 150 , tmpValY , 2 );
					}
					if( i == row ) {
						apdat_.resCom_.seb[21].Draw( g , posX-9 , tmpValY+8 , apdat_.resCom_.img , -1 );
					}
				}
				// The button names what confirm does on the row; a row where it does nothing has none.
				if( isConfirm_ && (type_ == TYPE_CLERK_INFO || scrollValue_ == 0) ) {
					msg = "明白";
				} else if( type_ == TYPE_CLERK_INFO ) {
					msg = select_ == 0 ? "解雇" : string.Empty;
				} else {
					msg = scrollValue_ == 1 ? "好友列表" : (charaInfoChase_ == 1 ? "跟随" : string.Empty);
				}
			}
			// A row where confirm does nothing leaves msg empty, and then no button is drawn.
			if( msg.Length > 0 ) {
				Draw_btmMsg_touch( g , msg , 120 , 199 , 0 );
			}
		}
	}
}
}
