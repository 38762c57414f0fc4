/*
 * Builds and sends user requests to the game server and parses their replies: invite code
 * redemption (U07), event list (U09A), spending coins to recover a breeding horse (U10), advancing
 * a month (U11) and posting a public message (U12). Each sender joins its fields with PubF.gSep
 * into a plain string, encodes that with PubF.EncodeStr, puts the bare command code and separator
 * in front, appends PubF.gInd and calls NetF.NetConnect. Each Result_ handler splits the reply
 * into a status and a payload. "E" is a game error that can carry a numeric code, any other
 * non-empty status is passed on (with "C" possibly re-queued), and an empty status means success,
 * whose payload fields are read in a fixed order into static state on PubF, BreedF and MainScrF.
 * The U11 and U12 handlers share PushPublicMsg, which appends public messages and returns the next
 * field index.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class NetProcessF : MonoBehaviour
{
	/// <summary>
	/// Sends U07. The plain body repeats the command code and adds two random short numbers before
	/// the version, so after wrapping the code appears both outside and inside the encoded body.
	/// </summary>
	public static void UserInviteCode()
	{
		string str = string.Empty;
		str = RuntimeServices.op_Addition("U07", PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.RndShortStrNo()), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.RndShortStrNo()), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gVersion), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(PubF.gLang)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(PubF.gUserID)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gPWD), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gInviteCode), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gLoginCode), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(NetProcessF.gTranNo)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, NetProcessF.gConnectCheckKey), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, NetProcessF.gConnectTime), PubF.gSep);
		// The whole plain body is encoded as one unit; only the outer code, separator and trailing
		// PubF.gInd stay outside it.
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("U07", PubF.gSep), PubF.EncodeStr(str)), PubF.gInd);
		NetF.NetConnect(NetProcessF.gServerIP, NetProcessF.gServerCurPort, str, 30);
	}

	public static void Result_UserInviteCode(string lData)
	{
		string str = string.Empty;
		int lIndex = 0;
		// getData splits the raw reply; element 0 is the status and element 1 the payload, which
		// is split again with getData2 in each branch.
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		str = PubF.gGDArr[0];
		if (str == "E")
		{
			// An error payload starts with a numeric code read from field 0.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			double value = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// Codes 1 to 3 each pick a different message text; any other code shows nothing.
			if (value == 1)
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("InviteCode_NotFound"), 1);
			}
			else if (value == 2)
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("InviteCode_Used"), 1);
			}
			else if (value == 3)
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("InviteCode_UsedOneTime"), 1);
			}
		}
		else if (str != string.Empty)
		{
			// A "C" status re-queues the same command by restoring gConnectType to "U07" and
			// raising gNetProcessStartAgain; once gTranRetry has reached 2, a "C" goes to
			// CheckStandardError like every other status.
			if (str == "C" && NetProcessF.gTranRetry < 2)
			{
				NetProcessF.gTranRetry++;
				NetProcessF.gTranReset = false;
				NetProcessF.gConnectType = "U07";
				NetProcessF.gNetProcessStartAgain = true;
			}
			else CheckStandardError(str, lData);
		}
		else if (str == string.Empty)
		{
			// The success payload is twelve numbers in a fixed order: credits, coin, five food
			// counts, four item counts and the jockey coupon count. ArrayNum yields a double, and
			// the casts drop any fraction.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gUserFood1 = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gUserFood15 = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gUserFood16 = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gUserFood17 = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gUserFood18 = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// Only slots 1 to 4 of gUserItem are written; slot 0 is left as it was.
			PubF.gUserItem[1] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gUserItem[2] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gUserItem[3] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gUserItem[4] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gUserJockeyCoupon = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// The gift screen is reset before the confirmation box opens.
			GiftF.gGiftScreen = 0;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("InviteCode_Finish"), 1);
		}
	}
	
	/// <summary>
	/// Unlike the other senders, U09A sends no random numbers, user ID, password or transaction
	/// number, only version, language, device type and the connection check fields. The Debug.Log
	/// call prints the body before it is encoded.
	/// </summary>
	public static void UserEvents()
	{
		string str = string.Empty;
		str = RuntimeServices.op_Addition("U09A", PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gVersion), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(PubF.gLang)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, NetProcessF.gConnectCheckKey), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, NetProcessF.gConnectTime), PubF.gSep);
		Debug.Log(RuntimeServices.op_Addition("lSendData=", str));
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("U09A", PubF.gSep), PubF.EncodeStr(str)), PubF.gInd);
		NetF.NetConnect(NetProcessF.gServerIP, NetProcessF.gServerCurPort, str, 30);
	}

	/// <summary>
	/// Here an "E" reply is dropped without a message, and every other non-empty status goes
	/// straight to CheckStandardError with no "C" retry.
	/// </summary>
	public static void Result_UserEvents(string lData)
	{
		string str = string.Empty;
		int lIndex = 0;
		int num2 = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		str = PubF.gGDArr[0];
		if (str == "E")
		{
			return;
		}
		else if (str != string.Empty)
		{
			CheckStandardError(str, lData);
		}
		else if (str == string.Empty)
		{
			long lSeconds = 0L;
			DateTime now = default(DateTime);
			int lCount = 0;
			int lNo = 0;
			// Both event counters are zeroed at the start of every successful reply.
			PubF.gEventCount1 = 0;
			PubF.gEventCount2 = 0;
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			// Payload layout: field 0 race count, field 1 news date, field 2 event count, then 19
			// fields per event. Event k starts at field 3 + 19 × (k − 1); for example event 2
			// starts at field 22.
			PubF.gEventRacCount = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// ArrayStr returns an object, so it is coerced to string before being stored.
			object lNewsDate = PubF.ArrayStr(PubF.gArr, lIndex, false);
			if (!(lNewsDate is string))
			{
				lNewsDate = RuntimeServices.Coerce(lNewsDate, typeof(string));
			}
			PubF.gNewsDate = (string)lNewsDate;
			lIndex++;
			lCount = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			lNo = 1;
			// With a count of zero or less the loop does not run and no rows are pushed, not even
			// the placeholder.
			while (lNo <= lCount)
			{
				// On the first event an extra placeholder row is pushed, so the first event's data
				// lands at index 1 and index 0 stays zeroed. This only holds if the lists start
				// empty; otherwise lNo indexes rows that belong to earlier data.
				if (lNo == 1)
				{
					PubF.gEVT_No.Push(0);
					PubF.gEVT_AccValue.Push(0);
					PubF.gEVT_Type.Push(0);
					PubF.gEVT_Food1.Push(0);
					PubF.gEVT_Food15.Push(0);
					PubF.gEVT_Food16.Push(0);
					PubF.gEVT_Food17.Push(0);
					PubF.gEVT_Item1.Push(0);
					PubF.gEVT_Item2.Push(0);
					PubF.gEVT_Item3.Push(0);
					PubF.gEVT_Item4.Push(0);
					PubF.gEVT_JockeyCoupon.Push(0);
					PubF.gEVT_Credits.Push(0);
					PubF.gEVT_Coin.Push(0);
					PubF.gEVT_5StarHorse.Push(0);
					PubF.gEVT_6StarHorse.Push(0);
					PubF.gEVT_StartDate.Push(string.Empty);
					PubF.gEVT_EndDate.Push(string.Empty);
					PubF.gEVT_Reply.Push(0);
					PubF.ButEVT_GiftGet.Push(new Rect(0, 0, 0, 0));
					PubF.gMDEVT_GiftGet.Push(false);
				}
				// Each pass pushes one zeroed row onto all 21 parallel lists so they stay the same
				// length. Only the first 19 are filled from the reply; the button rectangle and
				// its flag keep their defaults.
				PubF.gEVT_No.Push(0);
				PubF.gEVT_AccValue.Push(0);
				PubF.gEVT_Type.Push(0);
				PubF.gEVT_Food1.Push(0);
				PubF.gEVT_Food15.Push(0);
				PubF.gEVT_Food16.Push(0);
				PubF.gEVT_Food17.Push(0);
				PubF.gEVT_Item1.Push(0);
				PubF.gEVT_Item2.Push(0);
				PubF.gEVT_Item3.Push(0);
				PubF.gEVT_Item4.Push(0);
				PubF.gEVT_JockeyCoupon.Push(0);
				PubF.gEVT_Credits.Push(0);
				PubF.gEVT_Coin.Push(0);
				PubF.gEVT_5StarHorse.Push(0);
				PubF.gEVT_6StarHorse.Push(0);
				PubF.gEVT_StartDate.Push(string.Empty);
				PubF.gEVT_EndDate.Push(string.Empty);
				PubF.gEVT_Reply.Push(0);
				PubF.ButEVT_GiftGet.Push(new Rect(0, 0, 0, 0));
				PubF.gMDEVT_GiftGet.Push(false);
				PubF.gEVT_No[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_AccValue[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_Type[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_Food1[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_Food15[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_Food16[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_Food17[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_Item1[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_Item2[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_Item3[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_Item4[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_JockeyCoupon[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_Credits[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_Coin[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_5StarHorse[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gEVT_6StarHorse[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				// Start and end times arrive as second offsets from the device's local time now.
				// An offset of −9999 leaves the empty string pushed above. For example, 86400
				// gives a date one day after the moment of parsing, formatted by DateToStr.
				lSeconds = (long)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				if (lSeconds != -9999L)
				{
					now = System.DateTime.Now;
					now = now.AddSeconds((double)lSeconds);
					PubF.gEVT_StartDate[lNo] = PubF.DateToStr(now);
				}
				lSeconds = (long)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				if (lSeconds != -9999L)
				{
					// DateTime.Now is read again here, so the end date is based on a slightly
					// later instant than the start date.
					now = System.DateTime.Now;
					now = now.AddSeconds((double)lSeconds);
					PubF.gEVT_EndDate[lNo] = PubF.DateToStr(now);
				}
				PubF.gEVT_Reply[lNo] = PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				Debug.Log(RuntimeServices.op_Addition("PubF.gEVT_No[x]=", PubF.gEVT_No[lNo].ToString()));
				lNo++;
			}
			// The race count read from field 0 is replaced here by RaceF.gRAICount.
			PubF.gEventRacCount = RaceF.gRAICount;
			if (PubF.gNewUser == 0)
			{
			}
		}
	}

	/// <summary>
	/// Sends U10 with the login fields and the ID of the breeding horse that is currently selected.
	/// </summary>
	public static void UserCoinToRecover()
	{
		string str = string.Empty;
		str = RuntimeServices.op_Addition("U10", PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.RndShortStrNo()), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gVersion), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(PubF.gLang)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(PubF.gUserID)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gPWD), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gLoginCode), PubF.gSep);
		// gBHO_Select indexes gBHO_SortNo, and its unboxed value then indexes gBHO_ID. The result
		// handler repeats this lookup, so the selection must not change before the reply arrives.
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(BreedF.gBHO_ID[RuntimeServices.UnboxInt32(BreedF.gBHO_SortNo[BreedF.gBHO_Select])])), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(NetProcessF.gTranNo)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, NetProcessF.gConnectCheckKey), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, NetProcessF.gConnectTime), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("U10", PubF.gSep), PubF.EncodeStr(str)), PubF.gInd);
		NetF.NetConnect(NetProcessF.gServerIP, NetProcessF.gServerCurPort, str, 30);
	}

	public static void Result_UserCoinToRecover(string lData)
	{
		string str = string.Empty;
		int lIndex = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		str = PubF.gGDArr[0];
		if (str == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			double value = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// Code 1 carries the current coin balance, which is stored and inserted into the
			// User_NoCoin text.
			if (value == 1)
			{
				PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
			}
		}
		else if (str != string.Empty)
		{
			if (str == "C" && NetProcessF.gTranRetry < 2)
			{
				NetProcessF.gTranRetry++;
				NetProcessF.gTranReset = false;
				NetProcessF.gConnectType = "U10";
				NetProcessF.gNetProcessStartAgain = true;
			}
			else CheckStandardError(str, lData);
		}
		else if (str == string.Empty)
		{
			// On success the payload holds only the new coin balance. The same horse's born flag
			// is then set to 100 and recover mode is turned off.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			BreedF.gBHO_BornFlag[RuntimeServices.UnboxInt32(BreedF.gBHO_SortNo[BreedF.gBHO_Select])] = 100;
			BreedF.gRecoverMode = false;
		}
	}

	/// <summary>
	/// Sends U11 with gMsgUpdateTime, the value last stored by PushPublicMsg, along with the login
	/// fields.
	/// </summary>
	public static void UserNextMonth()
	{
		string str = string.Empty;
		str = RuntimeServices.op_Addition("U11", PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.RndShortStrNo()), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gVersion), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(PubF.gLang)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(PubF.gUserID)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gPWD), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gMsgUpdateTime), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gLoginCode), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(NetProcessF.gTranNo)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, NetProcessF.gConnectCheckKey), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, NetProcessF.gConnectTime), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("U11", PubF.gSep), PubF.EncodeStr(str)), PubF.gInd);
		NetF.NetConnect(NetProcessF.gServerIP, NetProcessF.gServerCurPort, str, 30);
	}

	public static void Result_UserNextMonth(string lData)
	{
		string str = string.Empty;
		int lIndex = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		str = PubF.gGDArr[0];
		if (str == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			double value = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			// Code 1 carries the action count and action race number, which are stored before the
			// recover screen is opened.
			if (value == 1)
			{
				PubF.gActionCount = (long)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				PubF.gActionRacNo = (int)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				RecoverAPF.Start_RecoverAP();
			}
		}
		else if (str != string.Empty)
		{
			if (str == "C" && NetProcessF.gTranRetry < 2)
			{
				NetProcessF.gTranRetry++;
				NetProcessF.gTranReset = false;
				NetProcessF.gConnectType = "U11";
				NetProcessF.gNetProcessStartAgain = true;
			}
			else CheckStandardError(str, lData);
		}
		else if (str == string.Empty)
		{
			int lHorseNo = 0;
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			// The success payload holds five fields (week count, action count, action race number,
			// daily event counts 7 and 8), and a public message block follows from field 5.
			PubF.gNoofWeek = (float)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gActionCount = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gActionRacNo = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gDailyEventsCount[7] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			PubF.gDailyEventsCount[8] = (int)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			MainScrF.gTrainingNew_Train = 0;
			MainScrF.gTrainingNew_Eat = 0;
			lHorseNo = 1;
			// Horse slot 0 is skipped; slots 1 up to gHORID.length − 1 are checked.
			while (lHorseNo < PubF.gHORID.length)
			{
				// Only horses whose registered race count equals 0 and whose age is not above 528
				// gain 4, and their register month is reset. For example, 524 becomes 528, and 528
				// still passes the strict test and becomes 532, after which that horse stops
				// ageing here.
				if (RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceCount[lHorseNo], 0) && !(PubF.ObjVal(PubF.gHORAge[lHorseNo]) > 528))
				{
					PubF.gHORAge[lHorseNo] = PubF.ObjVal(PubF.gHORAge[lHorseNo]) + 4;
					PubF.gHORRegisterMonth[lHorseNo] = 0;
				}
				lHorseNo++;
			}
			// The message block starts right after the five fixed fields.
			lIndex = PushPublicMsg(PubF.gArr, lIndex);
			MainScrF.gNextMonthInterval = 5999;
		}
	}
	
	/// <summary>
	/// Reads a public message block starting at lNo: a count, then (if the count is positive) an
	/// update time followed by count pairs of text and user name. Pairs are appended to gMsgText
	/// and gMsgUSRName without clearing them. It returns the index just past the block. For
	/// example, with lNo 5 and a count of 2, the time is read at field 6, the pairs at 7–8 and
	/// 9–10, and it returns 11. A count of 0 returns 6 and leaves gMsgUpdateTime unchanged.
	/// </summary>
	public static int PushPublicMsg(object lArr, int lNo)
	{
		int lMsgIndex = 0;
		object expr_0B = lArr;
		// lArr is typed object, so it is coerced to a UnityScript array before each read.
		if (!(lArr is UnityScript.Lang.Array))
		{
			expr_0B = RuntimeServices.Coerce(expr_0B, typeof(UnityScript.Lang.Array));
		}
		int lCount = (int)PubF.ArrayNum((UnityScript.Lang.Array)expr_0B, lNo);
		lNo++;
		if (lCount > 0)
		{
			object expr_35 = lArr;
			if (!(lArr is UnityScript.Lang.Array))
			{
				expr_35 = RuntimeServices.Coerce(expr_35, typeof(UnityScript.Lang.Array));
			}
			object expr_47 = PubF.ArrayStr((UnityScript.Lang.Array)expr_35, lNo, false);
			if (!(expr_47 is string))
			{
				expr_47 = RuntimeServices.Coerce(expr_47, typeof(string));
			}
			PubF.gMsgUpdateTime = (string)expr_47;
			lNo++;
			lMsgIndex = 1;
			while (lMsgIndex <= lCount)
			{
				UnityScript.Lang.Array expr_84 = PubF.gMsgText;
				object expr_8C = lArr;
				if (!(lArr is UnityScript.Lang.Array))
				{
					expr_8C = RuntimeServices.Coerce(expr_8C, typeof(UnityScript.Lang.Array));
				}
				expr_84.Push(PubF.ArrayStr((UnityScript.Lang.Array)expr_8C, lNo, true));
				lNo++;
				UnityScript.Lang.Array expr_D3 = PubF.gMsgUSRName;
				object expr_DB = lArr;
				if (!(lArr is UnityScript.Lang.Array))
				{
					expr_DB = RuntimeServices.Coerce(expr_DB, typeof(UnityScript.Lang.Array));
				}
				expr_D3.Push(PubF.ArrayStr((UnityScript.Lang.Array)expr_DB, lNo, true));
				lNo++;
				lMsgIndex++;
			}
			if (lCount > 0)
			{
				// Settings and data are saved only when at least one message was added.
				SaveDataF.SaveSetting();
				SaveDataF.DataSave();
			}
		}
		return lNo;
	}

	/// <summary>
	/// Sends U12 with the typed message from MainScrF.gMsgSend, converted by gStrToUTF8, plus
	/// gMsgUpdateTime and the login fields.
	/// </summary>
	public static void UserSendPublicMsg()
	{
		string str = string.Empty;
		str = RuntimeServices.op_Addition("U12", PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gVersion), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(PubF.gLang)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(PubF.gUserID)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gPWD), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gMsgUpdateTime), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gStrToUTF8(MainScrF.gMsgSend)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.gLoginCode), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, PubF.CStr(NetProcessF.gTranNo)), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, NetProcessF.gConnectCheckKey), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(str, NetProcessF.gConnectTime), PubF.gSep);
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("U12", PubF.gSep), PubF.EncodeStr(str)), PubF.gInd);
		NetF.NetConnect(NetProcessF.gServerIP, NetProcessF.gServerCurPort, str, 30);
	}

	public static void Result_UserSendPublicMsg(string lData)
	{
		string str = string.Empty;
		int lIndex = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		str = PubF.gGDArr[0];
		if (str == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			double value = PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			if (value == 1)
			{
				PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, lIndex);
				lIndex++;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
			}
		}
		else if (str != string.Empty)
		{
			if (str == "C" && NetProcessF.gTranRetry < 2)
			{
				NetProcessF.gTranRetry++;
				NetProcessF.gTranReset = false;
				NetProcessF.gConnectType = "U12";
				NetProcessF.gNetProcessStartAgain = true;
			}
			else CheckStandardError(str, lData);
		}
		else if (str == string.Empty)
		{
			int num2 = 0;
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lIndex = 0;
			// On success field 0 is the new coin balance and the message block starts at field 1;
			// the confirmation appears after any messages have been appended.
			PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, lIndex);
			lIndex++;
			lIndex = PushPublicMsg(PubF.gArr, lIndex);
			MsgBoxF.Start_MsgBox(TxtF.getMsg("UserSendPublicMsg_Finish"), 1);
		}
	}
}
