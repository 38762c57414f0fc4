/*
 * Builds and sends the client requests for placing a bet (E01B), listing gifts (G01), claiming a
 * gift (G02) and upgrading a horse's items (I01), and parses the server replies to the first
 * three. Each sender joins fields in a fixed order, each followed by PubF.gSep, then wraps the
 * result as tag, separator, PubF.EncodeStr(payload) and PubF.gInd before handing it to
 * NetF.NetConnect. Each Result_ handler splits the reply into a return code (gGDArr[0]) and a body
 * (gGDArr[1]). The body is then read positionally through a running index lNo into shared PubF,
 * RaceCardF and GiftF state. An empty code means success, "E" means a handled refusal, and any
 * other code goes to retry or CheckStandardError.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class NetProcessF : MonoBehaviour
{
    /// <summary>
    /// Sends the current race-card bet. The race number, server number and the five per-pool bet
    /// strings come from RaceCardF, so they must be filled before this call.
    /// </summary>
    public static void BetAdd()
    {
        string lSendData = string.Empty;
        // The tag opens the payload and is prefixed again in clear at the end, so it appears both
        // inside and outside the encoded part.
        lSendData = RuntimeServices.op_Addition("E01B", (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.gVersion), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)PubF.gLang)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)PubF.gDeviceType)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)PubF.gUserID)), (object)PubF.gSep);
        // Credentials and session fields go in the same order in every sender here: version,
        // language, device type, user ID, password, then login code after the request-specific
        // fields.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.gPWD), (object)PubF.gSep);
        // The count, race number and server number are passed through PubF.CStr, while the bet
        // strings below are appended as they are.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)RaceCardF.gRaceCardCount)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)RaceCardF.gRaceCardRacNo)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)RaceCardF.gRaceCardServerNo)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)RaceCardF.gBetWinStr), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)RaceCardF.gBetPlaceStr), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)RaceCardF.gBetQStr), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)RaceCardF.gBetPQStr), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)RaceCardF.gBetTStr), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.gLoginCode), (object)PubF.gSep);
        // gTranNo, gConnectCheckKey and gConnectTime close the payload. Each is followed by a
        // separator, so the encoded text ends with a trailing gSep.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)gTranNo)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)gConnectCheckKey), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)gConnectTime), (object)PubF.gSep);
        // The whole joined payload is encoded in one pass. Only the repeated tag, one separator
        // and the gInd terminator stay outside the encoding.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("E01B", (object)PubF.gSep), (object)PubF.EncodeStr(lSendData)), (object)PubF.gInd);
        // The bet is sent to gRaceCurPort, whereas the gift and item requests use gServerCurPort.
        NetF.NetConnect(gServerIP, gRaceCurPort, lSendData, 30);
    }

    /// <summary>
    /// Handles the reply to BetAdd. The branches differ in how RaceCardF.BetConfirmProcess is told
    /// to finish: mode 1 on success, mode 2 when the bet exceeds the limit, and mode 3 with empty
    /// strings when betting is closed.
    /// </summary>
    public static void Result_BetAdd(string lData)
    {
        string lRetCode = string.Empty;
        int lNo = 0;
        string lSelected = string.Empty;
        string lRouteSelected = string.Empty;
        string lPlayType = string.Empty;
        string lPwdStr = string.Empty;
        string lSCode = string.Empty;
        // gGDArr is shared PubF state and is overwritten by every Result_ handler. The split
        // result must be read before another reply is parsed.
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lRetCode = PubF.gGDArr[0];
        Debug.Log((object)RuntimeServices.op_Addition("lData=", (object)lData));
        // In the "E" case the body starts with a numeric reason. Reasons other than 1 to 5 show
        // nothing and change no state.
        if (lRetCode == "E")
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lNo = 0;
            // lRet is read as a double and compared with exact values such as 1.0. lNo then moves
            // to 1, so the reason-specific fields follow.
            double lRet = PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            if (lRet == 1.0)
            {
                // Reasons 1 and 2 pass empty selections with mode 3. Only the message text differs
                // between them.
                RaceCardF.BetConfirmProcess(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 3);
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_NotStart"), 1);
            }
            else if (lRet == 2.0)
            {
                RaceCardF.BetConfirmProcess(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 3);
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_StopCancelTempBet"), 1);
            }
            else if (lRet == 3.0)
            {
                // For reason 3 the server sends the current credit balance, which replaces
                // PubF.gCredits before the message is shown.
                PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lNo);
                lNo++;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_CreditsNotEnough"), 1);
            }
            else if (lRet == 4.0)
            {
                // Reason 4 layout: body[1..5] are the selection, route selection, play type,
                // password string and S code, and body[6] is the VIP level. For example, with body
                // "4,A,B,C,D,E,3", gUserVIP becomes 3.
                lSelected = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, lNo, false), typeof(string));
                lNo++;
                lRouteSelected = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, lNo, false), typeof(string));
                lNo++;
                lPlayType = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, lNo, false), typeof(string));
                lNo++;
                lPwdStr = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, lNo, false), typeof(string));
                lNo++;
                lSCode = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, lNo, false), typeof(string));
                lNo++;
                PubF.gUserVIP = (int)PubF.ArrayNum(PubF.gArr, lNo);
                lNo++;
                // getMaxBet runs after gUserVIP is updated and before the message, so the limit
                // shown in Bet_BetOver reflects the new VIP level.
                RaceCardF.getMaxBet();
                RaceCardF.BetConfirmProcess(lSelected, lRouteSelected, lPlayType, lPwdStr, lSCode, 2);
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_BetOver", PubF.CStr((object)RaceCardF.gMaxBet)), 1);
            }
            else if (lRet == 5.0)
            {
                // Reason 5 only formats body[1] into the message. No balance or bet state changes.
                double lBonusAmt = PubF.ArrayNum(PubF.gArr, lNo);
                lNo++;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_CreditsNotEnoughNewUser", PubF.CStr((object)lBonusAmt)), 1);
            }
        }
        else if (lRetCode != string.Empty)
        {
            // Code "C" re-queues the request while gTranRetry is below 2. Starting from 0, that
            // allows two retries before CheckStandardError handles the third "C".
            if (lRetCode == "C" && gTranRetry < 2)
            {
                gTranRetry++;
                gTranReset = false;
                gConnectType = "E01";
                gNetProcessStartAgain = true;
            }
            else
            {
                // Every code other than "E", empty, or a retryable "C" ends here.
                CheckStandardError(lRetCode, lData);
            }
        }
        else if (lRetCode == string.Empty)
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lNo = 0;
            PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            // The success body starts with credits and then three daily-event counters, stored at
            // the fixed slots 5, 6 and 25 of gDailyEventsCount.
            PubF.gDailyEventsCount[5] = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            PubF.gDailyEventsCount[6] = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            PubF.gDailyEventsCount[25] = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            // body[4..8] carry the same five selection strings as reason 4, but at offset 4
            // because of the four numeric fields before them.
            lSelected = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, lNo, false), typeof(string));
            lNo++;
            lRouteSelected = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, lNo, false), typeof(string));
            lNo++;
            lPlayType = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, lNo, false), typeof(string));
            lNo++;
            lPwdStr = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, lNo, false), typeof(string));
            lNo++;
            lSCode = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, lNo, false), typeof(string));
            lNo++;
            // The confirmation runs before the analytics event and the success message, so
            // RaceCardF state is updated when the box appears.
            RaceCardF.BetConfirmProcess(lSelected, lRouteSelected, lPlayType, lPwdStr, lSCode, 1);
            FlurryF.Flurry_logEvent("Bet");
            MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_Success"), 1);
        }
    }

    /// <summary>
    /// Requests the user's gift list. Unlike the other senders, it sends no gTranNo and adds one
    /// PubF.RndShortStrNo value right after the tag.
    /// </summary>
    public static void GiftList()
    {
        string lSendData = string.Empty;
        lSendData = RuntimeServices.op_Addition("G01", (object)PubF.gSep);
        // The random value is a field of its own, so every later field shifts one position
        // compared with BetAdd.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.RndShortStrNo()), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.gVersion), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)PubF.gLang)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)PubF.gDeviceType)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)PubF.gUserID)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.gPWD), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.gLoginCode), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)gConnectCheckKey), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)gConnectTime), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("G01", (object)PubF.gSep), (object)PubF.EncodeStr(lSendData)), (object)PubF.gInd);
        // There is no gTranNo in this request, and its reply handler below has no "C" retry
        // branch.
        NetF.NetConnect(gServerIP, gServerCurPort, lSendData, 30);
    }

    /// <summary>
    /// Rebuilds the GiftF parallel arrays from the server list and then switches to the "Gift"
    /// scene.
    /// </summary>
    public static void Result_GiftList(string lData)
    {
        string lRetCode = string.Empty;
        int lNo = 0;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lRetCode = PubF.gGDArr[0];
        // An "E" reply returns silently: no message, no scene change, and gUserGiftConnected stays
        // unchanged.
        if (lRetCode == "E")
        {
            return;
        }
        if (lRetCode == string.Empty)
        {
            int i = 0;
            int lCount = 0;
            long lUGT_ID = 0L;
            long lTmpNo = 0L;
            DateTime lUGT_Date = DateTime.Now;
            DateTime lUGT_ExpiredDate = DateTime.Now;
            int lUGT_Type = 0;
            int lUGT_ItemNo = 0;
            int lUGT_HHC_No = 0;
            int lUGT_Qty = 0;
            int lUGT_EVT_No = 0;
            // Old gift data is cleared before parsing, so the arrays hold only what this reply
            // sends.
            GiftF.ClearUserGift();
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lNo = 0;
            // body[0] is the gift count, followed by eight fields per gift. For example, a count
            // of 2 makes the loop read body[1..8] and body[9..16].
            lCount = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            if (lCount > 0)
            {
                // When gUGT_ID is empty, one extra PushUserGift runs before the loop, so a slot
                // exists ahead of the received gifts that this loop never fills.
                if (GiftF.gUGT_ID.length <= 0)
                {
                    GiftF.PushUserGift();
                }
                for (i = 1; i <= lCount; i++)
                {
                    lUGT_ID = (long)PubF.ArrayNum(PubF.gArr, lNo);
                    lNo++;
                    lTmpNo = (long)PubF.ArrayNum(PubF.gArr, lNo);
                    lNo++;
                    // The server sends dates as offsets in seconds from the device's current time.
                    // An offset of -3600 becomes one hour before now, and 86400 becomes one day
                    // ahead.
                    lUGT_Date = DateTime.Now;
                    lUGT_Date = lUGT_Date.AddSeconds((double)lTmpNo);
                    lTmpNo = (long)PubF.ArrayNum(PubF.gArr, lNo);
                    lNo++;
                    lUGT_ExpiredDate = DateTime.Now;
                    lUGT_ExpiredDate = lUGT_ExpiredDate.AddSeconds((double)lTmpNo);
                    lUGT_Type = (int)PubF.ArrayNum(PubF.gArr, lNo);
                    lNo++;
                    lUGT_ItemNo = (int)PubF.ArrayNum(PubF.gArr, lNo);
                    lNo++;
                    lUGT_HHC_No = (int)PubF.ArrayNum(PubF.gArr, lNo);
                    lNo++;
                    lUGT_Qty = (int)PubF.ArrayNum(PubF.gArr, lNo);
                    lNo++;
                    lUGT_EVT_No = (int)PubF.ArrayNum(PubF.gArr, lNo);
                    lNo++;
                    // Each gift first pushes a new slot and then writes every parallel array at
                    // gUGT_ID.length - 1. All arrays must therefore grow together in PushUserGift,
                    // or the indexes drift apart.
                    GiftF.PushUserGift();
                    GiftF.gUGT_ID[GiftF.gUGT_ID.length - 1] = (object)lUGT_ID;
                    GiftF.gUGT_Date[GiftF.gUGT_ID.length - 1] = (object)PubF.DateToStr(lUGT_Date);
                    GiftF.gUGT_ExpiredDate[GiftF.gUGT_ID.length - 1] = (object)PubF.DateToStr(lUGT_ExpiredDate);
                    GiftF.gUGT_Type[GiftF.gUGT_ID.length - 1] = (object)lUGT_Type;
                    GiftF.gUGT_ItemNo[GiftF.gUGT_ID.length - 1] = (object)lUGT_ItemNo;
                    GiftF.gUGT_HHC_No[GiftF.gUGT_ID.length - 1] = (object)lUGT_HHC_No;
                    GiftF.gUGT_Qty[GiftF.gUGT_ID.length - 1] = (object)lUGT_Qty;
                    GiftF.gUGT_EVT_No[GiftF.gUGT_ID.length - 1] = (object)lUGT_EVT_No;
                }
                // gNewGift is reset only when at least one gift arrived. An empty list leaves it
                // as it was.
                PubF.gNewGift = 0;
                Debug.Log((object)"Result_GiftList ok");
            }
            // These two lines run even when the count is 0, so an empty list still opens the Gift
            // scene.
            PubF.gUserGiftConnected = true;
            LoadingBoxF.GoScene("Gift");
        }
        else
        {
            // Any non-empty code other than "E" goes straight to CheckStandardError, with no
            // retry.
            CheckStandardError(lRetCode, lData);
        }
    }

    /// <summary>
    /// Claims the gift at GiftF.gCurUGTArrNo, which must point at a valid slot that GiftList
    /// filled.
    /// </summary>
    public static void GiftGet()
    {
        string lSendData = string.Empty;
        lSendData = RuntimeServices.op_Addition("G02", (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.RndShortStrNo()), (object)PubF.gSep);
        // Two separate random values lead this payload, so its field positions differ from both
        // BetAdd and GiftList.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.RndShortStrNo()), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.gVersion), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)PubF.gLang)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)PubF.gDeviceType)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)PubF.gUserID)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.gPWD), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.gLoginCode), (object)PubF.gSep);
        // Only the gift's ID is sent. The type, item number and quantity stay on the client and
        // are used later to choose the result message.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)GiftF.gUGT_ID[GiftF.gCurUGTArrNo])), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)gTranNo)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)gConnectCheckKey), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)gConnectTime), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("G02", (object)PubF.gSep), (object)PubF.EncodeStr(lSendData)), (object)PubF.gInd);
        NetF.NetConnect(gServerIP, gServerCurPort, lSendData, 30);
    }

    /// <summary>
    /// Handles the reply to GiftGet. All of its branches act on the gift at gCurUGTArrNo, so that
    /// index must not change while the request is in flight.
    /// </summary>
    public static void Result_GiftGet(string lData)
    {
        string lRetCode = string.Empty;
        int lNo = 0;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lRetCode = PubF.gGDArr[0];
        if (lRetCode == "E")
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lNo = 0;
            double lRet = PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            // Reason 1 only shows a message. Reason 2 also marks the gift's status as 1, the same
            // value the success path sets.
            if (lRet == 1.0)
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Gift_Expired"), 1);
            }
            else if (lRet == 2.0)
            {
                GiftF.gUGT_Status[GiftF.gCurUGTArrNo] = (object)1;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Gift_Get"), 1);
            }
        }
        else if (lRetCode != string.Empty)
        {
            // This follows the same retry rule as Result_BetAdd, with gConnectType set to "G02"
            // for the re-sent request.
            if (lRetCode == "C" && gTranRetry < 2)
            {
                gTranRetry++;
                gTranReset = false;
                gConnectType = "G02";
                gNetProcessStartAgain = true;
            }
            else
            {
                CheckStandardError(lRetCode, lData);
            }
        }
        else if (lRetCode == string.Empty)
        {
            // The success body is 14 numbers in fixed order: credits, coin, action count, action
            // race number, five food counts, four items and the jockey coupon count. Each
            // overwrites the PubF value as it is.
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lNo = 0;
            PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            PubF.gActionCount = (long)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            PubF.gActionRacNo = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            PubF.gUserFood1 = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            PubF.gUserFood15 = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            PubF.gUserFood16 = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            PubF.gUserFood17 = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            PubF.gUserFood18 = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            // Only gUserItem slots 1 to 4 are set, and slot 0 is left untouched.
            PubF.gUserItem[1] = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            PubF.gUserItem[2] = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            PubF.gUserItem[3] = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            PubF.gUserItem[4] = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            PubF.gUserJockeyCoupon = (int)PubF.ArrayNum(PubF.gArr, lNo);
            lNo++;
            // The message depends on the stored gift type, compared as boxed values through
            // RuntimeServices.EqualityOperator. Types 1, 2, 3 and 6 show the quantity, type 5 also
            // shows an item name, and type 4 also needs the item number.
            if (RuntimeServices.EqualityOperator((object)GiftF.gUGT_Type[GiftF.gCurUGTArrNo], (object)1))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Gift_Credits", PubF.CStr((object)GiftF.gUGT_Qty[GiftF.gCurUGTArrNo])), 1);
            }
            else if (RuntimeServices.EqualityOperator((object)GiftF.gUGT_Type[GiftF.gCurUGTArrNo], (object)2))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Gift_Coin", PubF.CStr((object)GiftF.gUGT_Qty[GiftF.gCurUGTArrNo])), 1);
            }
            else if (RuntimeServices.EqualityOperator((object)GiftF.gUGT_Type[GiftF.gCurUGTArrNo], (object)3))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Gift_ActionPoint", PubF.CStr((object)GiftF.gUGT_Qty[GiftF.gCurUGTArrNo])), 1);
            }
            else if (RuntimeServices.EqualityOperator((object)GiftF.gUGT_Type[GiftF.gCurUGTArrNo], (object)4) && RuntimeServices.EqualityOperator((object)GiftF.gUGT_ItemNo[GiftF.gCurUGTArrNo], (object)1))
            {
                // Food item numbers map to TrainingNew_Eat entries: item 1 to [3], 15 to [4] and
                // 16 to [5]. A type 4 gift with any other item number shows no message, but its
                // status is still set below.
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Gift_Food", TxtF.TrainingNew_Eat[3], PubF.CStr((object)GiftF.gUGT_Qty[GiftF.gCurUGTArrNo])), 1);
            }
            else if (RuntimeServices.EqualityOperator((object)GiftF.gUGT_Type[GiftF.gCurUGTArrNo], (object)4) && RuntimeServices.EqualityOperator((object)GiftF.gUGT_ItemNo[GiftF.gCurUGTArrNo], (object)15))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Gift_Food", TxtF.TrainingNew_Eat[4], PubF.CStr((object)GiftF.gUGT_Qty[GiftF.gCurUGTArrNo])), 1);
            }
            else if (RuntimeServices.EqualityOperator((object)GiftF.gUGT_Type[GiftF.gCurUGTArrNo], (object)4) && RuntimeServices.EqualityOperator((object)GiftF.gUGT_ItemNo[GiftF.gCurUGTArrNo], (object)16))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Gift_Food", TxtF.TrainingNew_Eat[5], PubF.CStr((object)GiftF.gUGT_Qty[GiftF.gCurUGTArrNo])), 1);
            }
            else if (RuntimeServices.EqualityOperator((object)GiftF.gUGT_Type[GiftF.gCurUGTArrNo], (object)5))
            {
                // The gift's item number is used directly as the index into TxtF.Horse_Item.
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Gift_HorseItem", TxtF.Horse_Item[RuntimeServices.UnboxInt32((object)GiftF.gUGT_ItemNo[GiftF.gCurUGTArrNo])], PubF.CStr((object)GiftF.gUGT_Qty[GiftF.gCurUGTArrNo])), 1);
            }
            else if (RuntimeServices.EqualityOperator((object)GiftF.gUGT_Type[GiftF.gCurUGTArrNo], (object)6))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Gift_JockeyCoupon", PubF.CStr((object)GiftF.gUGT_Qty[GiftF.gCurUGTArrNo])), 1);
            }
            // The status is set after the message branch, so every successful claim marks the
            // gift, whether or not a message was shown.
            GiftF.gUGT_Status[GiftF.gCurUGTArrNo] = (object)1;
            Debug.Log((object)"Result_GiftGet");
        }
    }

    /// <summary>
    /// Sends the selected horse's full item and colour choices from MainScrF. The horse is
    /// identified by gHORID at gSelectHorseNo, and the server's reply is parsed elsewhere.
    /// </summary>
    public static void ItemUpgrade()
    {
        string lSendData = string.Empty;
        lSendData = RuntimeServices.op_Addition("I01", (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.RndShortStrNo()), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.gVersion), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)PubF.gLang)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)PubF.gDeviceType)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)PubF.gUserID)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.gPWD), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.gLoginCode), (object)PubF.gSep);
        // gSelectHorseNo must be a valid index into PubF.gHORID when this runs.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)PubF.gHORID[MainScrF.gSelectHorseNo])), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectItemHA)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectItemHB)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectItemHC)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectItemHD)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectLineColour)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectFaceColour1)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectFaceColour2)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectItemHE)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectItemHF)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectItemHG)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectItemHH)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectItemHI)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectItemHJ)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectItemHK)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectItemHL)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gSelectLegColour)), (object)PubF.gSep);
        // The fields carry no names, only position. The order of the item, colour and gChangeItem
        // fields therefore has to match what the receiver reads.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)MainScrF.gChangeItem)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)PubF.CStr((object)gTranNo)), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)gConnectCheckKey), (object)PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, (object)gConnectTime), (object)PubF.gSep);
        // This uses the same framing as the other senders: the clear "I01" tag, a separator, the
        // encoded payload, and then gInd.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("I01", (object)PubF.gSep), (object)PubF.EncodeStr(lSendData)), (object)PubF.gInd);
        NetF.NetConnect(gServerIP, gServerCurPort, lSendData, 30);
    }
}
