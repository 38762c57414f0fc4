/*
 * Builds the ranch, breeding-farm and group champion-fight requests and parses their replies into
 * the shared static lists of RanchF, BreedF, BreedInfoF and UserGroupF. Each ranch request is a
 * gSep-joined body that passes through PubF.EncodeStr behind a plain copy of its code. It is then
 * sent with NetF.NetConnect to gServerIP on gRanchCurPort, and the change requests built by
 * RanchSend also carry gTranNo. Each Result_ method splits the reply into a status and a payload:
 * "" is success, "E" a game error whose code is the first field, and other statuses go to
 * CheckStandardError; RanchReply resends a "C" up to twice. Paged lists keep a cursor in PubF and
 * re-arm the net process through gConnectType and gNetProcessStartAgain until the reply's cursor
 * is 0. Fields are read strictly in order with a running index, so a change to any reply layout
 * must be matched field for field here.
 */
using UnityEngine;

public partial class NetProcessF : MonoBehaviour {
    /// <summary>
    /// Asks for the members of both sides of the group's fight (the race count it runs in).
    /// </summary>
    public static void GroupChampFightDetail() {
        // The only field is the fight count taken from UserGroupF.gGroupInfo_ChampFight_Count, so
        // that value must be set before this call.
        GroupSend("N22", PubF.CStr(UserGroupF.gGroupInfo_ChampFight_Count) + PubF.gSep);
    }
    /// <summary>
    /// Parses the fight-detail reply into the UserGroupF detail arrays: header fields first, then
    /// one 14-field record per member, each tagged with the group ID of its side. Rows of each side
    /// fill from index 1 upward in arrival order, so slot 0 of every member array is left unused.
    /// </summary>
    public static void Result_GroupChampFightDetail(string lData) {
        string tStatus = string.Empty;
        int pDat = 0;
        // getData splits off the status: gGDArr[0] is the status and gGDArr[1] the payload that
        // getData2 later splits into fields.
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        // lData is overwritten with the payload, so the raw reply is no longer used below.
        lData = PubF.gGDArr[1];
        tStatus = PubF.gGDArr[0];
        // An "E" reply carries an error code in its first field; code 1 shows the expired-record
        // message, any other code is dropped without a message.
        if (tStatus == "E") {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            pDat = 0;
            double tErrorCode = PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            if (tErrorCode == 1) {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_ChampFightRecordExpired"), 1);
            }
            return;
        }
        // Every other non-empty status is left to CheckStandardError, so the success block below
        // runs only for an empty status.
        if (tStatus != "") {
            CheckStandardError(tStatus, lData);
            return;
        }
        if (tStatus == "") {
            int i = 0;
            int tMemberCount = 0;
            long tGroupID = 0;
            int tIndex1 = 0;
            int tIndex2 = 0;
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            pDat = 0;
            // Field 0 of a success payload is skipped; the header runs from field 1: credits,
            // coin, side-1 group ID and name, side-2 group ID and name, then the member count at
            // field 7.
            pDat++;
            UserGroupF.gChampFightDetail_Credits = (long)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            UserGroupF.gChampFightDetail_Coin = (long)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            UserGroupF.gChampFightDetail_GRP_ID_1 = (long)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            UserGroupF.gChampFightDetail_GRP_Name_1 = (string)PubF.ArrayStr(PubF.gArr, pDat, true);
            pDat++;
            UserGroupF.gChampFightDetail_GRP_ID_2 = (long)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            UserGroupF.gChampFightDetail_GRP_Name_2 = (string)PubF.ArrayStr(PubF.gArr, pDat, true);
            pDat++;
            tMemberCount = (int)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            // Members start at field 8. With two members, the first record's group ID is field 8
            // and its data fields 9 to 21, and the second record starts at field 22.
            for (i = 1; i <= tMemberCount; i++) {
                tGroupID = (long)PubF.ArrayNum(PubF.gArr, pDat);
                pDat++;
                // A member of neither side, or past a side's slots, is passed over whole.
                int tNext = pDat + 13;
                // A member goes to side 1 whenever its group ID equals the side-1 ID read in the
                // header; that test is made first, so side 1 wins if both header IDs are equal.
                if (tGroupID == UserGroupF.gChampFightDetail_GRP_ID_1) {
                    // The counter rises before the bounds check, so the first side-1 member lands
                    // in slot 1 and arrays of length N hold at most N-1 members.
                    tIndex1++;
                    // Only USR_ID_1's length is checked; all the other side-1 arrays are written
                    // at the same index, so each must be at least as long.
                    if (tIndex1 < UserGroupF.gChampFightDetail_USR_ID_1.Length) {
                        // Record order: user ID, FBID, name, point, INT, G1, G2, G3, then the
                        // First, Second, Third, Fourth and Lost counts; both sides read this same
                        // order.
                        UserGroupF.gChampFightDetail_USR_ID_1[tIndex1] = (long)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_FBID_1[tIndex1] = (string)PubF.ArrayStr(PubF.gArr, pDat, false);
                        pDat++;
                        UserGroupF.gChampFightDetail_USR_Name_1[tIndex1] = (string)PubF.ArrayStr(PubF.gArr, pDat, true);
                        pDat++;
                        UserGroupF.gChampFightDetail_Point_1[tIndex1] = (long)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_INT_1[tIndex1] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_G1_1[tIndex1] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_G2_1[tIndex1] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_G3_1[tIndex1] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_First_1[tIndex1] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_Second_1[tIndex1] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_Third_1[tIndex1] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_Fourth_1[tIndex1] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_Lost_1[tIndex1] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                    }
                } else if (tGroupID == UserGroupF.gChampFightDetail_GRP_ID_2) {
                    tIndex2++;
                    // Side 2 keeps the same rules as side 1: slots from 1 upward, bounded by
                    // USR_ID_2's length, the same 13 fields in the same order.
                    if (tIndex2 < UserGroupF.gChampFightDetail_USR_ID_2.Length) {
                        UserGroupF.gChampFightDetail_USR_ID_2[tIndex2] = (long)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_FBID_2[tIndex2] = (string)PubF.ArrayStr(PubF.gArr, pDat, false);
                        pDat++;
                        UserGroupF.gChampFightDetail_USR_Name_2[tIndex2] = (string)PubF.ArrayStr(PubF.gArr, pDat, true);
                        pDat++;
                        UserGroupF.gChampFightDetail_Point_2[tIndex2] = (long)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_INT_2[tIndex2] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_G1_2[tIndex2] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_G2_2[tIndex2] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_G3_2[tIndex2] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_First_2[tIndex2] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_Second_2[tIndex2] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_Third_2[tIndex2] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_Fourth_2[tIndex2] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                        UserGroupF.gChampFightDetail_Lost_2[tIndex2] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                        pDat++;
                    }
                }
                pDat = tNext;
            }
            // These three values are written only after every record is stored, so they change
            // only on a fully parsed success; error replies leave them as they were.
            UserGroupF.gGroupChampFightDetail_Refresh = true;
            // The race number comes from RaceF.gRAIRacNo at parse time, not from the reply.
            UserGroupF.gGroupChampFightDetail_Refresh_RacNo = RaceF.gRAIRacNo;
            UserGroupF.gUserGroupInfo = 9;
        }
    }
    /// <summary>
    /// Buys one more place on the breeding farm, at the price gRanchAddBornSpaceCoin that the
    /// confirmation box shows.
    /// </summary>
    public static void RanchAddBornSpace() {
        // No ID fields are needed; the common fields and TRAN, KEY and TIME that RanchSend adds
        // make up the whole request.
        RanchSend("B16", string.Empty);
    }
    /// <summary>
    /// Success gives the coins left and the new size of the breeding farm; "E" 1 is a shortage of
    /// coins, with the coins held.
    /// </summary>
    public static void Result_RanchAddBornSpace(string lData) {
        // RanchReply has already split the payload into PubF.gArr and handled retries and standard
        // errors, so only "E" and "" remain; on a pending "C" resend neither branch runs.
        string tStatus = RanchReply(lData, "B16");
        if (tStatus == "E") {
            // Any error code other than 1 is dropped without a message and leaves gCoin unchanged.
            if (PubF.ArrayNum(PubF.gArr, 0) == 1) {
                PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, 1);
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
            }
        } else if (tStatus == "") {
            // Both values are taken from the reply as they are; nothing is computed locally.
            PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, 0);
            PubF.gMaxBornHorse = (int)PubF.ArrayNum(PubF.gArr, 1);
        }
    }
    /// <summary>
    /// Requests one page of the ranch horse list from the cursor PubF.gRanchListLastNo, which must
    /// be 0 for the first page so that Result_RanchList empties the old list.
    /// </summary>
    public static void RanchList() {
        string lSendData = string.Empty;
        // Body order: code, VER, LANG, DEV, UID, two random values, PWD, LC, page cursor, TCP
        // record length, KEY, TIME; unlike RanchSend's layout, the random values follow UID and no
        // TRAN is sent.
        lSendData = "C01A" + PubF.gSep;
        lSendData = lSendData + PubF.gVersion + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gPWD + PubF.gSep;
        lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gRanchListLastNo) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gUserTCPRecLen) + PubF.gSep;
        lSendData = lSendData + gConnectCheckKey + PubF.gSep;
        lSendData = lSendData + gConnectTime + PubF.gSep;
        // The whole body, code included, goes through PubF.EncodeStr; the code is put in front
        // again in plain text and gInd ends the message.
        lSendData = "C01A" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        // 30 is passed as NetConnect's last argument.
        NetF.NetConnect(gServerIP, gRanchCurPort, lSendData, 30);
    }
    /// <summary>
    /// Parses one page of the ranch list and appends its horses to the RanchF arrays, then either
    /// asks for the next page or, after the last one, sorts and opens the Ranch scene.
    /// </summary>
    public static void Result_RanchList(string lData) {
        string tStatus = string.Empty;
        int pDat = 0;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        tStatus = PubF.gGDArr[0];
        // An "E" reply is dropped without a message and leaves the list and cursor as they were.
        if (tStatus == "E") {
            return;
        }
        if (tStatus != "") {
            CheckStandardError(tStatus, lData);
            return;
        }
        if (tStatus == "") {
            Debug.Log("Result_RanchList ok");
            int tCount = 0;
            int i = 0;
            long tID = 0;
            int tHHCNo = 0;
            string tName = string.Empty;
            int tGrade = 0;
            int tGradePer = 0;
            string tSex = string.Empty;
            int tMinDistance = 0;
            int tMaxDistance = 0;
            string tRunningMethod = string.Empty;
            string tFather = string.Empty;
            string tMother = string.Empty;
            int tBorn = 0;
            int tNoofMonth = 0;
            long tCoinChampCount = 0;
            int tHR = 0;
            int tHair = 0;
            int tNotTransfer = 0;
            int tTransferHorse = 0;
            int tHorseStatus = 0;
            // The cursor still holds the value sent with the request, so 0 marks the first page
            // and the list is emptied before rows arrive; later pages append.
            if (PubF.gRanchListLastNo == 0) {
                RanchF.ClearRanchList();
                PubF.gRanchListLastNo = 0;
            }
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            pDat = 0;
            // Header: total ranch horses, rows in this page, then the cursor for the next page (0
            // when none follows).
            PubF.gRanchHorse = (int)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            tCount = (int)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            PubF.gRanchListLastNo = (int)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            Debug.Log("Result_RanchList lCount=" + tCount.ToString());
            Debug.Log("Result_RanchList PubF.gRanchListLastNo=" + PubF.gRanchListLastNo.ToString());
            if (tCount > 0) {
                // On an empty list a first PushRanchList makes slot 0, which holds no horse, so
                // real horses start at slot 1 and RanchSlot can use 0 for not found.
                if (RanchF.gRanchID.length <= 0) {
                    RanchF.PushRanchList();
                }
                // Each row is 19 fields in this order; the first row spans fields 3 to 21, so the
                // second starts at 3 + 19 = 22.
                for (i = 1; i <= tCount; i++) {
                    tID = (long)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tHHCNo = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tName = (string)PubF.ArrayStr(PubF.gArr, pDat, true);
                    pDat++;
                    tGrade = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tGradePer = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tSex = (string)PubF.ArrayStr(PubF.gArr, pDat, false);
                    pDat++;
                    tMinDistance = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tMaxDistance = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tRunningMethod = (string)PubF.ArrayStr(PubF.gArr, pDat, false);
                    pDat++;
                    tFather = (string)PubF.ArrayStr(PubF.gArr, pDat, true);
                    pDat++;
                    tMother = (string)PubF.ArrayStr(PubF.gArr, pDat, true);
                    pDat++;
                    tBorn = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tNoofMonth = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tCoinChampCount = (long)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tHR = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tHair = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tNotTransfer = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tTransferHorse = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tHorseStatus = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    // PushRanchList adds one slot to the list arrays, and every value of the row
                    // is written to that new last slot, gRanchID.length - 1.
                    RanchF.PushRanchList();
                    RanchF.gRanchID[RanchF.gRanchID.length - 1] = tID;
                    RanchF.gRanchHHCNo[RanchF.gRanchID.length - 1] = tHHCNo;
                    // The sort number starts equal to the data slot; SortRanchList rewrites
                    // gRanchSortNo once the last page is in.
                    RanchF.gRanchSortNo[RanchF.gRanchID.length - 1] = RanchF.gRanchID.length - 1;
                    RanchF.gRanchName[RanchF.gRanchID.length - 1] = tName;
                    RanchF.gRanchGrade[RanchF.gRanchID.length - 1] = tGrade;
                    RanchF.gRanchGradePer[RanchF.gRanchID.length - 1] = tGradePer;
                    // Grade 3 at 45 percent gives 345, so grade is compared first and the percent
                    // breaks ties as long as it stays below 100.
                    RanchF.gRanchSortGrade[RanchF.gRanchID.length - 1] = (tGrade * 100) + tGradePer;
                    RanchF.gRanchSex[RanchF.gRanchID.length - 1] = tSex;
                    // Any sex value other than "M", an empty string included, is stored as 2.
                    if ((string)RanchF.gRanchSex[RanchF.gRanchID.length - 1] == "M") {
                        RanchF.gRanchSexInt[RanchF.gRanchID.length - 1] = 1;
                    } else {
                        RanchF.gRanchSexInt[RanchF.gRanchID.length - 1] = 2;
                    }
                    RanchF.gRanchMinDistance[RanchF.gRanchID.length - 1] = tMinDistance;
                    RanchF.gRanchMaxDistance[RanchF.gRanchID.length - 1] = tMaxDistance;
                    // The distance key joins the two numbers as text before converting: min 1200
                    // and max 2400 give "12002400", that is 12002400.
                    RanchF.gRanchDistance[RanchF.gRanchID.length - 1] = PubF.Val(PubF.CStr(tMinDistance) + PubF.CStr(tMaxDistance));
                    RanchF.gRanchRunningMethod[RanchF.gRanchID.length - 1] = tRunningMethod;
                    RanchF.gRanchFather[RanchF.gRanchID.length - 1] = tFather;
                    RanchF.gRanchMother[RanchF.gRanchID.length - 1] = tMother;
                    RanchF.gRanchBorn[RanchF.gRanchID.length - 1] = tBorn;
                    RanchF.gRanchNoofMonth[RanchF.gRanchID.length - 1] = tNoofMonth;
                    RanchF.gRanchCoinChamp_Count[RanchF.gRanchID.length - 1] = tCoinChampCount;
                    RanchF.gRanchHR[RanchF.gRanchID.length - 1] = tHR;
                    RanchF.gRanchHair[RanchF.gRanchID.length - 1] = tHair;
                    RanchF.gRanchNotTransfer[RanchF.gRanchID.length - 1] = tNotTransfer;
                    RanchF.gRanchTransferHorse[RanchF.gRanchID.length - 1] = tTransferHorse;
                    RanchF.gRanchStatus[RanchF.gRanchID.length - 1] = tHorseStatus;
                }
                Debug.Log("Result_RanchList ok");
                // More pages follow: gConnectType "C01" and gNetProcessStartAgain mark the request
                // to start again with the new cursor, and nothing is sorted or shown until the
                // last page.
                if (PubF.gRanchListLastNo > 0) {
                    gConnectType = "C01"; // get again
                    gNetProcessStartAgain = true;
                }
                else {
                    // Sorting runs once, after the whole list is in; then row 1 is highlighted and
                    // the Ranch scene opens.
                    RanchF.SortRanchList(RanchF.gRanchSortBy);
                    PubF.gRanchListConnected = true;
                    RanchF.HighlightRanchNo(1);
                    LoadingBoxF.GoScene("Ranch");
                }
            } else {
                // A page with no rows ends the loading at once, whatever cursor it carried, and
                // opens the scene without sorting.
                PubF.gRanchListConnected = true;
                RanchF.HighlightRanchNo(1);
                LoadingBoxF.GoScene("Ranch");
            }
        }
    }
    /// <summary>
    /// Requests the horses newly added to the ranch; unlike RanchList it sends no cursor or record
    /// length and only one random value.
    /// </summary>
    public static void RanchNewHorseList() {
        string lSendData = string.Empty;
        lSendData = "C02A" + PubF.gSep;
        lSendData = lSendData + PubF.gVersion + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gPWD + PubF.gSep;
        lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
        lSendData = lSendData + gConnectCheckKey + PubF.gSep;
        lSendData = lSendData + gConnectTime + PubF.gSep;
        lSendData = "C02A" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        NetF.NetConnect(gServerIP, gRanchCurPort, lSendData, 30);
    }
    /// <summary>
    /// Appends the new horses to the existing ranch list without clearing it, then reports them in
    /// a message box.
    /// </summary>
    public static void Result_RanchNewHorseList(string lData) {
        string tStatus = string.Empty;
        int pDat = 0;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        tStatus = PubF.gGDArr[0];
        // An "E" reply returns before gNewHorse is reset, so the waiting new-horse count stays as
        // it was.
        if (tStatus == "E") {
            return;
        }
        if (tStatus != "") {
            CheckStandardError(tStatus, lData);
            return;
        }
        if (tStatus == "") {
            Debug.Log("Result_RanchList ok");
            int tCount = 0;
            int i = 0;
            long tID = 0;
            int tHHCNo = 0;
            string tName = string.Empty;
            int tGrade = 0;
            int tGradePer = 0;
            string tSex = string.Empty;
            int tMinDistance = 0;
            int tMaxDistance = 0;
            string tRunningMethod = string.Empty;
            string tFather = string.Empty;
            string tMother = string.Empty;
            int tBorn = 0;
            int tNoofMonth = 0;
            long tCoinChampCount = 0;
            int tHR = 0;
            int tHair = 0;
            int tNotTransfer = 0;
            int tTransferHorse = 0;
            int tHorseStatus = 0;
            string tNames = string.Empty;
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            pDat = 0;
            // Header: total ranch horses, a daily event counter stored at gDailyEventsCount[19],
            // then the row count; no page cursor is sent back.
            PubF.gRanchHorse = (int)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            PubF.gDailyEventsCount[19] = (int)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            tCount = (int)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            if (tCount > 0) {
                if (RanchF.gRanchID.length <= 0) {
                    RanchF.PushRanchList();
                }
                // Rows use the same 19-field layout as Result_RanchList, so a layout change must
                // be made in both parsers.
                for (i = 1; i <= tCount; i++) {
                    tID = (long)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tHHCNo = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tName = (string)PubF.ArrayStr(PubF.gArr, pDat, true);
                    pDat++;
                    tGrade = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tGradePer = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tSex = (string)PubF.ArrayStr(PubF.gArr, pDat, false);
                    pDat++;
                    tMinDistance = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tMaxDistance = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tRunningMethod = (string)PubF.ArrayStr(PubF.gArr, pDat, false);
                    pDat++;
                    tFather = (string)PubF.ArrayStr(PubF.gArr, pDat, true);
                    pDat++;
                    tMother = (string)PubF.ArrayStr(PubF.gArr, pDat, true);
                    pDat++;
                    tBorn = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tNoofMonth = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tCoinChampCount = (long)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tHR = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tHair = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tNotTransfer = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tTransferHorse = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    tHorseStatus = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    RanchF.PushRanchList();
                    // tNames collects the names comma-separated with no trailing comma, e.g. "A,B"
                    // for two horses.
                    if (tNames != string.Empty) {
                        tNames = tNames + "," + tName;
                    } else {
                        tNames = tNames + tName;
                    }
                    RanchF.gRanchID[RanchF.gRanchID.length - 1] = tID;
                    RanchF.gRanchHHCNo[RanchF.gRanchID.length - 1] = tHHCNo;
                    // New rows get sort numbers equal to their slots at the end of the list; no
                    // SortRanchList call follows in this method.
                    RanchF.gRanchSortNo[RanchF.gRanchID.length - 1] = RanchF.gRanchID.length - 1;
                    RanchF.gRanchName[RanchF.gRanchID.length - 1] = tName;
                    RanchF.gRanchGrade[RanchF.gRanchID.length - 1] = tGrade;
                    RanchF.gRanchGradePer[RanchF.gRanchID.length - 1] = tGradePer;
                    RanchF.gRanchSortGrade[RanchF.gRanchID.length - 1] = (tGrade * 100) + tGradePer;
                    RanchF.gRanchSex[RanchF.gRanchID.length - 1] = tSex;
                    if ((string)RanchF.gRanchSex[RanchF.gRanchID.length - 1] == "M") {
                        RanchF.gRanchSexInt[RanchF.gRanchID.length - 1] = 1;
                    } else {
                        RanchF.gRanchSexInt[RanchF.gRanchID.length - 1] = 2;
                    }
                    RanchF.gRanchMinDistance[RanchF.gRanchID.length - 1] = tMinDistance;
                    RanchF.gRanchMaxDistance[RanchF.gRanchID.length - 1] = tMaxDistance;
                    RanchF.gRanchDistance[RanchF.gRanchID.length - 1] = PubF.Val(PubF.CStr(tMinDistance) + PubF.CStr(tMaxDistance));
                    RanchF.gRanchRunningMethod[RanchF.gRanchID.length - 1] = tRunningMethod;
                    RanchF.gRanchFather[RanchF.gRanchID.length - 1] = tFather;
                    RanchF.gRanchMother[RanchF.gRanchID.length - 1] = tMother;
                    RanchF.gRanchBorn[RanchF.gRanchID.length - 1] = tBorn;
                    RanchF.gRanchNoofMonth[RanchF.gRanchID.length - 1] = tNoofMonth;
                    RanchF.gRanchCoinChamp_Count[RanchF.gRanchID.length - 1] = tCoinChampCount;
                    RanchF.gRanchHR[RanchF.gRanchID.length - 1] = tHR;
                    RanchF.gRanchHair[RanchF.gRanchID.length - 1] = tHair;
                    RanchF.gRanchNotTransfer[RanchF.gRanchID.length - 1] = tNotTransfer;
                    RanchF.gRanchTransferHorse[RanchF.gRanchID.length - 1] = tTransferHorse;
                    RanchF.gRanchStatus[RanchF.gRanchID.length - 1] = tHorseStatus;
                }
                Debug.Log("RanchNewHorseList ok");
                // The highlighted row is the last slot, which holds the last horse of this reply.
                RanchF.HighlightRanchNo((RanchF.gRanchID.length - 1));
                // The message box and the change of gRanchScreen happen only when at least one
                // horse came back.
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_NewHorseAdd", PubF.CStr(tCount), tNames), 1);
                RanchF.gRanchScreen = 5;
            }
            // gNewHorse is cleared on every successful reply, also one with no rows.
            PubF.gNewHorse = 0;
        }
    }
    /// <summary>
    /// Requests one page of the breeding-farm list from cursor PubF.gBornHorseListLastNo; the body
    /// matches RanchList's but with one random value, and it is built here rather than through
    /// RanchSend, so no TRAN is sent.
    /// </summary>
    public static void BornHorseList() {
        string lSendData = string.Empty;
        lSendData = "C03" + PubF.gSep;
        lSendData = lSendData + PubF.gVersion + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gPWD + PubF.gSep;
        lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gBornHorseListLastNo) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gUserTCPRecLen) + PubF.gSep;
        lSendData = lSendData + gConnectCheckKey + PubF.gSep;
        lSendData = lSendData + gConnectTime + PubF.gSep;
        lSendData = "C03" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        NetF.NetConnect(gServerIP, gRanchCurPort, lSendData, 30);
    }

    // ---- Ranch and breeding-farm changes: every request has the user fields first, then the
    // ids of the horses it acts on, then TRAN, KEY and TIME, and goes to the ranch port. ----

    /// <summary>
    /// Sends request lCode with the fields lIDs (each followed by gSep) after RND, VER, LANG, DEV,
    /// UID, PWD and LC.
    /// </summary>
    static void RanchSend(string lCode, string lIDs) {
        // The code is the first body field as well as the plain prefix added at the end.
        string lSendData = lCode + PubF.gSep;
        lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
        lSendData = lSendData + PubF.gVersion + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
        lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData = lSendData + PubF.gPWD + PubF.gSep;
        lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
        // lIDs is inserted unchanged; each ID in it must already end in gSep, and an empty string
        // sends no ID fields.
        lSendData = lSendData + lIDs;
        // gTranNo is read from outside this method and is not changed here.
        lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
        lSendData = lSendData + gConnectCheckKey + PubF.gSep;
        lSendData = lSendData + gConnectTime + PubF.gSep;
        lSendData = lCode + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        NetF.NetConnect(gServerIP, gRanchCurPort, lSendData, 30);
    }

    /// <summary>
    /// Splits a reply into PubF.gArr and returns its status. A transfer error ("C") resends lCode
    /// up to twice; any other status but "" and "E" goes to CheckStandardError.
    /// </summary>
    static string RanchReply(string lData, string lCode) {
        // gArr is filled for every status, so callers read error codes and success fields from it
        // by index without splitting again.
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        string tStatus = PubF.gGDArr[0];
        PubF.gArr = PubF.getData2(PubF.gGDArr[1], PubF.gSep);
        // From gTranRetry 0, the first "C" raises it to 1 and the second to 2; a third "C" fails
        // the test and falls to CheckStandardError. This method never resets gTranRetry.
        if (tStatus == "C" && gTranRetry < 2) {
            gTranRetry++;
            gTranReset = false;
            // gConnectType gets the caller's code, which is the code handed to the restarted net
            // process.
            gConnectType = lCode;
            gNetProcessStartAgain = true;
        } else if (tStatus != "" && tStatus != "E") {
            CheckStandardError(tStatus, PubF.gGDArr[1]);
        }
        // The status is returned in every case, so a "C" reaches the caller as well and must be
        // ignored there.
        return tStatus;
    }

    /// <summary>
    /// The data slot of the ranch horse with ID lID, 0 when it is not in the list.
    /// </summary>
    static int RanchSlot(object lID) {
        // InArray's result is floored at 0, so any negative not-found result becomes 0, the
        // placeholder slot; callers therefore test for a slot above 0.
        return System.Math.Max(0, PubF.InArray(RanchF.gRanchID, lID));
    }

    static string SelectedRanchID() {
        // gRanchSelect is a row in sorted order; gRanchSortNo maps it to the data slot whose
        // gRanchID is sent, with gSep appended so the result can serve as an ID field.
        return PubF.CStr(RanchF.gRanchID[System.Convert.ToInt32(RanchF.gRanchSortNo[RanchF.gRanchSelect])]) + PubF.gSep;
    }

    /// <summary>
    /// Replaces the breeding-farm list with the one a reply carries from lNo (count, then one
    /// BORNREC a horse), sorted as shown, keeping the selected row where it can. Returns the index
    /// after it.
    /// </summary>
    static int ReplaceBornHorseList(int lNo) {
        // The selected row is saved before the list is cleared so it can be restored after the new
        // list is sorted.
        int tSelect = BreedF.gBHO_Select;
        int tCount = (int)PubF.ArrayNum(PubF.gArr, lNo);
        lNo++;
        BreedF.ClearBornHorseList();
        for (int i = 1; i <= tCount; i++) {
            // ChangeBornHorseInfo reads one record from lNo and returns the index after it, so lNo
            // walks the records in order.
            lNo = ChangeBornHorseInfo(lNo, true, 0);
        }
        BreedF.SortBornHorseList(BreedF.gBHO_SortBy);
        // Clamping: a saved row 5 with a new list of length 4 becomes 3; an empty list gives
        // Min(5, -1) = -1, raised to 0.
        BreedF.gBHO_Select = System.Math.Max(0, System.Math.Min(tSelect, BreedF.gBHO_ID.length - 1));
        // The scroll position goes back to the top after every replacement.
        BreedF.gBreedScrollPos = Vector2.zero;
        return lNo;
    }

    /// <summary>
    /// One page of the breeding-farm list, paged by gBornHorseListLastNo as the ranch list is:
    /// farm horses, rows in this page, next cursor, then one BORNREC a horse. After the last page
    /// the list counts as loaded and scene "Breed" opens.
    /// </summary>
    public static void Result_BornHorseList(string lData) {
        int pDat = 0;
        // Passing "C03" makes a "C" status resend this same page request.
        string tStatus = RanchReply(lData, "C03");
        if (tStatus == "") {
            // The cursor still holds the value sent, so 0 means this is the first page and the old
            // farm list is removed before rows are appended.
            if (PubF.gBornHorseListLastNo == 0) {
                BreedF.ClearBornHorseList();
            }
            // Header order: farm horse total, rows on this page, next cursor; records follow from
            // field 3.
            PubF.gBornHorse = (int)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            int tCount = (int)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            PubF.gBornHorseListLastNo = (int)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            for (int i = 1; i <= tCount; i++) {
                pDat = ChangeBornHorseInfo(pDat, true, 0);
            }
            // A nonzero cursor re-arms the C03 request for the next page; this parser never sorts
            // the farm list, unlike Result_RanchList.
            if (PubF.gBornHorseListLastNo > 0) {
                gConnectType = "C03"; // get again
                gNetProcessStartAgain = true;
            } else {
                PubF.gBornHorseListConnected = true;
                // Row 1 is selected when the list has more than one slot, otherwise row 0.
                BreedF.gBHO_Select = BreedF.gBHO_ID.length > 1 ? 1 : 0;
                BreedF.gBreedScrollPos = Vector2.zero;
                LoadingBoxF.GoScene("Breed");
            }
        }
    }

    /// <summary>B03: gives the selected ranch horse to the user gTransferToUserID for gTransferHorseCredits.</summary>
    public static void RanchTransfer() {
        // The selected horse's ID comes through the sort map, and the receiving user ID follows it
        // as a second field.
        RanchSend("B03", SelectedRanchID() + RanchF.gTransferToUserID + PubF.gSep);
    }

    /// <summary>
    /// On success the row removed is whichever is selected when the reply is handled, so the
    /// selection must not change while the request is open.
    /// </summary>
    public static void Result_RanchTransfer(string lData) {
        string tStatus = RanchReply(lData, "B03");
        if (tStatus == "E") {
            // 1: not enough credits (the balance follows); 2: no such user.
            if (PubF.ArrayNum(PubF.gArr, 0) == 1) {
                PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, 1);
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCredits", PubF.CStr(PubF.gCredits)), 1);
            } else {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("User_UserIDNotFound"), 1);
            }
        } else if (tStatus == "") {
            // Success fields: credits left at 0, ranch horse total at 1.
            PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr, 0);
            PubF.gRanchHorse = (int)PubF.ArrayNum(PubF.gArr, 1);
            RanchF.DeleteRanchList(System.Convert.ToInt32(RanchF.gRanchSortNo[RanchF.gRanchSelect]), true);
        }
    }

    /// <summary>B04: retires the selected ranch horse.</summary>
    public static void RanchRetire() {
        RanchSend("B04", SelectedRanchID());
    }

    /// <summary>
    /// Any status other than "" does nothing here, and "E" shows no message.
    /// </summary>
    public static void Result_RanchRetire(string lData) {
        if (RanchReply(lData, "B04") == "") {
            PubF.gRanchHorse = (int)PubF.ArrayNum(PubF.gArr, 0);
            // The row removed is the one selected when the reply is handled, mapped through
            // gRanchSortNo to its data slot.
            RanchF.DeleteRanchList(System.Convert.ToInt32(RanchF.gRanchSortNo[RanchF.gRanchSelect]), true);
        }
    }

    /// <summary>B09: combines the horses of gRanchCombineURRNo[1..5] into gRanchCombineToURRNo.</summary>
    public static void RanchCombine() {
        // The target horse goes first, then every entry from index 1 to the array's end; index 0
        // is not sent, and entries holding 0 are sent as they are.
        string lIDs = PubF.CStr(RanchF.gRanchCombineToURRNo) + PubF.gSep;
        for (int i = 1; i < RanchF.gRanchCombineURRNo.Length; i++) {
            lIDs = lIDs + PubF.CStr(RanchF.gRanchCombineURRNo[i]) + PubF.gSep;
        }
        RanchSend("B09", lIDs);
    }

    /// <summary>
    /// Success: coins, ranch horses, then the grade and grade percent the horse reached. The
    /// combined horses leave the list and the horse stays selected.
    /// </summary>
    public static void Result_RanchCombine(string lData) {
        string tStatus = RanchReply(lData, "B09");
        if (tStatus == "E") {
            // 1: not enough coins (the balance follows).
            PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, 1);
            MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
        } else if (tStatus == "") {
            PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, 0);
            PubF.gRanchHorse = (int)PubF.ArrayNum(PubF.gArr, 1);
            for (int i = 1; i < RanchF.gRanchCombineURRNo.Length; i++) {
                // Each material horse is found by ID at each step, and RanchSlot is called again
                // for the delete; zero entries and IDs not in the list are passed over.
                if (RanchF.gRanchCombineURRNo[i] != 0 && RanchSlot(RanchF.gRanchCombineURRNo[i]) > 0) {
                    RanchF.DeleteRanchList(RanchSlot(RanchF.gRanchCombineURRNo[i]), false);
                }
            }
            // The target's slot is looked up after the deletions, so it reflects the list as it
            // now stands.
            int tSlot = RanchSlot(RanchF.gRanchCombineToURRNo);
            RanchF.gRanchGrade[tSlot] = (int)PubF.ArrayNum(PubF.gArr, 2);
            RanchF.gRanchGradePer[tSlot] = (int)PubF.ArrayNum(PubF.gArr, 3);
            // The sort key is rebuilt as in the list parsers, grade * 100 + percent, so the resort
            // places the horse by its new grade.
            RanchF.gRanchSortGrade[tSlot] = PubF.ObjVal(RanchF.gRanchGrade[tSlot]) * 100 + PubF.ObjVal(RanchF.gRanchGradePer[tSlot]);
            RanchF.SortRanchList(RanchF.gRanchSortBy);
            // After sorting, the row whose sort number points at the target slot becomes the
            // selection; row 0 is never chosen.
            for (int i = 1; i < RanchF.gRanchSortNo.length; i++) {
                if (System.Convert.ToInt32(RanchF.gRanchSortNo[i]) == tSlot) RanchF.gRanchSelect = i;
            }
            RanchF.gRanchCombineMode = false;
        }
    }

    /// <summary>B11: buys one more ranch place for gRanchAddSpaceCoin.</summary>
    public static void RanchAddSpace() {
        // Only the common fields are sent, with no ID fields.
        RanchSend("B11", string.Empty);
    }

    public static void Result_RanchAddSpace(string lData) {
        string tStatus = RanchReply(lData, "B11");
        if (tStatus == "E") {
            // 1: not enough coins (the balance follows).
            PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, 1);
            MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
        } else if (tStatus == "") {
            PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, 0);
            // Success fields: coins left at 0, new ranch capacity at 1.
            PubF.gMaxRanchHorse = (int)PubF.ArrayNum(PubF.gArr, 1);
        }
        // The add-space box closes on success and on any error, but stays open while a "C" resend
        // is pending.
        if (tStatus != "C") AddSpaceF.gCloseAddSpace = true;
    }

    /// <summary>
    /// B12: the pedigree of the horse(s) BreedInfoF waits for (by pedigree number, else horse ID).
    /// </summary>
    public static void RanchBreedInfo() {
        // Four fields in this order: the first horse's pedigree number and horse ID, then the
        // second horse's; both pairs are sent whatever they hold.
        RanchSend("B12", PubF.CStr(BreedInfoF.gBreedInfo_FromHHCNo) + PubF.gSep + PubF.CStr(BreedInfoF.gBreedInfo_FromHORID) + PubF.gSep
            + PubF.CStr(BreedInfoF.gBreedInfo_FromHHCNo2) + PubF.gSep + PubF.CStr(BreedInfoF.gBreedInfo_FromHORID2) + PubF.gSep);
    }

    /// <summary>
    /// Success: count, then a horse each: HHCNo, HORID, its own bloodline, ability and breed point,
    /// then name, bloodline, ability and breed point of each of its 30 ancestors (father's side
    /// first, each parent followed by its own parents); then the bloodline table: count and
    /// {ID, name, root bloodline ID} (kept at index ID). The records join the cache (slot 0 a
    /// placeholder) and Start_BreedInfo is called again with what it was called with.
    /// </summary>
    public static void Result_RanchBreedInfo(string lData) {
        string tStatus = RanchReply(lData, "B12");
        if (tStatus == "E") {
            MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_HorseNotFound"), 1);
        } else if (tStatus == "") {
            // These tables list BreedInfoF's arrays in reply order; they hold references, so
            // writing lNames[j][n] writes into BreedInfoF's own array.
            UnityScript.Lang.Array[] lNames = {
            BreedInfoF.gBreedInfo_Father, BreedInfoF.gBreedInfo_Father_F, BreedInfoF.gBreedInfo_Father_F_F, BreedInfoF.gBreedInfo_Father_F_F_F,
            BreedInfoF.gBreedInfo_Father_F_F_M, BreedInfoF.gBreedInfo_Father_F_M, BreedInfoF.gBreedInfo_Father_F_M_F, BreedInfoF.gBreedInfo_Father_F_M_M,
            BreedInfoF.gBreedInfo_Father_M, BreedInfoF.gBreedInfo_Father_M_F, BreedInfoF.gBreedInfo_Father_M_F_F, BreedInfoF.gBreedInfo_Father_M_F_M,
            BreedInfoF.gBreedInfo_Father_M_M, BreedInfoF.gBreedInfo_Father_M_M_F, BreedInfoF.gBreedInfo_Father_M_M_M, BreedInfoF.gBreedInfo_Mother,
            BreedInfoF.gBreedInfo_Mother_F, BreedInfoF.gBreedInfo_Mother_F_F, BreedInfoF.gBreedInfo_Mother_F_F_F, BreedInfoF.gBreedInfo_Mother_F_F_M,
            BreedInfoF.gBreedInfo_Mother_F_M, BreedInfoF.gBreedInfo_Mother_F_M_F, BreedInfoF.gBreedInfo_Mother_F_M_M, BreedInfoF.gBreedInfo_Mother_M,
            BreedInfoF.gBreedInfo_Mother_M_F, BreedInfoF.gBreedInfo_Mother_M_F_F, BreedInfoF.gBreedInfo_Mother_M_F_M, BreedInfoF.gBreedInfo_Mother_M_M,
            BreedInfoF.gBreedInfo_Mother_M_M_F, BreedInfoF.gBreedInfo_Mother_M_M_M };
            // lSonIDs, lAbilities and lBreedPoints have 31 entries, the horse itself first, while
            // lNames has 30, ancestors only; the loop writes names at j - 1 to line them up.
            UnityScript.Lang.Array[] lSonIDs = {
            BreedInfoF.gBreedInfo_Name_Son_ID, BreedInfoF.gBreedInfo_Father_Son_ID, BreedInfoF.gBreedInfo_Father_F_Son_ID, BreedInfoF.gBreedInfo_Father_F_F_Son_ID,
            BreedInfoF.gBreedInfo_Father_F_F_F_Son_ID, BreedInfoF.gBreedInfo_Father_F_F_M_Son_ID, BreedInfoF.gBreedInfo_Father_F_M_Son_ID, BreedInfoF.gBreedInfo_Father_F_M_F_Son_ID,
            BreedInfoF.gBreedInfo_Father_F_M_M_Son_ID, BreedInfoF.gBreedInfo_Father_M_Son_ID, BreedInfoF.gBreedInfo_Father_M_F_Son_ID, BreedInfoF.gBreedInfo_Father_M_F_F_Son_ID,
            BreedInfoF.gBreedInfo_Father_M_F_M_Son_ID, BreedInfoF.gBreedInfo_Father_M_M_Son_ID, BreedInfoF.gBreedInfo_Father_M_M_F_Son_ID, BreedInfoF.gBreedInfo_Father_M_M_M_Son_ID,
            BreedInfoF.gBreedInfo_Mother_Son_ID, BreedInfoF.gBreedInfo_Mother_F_Son_ID, BreedInfoF.gBreedInfo_Mother_F_F_Son_ID, BreedInfoF.gBreedInfo_Mother_F_F_F_Son_ID,
            BreedInfoF.gBreedInfo_Mother_F_F_M_Son_ID, BreedInfoF.gBreedInfo_Mother_F_M_Son_ID, BreedInfoF.gBreedInfo_Mother_F_M_F_Son_ID, BreedInfoF.gBreedInfo_Mother_F_M_M_Son_ID,
            BreedInfoF.gBreedInfo_Mother_M_Son_ID, BreedInfoF.gBreedInfo_Mother_M_F_Son_ID, BreedInfoF.gBreedInfo_Mother_M_F_F_Son_ID, BreedInfoF.gBreedInfo_Mother_M_F_M_Son_ID,
            BreedInfoF.gBreedInfo_Mother_M_M_Son_ID, BreedInfoF.gBreedInfo_Mother_M_M_F_Son_ID, BreedInfoF.gBreedInfo_Mother_M_M_M_Son_ID };
            UnityScript.Lang.Array[] lAbilities = {
            BreedInfoF.gBreedInfo_Name_Ability, BreedInfoF.gBreedInfo_Father_Ability, BreedInfoF.gBreedInfo_Father_F_Ability, BreedInfoF.gBreedInfo_Father_F_F_Ability,
            BreedInfoF.gBreedInfo_Father_F_F_F_Ability, BreedInfoF.gBreedInfo_Father_F_F_M_Ability, BreedInfoF.gBreedInfo_Father_F_M_Ability, BreedInfoF.gBreedInfo_Father_F_M_F_Ability,
            BreedInfoF.gBreedInfo_Father_F_M_M_Ability, BreedInfoF.gBreedInfo_Father_M_Ability, BreedInfoF.gBreedInfo_Father_M_F_Ability, BreedInfoF.gBreedInfo_Father_M_F_F_Ability,
            BreedInfoF.gBreedInfo_Father_M_F_M_Ability, BreedInfoF.gBreedInfo_Father_M_M_Ability, BreedInfoF.gBreedInfo_Father_M_M_F_Ability, BreedInfoF.gBreedInfo_Father_M_M_M_Ability,
            BreedInfoF.gBreedInfo_Mother_Ability, BreedInfoF.gBreedInfo_Mother_F_Ability, BreedInfoF.gBreedInfo_Mother_F_F_Ability, BreedInfoF.gBreedInfo_Mother_F_F_F_Ability,
            BreedInfoF.gBreedInfo_Mother_F_F_M_Ability, BreedInfoF.gBreedInfo_Mother_F_M_Ability, BreedInfoF.gBreedInfo_Mother_F_M_F_Ability, BreedInfoF.gBreedInfo_Mother_F_M_M_Ability,
            BreedInfoF.gBreedInfo_Mother_M_Ability, BreedInfoF.gBreedInfo_Mother_M_F_Ability, BreedInfoF.gBreedInfo_Mother_M_F_F_Ability, BreedInfoF.gBreedInfo_Mother_M_F_M_Ability,
            BreedInfoF.gBreedInfo_Mother_M_M_Ability, BreedInfoF.gBreedInfo_Mother_M_M_F_Ability, BreedInfoF.gBreedInfo_Mother_M_M_M_Ability };
            UnityScript.Lang.Array[] lBreedPoints = {
            BreedInfoF.gBreedInfo_Name_BreedPoint, BreedInfoF.gBreedInfo_Father_BreedPoint, BreedInfoF.gBreedInfo_Father_F_BreedPoint, BreedInfoF.gBreedInfo_Father_F_F_BreedPoint,
            BreedInfoF.gBreedInfo_Father_F_F_F_BreedPoint, BreedInfoF.gBreedInfo_Father_F_F_M_BreedPoint, BreedInfoF.gBreedInfo_Father_F_M_BreedPoint, BreedInfoF.gBreedInfo_Father_F_M_F_BreedPoint,
            BreedInfoF.gBreedInfo_Father_F_M_M_BreedPoint, BreedInfoF.gBreedInfo_Father_M_BreedPoint, BreedInfoF.gBreedInfo_Father_M_F_BreedPoint, BreedInfoF.gBreedInfo_Father_M_F_F_BreedPoint,
            BreedInfoF.gBreedInfo_Father_M_F_M_BreedPoint, BreedInfoF.gBreedInfo_Father_M_M_BreedPoint, BreedInfoF.gBreedInfo_Father_M_M_F_BreedPoint, BreedInfoF.gBreedInfo_Father_M_M_M_BreedPoint,
            BreedInfoF.gBreedInfo_Mother_BreedPoint, BreedInfoF.gBreedInfo_Mother_F_BreedPoint, BreedInfoF.gBreedInfo_Mother_F_F_BreedPoint, BreedInfoF.gBreedInfo_Mother_F_F_F_BreedPoint,
            BreedInfoF.gBreedInfo_Mother_F_F_M_BreedPoint, BreedInfoF.gBreedInfo_Mother_F_M_BreedPoint, BreedInfoF.gBreedInfo_Mother_F_M_F_BreedPoint, BreedInfoF.gBreedInfo_Mother_F_M_M_BreedPoint,
            BreedInfoF.gBreedInfo_Mother_M_BreedPoint, BreedInfoF.gBreedInfo_Mother_M_F_BreedPoint, BreedInfoF.gBreedInfo_Mother_M_F_F_BreedPoint, BreedInfoF.gBreedInfo_Mother_M_F_M_BreedPoint,
            BreedInfoF.gBreedInfo_Mother_M_M_BreedPoint, BreedInfoF.gBreedInfo_Mother_M_M_F_BreedPoint, BreedInfoF.gBreedInfo_Mother_M_M_M_BreedPoint };
            int pDat = 0;
            int tCount = (int)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            // The first reply into an empty cache pushes slot 0 as a placeholder before any
            // record.
            if (BreedInfoF.gBreedInfo_HHCNo.length <= 0) {
                BreedInfoF.PushBreedInfo();
            }
            // Each record is 2 ID fields, 3 fields for the horse itself and 4 for each of the 30
            // ancestors: 2 + 3 + 120 = 125 fields, so with one record the bloodline count sits at
            // field 126.
            for (int i = 1; i <= tCount; i++) {
                BreedInfoF.PushBreedInfo();
                // n is the slot just pushed, and every value of this record is written there.
                int n = BreedInfoF.gBreedInfo_HHCNo.length - 1;
                BreedInfoF.gBreedInfo_HHCNo[n] = PubF.ArrayNum(PubF.gArr, pDat);
                pDat++;
                BreedInfoF.gBreedInfo_HORID[n] = PubF.ArrayNum(PubF.gArr, pDat);
                pDat++;
                for (int j = 0; j < lSonIDs.Length; j++) {
                    // Ancestors carry a name before their three values; the horse itself (j = 0)
                    // does not.
                    if (j > 0) {
                        lNames[j - 1][n] = PubF.ArrayStr(PubF.gArr, pDat, true);
                        pDat++;
                    }
                    // Bloodline ID and breed point are stored as ints, the ability as the raw
                    // string field.
                    lSonIDs[j][n] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                    lAbilities[j][n] = PubF.ArrayStr(PubF.gArr, pDat, false);
                    pDat++;
                    lBreedPoints[j][n] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                    pDat++;
                }
            }
            tCount = (int)PubF.ArrayNum(PubF.gArr, pDat);
            pDat++;
            for (int i = 1; i <= tCount; i++) {
                int tID = (int)PubF.ArrayNum(PubF.gArr, pDat);
                pDat++;
                // The table grows one slot at a time until index tID exists: length 3 and ID 7
                // push 5 slots, giving length 8. An ID already present is simply overwritten.
                while (BreedInfoF.gBSD_ID.length <= tID) {
                    BreedInfoF.PushBreedSeed();
                }
                BreedInfoF.gBSD_ID[tID] = tID;
                BreedInfoF.gBSD_Name[tID] = PubF.ArrayStr(PubF.gArr, pDat, true);
                pDat++;
                BreedInfoF.gBSD_Blood_BSD_ID[tID] = (int)PubF.ArrayNum(PubF.gArr, pDat);
                pDat++;
            }
            // Start_BreedInfo is re-entered with the values kept in BreedInfoF, now with the
            // records in the cache.
            BreedInfoF.Start_BreedInfo(BreedInfoF.gBreedInfo_Scene, BreedInfoF.gBreedInfo_FromHHCNo, BreedInfoF.gBreedInfo_FromName, BreedInfoF.gBreedInfo_FromHHCNo2, BreedInfoF.gBreedInfo_FromName2, BreedInfoF.gBreedInfo_FromHORID, BreedInfoF.gBreedInfo_FromHORID2, BreedInfoF.gBreedInfo_FatherAbility, BreedInfoF.gBreedInfo_MotherAbility, BreedInfoF.gBreedInfo_FatherBreedPoint, BreedInfoF.gBreedInfo_MotherBreedPoint);
        }
    }

    /// <summary>B13: sends the selected ranch horse to the breeding farm.</summary>
    public static void RanchToBorn() {
        // Only the selected horse's ID is sent.
        RanchSend("B13", SelectedRanchID());
    }

    /// <summary>
    /// Success: ranch horses, farm horses, then the horse's BORNREC, which joins the farm list
    /// once that is loaded.
    /// </summary>
    public static void Result_RanchToBorn(string lData) {
        // The ranch row is removed at once; the farm row is added from the record at field 2 only
        // when the farm list is already loaded, otherwise that record is not stored.
        if (RanchReply(lData, "B13") == "") {
            PubF.gRanchHorse = (int)PubF.ArrayNum(PubF.gArr, 0);
            PubF.gBornHorse = (int)PubF.ArrayNum(PubF.gArr, 1);
            RanchF.DeleteRanchList(System.Convert.ToInt32(RanchF.gRanchSortNo[RanchF.gRanchSelect]), true);
            if (PubF.gBornHorseListConnected) {
                ChangeBornHorseInfo(2, true, 0);
            }
        }
    }

    /// <summary>B14: retires the selected breeding-farm horse.</summary>
    public static void RanchBornRetire() {
        // The farm horse's ID is taken from the selected row through gBHO_SortNo, as
        // SelectedRanchID does for the ranch.
        RanchSend("B14", PubF.CStr(BreedF.gBHO_ID[System.Convert.ToInt32(BreedF.gBHO_SortNo[BreedF.gBHO_Select])]) + PubF.gSep);
    }

    /// <summary>Success: farm horses, then the farm list.</summary>
    public static void Result_RanchBornRetire(string lData) {
        if (RanchReply(lData, "B14") == "") {
            PubF.gBornHorse = (int)PubF.ArrayNum(PubF.gArr, 0);
            // The farm list starts at field 1, right after the farm total.
            ReplaceBornHorseList(1);
        }
    }

    /// <summary>B15: recovers gRecoverToBHO_ID's readiness with the recovery horses gRecoverHorseID (count first).</summary>
    public static void RanchBornRecover() {
        // Layout: target farm horse ID, number of recovery horses, then each ID from index 0;
        // target 9 with horses 41 and 42 sends 9, 2, 41, 42, each ended by gSep.
        string lIDs = PubF.CStr(BreedF.gRecoverToBHO_ID) + PubF.gSep + PubF.CStr(BreedF.gRecoverHorseID.length) + PubF.gSep;
        for (int i = 0; i < BreedF.gRecoverHorseID.length; i++) {
            lIDs = lIDs + PubF.CStr(BreedF.gRecoverHorseID[i]) + PubF.gSep;
        }
        RanchSend("B15", lIDs);
    }

    /// <summary>Success: coins, farm horses, then the farm list without the recovery horses used.</summary>
    public static void Result_RanchBornRecover(string lData) {
        string tStatus = RanchReply(lData, "B15");
        if (tStatus == "E") {
            // 1: not enough coins (the balance follows).
            PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, 1);
            MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
        } else if (tStatus == "") {
            PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, 0);
            PubF.gBornHorse = (int)PubF.ArrayNum(PubF.gArr, 1);
            // Coins and farm total take fields 0 and 1, so the farm list starts at field 2.
            ReplaceBornHorseList(2);
            BreedF.gRecoverMode = false;
        }
    }

    /// <summary>C04: breeds the chosen sire and dam; the foal is named gBreedInputHorseName.</summary>
    public static void BornHorseProcess() {
        // Sire and dam IDs are read from gBHO_ID at gBorn_Father_ArrNo and gBorn_Mother_ArrNo
        // directly, not through gBHO_SortNo, so those hold data slots; the name passes through
        // gStrToUTF8 before sending.
        RanchSend("C04", PubF.CStr(BreedF.gBHO_ID[BreedF.gBorn_Father_ArrNo]) + PubF.gSep + PubF.CStr(BreedF.gBHO_ID[BreedF.gBorn_Mother_ArrNo]) + PubF.gSep
            + PubF.gStrToUTF8(BreedInfoF.gBreedInputHorseName) + PubF.gSep);
    }

    /// <summary>
    /// Success: new horses (the foal waits at the ranch as a new horse), farm horses, then the farm
    /// list with the parents' readiness used up. The pedigree screen closes.
    /// </summary>
    public static void Result_BornHorseProcess(string lData) {
        string tStatus = RanchReply(lData, "C04");
        if (tStatus == "E") {
            // 1: the stable is full (stable horses and places follow); 2: a parent is not ready.
            if (PubF.ArrayNum(PubF.gArr, 0) == 1) {
                PubF.gHorse = (int)PubF.ArrayNum(PubF.gArr, 1);
                PubF.gMaxHorse = (int)PubF.ArrayNum(PubF.gArr, 2);
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_Full", PubF.CStr(PubF.gMaxHorse)), 1);
            } else {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Breed_FatherNot100"), 1);
            }
        } else if (tStatus == "") {
            PubF.gNewHorse = (int)PubF.ArrayNum(PubF.gArr, 0);
            PubF.gBornHorse = (int)PubF.ArrayNum(PubF.gArr, 1);
            // New-horse count and farm total take fields 0 and 1, so the farm list begins at field
            // 2.
            ReplaceBornHorseList(2);
            BreedInfoF.gBreedInfo_InputName = false;
            // Name input ends and the pedigree screen is flagged to close only on success; after
            // an "E" it stays open.
            BreedInfoF.gCloseBreedInfo = true;
        }
    }
}
