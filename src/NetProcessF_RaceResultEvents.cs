/*
 * Builds three race requests and parses the server's replies into static game state.
 * RaceJockeyGuide and RaceEvents each send a request, and the matching Result_ methods parse what
 * comes back. Result_RaceHorseResult parses a finished race for the selected horse. Each Result_
 * method splits the reply into a status code and a body with getData. "E" is a game error. A
 * non-empty code other than "E" goes to CheckStandardError, except that the first two methods
 * first retry a "C" while gTranRetry is below 2. An empty code means success: getData2 splits the
 * body, and ArrayNum/ArrayStr read it field by field with a running index. The results are written
 * into the shared static fields of PubF, MainScrF, RaceF, RaceCardF and RecordF.
 */
using System;
using UnityEngine;

public partial class NetProcessF : MonoBehaviour
{
    /// <summary>
    /// Parses a race result for the horse at MainScrF.gSelectHorseNo. On success it keeps the
    /// horse's old stats, reads the new player totals, prizes and horse stats, and clears the
    /// horse's race registration. It then saves the run number and horse name as a race result and
    /// switches the main screen. Every branch except the "C" retry clears MainScrF.gResult_Process.
    /// </summary>
    public static void Result_RaceHorseResult(string lData)
    {
        string empty = string.Empty;
        int lFrom = 0;
        // gGDArr[0] holds the status code and gGDArr[1] the body; the rest of the method reads
        // only these two entries.
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        empty = PubF.gGDArr[0];
        if (empty == "E")
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lFrom = 0;
            // The first body field of an error reply is its type; lFrom then moves on to any data
            // that follows it.
            double lErrorType = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            // Types 1 and 2 show the same message and change no state.
            if (lErrorType == 1)
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("RacingResult_RaceNoResult"), 1);
            }
            else if (lErrorType == 2)
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("RacingResult_RaceNoResult"), 1);
            }
            else if (lErrorType == 3)
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("RacingResult_HorseCancel"), 1);
                PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, lFrom);
                lFrom++;
                PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lFrom);
                lFrom++;
                PubF.gActionCount = (long)PubF.ArrayNum(PubF.gArr, lFrom);
                lFrom++;
                PubF.gActionRacNo = (int)PubF.ArrayNum(PubF.gArr, lFrom);
                lFrom++;
                PubF.gUserJockeyCoupon = (int)PubF.ArrayNum(PubF.gArr, lFrom);
                lFrom++;
                PubF.gUSR_Champ_GRP_ID = (int)PubF.ArrayNum(PubF.gArr, lFrom);
                lFrom++;
                PubF.gUSR_ChampG1_GRP_ID = (int)PubF.ArrayNum(PubF.gArr, lFrom);
                lFrom++;
                // The registered race count is set to 0 before the group is worked out, so the
                // group stored is whatever CheckGroupFromRacCount returns for a count of 0.
                PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo] = 0;
                PubF.gHORRegisterGroup[MainScrF.gSelectHorseNo] = RaceF.CheckGroupFromRacCount(Convert.ToInt64(PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo]));
                PubF.gHORRegisterRaceNo[MainScrF.gSelectHorseNo] = 0;
            }
            // Cleared for every "E" reply, including error types not handled above, so the result
            // step does not stay pending.
            MainScrF.gResult_Process = false;
        }
        else if (empty != string.Empty)
        {
            // A "C" reply is retried by setting the connection type to R04 and flagging
            // gNetProcessStartAgain. It is retried only while gTranRetry is below 2; after that it
            // falls through to the standard error handling.
            if (empty == "C" && gTranRetry < 2)
            {
                gTranRetry++;
                gTranReset = false;
                gConnectType = "R04";
                // gResult_Process is not cleared on this path, because the retry is still handling
                // the same result.
                gNetProcessStartAgain = true;
            }
            else
            {
                // Covers any other non-empty code, and also "C" once the retry limit is reached.
                CheckStandardError(empty, lData);
                MainScrF.gResult_Process = false;
            }
        }
        else if (empty == string.Empty)
        {
            int lFlag = 0;
            // The selected horse's stats are copied into the gOld_ fields before the reply
            // overwrites the same PubF arrays further down. Moving this block below the parsing
            // would make the old and new values identical.
            MainScrF.gOld_HORAge = Convert.ToInt32(PubF.gHORAge[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORAgeCount = Convert.ToInt64(PubF.gHORAgeCount[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORPoint = Convert.ToInt32(PubF.gHORPoint[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORWeight = Convert.ToInt32(PubF.gHORWeight[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORStarting = Convert.ToInt32(PubF.gHORStarting[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORControl = Convert.ToInt32(PubF.gHORControl[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORTurnRound = Convert.ToInt32(PubF.gHORTurnRound[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORBornFlag = Convert.ToInt32(PubF.gHORBornFlag[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORMaxSpeed = Convert.ToInt32(PubF.gHORMaxSpeed[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORMinSpeed = Convert.ToInt32(PubF.gHORMinSpeed[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORTopSpeed = (string)PubF.gHORTopSpeed[MainScrF.gSelectHorseNo];
            MainScrF.gOld_HORAllowTrain = Convert.ToInt32(PubF.gHORAllowTrain[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORRunningMethod = (string)PubF.gHORRunningMethod[MainScrF.gSelectHorseNo];
            MainScrF.gOld_HORFit = Convert.ToInt32(PubF.gHORFit[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORSpeedPer = Convert.ToInt32(PubF.gHORSpeedPer[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORPower = Convert.ToInt32(PubF.gHORPower[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORHeart = Convert.ToInt32(PubF.gHORHeart[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORClockwise = Convert.ToInt32(PubF.gHORClockwise[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORCounterClock = Convert.ToInt32(PubF.gHORCounterClock[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HOROblique = Convert.ToInt32(PubF.gHOROblique[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORGreen = Convert.ToInt32(PubF.gHORGreen[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORDirt = Convert.ToInt32(PubF.gHORDirt[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORRain = Convert.ToInt32(PubF.gHORRain[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORRMPos = Convert.ToInt32(PubF.gHORRMPos[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORItemALevel = Convert.ToInt32(PubF.gHORItemALevel[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORItemBLevel = Convert.ToInt32(PubF.gHORItemBLevel[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORItemCLevel = Convert.ToInt32(PubF.gHORItemCLevel[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORItemDLevel = Convert.ToInt32(PubF.gHORItemDLevel[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORSpeedRatio = Convert.ToSingle(PubF.gHORSpeedRatio[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORPowerRatio = Convert.ToSingle(PubF.gHORPowerRatio[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORStartingRatio = Convert.ToSingle(PubF.gHORStartingRatio[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORTurnRoundRatio = Convert.ToSingle(PubF.gHORTurnRoundRatio[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORControlRatio = Convert.ToSingle(PubF.gHORControlRatio[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORBornFlagRatio = Convert.ToSingle(PubF.gHORBornFlagRatio[MainScrF.gSelectHorseNo]);
            // The registered race count and race number are captured here because they are reset
            // to 0 near the end. The saved race result is keyed by these captured values, not by
            // the reset ones.
            MainScrF.gResult_RacCount = Convert.ToInt64(PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo]);
            MainScrF.gResult_Group = RaceF.CheckGroupFromRacCount(MainScrF.gResult_RacCount);
            MainScrF.gResult_RacNo = Convert.ToInt32(PubF.gHORRegisterRaceNo[MainScrF.gSelectHorseNo]);
            // From here the reply is read strictly by position: each field is read at lFrom and
            // lFrom is then advanced by one. Adding, removing or reordering any read shifts every
            // later field.
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lFrom = 0;
            PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gSpecialPoint = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gMaxHorse = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gExpiredRace = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gActionCount = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gActionRacNo = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserNoofRace = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserINT = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserG1 = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserG2 = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserG3 = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserFirst = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserSecond = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserThird = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserFourth = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserLost = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserSpecialList = (string)PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gUserSpecialList2 = (string)PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gUserSpecialList3 = (string)PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gUserSpecialList4 = (string)PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gUserFullWin = (string)PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gUserFullWin2 = (string)PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gUserFullWin3 = (string)PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gUserFullWin4 = (string)PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gUserNoofFullWin = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserNoofFullWin2 = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserNoofFullWin3 = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserNoofFullWin4 = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserCupINT = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserCupG1 = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserCupG2 = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserCupG3 = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserNoofTopTrainer = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserNoofTopHorse = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            // Only daily event counts 2, 3, 6, 9, 10, 15, 16 and 17 come in this reply; the other
            // entries of gDailyEventsCount keep their previous values.
            PubF.gDailyEventsCount[2] = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gDailyEventsCount[3] = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gDailyEventsCount[6] = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gDailyEventsCount[9] = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gDailyEventsCount[10] = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gDailyEventsCount[15] = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gDailyEventsCount[16] = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gDailyEventsCount[17] = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUserRecordRank = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            // These MainScrF.gResult_ values describe this race's run number, prizes and
            // deductions. They are stored separately from the player totals above.
            MainScrF.gResult_RunNo = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            MainScrF.gResult_WinCredits = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            MainScrF.gResult_WinCoin = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            MainScrF.gResult_SpecialCredits = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            MainScrF.gResult_SpecialCoin = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            MainScrF.gResult_FullWinCredits = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            MainScrF.gResult_FullWinCoin = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            MainScrF.gResult_GroupCredits = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            MainScrF.gResult_ReduceJockeyCredits = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            MainScrF.gResult_ReduceGroupCredits = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            // The second increment passes over one reply field without reading it. The horse's
            // stats start at the field after that.
            lFrom++;
            // Stats are written back into the same per-horse arrays that were copied into gOld_
            // above.
            PubF.gHORAge[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORAgeCount[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORPoint[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORWeight[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORStarting[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORControl[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORTurnRound[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORBornFlag[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORMaxSpeed[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORMinSpeed[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORTopSpeed[MainScrF.gSelectHorseNo] = PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gHORAllowTrain[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORRunningMethod[MainScrF.gSelectHorseNo] = PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gHORFit[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORSpeedPer[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORPower[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORHeart[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORClockwise[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORCounterClock[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHOROblique[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORGreen[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORDirt[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORRain[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            // Each of the ten flags that follow is one field. A value of 1 sets the matching
            // per-horse flag to 1; any other value leaves the existing flag as it was, so these
            // reads never clear a flag.
            lFlag = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            if (lFlag == 1)
            {
                PubF.gHORHeartFlag[MainScrF.gSelectHorseNo] = 1;
            }
            lFlag = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            if (lFlag == 1)
            {
                PubF.gHORClockwiseFlag[MainScrF.gSelectHorseNo] = 1;
            }
            lFlag = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            if (lFlag == 1)
            {
                PubF.gHORCounterClockFlag[MainScrF.gSelectHorseNo] = 1;
            }
            lFlag = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            if (lFlag == 1)
            {
                PubF.gHORObliqueFlag[MainScrF.gSelectHorseNo] = 1;
            }
            lFlag = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            if (lFlag == 1)
            {
                PubF.gHORGreenFlag[MainScrF.gSelectHorseNo] = 1;
            }
            lFlag = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            if (lFlag == 1)
            {
                PubF.gHORDirtFlag[MainScrF.gSelectHorseNo] = 1;
            }
            lFlag = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            if (lFlag == 1)
            {
                PubF.gHORRainFlag[MainScrF.gSelectHorseNo] = 1;
            }
            lFlag = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            if (lFlag == 1)
            {
                PubF.gHORStartingFlag[MainScrF.gSelectHorseNo] = 1;
            }
            lFlag = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            if (lFlag == 1)
            {
                PubF.gHORControlFlag[MainScrF.gSelectHorseNo] = 1;
            }
            lFlag = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            if (lFlag == 1)
            {
                PubF.gHORTurnRoundFlag[MainScrF.gSelectHorseNo] = 1;
            }
            // Positional reading continues after the ten flag fields.
            PubF.gHORRMPos[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORItemALevel[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORItemBLevel[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORItemCLevel[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORItemDLevel[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            // The horse's race record counters, win amount and current-race data follow.
            PubF.gHORNoofRace[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORINT[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORG1[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORG2[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORG3[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORFirst[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORSecond[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORThird[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORFourth[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORLost[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORWinAmount[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORCurRaceCount[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORCurRecord[MainScrF.gSelectHorseNo] = PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gHORCurPoint[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORResultList[MainScrF.gSelectHorseNo] = PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gHORCupList[MainScrF.gSelectHorseNo] = PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gHORCupList2[MainScrF.gSelectHorseNo] = PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gHORSpecialList[MainScrF.gSelectHorseNo] = PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gHORSpecialList2[MainScrF.gSelectHorseNo] = PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            PubF.gHORRunDebry[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gHORJockeyTime[MainScrF.gSelectHorseNo] = PubF.ArrayStr(PubF.gArr, lFrom, false);
            lFrom++;
            // The two group IDs are the last fields read from the success reply.
            PubF.gUSR_Champ_GRP_ID = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            PubF.gUSR_ChampG1_GRP_ID = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            Debug.Log("PubF.gHORCurRecord[MainScrF.gSelectHorseNo]=" + PubF.gHORCurRecord[MainScrF.gSelectHorseNo]);
            // Called only after every stat of the selected horse has been stored, so it works from
            // the new values.
            PubF.CalDisplayRatio(MainScrF.gSelectHorseNo);
            RaceCardF.gRaceCardRaceType = 1;
            // The registration is cleared in the same way as for error type 3: race count 0, group
            // recomputed from 0, race number 0.
            PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo] = 0;
            PubF.gHORRegisterGroup[MainScrF.gSelectHorseNo] = RaceF.CheckGroupFromRacCount(Convert.ToInt64(PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo]));
            PubF.gHORRegisterRaceNo[MainScrF.gSelectHorseNo] = 0;
            string lData2 = string.Empty;
            // Each field is followed by gSep. For example, run number 5 and a horse name give "5",
            // gSep, the name as converted by gStrToUTF8, then gSep.
            lData2 = PubF.CStr(MainScrF.gResult_RunNo) + PubF.gSep;
            lData2 = lData2 + PubF.gStrToUTF8((string)PubF.gHORName[MainScrF.gSelectHorseNo]) + PubF.gSep;
            // The result is filed under the race count and race number captured before the
            // registration was reset, and DataSave is called after it.
            SaveDataF.SaveRaceResult(MainScrF.gResult_RacCount, MainScrF.gResult_RacNo, lData2);
            SaveDataF.DataSave();
            // Screen 4 is set, the pending result is cleared and the all-ranking display is
            // flagged, all after the save.
            MainScrF.gMainScreen = 4;
            MainScrF.gResult_Process = false;
            AllRankingF.gReadyShowAllRanking = true;
        }
    }

    /// <summary>
    /// Sends an R05 request with the race card's count, race number, server number and chosen
    /// running method, together with the player's login details and the connection keys.
    /// </summary>
    public static void RaceJockeyGuide()
    {
        string lData = string.Empty;
        // Every field, including the leading "R05", is followed by gSep. The whole string is then
        // encoded and wrapped again below.
        lData = "R05" + PubF.gSep;
        lData = lData + PubF.RndShortStrNo() + PubF.gSep;
        lData = lData + PubF.gVersion + PubF.gSep;
        lData = lData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lData = lData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
        lData = lData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lData = lData + PubF.gPWD + PubF.gSep;
        lData = lData + PubF.CStr(RaceCardF.gRaceCardCount) + PubF.gSep;
        lData = lData + PubF.CStr(RaceCardF.gRaceCardRacNo) + PubF.gSep;
        lData = lData + PubF.CStr(RaceCardF.gRaceCardServerNo) + PubF.gSep;
        lData = lData + PubF.CStr(RaceCardF.gRaceCardChangeRM) + PubF.gSep;
        lData = lData + PubF.gLoginCode + PubF.gSep;
        lData = lData + PubF.CStr(gTranNo) + PubF.gSep;
        lData = lData + gConnectCheckKey + PubF.gSep;
        lData = lData + gConnectTime + PubF.gSep;
        // The encoded payload is prefixed with "R05" and a separator in plain form and ended with
        // gInd. The inner "R05" is kept inside the encoded part.
        lData = "R05" + PubF.gSep + PubF.EncodeStr(lData) + PubF.gInd;
        // The same server, port and final argument of 30 are used for the R06 request below.
        NetF.NetConnect(gServerIP, gRaceCurPort, lData, 30);
    }

    /// <summary>
    /// On success the riding guide's fee is paid: the reply carries the credits left and the
    /// running method now set, which is marked on the player's runner before the guide closes.
    /// "E" 1 means too few credits and carries the balance.
    /// </summary>
    public static void Result_RaceJockeyGuide(string lData)
    {
        string lCode = string.Empty;
        int lFrom = 0;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lCode = PubF.gGDArr[0];
        // Only error type 1 is handled. Any other type in an "E" reply makes no visible change.
        if (lCode == "E")
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lFrom = 0;
            double lErrorType = PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            if (lErrorType == 1)
            {
                // The balance is read before the message is built, so the message shows the
                // credits from this reply.
                PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lFrom);
                lFrom++;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCredits", PubF.CStr(PubF.gCredits)), 1);
            }
        }
        else if (lCode != string.Empty)
        {
            // Same retry rule as for the race result, but gConnectType is set to R05 so the guide
            // request is sent again.
            if (lCode == "C" && gTranRetry < 2)
            {
                gTranRetry++;
                gTranReset = false;
                gConnectType = "R05";
                gNetProcessStartAgain = true;
            }
            else
            {
                // No process flag is cleared here, unlike in Result_RaceHorseResult.
                CheckStandardError(lCode, lData);
            }
        }
        else
        {
            // The success body holds two fields in order: the credits left, then the running
            // method.
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lFrom = 0;
            PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            RaceCardF.gRaceCardChangeRM = (int)PubF.ArrayNum(PubF.gArr, lFrom);
            lFrom++;
            // Runners are numbered from 1 to gNoofRacingHorse. Every runner whose user ID equals
            // the player's gets the new running method, so more than one matching runner would all
            // be changed.
            for (int i = 1; i <= RunV.gNoofRacingHorse; i++)
            {
                if (RaceF.gRAC_USR_ID[i] == PubF.gUserID)
                {
                    RaceF.gRAC_HOR_ChangeRunningMethod[i] = RaceCardF.gRaceCardChangeRM;
                }
            }
            // Setting the race card screen to 0 happens only on success; an error leaves the
            // screen as it was.
            RaceCardF.gRaceCardScreen = 0;
        }
    }

    /// <summary>
    /// Sends an R06 request for the race event list. Unlike R05, it carries no user ID, password,
    /// login code or random field; it sends only the version, language, device type and connection
    /// keys.
    /// </summary>
    public static void RaceEvents()
    {
        string lData = string.Empty;
        lData = "R06" + PubF.gSep;
        lData = lData + PubF.gVersion + PubF.gSep;
        lData = lData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lData = lData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
        lData = lData + gConnectCheckKey + PubF.gSep;
        lData = lData + gConnectTime + PubF.gSep;
        // Wrapped in the same way as the R05 request: a plain "R06" and separator, the encoded
        // payload, then gInd.
        lData = "R06" + PubF.gSep + PubF.EncodeStr(lData) + PubF.gInd;
        NetF.NetConnect(gServerIP, gRaceCurPort, lData, 30);
    }

    /// <summary>
    /// Rebuilds the race event tables from an R06 reply and records when they were refreshed.
    /// </summary>
    public static void Result_RaceEvents(string lData)
    {
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        // An "E" reply returns at once, so the event tables and the refresh time keep their
        // previous contents.
        if (PubF.gGDArr[0] == "E")
        {
            return;
        }
        // Any other non-empty code goes to CheckStandardError; this method has no "C" retry.
        if (PubF.gGDArr[0] != string.Empty)
        {
            CheckStandardError(PubF.gGDArr[0], PubF.gGDArr[1]);
            return;
        }
        // The body is split only after both error checks, so gArr is not replaced on an error
        // reply.
        PubF.gArr = PubF.getData2(PubF.gGDArr[1], PubF.gSep);
        // The event count, then each event in the order InitRaceEvents clears them: its number,
        // start, end, double-prize and next start (seconds from now, -9999 for none), its type,
        // six double-prize horses (grade, name, colour), the prize list and the last winner's
        // user, horse and group names. An event that is not sent stays empty.
        RecordF.InitRaceEvents();
        // lFrom++ reads the field at the current index and then advances, so each read in the loop
        // uses the next field in turn.
        int lFrom = 0;
        int lCount = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
        // A count of 0 leaves every event as cleared by InitRaceEvents, but the refresh time below
        // is still set.
        for (int i = 1; i <= lCount; i++)
        {
            // The event number comes from the reply and is used as the array index; the loop
            // counter i only counts events. This allows events to arrive in any order or with
            // gaps.
            int lEvent = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
            // The four times are converted from seconds to date strings by RaceEventDate as they
            // are read.
            RecordF.gRaceEvents_StartDate[lEvent] = RaceEventDate(PubF.ArrayNum(PubF.gArr, lFrom++));
            RecordF.gRaceEvents_EndDate[lEvent] = RaceEventDate(PubF.ArrayNum(PubF.gArr, lFrom++));
            RecordF.gRaceEvents_X2Date[lEvent] = RaceEventDate(PubF.ArrayNum(PubF.gArr, lFrom++));
            RecordF.gRaceEvents_NextStartDate[lEvent] = RaceEventDate(PubF.ArrayNum(PubF.gArr, lFrom++));
            RecordF.gRaceEvents_Type[lEvent] = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
            // The six horses are read as repeating triples of grade, name and colour.
            RecordF.gRaceEvents_Grade1[lEvent] = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
            RecordF.gRaceEvents_Name1[lEvent] = PubF.ArrayStr(PubF.gArr, lFrom++, true);
            RecordF.gRaceEvents_HR1[lEvent] = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
            RecordF.gRaceEvents_Grade2[lEvent] = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
            RecordF.gRaceEvents_Name2[lEvent] = PubF.ArrayStr(PubF.gArr, lFrom++, true);
            RecordF.gRaceEvents_HR2[lEvent] = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
            RecordF.gRaceEvents_Grade3[lEvent] = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
            RecordF.gRaceEvents_Name3[lEvent] = PubF.ArrayStr(PubF.gArr, lFrom++, true);
            RecordF.gRaceEvents_HR3[lEvent] = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
            RecordF.gRaceEvents_Grade4[lEvent] = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
            RecordF.gRaceEvents_Name4[lEvent] = PubF.ArrayStr(PubF.gArr, lFrom++, true);
            RecordF.gRaceEvents_HR4[lEvent] = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
            RecordF.gRaceEvents_Grade5[lEvent] = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
            RecordF.gRaceEvents_Name5[lEvent] = PubF.ArrayStr(PubF.gArr, lFrom++, true);
            RecordF.gRaceEvents_HR5[lEvent] = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
            RecordF.gRaceEvents_Grade6[lEvent] = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
            RecordF.gRaceEvents_Name6[lEvent] = PubF.ArrayStr(PubF.gArr, lFrom++, true);
            RecordF.gRaceEvents_HR6[lEvent] = (int)PubF.ArrayNum(PubF.gArr, lFrom++);
            // The prize list is the only string read with ArrayStr's third argument false; the
            // names around it use true.
            RecordF.gRaceEvents_GiftList[lEvent] = PubF.ArrayStr(PubF.gArr, lFrom++, false);
            RecordF.gRaceEvents_USR_Name[lEvent] = PubF.ArrayStr(PubF.gArr, lFrom++, true);
            RecordF.gRaceEvents_HOR_Name[lEvent] = PubF.ArrayStr(PubF.gArr, lFrom++, true);
            RecordF.gRaceEvents_GRP_Name[lEvent] = PubF.ArrayStr(PubF.gArr, lFrom++, true);
        }
        // Set once, after all events are read.
        RecordF.gRaceEvents_RefreshTime = RecordRefreshTime();
    }

    // A time sent as seconds from now (as the user events); -9999 is none.
    static string RaceEventDate(double lSec)
    {
        // For example, with lSec 3600 the result is DateToStr of the current time plus one hour.
        // With 0 it is the current time, and a negative value gives a time in the past.
        return lSec == -9999 ? string.Empty : PubF.DateToStr(DateTime.Now.AddSeconds(lSec));
    }
}
