/*
 * Handles the account side of the client's network traffic: account recovery, password change,
 * converting coins to action points, changing shirt colours and buying items with coins. Each
 * request builder joins its fields with PubF.gSep, encodes the body with PubF.EncodeStr, puts the
 * command code in clear in front, ends it with PubF.gInd and passes it to NetF.NetConnect with 30
 * as the last argument. Each Result_ handler splits the reply with PubF.getData: index 0 is a
 * status and index 1 is the payload. "E" selects a server-reported case by the first payload
 * value, any other non-empty status goes to a retry or to CheckStandardError, and an empty status
 * is success. On success the handler reads payload fields in a fixed order into shared static
 * state on PubF, UserInfoF, LoginScrF, RecoverAPF and BuyItemF. The handlers overwrite the shared
 * PubF.gGDArr and PubF.gArr buffers as they parse.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class NetProcessF : MonoBehaviour
{
    /// <summary>
    /// Handles the reply to an account recovery request. On success it stores the returned
    /// password, wipes and rebuilds the local saved data from the payload, clears the recovery
    /// inputs and sets gConnectType to "U01" with the restart flag raised.
    /// </summary>
    public static void Result_UserRecover(string lData)
    {
        string lReturn = String.Empty;
        int i = 0;
        // Indices 0 and 1 of the split are read directly, so the reply must split into at least
        // two pieces. lData is then reused to hold only the payload part.
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lReturn = PubF.gGDArr[0];
        if (lReturn == "E")
        {
            // This branch parses into a local array, so PubF.gArr keeps whatever an earlier parse
            // left in it.
            UnityScript.Lang.Array arr = PubF.getData2(lData, PubF.gSep);
            // ArrayStr returns an object, so it is compared with the Boo runtime equality operator
            // against string codes. Codes "1" and "2" show the same message, and a code outside
            // "1" to "5" shows nothing.
            object lReturnCode = PubF.ArrayStr(arr, 0, false);
            if (RuntimeServices.EqualityOperator(lReturnCode, "1"))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_PasswordNotMatch"), 1);
            }
            else if (RuntimeServices.EqualityOperator(lReturnCode, "2"))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_PasswordNotMatch"), 1);
            }
            else if (RuntimeServices.EqualityOperator(lReturnCode, "3"))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_AccountBlock"), 1);
            }
            else if (RuntimeServices.EqualityOperator(lReturnCode, "4"))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_UserIDNotFound"), 1);
            }
            else if (RuntimeServices.EqualityOperator(lReturnCode, "5"))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Login_LangError"), 1);
                // Only code "5" also sets LoginScrF.gLoginScreen back to 0.
                LoginScrF.gLoginScreen = 0;
            }
        }
        else if (lReturn != String.Empty)
        {
            // Unlike the other handlers here, this one has no "C" retry path, so every other
            // non-empty status goes straight to CheckStandardError.
            CheckStandardError(lReturn, lData);
        }
        else if (lReturn == String.Empty)
        {
            // The success payload is laid out as the password string, a record count N, then N
            // groups of seven fields: three numbers followed by four strings.
            int lData4 = 0;
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            i = 0;
            object tempCoerceObject1 = PubF.ArrayStr(PubF.gArr, i, false);
            // ArrayStr returns an object. A non-string value is coerced through the Boo runtime
            // before the cast, so the cast does not fail on numeric entries.
            if (!((object)tempCoerceObject1 is string))
            {
                tempCoerceObject1 = RuntimeServices.Coerce(tempCoerceObject1, typeof(string));
            }
            PubF.gPWD = (string)tempCoerceObject1;
            i++;
            // After this read, i is 2, the index of the first field of the first record.
            lData4 = (int)PubF.ArrayNum(PubF.gArr, i);
            i++;
            // The user ID comes from the recovery input in LoginScrF, not from the payload.
            PubF.gUserID = (long)PubF.Val(LoginScrF.gRecoverUserID);
            // DeleteAll runs before SaveSetting and the SaveBetting calls. Moving it later would
            // apply it after the newly restored values were written.
            SaveDataF.DeleteAll();
            SaveDataF.SaveSetting();
            // A count of zero or less skips the loop, so only the settings and the empty save are
            // written.
            if (lData4 > 0)
            {
                int i2 = 0;
                long lData5 = 0L;
                int lData6 = 0;
                int lData7 = 0;
                string lData8 = string.Empty;
                string lData9 = string.Empty;
                string lData10 = string.Empty;
                string lData11 = string.Empty;
                i2 = 1;
                // Each pass consumes seven entries. With N = 2, the first record reads indices 2
                // to 8 and the second reads 9 to 15, leaving i at 16.
                for (; i2 <= lData4; i2++)
                {
                    lData5 = (long)PubF.ArrayNum(PubF.gArr, i);
                    i++;
                    lData6 = (int)PubF.ArrayNum(PubF.gArr, i);
                    i++;
                    lData7 = (int)PubF.ArrayNum(PubF.gArr, i);
                    i++;
                    object tempCoerceObject2 = PubF.ArrayStr(PubF.gArr, i, false);
                    if (!((object)tempCoerceObject2 is string))
                    {
                        tempCoerceObject2 = RuntimeServices.Coerce(tempCoerceObject2, typeof(string));
                    }
                    lData8 = (string)tempCoerceObject2;
                    i++;
                    object tempCoerceObject3 = PubF.ArrayStr(PubF.gArr, i, false);
                    if (!((object)tempCoerceObject3 is string))
                    {
                        tempCoerceObject3 = RuntimeServices.Coerce(tempCoerceObject3, typeof(string));
                    }
                    lData9 = (string)tempCoerceObject3;
                    i++;
                    object tempCoerceObject4 = PubF.ArrayStr(PubF.gArr, i, false);
                    if (!((object)tempCoerceObject4 is string))
                    {
                        tempCoerceObject4 = RuntimeServices.Coerce(tempCoerceObject4, typeof(string));
                    }
                    lData10 = (string)tempCoerceObject4;
                    i++;
                    object tempCoerceObject5 = PubF.ArrayStr(PubF.gArr, i, false);
                    if (!((object)tempCoerceObject5 is string))
                    {
                        tempCoerceObject5 = RuntimeServices.Coerce(tempCoerceObject5, typeof(string));
                    }
                    lData11 = (string)tempCoerceObject5;
                    i++;
                    // The user ID is inserted between the numeric and the string fields, and an
                    // empty string is passed as the last argument.
                    SaveDataF.SaveBetting(lData5, lData6, lData7, PubF.gUserID, lData8, lData9, lData10, lData11, string.Empty);
                }
            }
            // DataSave is called once, after all records have been added.
            SaveDataF.DataSave();
            // Recovery mode and the entered ID and password are cleared, so a later screen does
            // not resubmit them.
            LoginScrF.gRecoverProcess = false;
            LoginScrF.gRecoverUserID = string.Empty;
            LoginScrF.gRecoverUserPWD = string.Empty;
            // Setting the connection type and the restart flag makes the network process run again
            // with "U01" as its next request.
            gConnectType = "U01";
            gNetProcessStartAgain = true;
        }
    }

    /// <summary>
    /// Builds the "U03" password-change request. The fields are the command, a random short value,
    /// version, language, device type, user ID, a second random value, stored password, login code,
    /// old password, new password, transaction number, check key and connect time.
    /// </summary>
    public static void UserChangePassword()
    {
        string lSendData = string.Empty;
        // The command code appears twice: once inside the encoded body and once in clear in front
        // of it.
        lSendData = "U03" + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gVersion + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gPWD + PubF.gSep;
        lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
        // The old and new passwords are read from UserInfoF. Result_UserChangePassword empties
        // them in the success case and in both handled error cases.
        lSendData = lSendData + UserInfoF.gUserOldPassword + PubF.gSep;
        lSendData = lSendData + UserInfoF.gUserNewPassword + PubF.gSep;
        lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
        lSendData = lSendData + gConnectCheckKey + PubF.gSep;
        lSendData = lSendData + gConnectTime + PubF.gSep;
        lSendData = "U03" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        NetF.NetConnect(gServerIP, gServerCurPort, lSendData, 30);
    }

    /// <summary>
    /// Handles the "U03" reply. Error and success paths both clear the three password inputs and
    /// set UserInfoF.gUserInfoScreen to 0 before showing a message.
    /// </summary>
    public static void Result_UserChangePassword(string lData)
    {
        string lReturn = String.Empty;
        int i = 0;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lReturn = PubF.gGDArr[0];
        if (lReturn == "E")
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            i = 0;
            // ArrayNum yields a double, which is compared exactly with 1 and 2. Any other code
            // changes nothing.
            double lData1 = PubF.ArrayNum(PubF.gArr, i);
            i++;
            if (lData1 == 1)
            {
                UserInfoF.gUserOldPassword = string.Empty;
                UserInfoF.gUserNewPassword = string.Empty;
                UserInfoF.gUserNewPassword2 = string.Empty;
                // Only error code 1 and the success path set gUserSetPassword to 1. Code 2 leaves
                // it as it was.
                PubF.gUserSetPassword = 1;
                UserInfoF.gUserInfoScreen = 0;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_OldPasswordNotMatch"), 1);
            }
            else if (lData1 == 2)
            {
                UserInfoF.gUserOldPassword = string.Empty;
                UserInfoF.gUserNewPassword = string.Empty;
                UserInfoF.gUserNewPassword2 = string.Empty;
                UserInfoF.gUserInfoScreen = 0;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_InputPasswordError"), 1);
            }
        }
        else if (lReturn != String.Empty)
        {
            // If gTranRetry starts at 0, the first "C" raises it to 1 and resends, the second
            // raises it to 2 and resends, and a third "C" falls through to CheckStandardError.
            if (lReturn == "C" && gTranRetry < 2)
            {
                gTranRetry++;
                gTranReset = false;
                gConnectType = "U03";
                // The restart flag combined with gConnectType "U03" queues the same request again
                // without touching the password inputs.
                gNetProcessStartAgain = true;
            }
            else
            {
                CheckStandardError(lReturn, lData);
            }
        }
        else if (lReturn == String.Empty)
        {
            UserInfoF.gUserOldPassword = string.Empty;
            UserInfoF.gUserNewPassword = string.Empty;
            UserInfoF.gUserNewPassword2 = string.Empty;
            UserInfoF.gUserInfoScreen = 0;
            PubF.gUserSetPassword = 1;
            MsgBoxF.Start_MsgBox(TxtF.getMsg("User_ChangePasswordSuccess"), 1);
        }
    }

    /// <summary>
    /// Builds the "U04A" request to turn coins into action points. It starts with two random values
    /// and sends RecoverAPF.gUseRecover, which also selects the message shown on success.
    /// </summary>
    public static void UserCoinToActionPoint()
    {
        string lSendData = string.Empty;
        lSendData = "U04A" + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gVersion + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(RecoverAPF.gUseRecover) + PubF.gSep;
        lSendData = lSendData + PubF.gPWD + PubF.gSep;
        lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
        lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
        lSendData = lSendData + gConnectCheckKey + PubF.gSep;
        lSendData = lSendData + gConnectTime + PubF.gSep;
        // The whole assembled body, including its leading command field, is encoded and then
        // prefixed with the clear command and a separator.
        lSendData = "U04A" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        NetF.NetConnect(gServerIP, gServerCurPort, lSendData, 30);
    }

    /// <summary>
    /// Handles the coin-to-action-point reply. Error codes refresh the coin or item count the
    /// server reports before the message is shown, and success refreshes five counters.
    /// </summary>
    public static void Result_UserCoinToActionPoint(string lData)
    {
        string lReturn = String.Empty;
        int i = 0;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lReturn = PubF.gGDArr[0];
        if (lReturn == "E")
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            i = 0;
            double lData1 = PubF.ArrayNum(PubF.gArr, i);
            i++;
            // Code 1 takes a second value into gCoin and shows it in the not-enough-coins message.
            // Code 2 takes it into gUserFood17 and shows the out-of-stock message with the
            // RecoverAP_Name text.
            if (lData1 == 1)
            {
                PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, i);
                i++;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
            }
            else if (lData1 == 2)
            {
                PubF.gUserFood17 = (int)PubF.ArrayNum(PubF.gArr, i);
                i++;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_SpecialItemNoStock", TxtF.RecoverAP_Name), 1);
            }
        }
        else if (lReturn != String.Empty)
        {
            // Follows the same retry rule as the password handler: up to two resends while
            // gTranRetry is below 2, then CheckStandardError.
            if (lReturn == "C" && gTranRetry < 2)
            {
                gTranRetry++;
                gTranReset = false;
                gConnectType = "U04";
                gNetProcessStartAgain = true;
            }
            else
            {
                CheckStandardError(lReturn, lData);
            }
        }
        else if (lReturn == String.Empty)
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            i = 0;
            // The success payload order is coin, action count, action race number, gUserFood17,
            // then slot 24 of gDailyEventsCount. Reordering these reads would store values in the
            // wrong fields.
            PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, i);
            i++;
            PubF.gActionCount = (long)PubF.ArrayNum(PubF.gArr, i);
            i++;
            PubF.gActionRacNo = (int)PubF.ArrayNum(PubF.gArr, i);
            i++;
            PubF.gUserFood17 = (int)PubF.ArrayNum(PubF.gArr, i);
            i++;
            PubF.gDailyEventsCount[24] = (int)PubF.ArrayNum(PubF.gArr, i);
            i++;
            // The close flag is set on success only, before the message is shown.
            RecoverAPF.gCloseRecoverAP = true;
            // When gUseRecover is 1 the message shows the literal "30". Otherwise it shows
            // PubF.gCoinToActionPoint_AP.
            if (RecoverAPF.gUseRecover == 1)
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_AddActionPoint", "30"), 1);
            }
            else
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_AddActionPoint", PubF.CStr(PubF.gCoinToActionPoint_AP)), 1);
            }
            // The analytics event is logged only on the success path.
            FlurryF.Flurry_logEvent("Restore Stamina");
        }
    }

    /// <summary>
    /// Builds the "U05" shirt request from the pending UserInfoF.gSend* values. It sends cap, body
    /// and sleeve groups, each made of a 0 field, a style and three colours, followed by gNewUser.
    /// </summary>
    public static void UserChangeShirt()
    {
        string lSendData = string.Empty;
        lSendData = "U05" + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gVersion + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gPWD + PubF.gSep;
        lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
        // The literal 0 field comes before each of the three groups, so the group layout matches
        // at every position.
        lSendData = lSendData + PubF.CStr(0) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(UserInfoF.gSendCapStyle) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(UserInfoF.gSendCapColour0) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(UserInfoF.gSendCapColour1) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(UserInfoF.gSendCapColour2) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(0) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(UserInfoF.gSendBodyStyle) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(UserInfoF.gSendBodyColour0) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(UserInfoF.gSendBodyColour1) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(UserInfoF.gSendBodyColour2) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(0) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(UserInfoF.gSendSleeveStyle) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(UserInfoF.gSendSleeveColour0) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(UserInfoF.gSendSleeveColour1) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(UserInfoF.gSendSleeveColour2) + PubF.gSep;
        // gNewUser is sent as is. The success handler checks it for 101 to choose the next screen.
        lSendData = lSendData + PubF.CStr(PubF.gNewUser) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
        lSendData = lSendData + gConnectCheckKey + PubF.gSep;
        lSendData = lSendData + gConnectTime + PubF.gSep;
        lSendData = "U05" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        NetF.NetConnect(gServerIP, gServerCurPort, lSendData, 30);
    }

    /// <summary>
    /// Handles the "U05" reply. The shirt values are committed to PubF only after success, so a
    /// failed or retried request leaves the current appearance unchanged.
    /// </summary>
    public static void Result_UserChangeShirt(string lData)
    {
        string lReturn = String.Empty;
        int i = 0;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lReturn = PubF.gGDArr[0];
        if (lReturn == "E")
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            i = 0;
            double lData1 = PubF.ArrayNum(PubF.gArr, i);
            i++;
            // Only code 1 is handled; it refreshes gCoin and shows the not-enough-coins message.
            // Other error codes show nothing.
            if (lData1 == 1)
            {
                PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, i);
                i++;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
            }
        }
        else if (lReturn != String.Empty)
        {
            if (lReturn == "C" && gTranRetry < 2)
            {
                gTranRetry++;
                gTranReset = false;
                gConnectType = "U05";
                gNetProcessStartAgain = true;
            }
            else
            {
                CheckStandardError(lReturn, lData);
            }
        }
        else if (lReturn == String.Empty)
        {
            // The success payload holds the coin balance and then slot 29 of gDailyEventsCount,
            // read in that order.
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            i = 0;
            PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, i);
            i++;
            PubF.gDailyEventsCount[29] = (int)PubF.ArrayNum(PubF.gArr, i);
            i++;
            // The twelve pending style and colour values are copied one for one into the PubF
            // appearance fields.
            PubF.gCapStyle = UserInfoF.gSendCapStyle;
            PubF.gCapColour0 = UserInfoF.gSendCapColour0;
            PubF.gCapColour1 = UserInfoF.gSendCapColour1;
            PubF.gCapColour2 = UserInfoF.gSendCapColour2;
            PubF.gBodyStyle = UserInfoF.gSendBodyStyle;
            PubF.gBodyColour0 = UserInfoF.gSendBodyColour0;
            PubF.gBodyColour1 = UserInfoF.gSendBodyColour1;
            PubF.gBodyColour2 = UserInfoF.gSendBodyColour2;
            PubF.gSleeveStyle = UserInfoF.gSendSleeveStyle;
            PubF.gSleeveColour0 = UserInfoF.gSendSleeveColour0;
            PubF.gSleeveColour1 = UserInfoF.gSendSleeveColour1;
            PubF.gSleeveColour2 = UserInfoF.gSendSleeveColour2;
            // A gNewUser of 101 is changed to 1, gHorseInfoConnected is set, and the BuyHorse
            // scene is loaded in place of the finish message.
            if (PubF.gNewUser == 101)
            {
                PubF.gNewUser = 1;
                PubF.gHorseInfoConnected = true;
                LoadingBoxF.GoScene("BuyHorse");
            }
            else
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_ChangeShirtFinish"), 1);
            }
            // These two flags are cleared on both success paths.
            UserInfoF.gDiamondButton = false;
            MainScrF.gInitTrainingShirt = false;
        }
    }

    /// <summary>
    /// Builds the "U06B" item purchase request, carrying BuyItemF.gBuyItemPlanNo as the only
    /// purchase field. The quantity is applied locally by the result handler.
    /// </summary>
    public static void UserCoinToItem()
    {
        string lSendData = string.Empty;
        lSendData = "U06B" + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gVersion + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData = lSendData + PubF.gPWD + PubF.gSep;
        lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
        lSendData = lSendData + PubF.CStr(BuyItemF.gBuyItemPlanNo) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
        lSendData = lSendData + gConnectCheckKey + PubF.gSep;
        lSendData = lSendData + gConnectTime + PubF.gSep;
        lSendData = "U06B" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        NetF.NetConnect(gServerIP, gServerCurPort, lSendData, 30);
    }

    /// <summary>
    /// Handles the item purchase reply. Only the coin balance comes from the server; the bought
    /// quantity is added to a local counter chosen by the plan number.
    /// </summary>
    public static void Result_UserCoinToItem(string lData)
    {
        string lReturn = String.Empty;
        int i = 0;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lReturn = PubF.gGDArr[0];
        if (lReturn == "E")
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            i = 0;
            double lData1 = PubF.ArrayNum(PubF.gArr, i);
            i++;
            if (lData1 == 1)
            {
                PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, i);
                i++;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
            }
        }
        else if (lReturn != String.Empty)
        {
            if (lReturn == "C" && gTranRetry < 2)
            {
                gTranRetry++;
                gTranReset = false;
                gConnectType = "U06";
                gNetProcessStartAgain = true;
            }
            else
            {
                CheckStandardError(lReturn, lData);
            }
        }
        else if (lReturn == String.Empty)
        {
            // Both values keep these defaults when the plan number falls outside every listed
            // range. The message then shows an empty name and 0.
            int lItemQty = 0;
            string lItemName2 = string.Empty;
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            i = 0;
            PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, i);
            i++;
            // Plans 11-13, 21-23 and 31-33 add to gUserFood1, gUserFood15 and gUserFood16. Plans
            // 61-63, 71-73, 81-83 and 91-93 add to gUserItem[1] to [4]. Plans 101-103 add to the
            // jockey coupons. For example, plan 72 with quantity 5 and gUserItem[2] at 3 gives 8
            // and the Horse_Item[2] name.
            if (BuyItemF.gBuyItemPlanNo >= 11 && BuyItemF.gBuyItemPlanNo <= 13)
            {
                PubF.gUserFood1 += BuyItemF.gBuyItemQty;
                lItemQty = PubF.gUserFood1;
                lItemName2 = TxtF.TrainingNew_Eat[3];
            }
            else if (BuyItemF.gBuyItemPlanNo >= 21 && BuyItemF.gBuyItemPlanNo <= 23)
            {
                PubF.gUserFood15 += BuyItemF.gBuyItemQty;
                lItemQty = PubF.gUserFood15;
                lItemName2 = TxtF.TrainingNew_Eat[4];
            }
            else if (BuyItemF.gBuyItemPlanNo >= 31 && BuyItemF.gBuyItemPlanNo <= 33)
            {
                PubF.gUserFood16 += BuyItemF.gBuyItemQty;
                lItemQty = PubF.gUserFood16;
                lItemName2 = TxtF.TrainingNew_Eat[5];
            }
            else if (BuyItemF.gBuyItemPlanNo >= 61 && BuyItemF.gBuyItemPlanNo <= 63)
            {
                PubF.gUserItem[1] = PubF.gUserItem[1] + BuyItemF.gBuyItemQty;
                lItemQty = PubF.gUserItem[1];
                lItemName2 = TxtF.Horse_Item[1];
            }
            else if (BuyItemF.gBuyItemPlanNo >= 71 && BuyItemF.gBuyItemPlanNo <= 73)
            {
                PubF.gUserItem[2] = PubF.gUserItem[2] + BuyItemF.gBuyItemQty;
                lItemQty = PubF.gUserItem[2];
                lItemName2 = TxtF.Horse_Item[2];
            }
            else if (BuyItemF.gBuyItemPlanNo >= 81 && BuyItemF.gBuyItemPlanNo <= 83)
            {
                PubF.gUserItem[3] = PubF.gUserItem[3] + BuyItemF.gBuyItemQty;
                lItemQty = PubF.gUserItem[3];
                lItemName2 = TxtF.Horse_Item[3];
            }
            else if (BuyItemF.gBuyItemPlanNo >= 91 && BuyItemF.gBuyItemPlanNo <= 93)
            {
                PubF.gUserItem[4] = PubF.gUserItem[4] + BuyItemF.gBuyItemQty;
                lItemQty = PubF.gUserItem[4];
                lItemName2 = TxtF.Horse_Item[4];
            }
            else if (BuyItemF.gBuyItemPlanNo >= 101 && BuyItemF.gBuyItemPlanNo <= 103)
            {
                // No item name is set here; the coupon message uses TxtF.User_JockeyCoupon
                // instead.
                PubF.gUserJockeyCoupon += BuyItemF.gBuyItemQty;
                lItemQty = PubF.gUserJockeyCoupon;
            }
            // The close flag is set for any plan number, whether or not a counter changed.
            BuyItemF.gCloseBuyItem = true;
            // The jockey coupon range gets its own text. The two remaining branches pass the same
            // arguments, so plans 61-99 and all other plans produce the same message.
            if (BuyItemF.gBuyItemPlanNo >= 101 && BuyItemF.gBuyItemPlanNo <= 103)
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_CoinToItemSuccess", TxtF.User_JockeyCoupon, PubF.CStr(lItemQty)), 1);
            }
            else if (BuyItemF.gBuyItemPlanNo >= 61 && BuyItemF.gBuyItemPlanNo <= 99)
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_CoinToItemSuccess", lItemName2, PubF.CStr(lItemQty)), 1);
            }
            else
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_CoinToItemSuccess", lItemName2, PubF.CStr(lItemQty)), 1);
            }
        }
    }
}
