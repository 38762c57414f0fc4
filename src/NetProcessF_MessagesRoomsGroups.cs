/*
 * Builds and sends the mail, message, chat-room and group requests of NetProcessF, and handles
 * each reply by writing into the static state of MsgBoxF, UserGroupF, ChatF and PubF. Every sender
 * joins its fields with PubF.gSep and ends them with gConnectCheckKey and gConnectTime. It then
 * encodes the whole with PubF.EncodeStr behind a plain copy of the request code and hands it to
 * NetF.NetConnect; mail and groups go to gServerIP, messages and chat to gMSGIP. Each Result_
 * method splits the reply into a status and a body, and an empty status means success. Group
 * replies pass through GroupReply, which leaves the body fields in PubF.gArr and can queue the
 * same request again; some successes chain a follow-up request through gConnectType and
 * gNetProcessStartAgain.
 */
using UnityEngine;
using System;

public partial class NetProcessF : MonoBehaviour {
	
	/**
	* Mail
	**/
	public static void MailSystemSend()
	{
		string lSendData = String.Empty;
		// The code is written once here, inside the text that gets encoded, and once more in front
		// of the encoded text at the end.
		lSendData = "M03A" + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
		// The recipient and the message text come from the MsgBoxF input box, so that box must be
		// filled before this is called.
		lSendData = lSendData + PubF.CStr(MsgBoxF.gInputBoxToUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gStrToUTF8(MsgBoxF.gInputBoxMessage) + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		// The plain code before the encoded payload lets the receiver pick the request type
		// without decoding; gInd ends the request.
		lSendData = "M03A" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gServerIP,gOtherCurPort,lSendData,30);	
	}
		
	public static void Result_MailSystemSend(string lData)
	{
		string lDataType = String.Empty;
		int lArrNo = 0;
		
		// getData splits the reply into gGDArr: element 0 is the status and element 1 is the body.
		// An empty status means success; "E" carries an error number as the first body field.
		PubF.gGDArr = PubF.getData(lData,PubF.gSep);
		lData = PubF.gGDArr[1];
		lDataType = PubF.gGDArr[0];
		if (lDataType == "E"){
			PubF.gArr = PubF.getData2(lData,PubF.gSep);
			lArrNo=0;
			// The error number is read from the body as a double, so it is compared with 1 and not
			// parsed as a string.
			double lErrNo = PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			Debug.Log("lErrNo=" + lErrNo.ToString());
			if(lErrNo==1){
				// Both error branches and the success branch close the input box and set
				// gInputBoxRestart before the message box opens. A status other than "E" goes to
				// CheckStandardError and leaves the box as it is.
				MsgBoxF.gShowInputBox = false;
				MsgBoxF.gInputBoxRestart = true;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Mail_BoxFull"),1);
			}else{
				MsgBoxF.gShowInputBox = false;
				MsgBoxF.gInputBoxRestart = true;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Sys_AccountErrorRelogin"),4);
			}
		}else if(lDataType != String.Empty){
			// Any other non-empty status is handled by the shared standard error path with the
			// unsplit body.
			CheckStandardError(lDataType,lData);
		}else if (lDataType == String.Empty){
			MsgBoxF.gShowInputBox = false;
			MsgBoxF.gInputBoxRestart = true;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Mail_SendSuccess"),1);
		}
	}
		
	/**
	* 訊息系統
	**/
	public static void MessageSend()
	{
		string lSendData = String.Empty;
		lSendData = "MSG01" + PubF.gSep;
		// The group ID is sent as well as the user, so a player whose gGRPID is 0 still sends the
		// field.
		lSendData = lSendData + PubF.CStr(PubF.gGRPID) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gStrToUTF8(PubF.gUserName) + PubF.gSep;
		lSendData = lSendData + PubF.gStrToUTF8(UserGroupF.gMessageSendStr) + PubF.gSep;
		// The latest message time recorded by InsertMessageFromServer is sent with the new text.
		lSendData = lSendData + UserGroupF.gMessage_UpdateDateTime + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		Debug.Log("lSendData=" + lSendData);
		lSendData = "MSG01" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		// Message and chat traffic uses gMSGIP and gMSGCurPort, not the game server.
		NetF.NetConnect(gMSGIP,gMSGCurPort,lSendData,30);	
	}
	public static void Result_MessageSend(string lData)
	{
		string lDataType = String.Empty;
		int lArrNo = 0;
		
		PubF.gGDArr = PubF.getData(lData,PubF.gSep);
		lData = PubF.gGDArr[1];
		lDataType = PubF.gGDArr[0];
		// An "E" reply is ignored without a message; gMessageSendStr is not cleared, so the typed
		// text stays for another try.
		if (lDataType == "E") return;
		if(lDataType != String.Empty){
			CheckStandardError(lDataType,lData);
		}else if (lDataType == String.Empty){
			// A successful send returns messages in the same layout as MSG02A. They are inserted
			// before the outgoing text is cleared.
			InsertMessageFromServer(lData);
			UserGroupF.gMessageSendStr = String.Empty;
		}
	}
	
	public static void MessageGet()
	{
		string lSendData = String.Empty;
		lSendData = "MSG02A" + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gGRPID) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		// Only the group, the user and the last recorded message time are sent; the reply is
		// parsed by the same InsertMessageFromServer.
		lSendData = lSendData + UserGroupF.gMessage_UpdateDateTime + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		Debug.Log("lSendData=" + lSendData);
		lSendData = "MSG02A" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gMSGIP,gMSGCurPort,lSendData,30);	
	}
	public static void Result_MessageGet(string lData)
	{
		string lDataType = String.Empty;
		int lArrNo = 0;
		
		PubF.gGDArr = PubF.getData(lData,PubF.gSep);
		lData = PubF.gGDArr[1];
		lDataType = PubF.gGDArr[0];
		if (lDataType == "E"){
			return;
		}
		if(lDataType != string.Empty){
			CheckStandardError(lDataType,lData);
		}else if (lDataType == string.Empty){
			InsertMessageFromServer(lData);
		}
	}
	
	/**
	* 聊天系統
	**/
	public static void RoomList()
	{
		string lSendData = String.Empty;
		lSendData = "MSG03" + PubF.gSep;
		// The room list is requested by language only and carries no user or password fields.
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		Debug.Log("lSendData=" + lSendData);
		lSendData = "MSG03" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gMSGIP,gMSGCurPort,lSendData,30);	
	}
	
	public static void Result_RoomList(string lData)
	{
		string lDataType = String.Empty;
		int lArrNo = 0;
		
		PubF.gGDArr = PubF.getData(lData,PubF.gSep);
		lData = PubF.gGDArr[1];
		lDataType = PubF.gGDArr[0];
		if (lDataType == "E"){
			return;
		}
		if(lDataType != string.Empty){
			CheckStandardError(lDataType,lData);
		}else if (lDataType == string.Empty){
			Debug.Log("Result_RoomList ok");
			int i = 0;
			PubF.gArr = PubF.getData2(lData,PubF.gSep);
			lArrNo=0;
			// The list is cleared before the count is read, so a reply with zero rooms still
			// leaves an empty list.
			ChatF.ClearRoomList();
			int RoomCount = (int)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			if(RoomCount>0){
				// Each room takes four fields after the count. For two rooms the count is gArr[0],
				// room 1 is gArr[1..4] and room 2 is gArr[5..8].
				for(i=1;i<=RoomCount;i++){
					// On an empty list an extra row is pushed first, so index 0 stays a blank
					// placeholder and room i lands at index i. With an empty list and two rooms,
					// the length goes 1, 2, 3 and rooms fill indexes 1 and 2.
					if(ChatF.gRoomNo.length<=0){
						ChatF.PushRoomList();
					}
					ChatF.PushRoomList();
					ChatF.gRoomNo[ChatF.gRoomNo.length-1] = PubF.ArrayNum(PubF.gArr,lArrNo);
					lArrNo++;
					ChatF.gRoomDesc[ChatF.gRoomNo.length-1] = PubF.ArrayStr(PubF.gArr,lArrNo,true);
					lArrNo++;
					ChatF.gRoomFlag[ChatF.gRoomNo.length-1] = PubF.ArrayNum(PubF.gArr,lArrNo);
					lArrNo++;
					ChatF.gRoomGroupID[ChatF.gRoomNo.length-1] = PubF.ArrayNum(PubF.gArr,lArrNo);
					lArrNo++;
					// A new room starts with no last time, so the first MSG05 for it sends an
					// empty time.
					ChatF.gRoomLastDateTime[ChatF.gRoomNo.length-1] = String.Empty;
					Debug.Log("ChatF.gRoomDesc=" + ChatF.gRoomDesc[ChatF.gRoomNo.length-1]);
				}
				ChatF.RoomNoToArr();
				ChatF.gCloseChat = false;
				ChatF.gShowChat = true;
				// A non-zero gUserRoomNo means a room is already chosen; the flag makes the chat
				// screen load that room's data first.
				if(ChatF.gUserRoomNo!=0){
					Debug.Log("Load Data From File");
					ChatF.gRoomFirstLoadData = true;
				}
			}else{
				// With no rooms the chat is not opened and only a message is shown.
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Chat_NoRoom"),1);
			}
		}
	}
	
	public static void RoomMsgSend()
	{
		string lSendData = String.Empty;
		lSendData = "MSG04" + PubF.gSep;
		lSendData = lSendData + PubF.CStr(ChatF.gUserRoomNo) + PubF.gSep;
		// gRoomArrNo picks the row in the parallel room arrays and must be a valid index into
		// gRoomLastDateTime.
		lSendData = lSendData + ChatF.gRoomLastDateTime[ChatF.gRoomArrNo] + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gStrToUTF8(PubF.gUserName) + PubF.gSep;
		// The sender's top-trainer, top-horse and G1 counts go with every chat line.
		lSendData = lSendData + PubF.CStr(PubF.gUserNoofTopTrainer) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserNoofTopHorse) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserG1) + PubF.gSep;
		lSendData = lSendData + PubF.gStrToUTF8(ChatF.gInputText) + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		Debug.Log("lSendData=" + lSendData);
		lSendData = "MSG04" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gMSGIP,gMSGCurPort,lSendData,30);
	}
	
	public static void Result_RoomMsgSend(string lData)
	{
		string lDataType = String.Empty;
		int lArrNo = 0;
		
		PubF.gGDArr = PubF.getData(lData,PubF.gSep);
		lData = PubF.gGDArr[1];
		lDataType = PubF.gGDArr[0];
		if (lDataType == "E"){
			return;
		}
		if(lDataType != string.Empty){
			CheckStandardError(lDataType,lData);
		}else if (lDataType == string.Empty){
			Debug.Log("Result_RoomMsgSend ok");
			// On success the input is cleared and both intervals are reset to fixed values; these
			// are the only places in this code that set them.
			ChatF.gInputText = String.Empty;
			ChatF.gInputInterval = 8000;
			// The reply text is appended to the room's stored text and also placed in
			// gRoomInsertMsg before PushMsg runs.
			ChatF.gRoomMsgStr[ChatF.gRoomArrNo] = ChatF.gRoomMsgStr[ChatF.gRoomArrNo] + lData;
			ChatF.gRoomInsertMsg = lData;
			ChatF.PushMsg();
			// Only a sent message forces the view to the bottom; fetched messages in
			// Result_RoomMsgGet do not.
			ChatF.gMsgMoveBottom = true;
			ChatF.gInputRefreshInterval = 10000;
		}
	}
	
	public static void RoomMsgGet()
	{
		string lSendData = String.Empty;
		lSendData = "MSG05" + PubF.gSep;
		lSendData = lSendData + PubF.CStr(ChatF.gUserRoomNo) + PubF.gSep;
		// The room's last time is sent as stored. It is blank for a room freshly read from MSG03.
		lSendData = lSendData + ChatF.gRoomLastDateTime[ChatF.gRoomArrNo] + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		Debug.Log("lSendData=" + lSendData);
		lSendData = "MSG05" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gMSGIP,gMSGCurPort,lSendData,30);
	}
	
	public static void Result_RoomMsgGet(string lData)
	{
		string lDataType = String.Empty;
		int lArrNo = 0;
		
		PubF.gGDArr = PubF.getData(lData,PubF.gSep);
		lData = PubF.gGDArr[1];
		lDataType = PubF.gGDArr[0];
		if (lDataType == "E"){
			return;
		}
		if(lDataType != string.Empty){
			CheckStandardError(lDataType,lData);
		}else if (lDataType == string.Empty){
			Debug.Log("Result_RoomMsgGet ok");
			Debug.Log("lData=" + lData);
			// Fetched text is appended in the same way as a sent line, but gInputText and
			// gInputInterval are left untouched.
			ChatF.gRoomMsgStr[ChatF.gRoomArrNo] = ChatF.gRoomMsgStr[ChatF.gRoomArrNo] + lData;
			ChatF.gRoomInsertMsg = lData;
			ChatF.PushMsg();
			ChatF.gInputRefreshInterval = 10000;
		}
	}
	
	public static void InsertMessageFromServer(string lData)
	{
		// Index 0 is never used, so the arrays hold at most 100 messages at indexes 1 to 100.
		string[] lDateTime = new string[101];
		long[] lUserID = new long[101];
		long[] lMsgCode = new long[101];
		string[] lMsgFrom = new string[101];
		string[] lMessageSendStr = new string[101];
		
		int lCNum = 0;
		int lArrNo = 0;
		
		PubF.gArr = PubF.getData2(lData,PubF.gSep);
		lArrNo = 0;
		
		// The body starts with a count and then five fields per message: time, user ID, message
		// code, sender, text.
		double lMessageCount = PubF.ArrayNum(PubF.gArr,lArrNo);
		lArrNo++;
		// Counts above 100 are cut to 100. With a count of 150, only the first 100 messages are
		// read and the fields after them are ignored.
		if(lMessageCount > lDateTime.Length - 1){
			lMessageCount = lDateTime.Length - 1;
		}
		
		for(lCNum=1;lCNum<=lMessageCount;lCNum++){
			lDateTime[lCNum] = (string)PubF.ArrayStr(PubF.gArr,lArrNo,false);
			lArrNo++;
			lUserID[lCNum] = (long)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			lMsgCode[lCNum] = (long)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			lMsgFrom[lCNum] = (string)PubF.ArrayStr(PubF.gArr,lArrNo,true);
			lArrNo++;
			// The sender is read with the flag set to true and the time and text with false,
			// matching the flag used for names elsewhere in this code.
			lMessageSendStr[lCNum] = (string)PubF.ArrayStr(PubF.gArr,lArrNo,false);
			lArrNo++;
			lMessageSendStr[lCNum] = TxtF.ChangeSystemMessage(lMessageSendStr[lCNum]);
			// gMessage_UpdateDateTime keeps the largest time seen under string comparison, so the
			// stored time only moves forward. That stored time is what MSG01 and MSG02A send next.
			if(UserGroupF.gMessage_UpdateDateTime.CompareTo(lDateTime[lCNum])<0){
				UserGroupF.gMessage_UpdateDateTime = lDateTime[lCNum];
			}
		}
		//Push From last
		for(lCNum=(int)lMessageCount;lCNum>=1;lCNum--){
			// Messages are handed over from the last read to the first, so message 1 is inserted
			// last.
			UserGroupF.InsertMessage(lDateTime[lCNum],lMessageSendStr[lCNum],lMsgCode[lCNum],lMsgFrom[lCNum]);
		}
		
		// The next refresh time is set to 15 seconds from now, even when the reply held no
		// messages.
		DateTime lWorkTime = System.DateTime.Now;
		lWorkTime = lWorkTime.AddSeconds(15);
		UserGroupF.gMessage_RefreshDateTime = PubF.DateToStr(lWorkTime);
	}
	
	/**
	* Group
	**/
	public static void GroupList()
	{
		string lSendData = String.Empty;
		lSendData = "N01" + PubF.gSep;
		// A random short string goes in the second place of each N request built here and in
		// GroupSend; N02A has two of them.
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		lSendData = "N01" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		// Group requests use gServerIP with gGroupCurPort.
		NetF.NetConnect(gServerIP,gGroupCurPort,lSendData,30);	
	}
	public static void Result_GroupList(string lData)
	{
		string lDataType = String.Empty;
		int lArrNo = 0;
		
		PubF.gGDArr = PubF.getData(lData,PubF.gSep);
		lData = PubF.gGDArr[1];
		lDataType = PubF.gGDArr[0];
		if (lDataType == "E"){
			return;
		}
		if(lDataType != string.Empty){
			CheckStandardError(lDataType,lData);
		}else if (lDataType == string.Empty){
			int lGroupCount = 0;
			int lCNum = 0;
			
			UserGroupF.ClearUserGroupList();
			PubF.gArr = PubF.getData2(lData,PubF.gSep);
			lArrNo=0;
			// The first body field is the player's group ID. If it is 0 the rest is a list of
			// groups; otherwise it is the player's own group, read by FillGroupInfo from the
			// current index.
			PubF.gGRPID = (long)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			// The second field is stored in entry 12 of gDailyEventsCount on both paths.
			PubF.gDailyEventsCount[12]=(int)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			if(PubF.gGRPID==0){
				// Each listed group takes ten fields: ID, user ID, FBID, name, user name, member
				// count, INT, G1, G2, G3.
				UserGroupF.gUserGroupInfo = 0;
				lGroupCount = (int)PubF.ArrayNum(PubF.gArr,lArrNo);
				lArrNo++;
				if(lGroupCount>0){
					// As in the room list, an extra row keeps index 0 as a placeholder when the
					// list starts empty.
					if(UserGroupF.gGroupList_ID.length<=0){
						UserGroupF.PushUserGroupList();
					}
					for(lCNum=1;lCNum<=lGroupCount;lCNum++){
						UserGroupF.PushUserGroupList();
						UserGroupF.gGroupList_ID[UserGroupF.gGroupList_ID.length-1] = PubF.ArrayNum(PubF.gArr,lArrNo);
						lArrNo++;
						UserGroupF.gGroupList_UserID[UserGroupF.gGroupList_ID.length-1] = PubF.ArrayNum(PubF.gArr,lArrNo);
						lArrNo++;
						UserGroupF.gGroupList_FBID[UserGroupF.gGroupList_ID.length-1] = PubF.ArrayStr(PubF.gArr,lArrNo,false);
						lArrNo++;
						UserGroupF.gGroupList_Name[UserGroupF.gGroupList_ID.length-1] = PubF.ArrayStr(PubF.gArr,lArrNo,true);
						lArrNo++;
						UserGroupF.gGroupList_UserName[UserGroupF.gGroupList_ID.length-1] = PubF.ArrayStr(PubF.gArr,lArrNo,true);
						lArrNo++;
						UserGroupF.gGroupList_Member[UserGroupF.gGroupList_ID.length-1] = PubF.ArrayNum(PubF.gArr,lArrNo);
						lArrNo++;
						UserGroupF.gGroupList_INT[UserGroupF.gGroupList_ID.length-1] = PubF.ArrayNum(PubF.gArr,lArrNo);
						lArrNo++;
						UserGroupF.gGroupList_G1[UserGroupF.gGroupList_ID.length-1] = PubF.ArrayNum(PubF.gArr,lArrNo);
						lArrNo++;
						UserGroupF.gGroupList_G2[UserGroupF.gGroupList_ID.length-1] = PubF.ArrayNum(PubF.gArr,lArrNo);
						lArrNo++;
						UserGroupF.gGroupList_G3[UserGroupF.gGroupList_ID.length-1] = PubF.ArrayNum(PubF.gArr,lArrNo);
						lArrNo++;
					}
				}
			}else{
				// FillGroupInfo is given lArrNo = 2, the index just after the group ID and the
				// daily count.
				FillGroupInfo(lArrNo);
			}
			// Both refresh flags are cleared so the invite and member pages read their lists again
			// when opened.
			UserGroupF.gGroupInfo_InviteMemberRefresh = false;
			UserGroupF.gGroupInfo_GroupMemberRefresh = false;
			PubF.gGroupAction = 0;
			// On the own-group path lGroupCount stays 0, so this log shows 0.
			Debug.Log("Group Count="+lGroupCount);
			// The group data is treated as current for 30 minutes from now; the scene change
			// follows.
			UserGroupF.gGroup_UpdateTime = System.DateTime.Now.AddMinutes(30);
			LoadingBoxF.GoScene("UserGroup");
		}
	}
	
	public static void GroupCreate()
	{
		string lSendData = String.Empty;
		lSendData = "N02A" + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
		// The group name is UTF-8 converted like every free text sent here; gTranNo follows it.
		lSendData = lSendData + PubF.gStrToUTF8(UserGroupF.gInputGroupName) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		lSendData = "N02A" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gServerIP,gGroupCurPort,lSendData,30);	
	}
	public static void Result_GroupCreate(string lData)
	{
		// Create passes its base code "N02", not "N02A", to GroupReply as the code to resend.
		string lDataType = GroupReply(lData, "N02", true);
		if (lDataType == "E"){
			// "E" 1 is the only create error with its own message; "E" 9 and others are handled
			// inside GroupReply.
			if (PubF.ArrayNum(PubF.gArr,0) == 1)
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_NameExists"),1);
		}else if (lDataType == String.Empty){
			// The new group's record, with the player as its leader.
			FillGroupInfo(0);
			UserGroupF.gGroupInfo_InviteMemberRefresh = false;
			UserGroupF.gGroupInfo_GroupMemberRefresh = false;
			UserGroupF.gGroup_UpdateTime = System.DateTime.Now.AddMinutes(30);
		}
	}
	
	/// <summary>
	/// The group requests below share N01's fields, then the player's group and the request's own
	/// fields (each ended by gSep; the ones that change something end with gTranNo).
	/// </summary>
	public static void GroupSend(string lCode, string lFields)
	{
		// lFields is placed between gGRPID and gConnectCheckKey and must end with gSep itself. For
		// example, N03 sends "ID" + gSep + gTranNo + gSep.
		string lSendData = String.Empty;
		lSendData = lCode + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gGRPID) + PubF.gSep;
		lSendData = lSendData + lFields;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		lSendData = lCode + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gServerIP,gGroupCurPort,lSendData,30);
	}
	
	/// <summary>
	/// Splits a group reply and returns its status; the fields are left in PubF.gArr. A transfer
	/// error retries a request that changes something twice; "E" 9 means the player is no longer in
	/// the group (the screen leaves it); other statuses go to CheckStandardError.
	/// </summary>
	public static string GroupReply(string lData, string lCode, bool lRetry)
	{
		// The body is split into gArr on every status, so on "E" the callers can read gArr[0] as
		// the error number.
		PubF.gGDArr = PubF.getData(lData,PubF.gSep);
		string lDataType = PubF.gGDArr[0];
		PubF.gArr = PubF.getData2(PubF.gGDArr[1],PubF.gSep);
		if (lDataType == "E"){
			// "E" 9 clears the player's group state here, before the caller sees the status, and
			// the caller then finds no other error number matching.
			if (PubF.ArrayNum(PubF.gArr,0) == 9){
				UserGroupF.QuitGroupProcess();
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_QuitAlready"),1);
			}
		}else if (lDataType == "C" && lRetry && gTranRetry < 2){
			gTranRetry++;
			gTranReset = false;
			gConnectType = lCode;
			gNetProcessStartAgain = true;
		}else if (lDataType != String.Empty){
			CheckStandardError(lDataType,PubF.gGDArr[1]);
		}
		// The status is returned unchanged, so callers still see "C" after a retry is queued and
		// act only on "E" or empty.
		return lDataType;
	}
	
	public static void GroupAddRequest()
	{
		GroupSend("N03", PubF.CStr(UserGroupF.gGroupAddRequestID) + PubF.gSep + PubF.CStr(gTranNo) + PubF.gSep);
	}
	public static void Result_GroupAddRequest(string lData)
	{
		string lDataType = GroupReply(lData, "N03", true);
		if (lDataType == "E"){
			if (PubF.ArrayNum(PubF.gArr,0) == 1)
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_MemberFull",PubF.CStr(PubF.gMaxMember)),1);
		}else if (lDataType == String.Empty){
			// The requested ID is taken out of the displayed group list once the request is
			// accepted by the server.
			UserGroupF.DeleteUserGroupList(UserGroupF.gGroupAddRequestID);
		}
	}
	
	public static void GroupRequestList()
	{
		GroupSend("N04", String.Empty);
	}
	public static void Result_GroupRequestList(string lData)
	{
		int lArrNo = 0;
		int lCNum = 0;
		if (GroupReply(lData, "N04", false) == String.Empty){
			// Each request takes six fields: user ID, FBID, name, INT, G1, G2. The row for request
			// n is index n because of the placeholder.
			UserGroupF.ClearUserGroupRequest();
			int lCount = (int)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			// Index 0 stays empty, as in the group list.
			if (lCount > 0)
				UserGroupF.PushUserGroupRequest();
			for (lCNum=1;lCNum<=lCount;lCNum++){
				UserGroupF.PushUserGroupRequest();
				UserGroupF.gGroupRequest_UserID[lCNum] = PubF.ArrayNum(PubF.gArr,lArrNo);
				lArrNo++;
				UserGroupF.gGroupRequest_FBID[lCNum] = PubF.ArrayStr(PubF.gArr,lArrNo,false);
				lArrNo++;
				UserGroupF.gGroupRequest_UserName[lCNum] = PubF.ArrayStr(PubF.gArr,lArrNo,true);
				lArrNo++;
				UserGroupF.gGroupRequest_INT[lCNum] = PubF.ArrayNum(PubF.gArr,lArrNo);
				lArrNo++;
				UserGroupF.gGroupRequest_G1[lCNum] = PubF.ArrayNum(PubF.gArr,lArrNo);
				lArrNo++;
				UserGroupF.gGroupRequest_G2[lCNum] = PubF.ArrayNum(PubF.gArr,lArrNo);
				lArrNo++;
			}
			// The count is stored as the number of pending invites, and gUserGroupInfo switches to
			// value 2.
			UserGroupF.gGroupInfo_InviteMember = lCount;
			UserGroupF.gGroupInfo_InviteMemberRefresh = true;
			UserGroupF.gUserGroupInfo = 2;
		}
	}
	
	public static void GroupRequestAccept()
	{
		GroupSend("N05", PubF.CStr(UserGroupF.gGroupRequestAccept_UserID) + PubF.gSep + PubF.CStr(gTranNo) + PubF.gSep);
	}
	public static void Result_GroupRequestAccept(string lData)
	{
		string lDataType = GroupReply(lData, "N05", true);
		if (lDataType == "E"){
			// Error 3 still removes the request from the local list, since that user cannot be
			// accepted.
			double lErrNo = PubF.ArrayNum(PubF.gArr,0);
			if (lErrNo == 1)
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_MemberFull",PubF.CStr(PubF.gMaxMember)),1);
			else if (lErrNo == 2)
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_IDError"),1);
			else if (lErrNo == 3){
				UserGroupF.DeleteUserGroupRequest(UserGroupF.gGroupRequestAccept_UserID);
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_UserInGroup"),1);
			}
		}else if (lDataType == String.Empty){
			UserGroupF.gUserGroupScreen = 0;
			UserGroupF.DeleteUserGroupRequest(UserGroupF.gGroupRequestAccept_UserID);
			// On success the body's first field is the group's new member count, and the member
			// list is marked for reloading.
			UserGroupF.gGroupInfo_Member = (int)PubF.ArrayNum(PubF.gArr,0);
			UserGroupF.gGroupInfo_GroupMemberRefresh = false;
		}
	}
	
	public static void GroupChangeInfo()
	{
		// The notice and the invite flag are both sent whatever the type; the server is left to
		// pick by the type.
		GroupSend("N06", PubF.CStr(UserGroupF.gGroupChangeInfo_Type) + PubF.gSep + PubF.gStrToUTF8(UserGroupF.gGroupChangeInfo_PrivateNotice) + PubF.gSep + PubF.CStr(UserGroupF.gGroupChangeInfo_InviteOpen) + PubF.gSep + PubF.CStr(gTranNo) + PubF.gSep);
	}
	public static void Result_GroupChangeInfo(string lData)
	{
		if (GroupReply(lData, "N06", true) == String.Empty){
			// Type 1 is the leader's notice (the input box of the group info page).
			if (UserGroupF.gGroupChangeInfo_Type == 1)
				UserGroupF.gGroupInfo_PrivateNotice = UserGroupF.gGroupChangeInfo_PrivateNotice;
			else
				UserGroupF.gGroupInfo_InviteOpen = UserGroupF.gGroupChangeInfo_InviteOpen;
		}
	}
	
	public static void GroupRequestDelete()
	{
		GroupSend("N07", PubF.CStr(UserGroupF.gGroupRequestDelete_UserID) + PubF.gSep + PubF.CStr(gTranNo) + PubF.gSep);
	}
	public static void Result_GroupRequestDelete(string lData)
	{
		// The request is removed from the local list only on success.
		if (GroupReply(lData, "N07", true) == String.Empty)
			UserGroupF.DeleteUserGroupRequest(UserGroupF.gGroupRequestDelete_UserID);
	}
	
	public static void GroupMemberList()
	{
		GroupSend("N08", String.Empty);
	}
	/// <summary>
	/// Each member: ID, FBID, name, position, the shirt (body, sleeve, cap: style and 3 colours),
	/// the GI championship G1 G2 G3, this season's point G1 G2 G3, the total INT G1 G2 G3, full
	/// wins, top trainer, top horse, credits in and out, coin in and out. Numbers that the shirt
	/// and the sort read back as int are stored as int.
	/// </summary>
	public static void Result_GroupMemberList(string lData)
	{
		int lArrNo = 0;
		int lCNum = 0;
		int i = 0;
		if (GroupReply(lData, "N08", false) == String.Empty){
			UserGroupF.ClearGroupMemberList();
			// Each member takes 34 fields: 4 for identity and position, 12 for the shirt and 18
			// for the record.
			int lCount = (int)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			if (lCount > 0)
				UserGroupF.PushGroupMemberList();
			for (lCNum=1;lCNum<=lCount;lCNum++){
				UserGroupF.PushGroupMemberList();
				// SortNo starts as the reply order and is then reordered by SortGroupMemberList.
				UserGroupF.gGroupMember_SortNo[lCNum] = lCNum;
				UserGroupF.gGroupMember_UserID[lCNum] = PubF.ArrayNum(PubF.gArr,lArrNo);
				lArrNo++;
				UserGroupF.gGroupMember_FBID[lCNum] = PubF.ArrayStr(PubF.gArr,lArrNo,false);
				lArrNo++;
				UserGroupF.gGroupMember_UserName[lCNum] = PubF.ArrayStr(PubF.gArr,lArrNo,true);
				lArrNo++;
				UserGroupF.gGroupMember_Position[lCNum] = (int)PubF.ArrayNum(PubF.gArr,lArrNo);
				lArrNo++;
				// The array holds references to the UserGroupF arrays, so writing through
				// lShirt[i] fills those arrays. Its order must match the field order of the reply:
				// body, sleeve, cap, each as style then three colours.
				UnityScript.Lang.Array[] lShirt = { UserGroupF.gGroupMember_BodyStyle, UserGroupF.gGroupMember_BodyColour0, UserGroupF.gGroupMember_BodyColour1, UserGroupF.gGroupMember_BodyColour2,
					UserGroupF.gGroupMember_SleeveStyle, UserGroupF.gGroupMember_SleeveColour0, UserGroupF.gGroupMember_SleeveColour1, UserGroupF.gGroupMember_SleeveColour2,
					UserGroupF.gGroupMember_CapStyle, UserGroupF.gGroupMember_CapColour0, UserGroupF.gGroupMember_CapColour1, UserGroupF.gGroupMember_CapColour2 };
				for (i=0;i<lShirt.Length;i++){
					lShirt[i][lCNum] = (int)PubF.ArrayNum(PubF.gArr,lArrNo);
					lArrNo++;
				}
				// The same reference trick fills the 18 record arrays, stored as doubles without a
				// cast.
				UnityScript.Lang.Array[] lRecord = { UserGroupF.gGroupMember_G1_G1, UserGroupF.gGroupMember_G2_G1, UserGroupF.gGroupMember_G3_G1,
					UserGroupF.gGroupMember_CurPoint, UserGroupF.gGroupMember_CurG1, UserGroupF.gGroupMember_CurG2, UserGroupF.gGroupMember_CurG3,
					UserGroupF.gGroupMember_INT, UserGroupF.gGroupMember_G1, UserGroupF.gGroupMember_G2, UserGroupF.gGroupMember_G3,
					UserGroupF.gGroupMember_NoofFullWin, UserGroupF.gGroupMember_NoofTopTrainer, UserGroupF.gGroupMember_NoofTopHorse,
					UserGroupF.gGroupMember_CreditsIn, UserGroupF.gGroupMember_CreditsOut, UserGroupF.gGroupMember_CoinIn, UserGroupF.gGroupMember_CoinOut };
				for (i=0;i<lRecord.Length;i++){
					lRecord[i][lCNum] = PubF.ArrayNum(PubF.gArr,lArrNo);
					lArrNo++;
				}
				// The sort keys of pages 1, 2 and 3: the numbers shown there, each padded to 8 digits.
				UserGroupF.gGroupMember_SortG1Record[lCNum] = GroupSortKey(UserGroupF.gGroupMember_G1_G1[lCNum], UserGroupF.gGroupMember_G2_G1[lCNum], UserGroupF.gGroupMember_G3_G1[lCNum], 0);
				UserGroupF.gGroupMember_SortCurRecord[lCNum] = GroupSortKey(UserGroupF.gGroupMember_CurPoint[lCNum], UserGroupF.gGroupMember_CurG1[lCNum], UserGroupF.gGroupMember_CurG2[lCNum], UserGroupF.gGroupMember_CurG3[lCNum]);
				UserGroupF.gGroupMember_SortRecord[lCNum] = GroupSortKey(UserGroupF.gGroupMember_INT[lCNum], UserGroupF.gGroupMember_G1[lCNum], UserGroupF.gGroupMember_G2[lCNum], UserGroupF.gGroupMember_G3[lCNum]);
			}
			UserGroupF.gGroupInfo_Member = lCount;
			// Sorting runs after every row and key is filled, using the sort choice already
			// selected.
			UserGroupF.SortGroupMemberList(UserGroupF.gGroupMember_SortBy);
			UserGroupF.gGroupMember_ReloadTex = true;
			UserGroupF.gGroupInfo_GroupMemberRefresh = true;
			// The championship's member choice loads the list without leaving its page.
			if (UserGroupF.gGroupChampFightSelectMember == false)
				UserGroupF.gUserGroupInfo = 3;
		}
	}
	static string GroupSortKey(object l1, object l2, object l3, object l4)
	{
		// Each number is prefixed with eight zeros and cut to its last eight characters, so string
		// order matches number order for values of up to eight digits. For (3, 12, 0, 0) the key
		// is "00000003" + "00000012" + "00000000" + "00000000".
		return PubF.Right("00000000" + PubF.CStr(l1), 8) + PubF.Right("00000000" + PubF.CStr(l2), 8) + PubF.Right("00000000" + PubF.CStr(l3), 8) + PubF.Right("00000000" + PubF.CStr(l4), 8);
	}
	
	public static void GroupLeaderQuitMember()
	{
		GroupSend("N10", PubF.CStr(UserGroupF.gGroupLeaderQuitMember_UserID) + PubF.gSep + PubF.CStr(gTranNo) + PubF.gSep);
	}
	public static void Result_GroupLeaderQuitMember(string lData)
	{
		if (GroupReply(lData, "N10", true) == String.Empty)
			UserGroupF.DeleteGroupMemberList(UserGroupF.gGroupLeaderQuitMember_UserID);
	}
	
	public static void GroupMemberQuit()
	{
		GroupSend("N11", PubF.CStr(gTranNo) + PubF.gSep);
	}
	public static void Result_GroupMemberQuit(string lData)
	{
		if (GroupReply(lData, "N11", true) == String.Empty){
			// A member leaving clears the local group state and shows the same message as being
			// removed by the leader.
			UserGroupF.QuitGroupProcess();
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_QuitAlready"),1);
		}
	}
	
	public static void GroupLeaderMemberPaid()
	{
		// The credits and coin amounts are appended as they stand, without CStr.
		GroupSend("N12", PubF.CStr(UserGroupF.gGroupLeaderPaidMember_UserID) + PubF.gSep + UserGroupF.gGroupLeaderPaidMember_Credits + PubF.gSep + UserGroupF.gGroupLeaderPaidMember_Coin + PubF.gSep + PubF.CStr(gTranNo) + PubF.gSep);
	}
	/// <summary>
	/// Success: the group's credits and coin, the member's credits and coin taken, and the player's
	/// own credits and coin (the leader may give to himself). "E" 1 / 2: the group's credits / coin
	/// are not enough.
	/// </summary>
	public static void Result_GroupLeaderMemberPaid(string lData)
	{
		int lArrNo = 0;
		string lDataType = GroupReply(lData, "N12", true);
		if (lDataType == "E"){
			double lErrNo = PubF.ArrayNum(PubF.gArr,0);
			if (lErrNo == 1){
				// On errors 1 and 2, gArr[1] is the group's current balance; it replaces the shown
				// balance and appears in the message.
				UserGroupF.gGroupInfo_Credits = (long)PubF.ArrayNum(PubF.gArr,1);
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_CreditsNotEnough", PubF.CStr(UserGroupF.gGroupInfo_Credits)),1);
			}else if (lErrNo == 2){
				UserGroupF.gGroupInfo_Coin = (int)PubF.ArrayNum(PubF.gArr,1);
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_CoinNotEnough", PubF.CStr(UserGroupF.gGroupInfo_Coin)),1);
			}
		}else if (lDataType == String.Empty){
			UserGroupF.gUserGroupScreen = 0;
			// Success body: group credits, group coin, member credits out, member coin out, player
			// credits, player coin, at indexes 0 to 5.
			UserGroupF.gGroupInfo_Credits = (long)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			UserGroupF.gGroupInfo_Coin = (int)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			// Rows start at 1 to skip the placeholder. Every row whose ID matches is updated, and
			// the index still moves past indexes 2 and 3 when no row matches.
			for (int lNo=1; lNo < UserGroupF.gGroupMember_UserID.length; lNo++)
			if (Convert.ToInt64(UserGroupF.gGroupMember_UserID[lNo]) == UserGroupF.gGroupLeaderPaidMember_UserID){
				UserGroupF.gGroupMember_CreditsOut[lNo] = PubF.ArrayNum(PubF.gArr,lArrNo);
				UserGroupF.gGroupMember_CoinOut[lNo] = PubF.ArrayNum(PubF.gArr,lArrNo + 1);
			}
			lArrNo += 2;
			// The player's own totals are updated too, since the paid member can be the leader.
			PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
		}
	}
	
	public static void GroupChangeLeader()
	{
		GroupSend("N13", PubF.CStr(UserGroupF.gGroupChangeLeader_UserID) + PubF.gSep + PubF.CStr(gTranNo) + PubF.gSep);
	}
	/// <summary>
	/// The player becomes a member; the member list is read again for the new positions.
	/// </summary>
	public static void Result_GroupChangeLeader(string lData)
	{
		if (GroupReply(lData, "N13", true) == String.Empty){
			// The player's position is set to 0, and the new leader's ID and name are copied from
			// the values chosen before the request.
			PubF.gGRPPosition = 0;
			UserGroupF.gGroupInfo_UserID = UserGroupF.gGroupChangeLeader_UserID;
			UserGroupF.gGroupInfo_UserName = UserGroupF.gGroupChangeLeader_UserName;
			UserGroupF.gGroupInfo_GroupMemberRefresh = false;
			// Setting gConnectType to "N08" with gNetProcessStartAgain queues the member list
			// read, which brings back the new positions.
			gConnectType = "N08";
			gNetProcessStartAgain = true;
		}
	}
	
	public static void GroupDeleteRecord()
	{
		GroupSend("N14", PubF.CStr(UserGroupF.gGroupDeleteRecordType) + PubF.gSep + PubF.CStr(gTranNo) + PubF.gSep);
	}
	public static void Result_GroupDeleteRecord(string lData)
	{
		if (GroupReply(lData, "N14", true) == String.Empty){
			// After deleting a record the member list is marked stale and read again through N08.
			UserGroupF.gGroupInfo_GroupMemberRefresh = false;
			gConnectType = "N08";
			gNetProcessStartAgain = true;
		}
	}
	
	public static void GroupChampInAdd()
	{
		GroupSend("N15", PubF.CStr(UserGroupF.gGroupTempChampIn_Count) + PubF.gSep + PubF.CStr(gTranNo) + PubF.gSep);
	}
	/// <summary>
	/// Success: the race count of the group's championship, whose members are read next.
	/// </summary>
	public static void Result_GroupChampInAdd(string lData)
	{
		if (GroupReply(lData, "N15", true) == String.Empty){
			// gArr[0] is the race count; RaceF turns it into the shown start time before the
			// championship list is requested through N16.
			UserGroupF.gGroupInfo_ChampIn_Count = (long)PubF.ArrayNum(PubF.gArr,0);
			UserGroupF.gGroupInfo_ChampIn_StartTime = RaceF.getDateTimeFromRacCount(UserGroupF.gGroupInfo_ChampIn_Count);
			gConnectType = "N16";
			gNetProcessStartAgain = true;
		}
	}
	
	public static void GroupChampInList()
	{
		// This read sends no gTranNo and its reply uses lRetry false, so it is never resent by
		// GroupReply.
		GroupSend("N16", PubF.CStr(UserGroupF.gGroupInfo_ChampIn_Count) + PubF.gSep);
	}
	/// <summary>
	/// Each member of the championship: ID, FBID, name, point, INT, G1, G2, G3, first, second,
	/// third, fourth, lost.
	/// </summary>
	public static void Result_GroupChampInList(string lData)
	{
		int lArrNo = 0;
		int lCNum = 0;
		if (GroupReply(lData, "N16", false) == String.Empty){
			UserGroupF.ClearGroupChampInList();
			int lCount = (int)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			if (lCount > 0)
				UserGroupF.PushGroupChampInList();
			for (lCNum=1;lCNum<=lCount;lCNum++){
				UserGroupF.PushGroupChampInList();
				UserGroupF.gGroupChampIn_UserID[lCNum] = PubF.ArrayNum(PubF.gArr,lArrNo);
				lArrNo++;
				UserGroupF.gGroupChampIn_FBID[lCNum] = PubF.ArrayStr(PubF.gArr,lArrNo,false);
				lArrNo++;
				UserGroupF.gGroupChampIn_UserName[lCNum] = PubF.ArrayStr(PubF.gArr,lArrNo,true);
				lArrNo++;
				// After ID, FBID and name, ten numbers fill these arrays in this order, giving 13
				// fields per member.
				UnityScript.Lang.Array[] lRecord = { UserGroupF.gGroupChampIn_Point, UserGroupF.gGroupChampIn_INT, UserGroupF.gGroupChampIn_G1, UserGroupF.gGroupChampIn_G2, UserGroupF.gGroupChampIn_G3,
					UserGroupF.gGroupChampIn_First, UserGroupF.gGroupChampIn_Second, UserGroupF.gGroupChampIn_Third, UserGroupF.gGroupChampIn_Fourth, UserGroupF.gGroupChampIn_Lost };
				for (int i=0;i<lRecord.Length;i++){
					lRecord[i][lCNum] = PubF.ArrayNum(PubF.gArr,lArrNo);
					lArrNo++;
				}
			}
			UserGroupF.gGroupChampIn_Refresh = true;
			// The race number at the time of reading is kept with the refresh flag.
			UserGroupF.gGroupChampIn_Refresh_RacNo = RaceF.gRAIRacNo;
			UserGroupF.gUserGroupInfo = 6;
		}
	}
	
	public static void GroupChampInDelete()
	{
		GroupSend("N17", PubF.CStr(UserGroupF.gGroupInfo_ChampIn_Count) + PubF.gSep + PubF.CStr(gTranNo) + PubF.gSep);
	}
	public static void Result_GroupChampInDelete(string lData)
	{
		if (GroupReply(lData, "N17", true) == String.Empty){
			// The count is cleared to 0 along with the list on success.
			UserGroupF.gGroupInfo_ChampIn_Count = 0;
			UserGroupF.ClearGroupChampInList();
		}
	}
	
	public static void GroupChampFightList()
	{
		GroupSend("N18", String.Empty);
	}
	public static void Result_GroupChampFightList(string lData)
	{
		if (GroupReply(lData, "N18", false) == String.Empty){
			// The fight list is parsed from the raw body string, not from gArr.
			FillGroupChampFightList(PubF.gGDArr[1]);
			UserGroupF.gGroupChampFightList_Refresh = true;
			UserGroupF.gGroupChampFightList_Refresh_RacNo = RaceF.gRAIRacNo;
			UserGroupF.gUserGroupInfo = 8;
		}
	}
	
	public static void GroupChampFightAdd()
	{
		// The stake inputs and the chosen member list are sent as raw strings between the count
		// and gTranNo.
		GroupSend("N19", PubF.CStr(UserGroupF.gGroupTempChampFight_Count) + PubF.gSep + UserGroupF.gInputChampFight_Credits + PubF.gSep + UserGroupF.gInputChampFight_Coin + PubF.gSep + UserGroupF.gGroupTempChampFight_MemberList + PubF.gSep + PubF.CStr(gTranNo) + PubF.gSep);
	}
	/// <summary>
	/// Success: the race count of the group's fight; the list is read again with the new challenge.
	/// "E" 1 / 2: the group's credits / coin are less than the stake.
	/// </summary>
	public static void Result_GroupChampFightAdd(string lData)
	{
		string lDataType = GroupReply(lData, "N19", true);
		// The stake errors are shown first; on success the new race count is stored and the list
		// is read again through N18.
		GroupChampFightStakeError(lDataType);
		if (lDataType == String.Empty){
			UserGroupF.gGroupInfo_ChampFight_Count = (long)PubF.ArrayNum(PubF.gArr,0);
			UserGroupF.gGroupInfo_ChampFight_StartTime = RaceF.getDateTimeFromRacCount(UserGroupF.gGroupInfo_ChampFight_Count);
			UserGroupF.gGroupChampFightDetail_Refresh = false;
			gConnectType = "N18";
			gNetProcessStartAgain = true;
		}
	}
	static void GroupChampFightStakeError(string lDataType)
	{
		// Only "E" replies are handled; "E" 9 has already been handled in GroupReply and matches
		// none of these numbers.
		if (lDataType != "E")
			return;
		double lErrNo = PubF.ArrayNum(PubF.gArr,0);
		// For errors 1 and 2, gArr[1] is the group's balance shown in the message; error 3 shows a
		// fixed text.
		if (lErrNo == 1)
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_CreditsNotEnough", PubF.CStr(PubF.ArrayNum(PubF.gArr,1))),1);
		else if (lErrNo == 2)
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_CoinNotEnough", PubF.CStr(PubF.ArrayNum(PubF.gArr,1))),1);
		else if (lErrNo == 3)
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_ChampFightRecordExpired"),1);
	}
	
	public static void GroupChampFightAccept()
	{
		// The challenging group's ID and race count identify the challenge; the chosen member list
		// goes with them.
		GroupSend("N21", PubF.CStr(UserGroupF.gGroupTempChampFight_GRP_ID) + PubF.gSep + PubF.CStr(UserGroupF.gGroupTempChampFight_Count) + PubF.gSep + UserGroupF.gGroupTempChampFight_MemberList + PubF.gSep + PubF.CStr(gTranNo) + PubF.gSep);
	}
	/// <summary>
	/// Success: the race count of the group's fight; the accepted challenge leaves the list. "E" 1 /
	/// 2 as for N19, 3: the challenge is no longer open.
	/// </summary>
	public static void Result_GroupChampFightAccept(string lData)
	{
		string lDataType = GroupReply(lData, "N21", true);
		GroupChampFightStakeError(lDataType);
		if (lDataType == String.Empty){
			UserGroupF.gGroupInfo_ChampFight_Count = (long)PubF.ArrayNum(PubF.gArr,0);
			UserGroupF.gGroupInfo_ChampFight_StartTime = RaceF.getDateTimeFromRacCount(UserGroupF.gGroupInfo_ChampFight_Count);
			UserGroupF.gGroupChampFightDetail_Refresh = false;
			// The list is walked backwards from the end down to 1, so removing a row does not
			// shift rows still to be checked. A row is removed only when both its group ID and its
			// race count match the accepted challenge.
			for (int lNo=UserGroupF.gGroupChampFight_GRP_ID1.length-1; lNo >= 1; lNo--)
				if (Convert.ToInt64(UserGroupF.gGroupChampFight_GRP_ID1[lNo]) == UserGroupF.gGroupTempChampFight_GRP_ID && Convert.ToInt64(UserGroupF.gGroupChampFight_RaceCount[lNo]) == UserGroupF.gGroupTempChampFight_Count)
					UserGroupF.RemoveGroupChampFightList(lNo);
		}
	}
}
