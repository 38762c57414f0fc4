/*
 * Sends queries to the record server and parses the replies into RecordF's parallel arrays. Every
 * request method here builds a gSep-joined field list (its request code, version, language, device
 * type, connect key and connect time, plus any extra field), encodes it, puts the plain code in
 * front again and ends it with gInd, then passes it to NetF.NetConnect. Every Result_ method
 * splits the reply into a result code and a payload, returns quietly on "E", hands any other
 * non-empty code to CheckStandardError, and on an empty code reads the payload field by field with
 * a running index. Parsing goes through the shared statics PubF.gGDArr and PubF.gArr, so one reply
 * has to be fully handled before the next is parsed. Successful parses end by recording a refresh
 * marker taken from RaceF or from the clock.
 */
using UnityEngine;
using System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using Boo.Lang;
using BooCompiled_NetF = NetF;

public partial class NetProcessF:MonoBehaviour
{
	/// <summary>
	/// Parses the previous-period top-trainer reply: a row count, then rows of 12 fields (UserID,
	/// FBID, UserName, INT, G1–G3, First–Fourth, Lost) read strictly in that order. With a count of
	/// 2, row one comes from indices 1–12 and row two from 13–24.
	/// </summary>
	public static void Result_RecordUserTopTrainerPrev (string  lData)
	{
		string lResult= string .Empty; 
		int lIndex= 0;
		// getData yields the result code at index 0 and the payload at index 1; the payload
		// replaces lData, so later steps see only the body.
		PubF.gGDArr= PubF. getData(lData,PubF.gSep); 
		lData= PubF.gGDArr[1]; 
		lResult= PubF.gGDArr[0];
		// "E" ends handling without reporting anything and without touching RecordF.
		if (lResult=="E"){
			return ;
		}
		// Any other non-empty result code is passed on with the payload as an error, and the
		// record arrays are left as they were.
		if (lResult!=string .Empty){
			CheckStandardError(lResult,lData); 
		}
		else{
			if (lResult==string .Empty){
				Debug.Log("Result_RecordUserTopTrainerPrev ok" );
				float lCount= 0;
				// getData2 splits the payload again on the same separator into PubF.gArr, a shared
				// static that the next handler overwrites.
				PubF.gArr= PubF. getData2(lData,PubF.gSep); 
				lIndex=0;
				// Index 0 holds the row count. lIndex then advances by one per field, so the read
				// order below must match the server's field order exactly.
				float lDataCount= (float)PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
				for( lCount= 1;lCount<= lDataCount;lCount+=1) {
					// When the arrays are empty, an extra push is made first, so the first row
					// lands at index 1 and index 0 stays unfilled. After that, or if rows are
					// already present, there is one push per row.
					if (RecordF.gRecordUserTopTrainerPrev_UserID.length<= 0 ){
						RecordF. PushRecordUserTopTrainerPrev() ; 
					}
					RecordF.PushRecordUserTopTrainerPrev() ; 
					// Every field is written at UserID.length-1, so this relies on the push having
					// grown UserID and all its sibling arrays by one slot together.
					RecordF.gRecordUserTopTrainerPrev_UserID[RecordF.gRecordUserTopTrainerPrev_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordUserTopTrainerPrev_FBID[RecordF.gRecordUserTopTrainerPrev_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,false ) ; lIndex +=1 ; 
					// The last ArrayStr argument is true for display names and false for FBID; a
					// new string field has to pick one of these settings.
					RecordF.gRecordUserTopTrainerPrev_UserName[RecordF.gRecordUserTopTrainerPrev_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,true ) ; lIndex +=1 ; 
					RecordF.gRecordUserTopTrainerPrev_INT[RecordF.gRecordUserTopTrainerPrev_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordUserTopTrainerPrev_G1[RecordF.gRecordUserTopTrainerPrev_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordUserTopTrainerPrev_G2[RecordF.gRecordUserTopTrainerPrev_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordUserTopTrainerPrev_G3[RecordF.gRecordUserTopTrainerPrev_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordUserTopTrainerPrev_First[RecordF.gRecordUserTopTrainerPrev_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordUserTopTrainerPrev_Second[RecordF.gRecordUserTopTrainerPrev_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordUserTopTrainerPrev_Third[RecordF.gRecordUserTopTrainerPrev_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordUserTopTrainerPrev_Fourth[RecordF.gRecordUserTopTrainerPrev_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordUserTopTrainerPrev_Lost[RecordF.gRecordUserTopTrainerPrev_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
				}
				// The current RaceF.gRAICount becomes this list's refresh marker, and it is set
				// only after all rows are parsed.
				RecordF.gRecordUserTopTrainerPrev_RefreshCount= RaceF.gRAICount; 
				Debug.Log("RecordF.gRecordUserTopTrainerPrev_RefreshCount="+ RecordF.gRecordUserTopTrainerPrev_RefreshCount.ToString()) ; 
			}
		}
	}
	
	/// <summary>
	/// Requests the number-of-tops trainer list under code D20, with no extra field beyond the
	/// common ones.
	/// </summary>
	public static void RecordUserNoofTopTrainer ()
	{
		string lSendData= string .Empty; 
		lSendData= "D20" + PubF.gSep; 
		lSendData= lSendData + PubF.gVersion + PubF.gSep; 
		lSendData= lSendData + PubF.CStr(PubF.gLang) + PubF.gSep; 
		lSendData= lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep; 
		lSendData= lSendData + NetProcessF.gConnectCheckKey+PubF.gSep; 
		lSendData= lSendData + NetProcessF.gConnectTime+PubF.gSep; 
		// The whole inner text, including its own D20, is encoded. The plain code is then put in
		// front again, outside the encoded part, and gInd ends the message.
		lSendData= "D20" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd; 
		// Goes to the record server address and port held in gRecordIP and gRecordCurPort, as
		// every request in this class does.
		BooCompiled_NetF. NetConnect(NetProcessF.gRecordIP,NetProcessF.gRecordCurPort,lSendData,30 ); 
	}
	
	/// <summary>
	/// Parses the number-of-tops reply: a row count, then 4 fields per row (UserID, FBID, UserName,
	/// NoofTop). Two rows use indices 1–4 and 5–8.
	/// </summary>
	public static void Result_RecordUserNoofTopTrainer (string  lData)
	{
		string lResult= string .Empty; 
		int lIndex= 0;
		PubF.gGDArr= PubF. getData(lData,PubF.gSep); 
		lData= PubF.gGDArr[1]; 
		lResult= PubF.gGDArr[0];
		if (lResult=="E"){
			return ;
		}
		if (lResult!=string .Empty){
			CheckStandardError(lResult,lData); 
		}
		else{
			if (lResult==string .Empty){
				Debug.Log("Result_RecordUserNoofTopTrainer ok" );
				float lCount= 0;
				PubF.gArr= PubF. getData2(lData,PubF.gSep); 
				lIndex=0;
				float lDataCount= (float)PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
				for( lCount= 1;lCount<= lDataCount;lCount+=1) {
					// The same first-fill rule applies: the first row goes to index 1 when the
					// arrays start empty.
					if (RecordF.gRecordUserNoofTopTrainer_UserID.length<= 0 ){
						RecordF. PushRecordUserNoofTopTrainer() ; 
					}
					RecordF.PushRecordUserNoofTopTrainer() ; 
					RecordF.gRecordUserNoofTopTrainer_UserID[RecordF.gRecordUserNoofTopTrainer_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordUserNoofTopTrainer_FBID[RecordF.gRecordUserNoofTopTrainer_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,false ) ; lIndex +=1 ; 
					RecordF.gRecordUserNoofTopTrainer_UserName[RecordF.gRecordUserNoofTopTrainer_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,true ) ; lIndex +=1 ; 
					RecordF.gRecordUserNoofTopTrainer_NoofTop[RecordF.gRecordUserNoofTopTrainer_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
				}
				// The refresh marker is stamped from gRAICount, as in the previous-period list.
				RecordF.gRecordUserNoofTopTrainer_RefreshCount= RaceF.gRAICount; 
			}
		}
	}
	
	/// <summary>
	/// Requests the full-win list under code D07, using the same layout and send path as the D20
	/// request.
	/// </summary>
	public static void RecordFullWin ()
	{
		string lSendData= string .Empty; 
		lSendData= "D07" + PubF.gSep; 
		lSendData= lSendData + PubF.gVersion + PubF.gSep; 
		lSendData= lSendData + PubF.CStr(PubF.gLang) + PubF.gSep; 
		lSendData= lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep; 
		lSendData= lSendData + NetProcessF.gConnectCheckKey+PubF.gSep; 
		lSendData= lSendData + NetProcessF.gConnectTime+PubF.gSep; 
		lSendData= "D07" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd; 
		BooCompiled_NetF. NetConnect(NetProcessF.gRecordIP,NetProcessF.gRecordCurPort,lSendData,30 ); 
	}
	
	/// <summary>
	/// Full-win rows have 5 fields and, unlike the trainer lists, start with a DateTime string read
	/// before UserID. Rows go into the gRecordUserFullWin arrays after each PushRecordFullWin call.
	/// </summary>
	public static void Result_RecordFullWin (string  lData)
	{
		string lResult= string .Empty; 
		int lIndex= 0;
		PubF.gGDArr= PubF. getData(lData,PubF.gSep); 
		lData= PubF.gGDArr[1]; 
		lResult= PubF.gGDArr[0];
		if (lResult=="E"){
			return ;
		}
		if (lResult!=string .Empty){
			CheckStandardError(lResult,lData); 
		}
		else{
			if (lResult==string .Empty){
				Debug.Log("Result_RecordFullWin ok" );
				float lCount= 0;
				PubF.gArr= PubF. getData2(lData,PubF.gSep); 
				lIndex=0;
				float lDataCount= (float)PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
				for( lCount= 1;lCount<= lDataCount;lCount+=1) {
					if (RecordF.gRecordUserFullWin_UserID.length<= 0 ){
						RecordF. PushRecordFullWin() ; 
					}
					RecordF.PushRecordFullWin() ; 
					// DateTime is written first, but its slot still comes from UserID.length-1, so
					// the push must already have grown UserID.
					RecordF.gRecordUserFullWin_DateTime[RecordF.gRecordUserFullWin_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,false ) ; lIndex +=1 ; 
					RecordF.gRecordUserFullWin_UserID[RecordF.gRecordUserFullWin_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordUserFullWin_FBID[RecordF.gRecordUserFullWin_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,false ) ; lIndex +=1 ; 
					RecordF.gRecordUserFullWin_UserName[RecordF.gRecordUserFullWin_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,true ) ; lIndex +=1 ; 
					RecordF.gRecordUserFullWin_RacGroup[RecordF.gRecordUserFullWin_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
				}
				RecordF.gRecordUserFullWin_RefreshCount= RaceF.gRAICount; 
			}
		}
	}
	
	/// <summary>
	/// Requests one race series by number under code D08. Unlike the other requests,
	/// gRecordRaceSeries_No is placed between language and device type.
	/// </summary>
	public static void RecordRaceSeries ()
	{
		string lSendData= string .Empty; 
		lSendData= "D08" + PubF.gSep; 
		lSendData= lSendData + PubF.gVersion + PubF.gSep; 
		lSendData= lSendData + PubF.CStr(PubF.gLang) + PubF.gSep; 
		// The series number is read from RecordF when the request is sent, and the reply handler
		// reads it again. It must not change until the reply is parsed, or the reply is filed
		// under the new number.
		lSendData= lSendData + PubF.CStr(RecordF.gRecordRaceSeries_No) + PubF.gSep; 
		lSendData= lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep; 
		lSendData= lSendData + NetProcessF.gConnectCheckKey+PubF.gSep; 
		lSendData= lSendData + NetProcessF.gConnectTime+PubF.gSep; 
		lSendData= "D08" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd; 
		BooCompiled_NetF. NetConnect(NetProcessF.gRecordIP,NetProcessF.gRecordCurPort,lSendData,30 ); 
	}
	
	/// <summary>
	/// Stores a race-series reply as raw text instead of reading rows field by field here.
	/// </summary>
	public static void Result_RecordRaceSeries (string  lData)
	{
		string lResult= string .Empty; 
		int lIndex= 0;
		PubF.gGDArr= PubF. getData(lData,PubF.gSep); 
		lData= PubF.gGDArr[1]; 
		lResult= PubF.gGDArr[0];
		if (lResult=="E"){
			return ;
		}
		if (lResult!=string .Empty){
			CheckStandardError(lResult,lData); 
		}
		else{
			if (lResult==string .Empty){
				Debug.Log("Result_gRecordRaceSeries ok" );
				// Only series numbers from 1 up to Str.Length-1 are stored. With a Str array of
				// length 5, numbers 1–4 are accepted; 0 or 5 drops the reply silently and leaves
				// no refresh stamp.
				if ((RecordF.gRecordRaceSeries_No>=1)&&(RecordF.gRecordRaceSeries_No< RecordF.gRecordRaceSeries_Str.Length)){
					RecordF.gRecordRaceSeries_Str[RecordF.gRecordRaceSeries_No]= lData; 
					RecordF. RaceSeriesStrToArray(RecordF.gRecordRaceSeries_No) ; 
					// The refresh count is kept per series, so refreshing one series leaves the
					// other series' markers alone.
					RecordF.gRecordRaceSeries_RefreshCount[RecordF.gRecordRaceSeries_No]= RaceF.gRAICount; 
				}
			}
		}
	}

	/// <summary>
	/// Requests the horse championship list under code D09A, sending the current
	/// gRecordHorseChamp_Start after device type.
	/// </summary>
	public static void RecordHorseChamp ()
	{
		string lSendData= string .Empty; 
		lSendData= "D09A" + PubF.gSep; 
		lSendData= lSendData + PubF.gVersion + PubF.gSep; 
		lSendData= lSendData + PubF.CStr(PubF.gLang) + PubF.gSep; 
		lSendData= lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep; 
		lSendData= lSendData + PubF.CStr(RecordF.gRecordHorseChamp_Start) + PubF.gSep; 
		lSendData= lSendData + NetProcessF.gConnectCheckKey+PubF.gSep; 
		lSendData= lSendData + NetProcessF.gConnectTime+PubF.gSep; 
		lSendData= "D09A" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd; 
		BooCompiled_NetF. NetConnect(NetProcessF.gRecordIP,NetProcessF.gRecordCurPort,lSendData,30 ); 
	}

	/// <summary>
	/// The championship reply has no row count. Index 0 is a new Start value, and 16-field rows
	/// follow until gArr runs out.
	/// </summary>
	public static void Result_RecordHorseChamp (string  lData)
	{
		string lResult= string .Empty; 
		int lIndex= 0;
		PubF.gGDArr= PubF. getData(lData,PubF.gSep); 
		lData= PubF.gGDArr[1]; 
		lResult= PubF.gGDArr[0];
		if (lResult=="E"){
			return ;
		}
		if (lResult!=string .Empty){
			CheckStandardError(lResult,lData); 
		}
		else{
			if (lResult==string .Empty){
				Debug.Log("Result_RecordHorseChamp ok" );
				PubF.gArr= PubF. getData2(lData,PubF.gSep); 
				lIndex=0;
				// The Start value from the reply overwrites the one that was sent, so the next
				// RecordHorseChamp call sends whatever the server returned.
				RecordF.gRecordHorseChamp_Start= ((int)PubF. ArrayNum(PubF.gArr,lIndex)) ; lIndex +=1 ; 
				Debug.Log("RecordF.gRecordHorseChamp_Start="+ RecordF.gRecordHorseChamp_Start.ToString()) ; 
				// Rows are read while any field remains. With 33 entries in gArr (Start plus two
				// full rows) the loop runs twice and stops at lIndex 33. A row starts as soon as
				// one field is left, so the payload has to contain whole rows.
				while( lIndex< PubF.gArr.length) { 
					if (RecordF.gRecordHorseChamp_UserID.length<= 0 ){
						RecordF. PushRecordHorseChamp() ; 
					}
					RecordF.PushRecordHorseChamp() ; 
					// Count and HorseName come before UserID here, but the slot index still comes
					// from UserID.length-1 after the push.
					RecordF.gRecordHorseChamp_Count[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChamp_HorseName[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,true ) ; lIndex +=1 ; 
					RecordF.gRecordHorseChamp_UserID[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChamp_FBID[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,false ) ; lIndex +=1 ; 
					RecordF.gRecordHorseChamp_UserName[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,true ) ; lIndex +=1 ; 
					RecordF.gRecordHorseChamp_Point[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					// CurPoint follows Point. This field is absent from the history rows, which
					// are one field shorter.
					RecordF.gRecordHorseChamp_CurPoint[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChamp_INT[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChamp_G1[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChamp_G2[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChamp_G3[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChamp_First[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChamp_Second[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChamp_Third[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChamp_Fourth[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChamp_Lost[RecordF.gRecordHorseChamp_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
				}
				// The marker is stamped from RaceF.gRAIRacNo, not from gRAICount as in the other
				// lists.
				RecordF.gRecordHorseChamp_RefreshRacNo= RaceF.gRAIRacNo; 
				// Push_GiftList receives 4 and the index of the last row. If UserID is still empty
				// at this point, that index is -1.
				RecordF. Push_GiftList(4,RecordF.gRecordHorseChamp_UserID.length-1) ; 
			}
		}
	}

	/// <summary>
	/// Requests the championship history under code D09H, using the common layout without a start
	/// value.
	/// </summary>
	public static void RecordHorseChampHistory ()
	{
		string lSendData= string .Empty; 
		lSendData= "D09H" + PubF.gSep; 
		lSendData= lSendData + PubF.gVersion + PubF.gSep; 
		lSendData= lSendData + PubF.CStr(PubF.gLang) + PubF.gSep; 
		lSendData= lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep; 
		lSendData= lSendData + NetProcessF.gConnectCheckKey+PubF.gSep; 
		lSendData= lSendData + NetProcessF.gConnectTime+PubF.gSep; 
		lSendData= "D09H" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd; 
		BooCompiled_NetF. NetConnect(NetProcessF.gRecordIP,NetProcessF.gRecordCurPort,lSendData,30 ); 
	}

	/// <summary>
	/// History rows carry 15 fields, the championship fields without CurPoint, and they follow a
	/// row count as in the trainer lists.
	/// </summary>
	public static void Result_RecordHorseChampHistory (string  lData)
	{
		string lResult= string .Empty; 
		int lIndex= 0;
		PubF.gGDArr= PubF. getData(lData,PubF.gSep); 
		lData= PubF.gGDArr[1]; 
		lResult= PubF.gGDArr[0];
		if (lResult=="E"){
			return ;
		}
		if (lResult!=string .Empty){
			CheckStandardError(lResult,lData); 
		}
		else{
			if (lResult==string .Empty){
				Debug.Log("Result_RecordHorseChampHistory ok" );
				float lCount= 0;
				PubF.gArr= PubF. getData2(lData,PubF.gSep); 
				lIndex=0;
				float lDataCount= (float)PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
				for( lCount= 1;lCount<= lDataCount;lCount+=1) {
					if (RecordF.gRecordHorseChampHistory_UserID.length<= 0 ){
						RecordF. PushRecordHorseChampHistory() ; 
					}
					RecordF.PushRecordHorseChampHistory() ; 
					// Count and HorseName lead the row here too, and HorseName is read with the
					// display-name flag set to true.
					RecordF.gRecordHorseChampHistory_Count[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChampHistory_HorseName[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,true ) ; lIndex +=1 ; 
					RecordF.gRecordHorseChampHistory_UserID[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChampHistory_FBID[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,false ) ; lIndex +=1 ; 
					RecordF.gRecordHorseChampHistory_UserName[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,true ) ; lIndex +=1 ; 
					RecordF.gRecordHorseChampHistory_Point[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChampHistory_INT[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChampHistory_G1[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChampHistory_G2[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChampHistory_G3[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChampHistory_First[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChampHistory_Second[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChampHistory_Third[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChampHistory_Fourth[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseChampHistory_Lost[RecordF.gRecordHorseChampHistory_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
				}
				
				// The next refresh time is built from the first 10 characters of DateToStr(now),
				// taken as today's date, plus " 00:15:00".
				RecordF.gRecordHorseChampHistory_RefreshTime= PubF.Left(PubF.DateToStr(DateTime.Now),10) + " 00:15:00"; 
				// If that time has already passed, judged by string comparison against now,
				// tomorrow's date is used instead. At 14:00, today's 00:15 is past, so the refresh
				// moves to tomorrow at 00:15; at 00:10, today's 00:15 is kept. This works only if
				// DateToStr gives a fixed-width, year-first text whose order matches time order.
				if (RecordF.gRecordHorseChampHistory_RefreshTime.CompareTo(PubF.DateToStr(DateTime.Now))<0){
					RecordF.gRecordHorseChampHistory_RefreshTime= PubF.Left(PubF.DateToStr(DateTime.Now.AddHours(24)),10) + " 00:15:00"; 
				}
				Debug.Log("RecordF.gRecordHorseChampHistory_RefreshTime="+ RecordF.gRecordHorseChampHistory_RefreshTime) ; 
			}
		}
	}

	/// <summary>
	/// Requests the top-horse list under code D10 through the common request path.
	/// </summary>
	public static void RecordHorseTopHorse ()
	{
		string lSendData= string .Empty; 
		lSendData= "D10" + PubF.gSep; 
		lSendData= lSendData + PubF.gVersion + PubF.gSep; 
		lSendData= lSendData + PubF.CStr(PubF.gLang) + PubF.gSep; 
		lSendData= lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep; 
		lSendData= lSendData + NetProcessF.gConnectCheckKey+PubF.gSep; 
		lSendData= lSendData + NetProcessF.gConnectTime+PubF.gSep; 
		lSendData= "D10" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd; 
		BooCompiled_NetF. NetConnect(NetProcessF.gRecordIP,NetProcessF.gRecordCurPort,lSendData,30 ); 
	}

	/// <summary>
	/// Top-horse rows have 14 fields: UserID, FBID, UserName, HorseName, INT, G1–G3, First–Fourth,
	/// Lost and finally RacGroup.
	/// </summary>
	public static void Result_RecordHorseTopHorse (string  lData)
	{
		string lResult= string .Empty; 
		int lIndex= 0;
		PubF.gGDArr= PubF. getData(lData,PubF.gSep); 
		lData= PubF.gGDArr[1]; 
		lResult= PubF.gGDArr[0];
		// The payload is logged before the result check, so error and "E" replies are logged too.
		Debug.Log("lData="+ lData) ; 
		if (lResult=="E"){
			return ;
		}
		if (lResult!=string .Empty){
			CheckStandardError(lResult,lData); 
		}
		else{
			if (lResult==string .Empty){
				Debug.Log("Result_RecordHorseTopHorse ok" );
				float lCount= 0;
				PubF.gArr= PubF. getData2(lData,PubF.gSep); 
				lIndex=0;
				float lDataCount= (float)PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
				for( lCount= 1;lCount<= lDataCount;lCount+=1) {
					if (RecordF.gRecordHorseTopHorse_UserID.length<= 0 ){
						RecordF. PushRecordHorseTopHorse() ; 
					}
					RecordF.PushRecordHorseTopHorse() ; 
					RecordF.gRecordHorseTopHorse_UserID[RecordF.gRecordHorseTopHorse_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseTopHorse_FBID[RecordF.gRecordHorseTopHorse_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,false ) ; lIndex +=1 ; 
					RecordF.gRecordHorseTopHorse_UserName[RecordF.gRecordHorseTopHorse_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,true ) ; lIndex +=1 ; 
					RecordF.gRecordHorseTopHorse_HorseName[RecordF.gRecordHorseTopHorse_UserID.length-1]= PubF. ArrayStr(PubF.gArr,lIndex,true ) ; lIndex +=1 ; 
					RecordF.gRecordHorseTopHorse_INT[RecordF.gRecordHorseTopHorse_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseTopHorse_G1[RecordF.gRecordHorseTopHorse_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseTopHorse_G2[RecordF.gRecordHorseTopHorse_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseTopHorse_G3[RecordF.gRecordHorseTopHorse_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseTopHorse_First[RecordF.gRecordHorseTopHorse_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseTopHorse_Second[RecordF.gRecordHorseTopHorse_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseTopHorse_Third[RecordF.gRecordHorseTopHorse_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseTopHorse_Fourth[RecordF.gRecordHorseTopHorse_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					RecordF.gRecordHorseTopHorse_Lost[RecordF.gRecordHorseTopHorse_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
					// RacGroup is the last field, so a row that starts at index 1 ends at index 14
					// and the next row begins at 15.
					RecordF.gRecordHorseTopHorse_RacGroup[RecordF.gRecordHorseTopHorse_UserID.length-1]= PubF. ArrayNum(PubF.gArr,lIndex) ; lIndex +=1 ; 
				}
				// The refresh marker is stamped from gRAICount only after every counted row has
				// been read.
				RecordF.gRecordHorseTopHorse_RefreshCount= RaceF.gRAICount; 
			}
		}
	}
}
