/*
 * Builds and parses the friend messages exchanged with the game server, keeping their results in
 * static state on PubF and FriendF. Each request builder joins fields with PubF.gSep, encodes that
 * payload with PubF.EncodeStr, puts the plain command code in front and PubF.gInd after it, and
 * passes the message to NetF.NetConnect. Each result handler splits the reply into a status token
 * and a payload. An empty status means success, "E" means a server-reported error and any other
 * status goes to CheckStandardError. Payloads are read in order from PubF.gArr with a running
 * index, so the field order must match the server's layout exactly.
 */
using System;
using System.Net.Sockets;
using UnityEngine;

public partial class NetProcessF : MonoBehaviour
{
	/// <summary>
	/// Rebuilds the friend list and the incoming request list from one server reply, sorts the
	/// friends, then opens the "Friend" scene. An "E" status returns without any message here,
	/// unlike Result_FriendRequest.
	/// </summary>
	public static void Result_FriendList(string lData)
	{
		string lRst;
		int j = 0;

		// get the first value
		PubF.gGDArr = PubF.getData(lData, PubF.gSep );
		// getData splits off the first field. Index 0 is the status token and index 1 is the rest
		// of the payload, which replaces lData.
		lData = PubF.gGDArr[1]; lRst = PubF.gGDArr[0];
		
		if (lRst == "E")
			return;
		else if (lRst != string.Empty)
			// error
			CheckStandardError(lRst, lData);
		else if (lRst == string.Empty)
		{
			// process the data
			UnityEngine.Debug.Log("Result_FriendList OK");

			int lVacantPos;
			int lFriendNo;
			int lReplyCode;
			int lFriendPos;

			// clear friend list
			FriendF.ClearFriendList();

			// clear friend request list
			FriendF.ClearFriendRequestList();

			// resize array
			if (FriendF.gFriend_UserID.length <= 0)
				FriendF.PushFriendList();
			// After clearing, a list with no entries gets one entry pushed before any records are
			// read. Each record then pushes its own slot, so records never start at index 0 when
			// the clear leaves the list empty.
			if (FriendF.gFriendRequest_UserID.length <= 0)
				FriendF.PushFriendRequestList();

			// These counters are rebuilt from scratch: each friend record adds one to gUserFriend
			// and each request record adds one to gUserAddFriend.
			PubF.gUserFriend = 0;
			PubF.gUserAddFriend = 0;
	
			// get the value
			PubF.gArr = PubF.getData2 (lData, PubF.gSep);
			// j is the read cursor into gArr. Every read is followed by ++j in the server's field
			// order, so a skipped or extra read shifts every later field, including the trailing
			// values read after the loop.
			j = 0;

			// nofriend and noofaddfriend
			lFriendNo = (int) PubF.ArrayNum (PubF.gArr, j); ++j;

			// lFriendNo counts friend records and request records together. The loop runs
			// lFriendNo times, and each pass starts by reading a reply code.
			for (lVacantPos = 1; lVacantPos <= lFriendNo; ++lVacantPos)
			{	
				// reply code
				lReplyCode = (int) PubF.ArrayNum (PubF.gArr, j); ++j;

				// Reply code 1 marks a friend record of 35 fields. Any other code marks a request
				// record of 7 fields.
				if (lReplyCode == 1)
				{	// friend
					++PubF.gUserFriend;
					FriendF.PushFriendList();
					// PushFriendList appends a slot to every parallel friend array, and the new
					// record is written at the last index of gFriend_UserID.
					lFriendPos = FriendF.gFriend_UserID.length - 1;
					
					FriendF.gFriend_UserID[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_FBID[lFriendPos] = (string) PubF.ArrayStr(PubF.gArr, j, false); ++j;
					FriendF.gFriend_Name[lFriendPos] = (string) PubF.ArrayStr(PubF.gArr, j, true); ++j;
					
					FriendF.gFriend_BodyStyle[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_BodyColour0[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_BodyColour1[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_BodyColour2[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					
					FriendF.gFriend_SleeveStyle[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_SleeveColour0[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_SleeveColour1[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_SleeveColour2[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					
					FriendF.gFriend_CapStyle[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_CapColour0[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_CapColour1[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_CapColour2[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					
					FriendF.gFriend_CurPoint[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_CurG1[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_CurG2[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_CurG3[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					
					// Builds a fixed-width sort key from four values, each zero-padded to its last
					// 5 digits. For example, point 123, G1 4, G2 0 and G3 15 give
					// "00123000040000000015". Fixed width makes string order match numeric order
					// for values up to 99999. A larger value keeps only its rightmost 5 digits, so
					// 123456 becomes "23456".
					FriendF.gFriend_CurRecordSort[lFriendPos] = PubF.Right("00000" + PubF.CStr(FriendF.gFriend_CurPoint[lFriendPos]), 5);
					FriendF.gFriend_CurRecordSort[lFriendPos] = FriendF.gFriend_CurRecordSort[lFriendPos] + (string) PubF.Right("00000" + PubF.CStr(FriendF.gFriend_CurG1[lFriendPos]), 5);
					FriendF.gFriend_CurRecordSort[lFriendPos] = FriendF.gFriend_CurRecordSort[lFriendPos] + (string) PubF.Right("00000" + PubF.CStr(FriendF.gFriend_CurG2[lFriendPos]), 5);
					FriendF.gFriend_CurRecordSort[lFriendPos] = FriendF.gFriend_CurRecordSort[lFriendPos] + (string) PubF.Right("00000" + PubF.CStr(FriendF.gFriend_CurG3[lFriendPos]), 5);
					
					FriendF.gFriend_INT[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_G1[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_G2[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_G3[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_First[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_Second[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_Third[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_Fourth[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_Lost[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					
					// A 56-character key from seven 8-digit parts in this order: INT, G1, G2, G3,
					// Second, Third, Fourth. First and Lost are read but are not part of this key.
					FriendF.gFriend_RecordSort[lFriendPos] = PubF.Right("00000000" + PubF.CStr(FriendF.gFriend_INT[lFriendPos]), 8);
					FriendF.gFriend_RecordSort[lFriendPos] = FriendF.gFriend_RecordSort[lFriendPos] + (string) PubF.Right("00000000" + PubF.CStr(FriendF.gFriend_G1[lFriendPos]), 8);
					FriendF.gFriend_RecordSort[lFriendPos] = FriendF.gFriend_RecordSort[lFriendPos] + (string) PubF.Right("00000000" + PubF.CStr(FriendF.gFriend_G2[lFriendPos]), 8);
					FriendF.gFriend_RecordSort[lFriendPos] = FriendF.gFriend_RecordSort[lFriendPos] + (string) PubF.Right("00000000" + PubF.CStr(FriendF.gFriend_G3[lFriendPos]), 8);
					FriendF.gFriend_RecordSort[lFriendPos] = FriendF.gFriend_RecordSort[lFriendPos] + (string) PubF.Right("00000000" + PubF.CStr(FriendF.gFriend_Second[lFriendPos]), 8);
					FriendF.gFriend_RecordSort[lFriendPos] = FriendF.gFriend_RecordSort[lFriendPos] + (string) PubF.Right("00000000" + PubF.CStr(FriendF.gFriend_Third[lFriendPos]), 8);
					FriendF.gFriend_RecordSort[lFriendPos] = FriendF.gFriend_RecordSort[lFriendPos] + (string) PubF.Right("00000000" + PubF.CStr(FriendF.gFriend_Fourth[lFriendPos]), 8);
					
					FriendF.gFriend_CupINT[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_CupG1[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_CupG2[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_CupG3[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					
					// A 32-character key from the four cup values, each padded to 8 digits.
					FriendF.gFriend_CupSort[lFriendPos] = PubF.Right("00000000" + PubF.CStr(FriendF.gFriend_CupINT[lFriendPos]), 8);
					FriendF.gFriend_CupSort[lFriendPos] = FriendF.gFriend_CupSort[lFriendPos] + (string) PubF.Right("00000000" + PubF.CStr(FriendF.gFriend_CupG1[lFriendPos]), 8);
					FriendF.gFriend_CupSort[lFriendPos] = FriendF.gFriend_CupSort[lFriendPos] + (string) PubF.Right("00000000" + PubF.CStr(FriendF.gFriend_CupG2[lFriendPos]), 8);
					FriendF.gFriend_CupSort[lFriendPos] = FriendF.gFriend_CupSort[lFriendPos] + (string) PubF.Right("00000000" + PubF.CStr(FriendF.gFriend_CupG3[lFriendPos]), 8);
					
					// These are the last three fields of a friend record. After them, j points at
					// the next record's reply code.
					FriendF.gFriend_NoofFullWin[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_NoofTopTrainer[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriend_NoofTopHorse[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;

				}
				else
				{	// friend request
					++PubF.gUserAddFriend;
					FriendF.PushFriendRequestList();
					// Request records go into their own parallel arrays, indexed the same way as
					// friend records.
					lFriendPos = FriendF.gFriendRequest_UserID.length - 1;
					
					FriendF.gFriendRequest_UserID[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriendRequest_FBID[lFriendPos] = PubF.ArrayStr(PubF.gArr, j, false); ++j;
					FriendF.gFriendRequest_Name[lFriendPos] = PubF.ArrayStr(PubF.gArr, j, true); ++j;
					
					FriendF.gFriendRequest_INT[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriendRequest_G1[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriendRequest_G2[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
					FriendF.gFriendRequest_G3[lFriendPos] = PubF.ArrayNum(PubF.gArr, j); ++j;
				}
				
			}

					// Two trailing values follow all the records. They are read correctly only if
					// every record consumed exactly its field count.
					PubF.gDailyEventsCount[11] = (int) PubF.ArrayNum(PubF.gArr, j); ++j;

 					PubF.gCoin = (long) PubF.ArrayNum(PubF.gArr, j); ++j;
			
			// sort the friend list
			FriendF.SortFriendList(FriendF.gFriend_SortBy);
			// Stores a time 30 minutes after the list was received.
			FriendF.gFriendListUpdateTime = DateTime.Now.AddMinutes(30);
			UnityEngine.Debug.Log("gFriendListUpdateTime=" + FriendF.gFriendListUpdateTime.ToString());

			// success
			PubF.gFriendRequest = 0;
			
			// start LoadingBox
			LoadingBoxF.GoScene("Friend");
			
		}
		
	} // Result_FriendList

	/// <summary>
	/// Sends command F03, a request to add the user in FriendF.gAddFriend_UserID as a friend. The
	/// reply is handled by Result_FriendRequest.
	/// </summary>
	public static void FriendRequest()
	{
		string lSendData = string.Empty;

		lSendData = "F03" + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep; // rndno
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep; // rndno

		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;

		lSendData = lSendData + FriendF.gAddFriend_UserID + PubF.gSep;

		lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;

		lSendData = "F03" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		
		// Connects to gServerIP on gGroupCurPort and passes 30 as the final argument, the same
		// value the other builders use.
		NetF.NetConnect( gServerIP, gGroupCurPort, lSendData, 30 );
		
	} // FriendRequest

	/// <summary>
	/// Handles the F03 reply. It shows a message for each numbered error, retries on a "C" status,
	/// and on success records the added user's ID.
	/// </summary>
	public static void Result_FriendRequest(string lData)
	{
		string lRst = string.Empty;
		int j = 0;
		string lUserName;
		
		UnityEngine.Debug.Log("Result_FriendRequest=");
		
		// get the first value
		PubF.gGDArr = PubF.getData(lData, PubF.gSep );
		lData = PubF.gGDArr[1]; lRst = PubF.gGDArr[0];

		if (lRst == "E") {
			// process the data
			PubF.gArr = PubF.getData2 (lData, PubF.gSep);
			j = 0;

			// err_no
			double lErrNo = PubF.ArrayNum(PubF.gArr, j); ++j;
			UnityEngine.Debug.Log("lErrNo=" + lErrNo);

			// Error 2 carries the other user's friend limit and stores it in gUserMaxFriend.
			// Errors 4 and 5 carry the other user's name for the message. Error 5 also records the
			// target ID in gAddFriendTempList, as success does.
			if (lErrNo == 1)
				MsgBoxF.Start_MsgBox( TxtF.getMsg("Friend_IDNotFound"), 1 );
			else if (lErrNo == 2) {
				// oppo friendlist is full -> PubF.gUserMaxFriend
				PubF.gUserMaxFriend = (int) PubF.ArrayNum (PubF.gArr, j); ++j;
				MsgBoxF.Start_MsgBox( TxtF.getMsg("Friend_Full", PubF.CStr(PubF.gUserMaxFriend) ), 1 );
			}
			else if (lErrNo == 3)
				MsgBoxF.Start_MsgBox( TxtF.getMsg("Friend_UserFull"), 1 );
			else if (lErrNo == 4) {
				lUserName = (string) PubF.ArrayStr (PubF.gArr, j, true); ++j;
				MsgBoxF.Start_MsgBox( TxtF.getMsg("Friend_AlreadyFriend", lUserName), 1 );
			} else if (lErrNo == 5) {
				lUserName = (string) PubF.ArrayStr (PubF.gArr, j, true); ++j;
				MsgBoxF.Start_MsgBox( TxtF.getMsg("Friend_AlreadyAdd", lUserName), 1 );
				FriendF.gAddFriendTempList.Push(FriendF.gAddFriend_UserID);
			}

			// This check is a separate if rather than part of the chain above, but an error number
			// can match only one branch, so the result is the same.
			if (lErrNo == 6) 
				MsgBoxF.Start_MsgBox( TxtF.getMsg("Friend_IDError"), 1 );

		} else if (lRst != string.Empty) {
			// Status "C" schedules a resend of F03 up to two times. gTranRetry goes 0 to 1, then 1
			// to 2, and a third "C" falls through to CheckStandardError.
			if (lRst == "C") {
				if (gTranRetry < 2) {
					gTranRetry += 1;
					gTranReset = false;
					gConnectType = "F03";
					gNetProcessStartAgain = true;
				} else
					CheckStandardError(lRst, lData);
			} else
				CheckStandardError(lRst, lData);
		} else if (lRst == string.Empty) {
			// process the data
			UnityEngine.Debug.Log("Result_FriendRequest OK");
			PubF.gArr = PubF.getData2 (lData, PubF.gSep);
			j = 0;

			// On success the payload holds only the user's name. The target ID is kept in
			// gAddFriendTempList, then the pending ID is cleared.
			lUserName = (string) PubF.ArrayStr (PubF.gArr, j, true); ++j;
			FriendF.gAddFriendTempList.Push(FriendF.gAddFriend_UserID);
			FriendF.gAddFriend_UserID=string.Empty;
			MsgBoxF.Start_MsgBox( TxtF.getMsg("Friend_RequestSuccess", lUserName), 1 );
		}
		
	} // Result_FriendRequest

	/// <summary>
	/// Sends command F04. It carries no target ID, and it sends a third random value where F03 and
	/// F05 send gTranNo.
	/// </summary>
	public static void FriendRequestList()
	{
		string lSendData = string.Empty;

		lSendData = "F04" + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep; // rndno
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep; // rndno

		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
		
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep; // rndno
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;

		lSendData = "F04" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;

		NetF.NetConnect( gServerIP, gGroupCurPort, lSendData, 30 );
		
	} // FriendRequestList
	
	/// <summary>
	/// Checks the F04 status. On success it only logs, and the payload is not parsed.
	/// </summary>
	public static void Result_FriendRequestList(string lData)
	{
		string lRst = string.Empty;
		int j=0;

		// get the first value
		PubF.gGDArr = PubF.getData(lData, PubF.gSep );
		lData = PubF.gGDArr[1]; lRst = PubF.gGDArr[0];
		
		if (lRst == "E")
			return;
		else if (lRst != string.Empty)
			// error
			CheckStandardError(lRst, lData);
		else if (lRst == string.Empty) {
			UnityEngine.Debug.Log("Result_FriendRequestList ok");
		}

	} // Result_FriendRequestList

	/// <summary>
	/// Sends command F05 for FriendF.gConfirmFriend_UserID. Its payload starts with the version
	/// instead of a random value and carries one random value instead of two.
	/// </summary>
	public static void FriendRequestConfirm()
	{
		string lSendData = string.Empty;

		lSendData = "F05" + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep; // rndno
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;

		lSendData = lSendData + FriendF.gConfirmFriend_UserID + PubF.gSep;
	
		lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;

		lSendData = "F05" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		
		NetF.NetConnect( gServerIP, gGroupCurPort, lSendData, 30 );
		
	} // FriendRequestConfirm

} // class
