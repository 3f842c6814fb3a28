/*
 * Draws the debug screen each frame: it clears a 240 by 240 gray area, draws the page chosen by
 * mode, and then lays out the shared bottom controls and the page number. Modes 0 to 2 hand
 * drawing to their own page methods. Mode 3 draws one of two sub-pages picked by state_. Then
 * back, cursor up, cursor down and forward touch areas are registered, along with a decide button
 * in the bottom-right corner.
 */
using game;
using kairo;
using main;

/// <summary>デバック用画面</summary>
namespace form{
public partial class DebugForm : MyFormBase{
	public override void Draw(kairo.unity.ui.Graphics g){
		g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(0x64, 0x64, 0x64));
		g.FillRect(0, 0, 240, 240);
		if ( mode == 0 ) {
			Draw_param(g);
		}else if ( mode == 1 ) {
			Draw_gameParam(g);
		}else if ( mode == 2 ) {
			Draw_window(g);
		}else if ( mode == 3 ) {
			// ct++ numbers the sub-pages in order, so the first branch matches state_ 0 and the
			// second matches state_ 1.
			int ct = 0;
			if( state_ == ct++ ) {
				if( TEXT_P0 != null ){
					g.SetColor( kairo.unity.ui.Graphics.GetColorOfRGB(255, 255, 255) );
					// Rows start at scrollValue_ and at most 16 fit: with scrollValue_ 3, row 3
					// lands at y 10, row 18 at y 220, and row 19 breaks out.
					for(int i=scrollValue_; i < TEXT_P0.Length; i++){
						int n = i - scrollValue_;
						if( n >= 16 ) break;
						int py = 10 + n * 14;
						g.DrawString( TEXT_P0[i][0], 20, py );
						g.DrawString( TEXT_P0[i][1], 120, py );
						// select_ is an absolute row index, so the marker disappears once the
						// selected row scrolls out of view.
						if ( select_ == i ) {
							g.DrawString("○", 5, py );
						}
					}
				} else {
					g.SetColor( kairo.unity.ui.Graphics.GetColorOfRGB(255, 255, 255) );
					g.DrawString( "ERROR_TEXT_P0が生成されていません", 20, 10 );
				}
			}else if( state_ == ct++ ) {
				// The table is rebuilt on every draw, so each value column shows the current
				// setting, looked up by index in a name array.
				string[][] txt = {
					new string[] {"<< 下一页\0\0\0" + state_ + " >> ", "   " },
					new string[] {"大赛模式start(决定)\0", "　　　　" + TMMODE_STR[ch_tmMode]},
					new string[] {"人物1P\0", "　　　　" + apdat_.actChara_[TournamentManager.DEBUG_CHARACHANGE_DATA[0]].name_ },
					new string[] {"人物2P\0", "　　　　" + apdat_.actChara_[TournamentManager.DEBUG_CHARACHANGE_DATA[1]].name_ },
					new string[] {"key_1", "　　" + TournamentPlayer.ACT_NAME[TournamentPlayer.ACTKEY[0]] },
					new string[] {"key_2", "　　" + TournamentPlayer.ACT_NAME[TournamentPlayer.ACTKEY[1]] },
					new string[] {"key_3", "　　" + TournamentPlayer.ACT_NAME[TournamentPlayer.ACTKEY[2]] },
					new string[] {"表示模式\0\0", "　　" + TournamentManager.DEBUG_DISPMODE_NAME[ch_posEva_dispMode] },
					new string[] {"操作模式\0\0", "　　" + TournamentManager.OPERATIONMODE_NAME[TournamentManager.operationMode] },
					new string[] {"自动保护模式\0\0\0\0\0\0", "　　" + on_off[TournamentManager.autoGuardMode] },
				};
				
				g.SetColor( kairo.unity.ui.Graphics.GetColorOfRGB(255, 255, 255) );
				for(int i=0; i < txt.Length; i++){
					g.DrawString( txt[i][0], 20, 10 + i * 14 );
					g.DrawString( txt[i][1], 120, 10 + i * 14 );
					if ( select_ == i ) {
						g.DrawString("○", 5, 10 + i * 14 );
					}
				}
			}
		}
		
		/*戻る*/
		int backY = surface.GameView.GetInstance().GetGameHeight() - 20;
		surface.GameView.AddTouch(g, 18, 20, backY, apdat_.resCom_.seb[1], 0, 16,
			kairo.unity.surface.TouchOption.Create().Margin(20, 5, 10, 10));
		
		//カーソルアップ
		surface.GameView.AddTouch(g, 26, 60, backY, apdat_.resCom_.seb[1], 0, 17,
			kairo.unity.surface.TouchOption.Create().Margin(20, 20, 20, 24));
		//カーソルダウン
		surface.GameView.AddTouch(g, 26, 100, backY - 10, apdat_.resCom_.seb[1], 1, 19,
			kairo.unity.surface.TouchOption.Create().Margin(20, 20, 24, 20));
		//進むボタン
		surface.GameView.AddTouch(g, 18, 140, backY, apdat_.resCom_.seb[1], 1, 18,
			kairo.unity.surface.TouchOption.Create().Margin(5, 20, 10, 10));
		
		//******決定ボタン*******
		g.SetRenderMode( 1, 100 );
		g.SetColor( SubForm.SC_WINDOW_GRAY );
		g.FillRect(surface.GameView.GetInstance().GetGameWidth()-60,
			backY-20, 60, 30);
		g.SetRenderMode();
		g.SetColor( SubForm.SC_WINDOW_WHITE );
		// x sits at width minus 30, the middle of the 60-wide box, and y is backY minus 11, inside
		// the box's span.
		g.DrawString("决定", surface.GameView.GetInstance().GetGameWidth() - 30,
			backY + 9 - 20, 2 );
		//画面右下を決定ボタンにする
		surface.GameView.AddTouch(g, 5, surface.GameView.GetInstance().GetGameWidth()-60,
			backY -  20, 60, 30);
		//****************
		
		/*ページ数*/
		g.SetColor( kairo.unity.ui.Graphics.GetColorOfRGB(255, 255, 255) );
		// The current mode is printed at the top right as the page number.
		g.DrawString("debug键:\0"+mode, 184, 10);
	}
}
} //package formから抜いて
