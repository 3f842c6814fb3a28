/*
 * Runs one update step for a family of guest-list screens, with `type` choosing how each one
 * behaves. It first reads the answer of a child add screen (`subForm_`) or a confirmation dialog
 * (`dialog_`) pushed on an earlier call. Then the direction keys move the cursor (`select_`), the
 * scroll offset (`scrollValue_`) and the page (`page_`). Finally the confirm key acts on the
 * selected entry of `ary1`, or a soft key goes back, removes, shows info or opens enemy info.
 * `ary1` holds `JInteger` ids for the two capture-selection types and `GuestData` for the others,
 * and it is rebuilt by `Init_guestSelectCommon`. Branches that push a replacement form or pop this
 * one return at once, so no more input is read on that call.
 */
using kairo.unity;
using kairo.unity.form;
using kairo.unity.ui;
using kairo.unity.util;
using main;
using form;
using data;
using java.lang;
using Object = java.lang.Object;

namespace form
{
	/// <summary>
	/// フォームを表現するクラスです
	/// </summary>
	public partial class SubForm : kairo.unity.form.MyFormBase
	{
        //--------------------------------------------------------------
        public void Update_guestSelectCommon(int type)
        {

            // `subForm_` is set only when the add screen is opened below, so this block reads that
            // screen's result once, on a later update.
            if (type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_GAMEROOM2_SELE_GUEST)
            {
                if (
                    subForm_ != null)
                {
                    // The list is rebuilt before the cursor moves, because the add screen may have
                    // appended a guest to `activityCapList_`.
                    Init_guestSelectCommon(type);
                    // The add screens set `result_` to 0 just before popping. That moves the
                    // cursor down one row, and the scroll follows it.
                    if (subForm_.result_ == 0)
                    {
                        select_++;
                        int visibleRows = 5;
                        // Keeps the cursor inside the 5-row window: if it is above the top row,
                        // the top row becomes the cursor.
                        if (this.scrollValue_ > this.select_)
                        {
                            this.scrollValue_ = this.select_;
                        }
                        // If the cursor is at or below the row after the window, the window ends
                        // on it. For example, with scroll 0 and select 5, scroll becomes 5 - 5 + 1
                        // = 1, showing rows 1 to 5.
                        if (this.scrollValue_ + visibleRows <= this.select_)
                        {
                            this.scrollValue_ = this.select_ - visibleRows + 1;
                        }
                    }
                    // Clearing it means the same result is not handled twice.
                    subForm_ = null;
                }
            }
            else if (type == TYPE_TM_P3_CHARASELECT &&
                dialog_ != null)
            {
                // `dialog_` is the entry confirmation pushed when a guest is confirmed. A result
                // of 0 accepts the entry; any other result only drops the dialog.
                if (dialog_.result_ == 0)
                {
                    TMData tmData = this.tmData_;
                    int joinCost = tmData.joinCost_;
                    // If the fee cannot be paid, `dialog_` is dropped so its answer is read once,
                    // event 7 runs and the update ends.
                    if (!this.apdat_.ChPayMoney(joinCost))
                    {
                        dialog_ = null;
                        this.apdat_.ExecEvent(AppData.EVENT_NONE_MONEY, null, null);
                        return;
                    }
                    else
                    {
                        // The fee is taken only after `ChPayMoney` has confirmed it can be paid.
                        this.apdat_.SubMoney(joinCost, 4);
                        if (this.tmData_ == null)
                        {
                            Log.Info("■SubForm.java update_guestSelect() ch1-1 TMData == null", null);
                        }
                        if (tmData.type_ == 1)
                        {
                            this.udat_.isTmJoin_exhibitionMatch_ = true;
                        }
                        // Records the tournament id and its month minus one in `tHold_`, and the
                        // id in `tm_`, zeroing the slots that follow each one.
                        this.udat_.tHold_[3] = tmData.id_;
                        this.udat_.tHold_[4] = 0;
                        this.udat_.tHold_[5] = tmData.GetTmMonth() - 1;
                        this.udat_.tm_[2] = tmData.id_;
                        this.udat_.tm_[3] = 0;
                        if (tmData.tm_[5] == 0)
                        {
                            tmData.ChangeTrophy(1);
                        }
                        // Clears the held list so that it ends up holding only the guest chosen
                        // now. The size check skips the call when the list is already empty.
                        if (this.udat_.tHoldList_.Size() > 0)
                        {
                            this.udat_.tHoldList_.RemoveAllElements();
                        }
                        // For this type, `ary1` holds `GuestData`, so the cursor picks the
                        // entering guest.
                        GuestData guestData = (GuestData)this.ary1.ElementAt(this.select_);
                        this.udat_.tHoldList_.AddElement(guestData);
                        // The event id is offset by the guest's own comment id. The form it
                        // returns is tagged with character type 1 and the guest id, the same
                        // pattern used for the other guest events below.
                        SubForm subForm = this.apdat_.ExecEvent(AppData.EVENT_TM_GUEST_COMMENT + guestData.tmJoinCommentId_, null, null);
                        subForm.humanCharaType_ = 1;
                        subForm.humanCharaIndex_ = guestData.id_;
                        guestData.tmInfo_[0] = 1;
                        guestData.tmInfo_[1] = 0;
                        // The flag is set before `Init_tm`, and then the tournament form is pushed
                        // and this list is popped in place of further input handling.
                        game.TournamentManager.GetInstance().fromStartForm_ = 1;
                        this.udat_.Init_tm();
                        subForm = new SubForm(TYPE_TM);
                        this.apdat_.Push(subForm);
                        base.Pop();
                        return;
                    }
                }
                else
                {
                    dialog_ = null;
                }
            }
            if (type == TYPE_VACATION_P2_CAP_FINISH_BONUS)
            {
                // On type 48, scrolling moves the list directly instead of following the
                // selection. The number of scroll positions is the list size minus the 5 visible
                // rows plus one, never below 0, so the last position shows the last entry.
                int maxScroll = main.AppData.ClampMin(this.ary1.Size() - 5 + 1, 0);
                // With 4 or fewer entries there are no positions, and the modulo below is never
                // reached.
                if (maxScroll > 0)
                {
                    if (this.canvas_.CheckKeyRepeat(canvas_.B_UP))
                    {
                        // The count is added before the modulo because C# `%` keeps the sign of
                        // the dividend. For example, with 3 positions, scrolling up from 0 gives
                        // (0 - 1 + 3) % 3 = 2 instead of -1. The value always stays in 0..count-1.
                        this.scrollValue_ = (this.scrollValue_ - 1 + maxScroll) % maxScroll;
                    }
                    if (this.canvas_.CheckKeyRepeat(canvas_.B_DOWN))
                    {
                        this.scrollValue_ = (this.scrollValue_ + 1) % maxScroll;
                    }
                }
                // Left and Right toggle `select_` between 0 and 1, wrapping either way. For
                // example, Left from 0 gives (0 - 1 + 2) % 2 = 1.
                if (this.canvas_.CheckKeyRepeat(canvas_.B_LEFT))
                {
                    this.select_ = (this.select_ - 1 + 2) % 2;
                }
                if (this.canvas_.CheckKeyRepeat(canvas_.B_RIGHT))
                {
                    this.select_ = (this.select_ + 1) % 2;
                }
            }
            else
            {
                // `count` is the modulus for the cursor, so the list must not be empty when Up or
                // Down is pressed. For example, with 4 entries, Up from 0 gives (0 - 1 + 4) % 4 =
                // 3.
                int count = this.ary1.Size();
                if (this.canvas_.CheckKeyRepeat(canvas_.B_UP))
                {
                    this.select_ = (this.select_ - 1 + count) % count;
                }
                if (this.canvas_.CheckKeyRepeat(canvas_.B_DOWN))
                {
                    this.select_ = (this.select_ + 1) % count;
                }
                // The same 5-row window rule as above keeps the cursor visible after it wraps. For
                // example, wrapping to row 3 of 9 from the bottom pulls the scroll back to 3.
                int listRows = 5;
                if (this.scrollValue_ > this.select_)
                {
                    this.scrollValue_ = this.select_;
                }
                if (this.scrollValue_ + listRows <= this.select_)
                {
                    this.scrollValue_ = this.select_ - listRows + 1;
                }
                // The number of pages cycled by Left and Right depends on the type, with 2 as the
                // default. With one page, `page_` stays 0, because (0 - 1 + 1) % 1 = 0.
                int pageCount = 2;
                if (type == TYPE_TM_P3_CHARASELECT)
                {
                    pageCount = 3;
                }
                else if (type == TYPE_GAMEROOM2_FINISH_BONUS)
                {
                    pageCount = 2;
                }
                else if (type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_VACATION_P2_CAP_SELE_GADD || type == TYPE_INFO_GUESTLIST)
                {
                    pageCount = 4;
                }
                else if (type == TYPE_GAMEROOM2_SELE_GUEST || type == TYPE_GAMEROOM2_SELE_GUESTADD)
                {
                    pageCount = 4;
                }
                else if (type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
                {
                    pageCount = 1;
                }
                else if (type == TYPE_DEVEL_NV_SELE_DEVELOPER)
                {
                    pageCount = 1;
                }
                if (this.canvas_.CheckKeyRepeat(canvas_.B_LEFT))
                {
                    this.page_ = (this.page_ - 1 + pageCount) % pageCount;
                }
                if (this.canvas_.CheckKeyRepeat(canvas_.B_RIGHT))
                {
                    this.page_ = (this.page_ + 1) % pageCount;
                }
            }
            // Confirm is a press of B. When `Config.DEBUG_CMD` is set, the state of UI key 6 is
            // also accepted.
            if (this.canvas_.CheckKeyPulse(canvas_.B_B) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState((int)Canvas.UI_Key.UI_KEY_6)))
            {
                if (type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_GAMEROOM2_SELE_GUEST)
                {
                    // In the capture lists, ids -1 and -2 mark special rows: -1 opens the add
                    // screen and -2 reshuffles. Confirming any other id does nothing here.
                    int selectedId = ((java.lang.JInteger)this.ary1.ElementAt(this.select_)).IntValue();
                    if (selectedId == -1)
                    {
                        // At 7 or more partners, `EVENT_GR_MEMBER_MAX2` runs as an event instead of
                        // opening the add screen.
                        if (this.udat_.activityCapList_.Size() >= 7)
                        {
                            this.apdat_.ExecEvent(AppData.EVENT_GR_MEMBER_MAX2, null, null);
                        }
                        else
                        {
                            if (type == TYPE_VACATION_P2_CAP_SELE_G)
                            {
                                subForm_ = new SubForm(TYPE_VACATION_P2_CAP_SELE_GADD);
                            }
                            else if (type == TYPE_GAMEROOM2_SELE_GUEST)
                            {
                                subForm_ = new SubForm(TYPE_GAMEROOM2_SELE_GUESTADD);
                            }
                            // The add screen is kept in `subForm_` so that its result is handled
                            // at the top of a later update.
                            base.Push(subForm_);
                        }
                    }
                    else if (selectedId == -2)
                    {
                        // After the shuffle, the list is rebuilt in its new order, so the cursor
                        // and scroll go back to the top.
                        this.Proc_activityCapListSuffle();
                        this.Init_guestSelectCommon(type);
                        this.select_ = 0;
                        this.scrollValue_ = 0;
                    }
                }
                else
                {
                    if (type == TYPE_VACATION_P2_CAP_SELE_GADD || type == TYPE_GAMEROOM2_SELE_GUESTADD)
                    {
                        // The add screens list `GuestData`, and the chosen guest is appended to
                        // `activityCapList_` with no check for duplicates here.
                        GuestData addedGuest = (GuestData)this.ary1.ElementAt(this.select_);
                        this.udat_.activityCapList_.AddElement(addedGuest);
                        // Half the time the offset is 0. Otherwise it is 1 for `gender_` 0 and 2
                        // for any other value. The offset selects one of three events starting at
                        // `EVENT_INIT_GAMEROOM_ADDMSG00`.
                        int roll = game.GameUtil.Random(2);
                        int activityOffset = 0;
                        if (roll == 0)
                        {
                            activityOffset = 0;
                        }
                        else if (addedGuest.gender_ == 0)
                        {
                            activityOffset = 1;
                        }
                        else
                        {
                            activityOffset = 2;
                        }
                        // The message event's form is tagged with character type 1 and the added
                        // guest's id.
                        SubForm activityForm = this.apdat_.ExecEvent(AppData.EVENT_INIT_GAMEROOM_ADDMSG00 + activityOffset, null, null);
                        activityForm.humanCharaType_ = 1;
                        activityForm.humanCharaIndex_ = addedGuest.id_;
                        // A `result_` of 0 is the signal the parent list reads to move its cursor
                        // past the new entry.
                        result_ = 0;
                        base.Pop();
                        return;
                    }
                    else
                    {
                        // On the capture finish-bonus screen, confirm only closes the list.
                        if (type == TYPE_VACATION_P2_CAP_FINISH_BONUS)
                        {
                            base.Pop();
                            return;
                        }
                        if (type == TYPE_TM_P3_CHARASELECT)
                        {
                            GuestData entryGuest = (GuestData)this.ary1.ElementAt(this.select_);
                            // A guest on holiday gets a comment event offset by
                            // `GameUtil.Random(5)` from `EVENT_TMHOLIDAY_COMMENT1`, followed by an
                            // event that receives the guest's name.
                            if (entryGuest.IsTmHoliday())
                            {
                                SubForm holidayForm = this.apdat_.ExecEvent(AppData.EVENT_TMHOLIDAY_COMMENT1 + game.GameUtil.Random(5), null, null);
                                holidayForm.humanCharaType_ = 1;
                                holidayForm.humanCharaIndex_ = entryGuest.id_;
                                this.apdat_.ExecEvent(AppData.EVENT_TMHOLIDAY_COMMENT_AFTER, entryGuest.name_, null);
                            }
                            else if (!this.tmData_.IsEntryAble(entryGuest))
                            {
                                // Builds the text naming the tournament's entry rule. With
                                // `entry_type_` 0 the values index `generationData_` names;
                                // otherwise they index `GENDER_STR2`.
                                string text = System.String.Empty;
                                if (this.tmData_.entry_value_.Length == 1)
                                {
                                    text = ((this.tmData_.entry_type_ != 0) ? GuestData.GENDER_STR2[this.tmData_.entry_value_[0]] : this.apdat_.generationData_[this.tmData_.entry_value_[0]].name_);
                                }
                                else if (this.tmData_.entry_type_ == 0)
                                {
                                    text = System.String.Empty;
                                    // Several generation values are joined with "、". For example,
                                    // values {2, 3} give name 2, "、", name 3. With several values
                                    // and a nonzero type, only the first gender string is used.
                                    for (int i = 0; i < this.tmData_.entry_value_.Length; i++)
                                    {
                                        text += this.apdat_.generationData_[this.tmData_.entry_value_[i]].name_;
                                        if (i != this.tmData_.entry_value_.Length - 1)
                                        {
                                            text += "、";
                                        }
                                    }
                                }
                                else
                                {
                                    text = GuestData.GENDER_STR2[this.tmData_.entry_value_[0]];
                                }
                                // The event receives the tournament name and the rule text joined
                                // by a tab.
                                this.apdat_.ExecEvent(AppData.EVENT_TM_NOTENTRY, this.tmData_.name_ + "\t" + text, null);
                            }
                            else
                            {
                                // The dialog is kept in `dialog_`, so its answer is read by the
                                // tournament branch near the top of a later update.
                                this.dialog_ = this.MakeDialog(entryGuest.name_ + "选手<br>出场!\0\0\0\0", "出场\u3000\u3000\t不出场\0");
                                base.Push(this.dialog_);
                            }
                        }
                        else
                        {
                            if (type == TYPE_ASSO_CHALLENGE_SELE_G)
                            {
                                base.Pop();
                                return;
                            }
                            if (type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
                            {
                                base.Pop();
                                return;
                            }
                            // The clerk info form is pushed on top, and this list stays beneath
                            // it.
                            if (type == TYPE_CLERK_MANAGE)
                            {
                                GuestData clerk = (GuestData)ary1.ElementAt(select_);
                                SubForm clerkInfoForm = new SubForm(TYPE_CLERK_INFO2);
                                clerkInfoForm.guestData_ = clerk;
                                base.Push(clerkInfoForm);
                                return;
                            }
                            // Plays the main BGM and runs the game-room news event only if it has
                            // not run yet, then closes. The back key does the same for this type.
                            if (type == TYPE_GAMEROOM2_FINISH_BONUS)
                            {
                                this.apdat_.PlayBgmMain();
                                if (!this.apdat_.CheckAlreadyEvent(AppData.EVENT_NEWS_INIT_GAMEROOM))
                                {
                                    this.apdat_.ExecEvent(AppData.EVENT_NEWS_INIT_GAMEROOM, null, null);
                                }
                                base.Pop();
                                return;
                            }
                            if (type == TYPE_INFO_GUESTLIST)
                            {
                                GuestData infoGuest = (GuestData)this.ary1.ElementAt(this.select_);
                                SubForm charaInfoForm = new SubForm(TYPE_CHARA_INFO);
                                charaInfoForm.guestData_ = infoGuest;
                                base.Push(charaInfoForm);
                                return;
                            }
                            // The chosen developer's id goes into `develParam_[0]` before the list
                            // closes.
                            if (type == TYPE_DEVEL_NV_SELE_DEVELOPER)
                            {
                                GuestData develGuest = (GuestData)this.ary1.ElementAt(this.select_);
                                this.udat_.develParam_[0] = develGuest.id_;
                                base.Pop();
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                // Back refreshes the new-guest state for every type before closing. The game-room
                // finish-bonus type also gets the BGM and one-time news handling.
                if (this.apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
                {
                    this.udat_.RefreshNewGuest();
                    if (type == TYPE_GAMEROOM2_FINISH_BONUS)
                    {
                        this.apdat_.PlayBgmMain();
                        if (!this.apdat_.CheckAlreadyEvent(AppData.EVENT_NEWS_INIT_GAMEROOM))
                        {
                            this.apdat_.ExecEvent(AppData.EVENT_NEWS_INIT_GAMEROOM, null, null);
                        }
                    }
                    base.Pop();
                    return;
                }
                // Remove works only in the two capture lists and skips the -1 and -2 rows. The id
                // is looked up in `apdat_.guestData_`, that guest is taken out of
                // `activityCapList_`, and the list is rebuilt.
                if (this.apdat_.IsPushSoftLabel(AppData.SOFT_REMOVE))
                {
                    if (type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_GAMEROOM2_SELE_GUEST)
                    {
                        int guestId = ((java.lang.JInteger)this.ary1.ElementAt(this.select_)).IntValue();
                        if (guestId != -1 && guestId != -2)
                        {
                            GuestData removedGuest = this.apdat_.guestData_[guestId];
                            this.udat_.activityCapList_.RemoveElement(removedGuest);
                            this.Init_guestSelectCommon(type);
                        }
                    }
                }
                else if (this.apdat_.IsPushSoftLabel(AppData.SOFT_INFO))
                {
                    // On the add screens, info opens the character form with `isConfirm_` set for
                    // the selected guest.
                    if (type == TYPE_VACATION_P2_CAP_SELE_GADD || type == TYPE_GAMEROOM2_SELE_GUESTADD)
                    {
                        GuestData confirmGuest = (GuestData)this.ary1.ElementAt(this.select_);
                        SubForm confirmForm = new SubForm(TYPE_CHARA_INFO);
                        confirmForm.guestData_ = confirmGuest;
                        confirmForm.isConfirm_ = true;
                        base.Push(confirmForm);
                    }
                }
                else if (this.apdat_.IsPushSoftLabel(AppData.SOFT_BATTLE))
                {
                    // The battle soft key is not filtered by type. It opens the enemy info form,
                    // which shares this form's `tmData_`.
                    SubForm tmForm = new SubForm(TYPE_TM_P3ENEMYINFO);
                    tmForm.tmData_ = this.tmData_;
                    base.Push(tmForm);
                }
            }
        }

    }
}
