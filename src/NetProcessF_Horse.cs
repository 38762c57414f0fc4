/*
 * Builds the stable's horse requests and applies the server's replies. Each sender writes its
 * fields in a fixed order, wraps them and passes them to NetF.NetConnect, and the matching Result_
 * method parses the reply into PubF's shared globals. A reply is split into a status code and a
 * body: an empty code means success, "E" means a refusal whose first body field picks the case,
 * and other codes go to CheckStandardError, except that most handlers send "C" again through
 * gConnectType and gNetProcessStartAgain. The horse requests act on the horse at
 * MainScrF.gSelectHorseNo, so that selection and the UI choices that were sent must still hold
 * when the reply is applied.
 */
using Boo.Lang.Runtime;
using UnityEngine;

#pragma warning disable 168
#pragma warning disable 219

public partial class NetProcessF : MonoBehaviour
{
	/// <summary>
	/// Asks for one page of the stable's horses after login (chained from U01); gHorseInfoLastNo
	/// is the paging cursor, 0 for the first page. The server also checks the login code here.
	/// </summary>
	public static void HorseInfo()
	{
		// The plain message starts with the request code, then the client and login fields. Each
		// field, the last one too, is followed by PubF.gSep, so the message ends with a separator.
		string lSendData = "H01" + PubF.gSep;
		lSendData += PubF.RndShortStrNo() + PubF.gSep;
		lSendData += PubF.gVersion + PubF.gSep;
		lSendData += PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData += PubF.gPWD + PubF.gSep;
		lSendData += PubF.gLoginCode + PubF.gSep;
		// gHorseInfoLastNo is the cursor Result_HorseInfo stored from the previous page. It must
		// be 0 on the first call so that the reply handler clears the old list.
		lSendData += PubF.CStr(PubF.gHorseInfoLastNo) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gUserTCPRecLen) + PubF.gSep;
		// gConnectCheckKey and gConnectTime close the field list here and in every other request
		// in this file.
		lSendData += gConnectCheckKey + PubF.gSep;
		lSendData += gConnectTime + PubF.gSep;
		// The whole plain message, its code included, goes through PubF.EncodeStr. The code is
		// repeated unencoded in front and gInd closes the frame, so the code can be read outside
		// the encoded part.
		lSendData = "H01" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		// The stable list uses the shared other port. Training, feeding and care use
		// gTrainingCurPort instead.
		NetF.NetConnect(gServerIP, gOtherCurPort, lSendData, 30);
	}

	/// <summary>
	/// One page of the stable: gHorse, the rows in this page, the next-page cursor, then one
	/// HORSEREC (ChangeHorseInfo) a horse. After the last page the first horse is selected and the
	/// main screen opens.
	/// </summary>
	public static void Result_HorseInfo(string lData)
	{
		string lReturn = string.Empty;
		int i = 0;
		// getData splits the reply into a status code in slot 0 and the body in slot 1. The body
		// is split again below with getData2 into the fields read by ArrayNum.
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lReturn = PubF.gGDArr[0];
		// Any non-empty status ends this page through CheckStandardError. Unlike the later
		// handlers, there is no resend on C.
		if (lReturn != string.Empty)
		{
			CheckStandardError(lReturn, lData);
			return;
		}
		// Only the first page, sent with cursor 0, clears the local horse list. Later pages add to
		// the rows already read instead of replacing them.
		if (PubF.gHorseInfoLastNo == 0)
		{
			MainScrF.ClearHorseInfo();
		}
		// The header holds the stable total in gHorse, the rows in this page and the next cursor,
		// at indexes 0, 1 and 2. The records start at index 3.
		PubF.gArr = PubF.getData2(lData, PubF.gSep);
		PubF.gHorse = (int)PubF.ArrayNum(PubF.gArr, i);
		i++;
		int lCount = (int)PubF.ArrayNum(PubF.gArr, i);
		i++;
		PubF.gHorseInfoLastNo = (int)PubF.ArrayNum(PubF.gArr, i);
		i++;
		// ChangeHorseInfo reads one record from index i and returns the index after it, so each
		// pass starts where the last record ended. With lCount 0 no record is read, but the cursor
		// is still applied.
		for (int lNo = 1; lNo <= lCount; lNo++)
		{
			i = ChangeHorseInfo(i, true, 0);
		}
		// A cursor above 0 queues another H01, which sends that cursor. For example, a page ending
		// with cursor 10 leads to H01 with 10, and when a page returns 0 the paging stops.
		if (PubF.gHorseInfoLastNo > 0)
		{
			gConnectType = "H01";
			gNetProcessStartAgain = true;
		}
		else
		{
			// When gHORID has more than one entry the selection becomes 1, otherwise 0. For
			// example, a length of 4 gives 1 and a length of 1 gives 0.
			MainScrF.gSelectHorseNo = PubF.gHORID.length > 1 ? 1 : 0;
			// gHorseInfoConnected is set only after the last page, just before the main scene
			// loads.
			PubF.gHorseInfoConnected = true;
			LoadingBoxF.GoScene("MainScr");
		}
	}

	/// <summary>
	/// Sends a training order for the selected horse with the three training choices held in
	/// MainScrF. It also sends gMsgUpdateTime, because the success reply ends with public messages
	/// read by PushPublicMsg. The frame code here is H02C, while a resend from Result_HorseTraining
	/// sets gConnectType to H02.
	/// </summary>
	public static void HorseTraining()
	{
		string output = string.Empty;
		// Each step appends one field and then PubF.gSep. The field order differs between requests
		// (here the RndShortStrNo value comes before the version) and must match what the server
		// reads.
		output = RuntimeServices.op_Addition("H02C", PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.RndShortStrNo()), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gVersion), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gLang)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gUserID)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gPWD), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gLoginCode), PubF.gSep);
		// gTranNo goes with each transaction request in this file: training, retire, add space,
		// special item, breeding, feeding and care.
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(gTranNo)), PubF.gSep);
		// The horse is identified by the ID at the selected slot, so gSelectHorseNo must point at
		// a loaded horse when this runs.
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gHORID[MainScrF.gSelectHorseNo])), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.CStr(MainScrF.gTrainingNew_Train))), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.CStr(MainScrF.gTrainingNew_SingleDouble))), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.CStr(MainScrF.gTrainingNew_NormalHard))), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gMsgUpdateTime), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectCheckKey), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectTime), PubF.gSep);
		// The framing is the same as for H01: the whole plain text is encoded, prefixed with the
		// unencoded code and separator, and closed with gInd.
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("H02C", PubF.gSep), PubF.EncodeStr(output)), PubF.gInd);
		NetF.NetConnect(gServerIP, gTrainingCurPort, output, 30);
	}

	/// <summary>
	/// Applies the training reply to the selected horse. A refusal shows its reason, C is sent
	/// again, other codes go to CheckStandardError, and success stores the notification counts and
	/// the horse's new stats.
	/// </summary>
	public static void Result_HorseTraining(string lData)
	{
		string lCode = string.Empty;
		int lIndex = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lCode = PubF.gGDArr[0];
		// An E reply carries a refusal type in body field 0, and its extra fields follow from
		// index 1.
		if (lCode == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			// Body fields are read strictly in server order, and lIndex advances by one per field.
			// Inserting, removing or reordering a read shifts every later field onto the wrong
			// variable.
			double lErrorType = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// Type 1 reads no extra field and only names the horse in a message.
			if (lErrorType == 1)
			{
				string id = "Horse_AlreadyTraining";
				// gHORName holds objects, so a name that is not already a string is coerced first
				// and the cast below holds.
				object lHorseName = PubF.gHORName[MainScrF.gSelectHorseNo];
				if (!(lHorseName is string))
				{
					lHorseName = RuntimeServices.Coerce(lHorseName, typeof(string));
				}
				MsgBoxF.Start_MsgBox(TxtF.getMsg(id, (string)lHorseName), 1);
			}
			// Type 2 carries the race registration: race count, race number and JOC_ID, in that
			// order. The group is derived from the stored count, so the count must be written
			// first.
			if (lErrorType == 2)
			{
				PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gHORRegisterGroup[MainScrF.gSelectHorseNo] = RaceF.CheckGroupFromRacCount(RuntimeServices.UnboxInt64(PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo]));
				PubF.gHORRegisterRaceNo[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gHORRegisterJOC_ID[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				string id2 = "Horse_RacingNow";
				object lHorseName2 = PubF.gHORName[MainScrF.gSelectHorseNo];
				if (!(lHorseName2 is string))
				{
					lHorseName2 = RuntimeServices.Coerce(lHorseName2, typeof(string));
				}
				MsgBoxF.Start_MsgBox(TxtF.getMsg(id2, (string)lHorseName2), 1);
			}
			// Type 3 stores the action count and race number before RecoverAPF.Start_RecoverAP is
			// called.
			if (lErrorType == 3)
			{
				PubF.gActionCount = (long)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gActionRacNo = (int)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				RecoverAPF.Start_RecoverAP();
			}
		}
		else if (lCode != string.Empty)
		{
			// C is sent again while gTranRetry is below 2. Starting from 0, the first two C
			// replies queue H02 again and a third goes to CheckStandardError. gTranReset is
			// cleared before each resend.
			if (lCode == "C" && gTranRetry < 2)
			{
				gTranRetry++;
				gTranReset = false;
				gConnectType = "H02";
				gNetProcessStartAgain = true;
			}
			else
			{
				CheckStandardError(lCode, lData);
			}
		}
		else if (lCode == string.Empty)
		{
			Debug.Log("Result_HorseTraining");
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			// Success body indexes 0 to 7 hold the counts for group action, group message, friend
			// request, gift, horse, mail, user mail and group mail.
			PubF.gGroupAction = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gGroupMsg = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gFriendRequest = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gNewGift = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// A new gift clears gUserGiftConnected. With 0 gifts the flag keeps its value.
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
			// The three mail counts are also copied into MailF.
			MailF.gMailQty = PubF.gNewMail;
			MailF.gMailUserQty = PubF.gNewUserMail;
			MailF.gMailGroupQty = PubF.gNewGroupMail;
			// The selected horse's stats start at index 8: weight 8, allow-train 9, distance range
			// 10 and 11, speed 12 and power 13. The ten ability values follow at 14 to 23 and
			// their ten flags at 24 to 33.
			PubF.gHORWeight[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORAllowTrain[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORMinDistance[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORMaxDistance[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORSpeedPer[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORPower[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORGreen[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORDirt[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORRain[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORStarting[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORTurnRound[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORControl[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORHeart[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHOROblique[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORClockwise[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORCounterClock[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORGreenFlag[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORDirtFlag[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORRainFlag[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORStartingFlag[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORTurnRoundFlag[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORControlFlag[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORHeartFlag[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORObliqueFlag[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORClockwiseFlag[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORCounterClockFlag[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// Fit, fit number, training count and training month take indexes 34 to 37.
			PubF.gHORFit[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORFitNo[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORNoofTrain1[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORTrainMonth[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// The training type comes from the local selection that was sent, not from the reply,
			// so it consumes no field and lIndex does not move.
			PubF.gHORTrain1[MainScrF.gSelectHorseNo] = MainScrF.gTrainingNew_Train;
			// Action count and race number take indexes 38 and 39, so PushPublicMsg below starts
			// at 40.
			PubF.gActionCount = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gActionRacNo = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// PushPublicMsg reads the remaining fields from lIndex and returns the next unread index.
			lIndex = PushPublicMsg(PubF.gArr, lIndex);
			// This flag is set only after the horse record has been updated.
			MainScrF.gTrainingActionStart = true;
			// Tutorial steps: 10 moves to 11 with the next intro message, and 18 moves to 19
			// without one. The checks run in turn, but 11 never equals 18, so at most one step
			// advances per reply.
			if (PubF.gNewUser == 10)
			{
				PubF.gNewUser = 11;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_StableIntro3"), 1);
			}
			if (PubF.gNewUser == 18)
			{
				PubF.gNewUser = 19;
			}
		}
	}

	/// <summary>
	/// Sends the retire request for the selected horse on the other port. In this request the
	/// RndShortStrNo value comes after the device type.
	/// </summary>
	public static void HorseRetire()
	{
		string output = string.Empty;
		output = RuntimeServices.op_Addition("H03", PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gVersion), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gLang)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.RndShortStrNo()), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gUserID)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gPWD), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gLoginCode), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(gTranNo)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gHORID[MainScrF.gSelectHorseNo])), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectCheckKey), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectTime), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("H03", PubF.gSep), PubF.EncodeStr(output)), PubF.gInd);
		NetF.NetConnect(gServerIP, gOtherCurPort, output, 30);
	}

	/// <summary>
	/// Applies the retire reply. Refusal type 1 means the horse is registered for a race, C is sent
	/// again as H03, and success removes the horse locally.
	/// </summary>
	public static void Result_HorseRetire(string lData)
	{
		string lCode = string.Empty;
		int lIndex = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lCode = PubF.gGDArr[0];
		if (lCode == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			double lErrorType = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// Type 1 is the only refusal read here. Any other type changes nothing and shows no
			// message.
			if (lErrorType == 1)
			{
				// These are the same three registration fields as in the training refusal, read in
				// the same order.
				PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gHORRegisterGroup[MainScrF.gSelectHorseNo] = RaceF.CheckGroupFromRacCount(RuntimeServices.UnboxInt64(PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo]));
				PubF.gHORRegisterRaceNo[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gHORRegisterJOC_ID[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				string id = "Horse_RetireRegistered";
				object lHorseName = PubF.gHORName[MainScrF.gSelectHorseNo];
				if (!(lHorseName is string))
				{
					lHorseName = RuntimeServices.Coerce(lHorseName, typeof(string));
				}
				MsgBoxF.Start_MsgBox(TxtF.getMsg(id, (string)lHorseName), 1);
			}
		}
		else if (lCode != string.Empty)
		{
			// The resend limit is the same as in Result_HorseTraining.
			if (lCode == "C" && gTranRetry < 2)
			{
				gTranRetry++;
				gTranReset = false;
				gConnectType = "H03";
				gNetProcessStartAgain = true;
			}
			else
			{
				CheckStandardError(lCode, lData);
			}
		}
		else if (lCode == string.Empty)
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			// The success body holds the new horse total at index 0 and the credit balance at
			// index 1.
			PubF.gHorse = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// The selected slot is deleted only after gHorse and gCredits are stored, and then
			// gUpdateStableCam is raised.
			MainScrF.DeleteHorseInfo(MainScrF.gSelectHorseNo);
			MainScrF.gUpdateStableCam = true;
		}
	}

	/// <summary>
	/// Sends the request to buy stable space, using the plan in RanchF.gHorseAddSpacePlan.
	/// RndShortStrNo is called twice here, once before and once after the version.
	/// </summary>
	public static void HorseAddSpace()
	{
		string output = string.Empty;
		output = RuntimeServices.op_Addition("H04", PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.RndShortStrNo()), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gVersion), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.RndShortStrNo()), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gLang)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gUserID)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gPWD), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gLoginCode), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(RanchF.gHorseAddSpacePlan)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(gTranNo)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectCheckKey), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectTime), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("H04", PubF.gSep), PubF.EncodeStr(output)), PubF.gInd);
		NetF.NetConnect(gServerIP, gOtherCurPort, output, 30);
		Debug.Log(RuntimeServices.op_Addition("gConnectCheckKey=", gConnectCheckKey));
	}

	/// <summary>
	/// Applies the space purchase reply. AddSpaceF.gCloseAddSpace is set for every outcome except a
	/// resend on C and an E reply whose type is neither 1 nor 2.
	/// </summary>
	public static void Result_HorseAddSpace(string lData)
	{
		string text = string.Empty;
		int num = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		text = PubF.gGDArr[0];
		if (text == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			num = 0;
			double num2 = PubF.ArrayNum(PubF.gArr, num);
			num++;
			if (num2 == 1)
			{
				// Type 1 means there is not enough coin; the current coin balance is stored and
				// shown in the message.
				PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, num);
				num++;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
				AddSpaceF.gCloseAddSpace = true;
			}
			else if (num2 == 2)
			{
				// Type 2 means the space is full; the reply carries gMaxHorse and gExpiredRace.
				PubF.gMaxHorse = (int)PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gExpiredRace = (int)PubF.ArrayNum(PubF.gArr, num);
				num++;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_SpaceFull"), 1);
				AddSpaceF.gCloseAddSpace = true;
			}
		}
		else if (text != string.Empty)
		{
			// C is sent again as H04 under the same limit of two resends.
			if (text == "C" && gTranRetry < 2)
			{
				gTranRetry++;
				gTranReset = false;
				gConnectType = "H04";
				gNetProcessStartAgain = true;
			}
			else
			{
				CheckStandardError(text, lData);
				AddSpaceF.gCloseAddSpace = true;
			}
		}
		else if (text == string.Empty)
		{
			// The success body holds the coin balance, the new stable size and gExpiredRace at
			// indexes 0 to 2. num is still 0 here because only the E branch moves it.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gMaxHorse = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gExpiredRace = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			AddSpaceF.gCloseAddSpace = true;
		}
	}

	/// <summary>
	/// Sends the special-item request for the selected horse on the other port, in the same field
	/// order as the retire request.
	/// </summary>
	public static void HorseSpecialItem()
	{
		string output = string.Empty;
		output = RuntimeServices.op_Addition("H05", PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gVersion), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gLang)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.RndShortStrNo()), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gUserID)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gPWD), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gLoginCode), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(gTranNo)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gHORID[MainScrF.gSelectHorseNo])), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectCheckKey), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectTime), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("H05", PubF.gSep), PubF.EncodeStr(output)), PubF.gInd);
		NetF.NetConnect(gServerIP, gOtherCurPort, output, 30);
	}

	/// <summary>
	/// Applies the special-item reply. Refusal type 1 means too few special points and stores the
	/// balance. Success stores the new point balance at index 0 and the horse's gHORSpecialTrain1
	/// value at index 1.
	/// </summary>
	public static void Result_HorseSpecialItem(string lData)
	{
		string lCode = string.Empty;
		int lIndex = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lCode = PubF.gGDArr[0];
		if (lCode == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			double lErrorType = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			if (lErrorType == 1)
			{
				PubF.gSpecialPoint = (int)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoSpecialPoint"), 1);
			}
		}
		else if (lCode != string.Empty)
		{
			// C is sent again as H05 under the same limit.
			if (lCode == "C" && gTranRetry < 2)
			{
				gTranRetry++;
				gTranReset = false;
				gConnectType = "H05";
				gNetProcessStartAgain = true;
			}
			else
			{
				CheckStandardError(lCode, lData);
			}
		}
		else if (lCode == string.Empty)
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			PubF.gSpecialPoint = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gHORSpecialTrain1[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
		}
	}

	/// <summary>
	/// Sends the selected horse's new comment, passing the text in MainScrF.gHorseComment through
	/// PubF.gStrToUTF8 before it is added. This request goes on the other port and carries no
	/// gTranNo.
	/// </summary>
	public static void HorseComment()
	{
		string output = string.Empty;
		output = RuntimeServices.op_Addition("H06", PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gVersion), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gLang)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gHORID[MainScrF.gSelectHorseNo])), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gStrToUTF8(MainScrF.gHorseComment)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectCheckKey), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectTime), PubF.gSep);
		Debug.Log(RuntimeServices.op_Addition("lSendData=", output));
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("H06", PubF.gSep), PubF.EncodeStr(output)), PubF.gInd);
		NetF.NetConnect(gServerIP, gOtherCurPort, output, 30);
	}

	/// <summary>
	/// Applies the comment reply. The body is not read: on success the local comment is set from
	/// MainScrF.gHorseComment, so that field must still hold the text that was sent. An E reply
	/// changes nothing, and no code is sent again.
	/// </summary>
	public static void Result_HorseComment(string lData)
	{
		string lCode = string.Empty;
		int num = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lCode = PubF.gGDArr[0];
		if (!(lCode == "E"))
		{
			if (lCode != string.Empty)
			{
				CheckStandardError(lCode, lData);
			}
			else if (lCode == string.Empty)
			{
				PubF.gHORComment[MainScrF.gSelectHorseNo] = MainScrF.gHorseComment;
			}
		}
	}

	/// <summary>
	/// Sends the selected horse to the breeding farm, on the shared "other" port like retiring.
	/// </summary>
	public static void HorseToBorn()
	{
		string output = string.Empty;
		output = RuntimeServices.op_Addition("H07", PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gVersion), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gLang)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.RndShortStrNo()), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gUserID)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gPWD), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gLoginCode), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(gTranNo)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gHORID[MainScrF.gSelectHorseNo])), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectCheckKey), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectTime), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("H07", PubF.gSep), PubF.EncodeStr(output)), PubF.gInd);
		NetF.NetConnect(gServerIP, gOtherCurPort, output, 30);
	}

	/// <summary>
	/// Applies the breeding reply: on success the horse leaves the stable, the horse totals are
	/// updated and the breeding list is loaded again next time.
	/// </summary>
	public static void Result_HorseToBorn(string lData)
	{
		string lCode = string.Empty;
		int lIndex = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lCode = PubF.gGDArr[0];
		if (lCode == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			double lErrorType = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			if (lErrorType == 1)
			{
				// Registered for a race, as for retiring: the reply carries the registration.
				PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gHORRegisterGroup[MainScrF.gSelectHorseNo] = RaceF.CheckGroupFromRacCount(RuntimeServices.UnboxInt64(PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo]));
				PubF.gHORRegisterRaceNo[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gHORRegisterJOC_ID[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_RetireRegistered", (string)PubF.gHORName[MainScrF.gSelectHorseNo]), 1);
			}
			else if (lErrorType == 2)
			{
				// The breeding farm is full: the reply carries its count and size.
				PubF.gBornHorse = (int)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gMaxBornHorse = (int)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Breed_FullAddSpace", PubF.CStr(PubF.gMaxBornHorse)), 1);
			}
		}
		else if (lCode != string.Empty)
		{
			if (lCode == "C" && gTranRetry < 2)
			{
				gTranRetry++;
				gTranReset = false;
				// C is sent again as H07 under the same limit.
				gConnectType = "H07";
				gNetProcessStartAgain = true;
			}
			else
			{
				CheckStandardError(lCode, lData);
			}
		}
		else if (lCode == string.Empty)
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			// The success body holds the stable horse total at index 0 and the breeding farm count
			// at index 1. Both are stored before the selected slot is deleted.
			PubF.gHorse = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gBornHorse = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			MainScrF.DeleteHorseInfo(MainScrF.gSelectHorseNo);
			MainScrF.gUpdateStableCam = true;
			PubF.gBornHorseListConnected = false;
		}
	}

	/// <summary>
	/// Sends the feeding request: the selected horse and the food chosen in gTrainingNew_Eat.
	/// </summary>
	public static void HorseEat()
	{
		string output = string.Empty;
		output = RuntimeServices.op_Addition("H08", PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.RndShortStrNo()), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gVersion), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gLang)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gUserID)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gPWD), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gLoginCode), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(gTranNo)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gHORID[MainScrF.gSelectHorseNo])), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(MainScrF.gTrainingNew_Eat)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectCheckKey), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectTime), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("H08", PubF.gSep), PubF.EncodeStr(output)), PubF.gInd);
		// Feeding is sent on the training port, like training and care.
		NetF.NetConnect(gServerIP, gTrainingCurPort, output, 30);
	}

	/// <summary>
	/// Applies the feeding reply: refusals show why, and success sets the credits and food stocks
	/// and refreshes the whole record of the selected horse.
	/// </summary>
	public static void Result_HorseEat(string lData)
	{
		string lCode = string.Empty;
		int lIndex = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lCode = PubF.gGDArr[0];
		if (lCode == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			double lErrorType = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			if (lErrorType == 1)
			{
				// Type 1 means too few credits; the balance is stored and shown in the message.
				PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCredits", PubF.CStr(PubF.gCredits)), 1);
			}
			if (lErrorType == 2)
			{
				// Type 2 means the horse is registered for a race. It carries the same three
				// fields, in the same order, as the training refusal.
				PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gHORRegisterGroup[MainScrF.gSelectHorseNo] = RaceF.CheckGroupFromRacCount(RuntimeServices.UnboxInt64(PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo]));
				PubF.gHORRegisterRaceNo[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gHORRegisterJOC_ID[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_RacingNow", (string)PubF.gHORName[MainScrF.gSelectHorseNo]), 1);
			}
			if (lErrorType == 3)
			{
				// Out of the chosen food: foods 3, 4 and 5 are the stocks gUserFood1, 15 and 16.
				int lFoodStock = (int)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				if (MainScrF.gTrainingNew_Eat == 3)
				{
					PubF.gUserFood1 = lFoodStock;
				}
				else if (MainScrF.gTrainingNew_Eat == 4)
				{
					PubF.gUserFood15 = lFoodStock;
				}
				else if (MainScrF.gTrainingNew_Eat == 5)
				{
					PubF.gUserFood16 = lFoodStock;
				}
				// The message names the food through TxtF.TrainingNew_Eat, indexed by the same
				// choice. The choice is read when the reply arrives, so it must not change while
				// the request is open.
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_SpecialItemNoStock", TxtF.TrainingNew_Eat[MainScrF.gTrainingNew_Eat]), 1);
			}
		}
		else if (lCode != string.Empty)
		{
			if (lCode == "C" && gTranRetry < 2)
			{
				gTranRetry++;
				gTranReset = false;
				// C is sent again as H08 under the same limit.
				gConnectType = "H08";
				gNetProcessStartAgain = true;
			}
			else
			{
				CheckStandardError(lCode, lData);
			}
		}
		else if (lCode == string.Empty)
		{
			// Success body: credits, the three food stocks, the feeding event count, then the
			// horse's record in the horse-list layout.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gUserFood1 = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gUserFood15 = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gUserFood16 = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// Index 4 goes into slot 21 of gDailyEventsCount, and the horse record then starts at
			// index 5.
			PubF.gDailyEventsCount[21] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// The stable list passes true and slot 0, but this call passes false and the selected
			// slot. The index it returns is not read again in this handler.
			lIndex = ChangeHorseInfo(lIndex, false, MainScrF.gSelectHorseNo);
			// The tutorial moves on after each of its two feedings: 14 to the horse switch (15),
			// 22 to the care button (221).
			if (PubF.gNewUser == 14)
			{
				PubF.gNewUser = 15;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_StableIntro4"), 1);
			}
			if (PubF.gNewUser == 22)
			{
				PubF.gNewUser = 221;
			}
		}
	}

	/// <summary>
	/// Sends the care request: the selected horse, the item chosen in gTrainingNew_Hospital, and
	/// the public-message time, since the reply ends with new public messages. The reply is
	/// handled by Result_HorseItem.
	/// </summary>
	public static void HorseItem()
	{
		string output = string.Empty;
		output = RuntimeServices.op_Addition("H09", PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.RndShortStrNo()), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gVersion), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gLang)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gUserID)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gPWD), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gLoginCode), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(gTranNo)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(PubF.gHORID[MainScrF.gSelectHorseNo])), PubF.gSep);
		// The care item is taken from MainScrF.gTrainingNew_Hospital when the request is built.
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.CStr(MainScrF.gTrainingNew_Hospital)), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, PubF.gMsgUpdateTime), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectCheckKey), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(output, gConnectTime), PubF.gSep);
		output = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("H09", PubF.gSep), PubF.EncodeStr(output)), PubF.gInd);
		// Care is sent on the training port, like training and feeding, and has the same 30 passed
		// to NetConnect.
		NetF.NetConnect(gServerIP, gTrainingCurPort, output, 30);
	}
}
