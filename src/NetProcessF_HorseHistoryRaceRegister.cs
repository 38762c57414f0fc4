/*
 * Reads the server's replies about the selected horse's items and sends two requests: one for the
 * horse's record history and one to register it for a race. Each reply is split into a return code
 * and a payload. An "E" code carries a game message, any other non-empty code is an error, and an
 * empty code means success. All state is kept in shared static fields indexed by
 * MainScrF.gSelectHorseNo. The UI learns of results through flags such as
 * gTrainingNew_Hospital_Result and gCupList_Update. Payload values are read by position with an
 * advancing cursor, so the read order must match the server's field order.
 */
using System;
using UnityEngine;

public partial class NetProcessF : MonoBehaviour
{
    #region function Record

    /// <summary>
    /// Handles the reply to an item-use request for the selected horse and updates the item counts,
    /// stats and flags in PubF and MainScrF.
    /// </summary>
    public static void Result_HorseItem(string lData)
    {
        string lRtnCode = string.Empty;
        int lStart = 0;

        // getData returns the return code in slot 0 and the remaining payload in slot 1; both are
        // pulled out before any branch runs.
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lRtnCode = PubF.gGDArr[0];

        if (lRtnCode == "E")
        {
            // getData2 splits the payload into PubF.gArr, and lStart is the cursor that each
            // ArrayNum read advances by one.
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lStart = 0;

            // The first value selects the game message: 1 item used, 2 horse already in a race, 3
            // not enough items, 4 not enough coins.
            double lMessageType = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;

            if (lMessageType == 1)
            {
                // The user's item count is shown in the message only and is not stored in
                // gUserItem on this path.
                int lUserItemNum = (int)PubF.ArrayNum(PubF.gArr, lStart);
                lStart++;

                // gTrainingNew_Hospital (1 to 4) picks which item was used, and only that item's
                // per-horse use count is stored. With any other value the branch reads nothing
                // further and no message box appears.
                if (MainScrF.gTrainingNew_Hospital == 1)
                {
                	PubF.gHORUseItem1[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
                    lStart++;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Hospital_UseItem", TxtF.Horse_Item[1], PubF.CStr(lUserItemNum)), 1);
                }

                else if (MainScrF.gTrainingNew_Hospital == 2)
                {
                	PubF.gHORUseItem2[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
                    lStart++;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Hospital_UseItem", TxtF.Horse_Item[2], PubF.CStr(lUserItemNum)), 1);
                }

                else if (MainScrF.gTrainingNew_Hospital == 3)
                {
                	PubF.gHORUseItem3[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
                    lStart++;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Hospital_UseItem", TxtF.Horse_Item[3], PubF.CStr(lUserItemNum)), 1);
                }

                else if (MainScrF.gTrainingNew_Hospital == 4)
                {
                	PubF.gHORUseItem4[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
                    lStart++;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Hospital_UseItem", TxtF.Horse_Item[4], PubF.CStr(lUserItemNum)), 1);
                }
            }

            // Racing
            if (lMessageType == 2)
            {
                PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
                lStart++;

                PubF.gHORRegisterGroup[MainScrF.gSelectHorseNo] = RaceF.CheckGroupFromRacCount(Convert.ToInt64(PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo]));

                PubF.gHORRegisterRaceNo[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
                lStart++;

                PubF.gHORRegisterJOC_ID[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
                lStart++;

                MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_RacingNow", (string)PubF.gHORName[MainScrF.gSelectHorseNo]), 1);
            }

            if (lMessageType == 3)
            {
                // The server sends the user's current count for the chosen item so the local count
                // can be corrected before the shortage message is shown.
                if (MainScrF.gTrainingNew_Hospital == 1)
                {
                    PubF.gUserItem[1] = (int)PubF.ArrayNum(PubF.gArr, lStart);
                    lStart++;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Hospital_ItemNotEnough", TxtF.Horse_Item[1]), 1);
                }

                else if (MainScrF.gTrainingNew_Hospital == 2)
                {
                    PubF.gUserItem[2] = (int)PubF.ArrayNum(PubF.gArr, lStart);
                    lStart++;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Hospital_ItemNotEnough", TxtF.Horse_Item[2]), 1);
                }

                else if (MainScrF.gTrainingNew_Hospital == 3)
                {
                    PubF.gUserItem[3] = (int)PubF.ArrayNum(PubF.gArr, lStart);
                    lStart++;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Hospital_ItemNotEnough", TxtF.Horse_Item[3]), 1);
                }

                else if (MainScrF.gTrainingNew_Hospital == 4)
                {
                    PubF.gUserItem[4] = (int)PubF.ArrayNum(PubF.gArr, lStart);
                    lStart++;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Hospital_ItemNotEnough", TxtF.Horse_Item[4]), 1);
                }
            }

            // Coin Not Enugh
            if (lMessageType == 4)
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
        }

        else if (lRtnCode != string.Empty)
        {
            // A "C" code resends the request: gNetProcessStartAgain is set with connection type
            // H09 while gTranRetry is below 2. If gTranRetry starts at 0, that allows two resends
            // before CheckStandardError handles the code.
            if (lRtnCode == "C" && gTranRetry < 2)
            {
            	gTranRetry++;
            	gTranReset = false;
            	gConnectType = "H09";
            	gNetProcessStartAgain = true;
            }

            else
                CheckStandardError(lRtnCode, lData);
        }

        else if (lRtnCode == string.Empty)
        {
            // The success payload holds 36 fixed fields: 4 user item counts, 4 per-horse use
            // counts, 12 current stats, 12 maximum stats, minimum and maximum distance, born flag,
            // and daily event 30. Public messages follow these fields.
            UnityEngine.Debug.Log("Result_HorseItem");

            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lStart = 0;

            MainScrF.gOld_HORSpeedPer = Convert.ToInt32(PubF.gHORSpeedPer[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORPower = Convert.ToInt32(PubF.gHORPower[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORGreen = Convert.ToInt32(PubF.gHORGreen[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORDirt = Convert.ToInt32(PubF.gHORDirt[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORRain = Convert.ToInt32(PubF.gHORRain[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORStarting = Convert.ToInt32(PubF.gHORStarting[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORControl = Convert.ToInt32(PubF.gHORControl[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORTurnRound = Convert.ToInt32(PubF.gHORTurnRound[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORHeart = Convert.ToInt32(PubF.gHORHeart[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORClockwise = Convert.ToInt32(PubF.gHORClockwise[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORCounterClock = Convert.ToInt32(PubF.gHORCounterClock[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HOROblique = Convert.ToInt32(PubF.gHOROblique[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_gHORMaxSpeedPer = Convert.ToInt32(PubF.gHORMaxSpeedPer[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_gHORMaxPower = Convert.ToInt32(PubF.gHORMaxPower[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_gHORMaxGreen = Convert.ToInt32(PubF.gHORMaxGreen[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_gHORMaxDirt = Convert.ToInt32(PubF.gHORMaxDirt[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_gHORMaxRain = Convert.ToInt32(PubF.gHORMaxRain[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_gHORMaxStarting = Convert.ToInt32(PubF.gHORMaxStarting[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_gHORMaxControl = Convert.ToInt32(PubF.gHORMaxControl[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_gHORMaxTurnRound = Convert.ToInt32(PubF.gHORMaxTurnRound[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_gHORMaxHeart = Convert.ToInt32(PubF.gHORMaxHeart[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_gHORMaxClockwise = Convert.ToInt32(PubF.gHORMaxClockwise[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_gHORMaxCounterClock = Convert.ToInt32(PubF.gHORMaxCounterClock[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_gHORMaxOblique = Convert.ToInt32(PubF.gHORMaxOblique[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_gHORMinDistance = Convert.ToInt32(PubF.gHORMinDistance[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_gHORMaxDistance = Convert.ToInt32(PubF.gHORMaxDistance[MainScrF.gSelectHorseNo]);
            MainScrF.gOld_HORBornFlag = Convert.ToInt32(PubF.gHORBornFlag[MainScrF.gSelectHorseNo]);

            // The four user item counts in slots 1 to 4 are read from payload positions 0 to 3.
            PubF.gUserItem[1] = (int)PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gUserItem[2] = (int)PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gUserItem[3] = (int)PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gUserItem[4] = (int)PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;

            // Per-horse use counts for items 1 to 4 come from positions 4 to 7.
            PubF.gHORUseItem1[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORUseItem2[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORUseItem3[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORUseItem4[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;

            // The twelve current stats come from positions 8 to 19. They must be stored before the
            // comparisons below, which read them back.
            PubF.gHORSpeedPer[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORPower[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORGreen[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORDirt[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORRain[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORStarting[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORControl[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORTurnRound[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORHeart[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORClockwise[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORCounterClock[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHOROblique[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;

            // A change flag is set to 1 only when the new value differs from the integer snapshot;
            // nothing here clears a flag. For example, a snapshot of 12 and a new value of 14 sets
            // gHORSpeedPerFlag to 1. Only the twelve current stats get change flags.
            if (MainScrF.gOld_HORSpeedPer != Convert.ToDouble(PubF.gHORSpeedPer[MainScrF.gSelectHorseNo]))
                PubF.gHORSpeedPerFlag[MainScrF.gSelectHorseNo] = 1;
            if (MainScrF.gOld_HORPower != Convert.ToDouble(PubF.gHORPower[MainScrF.gSelectHorseNo]))
                PubF.gHORPowerFlag[MainScrF.gSelectHorseNo] = 1;
            if (MainScrF.gOld_HORGreen != Convert.ToDouble(PubF.gHORGreen[MainScrF.gSelectHorseNo]))
                PubF.gHORGreenFlag[MainScrF.gSelectHorseNo] = 1;
            if (MainScrF.gOld_HORDirt != Convert.ToDouble(PubF.gHORDirt[MainScrF.gSelectHorseNo]))
                PubF.gHORDirtFlag[MainScrF.gSelectHorseNo] = 1;
            if (MainScrF.gOld_HORRain != Convert.ToDouble(PubF.gHORRain[MainScrF.gSelectHorseNo]))
                PubF.gHORRainFlag[MainScrF.gSelectHorseNo] = 1;
            if (MainScrF.gOld_HORStarting != Convert.ToDouble(PubF.gHORStarting[MainScrF.gSelectHorseNo]))
                PubF.gHORStartingFlag[MainScrF.gSelectHorseNo] = 1;
            if (MainScrF.gOld_HORControl != Convert.ToDouble(PubF.gHORControl[MainScrF.gSelectHorseNo]))
                PubF.gHORControlFlag[MainScrF.gSelectHorseNo] = 1;
            if (MainScrF.gOld_HORTurnRound != Convert.ToDouble(PubF.gHORTurnRound[MainScrF.gSelectHorseNo]))
                PubF.gHORTurnRoundFlag[MainScrF.gSelectHorseNo] = 1;
            if (MainScrF.gOld_HORHeart != Convert.ToDouble(PubF.gHORHeart[MainScrF.gSelectHorseNo]))
                PubF.gHORHeartFlag[MainScrF.gSelectHorseNo] = 1;
            if (MainScrF.gOld_HORClockwise != Convert.ToDouble(PubF.gHORClockwise[MainScrF.gSelectHorseNo]))
                PubF.gHORClockwiseFlag[MainScrF.gSelectHorseNo] = 1;
            if (MainScrF.gOld_HORCounterClock != Convert.ToDouble(PubF.gHORCounterClock[MainScrF.gSelectHorseNo]))
                PubF.gHORCounterClockFlag[MainScrF.gSelectHorseNo] = 1;
            if (MainScrF.gOld_HOROblique != Convert.ToDouble(PubF.gHOROblique[MainScrF.gSelectHorseNo]))
                PubF.gHORObliqueFlag[MainScrF.gSelectHorseNo] = 1;

            // The maximum stats come from positions 20 to 31. They are read after the comparisons,
            // which do not use them.
            PubF.gHORMaxSpeedPer[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORMaxPower[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORMaxGreen[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORMaxDirt[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORMaxRain[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORMaxStarting[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORMaxControl[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORMaxTurnRound[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORMaxHeart[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORMaxClockwise[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORMaxCounterClock[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORMaxOblique[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;

            // Minimum distance, maximum distance and born flag come from positions 32 to 34.
            PubF.gHORMinDistance[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORMaxDistance[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;
            PubF.gHORBornFlag[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;

            // Position 35 updates entry 30 of the daily event counters.
            PubF.gDailyEventsCount[30] = (int)PubF.ArrayNum(PubF.gArr, lStart);
            lStart++;

            // PushPublicMsg starts at position 36, consumes the trailing public messages and
            // returns the next cursor.
            lStart = PushPublicMsg(PubF.gArr, lStart);

            // The hospital selection is cleared and the result flag raised only on success. On "E"
            // replies gTrainingNew_Hospital keeps its value.
            MainScrF.gTrainingNew_Hospital = 0;
            MainScrF.gTrainingNew_Hospital_Result = true;
        }
    }

	#endregion


	// ===========================================================
	// Record
	// ===========================================================

	public static void HorseHistory()
	{
		// Builds an H10 request for the selected horse's record: version, language, device type,
		// horse ID, check key and connect time, each followed by gSep. The request goes to the
		// record server, not the main server.
		string lSendData = string.Empty;

		lSendData  = "H10" + PubF.gSep;
		lSendData += PubF.gVersion + PubF.gSep;
		lSendData += PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gHORID[MainScrF.gSelectHorseNo]) + PubF.gSep;

		lSendData += gConnectCheckKey  + PubF.gSep;
		lSendData += gConnectTime  + PubF.gSep;

		UnityEngine.Debug.Log("lSendData=" + lSendData);

		// The whole plain string, including its own H10 prefix, is encoded. The result is then
		// prefixed again with H10 and gSep, and gInd is appended as the last character.
		lSendData = "H10" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;

		NetF.NetConnect(gRecordIP, gRecordCurPort, lSendData, 30);

	}

	/// <summary>
	/// Handles the H10 reply. Unlike Result_HorseItem, it does not resend on a "C" code.
	/// </summary>
	public static void Result_HorseHistory(string lData)
    {
        string lRtnCode = string.Empty;
        int lStart = 0;

        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lRtnCode = PubF.gGDArr[0];

        // An "E" reply ends the method without touching the cup list or the screen state.
        if (lRtnCode == "E")
        {
            return;
        }

        else if (lRtnCode != string.Empty)
        {
            CheckStandardError(lRtnCode, lData);
        }

        else if (lRtnCode == string.Empty)
        {
        	UnityEngine.Debug.Log("Result_HorseHistory");


			// The payload is stored as one unsplit string for the selected horse, replacing any
			// earlier cup list.
			PubF.gHORCupList[MainScrF.gSelectHorseNo] = lData;
			UnityEngine.Debug.Log("gHORCupList=" + PubF.gHORCupList[MainScrF.gSelectHorseNo]);


        	// Switches the horse detail view to screen 2 and raises gCupList_Update, so the stored
        	// list is picked up after it has been written.
        	MainScrF.gHorseDetailScreen = 2;
        	MainScrF.gCupList_Update = true;
        }
    }

	// ===========================================================
	// Race
	// ===========================================================

	public static void RaceRegister()
	{
		// Builds an R01 race registration request. It carries the user's ID, a random short
		// string, password, login code and transaction number, followed by the horse ID and the
		// race chosen in RaceListF. The request goes to gServerIP on gRaceCurPort.
		string lSendData = string.Empty;

		lSendData  = "R01" + PubF.gSep;
		lSendData += PubF.gVersion + PubF.gSep;
		lSendData += PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData += PubF.RndShortStrNo() + PubF.gSep;
		lSendData += PubF.gPWD  + PubF.gSep;
		lSendData += PubF.gLoginCode  + PubF.gSep;
		lSendData += PubF.CStr(gTranNo)  + PubF.gSep;
		lSendData += PubF.CStr(PubF.gHORID[MainScrF.gSelectHorseNo]) + PubF.gSep;

		// Race count, race number and jockey ID are sent in the same order that message type 2 in
		// Result_HorseItem reads them back.
		lSendData += PubF.CStr(RaceListF.gSelectRacCount) + PubF.gSep;
		lSendData += PubF.CStr(RaceListF.gSelectRacNo)  + PubF.gSep;
		lSendData += PubF.CStr(RaceListF.gSelectJockeyID) + PubF.gSep;
		lSendData += gConnectCheckKey  + PubF.gSep;
		lSendData += gConnectTime  + PubF.gSep;



		// Only the command code is logged, so the password and login code in this request stay out
		// of the log, unlike HorseHistory, which logs its whole plain string.
		UnityEngine.Debug.Log("lSendData=R01");

		// Wrapped the same way as H10: the encoded body follows a plain R01 prefix and gSep, and
		// gInd ends the message.
		lSendData = "R01" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;

		NetF.NetConnect(gServerIP, gRaceCurPort, lSendData, 30);

	}
}
