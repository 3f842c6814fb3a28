/*
 * Renders a SubForm by switching on type_ and drawing that type's window, text, characters and
 * animations through the Graphics object, the shared apdat_ draw helpers and udat_ store data.
 * Hidden, waiting or covered forms return early, so they neither draw nor register touch areas.
 * Each branch registers its own touch areas on surface.GameView while it draws, so the draw pass
 * must run for those touch areas to exist. Animations are driven by frame_, and by page_ for paged
 * types; both are read here and never changed. Types without a branch here are passed to _draw2.
 */
using System;
using kairo.unity.form;
using kairo.unity.surface;
using kairo.unity.ui;
using game;
using main;
using data;

namespace form
{
  /// <summary>
  /// FormBaseを継承したサブフォームとなるクラスです
  /// </summary>
  public partial class SubForm : MyFormBase
  {
    /// <summary>
    /// Draws the sub-form for the current type_. Each branch draws its window and registers its own
    /// touch areas on surface.GameView. Types not handled here go to _draw2.
    /// </summary>
    private void _draw(Graphics g)
    {
      // A form that is waiting or hidden until active returns before drawing and before
      // registering any touches.
      if ( this.untilActiveHide_ || this.wait_ > 0 )
      {
        return;
      }
      // direct2 is zero and serves as the start value for the scratch coordinates and as the
      // direct argument to DrawWindow.
      int direct2=(0);
      int px=direct2;
      int py=direct2;
      int x1=direct2;
      int y1=direct2;
      
      bool isTopForm = false;
      
      FormBase fb;
      // When IsDrawWindow() is true the form is always drawn. Otherwise a non-menu form is drawn
      // only while apdat_ reports it as the top form, and a menu that is not on top is hidden when
      // the top form's id is 4 and that form is not a menu.
      if( this.IsDrawWindow() )
      {}
      else{   //メニューかどうかで、透過するかどうかを変える
        if( !this.IsMenu()    //メニューではない
        && !isTopForm         //スタートメニューの上ではない
        && !this.apdat_.IsTopForm(this) //一番上にある
        )
        {return;}
        else if( this.IsMenu() && !this.apdat_.IsTopForm(this) ) {
          fb = this.formMan_.GetTopForm();
          if(fb.GetId() == 4
          && ((SubForm)fb).IsMenu() == false)
          {
            return;
          }  
        }
      }
      // font may be null; for save dialogs the button layout below is skipped without it.
      Font font = g.GetFont(null);
      
      // Draw_tm_back runs for every type that passes the visibility checks, before the
      // type-specific window.
      this.Draw_tm_back(g);
      if( this.type_ == TYPE_DIALOG
      ||  this.type_ == TYPE_SAVE
      ||  this.type_ == TYPE_NO_MYMENU
      )
      {
        // err_line is set to a checkpoint value before each stage of dialog drawing, so it holds
        // the last stage reached.
        err_line = 205;
        
        // Any exception thrown while drawing the window, box or text is caught and ignored, so the
        // buttons below are still drawn.
        try {
          this.apdat_.DrawWindow( g, 210, 110, direct2, "信息" );
          this.apdat_.DrawBox( g, 26, 90, 213, 148 );
          if( this.text_ != null )
          {TextLayout.Draw( g, this.text_, 26, 115, 187, 32, SC_WINDOW_BLACK, 6, 34 );}
        }catch(Exception ) {
        
        }
        err_line = 206;
        // Because && binds tighter than ||, this runs for every dialog and no-my-menu form, and
        // for a save dialog only once saveState_ is 2 with buttons and a font present.
        if( this.type_ != TYPE_SAVE || this.saveState_ == 2 && this.selectButtons_ != null && font != null )
        {
          // The first pass finds the widest non-null label; w is that width plus 2 and gives every
          // highlight box the same size.
          int w = 0;
          err_line = 2061;
          for( int sel_idx=0; sel_idx<this.selectButtons_.Length ; sel_idx++ )
          {
            if( this.selectButtons_[sel_idx] == null )
            {
              continue;
            }
            int ww = font.StringWidth( this.selectButtons_[sel_idx] );
            if( w < ww )
            {w = ww;}
          }
          w += 2;
          err_line = 2062;
          
          int choice_dis_w = 72;
          int touch_px = 200;
          int touch_py = 200;
          for( int sel_idx=0; sel_idx<this.selectButtons_.Length ; sel_idx++ )
          {
            if( this.selectButtons_[sel_idx] == null )
            {
              continue;
            }
            // Buttons are 72 px apart and centred on x 120. With two buttons px is 84 and 156;
            // with three it is 48, 120 and 192. Null slots still count in Length, so their
            // position stays empty.
            px = 120 - (this.selectButtons_.Length-1)*choice_dis_w/2 + sel_idx*choice_dis_w;
            // The highlight box is w+10 wide and centred on px; for w 40 it starts at px-25 and is
            // 50 wide.
            int td_sx = px - w/2-5;
            int td_w = w + 10;
            int td_h = 17;
            if( sel_idx == this.select_ )
            {
              g.SetColor( SC_WINDOW_SELECT );
              g.FillRect( td_sx, 164, td_w, td_h );
            }
            
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString( this.selectButtons_[sel_idx], px, 167, 2 );
            
            // The touch area extends the box by 100 px on each side (touch_px/2, touch_py/2),
            // starting at y 64 with height 217. The id ORs sel_idx into 131072, so each button
            // gets a distinct id.
            surface.GameView.AddTouch(g, 3, 
              td_sx - touch_px/2, 164 - touch_py/2, touch_px + td_w, touch_py + td_h, 131072 | sel_idx);
          }
        }
        err_line = 207;
      }
      else if( this.type_ == TYPE_MAIN_MENU )
      {
        // The main menu passes 0 to DrawMenu2 while every other menu type passes 1; all menus
        // register the same touch call.
        DrawMenu2(g, 0);
        surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
      }
      else if( this.type_ == TYPE_GAME_MENU )
      {
        DrawMenu2(g, 1);
        surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
      }
      else if( this.type_ == TYPE_ACT_MENU )
      {
        DrawMenu2(g, 1);
        surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
      }
      else if( this.type_ == TYPE_SETTING_MENU )
      {
        DrawMenu2(g, 1);
        surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
      }
      else if( this.type_ == TYPE_INFO_MENU )
      {
        DrawMenu2(g, 1);
        surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
      }
      else if( this.type_ == TYPE_SYSTEM_MENU )
      {
        DrawMenu2(g, 1);
        surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
      }
      else if( type_ == TYPE_SAVE_MENU )
      {
        DrawMenu2(g, 1);
        surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
      }
      else if( type_ == TYPE_MATCH_MENU )
      {
        DrawMenu2(g, 1);
        surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
      }
      else if( this.type_ == TYPE_TALK )
      {
        // The talk window draws its box, the text layout and a speaker portrait at (194,191) with
        // a name at (84,177); humanCharaType_ decides where portrait and name come from.
        this.apdat_.DrawWindow( g, 202, 122, direct2, "对话窗口" );
        this.apdat_.DrawBox( g, 27, 82, 214, 159, 1 );
        this.apdat_.DrawSeb( g, 174, 168, apdat_.resCom_.seb[6] , apdat_.resCom_.img[6] , 8 );
        
        g.SetColor( SC_WINDOW_BLACK );
        this.textLay_.Draw( g, 35 + 2, 101 );

        int c = Graphics.GetColorOfRGB( 0, 0, 0 );
        
        x1 = 194;
        y1 = 191;
        px = 84;
        py = 177;
        //人との会話
        if( this.humanCharaType_ == 0 )
        {
          // Type 0 is a fixed character chosen by humanCharaIndex_ (-1, 2, 3 or 4); any other
          // index draws no portrait or name.
          if( this.humanCharaIndex_ == -1 )
          {//世田谷光
            this.apdat_.DrawSeb( g, x1, y1, this.apdat_.resCom_.seb[ 48 ], this.apdat_.resCom_.img[ 126 ], 0 );
            g.SetColor( c );
            g.DrawString( "世田谷光", px, py );
          }
          else if( this.humanCharaIndex_ == 2 )
          {
            this.apdat_.DrawSeb( g, x1, y1, this.apdat_.resCom_.seb[ 44 ], this.apdat_.resCom_.img[ 173 ], 1 );
            g.SetColor( c );
            g.DrawString( "南瓜商会", px, py );
          }
          else if( this.humanCharaIndex_ == 3 )
          {//日本ゲーセン協会
            Draw_eventCharaFrame( g, x1, y1, 2, 0, 2, 0 );
            g.SetColor( c );
            g.DrawString( "日本游戏厅协会", px, py );
          }
          else if( humanCharaIndex_ == 4 )
          {
            this.apdat_.DrawSeb( g, x1, y1, this.apdat_.resCom_.seb[ 45 ], this.apdat_.resCom_.img[ 174 ], 1 );
            g.SetColor( c );
            g.DrawString( "熊克斯", px, py );
          }
        }
        //ゲスト仲間との会話
        else if( this.humanCharaType_ == 1 )
        {
          // For types 1 to 3 a negative index draws no speaker; type 1 indexes guestData_
          // directly.
          if( this.humanCharaIndex_ >= 0 )
          {
            data.GuestData guest = this.apdat_.guestData_[ this.humanCharaIndex_ ];
            int direct = 0;
            UserData.SetDispPlayerData( 0, guest, direct, 2, 0 );
            UserData.DrawDispPlayer( g, x1, y1, 0, direct );
            g.SetColor( c );
            g.DrawString( guest.name_, px, py );
          }
        }
        //トーナメントキャラとの会話
        else if ( humanCharaType_ == 2 )
        {//ライバルのイメージ
          // Type 2 looks up the tournament and shows its first guest (ntmGuestData_[0]) with the
          // first player name.
          if( this.humanCharaIndex_ >= 0 )
          {
            data.TMData tournament = this.apdat_.tmData_[this.humanCharaIndex_];
            data.GuestData guest = this.apdat_.guestData_[ tournament.ntmGuestData_[0] ];
            int direct = 0;
            UserData.SetDispPlayerData( 0, guest, direct, 2, 0 );
            UserData.DrawDispPlayer( g, x1, y1, 0, direct );
            g.SetColor( c );
            g.DrawString( tournament.ntmPlayerName_[0], px, py );
          }
        }
        else if( this.humanCharaType_ == 3 )
        {
          if( this.humanCharaIndex_ >= 0 )
          {
            data.TMData tournament = this.apdat_.tmData_[this.humanCharaIndex_];
            // Type 3 works like type 2, except that a tournament whose type_ is 2 shows the event
            // character frame and a fixed name instead.
            if( tournament.type_ == 2 )
            {
              Draw_eventCharaFrame( g, x1, y1, 2, 0, 2, 0 );
              g.SetColor( c );
              g.DrawString( "日本游戏厅协会", px, py );
            }
            else
            {
              data.GuestData guest = this.apdat_.guestData_[ tournament.ntmGuestData_[0] ];
              int direct = 0;
              UserData.SetDispPlayerData( 0, guest, direct, 2, 0 );
              UserData.DrawDispPlayer( g, x1, y1, 0, direct );
              g.SetColor( c );
              g.DrawString( tournament.ntmPlayerName_[0], px, py );
            }
          }
        }
        
        // A single touch registration covers the talk window regardless of the speaker.
        surface.GameView.AddTouch(2);
      }
      else if( this.type_ == TYPE_EVENT )
      {
        // page_ indexes eventIds_. The id picks the header image (0 uses image 11, anything else
        // image 10) and the animation set.
        int eventNo = this.eventIds_[0 + this.page_];
        this.apdat_.DrawWindow( g, 222, 170, direct2, "事件" );
        this.apdat_.DrawBox( g, 15, 139, 224, 202 );
        
        py = 67;
        if( eventNo == 0 )
        {//Good
          g.DrawImage( this.apdat_.resEvent_.img[ 11 ], 15+15, py );
        }
        else
        {//Bad
          g.DrawImage( this.apdat_.resEvent_.img[ 10 ], 15+15, py );
        }
        
        int charaPY = 159;
        // The clip height comes from RateConvert on frame_, so how much of the event text shows
        // depends on the frame; PopClip restores the clip afterwards.
        int talkDispHeight = GameUtil.RateConvert( this.frame_, 5, 40, 0, 48, true );
        g.ClipRect( 0, charaPY, 240, talkDispHeight, true );
        TextLayout.Draw( g, this.eventTexts_[this.page_], 15+13, charaPY, 182, 49,
                          SC_WINDOW_BLACK, 6, 8 - 6 );
        g.PopClip();
        
        // The cursor appears only from frame 40 on, and then only while frame_ mod 40 is above 20:
        // frames 61 to 79, 101 to 119 and so on.
        if( this.frame_ >= 40 && (this.frame_ % 40) > 20 )
        {//カーソルを動かす
          this.apdat_.DrawSeb( g, 213, 204, this.apdat_.resCom_.seb[2], this.apdat_.resCom_.img[72], 0 );
        }
        
        //アニメは入れ替わり
        py = 67;
        g.ClipRect( 0, py, 240, 79, true );
        // Offsets advance one entry every two frames and then hold; frame 9 reads index 4, and any
        // frame past the table reads the last entry.
        int halfFrame = this.frame_ / 2;
        int[] px4 = { 65, 120, 175 };
        if( eventNo == 0 )
        {//Happy
          if( halfFrame > EVENT_HAPPY_ANIME_OY.Length-1 )
          {
            halfFrame = EVENT_HAPPY_ANIME_OY.Length-1;
          }
          // Both sets share the three x positions in px4; ids other than 0 and 1 draw no figures
          // here.
          py = EVENT_HAPPY_ANIME_OY[halfFrame] + 148 - 1;
          this.apdat_.DrawSeb( g, px4[0], py, apdat_.resEvent_.seb[0], apdat_.resEvent_.img[1], 0 );
          this.apdat_.DrawSeb( g, px4[1], py, apdat_.resEvent_.seb[1], apdat_.resEvent_.img[2], 0 );
          this.apdat_.DrawSeb( g, px4[2], py, apdat_.resEvent_.seb[2], apdat_.resEvent_.img[3], 0 );
        }
        else if( eventNo == 1 )
        {//Sad
          if( halfFrame > EVENT_SAD_ANIME_OY.Length-1 )
          {
            halfFrame = EVENT_SAD_ANIME_OY.Length-1;
          }
          py = EVENT_SAD_ANIME_OY[halfFrame] + 148 - 5;
          this.apdat_.DrawSeb( g, px4[0], py, apdat_.resEvent_.seb[3], apdat_.resEvent_.img[4], 0 );
          this.apdat_.DrawSeb( g, px4[1], py, apdat_.resEvent_.seb[4], apdat_.resEvent_.img[5], 0 );
          this.apdat_.DrawSeb( g, px4[2], py, apdat_.resEvent_.seb[5], apdat_.resEvent_.img[6], 0 );
        }
        //少女
        px = 31 - 1;
        py = 67;
        if( eventNo == 0 )
        {//Happy
          // For event 0 the strip at (30,67) alternates every 10 frames between two DrawImage
          // calls of image 7 that differ only in the fifth argument, 0 or 24.
          if( frame_ % 20 / 10 == 0 ){
            g.DrawImage( apdat_.resEvent_.img[ 7 ], px, py, 0, 0, 180, 24 ); 
          }else{
            g.DrawImage( apdat_.resEvent_.img[ 7 ], px, py, 0, 24, 180, 24 );
          }
        }
        
        // This PopClip closes the clip opened at y 67 for the animation.
        g.PopClip();
        surface.GameView.AddTouch(2, TouchOption.Create(2) );
      }
      else if( this.type_ == TYPE_CONFIG )
      {
        this.DrawConfig( g );
      }
      else if( this.type_ == TYPE_MANUAL )
      {
        int ps = 0;
        // Outside Jp(), ps 40 moves each page arrow 20 px further out.
        if( !MyFormBase.Jp() )
        {
          ps = 40;
        }     
        
        string str = string.Empty;
        // Pages within MANUAL_HINT_PAGE[0] to MANUAL_HINT_PAGE[1], inclusive, use the hint title;
        // all other pages use the tutorial title.
        if( this.page_ >= MANUAL_HINT_PAGE[0]
        &&  this.page_ <= MANUAL_HINT_PAGE[1] )
        {str = "大赛决斗提示";}
        else{str = "教学";}
        // The total is manualTexts_.Length+1 because page_ equal to manualTexts_.Length is the
        // extra about page. With 5 texts the title reads 1/6 to 6/6, and page_ 5 is the about
        // page.
        this.apdat_.DrawWindow( g, 180, 166, direct2, str + " " + (this.page_ + 1) + "/" + (this.apdat_.manualTexts_.Length+1)  );
        // The arrows bob outward by frame_%20/5, 0 to 3 px, and are drawn and made touchable by
        // the same call.
        surface.GameView.AddTouch(g, 1, 44 -this.frame_%20/5 - ps/2, 56, this.apdat_.resCom_.seb[3], 3, 16 );
        surface.GameView.AddTouch(g, 1, 193 +this.frame_%20/5 + ps/2, 56, this.apdat_.resCom_.seb[3], 0, 18 );
        
        this.apdat_.DrawBox( g, 37, 60, 203, 197 );
        
        if( this.page_ == this.apdat_.manualTexts_.Length )
        {
          g.SetColor( Graphics.GetColorOfRGB( 30, 30, 30 ) );
          g.DrawString( "关于本游戏", 120, 80, 2 );
          g.DrawString( "游戏厅俱乐部", 120, 166, 2 );
          g.DrawString( "(C)示例工作室", 120, 182, 2 );
          
          px = 43;
          py = 101;
          int px2 = 154;
          int py2 = 56;
          g.DrawImage( apdat_.resEvent_.img[ 17 ], 43, 101, 9, 15, 154, 56 );
          // px3 holds four x positions, so the loop index must stay below 4.
          int charanum = AppData.ClampMax( this.ary1.Size(), 4 );
          int[] px3 = {78, 102, 120+18, 120+42};
          for( int i=0;i<charanum;i++ )
          {
            data.GuestData g2 = (data.GuestData)ary1.ElementAt(i);
            int lv = 1;
            // The first two characters use level 1 and the rest level 2; rev flips between 0 and 1
            // every 6 frames.
            if( i >= 2 ){lv = 2;}
            
            x1 = px3[i];
            y1 = 154;
            
            int rev = frame_ % 12 / 6;
            UserData.SetDispPlayerData( 8, g2, rev, lv, this.frame2_ );
            
            UserData.DrawDispPlayer( g, x1, y1 );
            
            // randTime is frame_ modulo the last table entry, so it is always below that entry and
            // the search always stops; randIdx is the first entry above randTime. Only character 0
            // in phase 1 and character 1 in phase 3 get a speech bubble, both at (120,103).
            int randTime = frame_ % ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME[ ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME.Length-1 ];
            int randIdx = 0;
            for( int i2=0; i2<ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME.Length; i2++ )
            {
              if( (randTime) < ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME[i2] )
              {
                randIdx = i2;
                break;
              }
            }
            if( i == 0 && randIdx == 1 )
            {
              apdat_.Draw_fukidashi( g, "嗯嗯", 120, y1 - 51 );
            }
            else if( i == 1 && randIdx == 3 )
            {
              apdat_.Draw_fukidashi( g, "呼呼", 120, y1 - 51 );
            }
          }
          
          // The outline uses the origin and size of the image drawn at (43,101), 154 by 56, with 1
          // subtracted from each side as the other DrawRect calls here do.
          g.SetColor( Graphics.GetColorOfRGB( 43, 116, 190 ) );
          g.DrawRect( px, py, px2 - 1, py2 - 1 );
        }
        else
        {
          textLay_.Draw( g, 47, 80 );
        }
        
        surface.GameView.AddTouch(2, TouchOption.Create(2) );
      }
      else if( this.type_ == TYPE_NEWS )
      {
        this.apdat_.DrawWindow( g, 194, 186, direct2, "娱乐通信 " + (page_ + 1) + "/" + this.pagesNum_ );
        g.DrawImage( apdat_.resCom_.img[ 125 ], 29, 62 );
        g.SetColor( SC_WINDOW_BLUE );
        g.DrawString( this.name_, 120, 69, 2 );
        
        // Arrows and their touches exist only when there is more than one page.
        if( this.pagesNum_ > 1 )
        {
          surface.GameView.AddTouch( g, 1, 49 - this.frame_%20/5, 46, apdat_.resCom_.seb[3], 3, 16 );
          surface.GameView.AddTouch( g, 1, 188 + this.frame_%20/5, 46, apdat_.resCom_.seb[3], 0, 18 );
        }
        
        this.apdat_.DrawBox( g, 31, 82, 210, 209 );
        // The third argument grows by 108 (18*6) per page; page 2 passes 216.
        this.textLay_.Draw( g, 41, 106, page_ * 18 * 6 );
        surface.GameView.AddTouch(2, TouchOption.Create(2) );
      }
      else if( this.type_ == TYPE_WAIT )
      {
      }
      else if( this.type_ == TYPE_CLEARPOINT )
      {
        Draw_clearPoint( g );
      }
      else if( this.type_ == TYPE_ENDING )
      {
      }
      else if( this.type_ == TYPE_DIALOG_SYSTEM )
      {
        py = 108;
        // The width grows with frame_ through RateConvert, and the window stays centred on x 120
        // because px is 120 minus half the width.
        int winW = GameUtil.RateConvert( frame_, 1, 4, 6, DEF_WSIZE_W8, true );
        int winH = 53;
        px = 120 - winW/2;
        g.SetColor( Graphics.GetColorOfRGB( 43, 37, 32 ) );
        g.DrawRect( px, py, winW - 1, winH - 1 );
        g.DrawLine( px, py + winH - 2, px + winW - 1, py + winH - 2, 1 );
        g.SetColor( Graphics.GetColorOfRGB( 199, 184, 175 ) );
        g.DrawRect( px + 1, py + 1, winW - 3, winH - 4 );
        g.SetColor( Graphics.GetColorOfRGB( 163, 150, 141 ) );
        g.DrawRect( px + 2, py + 2, winW - 5, winH - 6 );
        g.SetColor( Graphics.GetColorOfRGB( 72, 61, 55 ) );
        g.FillRect( px + 3, py + 3, winW - 6, winH - 7 );
        // Text appears only from frame 3, and the cursor shows for 30 of every 50 frames.
        if( frame_ >= 3 )
        {
          g.SetColor( Graphics.GetColorOfRGB( 241, 241, 241 ) );
          x1 = 120;
          y1 = 135;
          TextLayout.Draw( g, text_, x1, y1, -1, -1, Graphics.GetColorOfRGB( 241, 241, 241 ), 3, 2 );
          if( frame_ % 50 < 30 )
          {
            apdat_.DrawSeb( g, 223, 148, apdat_.resCom_.seb[2], apdat_.resCom_.img[72], 0 );
          }
        }
      }
      else if( this.type_ == TYPE_BUILD )
      {
        Draw_buildWindow( g );
      }
      else if( type_ == TYPE_DESTRUCT_DEVELGAME )
      {
        // px3 here is a vertical offset of -9 that shifts the box, chip panel and bottom rows
        // upward; oy shortens the window by 16.
        int oy = -16;
        int px3 = -9;
        this.apdat_.DrawWindow( g, 220, DEF_WSIZE_H1+oy, 0, "回收开发游戏" );
        this.apdat_.DrawBox( g, 17, 74+px3, 219, 74+px3+110 );
        
        data.GameData gameData = this.gameData_;
        data.BaseGameData gameBaseData = gameData.GetBaseGameData();
        
        px = 30;
        py = 93 + px3;
        // i 0 draws the map chip panel at (30,84); i 1 draws the status text at (163,107).
        for( int i = 0; i < 2; i++ )
        {
          x1 = px + 133 * i;
          y1 = py + 23 * i;
          if( i == 0 )
          {
            // The chip shows on page 0, and on page 1 only until ANIME_RECYCLE[1]; smoke plays on
            // page 1 from ANIME_RECYCLE[0] up to ANIME_RECYCLE[1].
            bool isShowChip = page_ == 0 || page_ == 1 && frame_ < ANIME_RECYCLE[1];
            int chipW = 81;
            int chipH = 75;
            g.SetColor( Graphics.GetColorOfRGB( 181, 219, 166 ) );
            g.DrawRect( x1, y1, chipW - 1, chipH - 1 );
            g.SetColor( Graphics.GetColorOfRGB( 219, 249, 207 ) );
            g.FillRect( x1 + 1, y1 + 1, chipW - 2, chipH - 2 );
            if( isShowChip )
            {
              // The chip is centred in its 81x75 panel and clipped to it.
              g.ClipRect( x1, y1, chipW, chipH, true );
              data.MapchipData.DrawMapchip2( g, x1 + chipW/2, y1 + chipH/2, gameBaseData.mapchipDataId_, 0 );
              g.PopClip();
            }
            if( page_ == 1 && frame_ >= ANIME_RECYCLE[0] && frame_ < ANIME_RECYCLE[1] )
            {
              int smokeIdx = 0;
              int smokeFrame = frame_ - ANIME_RECYCLE[0];
              // smokeIdx is the first EFTIME_SMOKE entry above the elapsed smoke frames, and stays
              // 0 if there is none.
              for( int i2 = 0; i2 < AppData.EFTIME_SMOKE.Length; i2++ )
              {
                if( smokeFrame < AppData.EFTIME_SMOKE[i2] )
                {
                  smokeIdx = i2;
                  break;
                }
              }
              apdat_.DrawSeb( g, x1 + chipW/2, y1 + chipH/2, apdat_.resEffect_.seb[2], apdat_.resEffect_.img[4], smokeIdx );
            }
          }
          else if( page_ == 0 || page_ == 1 && frame_ < ANIME_RECYCLE[ANIME_RECYCLE.Length-1] )
          {
            g.SetColor( SC_WINDOW_BLACK );
            g.DrawString2( "<co=0064FF>" + gameData.name_ + "</co>", x1, y1, 2 );
            g.SetColor( SC_WINDOW_BLACK );
            g.DrawString2( "回收了", x1, y1 + 18, 2 );
          }
          else
          {
            g.SetColor( SC_WINDOW_BLACK );
            g.DrawString2( "未被回收", x1, y1 + 9, 2 );
          }
        }
        
        x1 = 31;
        y1 = 173 + px3 + 1;
        Draw_icon( g, x1, y1-2, 6, gameBaseData.icon_ );
        g.SetColor( SC_WINDOW_BLACK );
        g.DrawString( "开发点数", x1 + 18, y1 );
        this.apdat_.DrawNumImage( g, 11, gameData.GetBaseGameData().GetDataParam(0), x1+130, y1+1, 0, 4 );
        // GetGameRecycleGenrePoint(false) gives the value drawn as a plus figure beside the
        // development points.
        int genrePoint = gameData.GetGameRecycleGenrePoint( false );
        apdat_.Draw_plusValue( g, x1+172, y1+1, genrePoint, 9, 4 );
        
        y1 = 199 + px3;
        int btnOfs = 50;
        for( int i = 0; i < 2; i++ )
        {
          // Buttons sit at x 70 and 170. On page 0 each button uses its own index as its touch
          // number and the selected one is active; on page 1 both use 0 and neither is active.
          x1 = 120 - btnOfs + 2 * btnOfs * i;
          string msg = i != 0 ? "否" : "是";
          bool isSelect = i == select_;
          bool isActive = i == select_ && page_ == 0;
          int touchNo = page_ != 0 ? 0 : i;
          Draw_btmMsg_touch( g, msg, x1, y1, isSelect, isActive, touchNo );
        }
        // On page 1 the cursor appears once the last ANIME_RECYCLE frame has passed, and its
        // animation counts frames from that point.
        if( page_ == 1 && frame_ >= ANIME_RECYCLE[ANIME_RECYCLE.Length-1] )
        {
          Draw_btmCursor( g, 207, 178, frame_ - ANIME_RECYCLE[ANIME_RECYCLE.Length-1] );
        }
      }
      else if( type_ == TYPE_INFO_TOWN )
      {
        // There are four pages: 0 is the overview, 1 the development info, and 2 and 3 the income
        // windows with so 0 and 1.
        this.apdat_.DrawWindow( g, 228, DEF_WSIZE_H6, 0, "店铺情报 " + (page_ + 1) + "/4" );
        this.apdat_.DrawBox( g, 12, 69, 227, 190 );
        Draw_titleBarArrow( g, 228, DEF_WSIZE_H6 );
        
        py = 67;
        g.SetColor( SC_WINDOW_BLACK );
        g.DrawString( this.apdat_.save_.strs[ 0 ], 30, py );
        if( page_ == 0 )
        {//店の概要
          // Page 0 shows rank stars in the header; page 1 shows the popularity figure.
          this.apdat_.Draw_star( g, 215, py, this.udat_.nowRank_, 5, 4 );
        }
        else if( page_ == 1 )
        {//人気
          x1 = 144;
          y1 = py + 4 - 4 + 1;
          g.DrawImage( apdat_.resCom_.img[ 207 ], x1, y1 );
          apdat_.DrawNumImage( g, 9, this.udat_.GetStorePopular(), x1 + 44 + 30, y1 + 12 + 4 - 15, 0, 4 );
        }
        
        if( page_ == 0 )
        {
          // Guests count only with state_ 1 and charaType_ 0; gameMachineNum ends equal to the
          // machine list size.
          int guestHumanNum = 0;
          int gameMachineNum = 0;
          int clerkNum = udat_.clerkList_.Size();
          int popular = this.udat_.GetStorePopular();
          int popularValueShownInTDMDispWindow = this.udat_.actMeter_[2];
          for( int i = 0;i < this.apdat_.guestData_.Length;i++ )
          {//アクティブのゲストかどうか
            data.GuestData guestTmp = this.apdat_.guestData_[i];
            if( guestTmp.state_ != 1 
            || guestTmp.charaType_ != 0 )
            {//ゲスト以外かアクティブ以外
              continue;
            }
            guestHumanNum++;
          }
          
          for(int i=0; i<this.udat_.gameMachineList_.Size(); i++ ) 
          {
            game.GameMachine gameMachine = (game.GameMachine)this.udat_.gameMachineList_.ElementAt(i);
            data.BaseGameData gameData = gameMachine.GetBaseGameData();
            
            gameMachineNum++;
          }
          
          px = 25;
          py = 96;
          g.DrawImage( this.apdat_.resEvent_.img[9], px, py, 4, 21, 84, 54 );
          px = 126;
          py = 96;
          // Rows are 20 px apart from y 96; the switch covers indexes 0 to 4, and any further row
          // shows 0.
          for( int i = 0 ;i < INFOTOWN_STR_FRONT.Length ;i++ )
          {
            x1 = px - 4;
            y1 = py + i * 20;
            g.SetColor( SC_WINDOW_BLUE );
            g.DrawString( INFOTOWN_STR_FRONT[i], x1, y1 );
            
            int sj = 0;
            //１：ゲスト数 ２：ゲーム数 ３：クラーク数
            //４：大会回数 ５：スカウト回数
            switch( i ) {
              case 0:
                sj = guestHumanNum;
                break;
              case 1:
                sj = gameMachineNum;
                break;
              case 2:
                sj = clerkNum;
                break;
              case 3:
                sj = this.udat_.tmTotalData_[1];
                break;
              case 4:
                sj = this.udat_.hscAchieveNum_;
                break;
            }

            int px4 = x1 + 82 + 6 + 4;
            apdat_.DrawNumImage( g, 9, sj, px4, y1 + 1, 0, 4 );
          }
          
          px = 24;
          py = 158;
          // Row 0 shows popularity with image 207. Row 1 shows actMeter_[2] with images 208 and 38
          // and number style 17.
          for(int i=0; i<INFOTOWN_STR_FRONT2.Length; i++ ) {
            x1 = px;
            y1 = py + i * 20;
            
            int sj = 0;
            switch(i) {
              case 0:
                sj = popular;
                break;
              case 1:
                sj = popularValueShownInTDMDispWindow;
                break;
            }
            
            int px4 = x1 + 87;
            if( i == 0 )
            {
              g.DrawImage( this.apdat_.resCom_.img[ 207 ], x1, y1 );
              this.apdat_.DrawNumImage( g, 9, sj, px4, y1, 0, 4 );
            }
            else if( i == 1 ) 
            {
              g.DrawImage( this.apdat_.resCom_.img[ 208 ], x1, y1 );
              g.DrawImage( this.apdat_.resCom_.img[ 38 ], px4 - 25 - 1 - 3, y1 + 1 + 1 );
              this.apdat_.DrawNumImage( g, 17, sj, px4 - 1, y1 + 1, 0, 4 );
            }
          }
        }
        else if(page_==1)
        {
          Draw_gameDevelInfoInBody( g, type_, 1, null );
        }
        else
        {
          int so = page_-2;
          Draw_incomeWindow( g, so, 4 );
        }
        
        py = 203;
        if( page_ == 0 )
        {//店の概要
          // Two characters are drawn at x 42 and 200 (centre 120, spacing 158) inside a 20 px high
          // clip that starts at y 200.
          g.ClipRect( 0, py + 27 - 30, 240, 20, true );
          int px5 = 156;
          
          for( int i = 0;i < 2 ;i++ )
          {
            x1 = 120 - px5/2 + (px5+2) * i;
            y1 = py + 27;
            int charaIdx;
            if( i == 0 )
            {
              charaIdx = 0;
            }else{
              charaIdx = 1;
            }
            int clipMargin = 1;
            if( i != 0 ){clipMargin = 2;}

            Draw_eventChara( g, x1, y1, charaIdx, 0, clipMargin, 0 );
          }
          g.PopClip();
          
          g.SetColor( SC_WINDOW_BLACK );
          // The number shown is save_.ints[1] plus 1, so a stored 0 shows as 1.
          g.DrawString( "发售年数 " + (this.apdat_.save_.ints[1]+1) + "年目", 120, py + 3, 2 );
        }
        else if(page_==1)
        {
          g.SetColor( SC_WINDOW_BLACK );
          g.DrawString( "在店内设置游戏机提升人气", 120, py + 2, 2 );
        }
      }
      else if( this.type_ == TYPE_INFO_GUESTLIST )
      {
        Draw_guestSelectCommon( g, type_ );
        
      }
      else if( this.type_ == TYPE_TM_P3_CHARASELECT )
      {
        Draw_guestSelectCommon( g, type_ );
      }
      else if( this.type_  == TYPE_TM_P3ENEMYINFO )
      {
        data.TMData tmd = tmData_;
        string str = tmd.name_;
        this.apdat_.DrawWindow( g, 220, DEF_WSIZE_H1, 0, str );
        this.apdat_.DrawBox( g, 17, 74, 219, 184 );
        
        py = 70;
        g.SetColor( SC_WINDOW_BLACK );
        g.DrawString( "对战对手情报", 120, py, 2 );
        px = 67;
        py = 146;
        // There is one column per member, 99 px apart from x 67; a one-match tournament shifts it
        // by 49 to x 116.
        for( int i = 0 ;i < tmd.GetMemberNum() ;i++ )
        {
          int px3 = px + 99 * i;
          int py3 = py;
          if( tmd.IsOneMatch() )
          {
            px3 += 49;
          }
          data.GuestData guest = this.apdat_.guestData_[ tmd.ntmGuestData_[i] ];
          UserData.SetDispPlayerData( 0, guest, 0, 2, frame_ );
          UserData.DrawDispPlayer( g, px3, py3-1, 0, 0 );
          
          // A one-match tournament uses the first-round-match label; otherwise member 0 gets the
          // final label and the rest the first-round label.
          str = String.Empty;
          if( tmd.IsOneMatch() )
          {
            str = "第1轮赛";
          }
          else if( i == 0 )
          {
            str = "总决赛";
          }
          else
          {
            str = "第一轮";
          }
          g.SetColor( SC_WINDOW_BLACK );
          g.DrawString( str, px3, py3 - 49, 2 );
          
          g.SetColor( SC_WINDOW_BLACK );
          g.DrawString( tmd.ntmPlayerName_[i], px3, py3 + 7, 2 );
          
          //ライバル判定 キャラ判定
          int tmrivalX = px3 + 27 - 134;
          // For member 0 at (67,146), the chara icon lands at (34,185), the rank icon at (58,172)
          // and the meter at (70,173).
          int tmrivalY = py3 - 36 + 61;
          g.SetColor( SC_WINDOW_BLACK );
          Draw_icon( g, tmrivalX + 74, tmrivalY - 2 + 16, 13, tmd.ntmChara_[i] );
          
          tmrivalX = px3 + 27 - 78 - 91;
          tmrivalY = py3 - 36 + 20 + 42;
          g.SetColor( SC_WINDOW_BLACK );
          // GetTMLv(i,true) feeds both the rank icon, through GetTmCharaRankIndex, and the
          // parameter meter.
          int activerate = tmd.GetTMLv(i,true);
          int id = data.GuestData.GetTmCharaRankIndex(activerate);
          
          Draw_icon( g, tmrivalX + 126 + 7, tmrivalY - 1 + 1, 23, id );
          
          Draw_tmParamMeter( g, tmrivalX + 145, tmrivalY + 1, activerate );
        }
        
        py = 201;
        // A single confirm button is drawn at (120,199) with touch number 0.
        this.Draw_btmMsg_touch( g, "明白", 120, py - 2, 0 );
      }
      else
      {this._draw2(g);}
      
    }
  }
}
