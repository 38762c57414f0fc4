/*
 * Turns a pointer press or move into per-button pressed flags and scroll offsets for the screen
 * chosen by gMainScreen, and checks stock before a server step is flagged. MouseDown reads the
 * press position once into lPressPos and sets each lMD flag from ControlF.isMouseDown against the
 * matching But rect. MouseMove acts only while ControlF.gMouseMove is set, adds
 * ControlF.isMouseMove results to scroll positions, then clears the flag. The Prepare action
 * methods either open a message box or set NetProcessF.gNetProcessStart together with a
 * gConnectType code. The texture methods fill TexTemp fields with 60 by 60 copies of Resources
 * textures tinted by ComHorseF.getJockeyColor.
 */
using UnityEngine;

public partial class MainScrF : MonoBehaviour
{
    /// <summary>
    /// Only the flags that belong to the current gMainScreen (and, on screen 0, the current
    /// gSelectHorseInfo) are reassigned here. Every other lMD field keeps whatever value it last
    /// had, so code that reads a flag has to check the same screen state that was active when it
    /// was set.
    /// </summary>
    public virtual void MouseDown()
    {
        int i2;
        int i3;
        int i4;
        int i5;
        int i6;
        int i7;
        int i8;
        int i9;
        int i10;
        int i11;
        int i12;
        int i13;
        int i14;
        int i15;
        int i16;
        int i17;
        int i18;
        int i19;
        // The position is read once and reused for every hit test below, so all flags describe the
        // same press.
        lPressPos = ControlF.MouseDownEvent();
        // Screen 0 is handled by its own if, separate from the else-if chain for screens 4 to 16
        // further down. The two blocks cannot both run, because gMainScreen has a single value.
        if (gMainScreen == 0)
        {
            lMDStable = ControlF.isMouseDown(ButStable, lPressPos.x, lPressPos.y);
            lMDRun = ControlF.isMouseDown(ButRun, lPressPos.x, lPressPos.y);
            lMDBuyHorse = ControlF.isMouseDown(ButBuyHorse, lPressPos.x, lPressPos.y);
            lMDCup = ControlF.isMouseDown(ButCup, lPressPos.x, lPressPos.y);
            lMDShop = ControlF.isMouseDown(ButShop, lPressPos.x, lPressPos.y);
            lMDNews = ControlF.isMouseDown(ButNews, lPressPos.x, lPressPos.y);
            lMDHorseDetail = ControlF.isMouseDown(ButHorseDetail, lPressPos.x, lPressPos.y);
            lMDHorseTraining = ControlF.isMouseDown(ButHorseTraining, lPressPos.x, lPressPos.y);
            lMDHorseEat = ControlF.isMouseDown(ButHorseEat, lPressPos.x, lPressPos.y);
            lMDHorseItem = ControlF.isMouseDown(ButHorseItem, lPressPos.x, lPressPos.y);
            lMDHorseRace = ControlF.isMouseDown(ButHorseRace, lPressPos.x, lPressPos.y);
            // These six flags are cleared before the area test so they stay false when the press
            // is filtered out below. Without the clearing, a press from an earlier call could
            // still read as true.
            lMDHorseInfo = false;
            lMDHorseRecord = false;
            lMDHorseCup = false;
            lMDBreed = false;
            lMDHorseRetire = false;
            lMDHorseBorn = false;
            // The empty branches act as filters. For sub-screens 0, 1 and 2, the six horse-detail
            // buttons are tested only when the press lies inside that sub-screen's scroll display
            // area. For any other gHorseDetailScreen value they are always tested. For example, if
            // gHorseDetailScreen is 1 and the press is outside gHorseDetailRecordScrollDispArea,
            // all six flags stay false.
            if (gHorseDetailScreen == 0 && !PubF.CheckInArea(lPressPos, gHorseDetailScrollDispArea))
            {
            }
            else if (gHorseDetailScreen == 1 && !PubF.CheckInArea(lPressPos, gHorseDetailRecordScrollDispArea))
            {
            }
            else if (gHorseDetailScreen == 2 && !PubF.CheckInArea(lPressPos, gHorseDetailCupScrollDispArea))
            {
            }
            else
            {
                lMDHorseInfo = ControlF.isMouseDown(ButHorseInfo, lPressPos.x, lPressPos.y);
                lMDHorseRecord = ControlF.isMouseDown(ButHorseRecord, lPressPos.x, lPressPos.y);
                lMDHorseCup = ControlF.isMouseDown(ButHorseCup, lPressPos.x, lPressPos.y);
                lMDBreed = ControlF.isMouseDown(ButBreed, lPressPos.x, lPressPos.y);
                lMDHorseRetire = ControlF.isMouseDown(ButHorseRetire, lPressPos.x, lPressPos.y);
                lMDHorseBorn = ControlF.isMouseDown(ButHorseBorn, lPressPos.x, lPressPos.y);
            }
            // These screen-0 buttons are tested whatever gSelectHorseInfo or gHorseDetailScreen
            // hold.
            lMDMonthPass = ControlF.isMouseDown(ButMonthPass, lPressPos.x, lPressPos.y);
            lMDFirstBuyHorse = ControlF.isMouseDown(ButFirstBuyHorse, lPressPos.x, lPressPos.y);
            lMDSecondBuyItem = ControlF.isMouseDown(ButSecondBuyItem, lPressPos.x, lPressPos.y);
            lMDSendPublicMsg = ControlF.isMouseDown(ButSendPublicMsg, lPressPos.x, lPressPos.y);
            lMDNextMonth = ControlF.isMouseDown(ButNextMonth, lPressPos.x, lPressPos.y);
            lMDHorseList = ControlF.isMouseDown(ButHorseList, lPressPos.x, lPressPos.y);
            lMDSmallEvents = ControlF.isMouseDown(ButSmallEvents, lPressPos.x, lPressPos.y);
            lMDHorseNameLeft = ControlF.isMouseDown(ButHorseNameLeft, lPressPos.x, lPressPos.y);
            lMDHorseNameRight = ControlF.isMouseDown(ButHorseNameRight, lPressPos.x, lPressPos.y);
            lMDChat = ControlF.isMouseDown(ButChat, lPressPos.x, lPressPos.y);
            // gSelectHorseInfo picks which panel's buttons are tested. Values 1, 3, 4, 5 and 6
            // each have a branch, and any other value tests no panel buttons.
            if (gSelectHorseInfo == 1)
            {
                if (gHorseDetailScreen == 2)
                {
                    // Slot 0 of the cup list flags is never written; the rows start at index 1.
                    for (i2 = 1; i2 < lMDCupList_StartRace.length; i2++)
                    {
                        lMDCupList_StartRace[i2] = false;
                    }
                    // Cup rows are tested only when the press is inside the cup scroll area, so a
                    // row that lies outside the visible window cannot register. The clearing loop
                    // above makes a press outside the area leave every row false.
                    if (PubF.CheckInArea(lPressPos, gHorseDetailCupScrollDispArea) == true)
                    {
                        for (i2 = 1; i2 < lMDCupList_StartRace.length; i2++)
                        {
                            lMDCupList_StartRace[i2] = ControlF.isMouseDown((Rect)ButCupList_StartRace[i2], lPressPos.x, lPressPos.y);
                        }
                    }
                }
            }
            else if (gSelectHorseInfo == 3)
            {
                // Same pattern as the cup rows: clear slots 1 and up, then test them only when the
                // press is inside gHorseTrainingScrollDispArea.
                for (i3 = 1; i3 < lMDNewTrain_Train.Length; i3++)
                {
                    lMDNewTrain_Train[i3] = false;
                }
                if (PubF.CheckInArea(lPressPos, gHorseTrainingScrollDispArea) == true)
                {
                    for (i3 = 1; i3 < lMDNewTrain_Train.Length; i3++)
                    {
                        lMDNewTrain_Train[i3] = ControlF.isMouseDown(ButNewTrain_Train[i3], lPressPos.x, lPressPos.y);
                    }
                }
                // The training option buttons outside the scroll list are tested without any area
                // filter.
                lMDNewTrain_Single = ControlF.isMouseDown(ButNewTrain_Single, lPressPos.x, lPressPos.y);
                lMDNewTrain_Double = ControlF.isMouseDown(ButNewTrain_Double, lPressPos.x, lPressPos.y);
                lMDNewTrain_Normal = ControlF.isMouseDown(ButNewTrain_Normal, lPressPos.x, lPressPos.y);
                lMDNewTrain_Hard = ControlF.isMouseDown(ButNewTrain_Hard, lPressPos.x, lPressPos.y);
                lMDNewTrain_Confirm = ControlF.isMouseDown(ButNewTrain_Confirm, lPressPos.x, lPressPos.y);
                lMDNewTrain_Hints = ControlF.isMouseDown(ButNewTrain_Hints, lPressPos.x, lPressPos.y);
            }
            else if (gSelectHorseInfo == 4)
            {
                // The item groups do not share a start index. lMDSelectItem and HA, HD, HI and HK
                // begin at 1, while HC, HE, HF, HG, HH, HJ and HL also test slot 0. Each But array
                // must be at least as long as its lMD array.
                for (i4 = 1; i4 < lMDSelectItem.Length; i4++)
                {
                    lMDSelectItem[i4] = ControlF.isMouseDown(ButSelectItem[i4], lPressPos.x, lPressPos.y);
                }
                for (i5 = 1; i5 < lMDSelectItemHA.Length; i5++)
                {
                    lMDSelectItemHA[i5] = ControlF.isMouseDown(ButSelectItemHA[i5], lPressPos.x, lPressPos.y);
                }
                for (i6 = 0; i6 < lMDSelectItemHC.Length; i6++)
                {
                    lMDSelectItemHC[i6] = ControlF.isMouseDown(ButSelectItemHC[i6], lPressPos.x, lPressPos.y);
                }
                for (i7 = 1; i7 < lMDSelectItemHD.Length; i7++)
                {
                    lMDSelectItemHD[i7] = ControlF.isMouseDown(ButSelectItemHD[i7], lPressPos.x, lPressPos.y);
                }
                for (i8 = 0; i8 < lMDSelectItemHE.Length; i8++)
                {
                    lMDSelectItemHE[i8] = ControlF.isMouseDown(ButSelectItemHE[i8], lPressPos.x, lPressPos.y);
                }
                for (i9 = 0; i9 < lMDSelectItemHF.Length; i9++)
                {
                    lMDSelectItemHF[i9] = ControlF.isMouseDown(ButSelectItemHF[i9], lPressPos.x, lPressPos.y);
                }
                for (i10 = 0; i10 < lMDSelectItemHG.Length; i10++)
                {
                    lMDSelectItemHG[i10] = ControlF.isMouseDown(ButSelectItemHG[i10], lPressPos.x, lPressPos.y);
                }
                for (i11 = 0; i11 < lMDSelectItemHH.Length; i11++)
                {
                    lMDSelectItemHH[i11] = ControlF.isMouseDown(ButSelectItemHH[i11], lPressPos.x, lPressPos.y);
                }
                for (i12 = 1; i12 < lMDSelectItemHI.Length; i12++)
                {
                    lMDSelectItemHI[i12] = ControlF.isMouseDown(ButSelectItemHI[i12], lPressPos.x, lPressPos.y);
                }
                for (i13 = 0; i13 < lMDSelectItemHJ.Length; i13++)
                {
                    lMDSelectItemHJ[i13] = ControlF.isMouseDown(ButSelectItemHJ[i13], lPressPos.x, lPressPos.y);
                }
                for (i14 = 1; i14 < lMDSelectItemHK.Length; i14++)
                {
                    lMDSelectItemHK[i14] = ControlF.isMouseDown(ButSelectItemHK[i14], lPressPos.x, lPressPos.y);
                }
                for (i15 = 0; i15 < lMDSelectItemHL.Length; i15++)
                {
                    lMDSelectItemHL[i15] = ControlF.isMouseDown(ButSelectItemHL[i15], lPressPos.x, lPressPos.y);
                }
                lMDHorseRopeColour = ControlF.isMouseDown(ButHorseRopeColour, lPressPos.x, lPressPos.y);
                lMDHorseFaceColour0 = ControlF.isMouseDown(ButHorseFaceColour0, lPressPos.x, lPressPos.y);
                lMDHorseFaceColour1 = ControlF.isMouseDown(ButHorseFaceColour1, lPressPos.x, lPressPos.y);
                lMDHorseFaceColour2 = ControlF.isMouseDown(ButHorseFaceColour2, lPressPos.x, lPressPos.y);
                lMDNewItem_Confirm = ControlF.isMouseDown(ButNewItem_Confirm, lPressPos.x, lPressPos.y);
                // The loop bound comes from ButShirtColour while the writes go to lMDShirtColour,
                // so lMDShirtColour needs at least as many slots.
                for (i16 = 1; i16 < ButShirtColour.Length; i16++)
                {
                    lMDShirtColour[i16] = false;
                }
                // Shirt colour flags are set only when the press is inside lShirtScrollDispArea,
                // so colours scrolled out of view cannot be picked.
                if (PubF.CheckInArea(lPressPos, lShirtScrollDispArea) == true)
                {
                    for (i16 = 1; i16 < ButShirtColour.Length; i16++)
                    {
                        lMDShirtColour[i16] = ControlF.isMouseDown(ButShirtColour[i16], lPressPos.x, lPressPos.y);
                    }
                }
            }
            else if (gSelectHorseInfo == 5)
            {
                // Both loops cover the same indexes from 1, so each lMDNewEat slot ends up holding
                // the result of the second loop.
                for (i17 = 1; i17 < lMDNewEat.Length; i17++)
                {
                    lMDNewEat[i17] = false;
                }
                for (i17 = 1; i17 < lMDNewEat.Length; i17++)
                {
                    lMDNewEat[i17] = ControlF.isMouseDown(ButNewEat[i17], lPressPos.x, lPressPos.y);
                }
                lMDNewEat_Confirm = ControlF.isMouseDown(ButNewEat_Confirm, lPressPos.x, lPressPos.y);
                lMDNewEat_Hints = ControlF.isMouseDown(ButNewEat_Hints, lPressPos.x, lPressPos.y);
                lMDNews_Hospital = ControlF.isMouseDown(ButNews_Hospital, lPressPos.x, lPressPos.y);
            }
            else if (gSelectHorseInfo == 6)
            {
                // Hospital choices follow the same pattern as the eat choices: slots 1 and up are
                // reset, then retested against ButNewHospital.
                for (i18 = 1; i18 < lMDNewHospital.Length; i18++)
                {
                    lMDNewHospital[i18] = false;
                }
                for (i18 = 1; i18 < lMDNewHospital.Length; i18++)
                {
                    lMDNewHospital[i18] = ControlF.isMouseDown(ButNewHospital[i18], lPressPos.x, lPressPos.y);
                }
                lMDNewHospital_Confirm = ControlF.isMouseDown(ButNewHospital_Confirm, lPressPos.x, lPressPos.y);
            }
        }
        if (gMainScreen == 4)
        {
            lMDRaceSeries = ControlF.isMouseDown(ButRaceSeries, lPressPos.x, lPressPos.y);
            lMDRaceStart = ControlF.isMouseDown(ButRaceStart, lPressPos.x, lPressPos.y);
        }
        else if (gMainScreen == 6)
        {
            lMDBetResultRaceStart = ControlF.isMouseDown(ButBetResultRaceStart, lPressPos.x, lPressPos.y);
        }
        else if (gMainScreen == 10)
        {
            lMDNews_News = ControlF.isMouseDown(ButNews_News, lPressPos.x, lPressPos.y);
            lMDNews_Events = ControlF.isMouseDown(ButNews_Events, lPressPos.x, lPressPos.y);
            lMDNews_Mail = ControlF.isMouseDown(ButNews_Mail, lPressPos.x, lPressPos.y);
            lMDNews_Gift = ControlF.isMouseDown(ButNews_Gift, lPressPos.x, lPressPos.y);
            lMDNews_User = ControlF.isMouseDown(ButNews_User, lPressPos.x, lPressPos.y);
            lMDNews_Friend = ControlF.isMouseDown(ButNews_Friend, lPressPos.x, lPressPos.y);
            lMDNews_Group = ControlF.isMouseDown(ButNews_Group, lPressPos.x, lPressPos.y);
            lMDNews_Bag = ControlF.isMouseDown(ButNews_Bag, lPressPos.x, lPressPos.y);
            lMDNews_LoginGift = ControlF.isMouseDown(ButNews_LoginGift, lPressPos.x, lPressPos.y);
            lMDNews_Setting = ControlF.isMouseDown(ButNews_Setting, lPressPos.x, lPressPos.y);
            lMDNews_Help = ControlF.isMouseDown(ButNews_Help, lPressPos.x, lPressPos.y);
        }
        else if (gMainScreen == 12)
        {
            lMDEvents1 = ControlF.isMouseDown(ButEvents1, lPressPos.x, lPressPos.y);
            lMDEvents2 = ControlF.isMouseDown(ButEvents2, lPressPos.x, lPressPos.y);
            lMDEvents3 = ControlF.isMouseDown(ButEvents3, lPressPos.x, lPressPos.y);
            // Gift-get flags live in PubF rather than on this class, so other code can read this
            // press result through PubF.
            for (i19 = 1; i19 < PubF.gMDEVT_GiftGet.length; i19++)
            {
                PubF.gMDEVT_GiftGet[i19] = false;
            }
            // Gift rows register only inside lEventScrollDispArea. Outside it they all stay false
            // after the clearing loop above.
            if (PubF.CheckInArea(lPressPos, lEventScrollDispArea) == true)
            {
                for (i19 = 1; i19 < PubF.gMDEVT_GiftGet.length; i19++)
                {
                    PubF.gMDEVT_GiftGet[i19] = ControlF.isMouseDown((Rect)PubF.ButEVT_GiftGet[i19], lPressPos.x, lPressPos.y);
                }
            }
            // The coin button is tested regardless of the scroll area check.
            lMDCoinChamp = ControlF.isMouseDown(ButCoinChamp, lPressPos.x, lPressPos.y);
        }
        else if (gMainScreen == 13)
        {
            lMDFirstBuyHorseBuy = ControlF.isMouseDown(ButFirstBuyHorseBuy, lPressPos.x, lPressPos.y);
        }
        else if (gMainScreen == 14)
        {
            lMDSecondBuyItemBuy = ControlF.isMouseDown(ButSecondBuyItemBuy, lPressPos.x, lPressPos.y);
        }
        else if (gMainScreen == 15)
        {
            lMDWorldRace = ControlF.isMouseDown(ButWorldRace, lPressPos.x, lPressPos.y);
            lMDChampionRace = ControlF.isMouseDown(ButChampionRace, lPressPos.x, lPressPos.y);
        }
        else if (gMainScreen == 16)
        {
            lMDRegisterWorldRaceConfirm = ControlF.isMouseDown(ButRegisterWorldRaceConfirm, lPressPos.x, lPressPos.y);
        }
    }

    /// <summary>
    /// Each move is handled once: nothing is done unless ControlF.gMouseMove is set, and the flag
    /// is cleared at the end of the block.
    /// </summary>
    public virtual void MouseMove()
    {
        if (ControlF.gMouseMove == true)
        {
            // lPressPos is shared with MouseDown, so after a move it holds the move position
            // rather than the last press.
            lPressPos = ControlF.MouseMoveEvent();
            if (gMainScreen == 0)
            {
                // Panels 1, 3, 5 and 6 all scroll the horse-detail list for the current
                // gHorseDetailScreen. Panel 4 has its own lists below.
                if (gSelectHorseInfo == 1 || gSelectHorseInfo == 3 || gSelectHorseInfo == 5 || gSelectHorseInfo == 6)
                {
                    if (gHorseDetailScreen == 0)
                    {
                        if (PubF.CheckInArea(lPressPos, gHorseDetailScrollDispArea) == true)
                        {
                            // The scroll delta is added to y only, so these lists scroll
                            // vertically. The area is rebuilt with int casts, so fractional
                            // coordinates are truncated; for example, an x of 10.7 is passed as
                            // 10.
                            gHorseDetailScrollPos.y += ControlF.isMouseMove(PubF.ARect((int)gHorseDetailScrollDispArea.x, (int)gHorseDetailScrollDispArea.y, (int)gHorseDetailScrollDispArea.width, (int)gHorseDetailScrollDispArea.height), lPressPos.x, lPressPos.y);
                        }
                    }
                    else if (gHorseDetailScreen == 1)
                    {
                        if (PubF.CheckInArea(lPressPos, gHorseDetailRecordScrollDispArea) == true)
                        {
                            gHorseDetailRecordScrollPos.y += ControlF.isMouseMove(PubF.ARect((int)gHorseDetailRecordScrollDispArea.x, (int)gHorseDetailRecordScrollDispArea.y, (int)gHorseDetailRecordScrollDispArea.width, (int)gHorseDetailRecordScrollDispArea.height), lPressPos.x, lPressPos.y);
                        }
                    }
                    else if (gHorseDetailScreen == 2)
                    {
                        if (PubF.CheckInArea(lPressPos, gHorseDetailCupScrollDispArea) == true)
                        {
                            gHorseDetailCupScrollPos.y += ControlF.isMouseMove(PubF.ARect((int)gHorseDetailCupScrollDispArea.x, (int)gHorseDetailCupScrollDispArea.y, (int)gHorseDetailCupScrollDispArea.width, (int)gHorseDetailCupScrollDispArea.height), lPressPos.x, lPressPos.y);
                        }
                    }
                    // On panel 3 the training list is adjusted as well. If the pointer is inside
                    // both areas, the same move is applied to both scroll positions.
                    if (gSelectHorseInfo == 3)
                    {
                        if (PubF.CheckInArea(lPressPos, gHorseTrainingScrollDispArea) == true)
                        {
                            gHorseTrainingScrollPos.y += ControlF.isMouseMove(PubF.ARect((int)gHorseTrainingScrollDispArea.x, (int)gHorseTrainingScrollDispArea.y, (int)gHorseTrainingScrollDispArea.width, (int)gHorseTrainingScrollDispArea.height), lPressPos.x, lPressPos.y);
                        }
                    }
                }
                // The item list and the shirt list are tested separately, so a point inside both
                // areas scrolls both.
                if (gSelectHorseInfo == 4)
                {
                    if (PubF.CheckInArea(lPressPos, gHorseItemScrollDispArea) == true)
                    {
                        gHorseItemScrollPos.y += ControlF.isMouseMove(PubF.ARect((int)gHorseItemScrollDispArea.x, (int)gHorseItemScrollDispArea.y, (int)gHorseItemScrollDispArea.width, (int)gHorseItemScrollDispArea.height), lPressPos.x, lPressPos.y);
                    }
                    if (PubF.CheckInArea(lPressPos, lShirtScrollDispArea) == true)
                    {
                        lShirtScrollPos.y += ControlF.isMouseMove(PubF.ARect((int)lShirtScrollDispArea.x, (int)lShirtScrollDispArea.y, (int)lShirtScrollDispArea.width, (int)lShirtScrollDispArea.height), lPressPos.x, lPressPos.y);
                    }
                }
            }
            else if (gMainScreen == 12)
            {
                // On screen 12 the event list is adjusted without a CheckInArea test first.
                lEventScrollPos.y += ControlF.isMouseMove(PubF.ARect((int)lEventScrollDispArea.x, (int)lEventScrollDispArea.y, (int)lEventScrollDispArea.width, (int)lEventScrollDispArea.height), lPressPos.x, lPressPos.y);
            }
            // Clearing here, still inside the if, ensures the next call does nothing until
            // ControlF.gMouseMove is set again.
            ControlF.gMouseMove = false;
        }
    }

    public virtual void CheckMouseClickObject()
    {
    }

    /// <summary>
    /// Returns false when lPos falls on any of the eight horse buttons tested here and true
    /// otherwise. The else-if chain stops at the first hit, but every hit gives the same result. It
    /// does not look at gMainScreen, so the result depends only on the rects.
    /// </summary>
    public virtual bool CheckClick2DButton(Vector2 lPos)
    {
        bool rtn = true;
        if (ControlF.isMouseDown(ButHorseDetail, lPos.x, lPos.y))
        {
            rtn = false;
        }
        else if (ControlF.isMouseDown(ButHorseTraining, lPos.x, lPos.y))
        {
            rtn = false;
        }
        else if (ControlF.isMouseDown(ButHorseEat, lPos.x, lPos.y))
        {
            rtn = false;
        }
        else if (ControlF.isMouseDown(ButHorseRace, lPos.x, lPos.y))
        {
            rtn = false;
        }
        else if (ControlF.isMouseDown(ButHorseNameLeft, lPos.x, lPos.y))
        {
            rtn = false;
        }
        else if (ControlF.isMouseDown(ButHorseNameRight, lPos.x, lPos.y))
        {
            rtn = false;
        }
        else if (ControlF.isMouseDown(ButHorseRetire, lPos.x, lPos.y))
        {
            rtn = false;
        }
        else if (ControlF.isMouseDown(ButHorseBorn, lPos.x, lPos.y))
        {
            rtn = false;
        }
        return rtn;
    }

    /// <summary>
    /// Flags the training request only when the current action points reach
    /// PubF.gTrainingActionPoint. Otherwise it opens RecoverAPF and sends nothing.
    /// </summary>
    public virtual void PrepareTraining()
    {
        var linkRtn = true;
        // The test is strictly less-than, so an equal balance passes. For example, 5 points
        // against a cost of 5 proceeds, while 4 starts recovery.
        if (PubF.getCurActionPoint() < PubF.gTrainingActionPoint)
        {
            linkRtn = false;
            RecoverAPF.Start_RecoverAP();
        }
        if (linkRtn)
        {
            // Both fields are set together, so the process flag is raised with the matching
            // connection code.
            NetProcessF.gNetProcessStart = true;
            NetProcessF.gConnectType = "H02";
        }
    }

    /// <summary>
    /// Checks credits first and then food stock for the chosen eat option. Any failure opens a
    /// message box and leaves the network flags untouched.
    /// </summary>
    public virtual void PrepareEat()
    {
        var linkRtn = true;
        // The credit check comes before any option check. With credits 10 and an eat cost of 20,
        // the message is built with the credit text from PubF.CStr(10), and no stock is checked.
        if ((PubF.gCredits < PubF.gEatCredits))
        {
            linkRtn = false;
            MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCredits", PubF.CStr(PubF.gCredits)), 1);
        }
        else if ((gTrainingNew_Eat == 3))
        {
            // Options 3, 4 and 5 check gUserFood1, gUserFood15 and gUserFood16 respectively. A
            // count of zero or below blocks the request, and the message names the option from
            // TxtF.TrainingNew_Eat. Any other option has no stock check.
            if ((PubF.gUserFood1 <= 0))
            {
                linkRtn = false;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_SpecialItemNoStock", TxtF.TrainingNew_Eat[3]), 1);
            }
        }
        else if ((gTrainingNew_Eat == 4))
        {
            if ((PubF.gUserFood15 <= 0))
            {
                linkRtn = false;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_SpecialItemNoStock", TxtF.TrainingNew_Eat[4]), 1);
            }
        }
        else if ((gTrainingNew_Eat == 5))
        {
            if ((PubF.gUserFood16 <= 0))
            {
                linkRtn = false;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_SpecialItemNoStock", TxtF.TrainingNew_Eat[5]), 1);
            }
        }
        // Reached with linkRtn still true only when every applicable check above passed.
        if ((linkRtn == true))
        {
            NetProcessF.gNetProcessStart = true;
            NetProcessF.gConnectType = "H08";
        }
    }

    /// <summary>
    /// Hospital option 5 is routed through the eat request, and options 1 to 4 through the hospital
    /// request, each guarded by its own stock count.
    /// </summary>
    public virtual void PrepareHospital()
    {
        var linkRtn = true;
        // Option 5 checks gUserFood1 but skips the credit check that PrepareEat makes.
        if ((gTrainingNew_Hospital == 5))
        {
            if ((PubF.gUserFood1 <= 0))
            {
                linkRtn = false;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_SpecialItemNoStock", TxtF.TrainingNew_Eat[3]), 1);
            }
            if ((linkRtn == true))
            {
                // Writing gTrainingNew_Eat to 3 selects the same option that PrepareEat links to
                // gUserFood1, and the change remains in the field after this call.
                gTrainingNew_Eat = 3;
                NetProcessF.gNetProcessStart = true;
                NetProcessF.gConnectType = "H08";
            }
        }
        else
        {
            // Options 1 to 4 each need at least one of the gUserItem slot with the same index. For
            // example, option 2 with gUserItem[2] equal to 0 shows the message and does not set
            // the network flags. Any option outside 1 to 5 goes through with no check.
            if ((gTrainingNew_Hospital == 1))
            {
                if ((PubF.gUserItem[1] <= 0))
                {
                    linkRtn = false;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Hospital_ItemNotEnough", TxtF.Horse_Item[1]), 1);
                }
            }
            else if ((gTrainingNew_Hospital == 2))
            {
                if ((PubF.gUserItem[2] <= 0))
                {
                    linkRtn = false;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Hospital_ItemNotEnough", TxtF.Horse_Item[2]), 1);
                }
            }
            else if ((gTrainingNew_Hospital == 3))
            {
                if ((PubF.gUserItem[3] <= 0))
                {
                    linkRtn = false;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Hospital_ItemNotEnough", TxtF.Horse_Item[3]), 1);
                }
            }
            else if ((gTrainingNew_Hospital == 4))
            {
                if ((PubF.gUserItem[4] <= 0))
                {
                    linkRtn = false;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Hospital_ItemNotEnough", TxtF.Horse_Item[4]), 1);
                }
            }
            if ((linkRtn == true))
            {
                NetProcessF.gNetProcessStart = true;
                NetProcessF.gConnectType = "H09";
            }
        }
    }

    /// <summary>
    /// Builds a tinted rope texture in TexTempRope, replacing the previous reference.
    /// </summary>
    public virtual void PrepareRopeTex(int lRopeColour)
    {
        // The blank texture is 60 by 60 RGBA32 with mipmaps enabled, and it becomes the target of
        // the copy below.
        TexTempRope = new Texture2D(60, 60, TextureFormat.RGBA32, true);
        PubF.CopyTex(TexTempRope, ((Texture2D)(Resources.Load("equipment_rope"))));
        // The field takes the texture returned by TexAddcolor rather than keeping the one
        // allocated above.
        TexTempRope = PubF.TexAddcolor(TexTempRope, ComHorseF.getJockeyColor(lRopeColour));
    }

    /// <summary>
    /// Every slot from 1 up gets the same two textures: layer 1 tinted with lHeadColour1 and layer
    /// 2 tinted with lLineColour. Slot 0 is left as it is.
    /// </summary>
    public virtual void PrepareHeadTex(int lHeadColour1, int lLineColour)
    {
        int i;
        // The bound comes from TexTempHead1, so TexTempHead2 must be at least as long.
        for (i = 1; i < TexTempHead1.Length; i++)
        {
            TexTempHead1[i] = new Texture2D(60, 60, TextureFormat.RGBA32, true);
            PubF.CopyTex(TexTempHead1[i], ((Texture2D)(Resources.Load("equipment_head_1"))));
            TexTempHead1[i] = PubF.TexAddcolor(TexTempHead1[i], ComHorseF.getJockeyColor(lHeadColour1));
            TexTempHead2[i] = new Texture2D(60, 60, TextureFormat.RGBA32, true);
            PubF.CopyTex(TexTempHead2[i], ((Texture2D)(Resources.Load("equipment_face_2"))));
            TexTempHead2[i] = PubF.TexAddcolor(TexTempHead2[i], ComHorseF.getJockeyColor(lLineColour));
        }
    }

    /// <summary>
    /// Same build as PrepareHeadTex, but from the face resources into TexTempFace1 and
    /// TexTempFace2. The bound comes from TexTempFace1, so TexTempFace2 must have at least as many
    /// slots.
    /// </summary>
    public virtual void PrepareFaceTex(int lFaceColour1, int lLineColour)
    {
        int i;
        for (i = 1; i < TexTempFace1.Length; i++)
        {
            TexTempFace1[i] = new Texture2D(60, 60, TextureFormat.RGBA32, true);
            PubF.CopyTex(TexTempFace1[i], ((Texture2D)(Resources.Load("equipment_face_1"))));
            TexTempFace1[i] = PubF.TexAddcolor(TexTempFace1[i], ComHorseF.getJockeyColor(lFaceColour1));
            TexTempFace2[i] = new Texture2D(60, 60, TextureFormat.RGBA32, true);
            PubF.CopyTex(TexTempFace2[i], ((Texture2D)(Resources.Load("equipment_face_2"))));
            TexTempFace2[i] = PubF.TexAddcolor(TexTempFace2[i], ComHorseF.getJockeyColor(lLineColour));
        }
    }

    /// <summary>
    /// Fills slots 1 to 3 with three eye textures, all tinted with the same colour index, so
    /// TexTempEye needs at least four slots. Slot 0 is not touched.
    /// </summary>
    public virtual void PrepareEyeTex()
    {
        TexTempEye[1] = new Texture2D(60, 60, TextureFormat.RGBA32, true);
        PubF.CopyTex(TexTempEye[1], ((Texture2D)(Resources.Load("equipment_eye_full"))));
        TexTempEye[1] = PubF.TexAddcolor(TexTempEye[1], ComHorseF.getJockeyColor(20));
        TexTempEye[2] = new Texture2D(60, 60, TextureFormat.RGBA32, true);
        PubF.CopyTex(TexTempEye[2], ((Texture2D)(Resources.Load("equipment_eye_half"))));
        TexTempEye[2] = PubF.TexAddcolor(TexTempEye[2], ComHorseF.getJockeyColor(20));
        TexTempEye[3] = new Texture2D(60, 60, TextureFormat.RGBA32, true);
        PubF.CopyTex(TexTempEye[3], ((Texture2D)(Resources.Load("equipment_eye_dirt"))));
        TexTempEye[3] = PubF.TexAddcolor(TexTempEye[3], ComHorseF.getJockeyColor(20));
    }

    /// <summary>
    /// Each slot i from 1 loads its own resource, whose name ends in PubF.CStr(i). The resource for
    /// slot 1 therefore differs from the one for slot 2, and all slots share the lHLColor tint.
    /// </summary>
    public virtual void PrepareLegTex(int lHLColor)
    {
        int i;
        for (i = 1; i < TexTempLeg.Length; i++)
        {
            TexTempLeg[i] = new Texture2D(60, 60, TextureFormat.RGBA32, true);
            // The resource name comes from the loop index, so the length of TexTempLeg decides how
            // many numbered leg resources are loaded.
            PubF.CopyTex(TexTempLeg[i], ((Texture2D)(Resources.Load(("equipment_leg_front_" + PubF.CStr(i))))));
            TexTempLeg[i] = PubF.TexAddcolor(TexTempLeg[i], ComHorseF.getJockeyColor(lHLColor));
        }
    }
}
