/*
 * Drives one frame of the debug parameter editor. state_ picks one of five pages (0 to 4), and
 * select_ picks a row on that page; both wrap modulo the page's size. Row 0 of every page moves
 * state_ to a neighbouring page, and because the pages form one else-if chain, the new page's
 * block first runs on the next call. The other rows read canvas_ keys and write into apdat_,
 * udat_, static flags, or this form's ch_ and resource_ fields. Pressing the SOFT_MODORU soft
 * label on any page returns the result of formMan_.Pop(); otherwise the call returns true.
 */
using System.Linq;
using kairo;
using kairo.unity.ui;
using main;
using game;
using data;

namespace form
{
	/// <summary>
	/// デバッグメニューフォームです。
	/// </summary>
	public partial class DebugForm : MyFormBase
	{
//-------------------------------------------

		/// <summary>
		/// ゲームパラメータ編集画面を更新します。
		/// </summary>
		/// <returns></returns>
		public bool Update_gameParam()
		{
			// Number of pages that state_ cycles through (0 to 4). Row 0 on each page wraps state_
			// modulo this value.
			const int	ITEM_MAX = 5;
			
			// パラメータリファレンス状態----
			if(state_ == 0)
			{
				// Page 0 has 16 rows: row 0 switches page and rows 1 to 15 each edit one value.
				const int	REF_ITEM_MAX = 16;
				
				// メニューを選択する
				if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_UP)){
					// Adding the row count before the modulo keeps the result non-negative. For
					// example, select_ 0 with UP gives (0 - 1 + 16) % 16 = 15, the last row.
					select_ = ((select_ - 1) + REF_ITEM_MAX) % REF_ITEM_MAX;
				}
				if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_DOWN)){
					select_ = ((select_ + 1) + REF_ITEM_MAX) % REF_ITEM_MAX;
				}

				// 元の状態に戻る
				if(select_ == 0){
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						// Page switching only happens while select_ is 0, and select_ is not
						// changed here, so it stays at 0, which is a valid row on every page. For
						// example, LEFT on page 0 gives (0 - 1 + 5) % 5 = 4.
						state_ = ((state_ - 1) + ITEM_MAX) % ITEM_MAX;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						// RIGHT and BUTTON1 both advance the page, so if both fire in one frame
						// the page moves by two. For example, from page 3 it goes to 4 and then to
						// 0.
						state_ = ((state_ + 1)) % ITEM_MAX;
					}
					if(canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_BUTTON1)){
						state_ = ((state_ + 1)) % ITEM_MAX;
					}
				}
				
				// 第一欄資金-------
				if(select_ == 1){
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						// The decremented count and the bound 0 go through AppData.ClampMin, and
						// RIGHT uses ClampMax with 100. The value changes by 1 per repeat.
						apdat_.save_.ints[1] = AppData.ClampMin(apdat_.save_.ints[1] - 1, 0);
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						apdat_.save_.ints[1] = AppData.ClampMax(apdat_.save_.ints[1] + 1, 100);
					}
				}
				
				// 第二欄月-------
				if(select_ == 2)
				{
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						// Keeps ints[2] in 0 to 11 by wrapping. LEFT at 0 gives (0 - 1 + 12) % 12
						// = 11, and RIGHT at 11 gives 0.
						apdat_.save_.ints[2] = ((apdat_.save_.ints[2] - 1) + 12) % 12;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						apdat_.save_.ints[2] = ((apdat_.save_.ints[2] + 1) + 12) % 12;
					}
				}
				
				// 第三欄週-------
				if(select_ == 3)
				{
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						// Same wrapping as the month row, but over 0 to 3. LEFT at 0 gives 3.
						apdat_.save_.ints[3] = ((apdat_.save_.ints[3] - 1) + 4) % 4;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						apdat_.save_.ints[3] = ((apdat_.save_.ints[3] + 1) + 4) % 4;
					}
				}
				
				// お小遣い
				if(select_ == 4)
				{
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						// LEFT and RIGHT step lngs[0] by 10000, bounded through ClampMin at
						// -10000000 and ClampMax at 1000000000. BUTTON1 adds 1000000 under the
						// same upper bound.
						apdat_.save_.lngs[0] = AppData.ClampMin(apdat_.save_.lngs[0] - 10000, -10000000);
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						apdat_.save_.lngs[0] = AppData.ClampMax(apdat_.save_.lngs[0] + 10000, 1000000000);
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_BUTTON1)){
						apdat_.save_.lngs[0] = AppData.ClampMax(apdat_.save_.lngs[0] + 1000000, 1000000000);
					}
				}
				
				// ランク
				if(select_ == 5)
				{
					const int RANK_MAX = 6; 
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT))
					{
						// tmTotalData_[4] wraps in 0 to 5. LEFT at 0 gives 5, and RIGHT at 5 gives
						// 0.
						udat_.tmTotalData_[4] = ((udat_.tmTotalData_[4] - 1) + RANK_MAX) % RANK_MAX;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT))
					{
						udat_.tmTotalData_[4] = ((udat_.tmTotalData_[4] + 1) + RANK_MAX) % RANK_MAX;
					}
				}
				
				// 人気値
				if(select_ == 6)
				{
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT))
					{
						// tmTotalData_[3] moves by 50 per repeat, with no bound applied here.
						udat_.tmTotalData_[3] -= 50;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT))
					{
						udat_.tmTotalData_[3] += 50;
					}
				}
				
				// 活動ランクMAX
				if(select_ == 7){
					// まとめて　---
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)
						|| canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)
						|| canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_BUTTON1))
					{
						// Any of the three keys sets the ch_maxLv_activity flag and passes
						// 100000000 to AddActivityMeter for index 0. This runs again on each
						// repeat while a key is held.
						ch_maxLv_activity = 1;
						
						udat_.AddActivityMeter(0, 100000000);
					}
				}
				
				// ゲストランクMAX--
				if(select_ == 8){
					// まとめて　---
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)
						|| canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)
						|| canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_BUTTON1))
					{
						ch_maxLv_guest = 1;
						
						// Walks every entry of guestData_. Entries whose charaType_ is not 0 are
						// skipped, and each remaining entry gets 100 LvUp calls in a row.
						for(int i = 0; i < apdat_.guestData_.Length; i++){
							GuestData	gdat = apdat_.guestData_[i];
							
							// 魔法女以外だったら飛ばす
							if(gdat.charaType_ != 0){
								continue;
							}
							
							// MAXにするまでループ
							for(int n = 0; n < 100; n++){
								gdat.LvUp();
							}
						}
					}
				}
				
				// 時止め機能
				if(select_ == 9){
					// menu_open is a 0/1 toggle: each of LEFT, RIGHT and BUTTON1 flips it. If two
					// of these keys fire in one frame it flips twice and ends unchanged.
					int		before = menu_open;
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						menu_open = ((menu_open - 1) + 2) % 2;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						menu_open = ((menu_open + 1) + 2) % 2;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_BUTTON1)){
						menu_open = ((menu_open + 1) + 2) % 2;
					}
					
					if(before != menu_open){
						// NOP
					}
				}
				
				// ニュース表示
				if(select_ == 10){
					// The wrap range comes from newsTitles_.Length, so ch_news stays a valid index
					// into that array while the length does not change.
					int		ch_max = apdat_.newsTitles_.Length;
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						ch_news = ((ch_news - 1) + ch_max) % ch_max;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						ch_news = ((ch_news + 1) + ch_max) % ch_max;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_BUTTON1)){
						// Builds a news form for the selected index, passing null as the second
						// argument, and hands it to apdat_.Push. BUTTON1 here uses CheckKeyRepeat,
						// so holding it can push more than once.
						apdat_.Push(SubForm.MakeNews(ch_news, null));
					}
				}
				
				// 会話再生
				if(select_ == 11){
					// ch_talks wraps over the length of the static AppData.talks_, in the same way
					// that ch_news wraps over the news titles.
					int		ch_max = AppData.talks_.Length;
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						ch_talks = ((ch_talks - 1) + ch_max) % ch_max;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						ch_talks = ((ch_talks + 1) + ch_max) % ch_max;
					}
					if(canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_BUTTON1)){
						// Builds a talk form for the chosen index with the string literal shown as
						// its second argument. It is pushed only on CheckKeyPulse of BUTTON1.
						var		tform = SubForm.MakeTalkForm(ch_talks, "<x>");
						apdat_.Push(tform);
					}
				}
				
				// ゲームレベル最大
				if(select_ == 12){
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)
						|| canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)
						|| canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_BUTTON1))
					{
						// Sets the ch_gameLvMax flag, writes 1000 into the static
						// GameMachine.debug_playerAbilityEva, and assigns 99 to gameLv_ on every
						// guestData_ entry.
						ch_gameLvMax = 1;
						
						// プレーヤー評価値を増やしておく
						GameMachine.debug_playerAbilityEva = 1000;
						
						// ゲストのゲームレベルをマックスに
						for(int i = 0; i < apdat_.guestData_.Length; i++){
							GuestData	gdat = apdat_.guestData_[i];
							gdat.gameLv_ = 99;
						}
					}
				}
				
				// お店の人気度
				if(select_ == 13){
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)
						|| canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)
						|| canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_BUTTON1))
					{
						ch_storePopularMax = 1;
						
						// Adds 10000 to popularActBonus_ each time the condition fires, with no
						// upper bound here, so holding LEFT or RIGHT keeps adding.
						udat_.popularActBonus_ += 10000;
					}
				}
				// イベントフラグ
				if(select_ == 14){
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)
						|| canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)
						|| canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_BUTTON1))
					{
						ch_eventFlg = 1;
						
						// イベントフラグをON
						for(int i = 0; i < 32; i++){
							// Passes each single bit from 1 << 0 to 1 << 31 to OnEventFlg, for
							// example i = 3 gives 8. At i = 31 the value is int.MinValue, the sign
							// bit.
							udat_.OnEventFlg(1 << i);
						}
					}
				}
				
				// ゲーム要素開放
				if(select_ == 15){
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)
						|| canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)
						|| canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_BUTTON1))
					{
						// Sets the ch_gameElement flag and then calls OpenGameElement on this
						// form.
						ch_gameElement = 1;
						
						// ゲーム要素開放
						OpenGameElement();
					}
				}
				
				// 戻る
				if(apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
					// Returns whatever formMan_.Pop() yields instead of true. Any edits made
					// earlier in this frame have already been applied.
					return formMan_.Pop();
				}
			}
			// ホームパラメータ状態----
			else if(state_ == 1)
			{
				// Page 1 has 15 rows, and row 14 does nothing.
				const int	HOME_PARAM_ITEM_MAX = 15; 
				
				// メニューを選択する
				if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_UP)){
					select_ = ((select_ - 1) + HOME_PARAM_ITEM_MAX) % HOME_PARAM_ITEM_MAX;
				}
				if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_DOWN)){
					select_ = ((select_ + 1) + HOME_PARAM_ITEM_MAX) % HOME_PARAM_ITEM_MAX;
				}

				// 元の状態に戻る
				if(select_ == 0){
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						state_ = ((state_ - 1) + ITEM_MAX) % ITEM_MAX;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						state_ = ((state_ + 1)) % ITEM_MAX;
					}
					if(canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_BUTTON1)){
						state_ = ((state_ + 1)) % ITEM_MAX;
					}
				}
				
				// ホーム表示形式
				if(select_ == 1){
					// The value before the change is kept so that notifications go out only when
					// the toggle really flips. If LEFT and RIGHT fire together it flips twice and
					// nothing is sent.
					int 	before = resource_tenant; 
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						resource_tenant = ((resource_tenant - 1) + 2) % 2;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						resource_tenant = ((resource_tenant + 1) + 2) % 2;
					}
					
					if(before != resource_tenant){
						for(int i = 0; i < apdat_.baseGameData_.Length; i++){
							BaseGameData	dat = apdat_.baseGameData_[i];
							// On a change, every baseGameData_ entry gets ChangeState(1).
							dat.ChangeState(1);
						}
					}
				}
				
				// ランクアップ
				if(select_ == 2){
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						// Flips the static UserData.rankup_ok between 0 and 1, so the change is
						// shared beyond this form.
						UserData.rankup_ok = ((UserData.rankup_ok - 1) + 2) % 2;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						UserData.rankup_ok = ((UserData.rankup_ok + 1) + 2) % 2;
					}
				}
				
				// 将来昇格
				if(select_ == 3){
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						// Flips the static HscData.CH_HSC_OK between 0 and 1, in the same way as
						// rankup_ok.
						HscData.CH_HSC_OK = ((HscData.CH_HSC_OK - 1) + 2) % 2;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						HscData.CH_HSC_OK = ((HscData.CH_HSC_OK + 1) + 2) % 2;
					}
				}
				
				// MAXアビリティ----
				if(select_ == 4){
					// まとめて　---
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)
						|| canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)
						|| canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_BUTTON1))
					{
						ch_max_gameParam = 1;
						
						// For each machine in gameMachineList_, read by index through Size and
						// ElementAt and cast to GameMachine, adds 9999 to parameters 0 to 3. This
						// runs again on every repeat while a key is held.
						for(int i = 0; i < udat_.gameMachineList_.Size(); i++){
							GameMachine	mac = (GameMachine)udat_.gameMachineList_.ElementAt(i);
							
							for(int n = 0; n < 4; n++){
								mac.AddParam(n, 9999);
							}
						}
					}
				}
				
				// 魔法女能力MAX設定--
				if(select_ == 5){
					// まとめて　---
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)
						|| canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)
						|| canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_BUTTON1))
					{
						ch_max_guestParam = 1;
					
						// Same as the machine row, but for every guestData_ entry: AddParam(n,
						// 9999) for n from 0 to 3.
						for(int i = 0; i < apdat_.guestData_.Length; i++){
							GuestData	dat = apdat_.guestData_[i];
							
							for(int n = 0; n < 4; n++){
								dat.AddParam(n, 9999);
							}
						}
					}
				}
				
				// プレーヤーデータ画像
				if(select_ == 6){
					int 	before = resource_charaData; 
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						resource_charaData = ((resource_charaData - 1) + 2) % 2;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						resource_charaData = ((resource_charaData + 1) + 2) % 2;
					}
					
					// 変わっていたら各データに通知を送る
					if(before != resource_charaData){
						// When resource_charaData flips, every guestData_ entry gets
						// ChangeState(1). The equipment row below only flips its field.
						for(int i = 0; i < apdat_.guestData_.Length; i++){
							GuestData	dat = apdat_.guestData_[i];
							dat.ChangeState(1);
						}
					}
				}
				
				// 装備画像
				if(select_ == 7){
					int 	before = resource_equip; 
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						resource_equip = ((resource_equip - 1) + 2) % 2;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						resource_equip = ((resource_equip + 1) + 2) % 2;
					}
					
					if(before != resource_equip){
						// NOP
					}
				}
				
				// アイテム画像
				if(select_ == 8){
					int 	before = resource_item; 
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						resource_item = ((resource_item - 1) + 2) % 2;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						resource_item = ((resource_item + 1) + 2) % 2;
					}
					
					// 変わっていたら各データに通知を送る
					if(before != resource_item){
						// When resource_item flips, every itemData_ entry gets ChangeState(1).
						for(int i = 0; i < apdat_.itemData_.Length; i++){
							ItemData	dat = apdat_.itemData_[i];
							dat.ChangeState(1);
						}
					}
				}
				
				// イベント画像
				if(select_ == 9){
					// The rows for resource_asEvent, resource_mPotRecipe, resource_job and
					// resource_monster follow the same pattern. Each only flips its 0/1 field, and
					// its change check has an empty body.
					int 	before = resource_asEvent; 
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						resource_asEvent = ((resource_asEvent - 1) + 2) % 2;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						resource_asEvent = ((resource_asEvent + 1) + 2) % 2;
					}
					
					if(before != resource_asEvent){
						// NOP
					}
				}
				
				// 回収機レシピ画像
				if(select_ == 10){
					int 	before = resource_mPotRecipe; 
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						resource_mPotRecipe = ((resource_mPotRecipe - 1) + 2) % 2;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						resource_mPotRecipe = ((resource_mPotRecipe + 1) + 2) % 2;
					}
					
					if(before != resource_mPotRecipe){
						// NOP
					}
				}
				
				// ジョブ使用成功画像
				if(select_ == 11){
					int 	before = resource_job; 
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						resource_job = ((resource_job - 1) + 2) % 2;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						resource_job = ((resource_job + 1) + 2) % 2;
					}
					
					if(before != resource_job){
						// NOP
					}
				}
				
				// クエスト討伐証画像
				if(select_ == 12){
					int 	before = resource_monster; 
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						resource_monster = ((resource_monster - 1) + 2) % 2;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						resource_monster = ((resource_monster + 1) + 2) % 2;
					}
					
					if(before != resource_monster){
						// NOP
					}
				}
				
				// ホーム背景ランク
				if(select_ == 13){
					const int RANK_MAX = 6; 
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						// nowRank_ wraps in 0 to 5. Row 12 on page 2 edits the same field with the
						// same range.
						udat_.nowRank_ = ((udat_.nowRank_ - 1) + RANK_MAX) % RANK_MAX;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						udat_.nowRank_ = ((udat_.nowRank_ + 1) + RANK_MAX) % RANK_MAX;
					}
				}
				
				// 処理なし
				if(select_ == 14){
					// NOP
				}
				
				// 戻る
				if(apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
					return formMan_.Pop();
				}
			}
			// アイテム価格状態----
			else if(state_ == 2)
			{
				// Page 2 has 13 rows. Rows 1, 2, 4, 6, 7, 9, 10 and 11 change nothing when keys
				// are pressed.
				const int	SHOP_ITEM_MAX = 13; 
				
				// メニューを選択する
				if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_UP)){
					select_ = ((select_ - 1) + SHOP_ITEM_MAX) % SHOP_ITEM_MAX;
				}
				if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_DOWN)){
					select_ = ((select_ + 1) + SHOP_ITEM_MAX) % SHOP_ITEM_MAX;
				}

				// 元の状態に戻る
				if(select_ == 0){
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						state_ = ((state_ - 1) + ITEM_MAX) % ITEM_MAX;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						state_ = ((state_ + 1)) % ITEM_MAX;
					}
					if(canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_BUTTON1)){
						state_ = ((state_ + 1)) % ITEM_MAX;
					}
				}
				
				// アイテム最大表示%%もう表示のみ----
				if(select_ == 1){
					// 表示のみなので特に何もなし
				}
				
				// アイテム在庫%%もう表示のみ----
				if(select_ == 2){
					// 表示のみなので特に何もなし
				}
				
				// お店の宣伝レベルMAX設定-
				if(select_ == 3){
					// all_tenantLvMax flips between 0 and 1. Its change check loops over
					// baseGameData_ with an empty body.
					int 	before = all_tenantLvMax; 
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						all_tenantLvMax = ((all_tenantLvMax - 1) + 2) % 2;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						all_tenantLvMax = ((all_tenantLvMax + 1) + 2) % 2;
					}
					
					if(before != all_tenantLvMax){
						for(int i = 0; i < apdat_.baseGameData_.Length; i++){
						}
					}
				}
				
				// 回収機製作費用--------
				if(select_ == 4){
					// 表示のみなので特に何もなし
				}
				
				// 回収機性能設定-------
				if(select_ == 5){
					int 	before = all_item10; 
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						all_item10 = ((all_item10 - 1) + 2) % 2;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						all_item10 = ((all_item10 + 1) + 2) % 2;
					}
					
					// A flip in either direction sets haveNum_ to 10 and calls ChangeState(1) on
					// every itemData_ entry. Switching back to 0 does not undo the earlier value.
					if(before != all_item10){
						for(int i = 0; i < apdat_.itemData_.Length; i++){
							ItemData	dat = apdat_.itemData_[i];
							dat.haveNum_ = 10;
							dat.ChangeState(1);
						}
					}
				}
				
				// 支払いペースの表示--
				if(select_ == 6){
					// 表示のみなので特に何もなし
				}
				
				// 次の支払い表示------
				if(select_ == 7){
					// 表示のみなので特に何もなし
				}
				
				// キャラレア度表示----
				if(select_ == 8){
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_BUTTON1))
					{
					}
				}
				
				// 設置中店舗表示------
				if(select_ == 9){
					// 表示のみなので特に何もなし
				}
				
				// キャラ設置割合表示--
				if(select_ == 10){}
				
				// 魔法女重複回避-------
				if(select_ == 11){
					// 表示のみなので特に何もなし
				}
				
				// ルール表示※ビルドに影響あるので改修不可-----
				if(select_ == 12){
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						udat_.nowRank_ = ((udat_.nowRank_ - 1) + 6) % 6;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						udat_.nowRank_ = ((udat_.nowRank_ + 1) + 6) % 6;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_BUTTON1)){
						// Each BUTTON1 repeat calls udat_.StockShopItem once, using whatever
						// nowRank_ LEFT and RIGHT have just set.
						udat_.StockShopItem();
					}
				}
				
				// 戻る
				if(apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
					return formMan_.Pop();
				}
			}
			// クエストイベント------
			else if(state_ == 3)
			{
				// Page 3 has only two rows: the page switch and the date index.
				const int	ASEVENT_ITEM_MAX = 2;
				
				// メニューを選択する
				if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_UP)){
					select_ = ((select_ - 1) + ASEVENT_ITEM_MAX) % ASEVENT_ITEM_MAX;
				}
				if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_DOWN)){
					select_ = ((select_ + 1) + ASEVENT_ITEM_MAX) % ASEVENT_ITEM_MAX;
				}

				// 元の状態に戻る
				if(select_ == 0){
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						state_ = ((state_ - 1) + ITEM_MAX) % ITEM_MAX;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						state_ = ((state_ + 1)) % ITEM_MAX;
					}
					if(canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_BUTTON1)){
						state_ = ((state_ + 1)) % ITEM_MAX;
					}
				}
				
				// 日付
				if(select_ == 1){
					// chpd_yaer wraps over the current size of udat_.dList_. For example, with a
					// size of 3, LEFT at 0 gives 2.
					int 	ch_max = udat_.dList_.Size();
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						chpd_yaer = ((chpd_yaer - 1) + ch_max) % ch_max;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						chpd_yaer = ((chpd_yaer + 1) + ch_max) % ch_max;
					}
				}
				
				// 戻る
				if(apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
					return formMan_.Pop();
				}
			}
			// オフィス状態----
			else if(state_ == 4)
			{
				// Page 4 has the same two-row layout as page 3.
				const int	OFFICE_ITEM_MAX = 2;
				
				// メニューを選択する
				if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_UP)){
					select_ = ((select_ - 1) + OFFICE_ITEM_MAX) % OFFICE_ITEM_MAX;
				}
				if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_DOWN)){
					select_ = ((select_ + 1) + OFFICE_ITEM_MAX) % OFFICE_ITEM_MAX;
				}

				// 元の状態に戻る
				if(select_ == 0){
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						state_ = ((state_ - 1) + ITEM_MAX) % ITEM_MAX;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						state_ = ((state_ + 1)) % ITEM_MAX;
					}
					if(canvas_.CheckKeyPulse((int)Canvas.UI_Key.UI_KEY_BUTTON1)){
						state_ = ((state_ + 1)) % ITEM_MAX;
					}
				}
				
				// 日付
				if(select_ == 1){
					// Edits the same chpd_yaer field as page 3, so a value chosen on either page
					// carries over to the other.
					int 	ch_max = udat_.dList_.Size(); 
					
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_LEFT)){
						chpd_yaer = ((chpd_yaer - 1) + ch_max) % ch_max;
					}
					if(canvas_.CheckKeyRepeat((int)Canvas.UI_Key.UI_KEY_RIGHT)){
						chpd_yaer = ((chpd_yaer + 1) + ch_max) % ch_max;
					}
				}
				
				// 戻る
				if(apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)){
					return formMan_.Pop();
				}
			}
			
			// Reached when the back label was not pressed on any page, including the frame in
			// which state_ changes.
			return true;
		}
	}
}
