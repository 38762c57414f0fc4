/*
 * Builds and sends the leaderboard requests of the record server, and turns each reply into rows
 * of the parallel RecordF arrays, the all-ranking table or the horse auction record. A request
 * method writes its code, version, language, device type, any extra field, the check key and
 * connect time, each followed by PubF.gSep. It then sends the code, a separator, the encoded text
 * and PubF.gInd to gRecordIP on gRecordCurPort. The matching Result_ method splits the reply into
 * a return code and a payload through the shared PubF.gGDArr and PubF.gArr. It drops "E" silently,
 * hands any other non-empty code to CheckStandardError, and otherwise reads the payload field by
 * field with a running index. When a list is empty a blank entry is pushed first, so parsed rows
 * start at index 1, and each list is stamped with a race number, race count or clock time when it
 * is fetched.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using UnityScript.Lang;

public partial class NetProcessF : MonoBehaviour
{
    /// <summary>
    /// Reads the group champion list. The first payload field goes to gRecordGroupChamp_Start, and
    /// rows of 17 fields follow until the payload runs out, with no row count sent. For example, 35
    /// fields give a start value and two rows. The last row's index goes to Push_GiftList under the
    /// number 6.
    /// </summary>
    public static void Result_RecordGroupChamp(string lData)
    {
        string lCode = string.Empty;
        int lIndex = 0;
        // gGDArr[0] is the return code and gGDArr[1] the payload. Both live in static PubF fields
        // that the next split overwrites, so they are copied into locals before anything else
        // runs.
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lCode = PubF.gGDArr[0];
        // An "E" code ends the handling with no call to CheckStandardError and no list touched.
        if (lCode == "E")
        {
            return;
        }
        // Any other non-empty code goes with the payload to CheckStandardError, and no rows are
        // read.
        if (lCode != string.Empty)
        {
            CheckStandardError(lCode, lData);
        }
        else
        {
            if (!(lCode == string.Empty))
            {
                return;
            }
            Debug.Log("Result_RecordGroupChamp ok");
            // The payload is split a second time into gArr, which the running lIndex walks from
            // field 0.
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lIndex = 0;
            // Field 0 is the start value kept in RecordF; the rows begin at field 1.
            RecordF.gRecordGroupChamp_Start = (int)PubF.ArrayNum(PubF.gArr, lIndex);
            lIndex++;
            Debug.Log(RuntimeServices.op_Addition("RecordF.gRecordGroupChamp_Start=", RecordF.gRecordGroupChamp_Start.ToString()));
            // The test is made only before a row, so the loop stops once a row ends at the
            // payload's end. The arrays are not cleared here, so rows are added after any already
            // held.
            while (lIndex < PubF.gArr.length)
            {
                // On an empty list one extra entry is pushed first, so slot 0 is never written
                // here and the first row read lands at index 1. After that, each row takes one
                // push.
                if (RecordF.gRecordGroupChamp_UserID.length <= 0)
                {
                    RecordF.PushRecordGroupChamp();
                }
                RecordF.PushRecordGroupChamp();
                // Every field of a row is written at UserID.length - 1, the entry just pushed. For
                // that index to fit, all the arrays of this list must grow together in
                // PushRecordGroupChamp.
                RecordF.gRecordGroupChamp_Count[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChamp_GRPID[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                // Names pass true to ArrayStr, while the FBID below passes false. Every list in
                // this code uses the same flag for names and for FBIDs.
                RecordF.gRecordGroupChamp_GRPName[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, true);
                lIndex++;
                RecordF.gRecordGroupChamp_UserID[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChamp_FBID[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, false);
                lIndex++;
                RecordF.gRecordGroupChamp_UserName[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, true);
                lIndex++;
                RecordF.gRecordGroupChamp_Point[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                // CurPoint is read only in this list; the history rows have no such field, which
                // is why they hold 16 fields to this list's 17.
                RecordF.gRecordGroupChamp_CurPoint[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChamp_INT[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChamp_G1[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChamp_G2[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChamp_G3[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChamp_First[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChamp_Second[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChamp_Third[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChamp_Fourth[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChamp_Lost[RecordF.gRecordGroupChamp_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
            }
            // Records the race number from RaceF at which this list was fetched.
            RecordF.gRecordGroupChamp_RefreshRacNo = RaceF.gRAIRacNo;
            // With the blank slot 0, the last index equals the number of rows read when the list
            // started empty, for example 2 for two rows.
            RecordF.Push_GiftList(6, RecordF.gRecordGroupChamp_UserID.length - 1);
        }
    }

    /// <summary>
    /// Asks for the previous group champion list with code D13H. Unlike the D19 request, it carries
    /// no start value.
    /// </summary>
    public static void RecordGroupChampHistory()
    {
        string lSendData = string.Empty;
        // The code also opens the plain text, and each field is closed by gSep. CStr turns the
        // language and device type into text.
        lSendData = RuntimeServices.op_Addition("D13H", PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.gVersion), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gLang)), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
        // The check key and connect time go last, in the same place in every request here.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectCheckKey), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectTime), PubF.gSep);
        // The log masks the check key with *** when one is set. With an empty or null key the text
        // is logged as it is, since string.Replace throws on an empty or null search value.
        Debug.Log(RuntimeServices.op_Addition("lSendData=", string.IsNullOrEmpty(gConnectCheckKey) ? lSendData : lSendData.Replace(gConnectCheckKey, "***")));
        // The code is written again in clear ahead of the encoded text, and gInd closes the
        // packet. The plain form logged above is what EncodeStr turns into the body.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("D13H", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
        // Sent to the record server address on its current port, with 30 as the last argument.
        NetF.NetConnect(gRecordIP, gRecordCurPort, lSendData, 30);
    }

    /// <summary>
    /// Reads the previous group champion list: a row count, then that many rows of 16 fields. A
    /// count of 0 adds no rows, not even the blank slot, but still sets the refresh time.
    /// </summary>
    public static void Result_RecordGroupChampHistory(string lData)
    {
        string lCode = string.Empty;
        int lIndex = 0;
        // Same split and the same E, error and parse order as Result_RecordGroupChamp.
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lCode = PubF.gGDArr[0];
        if (lCode == "E")
        {
            return;
        }
        if (lCode != string.Empty)
        {
            CheckStandardError(lCode, lData);
        }
        else
        {
            if (!(lCode == string.Empty))
            {
                return;
            }
            Debug.Log("Result_RecordGroupChampHistory ok");
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lIndex = 0;
            // The count is read first, so rows are taken by count rather than up to the payload's
            // end.
            int lCount = (int)PubF.ArrayNum(PubF.gArr, lIndex);
            lIndex++;
            for (int i = 1; i <= lCount; i++)
            {
                if (RecordF.gRecordGroupChampHistory_UserID.length <= 0)
                {
                    RecordF.PushRecordGroupChampHistory();
                }
                // One push per row, plus the blank slot 0 on an empty list, so the history keeps
                // the same indexing as the current list.
                RecordF.PushRecordGroupChampHistory();
                RecordF.gRecordGroupChampHistory_Count[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChampHistory_GRPID[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChampHistory_GRPName[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, true);
                lIndex++;
                RecordF.gRecordGroupChampHistory_UserID[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChampHistory_FBID[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, false);
                lIndex++;
                RecordF.gRecordGroupChampHistory_UserName[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, true);
                lIndex++;
                RecordF.gRecordGroupChampHistory_Point[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChampHistory_INT[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChampHistory_G1[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChampHistory_G2[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChampHistory_G3[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChampHistory_First[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChampHistory_Second[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChampHistory_Third[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChampHistory_Fourth[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupChampHistory_Lost[RecordF.gRecordGroupChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
            }
            // The next refresh is 00:15:00 on today's date, built from the first 10 characters of
            // DateToStr's text.
            RecordF.gRecordGroupChampHistory_RefreshTime = RuntimeServices.op_Addition(PubF.Left(PubF.DateToStr(DateTime.Now), 10), " 00:15:00");
            // If that text sorts below now's text, today's 00:15 has passed, and the date 24 hours
            // ahead is used instead. When DateToStr's text sorts like the time it shows, a fetch
            // at 09:00 is next due at 00:15 tomorrow, and one at 00:10 is due at 00:15 today.
            if (RecordF.gRecordGroupChampHistory_RefreshTime.CompareTo(PubF.DateToStr(DateTime.Now)) < 0)
            {
                RecordF.gRecordGroupChampHistory_RefreshTime = RuntimeServices.op_Addition(PubF.Left(PubF.DateToStr(DateTime.Now.AddHours(24.0)), 10), " 00:15:00");
            }
            Debug.Log(RuntimeServices.op_Addition("RecordF.gRecordGroupChampHistory_RefreshTime=", RecordF.gRecordGroupChampHistory_RefreshTime));
        }
    }

    /// <summary>
    /// Asks for the top group list with code D17, with no extra field.
    /// </summary>
    public static void RecordGroupTopGroup()
    {
        string lSendData = string.Empty;
        lSendData = RuntimeServices.op_Addition("D17", PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.gVersion), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gLang)), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectCheckKey), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectTime), PubF.gSep);
        Debug.Log(RuntimeServices.op_Addition("lSendData=", string.IsNullOrEmpty(gConnectCheckKey) ? lSendData : lSendData.Replace(gConnectCheckKey, "***")));
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("D17", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
        NetF.NetConnect(gRecordIP, gRecordCurPort, lSendData, 30);
    }

    /// <summary>
    /// Reads the top groups: a count, then rows of 15 fields with RacGroup last. Unlike the
    /// champion lists, a row has no Count or Point and starts at GRPID.
    /// </summary>
    public static void Result_RecordGroupTopGroup(string lData)
    {
        string lCode = string.Empty;
        int lIndex = 0;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lCode = PubF.gGDArr[0];
        // The payload is logged in full before the code is looked at, so error replies are logged
        // too.
        Debug.Log(RuntimeServices.op_Addition("lData=", lData));
        if (lCode == "E")
        {
            return;
        }
        if (lCode != string.Empty)
        {
            CheckStandardError(lCode, lData);
        }
        else
        {
            if (!(lCode == string.Empty))
            {
                return;
            }
            Debug.Log("Result_RecordGroupTopGroup ok");
            int lNo = 0;
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lIndex = 0;
            // The row count heads the payload; a count of 0 leaves the list as it was.
            int lCount = (int)PubF.ArrayNum(PubF.gArr, lIndex);
            lIndex++;
            for (lNo = 1; lNo <= lCount; lNo++)
            {
                if (RecordF.gRecordGroupTopGroup_UserID.length <= 0)
                {
                    RecordF.PushRecordGroupTopGroup();
                }
                RecordF.PushRecordGroupTopGroup();
                // Every field goes to UserID.length - 1, the entry pushed just above.
                RecordF.gRecordGroupTopGroup_GRPID[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroup_GRPName[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, true);
                lIndex++;
                RecordF.gRecordGroupTopGroup_UserID[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroup_FBID[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, false);
                lIndex++;
                RecordF.gRecordGroupTopGroup_UserName[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, true);
                lIndex++;
                RecordF.gRecordGroupTopGroup_INT[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroup_G1[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroup_G2[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroup_G3[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroup_First[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroup_Second[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroup_Third[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroup_Fourth[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroup_Lost[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroup_RacGroup[RecordF.gRecordGroupTopGroup_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
            }
            // Stamped with RaceF.gRAICount, not with the race number that the current champion
            // list uses.
            RecordF.gRecordGroupTopGroup_RefreshCount = RaceF.gRAICount;
        }
    }

    /// <summary>
    /// Asks for the current top groups with code D18.
    /// </summary>
    public static void RecordGroupTopGroupCur()
    {
        string lSendData = string.Empty;
        lSendData = RuntimeServices.op_Addition("D18", PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.gVersion), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gLang)), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectCheckKey), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectTime), PubF.gSep);
        Debug.Log(RuntimeServices.op_Addition("lSendData=", string.IsNullOrEmpty(gConnectCheckKey) ? lSendData : lSendData.Replace(gConnectCheckKey, "***")));
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("D18", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
        NetF.NetConnect(gRecordIP, gRecordCurPort, lSendData, 30);
    }

    /// <summary>
    /// Reads the current top groups: a count, then rows of 14 fields (the D17 layout without
    /// RacGroup). It then pads the list with empty rows up to a set size.
    /// </summary>
    public static void Result_RecordGroupTopGroupCur(string lData)
    {
        string lCode = string.Empty;
        int lIndex = 0;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lCode = PubF.gGDArr[0];
        if (lCode == "E")
        {
            return;
        }
        if (lCode != String.Empty)
        {
            CheckStandardError(lCode, lData);
        }
        else
        {
            if (!(lCode == String.Empty))
            {
                return;
            }
            Debug.Log("Result_RecordGroupTopGroupCur ok");
            int lNo = 0;
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lIndex = 0;
            int lCount = (int)PubF.ArrayNum(PubF.gArr, lIndex);
            lIndex++;
            lNo = 1;
            // The same per-row pattern as the other lists, written as a while loop with lNo
            // stepped at its end.
            while (lNo <= lCount)
            {
                if (RecordF.gRecordGroupTopGroupCur_UserID.length <= 0)
                {
                    RecordF.PushRecordGroupTopGroupCur();
                }
                RecordF.PushRecordGroupTopGroupCur();
                RecordF.gRecordGroupTopGroupCur_GRPID[RecordF.gRecordGroupTopGroupCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupCur_GRPName[RecordF.gRecordGroupTopGroupCur_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, true);
                lIndex++;
                RecordF.gRecordGroupTopGroupCur_UserID[RecordF.gRecordGroupTopGroupCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupCur_FBID[RecordF.gRecordGroupTopGroupCur_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, false);
                lIndex++;
                RecordF.gRecordGroupTopGroupCur_UserName[RecordF.gRecordGroupTopGroupCur_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, true);
                lIndex++;
                RecordF.gRecordGroupTopGroupCur_INT[RecordF.gRecordGroupTopGroupCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupCur_G1[RecordF.gRecordGroupTopGroupCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupCur_G2[RecordF.gRecordGroupTopGroupCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupCur_G3[RecordF.gRecordGroupTopGroupCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupCur_First[RecordF.gRecordGroupTopGroupCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupCur_Second[RecordF.gRecordGroupTopGroupCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupCur_Third[RecordF.gRecordGroupTopGroupCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupCur_Fourth[RecordF.gRecordGroupTopGroupCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupCur_Lost[RecordF.gRecordGroupTopGroupCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lNo++;
            }
            // Event 12's start and end dates from RecordF.gRaceEvents are compared as text with
            // now. Only when now lies strictly inside that span is the list padded to 5 rows.
            if (RecordF.gRaceEvents_StartDate[12].CompareTo(PubF.DateToStr(DateTime.Now)) < 0 && RecordF.gRaceEvents_EndDate[12].CompareTo(PubF.DateToStr(DateTime.Now)) > 0)
            {
                // lNo carries on from lCount + 1. So lCount = 2 adds three empty rows (3, 4 and
                // 5), and a count of 5 or more adds none. On an empty list with lCount = 0, the
                // first pass also pushes the blank slot, ending at length 6.
                for (lNo = lCount + 1; lNo <= 5; lNo++)
                {
                    if (RecordF.gRecordGroupTopGroupCur_UserID.length <= 0)
                    {
                        RecordF.PushRecordGroupTopGroupCur();
                    }
                    RecordF.PushRecordGroupTopGroupCur();
                }
            }
            else
            {
                // Outside the event the list is padded to one row. Only lCount = 0 enters this
                // loop, and it adds a single empty row.
                for (lNo = lCount + 1; lNo <= 1; lNo++)
                {
                    if (RecordF.gRecordGroupTopGroupCur_UserID.length <= 0)
                    {
                        RecordF.PushRecordGroupTopGroupCur();
                    }
                    RecordF.PushRecordGroupTopGroupCur();
                }
            }
            RecordF.gRecordGroupTopGroupCur_RefreshRacNo = RaceF.gRAIRacNo;
            // The last index, counting the padding, goes to Push_GiftList under 12, the same
            // number as the race event whose dates were checked.
            RecordF.Push_GiftList(12, RecordF.gRecordGroupTopGroupCur_UserID.length - 1);
        }
    }

    /// <summary>
    /// Asks for the previous top groups with code D18P.
    /// </summary>
    public static void RecordGroupTopGroupPrev()
    {
        string lSendData = string.Empty;
        lSendData = RuntimeServices.op_Addition("D18P", PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.gVersion), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gLang)), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectCheckKey), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectTime), PubF.gSep);
        Debug.Log(RuntimeServices.op_Addition("lSendData=", string.IsNullOrEmpty(gConnectCheckKey) ? lSendData : lSendData.Replace(gConnectCheckKey, "***")));
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("D18P", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
        NetF.NetConnect(gRecordIP, gRecordCurPort, lSendData, 30);
    }

    /// <summary>
    /// Reads the previous top groups: a count and rows of the same 14 fields as the current list.
    /// There is no padding and no gift list, and the list is stamped by race count like the D17
    /// list.
    /// </summary>
    public static void Result_RecordGroupTopGroupPrev(string lData)
    {
        string lCode = string.Empty;
        int lIndex = 0;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lCode = PubF.gGDArr[0];
        if (lCode == "E")
        {
            return;
        }
        if (lCode != string.Empty)
        {
            CheckStandardError(lCode, lData);
        }
        else
        {
            if (!(lCode == string.Empty))
            {
                return;
            }
            Debug.Log("Result_RecordGroupTopGroupPrev ok");
            int lNo = 0;
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lIndex = 0;
            // Field 0 is the row count; the rows follow from field 1.
            int lCount = (int)PubF.ArrayNum(PubF.gArr, lIndex);
            lIndex++;
            for (lNo = 1; lNo <= lCount; lNo++)
            {
                if (RecordF.gRecordGroupTopGroupPrev_UserID.length <= 0)
                {
                    RecordF.PushRecordGroupTopGroupPrev();
                }
                RecordF.PushRecordGroupTopGroupPrev();
                // Written at the entry just pushed, as in the other handlers.
                RecordF.gRecordGroupTopGroupPrev_GRPID[RecordF.gRecordGroupTopGroupPrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupPrev_GRPName[RecordF.gRecordGroupTopGroupPrev_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, true);
                lIndex++;
                RecordF.gRecordGroupTopGroupPrev_UserID[RecordF.gRecordGroupTopGroupPrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupPrev_FBID[RecordF.gRecordGroupTopGroupPrev_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, false);
                lIndex++;
                RecordF.gRecordGroupTopGroupPrev_UserName[RecordF.gRecordGroupTopGroupPrev_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lIndex, true);
                lIndex++;
                RecordF.gRecordGroupTopGroupPrev_INT[RecordF.gRecordGroupTopGroupPrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupPrev_G1[RecordF.gRecordGroupTopGroupPrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupPrev_G2[RecordF.gRecordGroupTopGroupPrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupPrev_G3[RecordF.gRecordGroupTopGroupPrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupPrev_First[RecordF.gRecordGroupTopGroupPrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupPrev_Second[RecordF.gRecordGroupTopGroupPrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupPrev_Third[RecordF.gRecordGroupTopGroupPrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupPrev_Fourth[RecordF.gRecordGroupTopGroupPrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                RecordF.gRecordGroupTopGroupPrev_Lost[RecordF.gRecordGroupTopGroupPrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
            }
            RecordF.gRecordGroupTopGroupPrev_RefreshCount = RaceF.gRAICount;
        }
    }

    /// <summary>
    /// Asks for a page of the D19 list. It sends gRecordGroupNoofG1_Start, so the start value from
    /// each reply feeds the next request.
    /// </summary>
    public static void RecordGroupNoofG1()
    {
        string lSendData = string.Empty;
        lSendData = RuntimeServices.op_Addition("D19", PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.gVersion), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gLang)), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
        // The start value stored by the last Result_RecordGroupNoofG1 goes ahead of the check key,
        // unlike the requests with a fixed layout.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(RecordF.gRecordGroupNoofG1_Start)), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectCheckKey), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectTime), PubF.gSep);
        Debug.Log(RuntimeServices.op_Addition("lSendData=", string.IsNullOrEmpty(gConnectCheckKey) ? lSendData : lSendData.Replace(gConnectCheckKey, "***")));
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("D19", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
        NetF.NetConnect(gRecordIP, gRecordCurPort, lSendData, 30);
    }

    /// <summary>
    /// Reads a D19 page. It returns straight after CheckStandardError, and it keeps the row index
    /// in last instead of recomputing it for each field.
    /// </summary>
    public static void Result_RecordGroupNoofG1(string lData)
    {
        string lCode = string.Empty;
        int lIndex = 0;
        // The index of the row being filled, taken once per row after the push.
        int last = 0;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lCode = PubF.gGDArr[0];
        if (lCode == "E")
        {
            return;
        }
        if (lCode != string.Empty)
        {
            CheckStandardError(lCode, lData);
            return;
        }
        Debug.Log("Result_RecordGroupNoofG1 ok");
        PubF.gArr = PubF.getData2(lData, PubF.gSep);
        // The start of the next page (0 when none is left), then 16 fields a row until the end:
        // the group champion layout with the member count in place of the points.
        lIndex = 0;
        // The post-increment reads field 0 and leaves lIndex at 1 for the first row.
        RecordF.gRecordGroupNoofG1_Start = (int)PubF.ArrayNum(PubF.gArr, lIndex++);
        while (lIndex < PubF.gArr.length)
        {
            if (RecordF.gRecordGroupNoofG1_UserID.length <= 0)
            {
                RecordF.PushRecordGroupNoofG1();
            }
            RecordF.PushRecordGroupNoofG1();
            // Taken after the push so that it names the new entry; with the blank slot, the first
            // row sits at 1.
            last = RecordF.gRecordGroupNoofG1_UserID.length - 1;
            RecordF.gRecordGroupNoofG1_Count[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordGroupNoofG1_GRPID[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordGroupNoofG1_GRPName[last] = PubF.ArrayStr(PubF.gArr, lIndex++, true);
            // Kept as a whole number: the screen finds the player's own row with Equals.
            RecordF.gRecordGroupNoofG1_UserID[last] = (long)PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordGroupNoofG1_FBID[last] = PubF.ArrayStr(PubF.gArr, lIndex++, false);
            RecordF.gRecordGroupNoofG1_UserName[last] = PubF.ArrayStr(PubF.gArr, lIndex++, true);
            RecordF.gRecordGroupNoofG1_Member[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordGroupNoofG1_INT[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordGroupNoofG1_G1[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordGroupNoofG1_G2[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordGroupNoofG1_G3[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordGroupNoofG1_First[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordGroupNoofG1_Second[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordGroupNoofG1_Third[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordGroupNoofG1_Fourth[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordGroupNoofG1_Lost[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
        }
        // No gift list is pushed for this list; the race count marks when it was fetched.
        RecordF.gRecordGroupNoofG1_RefreshCount = RaceF.gRAICount;
    }

    // The record lists that carry no id (the bet lists, D32H): VER, LANG, DEV as the other record lists.
    static void RecordList(string lCode)
    {
        // Builds the same request layout as the group lists under whatever code is given, but
        // writes no log line.
        string lSendData = string.Empty;
        lSendData = RuntimeServices.op_Addition(lCode, PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.gVersion), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gLang)), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectCheckKey), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectTime), PubF.gSep);
        // The code passed in is repeated in clear ahead of the encoded text, as in the named
        // requests.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lCode, PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
        NetF.NetConnect(gRecordIP, gRecordCurPort, lSendData, 30);
    }

    // The next 00:15, when the daily bet lists are made again (as the history lists).
    static string RecordRefreshTime()
    {
        // The same rule as the history refresh time above: 00:15:00 today, or tomorrow if today's
        // time already compares as passed.
        string lRefreshTime = PubF.Left(PubF.DateToStr(DateTime.Now), 10) + " 00:15:00";
        if (lRefreshTime.CompareTo(PubF.DateToStr(DateTime.Now)) < 0)
        {
            lRefreshTime = PubF.Left(PubF.DateToStr(DateTime.Now.AddHours(24.0)), 10) + " 00:15:00";
        }
        return lRefreshTime;
    }

    /// <summary>
    /// Asks for the current user bet list with code D15 through RecordList.
    /// </summary>
    public static void RecordUserBet()
    {
        RecordList("D15");
    }

    /// <summary>
    /// Reads D15 by indexing gGDArr directly instead of copying into locals, in the same E, error
    /// and parse order as the group handlers.
    /// </summary>
    public static void Result_RecordUserBet(string lData)
    {
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        if (PubF.gGDArr[0] == "E")
        {
            return;
        }
        if (PubF.gGDArr[0] != string.Empty)
        {
            CheckStandardError(PubF.gGDArr[0], PubF.gGDArr[1]);
            return;
        }
        PubF.gArr = PubF.getData2(PubF.gGDArr[1], PubF.gSep);
        // The row count, then 7 fields a row in the order of PushRecordUserBet.
        int lIndex = 0;
        // Field 0 is the row count; a count of 0 adds no rows but still sets the refresh time and
        // calls Push_GiftList.
        int lCount = (int)PubF.ArrayNum(PubF.gArr, lIndex++);
        for (int i = 1; i <= lCount; i++)
        {
            // The blank slot 0 is pushed only on an empty list, as in the group lists.
            if (RecordF.gRecordUserBet_UserID.length <= 0)
            {
                RecordF.PushRecordUserBet();
            }
            RecordF.PushRecordUserBet();
            int last = RecordF.gRecordUserBet_UserID.length - 1;
            // DateTime is kept as text and read with the false flag, like FBID.
            RecordF.gRecordUserBet_DateTime[last] = PubF.ArrayStr(PubF.gArr, lIndex++, false);
            // UserID is cast to long here and in the other bet lists, as in the D19 list.
            RecordF.gRecordUserBet_UserID[last] = (long)PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordUserBet_FBID[last] = PubF.ArrayStr(PubF.gArr, lIndex++, false);
            RecordF.gRecordUserBet_UserName[last] = PubF.ArrayStr(PubF.gArr, lIndex++, true);
            RecordF.gRecordUserBet_BetCredits[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordUserBet_WinCredits[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordUserBet_NetWin[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
        }
        // RecordRefreshTime gives the next 00:15:00, so this list and its history share one daily
        // refresh rule.
        RecordF.gRecordUserBet_RefreshTime = RecordRefreshTime();
        // Gift list number 7 goes with the current user bet list; its history pushes none.
        RecordF.Push_GiftList(7, RecordF.gRecordUserBet_UserID.length - 1);
    }

    /// <summary>
    /// Asks for the previous user bet list with code D15H.
    /// </summary>
    public static void RecordUserBetHistory()
    {
        RecordList("D15H");
    }

    /// <summary>
    /// Reads D15H into the history arrays and pushes no gift list.
    /// </summary>
    public static void Result_RecordUserBetHistory(string lData)
    {
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        if (PubF.gGDArr[0] == "E")
        {
            return;
        }
        if (PubF.gGDArr[0] != string.Empty)
        {
            CheckStandardError(PubF.gGDArr[0], PubF.gGDArr[1]);
            return;
        }
        PubF.gArr = PubF.getData2(PubF.gGDArr[1], PubF.gSep);
        // The same 7 fields a row as the current list.
        int lIndex = 0;
        int lCount = (int)PubF.ArrayNum(PubF.gArr, lIndex++);
        for (int i = 1; i <= lCount; i++)
        {
            if (RecordF.gRecordUserBetHistory_UserID.length <= 0)
            {
                RecordF.PushRecordUserBetHistory();
            }
            RecordF.PushRecordUserBetHistory();
            int last = RecordF.gRecordUserBetHistory_UserID.length - 1;
            RecordF.gRecordUserBetHistory_DateTime[last] = PubF.ArrayStr(PubF.gArr, lIndex++, false);
            RecordF.gRecordUserBetHistory_UserID[last] = (long)PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordUserBetHistory_FBID[last] = PubF.ArrayStr(PubF.gArr, lIndex++, false);
            RecordF.gRecordUserBetHistory_UserName[last] = PubF.ArrayStr(PubF.gArr, lIndex++, true);
            RecordF.gRecordUserBetHistory_BetCredits[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordUserBetHistory_WinCredits[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordUserBetHistory_NetWin[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
        }
        RecordF.gRecordUserBetHistory_RefreshTime = RecordRefreshTime();
    }

    /// <summary>
    /// Asks for the accumulated bet list with code D16.
    /// </summary>
    public static void RecordUserAccBet()
    {
        RecordList("D16");
    }

    /// <summary>
    /// Reads D16, with the same checks as the other bet lists.
    /// </summary>
    public static void Result_RecordUserAccBet(string lData)
    {
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        if (PubF.gGDArr[0] == "E")
        {
            return;
        }
        if (PubF.gGDArr[0] != string.Empty)
        {
            CheckStandardError(PubF.gGDArr[0], PubF.gGDArr[1]);
            return;
        }
        PubF.gArr = PubF.getData2(PubF.gGDArr[1], PubF.gSep);
        // The row count, then 6 fields a row in the order of PushRecordUserAccBet.
        int lIndex = 0;
        int lCount = (int)PubF.ArrayNum(PubF.gArr, lIndex++);
        for (int i = 1; i <= lCount; i++)
        {
            if (RecordF.gRecordUserAccBet_UserID.length <= 0)
            {
                RecordF.PushRecordUserAccBet();
            }
            RecordF.PushRecordUserAccBet();
            int last = RecordF.gRecordUserAccBet_UserID.length - 1;
            // Count heads each row here but is absent from the history rows.
            RecordF.gRecordUserAccBet_Count[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordUserAccBet_UserID[last] = (long)PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordUserAccBet_FBID[last] = PubF.ArrayStr(PubF.gArr, lIndex++, false);
            RecordF.gRecordUserAccBet_UserName[last] = PubF.ArrayStr(PubF.gArr, lIndex++, true);
            RecordF.gRecordUserAccBet_AccWinCredits[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordUserAccBet_NoofWin[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
        }
        RecordF.gRecordUserAccBet_RefreshTime = RecordRefreshTime();
        // Gift list number 8 goes with this list.
        RecordF.Push_GiftList(8, RecordF.gRecordUserAccBet_UserID.length - 1);
    }

    /// <summary>
    /// Asks for the previous accumulated bet list with code D16H.
    /// </summary>
    public static void RecordUserAccBetHistory()
    {
        RecordList("D16H");
    }

    public static void Result_RecordUserAccBetHistory(string lData)
    {
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        if (PubF.gGDArr[0] == "E")
        {
            return;
        }
        if (PubF.gGDArr[0] != string.Empty)
        {
            CheckStandardError(PubF.gGDArr[0], PubF.gGDArr[1]);
            return;
        }
        PubF.gArr = PubF.getData2(PubF.gGDArr[1], PubF.gSep);
        // The row count, then 5 fields a row (the current list without its Count).
        int lIndex = 0;
        int lCount = (int)PubF.ArrayNum(PubF.gArr, lIndex++);
        for (int i = 1; i <= lCount; i++)
        {
            if (RecordF.gRecordUserAccBetHistory_UserID.length <= 0)
            {
                RecordF.PushRecordUserAccBetHistory();
            }
            RecordF.PushRecordUserAccBetHistory();
            int last = RecordF.gRecordUserAccBetHistory_UserID.length - 1;
            // Rows start at UserID, since the history carries no Count.
            RecordF.gRecordUserAccBetHistory_UserID[last] = (long)PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordUserAccBetHistory_FBID[last] = PubF.ArrayStr(PubF.gArr, lIndex++, false);
            RecordF.gRecordUserAccBetHistory_UserName[last] = PubF.ArrayStr(PubF.gArr, lIndex++, true);
            RecordF.gRecordUserAccBetHistory_AccWinCredits[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordUserAccBetHistory_NoofWin[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
        }
        RecordF.gRecordUserAccBetHistory_RefreshTime = RecordRefreshTime();
    }

    /// <summary>
    /// Asks for the current bet list with code D25.
    /// </summary>
    public static void RecordCurBet()
    {
        RecordList("D25");
    }

    /// <summary>
    /// Reads D25: a row count, then five fields a row.
    /// </summary>
    public static void Result_RecordCurBet(string lData)
    {
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        if (PubF.gGDArr[0] == "E")
        {
            return;
        }
        if (PubF.gGDArr[0] != string.Empty)
        {
            CheckStandardError(PubF.gGDArr[0], PubF.gGDArr[1]);
            return;
        }
        PubF.gArr = PubF.getData2(PubF.gGDArr[1], PubF.gSep);
        // The row count, then 5 fields a row in the order of PushRecordCurBet.
        int lIndex = 0;
        int lCount = (int)PubF.ArrayNum(PubF.gArr, lIndex++);
        for (int i = 1; i <= lCount; i++)
        {
            if (RecordF.gRecordCurBet_UserID.length <= 0)
            {
                RecordF.PushRecordCurBet();
            }
            RecordF.PushRecordCurBet();
            int last = RecordF.gRecordCurBet_UserID.length - 1;
            RecordF.gRecordCurBet_UserID[last] = (long)PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordCurBet_FBID[last] = PubF.ArrayStr(PubF.gArr, lIndex++, false);
            RecordF.gRecordCurBet_UserName[last] = PubF.ArrayStr(PubF.gArr, lIndex++, true);
            RecordF.gRecordCurBet_Point[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
            RecordF.gRecordCurBet_Jackpot[last] = PubF.ArrayNum(PubF.gArr, lIndex++);
        }
        // Stamped with the race number, as the current group lists are, not with a 00:15 time like
        // the other bet lists.
        RecordF.gRecordCurBet_RefreshRacNo = RaceF.gRAIRacNo;
    }

    /// <summary>
    /// Asks with code D50 for the player's rank in each list.
    /// </summary>
    public static void RecordAllRanking()
    {
        string lSendData = string.Empty;
        lSendData = RuntimeServices.op_Addition("D50", PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.gVersion), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gLang)), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
        // The player's own place in each list, so the user id goes as in D03.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gUserID)), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectCheckKey), PubF.gSep);
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectTime), PubF.gSep);
        // No log line is written for this request.
        lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("D50", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
        NetF.NetConnect(gRecordIP, gRecordCurPort, lSendData, 30);
    }

    /// <summary>
    /// Reads the D50 pairs into AllRankingF.gAllRanking_Rank, indexed by event number, then calls
    /// Start_AllRanking.
    /// </summary>
    public static void Result_RecordAllRanking(string lData)
    {
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        if (PubF.gGDArr[0] == "E")
        {
            return;
        }
        if (PubF.gGDArr[0] != string.Empty)
        {
            CheckStandardError(PubF.gGDArr[0], PubF.gGDArr[1]);
            return;
        }
        PubF.gArr = PubF.getData2(PubF.gGDArr[1], PubF.gSep);
        // The row count, then the event number (as in the race events) and the player's rank in it.
        System.Array.Clear(AllRankingF.gAllRanking_Rank, 0, AllRankingF.gAllRanking_Rank.Length);
        // The rank table was zeroed just above, so an event missing from the reply reads 0 rather
        // than an old rank.
        int lIndex = 0;
        int lCount = (int)PubF.ArrayNum(PubF.gArr, lIndex++);
        for (int i = 1; i <= lCount; i++)
        {
            // The event number is used directly as the index, so it must be below
            // gAllRanking_Rank.Length or the store throws IndexOutOfRangeException. If an event
            // repeats, the later rank wins.
            int lEvent = (int)PubF.ArrayNum(PubF.gArr, lIndex++);
            AllRankingF.gAllRanking_Rank[lEvent] = (int)PubF.ArrayNum(PubF.gArr, lIndex++);
        }
        // Called after every pair is stored, so it sees the whole table; a count of 0 still calls
        // it, with every rank at 0.
        AllRankingF.Start_AllRanking();
    }

    /// <summary>
    /// Asks for the owner's record in the horse auction's event (BuyHorseF): its dates, points,
    /// reimbursed diamonds, tiers and gift horse, and the prices of a bid.
    /// </summary>
    public static void RecordBuyHorse()
    {
        // Built with + rather than RuntimeServices.op_Addition, in the D50 layout with the user id
        // ahead of the key. No log line is written.
        string lSendData = "D33" + PubF.gSep;
        lSendData += PubF.gVersion + PubF.gSep;
        lSendData += PubF.CStr(PubF.gLang) + PubF.gSep;
        lSendData += PubF.CStr(PubF.gDeviceType) + PubF.gSep;
        lSendData += PubF.CStr(PubF.gUserID) + PubF.gSep;
        lSendData += gConnectCheckKey + PubF.gSep;
        lSendData += gConnectTime + PubF.gSep;
        // The body is wrapped as in every request: the code, a separator, the encoded text and
        // gInd.
        lSendData = "D33" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
        NetF.NetConnect(gRecordIP, gRecordCurPort, lSendData, 30);
    }

    /// <summary>
    /// Start and end of the event and the next refresh come as seconds from now (-9999 = none),
    /// then points, reimbursed diamonds, last purchase, gift taken, tiers, the gift horse's name,
    /// grade, born, colour and sex, and the prices of a bid for 1 and for 10.
    /// </summary>
    public static void Result_RecordBuyHorse(string lData)
    {
        string lReturn = string.Empty;
        int i = 0;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lReturn = PubF.gGDArr[0];
        if (lReturn == "E")
        {
            return;
        }
        if (lReturn != string.Empty)
        {
            CheckStandardError(lReturn, lData);
            return;
        }
        PubF.gArr = PubF.getData2(lData, PubF.gSep);
        // i steps one field at a time through 15 fields, and the two dates pass through
        // RaceEventDate.
        BuyHorseF.gBuyHorse_StartDate = RaceEventDate(PubF.ArrayNum(PubF.gArr, i));
        i++;
        BuyHorseF.gBuyHorse_EndDate = RaceEventDate(PubF.ArrayNum(PubF.gArr, i));
        i++;
        // Now plus the seconds given, so 3600 sets it one hour ahead, and -9999 gives a time about
        // 2 hours 47 minutes in the past.
        BuyHorseF.gBuyHorseRecord_RefreshTime = PubF.DateToStr(System.DateTime.Now.AddSeconds(PubF.ArrayNum(PubF.gArr, i)));
        i++;
        BuyHorseF.gBuyHorse_TotalPoint = (long)PubF.ArrayNum(PubF.gArr, i);
        i++;
        // The reimbursed diamonds: SortBuyHorseRecord below works them out from the points and the tiers.
        i++;
        BuyHorseF.gBuyHorse_LastBuyDate = PubF.ArrayStr(PubF.gArr, i, false);
        i++;
        // Gift_Get is kept as an int, and GiftList as raw text that is not split here.
        BuyHorseF.gBuyHorseRecord_Gift_Get = (int)PubF.ArrayNum(PubF.gArr, i);
        i++;
        BuyHorseF.gBuyHorseRecord_GiftList = PubF.ArrayStr(PubF.gArr, i, false);
        i++;
        // Name, grade, born, HR and sex belong to the gift horse; only the name is read with the
        // true flag.
        BuyHorseF.gBuyHorseRecord_Name = PubF.ArrayStr(PubF.gArr, i, true);
        i++;
        BuyHorseF.gBuyHorseRecord_Grade = (int)PubF.ArrayNum(PubF.gArr, i);
        i++;
        BuyHorseF.gBuyHorseRecord_Born = (int)PubF.ArrayNum(PubF.gArr, i);
        i++;
        BuyHorseF.gBuyHorseRecord_HR = (int)PubF.ArrayNum(PubF.gArr, i);
        i++;
        BuyHorseF.gBuyHorseRecord_Sex = PubF.ArrayStr(PubF.gArr, i, false);
        i++;
        BuyHorseF.gBuyHorsePrice1 = (long)PubF.ArrayNum(PubF.gArr, i);
        i++;
        BuyHorseF.gBuyHorsePrice10 = (long)PubF.ArrayNum(PubF.gArr, i);
        i++;
        // Must stay after the last field is read, since it relies on values set earlier in this
        // method.
        BuyHorseF.SortBuyHorseRecord();
    }
}
