using UnityEngine;
using System;

public partial class NetProcessF : MonoBehaviour {
	
	/**
	* Mail
	**/
	public static void MailSystemSend()
	{
		string lSendData = String.Empty;
		lSendData = "M03A" + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
		lSendData = lSendData + PubF.CStr(MsgBoxF.gInputBoxToUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gStrToUTF8(MsgBoxF.gInputBoxMessage) + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		// The plain payload, command code included, is encoded as a whole and then prefixed again
		// with the command in clear text and ended with gInd. The server sees the code before it
		// decodes the payload.
		lSendData = "M03A" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gServerIP,gOtherCurPort,lSendData,30);	
	}
		
	public static void Result_MailSystemSend(string lData)
	{
		string lDataType = String.Empty;
		int lArrNo = 0;
		
		PubF.gGDArr = PubF.getData(lData,PubF.gSep);
		lData = PubF.gGDArr[1];
		lDataType = PubF.gGDArr[0];
		// An "E" reply carries an error number. 1 means the recipient's mailbox is full; any other
		// value is treated as an account error that needs a new login.
		if (lDataType == "E"){
			PubF.gArr = PubF.getData2(lData,PubF.gSep);
			lArrNo=0;
			double lErrNo = PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			Debug.Log("lErrNo=" + lErrNo.ToString());
			if(lErrNo==1){
				// Every outcome closes the input box and sets the restart flag before the message
				// box is shown.
				MsgBoxF.gShowInputBox = false;
				MsgBoxF.gInputBoxRestart = true;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Mail_BoxFull"),1);
			}else{
				MsgBoxF.gShowInputBox = false;
				MsgBoxF.gInputBoxRestart = true;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Sys_AccountErrorRelogin"),4);
			}
		}else if(lDataType != String.Empty){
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
		lSendData = lSendData + PubF.CStr(PubF.gGRPID) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gStrToUTF8(PubF.gUserName) + PubF.gSep;
		lSendData = lSendData + PubF.gStrToUTF8(UserGroupF.gMessageSendStr) + PubF.gSep;
		lSendData = lSendData + UserGroupF.gMessage_UpdateDateTime + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		Debug.Log("lSendData=" + lSendData);
		lSendData = "MSG01" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gMSGIP,gMSGCurPort,lSendData,30);	
	}
	public static void Result_MessageSend(string lData)
	{
		string lDataType = String.Empty;
		int lArrNo = 0;
		
		PubF.gGDArr = PubF.getData(lData,PubF.gSep);
		lData = PubF.gGDArr[1];
		lDataType = PubF.gGDArr[0];
		// Error replies to chat and group requests are dropped without any message to the user.
		if (lDataType == "E") return;
		if(lDataType != String.Empty){
			CheckStandardError(lDataType,lData);
		}else if (lDataType == String.Empty){
			InsertMessageFromServer(lData);
			// The composed text is cleared only after the server accepts it, so a failed send
			// leaves it in place to retry.
			UserGroupF.gMessageSendStr = String.Empty;
		}
	}
	
	public static void MessageGet()
	{
		string lSendData = String.Empty;
		lSendData = "MSG02A" + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gGRPID) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		// Sends the newest message timestamp already held, so the server can return only later
		// messages.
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
			// The list is cleared before the count is checked, so a reply with zero rooms leaves
			// it empty.
			ChatF.ClearRoomList();
			int RoomCount = (int)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			if(RoomCount>0){
				for(i=1;i<=RoomCount;i++){
					// Seeds one extra entry when the lists are empty, so the first room lands at
					// index 1 and index 0 stays unused. With 3 rooms the lists end up with 4
					// entries.
					if(ChatF.gRoomNo.length<=0){
						ChatF.PushRoomList();
					}
					ChatF.PushRoomList();
					// Every field of a room is written to the last index, which PushRoomList has
					// just grown. Each room uses exactly four fields: number, description, flag
					// and group id. Reordering these reads would shift every later room.
					ChatF.gRoomNo[ChatF.gRoomNo.length-1] = PubF.ArrayNum(PubF.gArr,lArrNo);
					lArrNo++;
					ChatF.gRoomDesc[ChatF.gRoomNo.length-1] = PubF.ArrayStr(PubF.gArr,lArrNo,true);
					lArrNo++;
					ChatF.gRoomFlag[ChatF.gRoomNo.length-1] = PubF.ArrayNum(PubF.gArr,lArrNo);
					lArrNo++;
					ChatF.gRoomGroupID[ChatF.gRoomNo.length-1] = PubF.ArrayNum(PubF.gArr,lArrNo);
					lArrNo++;
					ChatF.gRoomLastDateTime[ChatF.gRoomNo.length-1] = String.Empty;
					Debug.Log("ChatF.gRoomDesc=" + ChatF.gRoomDesc[ChatF.gRoomNo.length-1]);
				}
				// Called only after every room has been filled, so it sees the complete list.
				ChatF.RoomNoToArr();
				ChatF.gCloseChat = false;
				ChatF.gShowChat = true;
				// A non-zero room number means the player already has a room, so its data is
				// reloaded on first display.
				if(ChatF.gUserRoomNo!=0){
					Debug.Log("Load Data From File");
					ChatF.gRoomFirstLoadData = true;
				}
			}else{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Chat_NoRoom"),1);
			}
		}
	}
	
	public static void RoomMsgSend()
	{
		string lSendData = String.Empty;
		lSendData = "MSG04" + PubF.gSep;
		lSendData = lSendData + PubF.CStr(ChatF.gUserRoomNo) + PubF.gSep;
		// Sends the last timestamp for the current room. gRoomArrNo must be a valid index into the
		// room arrays before this is called.
		lSendData = lSendData + ChatF.gRoomLastDateTime[ChatF.gRoomArrNo] + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gStrToUTF8(PubF.gUserName) + PubF.gSep;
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
			ChatF.gInputText = String.Empty;
			// Success resets both chat timers. These are the same values RoomMsgGet sets, apart
			// from the input interval.
			ChatF.gInputInterval = 8000;
			// The reply text is appended to the room's history and also passed to PushMsg through
			// gRoomInsertMsg.
			ChatF.gRoomMsgStr[ChatF.gRoomArrNo] = ChatF.gRoomMsgStr[ChatF.gRoomArrNo] + lData;
			ChatF.gRoomInsertMsg = lData;
			ChatF.PushMsg();
			ChatF.gMsgMoveBottom = true;
			ChatF.gInputRefreshInterval = 10000;
		}
	}
	
	public static void RoomMsgGet()
	{
		string lSendData = String.Empty;
		lSendData = "MSG05" + PubF.gSep;
		lSendData = lSendData + PubF.CStr(ChatF.gUserRoomNo) + PubF.gSep;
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
			ChatF.gRoomMsgStr[ChatF.gRoomArrNo] = ChatF.gRoomMsgStr[ChatF.gRoomArrNo] + lData;
			ChatF.gRoomInsertMsg = lData;
			ChatF.PushMsg();
			ChatF.gInputRefreshInterval = 10000;
		}
	}
	
	public static void InsertMessageFromServer(string lData)
	{
		string[] lDateTime = new string[101];
		long[] lUserID = new long[101];
		long[] lMsgCode = new long[101];
		string[] lMsgFrom = new string[101];
		string[] lMessageSendStr = new string[101];
		
		int lCNum = 0;
		int lArrNo = 0;
		
		PubF.gArr = PubF.getData2(lData,PubF.gSep);
		lArrNo = 0;
		
		double lMessageCount = PubF.ArrayNum(PubF.gArr,lArrNo);
		lArrNo++;
		// Caps the server-supplied count at 100 so slots 1..100 of the 101-element arrays are
		// never overrun; slot 0 is never used. A count of 250 is read as 100, and the remaining
		// records are left unparsed.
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
			lMessageSendStr[lCNum] = (string)PubF.ArrayStr(PubF.gArr,lArrNo,false);
			lArrNo++;
			lMessageSendStr[lCNum] = TxtF.ChangeSystemMessage(lMessageSendStr[lCNum]);
			// Keeps the newest timestamp seen by plain string comparison, so the timestamps must
			// sort lexically in time order. The stored value is sent back by MessageSend and
			// MessageGet.
			if(UserGroupF.gMessage_UpdateDateTime.CompareTo(lDateTime[lCNum])<0){
				UserGroupF.gMessage_UpdateDateTime = lDateTime[lCNum];
			}
		}
		//Push From last
		for(lCNum=(int)lMessageCount;lCNum>=1;lCNum--){
			UserGroupF.InsertMessage(lDateTime[lCNum],lMessageSendStr[lCNum],lMsgCode[lCNum],lMsgFrom[lCNum]);
		}
		
		// Schedules the next message refresh 15 seconds from now, in local time.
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
		// Adds a random short value to the plain payload before encoding. GroupCreate adds two.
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
			PubF.gGRPID = (long)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			// The second field of the reply is stored in gDailyEventsCount slot 12 before the
			// group branch. It has to be read here so that lArrNo points at the field after it.
			PubF.gDailyEventsCount[12]=(int)PubF.ArrayNum(PubF.gArr,lArrNo);
			lArrNo++;
			// A zero group id means the player is not in a group, so a list of groups to join
			// follows. Otherwise the rest of the reply is handed to FillGroupInfo, starting at the
			// current offset.
			if(PubF.gGRPID==0){
				UserGroupF.gUserGroupInfo = 0;
				lGroupCount = (int)PubF.ArrayNum(PubF.gArr,lArrNo);
				lArrNo++;
				if(lGroupCount>0){
					// Seeds an extra entry when the group list is empty, so parsed groups start at
					// index 1, the same way as the room list.
					if(UserGroupF.gGroupList_ID.length<=0){
						UserGroupF.PushUserGroupList();
					}
					for(lCNum=1;lCNum<=lGroupCount;lCNum++){
						UserGroupF.PushUserGroupList();
						// Each group uses exactly ten fields in this fixed order, and lArrNo
						// advances once per field. Adding or dropping a read misaligns every group
						// after it.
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
				FillGroupInfo(lArrNo);
			}
			UserGroupF.gGroupInfo_InviteMemberRefresh = false;
			UserGroupF.gGroupInfo_GroupMemberRefresh = false;
			PubF.gGroupAction = 0;
			Debug.Log("Group Count="+lGroupCount);
			// The group data is treated as current for 30 minutes from now.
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
		lSendData = lSendData + PubF.gStrToUTF8(UserGroupF.gInputGroupName) + PubF.gSep;
		// Sends the current gTranNo with the create request.
		lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		lSendData = "N02A" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gServerIP,gGroupCurPort,lSendData,30);	
	}
}
