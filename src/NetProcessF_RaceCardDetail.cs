/*
 * Parses the server's race card detail reply into shared static state and builds the request that
 * starts a race card. Result_RaceCardDetail splits the reply into a code and a payload. Code "E"
 * shows a message or starts RecoverAPF, then resets the selection. Any other non-empty code goes
 * to CheckStandardError. An empty code carries header fields and fixed-size runner rows, stored in
 * PubF, RaceF, RunV, RaceCardF, UserGroupF and MailF. While the reply's gRaceCardLastNo stays
 * above zero it requests another "R02" round; otherwise it saves and loads the RaceCard scene.
 * RaceCardStart sends back the gRaceCardServerNo and gRaceCardSelectBak stored here.
 */
using UnityEngine;

public partial class NetProcessF : MonoBehaviour
{
	/// <summary>
	/// Handles one reply. It can run several times for one race card, because a positive
	/// gRaceCardLastNo after the rows asks for another R02 round. Each later reply then adds its
	/// rows to the same arrays.
	/// </summary>
	public static void Result_RaceCardDetail(string lData)
	{
		string lCode = string.Empty;
		int lIndex = 0;
		// The reply is cut with gSep by getData and also kept in the shared PubF.gGDArr. Element 0
		// is the status code and element 1 the payload, so the result needs at least two elements
		// or the indexing below throws IndexOutOfRangeException.
		string[] lFields = PubF.getData(lData, PubF.gSep);
		PubF.gGDArr = lFields;
		lData = PubF.gGDArr[1];
		lCode = PubF.gGDArr[0];
		// Code "E" is a race-card error whose payload starts with an error type; every type,
		// listed or not, ends in the selection reset after the if chain.
		if (lCode == "E")
		{
			// The error payload is cut again with getData2 into PubF.gArr, the same shared array
			// the success branch uses, and lIndex walks it from position 0.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			double lErrorType = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// Types 1, 2 and 4 only show a TxtF message box; type 3 is the only one that reads
			// further values from the payload.
			if (lErrorType == 1.0)
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("RaceCard_RaceCancel"), 1);
			}
			else if (lErrorType == 2.0)
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("RaceCard_NotReady"), 1);
			}
			else if (lErrorType == 3.0)
			{
				// Type 3 reads positions 1 and 2 into gActionCount and gActionRacNo before
				// RecoverAPF.Start_RecoverAP runs, so that call sees the values from this reply.
				PubF.gActionCount = (long)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gActionRacNo = (int)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				RecoverAPF.Start_RecoverAP();
			}
			else if (lErrorType == 4.0)
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("RaceCard_2DayReplay"), 1);
			}
			// Whatever the error type, the race card selection goes back to count 0, group 1 and
			// race number 0, which are the values RaceCardStart would send next.
			RaceCardF.gRaceCardCount = 0L;
			RaceCardF.gRaceCardGroup = 1;
			RaceCardF.gRaceCardRacNo = 0;
		}
		else
		{
			// A non-empty code other than "E" goes to CheckStandardError and returns at once;
			// apart from gGDArr above, no state is touched.
			if (lCode != string.Empty)
			{
				CheckStandardError(lCode, lData);
				return;
			}
			int i = 0;
			// An empty code means success. The payload is read in a fixed order, each read
			// followed by lIndex++, so every field's position depends on all the fields read
			// before it.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			// gRaceCardLastNo still holds the previous reply's value. A value of 0 means this is
			// the first reply for a card: race state is reset and the six header fields are read.
			// A non-zero value means a follow-up reply; its header is skipped and its rows add to
			// the arrays already filled.
			if (PubF.gRaceCardLastNo == 0)
			{
				RaceF.ClearRacingData();
				RaceF.gRaceStartCur = false;
				PubF.gRndSeed = string.Empty;
				PubF.gRndServerSeed = string.Empty;
				// Only slots 1 and up are cleared, and slot 0 keeps its value. The bound is
				// gRAC_Result.Length, so gRAC_WinDistance must be at least as long.
				i = 1;
				while (i < RaceF.gRAC_Result.Length)
				{
					RaceF.gRAC_Result[i] = 0;
					RaceF.gRAC_WinDistance[i] = 0f;
					i++;
				}
				// The header takes positions 0 to 5. Numbers come from ArrayNum and the casts
				// truncate toward zero, so 2.9 would become 2; the two seeds are read as strings.
				RunV.gNoofRacingHorse = (int)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				RaceF.gRaceWeather = (int)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				RaceF.gRaceTierceOpen = (int)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				RaceF.gRaceTierceJackpot = (long)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				// ArrayStr returns an object. When it is not already a string, Boo's
				// RuntimeServices.Coerce converts it so the cast that follows succeeds; every
				// string field below repeats this pattern.
				object lSeed = PubF.ArrayStr(PubF.gArr, lIndex, false);
				if (!(lSeed is string))
				{
					lSeed = Boo.Lang.Runtime.RuntimeServices.Coerce(lSeed, typeof(string));
				}
				PubF.gBetRndSeed = (string)lSeed;
				lIndex++;
				object lValue = PubF.ArrayStr(PubF.gArr, lIndex, false);
				if (!(lValue is string))
				{
					lValue = Boo.Lang.Runtime.RuntimeServices.Coerce(lValue, typeof(string));
				}
				PubF.gRndServerSeed = (string)lValue;
				lIndex++;
				Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition("PubF.gRndServerSeed=", PubF.gRndServerSeed));
			}
			else
			{
				// Six increments step over the header of a follow-up reply. The server still sends
				// those six fields, and both branches reach the next read with lIndex at 6.
				lIndex++;
				lIndex++;
				lIndex++;
				lIndex++;
				lIndex++;
				lIndex++;
			}
			// gRaceCardServerNo and gRaceCardSelectBak are sent back later by RaceCardStart. The
			// gRaceCardLastNo read here decides, after the rows, whether another R02 round is
			// started.
			RaceCardF.gRaceCardServerNo = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gRaceCardLastNo = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gRaceCardSelectBak = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gActionCount = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gActionRacNo = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gGroupAction = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gGroupMsg = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			UserGroupF.gGroupInfo_ChampIn_Count = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// The start time is recomputed only when the count lies beyond RaceF.gRAICount;
			// otherwise gGroupInfo_ChampIn_StartTime keeps its earlier value.
			if (UserGroupF.gGroupInfo_ChampIn_Count > RaceF.gRAICount)
			{
				UserGroupF.gGroupInfo_ChampIn_StartTime = RaceF.getDateTimeFromRacCount(UserGroupF.gGroupInfo_ChampIn_Count);
			}
			UserGroupF.gGroupInfo_ChampFight_Count = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// Same rule for the fight count: at or below gRAICount the previous
			// gGroupInfo_ChampFight_StartTime is kept.
			if (UserGroupF.gGroupInfo_ChampFight_Count > RaceF.gRAICount)
			{
				UserGroupF.gGroupInfo_ChampFight_StartTime = RaceF.getDateTimeFromRacCount(UserGroupF.gGroupInfo_ChampFight_Count);
			}
			PubF.gFriendRequest = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gNewGift = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// Any positive gift count clears gUserGiftConnected; a count of zero leaves the flag
			// as it was.
			if (PubF.gNewGift > 0)
			{
				PubF.gUserGiftConnected = false;
			}
			PubF.gNewHorse = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gNewMail = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gNewUserMail = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gNewGroupMail = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// The mail counters are copied from the three counts just read, so MailF and PubF hold
			// equal values after every successful reply.
			MailF.gMailQty = PubF.gNewMail;
			MailF.gMailUserQty = PubF.gNewUserMail;
			MailF.gMailGroupQty = PubF.gNewGroupMail;
			RaceResultF.gResult_TPay = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition("RunV.gNoofRacingHorse=", RunV.gNoofRacingHorse.ToString()));
			// lCount is the number of runner rows that follow. It is read after six header fields
			// and sixteen more fields, so lIndex is 23 when the first row starts.
			int lCount = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition("lCount=", lCount.ToString()));
			// Only with rows present is the gRaceCardLastNo check below reached; with no rows the
			// else branch finishes the card directly.
			if (lCount > 0)
			{
				i = 1;
				// Each row holds 98 fields in a fixed order, so row k starts at position 23 + 98 ×
				// (k − 1); row 3, for example, starts at 219. Adding, removing or reordering any
				// field shifts every later row and must match the reply layout exactly.
				while (i <= lCount)
				{
					object lValue;
					// The row's first field is its runner number, and every later field is stored
					// at that number rather than at the loop counter i. Rows may therefore arrive
					// in any order, and a repeated number overwrites the earlier row. A number
					// outside an array's bounds throws IndexOutOfRangeException.
					RaceF.gRAC_No[i] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_ID[RaceF.gRAC_No[i]] = (long)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_ID[RaceF.gRAC_No[i]] = (long)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					string[] lFbIdArr = RaceF.gRAC_FBID;
					int lFbIdNo = RaceF.gRAC_No[i];
					lValue = PubF.ArrayStr(PubF.gArr, lIndex, false);
					if (!(lValue is string))
					{
						lValue = Boo.Lang.Runtime.RuntimeServices.Coerce(lValue, typeof(string));
					}
					lFbIdArr[lFbIdNo] = (string)lValue;
					lIndex++;
					RaceF.gRAC_JOC_ID[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_BetPoint[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_DrawNo[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_Result[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_WinDistance[RaceF.gRAC_No[i]] = (float)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Adj1[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Adj2[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Adj3[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Adj4[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					string[] lUserNameArr = RaceF.gRAC_USR_Name;
					int lUserNameNo = RaceF.gRAC_No[i];
					// The name fields for user, horse, father, mother and group pass true as
					// ArrayStr's last argument, while the other string fields pass false; keep
					// that split when adding a field.
					lValue = PubF.ArrayStr(PubF.gArr, lIndex, true);
					if (!(lValue is string))
					{
						lValue = Boo.Lang.Runtime.RuntimeServices.Coerce(lValue, typeof(string));
					}
					lUserNameArr[lUserNameNo] = (string)lValue;
					lIndex++;
					RaceF.gRAC_USR_BodyStyle[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_BodyColour0[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_BodyColour1[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_BodyColour2[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_SleeveStyle[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_SleeveColour0[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_SleeveColour1[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_SleeveColour2[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_CapStyle[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_CapColour0[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_CapColour1[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_CapColour2[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_INT[RaceF.gRAC_No[i]] = (long)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_G1[RaceF.gRAC_No[i]] = (long)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_First[RaceF.gRAC_No[i]] = (long)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_NoofRace[RaceF.gRAC_No[i]] = (long)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_NoofTopTrainer[RaceF.gRAC_No[i]] = (long)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_NoofTopHorse[RaceF.gRAC_No[i]] = (long)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					string[] lHorseNameArr = RaceF.gRAC_HOR_Name;
					int lHorseNameNo = RaceF.gRAC_No[i];
					lValue = PubF.ArrayStr(PubF.gArr, lIndex, true);
					if (!(lValue is string))
					{
						lValue = Boo.Lang.Runtime.RuntimeServices.Coerce(lValue, typeof(string));
					}
					lHorseNameArr[lHorseNameNo] = (string)lValue;
					lIndex++;
					RaceF.gRAC_HOR_WT[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Point[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Age[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_NoofRace[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					string[] lHorseSexArr = RaceF.gRAC_HOR_Sex;
					int lHorseSexNo = RaceF.gRAC_No[i];
					lValue = PubF.ArrayStr(PubF.gArr, lIndex, false);
					if (!(lValue is string))
					{
						lValue = Boo.Lang.Runtime.RuntimeServices.Coerce(lValue, typeof(string));
					}
					lHorseSexArr[lHorseSexNo] = (string)lValue;
					lIndex++;
					RaceF.gRAC_HOR_Weight[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Starting[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Control[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_TurnRound[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_MaxSpeed[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_MinSpeed[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Condition[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					string[] lTopSpeedArr = RaceF.gRAC_HOR_TopSpeed;
					int lTopSpeedNo = RaceF.gRAC_No[i];
					lValue = PubF.ArrayStr(PubF.gArr, lIndex, false);
					if (!(lValue is string))
					{
						lValue = Boo.Lang.Runtime.RuntimeServices.Coerce(lValue, typeof(string));
					}
					lTopSpeedArr[lTopSpeedNo] = (string)lValue;
					lIndex++;
					RaceF.gRAC_HOR_Distance[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					string[] lRunningMethodArr = RaceF.gRAC_HOR_RunningMethod;
					int lRunningMethodNo = RaceF.gRAC_No[i];
					lValue = PubF.ArrayStr(PubF.gArr, lIndex, false);
					if (!(lValue is string))
					{
						lValue = Boo.Lang.Runtime.RuntimeServices.Coerce(lValue, typeof(string));
					}
					lRunningMethodArr[lRunningMethodNo] = (string)lValue;
					lIndex++;
					RaceF.gRAC_HOR_RMPos[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Green[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Dirt[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Rain[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_HR[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Hair[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_HA[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_HB[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_HC[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_HD[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_HE[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_HF[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_HG[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_HH[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_HI[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_HJ[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_HK[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_HL[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_HLColor[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					string[] lBodyMarkArr = RaceF.gRAC_HOR_BodyMark;
					int lBodyMarkNo = RaceF.gRAC_No[i];
					lValue = PubF.ArrayStr(PubF.gArr, lIndex, false);
					if (!(lValue is string))
					{
						lValue = Boo.Lang.Runtime.RuntimeServices.Coerce(lValue, typeof(string));
					}
					lBodyMarkArr[lBodyMarkNo] = (string)lValue;
					lIndex++;
					RaceF.gRAC_HOR_MarkColor1[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_MarkColor2[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Pattern[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_PatternColor[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_LineColor[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					string[] lFatherArr = RaceF.gRAC_HOR_Father;
					int lFatherNo = RaceF.gRAC_No[i];
					lValue = PubF.ArrayStr(PubF.gArr, lIndex, true);
					if (!(lValue is string))
					{
						lValue = Boo.Lang.Runtime.RuntimeServices.Coerce(lValue, typeof(string));
					}
					lFatherArr[lFatherNo] = (string)lValue;
					lIndex++;
					string[] lMotherArr = RaceF.gRAC_HOR_Mother;
					int lMotherNo = RaceF.gRAC_No[i];
					lValue = PubF.ArrayStr(PubF.gArr, lIndex, true);
					if (!(lValue is string))
					{
						lValue = Boo.Lang.Runtime.RuntimeServices.Coerce(lValue, typeof(string));
					}
					lMotherArr[lMotherNo] = (string)lValue;
					lIndex++;
					RaceF.gRAC_HOR_NoofTrain1[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_NoofTrain2[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_Fire[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_TopHorse[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_INT[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_G1[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_HOR_First[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					string[] lResultListArr = RaceF.gRAC_HOR_ResultList;
					int lResultListNo = RaceF.gRAC_No[i];
					lValue = PubF.ArrayStr(PubF.gArr, lIndex, false);
					if (!(lValue is string))
					{
						lValue = Boo.Lang.Runtime.RuntimeServices.Coerce(lValue, typeof(string));
					}
					lResultListArr[lResultListNo] = (string)lValue;
					lIndex++;
					RaceF.gRAC_GRP_ID[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_GRP_Position[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					string[] lGroupNameArr = RaceF.gRAC_GRP_Name;
					int lGroupNameNo = RaceF.gRAC_No[i];
					lValue = PubF.ArrayStr(PubF.gArr, lIndex, true);
					if (!(lValue is string))
					{
						lValue = Boo.Lang.Runtime.RuntimeServices.Coerce(lValue, typeof(string));
					}
					lGroupNameArr[lGroupNameNo] = (string)lValue;
					lIndex++;
					RaceF.gRAC_GRP_NoofTopGroup[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_GRP_INT[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_GRP_G1[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_TopCup1[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_TopCup2[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_TopCup3[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_TopCup10[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_USR_TopCup13[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_GRP_TopCup5[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_GRP_TopCup6[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					RaceF.gRAC_GRP_TopCup12[RaceF.gRAC_No[i]] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
					lIndex++;
					int[] lChangeRunningMethodArr = RaceF.gRAC_HOR_ChangeRunningMethod;
					int lChangeRunningMethodNo = RaceF.gRAC_No[i];
					lValue = PubF.ArrayStr(PubF.gArr, lIndex, false);
					if (!(lValue is string))
					{
						lValue = Boo.Lang.Runtime.RuntimeServices.Coerce(lValue, typeof(string));
					}
					// This field arrives as a string but is turned into an int with PubF.Val
					// before storing, unlike the other string fields, which keep their text.
					lChangeRunningMethodArr[lChangeRunningMethodNo] = (int)PubF.Val((string)lValue);
					lIndex++;
					// The silks read above are copied into the RunV arrays at the same runner
					// number, so both sets hold the same values for this runner.
					RunV.gRacUserBodyStyle[RaceF.gRAC_No[i]] = RaceF.gRAC_USR_BodyStyle[RaceF.gRAC_No[i]];
					RunV.gRacUserBodyColour0[RaceF.gRAC_No[i]] = RaceF.gRAC_USR_BodyColour0[RaceF.gRAC_No[i]];
					RunV.gRacUserBodyColour1[RaceF.gRAC_No[i]] = RaceF.gRAC_USR_BodyColour1[RaceF.gRAC_No[i]];
					RunV.gRacUserBodyColour2[RaceF.gRAC_No[i]] = RaceF.gRAC_USR_BodyColour2[RaceF.gRAC_No[i]];
					RunV.gRacUserSleeveStyle[RaceF.gRAC_No[i]] = RaceF.gRAC_USR_SleeveStyle[RaceF.gRAC_No[i]];
					RunV.gRacUserSleeveColour0[RaceF.gRAC_No[i]] = RaceF.gRAC_USR_SleeveColour0[RaceF.gRAC_No[i]];
					RunV.gRacUserSleeveColour1[RaceF.gRAC_No[i]] = RaceF.gRAC_USR_SleeveColour1[RaceF.gRAC_No[i]];
					RunV.gRacUserSleeveColour2[RaceF.gRAC_No[i]] = RaceF.gRAC_USR_SleeveColour2[RaceF.gRAC_No[i]];
					RunV.gRacUserCapStyle[RaceF.gRAC_No[i]] = RaceF.gRAC_USR_CapStyle[RaceF.gRAC_No[i]];
					RunV.gRacUserCapColour0[RaceF.gRAC_No[i]] = RaceF.gRAC_USR_CapColour0[RaceF.gRAC_No[i]];
					RunV.gRacUserCapColour1[RaceF.gRAC_No[i]] = RaceF.gRAC_USR_CapColour1[RaceF.gRAC_No[i]];
					RunV.gRacUserCapColour2[RaceF.gRAC_No[i]] = RaceF.gRAC_USR_CapColour2[RaceF.gRAC_No[i]];
					// A row that belongs to the logged-in user (gUserID) with a result of 0 sets
					// gJockeyGuideOpen; nothing in this method sets it back to false.
					if (RaceF.gRAC_USR_ID[RaceF.gRAC_No[i]] == PubF.gUserID && RaceF.gRAC_Result[RaceF.gRAC_No[i]] == 0)
					{
						RaceCardF.gJockeyGuideOpen = true;
					}
					i++;
				}
				Debug.Log("Result_RaceCardDetail ok");
				// A positive gRaceCardLastNo sets gConnectType "R02" and gNetProcessStartAgain,
				// then returns before saving or changing scene. Example: a first reply with last
				// number 8 reads the header and its rows. The next reply skips its header because
				// gRaceCardLastNo is now 8; if it carries last number 0, it finishes below.
				if (PubF.gRaceCardLastNo > 0)
				{
					NetProcessF.gConnectType = "R02";
					NetProcessF.gNetProcessStartAgain = true;
					return;
				}
				// The server number is narrowed from long to int by the cast, which in the default
				// unchecked context keeps only the low 32 bits. It is saved together with the
				// selected count and race number, and DataSave then writes the data.
				SaveDataF.SaveRaceServerNo(RaceCardF.gRaceCardCount, RaceCardF.gRaceCardRacNo, (int)RaceCardF.gRaceCardServerNo);
				SaveDataF.DataSave();
				// CalBetPay runs only after all rows are stored. CheckRacingStart then sets
				// gRaceStartCur, which a first reply cleared earlier.
				RaceF.CalBetPay();
				RaceF.gRaceStartCur = RaceF.CheckRacingStart();
				RaceCardF.gRaceCardRaceType = 1;
				// Step 37 of gNewUser moves to 38 and shows NewUser_Betting1, so that message
				// appears only once; other values are left alone.
				if (PubF.gNewUser == 37)
				{
					PubF.gNewUser = 38;
					MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_Betting1"), 1);
				}
				// The RaceCard scene is loaded only after every field is stored and saved, and the
				// Flurry event "Matchreply" is logged last.
				LoadingBoxF.GoScene("RaceCard");
				FlurryF.Flurry_logEvent("Matchreply");
				return;
			}
			else
			{
				// With no runner rows the same finishing steps run as on the row path.
				SaveDataF.SaveRaceServerNo(RaceCardF.gRaceCardCount, RaceCardF.gRaceCardRacNo, (int)RaceCardF.gRaceCardServerNo);
				SaveDataF.DataSave();
				RaceF.CalBetPay();
				RaceF.gRaceStartCur = RaceF.CheckRacingStart();
				RaceCardF.gRaceCardRaceType = 1;
				if (PubF.gNewUser == 37)
				{
					PubF.gNewUser = 38;
					MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_Betting1"), 1);
				}
				LoadingBoxF.GoScene("RaceCard");
				FlurryF.Flurry_logEvent("Matchreply");
				return;
			}
		}
	}

	/// <summary>
	/// Builds a request message from login and selection state and sends it with NetF.NetConnect to
	/// gServerIP on gRaceCurPort, with 30 as NetConnect's last argument.
	/// </summary>
	public static void RaceCardStart()
	{
		string lSendData = string.Empty;
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition("R03A", PubF.gSep);
		// Each value is appended and then followed by gSep, so the inner text ends with a
		// separator. The order after "R03A" is the message layout: version, RndShortStrNo,
		// language, device type, user ID, password, count, race number, server number, selection
		// backup, login code, check key and connect time.
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lSendData, PubF.gVersion), PubF.gSep);
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lSendData, PubF.RndShortStrNo()), PubF.gSep);
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gLang)), PubF.gSep);
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gUserID)), PubF.gSep);
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lSendData, PubF.gPWD), PubF.gSep);
		// Count and race number come from the race card selection, which an "E" reply resets to 0.
		// Server number and selection backup are the values the last successful
		// Result_RaceCardDetail stored.
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lSendData, PubF.CStr(RaceCardF.gRaceCardCount)), PubF.gSep);
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lSendData, PubF.CStr(RaceCardF.gRaceCardRacNo)), PubF.gSep);
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lSendData, PubF.CStr(RaceCardF.gRaceCardServerNo)), PubF.gSep);
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gRaceCardSelectBak)), PubF.gSep);
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lSendData, PubF.gLoginCode), PubF.gSep);
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lSendData, NetProcessF.gConnectCheckKey), PubF.gSep);
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lSendData, NetProcessF.gConnectTime), PubF.gSep);
		// Only the inner text is passed to EncodeStr, including its own leading "R03A". The outer
		// "R03A" and gSep stay in front unencoded, and gInd is appended after the encoded block.
		lSendData = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("R03A", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
		NetF.NetConnect(NetProcessF.gServerIP, NetProcessF.gRaceCurPort, lSendData, 30);
	}
}
