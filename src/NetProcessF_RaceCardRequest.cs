/*
 * Handles the server's reply to a race registration and builds the race-card detail request.
 * Result_RaceRegister splits the reply into a status code and a payload: "E" carries a numbered
 * refusal, another non-empty code either triggers a retry or goes to CheckStandardError, and an
 * empty code means success. On success it updates the shared PubF counters and the selected
 * horse's registration arrays, shows a message and may schedule a start-time notification.
 * RaceCardDetail reads shared state from PubF, RaceCardF and NetProcessF, packs it into one
 * encoded line and sends it to the race server.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class NetProcessF : MonoBehaviour
{
	public static void Result_RaceRegister(string lData)
	{
		string lCode = string.Empty;
		int lIndex = 0;
		int lHorseNo = 0;
		string lJockeyName = string.Empty;
		// gGDArr[0] is the status code and gGDArr[1] is the payload, and both are read before the
		// branches below, so an empty code selects the success branch.
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lCode = PubF.gGDArr[0];
		if (lCode == "E")
		{
			// Setting this flag on both refusals and standard errors asks the jockey selector to
			// close whatever the outcome.
			SelectJockeyF.gCloseSelectJockey = true;
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			// The first payload field is the refusal code. Any fields after it are read in order
			// from index lIndex.
			double lErrorType = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			if (lErrorType == 22.0)
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Register_RaceNotReady"), 1);
			}
			else if (lErrorType == 23.0)
			{
				// Codes 23, 24 and 25 also refresh the user's stored credit, coupon or action
				// values from the payload before reporting.
				PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCredits", PubF.CStr(PubF.gCredits)), 1);
			}
			else if (lErrorType == 24.0)
			{
				PubF.gUserJockeyCoupon = (int)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoJockeyCoupon"), 1);
			}
			else if (lErrorType == 25.0)
			{
				PubF.gActionCount = (long)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gActionRacNo = (int)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				RecoverAPF.Start_RecoverAP();
			}
			else if (lErrorType == 27.0)
			{
				// lIndex is 1 here, just past the refusal code, so the horse data is taken from
				// the second payload field onward.
				ChangeHorseInfo(lIndex, lAdd: false, MainScrF.gSelectHorseNo);
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Register_HorseWaitNextMonth"), 1);
			}
			else if (lErrorType == 1.0)
			{
				// The message key is built from the code, so code 1 looks up "Register_Message1".
				MsgBoxF.Start_MsgBox(TxtF.getMsg(RuntimeServices.op_Addition("Register_Message", PubF.CStr(lErrorType))), 1);
			}
			else if (lErrorType == 2.0)
			{
				ChangeHorseInfo(lIndex, lAdd: false, MainScrF.gSelectHorseNo);
				// The jockey name is read only when the stored ID is above 0 and below the length
				// of gJOCName; otherwise lJockeyName stays empty and the message shows a blank
				// name.
				if (PubF.ObjVal(PubF.gHORRegisterJOC_ID[MainScrF.gSelectHorseNo]) > 0 && PubF.ObjVal(PubF.gHORRegisterJOC_ID[MainScrF.gSelectHorseNo]) < Extensions.get_length(JockeyF.gJOCName))
				{
					lJockeyName = JockeyF.gJOCName[RuntimeServices.UnboxInt32(PubF.gHORRegisterJOC_ID[MainScrF.gSelectHorseNo])];
				}
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Register_Message2", (string)RuntimeServices.Coerce(PubF.gHORName[MainScrF.gSelectHorseNo], typeof(string)), lJockeyName), 1);
			}
			else if (lErrorType == 3.0)
			{
				// Unlike the other branches, code 3 looks up the horse from the selected race
				// count and race number instead of using gSelectHorseNo.
				lHorseNo = RaceF.CheckUserRegister(RaceListF.gSelectRacCount, RaceListF.gSelectRacNo);
				if (PubF.ObjVal(PubF.gHORRegisterJOC_ID[lHorseNo]) > 0 && PubF.ObjVal(PubF.gHORRegisterJOC_ID[lHorseNo]) < Extensions.get_length(JockeyF.gJOCName))
				{
					lJockeyName = JockeyF.gJOCName[RuntimeServices.UnboxInt32(PubF.gHORRegisterJOC_ID[lHorseNo])];
				}
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Register_Message3", (string)RuntimeServices.Coerce(PubF.gHORName[lHorseNo], typeof(string)), lJockeyName), 1);
			}
			else if ((lErrorType >= 4.0 && lErrorType <= 11.0) || (lErrorType >= 16.0 && lErrorType <= 25.0))
			{
				ChangeHorseInfo(lIndex, lAdd: false, MainScrF.gSelectHorseNo);
				if (lErrorType == 4.0 || lErrorType == 5.0)
				{
					// Only codes 4 and 5 pass the selected horse's points into the message text.
					MsgBoxF.Start_MsgBox(TxtF.getMsg(RuntimeServices.op_Addition("Register_Message", PubF.CStr(lErrorType)), PubF.gHORPoint[MainScrF.gSelectHorseNo].ToString()), 1);
				}
				else
				{
					MsgBoxF.Start_MsgBox(TxtF.getMsg(RuntimeServices.op_Addition("Register_Message", PubF.CStr(lErrorType))), 1);
				}
			}
		}
		else if (lCode != string.Empty)
		{
			// A "C" code triggers a restart of the net process with connect type "R01" while
			// gTranRetry is below 2, so from 0 it retries twice before falling through to the
			// standard error handler.
			if (lCode == "C" && gTranRetry < 2)
			{
				gTranRetry++;
				gTranReset = false;
				gConnectType = "R01";
				gNetProcessStartAgain = true;
			}
			else
			{
				SelectJockeyF.gCloseSelectJockey = true;
				CheckStandardError(lCode, lData);
			}
		}
		else if (lCode == string.Empty)
		{
			// The success payload is positional: credits, jockey coupons, action count, action
			// race number, then daily event counters 26 and 27.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gUserJockeyCoupon = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gActionCount = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gActionRacNo = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gDailyEventsCount[26] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gDailyEventsCount[27] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo] = RaceListF.gSelectRacCount;
			// The group is computed from the race count just stored on the line above, so these
			// two assignments must stay in this order.
			PubF.gHORRegisterGroup[MainScrF.gSelectHorseNo] = RaceF.CheckGroupFromRacCount(RuntimeServices.UnboxInt64(PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo]));
			PubF.gHORRegisterMonth[MainScrF.gSelectHorseNo] = 1;
			PubF.gHORRegisterRaceNo[MainScrF.gSelectHorseNo] = RaceListF.gSelectRacNo;
			PubF.gHORRegisterJOC_ID[MainScrF.gSelectHorseNo] = RaceListF.gSelectJockeyID;
			SelectJockeyF.gCloseSelectJockey = true;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Register_Success", (string)RuntimeServices.Coerce(PubF.gHORName[MainScrF.gSelectHorseNo], typeof(string)), JockeyF.gJOCName[RaceListF.gSelectJockeyID]), 1);
			FlurryF.Flurry_logEvent("Join online match");
			// The notification is scheduled only when the race starts in the future; a zero or
			// negative gap skips it.
			long lSecondsToStart = PubF.DateBetweenToSecond(DateTime.Now, RaceF.gRaceStartTime[RaceListF.gSelectGroup, RaceListF.gSelectRacNo]);
			if (lSecondsToStart > 0)
			{
				string msg = TxtF.getMsg("Register_Notice", (string)RuntimeServices.Coerce(PubF.gHORName[MainScrF.gSelectHorseNo], typeof(string)));
				EtceteraF.ScheduleNotification(lSecondsToStart, LangF.gFBDspName, msg);
				UnityEngine.Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("RaceF.gRaceStartTime[z]=", lSecondsToStart.ToString()), "/"), msg));
			}
		}
	}

	public static void RaceCardDetail()
	{
		string empty = string.Empty;
		// Fields are positional and each one ends with gSep, so adding or moving a field shifts
		// every later slot.
		empty = RuntimeServices.op_Addition("R02C", PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, PubF.gVersion), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, PubF.CStr(PubF.gLang)), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, PubF.CStr(PubF.gUserID)), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, PubF.RndShortStrNo()), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, PubF.gPWD), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, PubF.CStr(RaceCardF.gRaceCardCount)), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, PubF.CStr(RaceCardF.gRaceCardRacNo)), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, PubF.CStr(RaceCardF.gRaceCardServerNo)), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, PubF.gLoginCode), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, PubF.CStr(gTranNo)), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, FBF.gFBMeID), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, PubF.CStr(PubF.gRaceCardLastNo)), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, PubF.CStr(PubF.gRaceCardSelectBak)), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, PubF.CStr(PubF.gUserTCPRecLen)), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, gConnectCheckKey), PubF.gSep);
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(empty, gConnectTime), PubF.gSep);
		// The whole body, which already begins with "R02C", is encoded, then prefixed again with a
		// plain "R02C" and gSep and terminated with gInd.
		empty = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("R02C", PubF.gSep), PubF.EncodeStr(empty)), PubF.gInd);
		NetF.NetConnect(gServerIP, gRaceCurPort, empty, 30);
	}
}
