/*
 * Builds encoded payment and friend requests and turns the server's replies into shared static
 * state on PubF, ShopF and BuyHorseF. Each request method joins fields with PubF.gSep, encodes
 * that body, puts the command code in clear in front, ends it with PubF.gInd and sends it through
 * NetF.NetConnect. Each Result_ handler splits the reply with getData into a status (index 0) and
 * a payload (index 1); an empty status means success, and the payload is split again with getData2
 * and read field by field with lCount as a running cursor. A "C" status retries some requests by
 * setting gConnectType and gNetProcessStartAgain, and other statuses go to CheckStandardError. The
 * handlers reuse PubF.gGDArr and PubF.gArr, so each overwrites the previous handler's split data.
 */
using UnityEngine;

public partial class NetProcessF : MonoBehaviour
{
	/// <summary>
	/// Handles the "P03" reply. An "E" status returns with nothing changed. A "C" status retries
	/// while gTranRetry is below 2, so the third "C" in a row falls through to CheckStandardError.
	/// On success it overwrites balances, item counts and notification counters, then shows the
	/// account refresh message.
	/// </summary>
	public static void Result_PaymentCheckBalance(string lData)
	{
		string lReturn = string.Empty;
		int lCount = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		// lData is overwritten with the payload, so CheckStandardError below receives only the
		// payload and never the full reply.
		lData = PubF.gGDArr[1];
		lReturn = PubF.gGDArr[0];
		if (lReturn == "E")
			return;
		if (lReturn != string.Empty) 
		{
			// gTranReset is set to false and gConnectType to "P03" so that the restart flagged by
			// gNetProcessStartAgain repeats this same request.
			if (lReturn == "C" && gTranRetry < 2)
			{
				gTranRetry ++;
				gTranReset = false;
				gConnectType = "P03";
				gNetProcessStartAgain = true;
			}
			else
				CheckStandardError(lReturn, lData);
		}
		else if (lReturn == string.Empty)
		{
			// Fields are read strictly by position. Adding or dropping one read shifts every later
			// field, so this order must match the server's reply layout exactly.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lCount = 0;
			// Each ArrayNum value is cast to its target's type: long for credits and coin, float
			// for gUserPayAmount, and int for everything else.
			PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserFood1 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserFood15 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserFood16 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserFood17 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserFood18 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			// gUserItem is filled at indexes 1 to 4 only. Index 0 is never written here.
			PubF.gUserItem[1] = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserItem[2] = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserItem[3] = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserItem[4] = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserJockeyCoupon = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUSR_PAS_Item = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gGroupAction = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gGroupMsg = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gFriendRequest = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gNewGift = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gNewHorse = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gNewMail = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gNewUserMail = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gNewGroupMail = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserPayAmount = (float)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserVIP = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gMaxActionPoint = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_RefreshAccount"), 1);
		}
	}
	/// <summary>
	/// Sends the "P04B" request to the payment port. It has the same header as the other requests,
	/// plus InAppF.gBuyCount between the password and the login code.
	/// </summary>
	public static void PaymentIOSRefresh()
	{
		string lSendData;
		lSendData = string.Empty;
		lSendData = "P04B" + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.CStr(InAppF.gBuyCount) + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		// The body already begins with "P04B". After encoding, the code is sent in clear in front
		// of it again, and gInd closes the message.
		lSendData = "P04B" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gServerIP, gPaymentCurPort, lSendData, 30);
	}
	/// <summary>
	/// Handles the "P04B" reply. Unlike the other handlers, an "E" status is acted on, and its
	/// first payload number picks the outcome. A value of 1 waits and restarts with gConnectType
	/// "P04". A value of 2 reports a receipt failure and clears the pending purchase. Any other
	/// value does nothing.
	/// </summary>
	public static void Result_PaymentIOSRefresh(string lData)
	{
		string lReturn = string.Empty;
		int lCount = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lReturn = PubF.gGDArr[0];
		if (lReturn == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lCount = 0;
			double lCheckReceiptResult = PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			if (lCheckReceiptResult == 1)
			{
				// gNetStartWaitTime is set to 4000 before the restart flag so that the rerun
				// starts after this wait.
				gNetStartWaitTime = 4000;
				gConnectType = "P04";
				gNetProcessStartAgain = true;
			}
			else if (lCheckReceiptResult == 2)
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_VeriftyReceiptFault"), 1);
				// ClearInApp and resetting ShopF.gBuyStatus to 0 appear on every final path in
				// this handler: receipt failure, a standard error, and success.
				SaveDataF.ClearInApp();
				ShopF.gBuyStatus = 0;
			}
		}
		else if (lReturn != string.Empty) 
		{
			// This follows the same retry rule as the "P03" handler. Once gTranRetry reaches 2,
			// the error is reported and the pending purchase is dropped.
			if (lReturn == "C" && gTranRetry < 2)
			{
				gTranRetry ++;
				gTranReset = false;
				gConnectType = "P04";
				gNetProcessStartAgain = true;
			}
			else
			{
				CheckStandardError(lReturn, lData);
				SaveDataF.ClearInApp();
				ShopF.gBuyStatus = 0;
			}
		}
		else if (lReturn == string.Empty)
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lCount = 0;
			// The first three fields describe this purchase and feed only the message. The rest
			// overwrite account totals. This layout differs from the "P03" reply: it has no
			// gUserFood18 and no mail or group counters, but adds gInAppSales and daily event
			// counters 13 and 14.
			int lBuyDone = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			long lCredits = (long)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			int lCoin = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserFood1 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserFood15 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserFood16 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserFood17 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserItem[1] = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserItem[2] = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserItem[3] = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserItem[4] = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserJockeyCoupon = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUSR_PAS_Item = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gUserPayAmount = (float)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gInAppSales = (string)PubF.ArrayStr(PubF.gArr, lCount, false);
			lCount ++;
			PubF.gUserVIP = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gMaxActionPoint = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gDailyEventsCount[13] = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			PubF.gDailyEventsCount[14] = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			string lMsg = string.Empty;
			// Items 11 to 15 get the package message. Every other item gets the send-success text,
			// plus the X2 text when lBuyDone is 1, plus the credits amount, or the coin amount if
			// credits is not positive. For example, lBuyDone 1, lCredits 0 and lCoin 500 append
			// the X2 text and the coin text with "500".
			if (InAppF.gBuyItem >= 11 && InAppF.gBuyItem <= 15)
			{
				lMsg = TxtF.getMsg("Shop_PackageSellSuccess");
			}
			else
			{
				lMsg = TxtF.getMsg("Shop_PurchaseSendSuccess");
				if (lBuyDone == 1)
				{
					lMsg = lMsg + TxtF.getMsg("Shop_PurchaseSuccessX2");
				}
				if (lCredits > 0)
				{
					lMsg = lMsg + TxtF.getMsg("Shop_PurchaseSuccessCredits", PubF.CStr(lCredits));
				}
				else if (lCoin > 0)
				{
					lMsg = lMsg + TxtF.getMsg("Shop_PurchaseSuccessCoin", PubF.CStr(lCoin));
				}
			}
			SaveDataF.ClearInApp();
			ShopF.gBuyStatus = 0;
			MsgBoxF.Start_MsgBox(lMsg, 1);
			// While the buy-horse event runs and gBuyItem is 1 to 17, the item's price in
			// gProductPrice at index gBuyItem - 1 must match a listed value exactly to add points.
			// For example, 4.99 adds 5, 19.99 adds 20 and 99.99 adds 101. A price not in the list
			// adds nothing, but the last-buy date and the sort still run.
			if (BuyHorseF.CheckBuyHorseEventsStart() == true && InAppF.gBuyItem >= 1 && InAppF.gBuyItem <= 17)
			{
				if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == 0.99f)
				{
					BuyHorseF.gBuyHorse_TotalPoint ++;
				}
				else if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == 4.99f)
				{
					BuyHorseF.gBuyHorse_TotalPoint = BuyHorseF.gBuyHorse_TotalPoint + 5;
				}
				else if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == 8.99f)
				{
					BuyHorseF.gBuyHorse_TotalPoint = BuyHorseF.gBuyHorse_TotalPoint + 9;
				}
				else if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == 9.99f)
				{
					BuyHorseF.gBuyHorse_TotalPoint = BuyHorseF.gBuyHorse_TotalPoint + 10;
				}
				else if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == 19.99f)
				{
					BuyHorseF.gBuyHorse_TotalPoint = BuyHorseF.gBuyHorse_TotalPoint + 20;
				}
				else if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == 29.99f)
				{
					BuyHorseF.gBuyHorse_TotalPoint = BuyHorseF.gBuyHorse_TotalPoint + 30;
				}
				else if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == 49.99f)
				{
					BuyHorseF.gBuyHorse_TotalPoint = BuyHorseF.gBuyHorse_TotalPoint + 50;
				}
				else if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == 99.99f)
				{
					BuyHorseF.gBuyHorse_TotalPoint = BuyHorseF.gBuyHorse_TotalPoint + 101;
				}
				BuyHorseF.gBuyHorse_LastBuyDate = PubF.DateToStr(System.DateTime.Now);
				BuyHorseF.SortBuyHorseRecord();
			}
			// Analytics events are grouped by item range. Items 16 and 17 log no event.
			if (InAppF.gBuyItem >= 1 && InAppF.gBuyItem <= 6)
			{
				FlurryF.Flurry_logEvent("Purchase diamonds");
			}
			else if (InAppF.gBuyItem >= 7 && InAppF.gBuyItem <= 10)
			{
				FlurryF.Flurry_logEvent("Purchase Coins");
			}
			else if (InAppF.gBuyItem >= 11 && InAppF.gBuyItem <= 15)
			{
				FlurryF.Flurry_logEvent("Purchase Pack");
			}
		}
	}
	/// <summary>
	/// Sends the "P05" request to the payment port. Its header matches the "P04B" request without
	/// the buy count.
	/// </summary>
	public static void PaymentPackageSell()
	{
		string lSendData;
		lSendData = string.Empty;
		lSendData = "P05" + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		lSendData = "P05" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gServerIP, gPaymentCurPort, lSendData, 30);
	}
	/// <summary>
	/// Handles the "P05" reply. There is no retry here: every non-empty status other than "E" goes
	/// straight to CheckStandardError.
	/// </summary>
	public static void Result_PaymentPackageSell(string lData)
	{
		string lReturn = string.Empty;
		int lCount = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lReturn = PubF.gGDArr[0];
		if (lReturn == "E")
			return;
		if (lReturn != string.Empty) 
		{
			CheckStandardError(lReturn, lData);
		}
		else if (lReturn == string.Empty)
		{
			int i = 0;
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			// ClearPackageSell runs before any field is read. The gPAS_ arrays are then grown with
			// PushPackageSell, and each item is written at the last index of gPAS_Item.
			ShopF.ClearPackageSell();
			lCount = 0;
			ShopF.gPKS_No = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			ShopF.gPKS_PKGID = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			ShopF.gPKS_StartDate = (string)PubF.ArrayStr(PubF.gArr, lCount, false);
			lCount ++;
			ShopF.gPKS_EndDate = (string)PubF.ArrayStr(PubF.gArr, lCount, false);
			lCount ++;
			int lPKS_Item = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			// Items are read only when the number, the id and the item count are all positive;
			// otherwise the no-package message shows and gShopScreen is left as it was. Each item
			// takes 13 consecutive fields after the 5 header fields, so with 2 items they sit at
			// indexes 5 to 17 and 18 to 30.
			if (ShopF.gPKS_No > 0 && ShopF.gPKS_PKGID > 0 && lPKS_Item > 0)
			{
				i = 1;
				for (; i <= lPKS_Item; i++)
				{
					if (ShopF.gPAS_Item.length <= 0)
						ShopF.PushPackageSell();
					ShopF.PushPackageSell();
					ShopF.gPAS_Item[ShopF.gPAS_Item.length - 1] = PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
					ShopF.gPAS_Credits[ShopF.gPAS_Item.length - 1] = PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
					ShopF.gPAS_Coin[ShopF.gPAS_Item.length - 1] = PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
					ShopF.gPAS_Food1[ShopF.gPAS_Item.length - 1] = PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
					ShopF.gPAS_Food15[ShopF.gPAS_Item.length - 1] = PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
					ShopF.gPAS_Food16[ShopF.gPAS_Item.length - 1] = PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
					ShopF.gPAS_Food17[ShopF.gPAS_Item.length - 1] = PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
					ShopF.gPAS_Food18[ShopF.gPAS_Item.length - 1] = PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
					ShopF.gPAS_Item1[ShopF.gPAS_Item.length - 1] = PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
					ShopF.gPAS_Item2[ShopF.gPAS_Item.length - 1] = PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
					ShopF.gPAS_Item3[ShopF.gPAS_Item.length - 1] = PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
					ShopF.gPAS_Item4[ShopF.gPAS_Item.length - 1] = PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
					ShopF.gPAS_JockeyCoupon[ShopF.gPAS_Item.length - 1] = PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
				}
				ShopF.gShopScreen = 1;
			}
			else
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_NoPackageSell"), 1);
			}
			// The refresh time is the first 10 characters of DateToStr's current text with "
			// 12:00:00" appended. If the string compares below the current time, it moves to the
			// next day. For example, at 15:30 it becomes tomorrow at 12:00:00. This string
			// comparison orders times correctly only if DateToStr's text sorts chronologically.
			ShopF.gPKS_RefreshTime = (string)PubF.Left(PubF.DateToStr(System.DateTime.Now), 10) + " 12:00:00";
			if (ShopF.gPKS_RefreshTime.CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0) 
			{
				ShopF.gPKS_RefreshTime = (string)PubF.Left(PubF.DateToStr(System.DateTime.Now.AddHours(24)), 10) + " 12:00:00";
			}
		}
	}
	/// <summary>
	/// Sends the "P06" request to the payment port. Unlike the other requests here, it has no
	/// RndShortStrNo field after the code.
	/// </summary>
	public static void PaymentGiftHorseList()
	{
		string lSendData;
		lSendData = string.Empty;
		lSendData = "P06" + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		lSendData = "P06" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gServerIP, gPaymentCurPort, lSendData, 30);
	}
	/// <summary>
	/// Handles the "P06" reply. The pay-horse slots from index 1 up are cleared first, so an empty
	/// or dateless reply leaves no stale horses. gPaymentHorseEvents_Detail is set on every
	/// successful reply, even when no dates were sent.
	/// </summary>
	public static void Result_PaymentGiftHorseList(string lData)
	{
		string lReturn = string.Empty;
		int lCount = 0;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lReturn = PubF.gGDArr[0];
		if (lReturn == "E")
			return;
		if (lReturn != string.Empty) 
		{
			CheckStandardError(lReturn, lData);
		}
		else if (lReturn == string.Empty)
		{
			int i = 0;
			long lPayHorseEndSec = 0;
			System.DateTime lPayHorseEndDate = default(System.DateTime);
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			ShopF.gPayHorseStartDate = string.Empty;
			ShopF.gPayHorseEndDate = string.Empty;
			i = 1;
			for (; i < ShopF.gPayHorseName.Length; i++)
			{
				ShopF.gPayHorseName[i] = string.Empty;
				ShopF.gPayHorseGrade[i] = 0;
				ShopF.gPayHorseBorn[i] = 0;
			}
			lCount = 0;
			ShopF.gPayHorseStartDate = (string)PubF.ArrayStr(PubF.gArr, lCount, false);
			lCount ++;
			ShopF.gPayHorseEndDate = (string)PubF.ArrayStr(PubF.gArr, lCount, false);
			lCount ++;
			// - ignored - //
			lCount ++;
			// The end is sent as seconds remaining and turned into a local display date. For
			// example, 3600 gives the current time plus one hour.
			lPayHorseEndSec = (long)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			lPayHorseEndDate = System.DateTime.Now;
			lPayHorseEndDate = lPayHorseEndDate.AddSeconds(lPayHorseEndSec);
			ShopF.gPayHorseDisplayEndDate = PubF.DateToStr(lPayHorseEndDate);
			ShopF.gPayHorseFood1 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			ShopF.gPayHorseFood15 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			ShopF.gPayHorseFood16 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			ShopF.gPayHorseFood17 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			ShopF.gPayHorseFood18 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			ShopF.gPayHorseItem1 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			ShopF.gPayHorseItem2 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			ShopF.gPayHorseItem3 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			ShopF.gPayHorseItem4 = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			ShopF.gPayHorseJockeyCoupon = (int)PubF.ArrayNum(PubF.gArr, lCount);
			lCount ++;
			// The horse count and the horse entries are read only when both dates are non-empty.
			if (ShopF.gPayHorseStartDate != string.Empty && ShopF.gPayHorseEndDate != string.Empty)
			{
				int lPayHorseItem = (int)PubF.ArrayNum(PubF.gArr, lCount);
				lCount ++;
				i = 1;
				// The loop stops at the server's count or at the array capacity, whichever comes
				// first. Horses beyond gPayHorseName.Length - 1 are not stored.
				for (; i <= lPayHorseItem && i < ShopF.gPayHorseName.Length; i++)
				{
					ShopF.gPayHorseName[i] = (string)PubF.ArrayStr(PubF.gArr, lCount, true);
					lCount ++;
					ShopF.gPayHorseGrade[i] = (int)PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
					ShopF.gPayHorseBorn[i] = (int)PubF.ArrayNum(PubF.gArr, lCount);
					lCount ++;
				}
			}
			PubF.gPaymentHorseEvents_Detail = true;
		}
	}
	/// <summary>
	/// Sends the "F01" request to gGroupCurPort instead of the payment port. It has two
	/// RndShortStrNo fields after the code.
	/// </summary>
	public static void FriendList()
	{
		string lSendData;
		lSendData = string.Empty;
		lSendData = "F01" + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		lSendData = "F01" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gServerIP, gGroupCurPort, lSendData, 30);
	}
}
