/*
 * Builds and sends client requests for the daily-event gift (U13), social account link and unlink
 * (U14, U15) and in-app payment steps (P01, P02C, P03C), and parses the matching server replies.
 * Each sender joins gSep-terminated fields, encodes them with PubF.EncodeStr, puts the plain
 * request code in front, ends the string with gInd and passes it to NetF.NetConnect. U requests go
 * to gServerCurPort and P requests to gPaymentCurPort. Each Result_ method splits the reply into a
 * type and a payload: "E" carries a numeric error code first, "C" asks for a resend while
 * gTranRetry is below 2, any other non-empty type goes to CheckStandardError, and an empty type
 * means success. PaymentPrepare's reply stores gBuyRndNo and gBuyCount and calls
 * ShopF.Payment_Start, and PaymentConfirm later sends that gBuyCount back with the order data.
 * Every handler overwrites the shared static arrays PubF.gGDArr and PubF.gArr.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class NetProcessF : MonoBehaviour
{

    /// <summary>
    /// Sends the U13 request for the event currently chosen in MainScrF.gSelectEventNo. The reply
    /// handler writes its count back under the same index, so that value must not change while the
    /// request is in flight.
    /// </summary>
    public static void UserGetEventsGift()
    {

        string lSendData = string.Empty;

        // The code appears twice: once inside the encoded body, and once in plain text at the
        // front of the final string, so the code can be read without decoding the body.
        lSendData = "U13" + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gVersion + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;

        lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData = lSendData + PubF.gPWD + PubF.gSep;
        lSendData = lSendData + PubF.gLoginCode + PubF.gSep;

        // The selected event number is the only field specific to this request; the fields before
        // and after it are the same block of common and connection fields used by the other
        // senders.
        lSendData = lSendData + PubF.CStr(MainScrF.gSelectEventNo) + PubF.gSep;

        lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
        lSendData = lSendData + gConnectCheckKey + PubF.gSep;
        lSendData = lSendData + gConnectTime + PubF.gSep;

        // Wraps the whole body as "U13" + gSep + encoded body + gInd. Only the encoded part
        // carries the user, password and login code.
        lSendData = "U13" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        NetF.NetConnect(gServerIP, gServerCurPort, lSendData, 30);

    }
    
    /// <summary>
    /// Handles the U13 reply. Success and error codes 1 and 2 each refresh the stored count for the
    /// selected event before showing a message.
    /// </summary>
    public static void Result_UserGetEventsGift(string lData)
    {

        string lTranType = string.Empty;
        int cnt = 0;

        // Index 0 of the split reply is the transaction type and index 1 is the payload. Later
        // branches depend on lData being replaced by the payload here.
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lTranType = PubF.gGDArr[0];

        // For an error reply, the first payload field is the error code. Codes 1 and 2 also carry
        // the updated event count as the next field. Any other code returns without a message.
        if(lTranType == "E") 
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            
            cnt = 0;
            double lErr = PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;


            if (lErr == 1) 
            {
                PubF.gDailyEventsCount[MainScrF.gSelectEventNo] = (int) PubF.ArrayNum(PubF.gArr, cnt);
                cnt = cnt + 1;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("DailyEvents_Error1"), 1);
                return;
            }

            if (lErr == 2) 
            {
                PubF.gDailyEventsCount[MainScrF.gSelectEventNo] = (int) PubF.ArrayNum(PubF.gArr, cnt);
                cnt = cnt + 1;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("DailyEvents_Error2"), 1);
                return;
            }
            return;
        }


        // The "E" branch always returns, so this branch handles every other non-empty type. For
        // "C", gConnectType and gNetProcessStartAgain ask the network loop to resend U13. With
        // gTranRetry starting at 0, the request is resent twice (0→1, then 1→2); on the third "C"
        // the reply goes to CheckStandardError.
        if (lTranType != string.Empty)
        {
            if (lTranType == "C")
            {
                if (gTranRetry < 2)
                {
                    gTranRetry = gTranRetry + 1;
                    gTranReset = false;
                    gConnectType = "U13";
                    gNetProcessStartAgain = true;
                    return;
                }
            }
            CheckStandardError(lTranType, lData);
            return;
        }


        // An empty type is success. The payload fields are read by position, so their order must
        // match the reply: event count, new gift, new horse, horse name.
        if (lTranType == string.Empty)
        {
            
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            cnt = 0;

            PubF.gDailyEventsCount[MainScrF.gSelectEventNo] = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;
            PubF.gNewGift = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;
            PubF.gNewHorse = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;
            string lHorseName = (string) PubF.ArrayStr(PubF.gArr, cnt, true);
            cnt = cnt + 1;

            // A non-empty horse name means the reward was a horse, and the name is placed into the
            // message. Otherwise the reward was a gift, and gUserGiftConnected is cleared first.
            if(lHorseName != string.Empty) 
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("DailyEvents_HorseGet", lHorseName), 1);
            }
            else
            {
                PubF.gUserGiftConnected = false;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("DailyEvents_GiftGet"), 1);
            }


        }
        

    }
    
    /// <summary>
    /// Sends U14 to link the account held in FBF.gFBMeID to the logged-in user. Its body differs
    /// from U13: it has a second random short number after the user ID, and the social ID in place
    /// of the event number.
    /// </summary>
    public static void UserFacebookLogin()
    {

        string lSendData = string.Empty;

        lSendData = "U14" + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gVersion + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;

        lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gPWD + PubF.gSep;
        lSendData = lSendData + PubF.gLoginCode + PubF.gSep;

        // FBF.gFBMeID must already hold the social account ID before this call; it is read exactly
        // as it stands.
        lSendData = lSendData + FBF.gFBMeID + PubF.gSep;

        lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
        lSendData = lSendData + gConnectCheckKey + PubF.gSep;
        lSendData = lSendData + gConnectTime + PubF.gSep;

        lSendData = "U14" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        NetF.NetConnect(gServerIP, gServerCurPort, lSendData, 30);

    }
    
    /// <summary>
    /// Handles the U14 reply. Error code 1 replaces the local social ID with the one the server
    /// returns. Error code 2 wipes the local ID and name and logs out of the social session.
    /// </summary>
    public static void Result_UserFacebookLogin(string lData)
    {

        string lTranType = string.Empty;
        int cnt = 0;

        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lTranType = PubF.gGDArr[0];


        if(lTranType == "E") 
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);

            cnt = 0;
            double lErr = PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;

            // Reads the account ID from the payload field after the error code and stores it in
            // FBF.gFBMeID, replacing the ID that was sent.
            if (lErr == 1) 
            {
                FBF.gFBMeID = (string) PubF.ArrayStr(PubF.gArr, cnt, false);
                cnt = cnt + 1;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_FacebookLoginRegisterError1"), 1);
                return;
            }

            if (lErr == 2) 
            {
                FBF.gFBMeID = string.Empty;
                FBF.gFBMeName = string.Empty;
                FBF.FacebookLogout();
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_FacebookLoginRegisterError2"), 1);
                return;
            }
            return;
        }


        if (lTranType != string.Empty)
        {
            if (lTranType == "C")
            {
                if (gTranRetry < 2)
                {
                    gTranRetry = gTranRetry + 1;
                    gTranReset = false;
                    // The retry resends under the same "U14" code, so FBF.gFBMeID must still hold
                    // the same value when the request is rebuilt.
                    gConnectType = "U14";
                    gNetProcessStartAgain = true;
                    return;
                }
            }
            CheckStandardError(lTranType, lData);
            return;
        }


        if (lTranType == string.Empty)
        {

            // On success the payload is not parsed. The message uses the name already held in
            // FBF.gFBMeName.
            MsgBoxF.Start_MsgBox(TxtF.getMsg("User_FacebookLoginRegisterSuccess", FBF.gFBMeName), 1);
            
        }
        

    }
    
    /// <summary>
    /// Sends U15 to unlink the social account. In the position where U14 carries the social ID,
    /// this body carries a random short number, so no account ID is sent.
    /// </summary>
    public static void UserFacebookLogout()
    {

        string lSendData = string.Empty;

        lSendData = "U15" + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gVersion + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;

        lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData = lSendData + PubF.gPWD + PubF.gSep;
        lSendData = lSendData + PubF.gLoginCode + PubF.gSep;

        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        
        lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
        lSendData = lSendData + gConnectCheckKey + PubF.gSep;
        lSendData = lSendData + gConnectTime + PubF.gSep;

        lSendData = "U15" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        NetF.NetConnect(gServerIP, gServerCurPort, lSendData, 30);

    }
    
    /// <summary>
    /// Handles the U15 reply. The local social session is cleared only after the server reports
    /// success, so an "E" reply leaves the link in place without showing any message.
    /// </summary>
    public static void Result_UserFacebookLogout(string lData)
    {

        string lTranType = string.Empty;
        int cnt = 0;

        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lTranType = PubF.gGDArr[0];

        if(lTranType == "E") 
        {
            return;
        }


        if (lTranType != string.Empty)
        {
            if (lTranType == "C")
            {
                if (gTranRetry < 2)
                {
                    gTranRetry = gTranRetry + 1;
                    gTranReset = false;
                    gConnectType = "U15";
                    gNetProcessStartAgain = true;
                    return;
                }
            }
            CheckStandardError(lTranType, lData);
            return;
        }


        if (lTranType == string.Empty)
        {

            // Clears the ID and name before FBF.FacebookLogout is called, matching the order used
            // by the U14 error-2 path.
            FBF.gFBMeID = string.Empty;
            FBF.gFBMeName = string.Empty;
            FBF.FacebookLogout();
            MsgBoxF.Start_MsgBox(TxtF.getMsg("User_FacebookLoginUnRegisterSuccess"), 1);
            
        }
        

    }
    
    /// <summary>
    /// Sends P01 to the payment port for the product number in InAppF.gBuyItem. Unlike the U
    /// requests and P02C, it has no gTranNo field before the check key.
    /// </summary>
    public static void PaymentPrepare()
    {

        string lSendData = string.Empty;

        lSendData = "P01" + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gVersion + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;

        lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData = lSendData + PubF.gPWD + PubF.gSep;
        lSendData = lSendData + PubF.gLoginCode + PubF.gSep;

        lSendData = lSendData + PubF.CStr(InAppF.gBuyItem) + PubF.gSep;
        
        lSendData = lSendData + gConnectCheckKey + PubF.gSep;
        lSendData = lSendData + gConnectTime + PubF.gSep;

        lSendData = "P01" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        NetF.NetConnect(gServerIP, gPaymentCurPort, lSendData, 30);

    }
    
    /// <summary>
    /// Handles the P01 reply. On success it stores the purchase values from the server and hands
    /// control to ShopF.Payment_Start, which is how the purchase moves forward.
    /// </summary>
    public static void Result_PaymentPrepare(string lData)
    {

        string lTranType = string.Empty;
        int cnt = 0;

        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lTranType = PubF.gGDArr[0];


        // Error code 1 shows the expired-package message. Error code 2 shows the text stored under
        // "Group_QuitAlready". Any other code returns without a message or any state change.
        if(lTranType == "E") 
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            
            cnt = 0;
            double lErr = PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;


            if (lErr == 1) 
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_PackageSellExpired"), 1);
                return;
            }

            if (lErr == 2) 
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_QuitAlready"), 1);
                return;
            }
            return;
        }


        if (lTranType != string.Empty)
        {
            if (lTranType == "C")
            {
                if (gTranRetry < 2)
                {
                    gTranRetry = gTranRetry + 1;
                    gTranReset = false;
                    // The resend uses the same "P01" code and the current InAppF.gBuyItem.
                    gConnectType = "P01";
                    gNetProcessStartAgain = true;
                    return;
                }
            }
            CheckStandardError(lTranType, lData);
            return;
        }


        if (lTranType == string.Empty)
        {
            
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            // Parsing starts at index 1, so the payload field at index 0 is not read. Index 1
            // becomes gBuyRndNo and index 2 becomes gBuyCount.
            cnt = 1;

            InAppF.gBuyRndNo = (string) PubF.ArrayStr(PubF.gArr, cnt, false);
            cnt = cnt + 1;
            InAppF.gBuyCount = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;

            Debug.Log("InAppF.gBuyRndNo=" + InAppF.gBuyRndNo);

            // gBuyCount must be set before this call, because PaymentConfirm later sends it back
            // to the server.
            ShopF.Payment_Start();


        }
        

    }
    /// <summary>
    /// Sends P02C to confirm a completed purchase. The body carries the item, the count from the
    /// P01 reply, and the order ID, payload and receipt values held in InAppF.
    /// </summary>
    public static void PaymentConfirm()
    {

        string lSendData = string.Empty;

        lSendData = "P02C" + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gVersion + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;

        lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData = lSendData + PubF.gPWD + PubF.gSep;
        lSendData = lSendData + PubF.gLoginCode + PubF.gSep;

        lSendData = lSendData + PubF.CStr(InAppF.gBuyItem) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(InAppF.gBuyCount) + PubF.gSep;
        lSendData = lSendData + InAppF.gBuyOrderID + PubF.gSep;
        lSendData = lSendData + InAppF.gBuyPayload + PubF.gSep;
        lSendData = lSendData + InAppF.gBuyReceiptNo + PubF.gSep;

        lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
        lSendData = lSendData + gConnectCheckKey + PubF.gSep;
        lSendData = lSendData + gConnectTime + PubF.gSep;

        lSendData = "P02C" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        NetF.NetConnect(gServerIP, gPaymentCurPort, lSendData, 30);

    }
    
    /// <summary>
    /// Handles the P02C reply. It updates the balances, inventory and VIP state, builds the success
    /// message, and adds event points for the purchase.
    /// </summary>
    public static void Result_PaymentConfirm(string lData)
    {
        // Compared with the result of BuyHorseF.CheckBuyHorseEventsStart(), so points are added
        // only when that call returns true.
        bool lCheckBuyHorseEvents = true;

        string lTranType = string.Empty;
        int cnt = 0;

        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lTranType = PubF.gGDArr[0];


        // Both error codes show a message. Any error code, including one that is not 1 or 2, then
        // resets gBuyStatus and calls SaveDataF.ClearInApp before returning.
        if(lTranType == "E") 
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            
            cnt = 0;
            double lErr = PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;


            if (lErr == 1)
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_PurchaseSendError"), 1);
            }

            if (lErr == 2)
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_PurchaseAlreadySuccess"), 1);
            }
            
            ShopF.gBuyStatus = 0;
            SaveDataF.ClearInApp();
            return;
        }

        // On a "C" reply past the retry limit, CheckStandardError handles it, and gBuyStatus and
        // the saved in-app data are not reset here.
        if (lTranType != string.Empty)
        {
            if (lTranType == "C")
            {
                if (gTranRetry < 2)
                {
                    gTranRetry = gTranRetry + 1;
                    gTranReset = false;
                    gConnectType = "P02";
                    gNetProcessStartAgain = true;
                    return;
                }
            }
            CheckStandardError(lTranType, lData);
            return;
        }

        if (lTranType == string.Empty)
        {
            
            // The success payload is strictly positional. Its order is: double flag, credits
            // granted, coins granted, new credit and coin totals, food items 1, 15, 16 and 17,
            // items 1 to 4, jockey coupon, item, pay amount, sales string, VIP, max action point,
            // and the counts for daily events 13 and 14.
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            cnt = 0;

            // lDouble, lCredits and lCoin are used only to build the message; the stored totals
            // come from the next two fields.
            int lDouble = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;

            long lCredits = (long) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;
            int lCoin = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;

            PubF.gCredits = (long) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;
            PubF.gCoin = (long) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;

            PubF.gUserFood1 = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;
            PubF.gUserFood15 = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;
            PubF.gUserFood16 = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;
            PubF.gUserFood17 = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;

            // Only gUserItem indices 1 to 4 are written; index 0 is left unchanged.
            PubF.gUserItem[1] = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;
            PubF.gUserItem[2] = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;
            PubF.gUserItem[3] = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;
            PubF.gUserItem[4] = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;

            PubF.gUserJockeyCoupon = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;

            PubF.gUSR_PAS_Item = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;

            PubF.gUserPayAmount = (float) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;

            PubF.gInAppSales = (string) PubF.ArrayStr(PubF.gArr, cnt, false);
            cnt = cnt + 1;

            PubF.gUserVIP = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;

            PubF.gMaxActionPoint = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;

            PubF.gDailyEventsCount[13] = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;

            PubF.gDailyEventsCount[14] = (int) PubF.ArrayNum(PubF.gArr, cnt);
            cnt = cnt + 1;
            

            string lMsg = string.Empty;
            // Items 11 to 15 get the package message alone. Other items get the base text plus
            // optional parts. For example, with lDouble = 1, lCredits = 0 and lCoin = 500, the
            // message is the base text + the X2 text + the coin text filled with "500".
            if (InAppF.gBuyItem >= 11 && InAppF.gBuyItem <= 15)
            {
                lMsg = TxtF.getMsg("Shop_PackageSellSuccess");
            }
            else 
            {
                lMsg = TxtF.getMsg("Shop_PurchaseSendSuccess");
                if(lDouble == 1) 
                {
                    lMsg = lMsg + TxtF.getMsg("Shop_PurchaseSuccessX2");
                }
                // Credits take priority over coins: the coin amount is added only when no credits
                // were granted.
                if(lCredits > 0) 
                {
                    lMsg = lMsg + TxtF.getMsg("Shop_PurchaseSuccessCredits", PubF.CStr(lCredits));
                }
                else if(lCoin > 0) 
                {
                    lMsg = lMsg + TxtF.getMsg("Shop_PurchaseSuccessCoin", PubF.CStr(lCoin));
                }
            }
            
            // The saved in-app data and gBuyStatus are cleared before the message box is shown.
            SaveDataF.ClearInApp();

            ShopF.gBuyStatus = 0;
            MsgBoxF.Start_MsgBox(lMsg, 1);

            if (BuyHorseF.CheckBuyHorseEventsStart() == lCheckBuyHorseEvents) 
            {
                // Item numbers run from 1, so the price lookup uses gBuyItem - 1. For example,
                // item 3 reads gProductPrice[2], and a price of 4.99 adds 5 points. A price of
                // 99.99 adds 101.
                if (InAppF.gBuyItem >= 1 && InAppF.gBuyItem <= 15) 
                {
                    if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == (float) 0.99) 
                    {
                        BuyHorseF.gBuyHorse_TotalPoint += 1;
                    }
                    else if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == (float) 4.99) 
                    {
                        BuyHorseF.gBuyHorse_TotalPoint += 5;
                    }
                    else if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == (float) 8.99) 
                    {
                        BuyHorseF.gBuyHorse_TotalPoint += 9;
                    }
                    else if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == (float) 9.99) 
                    {
                        BuyHorseF.gBuyHorse_TotalPoint += 10;
                    }
                    else if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == (float) 19.99) 
                    {
                        BuyHorseF.gBuyHorse_TotalPoint += 20;
                    }
                    else if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == (float) 29.99) 
                    {
                        BuyHorseF.gBuyHorse_TotalPoint += 30;
                    }
                    else if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == (float) 49.99) 
                    {
                        BuyHorseF.gBuyHorse_TotalPoint += 50;
                    }
                    else if (ShopF.gProductPrice[InAppF.gBuyItem - 1] == (float) 99.99) 
                    {
                        BuyHorseF.gBuyHorse_TotalPoint += 101;
                    }
                    // Runs whenever the item is between 1 and 15, even if no price matched and no
                    // points were added, so the last buy date and the record sort still update.
                    BuyHorseF.gBuyHorse_LastBuyDate = PubF.DateToStr(System.DateTime.Now);
                    BuyHorseF.SortBuyHorseRecord();
                }
            }

            
            // Logs one analytics event per purchase category: items 1 to 6, 7 to 10, or 11 to 15.
            // Item numbers outside 1 to 15 log nothing.
            if(InAppF.gBuyItem >= 1 && InAppF.gBuyItem <= 6) 
            {
                FlurryF.Flurry_logEvent("Purchase diamonds");
            }
            else if(InAppF.gBuyItem >= 7 && InAppF.gBuyItem <= 10) 
            {
                FlurryF.Flurry_logEvent("Purchase Coins");
            }
            else if(InAppF.gBuyItem >= 11 && InAppF.gBuyItem <= 15) 
            {
                FlurryF.Flurry_logEvent("Purchase Pack");
            }
            

        }
        

    }
    
    /// <summary>
    /// Sends P03C to the payment port using only the common fields and connection fields. In this
    /// body the version comes before the random short number, the opposite of the other senders.
    /// </summary>
    public static void PaymentCheckBalance()
    {

        string lSendData = string.Empty;

        lSendData = "P03C" + PubF.gSep;
        lSendData = lSendData + PubF.gVersion + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;

        lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData = lSendData + PubF.gPWD + PubF.gSep;
        lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
        
        lSendData = lSendData + gConnectCheckKey + PubF.gSep;
        lSendData = lSendData + gConnectTime + PubF.gSep;

        lSendData = "P03C" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        NetF.NetConnect(gServerIP, gPaymentCurPort, lSendData, 30);

    }
}
