/*
 * Turns presses on the record screen into per-button pressed flags, turns drags into scroll
 * offsets, and decides when each leaderboard list must be rebuilt. MouseDown hit-tests only the
 * buttons that belong to the current screen, and MouseMove moves exactly one scroll position per
 * drag event. Each Load_ method compares a stored refresh marker (race number, refresh count or
 * time string) with RaceF's current values. When a list is stale it clears that list's parallel
 * static lists and signals a network request through NetProcessF with a connect code. The Push
 * methods append one blank entry to every list of a set, so one index addresses one row across all
 * of them, and PushStrToRecordUserChamp rebuilds the champion rows from a cached delimited string.
 */
using System;
using System.Linq;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class RecordF : MonoBehaviour
{

    /// <summary>
    /// Records which button the press landed on; each lMD flag is the result of
    /// ControlF.isMouseDown for one button rectangle, and other code reads these flags later.
    /// </summary>
    public virtual void MouseDown()
    {
        int i = 0;
        // Every hit test below uses this one position, so all flags in a call describe the same
        // press.
        lPressPos = ControlF.MouseDownEvent();
        // Presses are handled only when lRecordScreen is 0; for any other value no flag is
        // touched.
        if (lRecordScreen == 0)
        {
            lMDBack = ControlF.isMouseDown(ButBack, lPressPos.x, lPressPos.y);
            lMDHelp = ControlF.isMouseDown(ButHelp, lPressPos.x, lPressPos.y);
            lMDHorseRecord = ControlF.isMouseDown(this.ButHorseRecord, lPressPos.x, lPressPos.y);
            lMDUserRecord = ControlF.isMouseDown(this.ButUserRecord, lPressPos.x, lPressPos.y);
            lMDUserGroupRecord = ControlF.isMouseDown(this.ButUserGroupRecord, lPressPos.x, lPressPos.y);
            lMDBet = ControlF.isMouseDown(this.ButBet, lPressPos.x, lPressPos.y);

            // An empty subtype means the category list is shown; any other subtype means a detail
            // list is open, and the else branch handles it.
            if (gRecordSubType == string.Empty)
            {
                // Every list-entry flag is cleared first, so after the press only buttons of the
                // current record type can be true and a press outside the list leaves them all
                // false.
                this.lMDCoinChamp = false;
                this.lMDUserG1Champ = false;
                this.lMDUserG2Champ = false;
                this.lMDUserG1ChampX2 = false;
                this.lMDUserChamp = false;
                this.lMDUserTopTrainerCur = false;
                this.lMDUserNoofG1 = false;
                this.lMDUserFullWin = false;
                this.lMDHorseChamp = false;
                this.lMDHorseTopHorseCur = false;
                this.lMDGroupTopGroup = false;
                this.lMDGroupTopGroupCur = false;
                this.lMDHorseRaceSeries = false;
                this.lMDGroupG1Champ = false;
                this.lMDGroupG1ChampX2 = false;
                this.lMDGroupChamp = false;
                this.lMDGroupNoofG1 = false;
                this.lMDUserBet = false;
                this.lMDUserAccBet = false;
                this.lMDCurBet = false;
                // This unbraced if controls the whole record-type chain, so entry buttons are
                // tested only when the press lies inside lRecordScrollDispArea.
                if ((PubF.CheckInArea(lPressPos, this.lRecordScrollDispArea)))
                    if (gRecordType == 1)//用户
                    {
                        this.lMDCoinChamp = ControlF.isMouseDown(this.ButCoinChamp, lPressPos.x, lPressPos.y);
                        this.lMDUserG1Champ = ControlF.isMouseDown(this.ButUserG1Champ, lPressPos.x, lPressPos.y);
                        this.lMDUserG2Champ = ControlF.isMouseDown(this.ButUserG2Champ, lPressPos.x, lPressPos.y);
                        this.lMDUserChamp = ControlF.isMouseDown(this.ButUserChamp, lPressPos.x, lPressPos.y);
                        this.lMDUserTopTrainerCur = ControlF.isMouseDown(this.ButUserTopTrainerCur, lPressPos.x, lPressPos.y);
                        this.lMDUserNoofG1 = ControlF.isMouseDown(this.ButUserNoofG1, lPressPos.x, lPressPos.y);
                        this.lMDUserFullWin = ControlF.isMouseDown(this.ButUserFullWin, lPressPos.x, lPressPos.y);
                    }
                    else if (gRecordType == 2)//马主
                    {
                        this.lMDHorseChamp = ControlF.isMouseDown(this.ButHorseChamp, lPressPos.x, lPressPos.y);
                        this.lMDHorseTopHorseCur = ControlF.isMouseDown(this.ButHorseTopHorseCur, lPressPos.x, lPressPos.y);
                        this.lMDHorseRaceSeries = ControlF.isMouseDown(this.ButHorseRaceSeries, lPressPos.x, lPressPos.y);
                    }
                    else if (gRecordType == 3)//分组
                    {
                        this.lMDGroupG1Champ = ControlF.isMouseDown(this.ButGroupG1Champ, lPressPos.x, lPressPos.y);
                        this.lMDGroupChamp = ControlF.isMouseDown(this.ButGroupChamp, lPressPos.x, lPressPos.y);
                        this.lMDGroupTopGroup = ControlF.isMouseDown(this.ButGroupTopGroup, lPressPos.x, lPressPos.y);
                        this.lMDGroupTopGroupCur = ControlF.isMouseDown(this.ButGroupTopGroupCur, lPressPos.x, lPressPos.y);
                        this.lMDGroupNoofG1 = ControlF.isMouseDown(this.ButGroupNoofG1, lPressPos.x, lPressPos.y);
                    }
                    else
                        if (gRecordType == 4)////投注红人
                        {
                            this.lMDUserBet = ControlF.isMouseDown(this.ButUserBet, lPressPos.x, lPressPos.y);
                            this.lMDUserAccBet = ControlF.isMouseDown(this.ButUserAccBet, lPressPos.x, lPressPos.y);
                            this.lMDCurBet = ControlF.isMouseDown(this.ButCurBet, lPressPos.x, lPressPos.y);
                        }
            }
            else
            {
                //*** 加为好友 ***
                if (lAddFriendFunc)
                {
                    // Row i covers heights (i-1)*gColHeight to i*gColHeight, and only rows
                    // overlapping the scroll window are touched. Example: gColHeight 50, scroll y
                    // 120, window height 200: row 2 fails (120 > 100), rows 3 to 7 pass, row 8
                    // fails (320 < 350). Index 0 is skipped, and rows outside the window keep
                    // their previous value.
                    i = 1;
                    for (; i < lMDAddFriend.Length; i++)
                        if (((lRecordDetailScrollPos.y <= i * gColHeight) && (lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height >= (i - 1) * gColHeight)))
                        {
                            lMDAddFriend[i] = false;
                        }
                    // The visible rows are cleared even for a press outside the area; they are
                    // tested again only when the press is inside it.
                    if ((PubF.CheckInArea(lPressPos, this.lRecordDetailScrollDispArea)))
                    {
                        i = 1;
                        for (; i < lMDAddFriend.Length; i++)
                            if (((lRecordDetailScrollPos.y <= i * gColHeight) && (lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height >= (i - 1) * gColHeight)))
                            {
                                lMDAddFriend[i] = ControlF.isMouseDown(ButAddFriend[i], lPressPos.x, lPressPos.y);
                            }
                    }
                }
                //*** 奖品 ***
                if (lAddGiftFunc && (lCurPage == lMaxPage))
                {
                    i = 1;
                    // This clearing loop is bounded by the horse list's count and clears both the
                    // horse and item entry at each index.
                    for (; i < lMDRecordGift_Horse.Count; i++)
                        if (((lRecordDetailScrollPos.y <= i * gColHeight) && (lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height >= (i - 1) * gColHeight)))
                        {
                            lMDRecordGift_Horse[i] = false;
                            lMDRecordGift_Item[i] = false;
                        }
                    if ((PubF.CheckInArea(lPressPos, this.lRecordDetailScrollDispArea)))
                    {
                        i = 1;
                        for (; i < lMDRecordGift_Horse.Count; i++)
                            if (((lRecordDetailScrollPos.y <= i * gColHeight) && (lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height >= (i - 1) * gColHeight)))
                            {
                                lMDRecordGift_Horse[i] = ControlF.isMouseDown((Rect)ButRecordGift_Horse[i], lPressPos.x, lPressPos.y);
                            }
                        i = 1;
                        // The item flags use their own list's count as the bound, with the same
                        // row visibility test as above.
                        for (; i < lMDRecordGift_Item.Count; i++)
                            if (((lRecordDetailScrollPos.y <= i * gColHeight) && (lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height >= (i - 1) * gColHeight)))
                            {
                                lMDRecordGift_Item[i] = ControlF.isMouseDown((Rect)ButRecordGift_Item[i], lPressPos.x, lPressPos.y);
                            }
                    }
                }
                // All series flags from index 1 are cleared, then buttons 1 to 9 are tested by
                // fixed index, so both arrays must hold at least 10 entries.
                if ((gRecordSubType == "HorseRaceSeries"))//*** 系列赛 ***
                {
                    i = 1;
                    for (; i < lMDSeriesNo.Length; i++)
                    {
                        this.lMDSeriesNo[i] = false;
                    }
                    this.lMDSeriesNo[1] = ControlF.isMouseDown(this.ButSeriesNo[1], lPressPos.x, lPressPos.y);
                    this.lMDSeriesNo[2] = ControlF.isMouseDown(this.ButSeriesNo[2], lPressPos.x, lPressPos.y);
                    this.lMDSeriesNo[3] = ControlF.isMouseDown(this.ButSeriesNo[3], lPressPos.x, lPressPos.y);
                    this.lMDSeriesNo[4] = ControlF.isMouseDown(this.ButSeriesNo[4], lPressPos.x, lPressPos.y);
                    this.lMDSeriesNo[5] = ControlF.isMouseDown(this.ButSeriesNo[5], lPressPos.x, lPressPos.y);
                    this.lMDSeriesNo[6] = ControlF.isMouseDown(this.ButSeriesNo[6], lPressPos.x, lPressPos.y);
                    this.lMDSeriesNo[7] = ControlF.isMouseDown(this.ButSeriesNo[7], lPressPos.x, lPressPos.y);
                    this.lMDSeriesNo[8] = ControlF.isMouseDown(this.ButSeriesNo[8], lPressPos.x, lPressPos.y);
                    this.lMDSeriesNo[9] = ControlF.isMouseDown(this.ButSeriesNo[9], lPressPos.x, lPressPos.y);

                }
                if (gRecordSubType == "CoinChamp")
                {
                    this.lMDCoinChampNo = ControlF.isMouseDown(this.ButCoinChampNo, lPressPos.x, lPressPos.y);
                }
                // The page button is tested only when there is more than one page; with one page
                // its flag keeps its previous value.
                if (this.lMaxPage > 1)
                {
                    this.lMDPage = ControlF.isMouseDown(this.ButPage, lPressPos.x, lPressPos.y);
                }
                // These five buttons are tested on every press in a detail list, whatever the
                // subtype.
                this.lMDHistory = ControlF.isMouseDown(this.ButHistory, lPressPos.x, lPressPos.y);
                this.lMDNoofTop = ControlF.isMouseDown(this.ButNoofTop, lPressPos.x, lPressPos.y);
                this.lMDUserTopTrainerPrev = ControlF.isMouseDown(this.ButUserTopTrainerPrev, lPressPos.x, lPressPos.y);
                this.lMDHorseTopHorsePrev = ControlF.isMouseDown(this.ButHorseTopHorsePrev, lPressPos.x, lPressPos.y);
                this.lMDGroupTopGroupPrev = ControlF.isMouseDown(this.ButGroupTopGroupPrev, lPressPos.x, lPressPos.y);
            }
        }
    }

    /// <summary>
    /// Applies one pending drag to the scroll position of whichever list the current subtype shows.
    /// </summary>
    public virtual void MouseMove()
    {
        // ControlF.gMouseMove marks a pending move; it is cleared at the end, so each move is
        // applied once.
        if (ControlF.gMouseMove)// *** MouseMove ***
        {
            lPressPos = ControlF.MouseMoveEvent();
            // FullWin and UserSeries have their own scroll positions, an empty subtype scrolls the
            // category list, and every other subtype scrolls the detail list. isMouseMove gets the
            // area with coordinates truncated to whole numbers, and its result is added to the y
            // offset.
            if (gRecordSubType== "FullWin")
                this.lFullWinScrollPos.y = (this.lFullWinScrollPos.y + ControlF.isMouseMove(PubF.ARect(((int)lFullWinScrollDispArea.x), ((int)lFullWinScrollDispArea.y), ((int)lFullWinScrollDispArea.width), ((int)lFullWinScrollDispArea.height)), lPressPos.x, lPressPos.y));
            else if (gRecordSubType == "UserSeries")
                lSeriesScrollPos.y = lSeriesScrollPos.y + ControlF.isMouseMove(PubF.ARect((int)lSeriesScrollDispArea.x, (int)lSeriesScrollDispArea.y, (int)lSeriesScrollDispArea.width, (int)lSeriesScrollDispArea.height), lPressPos.x, lPressPos.y);
            else if (gRecordSubType == string.Empty)
                this.lRecordScrollPos.y = (this.lRecordScrollPos.y + ControlF.isMouseMove(PubF.ARect(((int)lRecordScrollDispArea.x), ((int)lRecordScrollDispArea.y), ((int)lRecordScrollDispArea.width), ((int)lRecordScrollDispArea.height)), lPressPos.x, lPressPos.y));
            else
                this.lRecordDetailScrollPos.y = (this.lRecordDetailScrollPos.y + ControlF.isMouseMove(PubF.ARect(((int)lRecordDetailScrollDispArea.x), ((int)lRecordDetailScrollDispArea.y), ((int)lRecordDetailScrollDispArea.width), ((int)lRecordDetailScrollDispArea.height)), lPressPos.x, lPressPos.y));
            // Consumes the event so the same drag is not added again on the next call.
            ControlF.gMouseMove = false;
        }
    }

    //*************************************************/
    public virtual bool getRecordAlterG1()
    {
        // Returns true once RaceF.gRAIRacNo reaches 3, e.g. 2 gives false and 3 gives true;
        // Load_RecordUserG1Champ uses it to allow a refresh.
        bool bTmp = false;
        //***** 段位大赛比赛结果为下周排名 *****
        if ((RaceF.gRAIRacNo >= 3))
            bTmp = true;
        return bTmp;
    }
    //*************************************************/
    public virtual void Load_RecordUserNoofG1(bool lFirst)
    {
        //***** String *****
        bool bString = false;
        // A refresh count of 0 means nothing has been loaded, so a load is forced. Otherwise it
        // reloads only if the count differs from RaceF.gRAICount and the race number is at least
        // 3; e.g. stored 5, current 6, race 2 keeps the cached rows.
        if (gRecordUserNoofG1_RefreshCount == 0)
            bString = true;
        else
        {
            if ((gRecordUserNoofG1_RefreshCount != RaceF.gRAICount) &&
            (RaceF.gRAIRacNo >= 3))
                bString = true;
        }
        if ((bString == true))
        {
            // On a reload every parallel list is emptied together and Start returns to 1, so
            // paging begins from the first block.
            gRecordUserNoofG1_Count.Clear();
            gRecordUserNoofG1_UserID.Clear();
            gRecordUserNoofG1_FBID.Clear();
            gRecordUserNoofG1_UserName.Clear();
            gRecordUserNoofG1_INT.Clear();
            gRecordUserNoofG1_G1.Clear();
            gRecordUserNoofG1_G2.Clear();
            gRecordUserNoofG1_G3.Clear();
            gRecordUserNoofG1_First.Clear();
            gRecordUserNoofG1_Second.Clear();
            gRecordUserNoofG1_Third.Clear();
            gRecordUserNoofG1_Fourth.Clear();
            gRecordUserNoofG1_Lost.Clear();
            gRecordUserNoofG1_Start = 1;
        }
        // After a reload Start is 1, so this return fires only on a first call for a list that has
        // already paged past its first block.
        if (lFirst && (gRecordUserNoofG1_Start > 1))
            return;
        // A request is signalled for a reload or while Start is non-zero; with Start 0 and no
        // reload nothing is requested.
        if (bString || (gRecordUserNoofG1_Start != 0))
        {
            NetProcessF.gNetProcessStart = true;
            NetProcessF.gConnectType = "D01";
        }
    }

    //*************************************************/
    public static void PushRecordUserNoofG1()
    {
        // Appends one default row to all 13 NoofG1 lists so they keep equal lengths; the caller
        // then fills the new last index.
        gRecordUserNoofG1_Count.Push(0);
        gRecordUserNoofG1_UserID.Push(0);
        gRecordUserNoofG1_FBID.Push(string.Empty);
        gRecordUserNoofG1_UserName.Push(string.Empty);
        gRecordUserNoofG1_INT.Push(0);
        gRecordUserNoofG1_G1.Push(0);
        gRecordUserNoofG1_G2.Push(0);
        gRecordUserNoofG1_G3.Push(0);
        gRecordUserNoofG1_First.Push(0);
        gRecordUserNoofG1_Second.Push(0);
        gRecordUserNoofG1_Third.Push(0);
        gRecordUserNoofG1_Fourth.Push(0);
        gRecordUserNoofG1_Lost.Push(0);
    }

    //*************************************************/
    public virtual void Load_RecordUserG1Champ(bool lFirst)
    {
        //***** String *****
        bool bString = false;
        // Reloads when nothing is loaded yet, or when the stored race number differs from
        // RaceF.gRAIRacNo and getRecordAlterG1 allows it (race number at least 3).
        if ((gRecordUserG1Champ_RefreshRacNo == 0))
            bString = true;
        else
        if ((((gRecordUserG1Champ_RefreshRacNo != RaceF.gRAIRacNo)) &&
        ((this.getRecordAlterG1())))==true)
            bString = true;
        if ((bString == true))
        {
            gRecordUserG1Champ_Count.Clear();
            gRecordUserG1Champ_UserID.Clear();
            gRecordUserG1Champ_FBID.Clear();
            gRecordUserG1Champ_UserName.Clear();
            gRecordUserG1Champ_G1.Clear();
            gRecordUserG1Champ_G2.Clear();
            gRecordUserG1Champ_G3.Clear();
            gRecordUserG1Champ_First.Clear();
            gRecordUserG1Champ_Second.Clear();
            gRecordUserG1Champ_Third.Clear();
            gRecordUserG1Champ_Fourth.Clear();
            gRecordUserG1Champ_Lost.Clear();
            gRecordUserG1Champ_Start = 1;
        }
        // This return also skips the gift refresh below, so a repeated first call changes nothing.
        if (lFirst && (gRecordUserG1Champ_Start > 1))
        {
            return;
        }
        if (bString || (gRecordUserG1Champ_Start != 0))
        {
            NetProcessF.gNetProcessStart = true;
            NetProcessF.gConnectType = "D02";
        }
        // Without a reload the cached rows stand, and Push_GiftList gets 2 and the last row index;
        // e.g. 11 rows gives 10.
        if (!bString)
        {
            Push_GiftList(2, ((gRecordUserG1Champ_UserID.Count) - (1)));
        }
    }

    //*************************************************/
    public static void PushRecordUserG1Champ()
    {
        gRecordUserG1Champ_Count.Push(0);
        gRecordUserG1Champ_UserID.Push(0);
        gRecordUserG1Champ_FBID.Push(string.Empty);
        gRecordUserG1Champ_UserName.Push(string.Empty);
        gRecordUserG1Champ_G1.Push(0);
        gRecordUserG1Champ_G2.Push(0);
        gRecordUserG1Champ_G3.Push(0);
        gRecordUserG1Champ_First.Push(0);
        gRecordUserG1Champ_Second.Push(0);
        gRecordUserG1Champ_Third.Push(0);
        gRecordUserG1Champ_Fourth.Push(0);
        gRecordUserG1Champ_Lost.Push(0);
    }

    //*************************************************/
    public virtual void Load_RecordUserG2Champ(bool lFirst)
    {
        //***** String *****
        bool bString = false;
        // Unlike the G1 list, any change in race number forces a reload here, with no minimum race
        // number.
        if ((gRecordUserG2Champ_RefreshRacNo == 0))
            bString = true;
        else
            if (gRecordUserG2Champ_RefreshRacNo != RaceF.gRAIRacNo)
            bString = true;
        if ((bString == true))
        {
            gRecordUserG2Champ_Count.Clear();
            gRecordUserG2Champ_UserID.Clear();
            gRecordUserG2Champ_FBID.Clear();
            gRecordUserG2Champ_UserName.Clear();
            gRecordUserG2Champ_G2.Clear();
            gRecordUserG2Champ_G3.Clear();
            gRecordUserG2Champ_First.Clear();
            gRecordUserG2Champ_Second.Clear();
            gRecordUserG2Champ_Third.Clear();
            gRecordUserG2Champ_Fourth.Clear();
            gRecordUserG2Champ_Lost.Clear();
            gRecordUserG2Champ_Start = 1;
        }
        // Same outcome as the early return in the G1 loader, but written as one condition, so the
        // gift refresh below still runs on a repeated first call.
        if ((!lFirst || (gRecordUserG2Champ_Start <= 1)) &&
        (bString || (gRecordUserG2Champ_Start != 0)))
        {
            NetProcessF.gNetProcessStart = true;
            NetProcessF.gConnectType = "D32";
        }
        // Push_GiftList gets 13 and the last index of the cached rows when no reload happened.
        if (!bString)
        {
            Push_GiftList(13, ((gRecordUserG2Champ_UserID.Count) - (1)));
        }
    }

    //*************************************************/
    public static void PushRecordUserG2Champ()
    {
        // Appends a default row to the 11 G2 lists; this set has no G1 list, unlike the G1
        // champion set.
        gRecordUserG2Champ_Count.Push(0);
        gRecordUserG2Champ_UserID.Push(0);
        gRecordUserG2Champ_FBID.Push(string.Empty);
        gRecordUserG2Champ_UserName.Push(string.Empty);
        gRecordUserG2Champ_G2.Push(0);
        gRecordUserG2Champ_G3.Push(0);
        gRecordUserG2Champ_First.Push(0);
        gRecordUserG2Champ_Second.Push(0);
        gRecordUserG2Champ_Third.Push(0);
        gRecordUserG2Champ_Fourth.Push(0);
        gRecordUserG2Champ_Lost.Push(0);
    }

    //*************************************************/
    public virtual void Load_RecordUserG1ChampHistory(bool lFirst)
    {
        //***** String *****
        bool bString = false;
        // The stored time is compared as a string with the current time from PubF.DateToStr, and
        // an earlier string marks the history stale; an empty time always forces a load.
        if ((gRecordUserG1ChampHistory_RefreshTime != string.Empty))
        {
            if ((gRecordUserG1ChampHistory_RefreshTime.CompareTo(PubF.DateToStr(DateTime.Now)) < 0))
                bString = true;
        }
        else
            bString = true;
        if ((bString == true))
        {
            // Clears all 12 history lists together and restarts paging at 1, keeping the lists
            // equal in length.
            gRecordUserG1ChampHistory_Count.Clear();
            gRecordUserG1ChampHistory_UserID.Clear();
            gRecordUserG1ChampHistory_FBID.Clear();
            gRecordUserG1ChampHistory_UserName.Clear();
            gRecordUserG1ChampHistory_G1.Clear();
            gRecordUserG1ChampHistory_G2.Clear();
            gRecordUserG1ChampHistory_G3.Clear();
            gRecordUserG1ChampHistory_First.Clear();
            gRecordUserG1ChampHistory_Second.Clear();
            gRecordUserG1ChampHistory_Third.Clear();
            gRecordUserG1ChampHistory_Fourth.Clear();
            gRecordUserG1ChampHistory_Lost.Clear();
            gRecordUserG1ChampHistory_Start = 1;
        }
        // A request is sent only on a reload; Start is not consulted, so no further block is
        // requested while the history is still current.
        if (bString)
        {
            NetProcessF.gNetProcessStart = true;
            NetProcessF.gConnectType = "D02H";
        }
    }

    //*************************************************/
    public static void PushRecordUserG1ChampHistory()
    {
        // Appends a default row to each of the 12 G1 history lists, keeping their indexes aligned.
        gRecordUserG1ChampHistory_Count.Push(0);
        gRecordUserG1ChampHistory_UserID.Push(0);
        gRecordUserG1ChampHistory_FBID.Push(string.Empty);
        gRecordUserG1ChampHistory_UserName.Push(string.Empty);
        gRecordUserG1ChampHistory_G1.Push(0);
        gRecordUserG1ChampHistory_G2.Push(0);
        gRecordUserG1ChampHistory_G3.Push(0);
        gRecordUserG1ChampHistory_First.Push(0);
        gRecordUserG1ChampHistory_Second.Push(0);
        gRecordUserG1ChampHistory_Third.Push(0);
        gRecordUserG1ChampHistory_Fourth.Push(0);
        gRecordUserG1ChampHistory_Lost.Push(0);
    }

    //*************************************************/
    public virtual void Load_RecordUserG2ChampHistory(bool lFirst)
    {
        //***** String *****
        bool bString = false;
        // Same time-string staleness test as the G1 history, using the G2 history's own refresh
        // time.
        if ((gRecordUserG2ChampHistory_RefreshTime != string.Empty))
        {
            if ((gRecordUserG2ChampHistory_RefreshTime.CompareTo(PubF.DateToStr(DateTime.Now))<0))
                bString = true;
        }
        else
            bString = true;
        if ((bString == true))
        {
            gRecordUserG2ChampHistory_Count.Clear();
            gRecordUserG2ChampHistory_UserID.Clear();
            gRecordUserG2ChampHistory_FBID.Clear();
            gRecordUserG2ChampHistory_UserName.Clear();
            gRecordUserG2ChampHistory_G2.Clear();
            gRecordUserG2ChampHistory_G3.Clear();
            gRecordUserG2ChampHistory_First.Clear();
            gRecordUserG2ChampHistory_Second.Clear();
            gRecordUserG2ChampHistory_Third.Clear();
            gRecordUserG2ChampHistory_Fourth.Clear();
            gRecordUserG2ChampHistory_Lost.Clear();
            gRecordUserG2ChampHistory_Start = 1;
        }
        if (bString)
        {
            NetProcessF.gNetProcessStart = true;
            NetProcessF.gConnectType = "D32H";
        }
    }

    //*************************************************/
    public static void PushRecordUserG2ChampHistory()
    {
        // Appends a default row to the 11 G2 history lists; like the live G2 set, it has no G1
        // list.
        gRecordUserG2ChampHistory_Count.Push(0);
        gRecordUserG2ChampHistory_UserID.Push(0);
        gRecordUserG2ChampHistory_FBID.Push(string.Empty);
        gRecordUserG2ChampHistory_UserName.Push(string.Empty);
        gRecordUserG2ChampHistory_G2.Push(0);
        gRecordUserG2ChampHistory_G3.Push(0);
        gRecordUserG2ChampHistory_First.Push(0);
        gRecordUserG2ChampHistory_Second.Push(0);
        gRecordUserG2ChampHistory_Third.Push(0);
        gRecordUserG2ChampHistory_Fourth.Push(0);
        gRecordUserG2ChampHistory_Lost.Push(0);
    }

    //*************************************************/
    public virtual void Load_RecordUserChamp(bool lFirst)
    {
        //***** String *****
        bool bString = false;
        // Refresh markers are kept per race group, indexed by gRecordUserChamp_RacGroup, so
        // switching groups checks that group's own race number; the race number must be at least 3
        // to replace loaded data.
        if (gRecordUserChamp_RefreshRacNo[gRecordUserChamp_RacGroup] == 0)
            bString = true;
        else
        if ((gRecordUserChamp_RefreshRacNo[gRecordUserChamp_RacGroup] != RaceF.gRAIRacNo) &&
        (RaceF.gRAIRacNo >= 3))
            bString = true;
        // The champion lists are cleared on every call and the group's Start set to 0, whether or
        // not a reload is needed; the rows are then refilled from the network or from the cached
        // string.
        gRecordUserChamp_Count.Clear();
        gRecordUserChamp_UserID.Clear();
        gRecordUserChamp_FBID.Clear();
        gRecordUserChamp_UserName.Clear();
        gRecordUserChamp_Point.Clear();
        gRecordUserChamp_CurPoint.Clear();
        gRecordUserChamp_INT.Clear();
        gRecordUserChamp_G1.Clear();
        gRecordUserChamp_G2.Clear();
        gRecordUserChamp_G3.Clear();
        gRecordUserChamp_First.Clear();
        gRecordUserChamp_Second.Clear();
        gRecordUserChamp_Third.Clear();
        gRecordUserChamp_Fourth.Clear();
        gRecordUserChamp_Lost.Clear();
        gRecordUserChamp_Start[gRecordUserChamp_RacGroup] = 0;
        // Start was just set to 0, so this test passes on every call. A reload requests fresh data
        // with D03; otherwise PushStrToRecordUserChamp rebuilds the rows from the group's cached
        // string.
        if (!lFirst || (gRecordUserChamp_Start[gRecordUserChamp_RacGroup] <= 1))
        {
            if (bString)
            {
                NetProcessF.gNetProcessStart = true;
                NetProcessF.gConnectType = "D03";
            }
            else
                PushStrToRecordUserChamp();
        }
        // Runs after the cached rows are rebuilt, so the count reflects the rows just parsed; e.g.
        // a placeholder plus 4 rows gives index 4.
        if (!bString)
        {
            Push_GiftList(1, ((gRecordUserChamp_UserID.Count) - (1)));
        }
    }

    //*************************************************/
    public static void PushRecordUserChamp()
    {
        // Appends a default row to all 15 champion lists; the parser below calls it once per
        // record and fills the new last index.
        gRecordUserChamp_Count.Push(0);
        gRecordUserChamp_UserID.Push(0);
        gRecordUserChamp_FBID.Push(string.Empty);
        gRecordUserChamp_UserName.Push(string.Empty);
        gRecordUserChamp_Point.Push(0);
        gRecordUserChamp_CurPoint.Push(0);
        gRecordUserChamp_INT.Push(0);
        gRecordUserChamp_G1.Push(0);
        gRecordUserChamp_G2.Push(0);
        gRecordUserChamp_G3.Push(0);
        gRecordUserChamp_First.Push(0);
        gRecordUserChamp_Second.Push(0);
        gRecordUserChamp_Third.Push(0);
        gRecordUserChamp_Fourth.Push(0);
        gRecordUserChamp_Lost.Push(0);
    }

    //*************************************************/
    public static void PushStrToRecordUserChamp()
    {
        int i = 0;
        int last = 0;
        // Splits the current group's cached string on PubF.gSep into the shared PubF.gArr,
        // replacing whatever that array held before.
        PubF.gArr = PubF.getData2(gRecordUserChamp_RecordStr[gRecordUserChamp_RacGroup], PubF.gSep);
        i = 0;
        // The first field is the group's paging Start, and the records follow it.
        gRecordUserChamp_Start[gRecordUserChamp_RacGroup] = (int)PubF.ArrayNum(PubF.gArr, i);
        i++;
        Debug.Log("RecordF.gRecordUserChamp_Start=" + gRecordUserChamp_Start[gRecordUserChamp_RacGroup].ToString());
        // Each record uses 15 fields in a fixed order. Example: 31 fields hold Start plus two
        // records; i moves 1 to 16 to 31 and the loop ends.
        while (i < PubF.gArr.Count)
        {
            // When the lists are empty an extra blank row is added first, so index 0 stays a
            // placeholder and records start at index 1.
            if (gRecordUserChamp_UserID.Count <= 0)
                PushRecordUserChamp();
            PushRecordUserChamp();
            last = gRecordUserChamp_UserID.Count - 1;
            gRecordUserChamp_Count[last] = PubF.ArrayNum(PubF.gArr, i++);
            gRecordUserChamp_UserID[last] = PubF.ArrayNum(PubF.gArr, i++);
            gRecordUserChamp_FBID[last] = PubF.ArrayStr(PubF.gArr, i++, false);
            gRecordUserChamp_UserName[last] = PubF.ArrayStr(PubF.gArr, i++, true);
            gRecordUserChamp_Point[last] = PubF.ArrayNum(PubF.gArr, i++);
            gRecordUserChamp_CurPoint[last] = PubF.ArrayNum(PubF.gArr, i++);
            gRecordUserChamp_INT[last] = PubF.ArrayNum(PubF.gArr, i++);
            gRecordUserChamp_G1[last] = PubF.ArrayNum(PubF.gArr, i++);
            gRecordUserChamp_G2[last] = PubF.ArrayNum(PubF.gArr, i++);
            gRecordUserChamp_G3[last] = PubF.ArrayNum(PubF.gArr, i++);
            gRecordUserChamp_First[last] = PubF.ArrayNum(PubF.gArr, i++);
            gRecordUserChamp_Second[last] = PubF.ArrayNum(PubF.gArr, i++);
            gRecordUserChamp_Third[last] = PubF.ArrayNum(PubF.gArr, i++);
            gRecordUserChamp_Fourth[last] = PubF.ArrayNum(PubF.gArr, i++);
            gRecordUserChamp_Lost[last] = PubF.ArrayNum(PubF.gArr, i++);
            // A record with Count 0 and no name is given the current player's FBF.gFBMeID and
            // PubF.gUserName; RuntimeServices compares these object values at runtime.
            if (RuntimeServices.EqualityOperator(gRecordUserChamp_Count[last], 0) &&
                RuntimeServices.EqualityOperator(gRecordUserChamp_UserName[last], string.Empty))
            {
                gRecordUserChamp_FBID[last] = FBF.gFBMeID;
                gRecordUserChamp_UserName[last] = PubF.gUserName;
            }
            // When a record belongs to the current player (matching PubF.gUserID), its Count and
            // FBID are also copied into row 1.
            if (RuntimeServices.EqualityOperator(PubF.gUserID, gRecordUserChamp_UserID[last]))
            {
                gRecordUserChamp_Count[1] = gRecordUserChamp_Count[last];
                gRecordUserChamp_FBID[1] = gRecordUserChamp_FBID[last];
            }
        }
    }

}
