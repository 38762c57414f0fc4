using System;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class NetProcessF : MonoBehaviour
{
	public static void UserInviteCode()
	{
		string str = string.Empty;
		str = RuntimeServices.op_Addition("U07", PubF.gSep);
		// Two random short numbers come before the version field, so the server sees different
		// text even for repeated identical requests.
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
		// The plain field list is encoded whole and sent behind a clear "U07" prefix and
		// separator, ending with gInd. The same frame is used by every request in this file.
		str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("U07", PubF.gSep), PubF.EncodeStr(str)), PubF.gInd);
		NetF.NetConnect(NetProcessF.gServerIP, NetProcessF.gServerCurPort, str, 30);
	}

	public static void Result_UserInviteCode(string lData)
	{
		string str = string.Empty;
		int num = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		str = PubF.gGDArr[0];
		if (str == "E")
		{
			// Error replies carry a reason code as their first field: 1 means the code is not
			// found, 2 means it is already used, and 3 means it can be used only once. Any other
			// value shows nothing.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			num = 0;
			double value = PubF.ArrayNum(PubF.gArr, num);
			num++;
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
			// A "C" status is retried at most twice. The retry counter goes up, the transaction
			// number is kept by clearing gTranReset, and the net loop is told to start "U07"
			// again. From the third "C" on, it goes to standard error handling.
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
			// On success the reply lists the user's full balances in this exact order: credits,
			// coin, food 1, 15, 16, 17, 18, items 1 to 4, and jockey coupon. These overwrite the
			// local values rather than adding to them.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			num = 0;
			PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gUserFood1 = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gUserFood15 = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gUserFood16 = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gUserFood17 = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gUserFood18 = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gUserItem[1] = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gUserItem[2] = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gUserItem[3] = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gUserItem[4] = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gUserJockeyCoupon = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			GiftF.gGiftScreen = 0;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("InviteCode_Finish"), 1);
		}
	}
	
	/// <summary>
	/// Unlike the other requests here, this one sends no random numbers, user ID, password, login
	/// code or transaction number.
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

	public static void Result_UserEvents(string lData)
	{
		string str = string.Empty;
		int num = 0;
		int num2 = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		str = PubF.gGDArr[0];
		// An "E" reply is ignored silently, and no retry on "C" is attempted for this request.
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
			long num3 = 0L;
			DateTime now = default(DateTime);
			int num4 = 0;
			int num5 = 0;
			PubF.gEventCount1 = 0;
			PubF.gEventCount2 = 0;
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			PubF.gEventRacCount = (long)PubF.ArrayNum(PubF.gArr, num);
			num++;
			object obj = PubF.ArrayStr(PubF.gArr, num, false);
			if (!(obj is string))
			{
				obj = RuntimeServices.Coerce(obj, typeof(string));
			}
			PubF.gNewsDate = (string)obj;
			num++;
			num4 = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			num5 = 1;
			// Each event occupies one slot per parallel list, read in this fixed order: number,
			// accumulated value, type, four foods, four items, jockey coupon, credits, coin,
			// 5-star horse, 6-star horse, start offset, end offset, reply. Changing the order
			// shifts every later field.
			while (num5 <= num4)
			{
				// On the first event an extra placeholder row is pushed, so the first event's data
				// lands at index 1 and index 0 stays zeroed. This only holds if the lists start
				// empty; otherwise num5 indexes rows that belong to earlier data.
				if (num5 == 1)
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
				PubF.gEVT_No[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_AccValue[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_Type[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_Food1[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_Food15[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_Food16[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_Food17[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_Item1[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_Item2[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_Item3[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_Item4[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_JockeyCoupon[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_Credits[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_Coin[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_5StarHorse[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gEVT_6StarHorse[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				num3 = (long)PubF.ArrayNum(PubF.gArr, num);
				num++;
				// The server sends start and end as an offset in seconds from now; -9999 means no
				// date, which leaves the empty string pushed above. For example, 3600 gives the
				// local time one hour from now.
				if (num3 != -9999L)
				{
					now = System.DateTime.Now;
					now = now.AddSeconds((double)num3);
					PubF.gEVT_StartDate[num5] = PubF.DateToStr(now);
				}
				num3 = (long)PubF.ArrayNum(PubF.gArr, num);
				num++;
				if (num3 != -9999L)
				{
					now = System.DateTime.Now;
					now = now.AddSeconds((double)num3);
					PubF.gEVT_EndDate[num5] = PubF.DateToStr(now);
				}
				PubF.gEVT_Reply[num5] = PubF.ArrayNum(PubF.gArr, num);
				num++;
				Debug.Log(RuntimeServices.op_Addition("PubF.gEVT_No[x]=", PubF.gEVT_No[num5].ToString()));
				num5++;
			}
			// This overwrites the race count read from the first field of the reply, so the value
			// parsed there is never kept.
			PubF.gEventRacCount = RaceF.gRAICount;
			if (PubF.gNewUser == 0)
			{
			}
		}
	}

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
		// The horse ID is found through the sort-order table at the selected row, so gBHO_Select
		// is a display position, not a direct index into gBHO_ID. The same lookup is used in
		// Result_UserCoinToRecover, so the selection must not change while the request is pending.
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
		int num = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		str = PubF.gGDArr[0];
		if (str == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			num = 0;
			double value = PubF.ArrayNum(PubF.gArr, num);
			num++;
			// Code 1 means there are not enough coins. The server sends the real balance, which
			// replaces the local one before the message shows it.
			if (value == 1)
			{
				PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, num);
				num++;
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
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			num = 0;
			PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, num);
			num++;
			// A born flag of 100 marks the selected horse as recovered; it is set on the same
			// sort-order slot that was sent in the request.
			BreedF.gBHO_BornFlag[RuntimeServices.UnboxInt32(BreedF.gBHO_SortNo[BreedF.gBHO_Select])] = 100;
			BreedF.gRecoverMode = false;
		}
	}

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
		int num = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		str = PubF.gGDArr[0];
		if (str == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			num = 0;
			double value = PubF.ArrayNum(PubF.gArr, num);
			num++;
			// Code 1 means there are not enough action points. The server sends the current count
			// and race number, then the recover-AP screen opens.
			if (value == 1)
			{
				PubF.gActionCount = (long)PubF.ArrayNum(PubF.gArr, num);
				num++;
				PubF.gActionRacNo = (int)PubF.ArrayNum(PubF.gArr, num);
				num++;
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
			int num2 = 0;
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			num = 0;
			PubF.gNoofWeek = (float)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gActionCount = (long)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gActionRacNo = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gDailyEventsCount[7] = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			PubF.gDailyEventsCount[8] = (int)PubF.ArrayNum(PubF.gArr, num);
			num++;
			MainScrF.gTrainingNew_Train = 0;
			MainScrF.gTrainingNew_Eat = 0;
			// Index 0 is skipped, because the horse lists are 1-based like the event lists. Each
			// horse with no registered races and an age of 528 or less ages by 4 and has its
			// registration month reset. So ages past 528 stay as they are, and a horse at 528
			// moves to 532.
			num2 = 1;
			while (num2 < PubF.gHORID.length)
			{
				if (RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceCount[num2], 0) && !(PubF.ObjVal(PubF.gHORAge[num2]) > 528))
				{
					PubF.gHORAge[num2] = PubF.ObjVal(PubF.gHORAge[num2]) + 4;
					PubF.gHORRegisterMonth[num2] = 0;
				}
				num2++;
			}
			// The public messages follow the fixed fields in the same reply, so PushPublicMsg must
			// be given the index just past them.
			num = PushPublicMsg(PubF.gArr, num);
			MainScrF.gNextMonthInterval = 5999;
		}
	}
	
	/// <summary>
	/// Reads a message count at lNo and returns the index just past what it read. When the count is
	/// 0 or less, only that one field is used. Otherwise it reads an update time, then count pairs
	/// of text and user name, which are added to the end of the lists, so old messages stay.
	/// Settings are saved only when at least one message arrived.
	/// </summary>
	public static int PushPublicMsg(object lArr, int lNo)
	{
		int num = 0;
		object expr_0B = lArr;
		if (!(lArr is UnityScript.Lang.Array))
		{
			expr_0B = RuntimeServices.Coerce(expr_0B, typeof(UnityScript.Lang.Array));
		}
		int num2 = (int)PubF.ArrayNum((UnityScript.Lang.Array)expr_0B, lNo);
		lNo++;
		if (num2 > 0)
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
			// The stored update time is sent back in later U11 and U12 requests, so the server can
			// send only newer messages.
			PubF.gMsgUpdateTime = (string)expr_47;
			lNo++;
			num = 1;
			while (num <= num2)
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
				num++;
			}
			if (num2 > 0)
			{
				SaveDataF.SaveSetting();
				SaveDataF.DataSave();
			}
		}
		return lNo;
	}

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
		// The message text is converted to UTF-8 before being joined into the field list, unlike
		// the other string fields.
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
		int num = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		str = PubF.gGDArr[0];
		if (str == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			num = 0;
			double value = PubF.ArrayNum(PubF.gArr, num);
			num++;
			if (value == 1)
			{
				PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, num);
				num++;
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
			num = 0;
			// Sending a message returns the new coin balance first, then any new public messages,
			// using the same layout as next month.
			PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, num);
			num++;
			num = PushPublicMsg(PubF.gArr, num);
			MsgBoxF.Start_MsgBox(TxtF.getMsg("UserSendPublicMsg_Finish"), 1);
		}
	}
}
