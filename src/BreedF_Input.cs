/*
 * Turns mouse input on the breeding screen into actions, steered by shared state fields.
 * gBreedScreen picks the view: 0 is the main view with its parent-picking modes, 1 is a detail
 * view, and 2 is the horse list. gBornMode and gRecoverMode pick the sub-view. MouseDown only
 * records which buttons a press lands on, in the lMD flags and gMDBreed. MouseMove turns drags
 * into scroll offsets, and MouseUp runs the action of the button released over, updating selection
 * and sort order and opening message boxes or BreedInfoF panels. Horse data sits in parallel gBHO_
 * arrays whose rows start at index 1; PushBornHorseList and ClearBornHorseList grow and empty them
 * together.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class BreedF : MonoBehaviour
{
    /// <summary>
    /// Handles one release. isPress is reset first, and every handler is guarded by !isPress, so at
    /// most one action runs per release even where button rectangles overlap. Checks run in the
    /// written order, so an earlier button wins. The water effect at the end runs only when nothing
    /// else took the release.
    /// </summary>
    public virtual void MouseUp()
    {
        int a;
        lPressPos = ControlF.MouseUpEvent();
        isPress = false;
        if (gBreedScreen == 0)
        {
            if (gBornMode == 0)
            {
                // Every button of this main view needs gFinishBreedStatus to be 0; otherwise only
                // the water effect at the end can react.
                if (!isPress && gFinishBreedStatus == 0 && ControlF.isMouseUp(PubF.ButAddActionPoint, lPressPos.x, lPressPos.y))
                {
                    RecoverAPF.Start_RecoverAP();
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                // Both the credits and coin buttons only show the not-available message; no
                // purchase starts here.
                if (!isPress && gFinishBreedStatus == 0 && ControlF.isMouseUp(PubF.ButAddCredits, lPressPos.x, lPressPos.y))
                {
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && gFinishBreedStatus == 0 && ControlF.isMouseUp(PubF.ButAddCoin, lPressPos.x, lPressPos.y))
                {
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && gFinishBreedStatus == 0 && ControlF.isMouseUp(ButBack, lPressPos.x, lPressPos.y))
                {
                    Back_Process();
                    SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && gFinishBreedStatus == 0 && ControlF.isMouseUp(ButBornHorseList, lPressPos.x, lPressPos.y))
                {
                    // Switches to the horse list (screen 2) and keeps the current gBHO_Select.
                    gBreedScreen = 2;
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                // Needs a selected row (gBHO_Select > 0). gBHO_ID.length > 0 already holds when
                // only slot 0 exists, so the selection check is the one that matters.
                if (gBHO_ID.length > 0 && gBHO_Select > 0 && !isPress && gFinishBreedStatus == 0 && ControlF.isMouseUp(ButHorseBorn, lPressPos.x, lPressPos.y))
                {
                    CheckHaveBornHorse();
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
            }
            else if ((gBornMode == 1 || gBornMode == 2))
            {
                // Pages cycle 1, 2, 3, 4, then back to 1, for example 4 + 1 = 5 wraps to 1. The
                // list view uses the same cycle.
                if (!isPress && ControlF.isMouseUp(ButPage, lPressPos.x, lPressPos.y))
                {
                    lBreedPage = lBreedPage + 1;
                    if (lBreedPage > 4)
                    {
                        lBreedPage = 1;
                    }
                    SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                // Rows are hit-tested only when the release lands inside the visible scroll area,
                // so rows scrolled out of view cannot be clicked.
                if (!isPress && PubF.CheckInArea(lPressPos, lSelectBornScrollDispArea) && (!isPress))
                {
                    a = 1;
                    // Rows start at 1; slot 0 of the row arrays is never hit-tested.
                    while (a <= ButSelectBorn.length - 1)
                    {
                        if (ControlF.isMouseUp((Rect) ButSelectBorn[a], lPressPos.x, lPressPos.y))
                        {
                            // A second click on the already highlighted row confirms it; a first
                            // click only highlights the row and records it through SelectBornFMID.
                            // Confirming in mode 1 moves to mode 2 and rebuilds the list with
                            // PrepareSelectBornList(1). Confirming in mode 2 opens the breeding
                            // panel.
                            if (lSelectBornSelectNo == a)
                            {
                                SelectBornFMID(a);
                                if (gBornMode == 1)
                                {
                                    gBornMode = 2;
                                    PrepareSelectBornList(1);
                                }
                                else
                                {
                                    // Packs twelve abilities of each parent into a string with
                                    // each value followed by "~". The order is SpeedPer, Power,
                                    // Green, Dirt, Rain, Starting, Control, TurnRound, Heart,
                                    // Oblique, Clockwise, CounterClock. For example, SpeedPer 80
                                    // and Power 65 start it as "80~65~", and the string ends with
                                    // a trailing "~".
                                    string BornFatherSpecial = string.Empty;
                                    string BornMotherSpecial = string.Empty;
                                    int BornFatherBreedPoint = 0;
                                    int BornMotherBreedPoint = 0;
                                    BornFatherSpecial = BornFatherSpecial + PubF.CStr(gBHO_SpeedPer[gBorn_Father_ArrNo]) + "~";
                                    BornFatherSpecial = BornFatherSpecial + PubF.CStr(gBHO_Power[gBorn_Father_ArrNo]) + "~";
                                    BornFatherSpecial = BornFatherSpecial + PubF.CStr(gBHO_Green[gBorn_Father_ArrNo]) + "~";
                                    BornFatherSpecial = BornFatherSpecial + PubF.CStr(gBHO_Dirt[gBorn_Father_ArrNo]) + "~";
                                    BornFatherSpecial = BornFatherSpecial + PubF.CStr(gBHO_Rain[gBorn_Father_ArrNo]) + "~";
                                    BornFatherSpecial = BornFatherSpecial + PubF.CStr(gBHO_Starting[gBorn_Father_ArrNo]) + "~";
                                    BornFatherSpecial = BornFatherSpecial + PubF.CStr(gBHO_Control[gBorn_Father_ArrNo]) + "~";
                                    BornFatherSpecial = BornFatherSpecial + PubF.CStr(gBHO_TurnRound[gBorn_Father_ArrNo]) + "~";
                                    BornFatherSpecial = BornFatherSpecial + PubF.CStr(gBHO_Heart[gBorn_Father_ArrNo]) + "~";
                                    BornFatherSpecial = BornFatherSpecial + PubF.CStr(gBHO_Oblique[gBorn_Father_ArrNo]) + "~";
                                    BornFatherSpecial = BornFatherSpecial + PubF.CStr(gBHO_Clockwise[gBorn_Father_ArrNo]) + "~";
                                    BornFatherSpecial = BornFatherSpecial + PubF.CStr(gBHO_CounterClock[gBorn_Father_ArrNo]) + "~";
                                    BornMotherSpecial = BornMotherSpecial + PubF.CStr(gBHO_SpeedPer[gBorn_Mother_ArrNo]) + "~";
                                    BornMotherSpecial = BornMotherSpecial + PubF.CStr(gBHO_Power[gBorn_Mother_ArrNo]) + "~";
                                    BornMotherSpecial = BornMotherSpecial + PubF.CStr(gBHO_Green[gBorn_Mother_ArrNo]) + "~";
                                    BornMotherSpecial = BornMotherSpecial + PubF.CStr(gBHO_Dirt[gBorn_Mother_ArrNo]) + "~";
                                    BornMotherSpecial = BornMotherSpecial + PubF.CStr(gBHO_Rain[gBorn_Mother_ArrNo]) + "~";
                                    BornMotherSpecial = BornMotherSpecial + PubF.CStr(gBHO_Starting[gBorn_Mother_ArrNo]) + "~";
                                    BornMotherSpecial = BornMotherSpecial + PubF.CStr(gBHO_Control[gBorn_Mother_ArrNo]) + "~";
                                    BornMotherSpecial = BornMotherSpecial + PubF.CStr(gBHO_TurnRound[gBorn_Mother_ArrNo]) + "~";
                                    BornMotherSpecial = BornMotherSpecial + PubF.CStr(gBHO_Heart[gBorn_Mother_ArrNo]) + "~";
                                    BornMotherSpecial = BornMotherSpecial + PubF.CStr(gBHO_Oblique[gBorn_Mother_ArrNo]) + "~";
                                    BornMotherSpecial = BornMotherSpecial + PubF.CStr(gBHO_Clockwise[gBorn_Mother_ArrNo]) + "~";
                                    BornMotherSpecial = BornMotherSpecial + PubF.CStr(gBHO_CounterClock[gBorn_Mother_ArrNo]) + "~";
                                    BornFatherBreedPoint = RuntimeServices.UnboxInt32(gBHO_BreedPoint[gBorn_Father_ArrNo]);
                                    BornMotherBreedPoint = RuntimeServices.UnboxInt32(gBHO_BreedPoint[gBorn_Mother_ArrNo]);
                                    // Leaves parent picking before the panel opens, so the view
                                    // underneath is the main view again.
                                    gBornMode = 0;
                                    // Mode 4 gets both parents: the father's HHC_No and name, then
                                    // the mother's, then both HOR_IDs read as 64-bit values, then
                                    // the two ability strings and the two breed points.
                                    BreedInfoF.Start_BreedInfo(4, RuntimeServices.UnboxInt32(gBHO_HHC_No[gBorn_Father_ArrNo]), (string) RuntimeServices.Coerce(gBHO_Name[gBorn_Father_ArrNo], typeof(string)), RuntimeServices.UnboxInt32(gBHO_HHC_No[gBorn_Mother_ArrNo]), (string) RuntimeServices.Coerce(gBHO_Name[gBorn_Mother_ArrNo], typeof(string)), RuntimeServices.UnboxInt64(gBHO_HOR_ID[gBorn_Father_ArrNo]), RuntimeServices.UnboxInt64(gBHO_HOR_ID[gBorn_Mother_ArrNo]), BornFatherSpecial, BornMotherSpecial, BornFatherBreedPoint, BornMotherBreedPoint);
                                }
                            }
                            else
                            {
                                // A first click on a new row moves the highlight there and records
                                // that horse at once.
                                lSelectBornSelectNo = a;
                                SelectBornFMID(a);
                            }
                            SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                            isPress = true;
                            break;
                        }
                        a++;
                    }
                }
                if (!isPress && ControlF.isMouseUp(ButSelectBornNo, lPressPos.x, lPressPos.y))
                {
                    // Cancels picking from either mode 1 or mode 2 straight back to mode 0.
                    gBornMode = 0;
                    SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                    isPress = true;
                }
            }
        }
        else if (gBreedScreen == 1)
        {
            if (!isPress && ControlF.isMouseUp(ButHorseDetailClose, lPressPos.x, lPressPos.y))
            {
                // Hides both horse models shown in the detail view and refreshes the selection
                // before returning to screen 0.
                ObjHorseMHPmodel.SetActive(false);
                ObjHorseFHPmodel.SetActive(false);
                ChangeSelectHorse();
                gBreedScreen = 0;
                SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                isPress = true;
            }
        }
        else if (gBreedScreen == 2)
        {
            // While gRecoverMode is on, only the recovery picker's buttons are checked; none of
            // the list's own buttons respond.
            if (gRecoverMode)
            {
                if (!isPress && PubF.CheckInArea(lPressPos, lRecoverScrollDispArea))
                {
                    a = 1;
                    while (a <= ButRecover.length - 1)
                    {
                        if (ControlF.isMouseUp((Rect) ButRecover[a], lPressPos.x, lPressPos.y))
                        {
                            // lRecover_SortNo turns the displayed recovery row into the index that
                            // RecoverSelect receives, the same way gBHO_SortNo maps rows of the
                            // main list.
                            RecoverSelect(RuntimeServices.UnboxInt32(lRecover_SortNo[a]));
                            Debug.Log("lRecover_SortNo=" + a);
                            SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                            isPress = true;
                            break;
                        }
                        a++;
                    }
                }
                if (!isPress && ControlF.isMouseUp(ButRecoverYes, lPressPos.x, lPressPos.y))
                {
                    PrepareRecoverHorse();
                    SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && ControlF.isMouseUp(ButRecoverNo, lPressPos.x, lPressPos.y))
                {
                    // Closes the recovery picker and leaves the list selection as it was.
                    gRecoverMode = false;
                    SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && ControlF.isMouseUp(ButCoinToRecover, lPressPos.x, lPressPos.y))
                {
                    // Only raises lConfirmCoinToRecover and opens the type 2 message box; no coins
                    // are spent in this method.
                    lConfirmCoinToRecover = true;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Breed_ConfirmCoinToRecover"), 2);
                    SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
                    isPress = true;
                }
            }
            else
            {
                if (!isPress && ControlF.isMouseUp(ButHorseListClose, lPressPos.x, lPressPos.y))
                {
                    gBreedScreen = 0;
                    SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && ControlF.isMouseUp(ButPage, lPressPos.x, lPressPos.y))
                {
                    lBreedPage = lBreedPage + 1;
                    if (lBreedPage > 4)
                    {
                        lBreedPage = 1;
                    }
                    SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && PubF.CheckInArea(lPressPos, gBreedScrollDispArea))
                {
                    if (!isPress)
                    {
                        a = 1;
                        while (a <= ButBreed.length - 1)
                        {
                            // ButBreed is tested before ButBreedLine, so a release on a spot
                            // covered by both opens the info panel instead of moving the
                            // selection.
                            if (ControlF.isMouseUp((Rect) ButBreed[a], lPressPos.x, lPressPos.y))
                            {
                                // gBHO_Select holds the displayed row; gBHO_SortNo[gBHO_Select]
                                // converts it into the data index used to read every gBHO_ array.
                                gBHO_Select = a;
                                // Mode 3 shows a single horse, so the second horse's number, name
                                // and HOR_ID are passed as 0, an empty string and 0L.
                                BreedInfoF.Start_BreedInfo(3, RuntimeServices.UnboxInt32(gBHO_HHC_No[RuntimeServices.UnboxInt32(gBHO_SortNo[gBHO_Select])]), (string) RuntimeServices.Coerce(gBHO_Name[RuntimeServices.UnboxInt32(gBHO_SortNo[gBHO_Select])], typeof(string)), 0, string.Empty, RuntimeServices.UnboxInt64(gBHO_HOR_ID[RuntimeServices.UnboxInt32(gBHO_SortNo[gBHO_Select])]), 0L);
                                SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                                isPress = true;
                                break;
                            }
                            a++;
                        }
                    }
                    if (!isPress)
                    {
                        a = 1;
                        while (a <= ButBreedLine.length - 1)
                        {
                            if (ControlF.isMouseUp((Rect) ButBreedLine[a], lPressPos.x, lPressPos.y))
                            {
                                // Clicking the already selected row again returns to the main view
                                // with that horse; clicking a different row only moves the
                                // selection and refreshes it.
                                if (gBHO_Select == a)
                                {
                                    gBreedScreen = 0;
                                }
                                else
                                {
                                    gBHO_Select = a;
                                    ChangeSelectHorse();
                                }
                                SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                                isPress = true;
                                break;
                            }
                            a++;
                        }
                    }
                }
                // Needs a selected row, gBHO_Born with at least one entry beyond slot 0, and a
                // selected horse whose Born value is not 0. The arrays hold boxed values, so the
                // comparisons go through RuntimeServices.
                if (!isPress && gBHO_Select > 0 && gBHO_Born.length > 1 && !RuntimeServices.EqualityOperator(gBHO_Born[RuntimeServices.UnboxInt32(gBHO_SortNo[gBHO_Select])], 0) && ControlF.isMouseUp(ButHorseRecover, lPressPos.x, lPressPos.y))
                {
                    // Checked in order. A BornFlag of exactly 100 refuses first. Next, a Recover
                    // count of 5 or more refuses; for example, Recover 5 gives Breed_Born5Horse.
                    // Only below 5 is lConfirmRecover set together with the confirmation box
                    // naming the horse.
                    if (RuntimeServices.EqualityOperator(gBHO_BornFlag[RuntimeServices.UnboxInt32(gBHO_SortNo[gBHO_Select])], 100))
                    {
                        MsgBoxF.Start_MsgBox(TxtF.getMsg("Breed_100Per"), 1);
                    }
                    else if (!(PubF.ObjVal(gBHO_Recover[RuntimeServices.UnboxInt32(gBHO_SortNo[gBHO_Select])]) < 5))
                    {
                        MsgBoxF.Start_MsgBox(TxtF.getMsg("Breed_Born5Horse"), 1);
                    }
                    else
                    {
                        lConfirmRecover = true;
                        MsgBoxF.Start_MsgBox(TxtF.getMsg("Breed_RecoverMethod", (string) RuntimeServices.Coerce(gBHO_Name[RuntimeServices.UnboxInt32(gBHO_SortNo[gBHO_Select])], typeof(string))), 2);
                    }
                    // The select sound and isPress apply whichever of the three messages was
                    // shown.
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && gBHO_Select > 0 && ControlF.isMouseUp(ButHorseToDelete, lPressPos.x, lPressPos.y))
                {
                    // The caller has already checked gBHO_Select > 0, which
                    // DeleteBreedHorseProcess relies on to read the name.
                    DeleteBreedHorseProcess();
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                // Each sort button owns a pair of codes: the even code for a first press, the odd
                // one for a repeat. Name uses 2 and 3, so 2 becomes 3, while 3 or any other code
                // becomes 2. The list is re-sorted immediately.
                if (!isPress && ControlF.isMouseUp(ButSortName, lPressPos.x, lPressPos.y))
                {
                    if (gBHO_SortBy == 2)
                    {
                        gBHO_SortBy = 3;
                    }
                    else
                    {
                        gBHO_SortBy = 2;
                    }
                    SortBornHorseList(gBHO_SortBy);
                    Debug.Log("gBHO_SortBy=" + gBHO_SortBy);
                    SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                // Grade, Born and Sex sorting respond only on page 1, with codes 4/5, 6/7 and 8/9.
                // Page 2 has Distance, RunningMethod, Green, Dirt and Rain, with codes 10/11
                // through 18/19. Pages 3 and 4 offer only the name sort.
                if (!isPress && lBreedPage == 1 && ControlF.isMouseUp(ButSortGrade, lPressPos.x, lPressPos.y))
                {
                    if (gBHO_SortBy == 4)
                    {
                        gBHO_SortBy = 5;
                    }
                    else
                    {
                        gBHO_SortBy = 4;
                    }
                    SortBornHorseList(gBHO_SortBy);
                    SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && lBreedPage == 1 && ControlF.isMouseUp(ButSortBorn, lPressPos.x, lPressPos.y))
                {
                    if (gBHO_SortBy == 6)
                    {
                        gBHO_SortBy = 7;
                    }
                    else
                    {
                        gBHO_SortBy = 6;
                    }
                    SortBornHorseList(gBHO_SortBy);
                    SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && lBreedPage == 1 && ControlF.isMouseUp(ButSortSex, lPressPos.x, lPressPos.y))
                {
                    if (gBHO_SortBy == 8)
                    {
                        gBHO_SortBy = 9;
                    }
                    else
                    {
                        gBHO_SortBy = 8;
                    }
                    SortBornHorseList(gBHO_SortBy);
                    SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && lBreedPage == 2 && ControlF.isMouseUp(ButSortDistance, lPressPos.x, lPressPos.y))
                {
                    if (gBHO_SortBy == 10)
                    {
                        gBHO_SortBy = 11;
                    }
                    else
                    {
                        gBHO_SortBy = 10;
                    }
                    SortBornHorseList(gBHO_SortBy);
                    SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && lBreedPage == 2 && ControlF.isMouseUp(ButSortRunningMethod, lPressPos.x, lPressPos.y))
                {
                    if (gBHO_SortBy == 12)
                    {
                        gBHO_SortBy = 13;
                    }
                    else
                    {
                        gBHO_SortBy = 12;
                    }
                    SortBornHorseList(gBHO_SortBy);
                    SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && lBreedPage == 2 && ControlF.isMouseUp(ButSortGreen, lPressPos.x, lPressPos.y))
                {
                    if (gBHO_SortBy == 14)
                    {
                        gBHO_SortBy = 15;
                    }
                    else
                    {
                        gBHO_SortBy = 14;
                    }
                    SortBornHorseList(gBHO_SortBy);
                    SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && lBreedPage == 2 && ControlF.isMouseUp(ButSortDirt, lPressPos.x, lPressPos.y))
                {
                    if (gBHO_SortBy == 16)
                    {
                        gBHO_SortBy = 17;
                    }
                    else
                    {
                        gBHO_SortBy = 16;
                    }
                    SortBornHorseList(gBHO_SortBy);
                    SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (!isPress && lBreedPage == 2 && ControlF.isMouseUp(ButSortRain, lPressPos.x, lPressPos.y))
                {
                    if (gBHO_SortBy == 18)
                    {
                        gBHO_SortBy = 19;
                    }
                    else
                    {
                        gBHO_SortBy = 18;
                    }
                    SortBornHorseList(gBHO_SortBy);
                    SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                    isPress = true;
                }
            }
        }
        // On any screen, a release that no button took starts the water effect at the release
        // point, with gWaterInterval set to 250.
        if (!isPress && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
        {
            PubF.gWaterInterval = 250;
            PubF.gWaterLeft = (int)(lPressPos.x);
            PubF.gWaterTop = (int)(lPressPos.y);
            isPress = true;
        }
    }
    /// <summary>
    /// Records which buttons the press is over and performs no action. Only the flags of the
    /// current view are updated, except lMDBack, which is refreshed on every press.
    /// </summary>
    public virtual void MouseDown()
    {
        int a = 0;
        lPressPos = ControlF.MouseDownEvent();
        lMDBack = ControlF.isMouseDown(ButBack, lPressPos.x, lPressPos.y);
        if (gBreedScreen == 0)
        {
            if (gBornMode == 0)
            {
                lMDHorseBorn = ControlF.isMouseDown(ButHorseBorn, lPressPos.x, lPressPos.y);
                lMDBornHorseList = ControlF.isMouseDown(ButBornHorseList, lPressPos.x, lPressPos.y);
            }
            else if ((gBornMode == 1 || gBornMode == 2))
            {
                lMDPage = ControlF.isMouseDown(ButPage, lPressPos.x, lPressPos.y);
            }
        }
        else if (gBreedScreen == 2)
        {
            lMDPage = ControlF.isMouseDown(ButPage, lPressPos.x, lPressPos.y);
            lMDRecoverYes = ControlF.isMouseDown(ButRecoverYes, lPressPos.x, lPressPos.y);
            lMDCoinToRecover = ControlF.isMouseDown(ButCoinToRecover, lPressPos.x, lPressPos.y);
            // Row a spans content y from (a-1)*60 to a*60. With gBreedScrollPos.y 120 and an area
            // height of 300, row 1 (0–60) is skipped, rows 2 (60–120) through 8 (420–480) count as
            // visible, and row 9 (480–540) is skipped. This pass resets only the visible rows to
            // false.
            a = 1;
            while (a < gMDBreed.length)
            {
                if (!(gBreedScrollPos.y > a * 60) && !(gBreedScrollPos.y + gBreedScrollDispArea.height < (a - 1) * 60))
                {
                    gMDBreed[a] = (object) false;
                }
                a++;
            }
            // Row flags are set only for presses inside the scroll area; otherwise the visible
            // rows stay false from the reset above. Rows outside the window keep whatever value
            // they had before.
            if (PubF.CheckInArea(lPressPos, gBreedScrollDispArea))
            {
                a = 1;
                while (a < gMDBreed.length)
                {
                    if (!(gBreedScrollPos.y > a * 60) && !(gBreedScrollPos.y + gBreedScrollDispArea.height < (a - 1) * 60))
                    {
                        gMDBreed[a] = (object) ControlF.isMouseDown((Rect) ButBreed[a], lPressPos.x, lPressPos.y);
                    }
                    a++;
                }
            }
            lMDHorseRecover = ControlF.isMouseDown(ButHorseRecover, lPressPos.x, lPressPos.y);
            lMDHorseToDelete = ControlF.isMouseDown(ButHorseToDelete, lPressPos.x, lPressPos.y);
        }
    }
    /// <summary>
    /// Acts only when ControlF.gMouseMove is set, and clears it at the end so each move event
    /// scrolls once. ControlF.isMouseMove returns an offset for the given area, which is added to
    /// that area's scroll y.
    /// </summary>
    public virtual void MouseMove()
    {
        if (ControlF.gMouseMove)
        {
            lPressPos = ControlF.MouseMoveEvent();
            if (gBreedScreen == 0)
            {
                // Screen 0 always scrolls the parent-picking list, whatever gBornMode is. The
                // area's coordinates are truncated to int when it is rebuilt with ARect.
                lSelectBornScrollPos.y = lSelectBornScrollPos.y + ControlF.isMouseMove(PubF.ARect((int)(lSelectBornScrollDispArea.x), (int)(lSelectBornScrollDispArea.y), (int)(lSelectBornScrollDispArea.width), (int)(lSelectBornScrollDispArea.height)), lPressPos.x, lPressPos.y);
            }
            else if (gBreedScreen == 1)
            {
                lHorseDetailScrollPos.y = lHorseDetailScrollPos.y + ControlF.isMouseMove(PubF.ARect((int)(lHorseDetailScrollDispArea.x), (int)(lHorseDetailScrollDispArea.y), (int)(lHorseDetailScrollDispArea.width), (int)(lHorseDetailScrollDispArea.height)), lPressPos.x, lPressPos.y);
            }
            else if (gBreedScreen == 2)
            {
                // On screen 2 the list and the recovery area are both offered the same move,
                // whether or not gRecoverMode is on.
                gBreedScrollPos.y = gBreedScrollPos.y + ControlF.isMouseMove(PubF.ARect((int)(gBreedScrollDispArea.x), (int)(gBreedScrollDispArea.y), (int)(gBreedScrollDispArea.width), (int)(gBreedScrollDispArea.height)), lPressPos.x, lPressPos.y);
                lRecoverScrollPos.y = lRecoverScrollPos.y + ControlF.isMouseMove(PubF.ARect((int)(lRecoverScrollDispArea.x), (int)(lRecoverScrollDispArea.y), (int)(lRecoverScrollDispArea.width), (int)(lRecoverScrollDispArea.height)), lPressPos.x, lPressPos.y);
            }
            ControlF.gMouseMove = false;
        }
    }
    /// <summary>
    /// Asks to confirm retiring the selected horse. u is always true, so the box always opens and
    /// lConfirmRetire is set right after it. The name is read through gBHO_SortNo, so gBHO_Select
    /// must be above 0.
    /// </summary>
    public virtual void DeleteBreedHorseProcess()
    {
        bool u = true;
        if ((u?1:0) == 1)
        {
            MsgBoxF.Start_MsgBox(TxtF.getMsg("Breed_ConfirmRetire", (string) RuntimeServices.Coerce(gBHO_Name[RuntimeServices.UnboxInt32(gBHO_SortNo[gBHO_Select])], typeof(string))), 2);
            lConfirmRetire = true;
        }
    }
    /// <summary>
    /// Appends one default entry to every parallel gBHO_ array, to both row rectangle arrays, to
    /// gMDBreed and to the textures, so a single index keeps addressing the same horse everywhere.
    /// Numbers start at 0, text empty, rectangles at zero size, press flags false and textures
    /// null.
    /// </summary>
    public static void PushBornHorseList()
    {
        gBHO_ID.Push(0);
        gBHO_SortNo.Push(0);
        gBHO_Name.Push(string.Empty);
        gBHO_Age.Push(0);
        gBHO_Sex.Push(string.Empty);
        gBHO_BornFlag.Push(0);
        gBHO_MinDistance.Push(0);
        gBHO_MaxDistance.Push(0);
        gBHO_Distance.Push(0);
        gBHO_BRunningMethod.Push(string.Empty);
        gBHO_SpeedPer.Push(0);
        gBHO_Power.Push(0);
        gBHO_Green.Push(0);
        gBHO_Dirt.Push(0);
        gBHO_Rain.Push(0);
        gBHO_Starting.Push(0);
        gBHO_Control.Push(0);
        gBHO_TurnRound.Push(0);
        gBHO_Heart.Push(0);
        gBHO_Clockwise.Push(0);
        gBHO_CounterClock.Push(0);
        gBHO_Oblique.Push(0);
        gBHO_HR.Push(0);
        gBHO_Hair.Push(0);
        gBHO_HHC_No.Push(0);
        gBHO_HOR_ID.Push(0);
        gBHO_Grade.Push(0);
        gBHO_GradePer.Push(0);
        gBHO_SortGrade.Push(0);
        gBHO_INT.Push(0);
        gBHO_G1.Push(0);
        gBHO_G2.Push(0);
        gBHO_G3.Push(0);
        gBHO_SpecialList.Push(string.Empty);
        gBHO_SpecialList2.Push(string.Empty);
        gBHO_SpecialList3.Push(string.Empty);
        gBHO_SpecialList4.Push(string.Empty);
        gBHO_Born.Push(0);
        gBHO_BreedPoint.Push(0);
        gBHO_Recover.Push(0);
        gBHO_Father.Push(string.Empty);
        gBHO_Mother.Push(string.Empty);
        ButBreedLine.Push(new Rect(0, 0, 0, 0));
        ButBreed.Push(new Rect(0, 0, 0, 0));
        gMDBreed.Push(false);
        gBHO_Texture.Push(null);
    }
    /// <summary>
    /// Empties every array that PushBornHorseList grows, and the selection. No placeholder slot is
    /// left, so the next list load pushes it again (ChangeBornHorseInfo).
    /// </summary>
    public static void ClearBornHorseList()
    {
        // Clear empties each array in place, so the shared static fields keep referring to the
        // same array objects.
        foreach (UnityScript.Lang.Array lArr in new UnityScript.Lang.Array[] { gBHO_ID, gBHO_SortNo, gBHO_Name, gBHO_Age, gBHO_Sex, gBHO_BornFlag, gBHO_MinDistance, gBHO_MaxDistance, gBHO_Distance, gBHO_BRunningMethod, gBHO_SpeedPer, gBHO_Power, gBHO_Green, gBHO_Dirt, gBHO_Rain, gBHO_Starting, gBHO_Control, gBHO_TurnRound, gBHO_Heart, gBHO_Clockwise, gBHO_CounterClock, gBHO_Oblique, gBHO_HR, gBHO_Hair, gBHO_HHC_No, gBHO_HOR_ID, gBHO_Grade, gBHO_GradePer, gBHO_SortGrade, gBHO_INT, gBHO_G1, gBHO_G2, gBHO_G3, gBHO_SpecialList, gBHO_SpecialList2, gBHO_SpecialList3, gBHO_SpecialList4, gBHO_Born, gBHO_BreedPoint, gBHO_Recover, gBHO_Father, gBHO_Mother, ButBreedLine, ButBreed, gMDBreed, gBHO_Texture })
        {
            lArr.Clear();
        }
        gBHO_Select = 0;
    }
}
