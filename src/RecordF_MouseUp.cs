public partial class RecordF : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Handles one mouse or touch release on the record screen. The release is tested against one
    /// button at a time. The isPress flag records that the release has been used, so at most one
    /// button in a group reacts. The first match sets isPress, and each later test starts with
    /// !isPress and is skipped. There is one exception, the second gift loop, noted below. The
    /// method returns nothing; all its effects go through shared fields and the static helpers it
    /// calls.
    /// </summary>
    public virtual void MouseUp() {
        int index;
        // index is only a loop counter. Each loop below sets it back to 1 before use, so the
        // starting value of zero is never read.
        index = default(int);
        // The release position is stored in a field rather than a local. Every hit test below
        // reads lPressPos.x and lPressPos.y, and some calls pass the whole value on to
        // PubF.CheckInArea.
        lPressPos = ControlF.MouseUpEvent();
        // isPress is reset on every release, so the previous release's consumed state cannot block
        // this one.
        isPress = false;
        // All button handling for the record screen runs only when lRecordScreen is 0. With any
        // other value, the only thing checked is the water effect at the end of the method.
        if (lRecordScreen == 0) {
            // The shared header buttons (action points, credits, coins) are tested first. A
            // release on one of them is consumed before any record button is considered.
            if (!isPress && ControlF.isMouseUp(PubF.ButAddActionPoint, lPressPos.x, lPressPos.y)) {
                // The action-point button opens the recovery dialog through RecoverAPF. No other
                // record state is touched.
                RecoverAPF.Start_RecoverAP();
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                isPress = true;
            }
            if (!isPress && ControlF.isMouseUp(PubF.ButAddCredits, lPressPos.x, lPressPos.y)) {
                // Credits and coins both show the same not-available message with message box mode
                // 1, play the select sound, and consume the press.
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                isPress = true;
            }
            if (!isPress && ControlF.isMouseUp(PubF.ButAddCoin, lPressPos.x, lPressPos.y)) {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                isPress = true;
            }
            if (!isPress && ControlF.isMouseUp(ButBack, lPressPos.x, lPressPos.y)) {
                // Back_Process runs first, and the close sound rather than the select sound is
                // played afterwards.
                Back_Process();
                SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                isPress = true;
            }
            // The help button responds only when user recovery is allowed and no record sub-type
            // is open. Here it only plays a sound and consumes the press, so nothing else handles
            // that release.
            if (!isPress && PubF.gAllowUserRecover && gRecordSubType == string.Empty && ControlF.isMouseUp(ButHelp, lPressPos.x, lPressPos.y)) {
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                isPress = true;
            }
            // An empty gRecordSubType means the category menu is showing. A non-empty value means
            // a detail list is open, and the else branch handles the list controls instead.
            if (gRecordSubType == string.Empty) {
                if (!isPress && ControlF.isMouseUp(ButUserRecord, lPressPos.x, lPressPos.y)) {
                    // The category tabs only set gRecordType to 1, 2, 3 or 4. That value then
                    // decides which group of sub-type buttons the chain starting at the
                    // scroll-area check will test. No records are loaded at this point.
                    gRecordType = 1;
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && ControlF.isMouseUp(ButHorseRecord, lPressPos.x, lPressPos.y)) {
                    gRecordType = 2;
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && ControlF.isMouseUp(ButUserGroupRecord, lPressPos.x, lPressPos.y)) {
                    gRecordType = 3;
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                // The bet tab works only when PubF.gAllowBet is set. Otherwise a release on its
                // rect falls through, and gRecordType keeps its previous value.
                if (!isPress && PubF.gAllowBet && ControlF.isMouseUp(ButBet, lPressPos.x, lPressPos.y)) {
                    gRecordType = 4;
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                // The else-if chain that follows binds to the inner gRecordType == 1 test, not to
                // the area test. So every sub-type button, for all four types, is tested only when
                // the release lies inside lRecordScrollDispArea. A release outside that area opens
                // no record even if it lands on a button rect.
                if (PubF.CheckInArea(lPressPos, lRecordScrollDispArea)) if (gRecordType == 1) {
                    if (!isPress && ControlF.isMouseUp(ButUserG1Champ, lPressPos.x, lPressPos.y)) {
                        // The sub-type string is assigned before Load_Record is called. That makes
                        // gRecordSubType non-empty from this point on, so the next release takes
                        // the detail branch.
                        gRecordSubType = "UserG1Champ";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                    // The G2 champion button follows the same pattern. It sets its sub-type
                    // string, loads, plays the select sound and consumes the press.
                    if (!isPress && ControlF.isMouseUp(ButUserG2Champ, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "UserG2Champ";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                    if (!isPress && ControlF.isMouseUp(ButUserChamp, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "UserChamp";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                    // This button opens the current-period top trainer list. The history toggle
                    // later in the method can switch it to UserTopTrainer, and the top-count
                    // toggle can switch it to UserNoofTopTrainer.
                    if (!isPress && ControlF.isMouseUp(ButUserTopTrainerCur, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "UserTopTrainerCur";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                    if (!isPress && ControlF.isMouseUp(ButUserNoofG1, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "UserNoofG1";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                    if (!isPress && ControlF.isMouseUp(ButUserFullWin, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "UserFullWin";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                } else if (gRecordType == 2) {
                    // Type 2 offers three horse lists. HorseRaceSeries gets its own series-number
                    // buttons in the detail branch.
                    if (!isPress && ControlF.isMouseUp(ButHorseChamp, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "HorseChamp";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                    if (!isPress && ControlF.isMouseUp(ButHorseTopHorseCur, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "HorseTopHorseCur";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                    if (!isPress && ControlF.isMouseUp(ButHorseRaceSeries, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "HorseRaceSeries";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                } else if (gRecordType == 3) {
                    // Type 3 offers four group lists, each opened in the same way as the user
                    // lists above.
                    if (!isPress && ControlF.isMouseUp(ButGroupG1Champ, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "GroupG1Champ";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                    if (!isPress && ControlF.isMouseUp(ButGroupChamp, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "GroupChamp";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                    if (!isPress && ControlF.isMouseUp(ButGroupTopGroupCur, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "GroupTopGroupCur";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                    if (!isPress && ControlF.isMouseUp(ButGroupNoofG1, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "GroupNoofG1";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                } else if (gRecordType == 4) {
                    // Type 4 offers three bet lists. This group is reached only after the bet tab
                    // has set gRecordType to 4, which in turn needs PubF.gAllowBet.
                    if (!isPress && ControlF.isMouseUp(ButUserBet, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "UserBet";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                    if (!isPress && ControlF.isMouseUp(ButUserAccBet, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "UserAccBet";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                    if (!isPress && ControlF.isMouseUp(ButCurBet, lPressPos.x, lPressPos.y)) {
                        gRecordSubType = "CurBet";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                }
            } else {
                // Add-friend buttons are tested only when lAddFriendFunc is on and the release is
                // inside the detail scroll area. This stops presses on rows that are scrolled out
                // of view but still overlap other controls.
                if (!isPress && lAddFriendFunc && PubF.CheckInArea(lPressPos, lRecordDetailScrollDispArea)) {
                    index = 1;
                    // Row index covers the vertical band from (index - 1) * gColHeight to index *
                    // gColHeight in scroll content. A row is skipped when the scroll offset is
                    // below the row's bottom edge, or when the view's bottom is above the row's
                    // top edge. For example, with gColHeight 40, scroll y 100 and view height 200:
                    // row 2 is skipped because 100 > 80. Row 3 is tested, since 100 > 120 and 300
                    // < 80 are both false. Row 9 is skipped because 300 < 320. Index 0 is never
                    // tested.
                    for (; index < ButAddFriend.Length; index++) if (!(lRecordDetailScrollPos.y > index * gColHeight) && !(lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < (index - 1) * gColHeight) && ControlF.isMouseUp(ButAddFriend[index], lPressPos.x, lPressPos.y)) {
                        // The same row index is used to read the ID and name arrays of whichever
                        // list gRecordSubType names. So each list's arrays must be at least as
                        // long as ButAddFriend, or this lookup goes out of bounds.
                        string userId = string.Empty;
                        string userName = string.Empty;
                        if (gRecordSubType == "CoinChamp") {
                            // The ID goes through PubF.CStr. The name is read as an object and
                            // converted to string only when it is not already one. The same
                            // two-step read is repeated in every branch below.
                            userId = PubF.CStr(gRecordCoinChamp_UserID[index]);
                            object nameValue = gRecordCoinChamp_UserName[index];
                            // Boo.Lang.Runtime.RuntimeServices.Coerce turns a non-string value
                            // into a string, so the cast on the next line does not throw for
                            // non-string entries.
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "CoinChampHistory") {
                            userId = PubF.CStr(gRecordCoinChampHistory_UserID[index]);
                            object nameValue = gRecordCoinChampHistory_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserG1Champ") {
                            userId = PubF.CStr(gRecordUserG1Champ_UserID[index]);
                            object nameValue = gRecordUserG1Champ_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserG1ChampHistory") {
                            userId = PubF.CStr(gRecordUserG1ChampHistory_UserID[index]);
                            object nameValue = gRecordUserG1ChampHistory_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserG2Champ") {
                            userId = PubF.CStr(gRecordUserG2Champ_UserID[index]);
                            object nameValue = gRecordUserG2Champ_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserG2ChampHistory") {
                            userId = PubF.CStr(gRecordUserG2ChampHistory_UserID[index]);
                            object nameValue = gRecordUserG2ChampHistory_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserChamp") {
                            userId = PubF.CStr(gRecordUserChamp_UserID[index]);
                            object nameValue = gRecordUserChamp_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserChampHistory") {
                            userId = PubF.CStr(gRecordUserChampHistory_UserID[index]);
                            object nameValue = gRecordUserChampHistory_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserNoofG1") {
                            userId = PubF.CStr(gRecordUserNoofG1_UserID[index]);
                            object nameValue = gRecordUserNoofG1_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserTopTrainer") {
                            userId = PubF.CStr(gRecordUserTopTrainer_UserID[index]);
                            object nameValue = gRecordUserTopTrainer_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserTopTrainerCur") {
                            userId = PubF.CStr(gRecordUserTopTrainerCur_UserID[index]);
                            object nameValue = gRecordUserTopTrainerCur_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserTopTrainerPrev") {
                            userId = PubF.CStr(gRecordUserTopTrainerPrev_UserID[index]);
                            object nameValue = gRecordUserTopTrainerPrev_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserNoofTopTrainer") {
                            userId = PubF.CStr(gRecordUserNoofTopTrainer_UserID[index]);
                            object nameValue = gRecordUserNoofTopTrainer_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserFullWin") {
                            userId = PubF.CStr(gRecordUserFullWin_UserID[index]);
                            object nameValue = gRecordUserFullWin_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "HorseChamp") {
                            userId = PubF.CStr(gRecordHorseChamp_UserID[index]);
                            object nameValue = gRecordHorseChamp_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "HorseChampHistory") {
                            userId = PubF.CStr(gRecordHorseChampHistory_UserID[index]);
                            object nameValue = gRecordHorseChampHistory_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "HorseTopHorse") {
                            userId = PubF.CStr(gRecordHorseTopHorse_UserID[index]);
                            object nameValue = gRecordHorseTopHorse_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "HorseTopHorseCur") {
                            userId = PubF.CStr(gRecordHorseTopHorseCur_UserID[index]);
                            object nameValue = gRecordHorseTopHorseCur_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "HorseTopHorsePrev") {
                            userId = PubF.CStr(gRecordHorseTopHorsePrev_UserID[index]);
                            object nameValue = gRecordHorseTopHorsePrev_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "HorseNoofTopHorse") {
                            userId = PubF.CStr(gRecordHorseNoofTopHorse_UserID[index]);
                            object nameValue = gRecordHorseNoofTopHorse_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "GroupG1Champ") {
                            userId = PubF.CStr(gRecordGroupG1Champ_UserID[index]);
                            object nameValue = gRecordGroupG1Champ_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "GroupG1ChampHistory") {
                            userId = PubF.CStr(gRecordGroupG1ChampHistory_UserID[index]);
                            object nameValue = gRecordGroupG1ChampHistory_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "GroupChamp") {
                            userId = PubF.CStr(gRecordGroupChamp_UserID[index]);
                            object nameValue = gRecordGroupChamp_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "GroupChampHistory") {
                            userId = PubF.CStr(gRecordGroupChampHistory_UserID[index]);
                            object nameValue = gRecordGroupChampHistory_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "GroupTopGroup") {
                            userId = PubF.CStr(gRecordGroupTopGroup_UserID[index]);
                            object nameValue = gRecordGroupTopGroup_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "GroupTopGroupCur") {
                            userId = PubF.CStr(gRecordGroupTopGroupCur_UserID[index]);
                            object nameValue = gRecordGroupTopGroupCur_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "GroupTopGroupPrev") {
                            userId = PubF.CStr(gRecordGroupTopGroupPrev_UserID[index]);
                            object nameValue = gRecordGroupTopGroupPrev_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "GroupNoofG1") {
                            userId = PubF.CStr(gRecordGroupNoofG1_UserID[index]);
                            object nameValue = gRecordGroupNoofG1_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "HorseRaceSeries") {
                            userId = PubF.CStr(gRecordRaceSeries_UserID[index]);
                            object nameValue = gRecordRaceSeries_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserBet") {
                            userId = PubF.CStr(gRecordUserBet_UserID[index]);
                            object nameValue = gRecordUserBet_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserBetHistory") {
                            userId = PubF.CStr(gRecordUserBetHistory_UserID[index]);
                            object nameValue = gRecordUserBetHistory_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserAccBet") {
                            userId = PubF.CStr(gRecordUserAccBet_UserID[index]);
                            object nameValue = gRecordUserAccBet_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "UserAccBetHistory") {
                            userId = PubF.CStr(gRecordUserAccBetHistory_UserID[index]);
                            object nameValue = gRecordUserAccBetHistory_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        } else if (gRecordSubType == "CurBet") {
                            userId = PubF.CStr(gRecordCurBet_UserID[index]);
                            object nameValue = gRecordCurBet_UserName[index];
                            if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
                            userName = (string)nameValue;
                        }
                        // The ID is written to FriendF.gAddFriend_UserID before it is validated.
                        // That shared field therefore holds the chosen row's ID even when the row
                        // is rejected on the next line.
                        FriendF.gAddFriend_UserID = userId;
                        // PubF.Val turns the ID into a number. Only values above zero open the
                        // confirmation. For a zero or negative ID, isPress stays false, so later
                        // controls may still act on this release.
                        if (!(PubF.Val(FriendF.gAddFriend_UserID) <= 0)) {
                            // lConfirmAddFriend is set together with a mode 2 message box. That is
                            // a different mode from the mode 1 notices used elsewhere in this
                            // method. The message text is built from the RaceResult_AddFriend
                            // entry with the row's user name.
                            lConfirmAddFriend = true;
                            MsgBoxF.Start_MsgBox(TxtF.getMsg("RaceResult_AddFriend", userName), 2);
                            SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                            isPress = true;
                        }
                        // The loop stops at the first visible row whose button was hit, whether or
                        // not the ID was accepted. So a release can match at most one add-friend
                        // row.
                        break;
                    }
                }
                // Gift rows are tested only on the last page (lCurPage equal to lMaxPage), only
                // when lAddGiftFunc is on, and only inside the detail scroll area. The rows use
                // the same visibility band as the add-friend rows.
                if (!isPress && lAddGiftFunc && lCurPage == lMaxPage && PubF.CheckInArea(lPressPos, lRecordDetailScrollDispArea)) {
                    index = 1;
                    // The horse gift button list is held as untyped elements. Each element is cast
                    // to Rect before the hit test, and the text shown comes from
                    // gRecordGift_HorseList at the same index.
                    for (; index < ButRecordGift_Horse.length; index++) if (!(lRecordDetailScrollPos.y > index * gColHeight) && !(lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < (index - 1) * gColHeight) && ControlF.isMouseUp((UnityEngine.Rect)ButRecordGift_Horse[index], lPressPos.x, lPressPos.y)) {
                        object giftText = gRecordGift_HorseList[index];
                        if (!(giftText is string)) giftText = Boo.Lang.Runtime.RuntimeServices.Coerce(giftText, typeof(string));
                        // The gift text is shown as a mode 1 message box. No record state changes,
                        // so pressing a gift row only displays its description.
                        MsgBoxF.Start_MsgBox((string)giftText, 1);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                        break;
                    }
                    // The item loop does not test isPress in its condition. So after a horse gift
                    // row has matched, the same release is still tested against the item rows.
                    index = 1;
                    // Item gift rows use the same visibility band and the same untyped-to-Rect
                    // cast, with their text read from gRecordGift_ItemList.
                    for (; index < ButRecordGift_Item.length; index++) if (!(lRecordDetailScrollPos.y > index * gColHeight) && !(lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < (index - 1) * gColHeight) && ControlF.isMouseUp((UnityEngine.Rect)ButRecordGift_Item[index], lPressPos.x, lPressPos.y)) {
                        object giftText = gRecordGift_ItemList[index];
                        if (!(giftText is string)) giftText = Boo.Lang.Runtime.RuntimeServices.Coerce(giftText, typeof(string));
                        MsgBoxF.Start_MsgBox((string)giftText, 1);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                        break;
                    }
                }
                // The page button appears to do anything only when there is more than one page. It
                // moves forward and wraps round: with lMaxPage 3, page 3 becomes 4 and is then
                // reset to 1.
                if (!isPress && lMaxPage > 1 && ControlF.isMouseUp(ButPage, lPressPos.x, lPressPos.y)) {
                    lCurPage++;
                    if (lCurPage > lMaxPage) lCurPage = 1;
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                // The history button turns a current list into its history or all-time counterpart
                // and reloads. For a sub-type not listed here, no reload happens, but the sound
                // still plays and the press is still consumed. This block never switches from
                // history back to current.
                if (!isPress && lHistory && ControlF.isMouseUp(ButHistory, lPressPos.x, lPressPos.y)) {
                    if (gRecordSubType == "CoinChamp") {
                        gRecordSubType = "CoinChampHistory";
                        Load_Record();
                    } else if (gRecordSubType == "UserG1Champ") {
                        gRecordSubType = "UserG1ChampHistory";
                        Load_Record();
                    } else if (gRecordSubType == "UserG2Champ") {
                        gRecordSubType = "UserG2ChampHistory";
                        Load_Record();
                    } else if (gRecordSubType == "UserChamp") {
                        gRecordSubType = "UserChampHistory";
                        Load_Record();
                    } else if (gRecordSubType == "UserTopTrainerCur") {
                        gRecordSubType = "UserTopTrainer";
                        Load_Record();
                    } else if (gRecordSubType == "HorseChamp") {
                        gRecordSubType = "HorseChampHistory";
                        Load_Record();
                    } else if (gRecordSubType == "HorseTopHorseCur") {
                        gRecordSubType = "HorseTopHorse";
                        Load_Record();
                    } else if (gRecordSubType == "GroupG1Champ") {
                        gRecordSubType = "GroupG1ChampHistory";
                        Load_Record();
                    } else if (gRecordSubType == "GroupChamp") {
                        gRecordSubType = "GroupChampHistory";
                        Load_Record();
                    } else if (gRecordSubType == "GroupTopGroupCur") {
                        gRecordSubType = "GroupTopGroup";
                        Load_Record();
                    } else if (gRecordSubType == "UserBet") {
                        gRecordSubType = "UserBetHistory";
                        Load_Record();
                    } else if (gRecordSubType == "UserAccBet") {
                        gRecordSubType = "UserAccBetHistory";
                        Load_Record();
                    }
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                // The top-count button has an effect only for the current top trainer and current
                // top horse lists. For any other sub-type it only plays a sound and consumes the
                // press.
                if (!isPress && lNoofTop && ControlF.isMouseUp(ButNoofTop, lPressPos.x, lPressPos.y)) {
                    if (gRecordSubType == "UserTopTrainerCur") {
                        gRecordSubType = "UserNoofTopTrainer";
                        Load_Record();
                    } else if (gRecordSubType == "HorseTopHorseCur") {
                        gRecordSubType = "HorseNoofTopHorse";
                        Load_Record();
                    }
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                // Only one reload handler applies, the one matching the current sub-type, and each
                // calls its own loader with false. Sub-types not listed in this chain have no
                // reload button handling here.
                if (gRecordSubType == "UserG1Champ") {
                    if (!isPress && ControlF.isMouseUp(ButPressReload, lPressPos.x, lPressPos.y)) {
                        // The reload branch writes the same marker text to the Unity log for every
                        // sub-type. Only the loader that follows differs.
                        UnityEngine.Debug.Log("ButPressReload");
                        Load_RecordUserG1Champ(false);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                } else if (gRecordSubType == "UserG2Champ") {
                    if (!isPress && ControlF.isMouseUp(ButPressReload, lPressPos.x, lPressPos.y)) {
                        UnityEngine.Debug.Log("ButPressReload");
                        Load_RecordUserG2Champ(false);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                } else if (gRecordSubType == "UserChamp") {
                    if (!isPress && ControlF.isMouseUp(ButPressReload, lPressPos.x, lPressPos.y)) {
                        UnityEngine.Debug.Log("ButPressReload");
                        Load_RecordUserChamp(false);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                } else if (gRecordSubType == "UserNoofG1") {
                    if (!isPress && ControlF.isMouseUp(ButPressReload, lPressPos.x, lPressPos.y)) {
                        UnityEngine.Debug.Log("ButPressReload");
                        Load_RecordUserNoofG1(false);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                } else if (gRecordSubType == "HorseChamp") {
                    if (!isPress && ControlF.isMouseUp(ButPressReload, lPressPos.x, lPressPos.y)) {
                        UnityEngine.Debug.Log("ButPressReload");
                        Load_RecordHorseChamp(false);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                } else if (gRecordSubType == "GroupG1Champ") {
                    if (!isPress && ControlF.isMouseUp(ButPressReload, lPressPos.x, lPressPos.y)) {
                        UnityEngine.Debug.Log("ButPressReload");
                        Load_RecordGroupG1Champ(false);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                } else if (gRecordSubType == "GroupChamp") {
                    if (!isPress && ControlF.isMouseUp(ButPressReload, lPressPos.x, lPressPos.y)) {
                        UnityEngine.Debug.Log("ButPressReload");
                        Load_RecordGroupChamp(false);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                } else if (gRecordSubType == "GroupNoofG1") {
                    if (!isPress && ControlF.isMouseUp(ButPressReload, lPressPos.x, lPressPos.y)) {
                        UnityEngine.Debug.Log("ButPressReload");
                        Load_RecordGroupNoofG1(false);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                } else if (gRecordSubType == "HorseRaceSeries") {
                    // For race series, each series-number button from index 1 upward loads that
                    // series by its index. ButSeriesNo[0] is never tested.
                    index = 1;
                    for (; index < ButSeriesNo.Length; index++) if (!isPress && ControlF.isMouseUp(ButSeriesNo[index], lPressPos.x, lPressPos.y)) {
                        // Load_RecordRaceSeries gets the button's index. gRecordSubType stays
                        // HorseRaceSeries, so the same series buttons remain active afterwards.
                        Load_RecordRaceSeries(index);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                        break;
                    }
                } else if (gRecordSubType == "UserTopTrainer") {
                    // The previous-period button for the top trainer history works only on page 1.
                    // On any later page a release on its rect is ignored by this branch.
                    if (!isPress && lCurPage == 1 && ControlF.isMouseUp(ButUserTopTrainerPrev, lPressPos.x, lPressPos.y)) {
                        UnityEngine.Debug.Log("ButUserTopTrainerPrev");
                        gRecordSubType = "UserTopTrainerPrev";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                } else if (gRecordSubType == "HorseTopHorse") {
                    // Horse top history follows the same page-1 rule for switching to the
                    // previous-period list.
                    if (!isPress && lCurPage == 1 && ControlF.isMouseUp(ButHorseTopHorsePrev, lPressPos.x, lPressPos.y)) {
                        UnityEngine.Debug.Log("ButHorseTopHorsePrev");
                        gRecordSubType = "HorseTopHorsePrev";
                        Load_Record();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                } else if (gRecordSubType == "GroupTopGroup" && !isPress && lCurPage == 1 && ControlF.isMouseUp(ButGroupTopGroupPrev, lPressPos.x, lPressPos.y)) {
                    UnityEngine.Debug.Log("ButGroupTopGroupPrev");
                    gRecordSubType = "GroupTopGroupPrev";
                    Load_Record();
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
            }
        }
        // The water effect is checked for every release, whatever lRecordScreen is. It still needs
        // the release not to have been consumed by a record button.
        if (!isPress && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y)) {
            PubF.gWaterInterval = 250;
            // The release position is stored as whole pixels. The cast to int drops any fractional
            // part.
            PubF.gWaterLeft = (int)lPressPos.x;
            PubF.gWaterTop = (int)lPressPos.y;
            isPress = true;
        }
    }
}
