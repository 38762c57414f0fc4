/*
 * Fetches the game's ranking and record tables from the record server and loads each reply into
 * the parallel arrays held by RecordF. Each table has a builder that joins a command code and its
 * parameters with PubF.gSep, encodes them and sends them through NetF.NetConnect, and a Result_
 * handler that takes the reply. Every handler shown first splits the reply into a status and a
 * body: "E" is ignored, any other non-empty status goes to CheckStandardError, and an empty status
 * means success. On success, paged tables save the start value to send in the next request,
 * history tables read a row count first, and most tables stamp themselves with a RaceF counter or
 * a refresh time.
 */
using System;
using Boo.Lang.Runtime;

public partial class NetProcessF : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Asks for one page of the G1 table from RecordF.gRecordUserNoofG1_Start, which
	/// Result_RecordUserNoofG1 sets from each reply. Unlike the champion requests, it sends no user
	/// id.
	/// </summary>
	public static void RecordUserNoofG1()
	{
		string lSendData;

		lSendData = string.Empty;

		// The code is written at both the front of the plain payload and the front of the wrapper,
		// so the server can read it without decoding the body.
		lSendData = "D01" + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(RecordF.gRecordUserNoofG1_Start) + PubF.gSep;
		// The check key and connect time are the last two fields of every request in this class,
		// each followed by a separator.
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;

		// Only the body is passed through EncodeStr. The wrapper is the code, a separator, the
		// encoded body and PubF.gInd to close the message.
		lSendData = "D01" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;

		// The reply comes back through Result_RecordUserNoofG1. The last argument, 30, is the same
		// in every request here.
		NetF.NetConnect( gRecordIP, gRecordCurPort, lSendData, 30);
	}

	/// <summary>
	/// Appends one page of G1 rows to the RecordF arrays and saves the start value to send with the
	/// next page request.
	/// </summary>
	public static void Result_RecordUserNoofG1(string lData)
	{
		string lcMsg;
		int lnI;
		int lLast;

		// getData splits off the status: element 0 is the status and element 1 is the body. The
		// result is stored in the shared PubF.gGDArr, so a later reply overwrites it.
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lcMsg = PubF.gGDArr[0];

		// An "E" status returns at once, so no error handling runs and none of the stored table
		// changes.
		if (lcMsg == "E")
		{
		  return;
		}

		// Any other non-empty status is passed on with the body, and no rows are added.
		if (lcMsg != string.Empty)
		{
		  CheckStandardError(lcMsg, lData);
		}
		else
		{
		  UnityEngine.Debug.Log("Result_RecordUserNoofG1 ok");

		  // getData2 splits the body into the flat field list. PubF.ArrayNum and PubF.ArrayStr
		  // then read it by index, with lnI as a cursor that moves forward on every read.
		  PubF.gArr = PubF.getData2(lData, PubF.gSep);

		  // The start of the next page (0 when none is left), then 13 fields a row until the end,
		  // as in the G1 table with INT before G1. Slot 0 stays reserved.
		  lnI = 0;
		  RecordF.gRecordUserNoofG1_Start = (int)PubF.ArrayNum(PubF.gArr, lnI++);
		  // The loop ends when the cursor reaches the end of the list. For example, a start value
		  // followed by two rows is 1 + 2 × 13 = 27 fields, so the loop runs twice and ends with
		  // lnI at 27.
		  while (lnI < PubF.gArr.length)
		  {
		    // The extra push made when the table is empty puts the first server row at index 1, so
		    // rows already loaded are kept and new pages are added after them.
		    if (RecordF.gRecordUserNoofG1_UserID.length <= 0)
		    {
		      RecordF.PushRecordUserNoofG1();
		    }
		    RecordF.PushRecordUserNoofG1();
		    // Every field of the row is written at this index, which is the last slot of the
		    // UserID array after the push.
		    lLast = RecordF.gRecordUserNoofG1_UserID.length - 1;
		    RecordF.gRecordUserNoofG1_Count[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    // Kept as a whole number: the screen finds the player's own row with Equals.
		    RecordF.gRecordUserNoofG1_UserID[lLast] = (long)PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserNoofG1_FBID[lLast] = PubF.ArrayStr(PubF.gArr, lnI++, false);
		    RecordF.gRecordUserNoofG1_UserName[lLast] = PubF.ArrayStr(PubF.gArr, lnI++, true);
		    RecordF.gRecordUserNoofG1_INT[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserNoofG1_G1[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserNoofG1_G2[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserNoofG1_G3[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserNoofG1_First[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserNoofG1_Second[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserNoofG1_Third[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserNoofG1_Fourth[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserNoofG1_Lost[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		  }
		  // Stamps the table with the RaceF.gRAICount value at load time.
		  RecordF.gRecordUserNoofG1_RefreshCount = RaceF.gRAICount;
		}
	}

	/// <summary>
	/// Asks for one page of the G1 champion table from RecordF.gRecordUserG1Champ_Start and sends
	/// the player's user id. The reply is read by Result_RecordUserG1Champ.
	/// </summary>
	public static void RecordUserG1Champ()
	{
		string lSendData;

		lSendData = string.Empty;

		// As D03: the user id marks the player's own row, the start asks for the next page.
		lSendData = "D02" + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(RecordF.gRecordUserG1Champ_Start) + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;

		lSendData = "D02" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;

		NetF.NetConnect( gRecordIP, gRecordCurPort, lSendData, 30);
	}

	/// <summary>
	/// Appends one page of G1 champion rows, 12 fields each, and moves the player's own rank and
	/// FBID into slot 1 when the player's row is on this page.
	/// </summary>
	public static void Result_RecordUserG1Champ(string lData)
	{
		string lcMsg;
		int lnI;
		
		lcMsg = string.Empty;
		
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lcMsg = PubF.gGDArr[0];
		
		if (lcMsg == "E")
		{
		  return;
		}

		if (lcMsg != string.Empty) 
		{
		  CheckStandardError(lcMsg, lData);
		}
		else if (lcMsg == string.Empty)
		{
		  UnityEngine.Debug.Log("Result_RecordUserG1Champ ok");
		  
		  PubF.gArr = PubF.getData2(lData, PubF.gSep); 
		    
		  lnI=0;
		  // The first field is the start value for the next page request. The log line below
		  // prints it.
		  RecordF.gRecordUserG1Champ_Start = (int)PubF.ArrayNum(PubF.gArr, lnI);
		  lnI++;
		  UnityEngine.Debug.Log("RecordF.gRecordUserG1Champ_Start="+ RecordF.gRecordUserG1Champ_Start );
		  
		  // Each pass reads 12 fields in order: Count, UserID, FBID, UserName, G1, G2, G3, First,
		  // Second, Third, Fourth and Lost. Unlike the G1 table, there is no INT field.
		  while (lnI < PubF.gArr.length) 
		  { 
		    
		    // As in the G1 table, the first push made into an empty table places the first server
		    // row at index 1.
		    if (RecordF.gRecordUserG1Champ_UserID.length <= 0)
		    {
		      RecordF.PushRecordUserG1Champ();
		    
		    }
		    
		    RecordF.PushRecordUserG1Champ();
		    
		    RecordF.gRecordUserG1Champ_Count[RecordF.gRecordUserG1Champ_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1Champ_UserID[RecordF.gRecordUserG1Champ_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1Champ_FBID[RecordF.gRecordUserG1Champ_UserID.length-1] = PubF.ArrayStr(PubF.gArr, lnI, false);
		    lnI++;
		    RecordF.gRecordUserG1Champ_UserName[RecordF.gRecordUserG1Champ_UserID.length-1] = PubF.ArrayStr(PubF.gArr, lnI, true);
		    lnI++;
		    RecordF.gRecordUserG1Champ_G1[RecordF.gRecordUserG1Champ_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1Champ_G2[RecordF.gRecordUserG1Champ_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1Champ_G3[RecordF.gRecordUserG1Champ_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1Champ_First[RecordF.gRecordUserG1Champ_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1Champ_Second[RecordF.gRecordUserG1Champ_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1Champ_Third[RecordF.gRecordUserG1Champ_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1Champ_Fourth[RecordF.gRecordUserG1Champ_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1Champ_Lost[RecordF.gRecordUserG1Champ_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++; 
		    
		    // A row with a Count of 0 and an empty name is filled in with the player's own FBID
		    // (FBF.gFBMeID) and name (PubF.gUserName). EqualityOperator compares the values
		    // through Boo's runtime.
		    if (
		        RuntimeServices.EqualityOperator(RecordF.gRecordUserG1Champ_Count[RecordF.gRecordUserG1Champ_UserID.length-1], 0) && 
		        RuntimeServices.EqualityOperator(RecordF.gRecordUserG1Champ_UserName[RecordF.gRecordUserG1Champ_UserID.length-1], string.Empty)
		       )
		    {
		      RecordF.gRecordUserG1Champ_FBID[RecordF.gRecordUserG1Champ_UserID.length-1] = FBF.gFBMeID;			
		      RecordF.gRecordUserG1Champ_UserName[RecordF.gRecordUserG1Champ_UserID.length-1] = PubF.gUserName;			
		    }
		    
		    // When the row's user id is the player's, its Count and FBID are copied into slot 1.
		    // For example, if the player is on the second page at Count 57, slot 1 shows 57 even
		    // though the row itself sits further down the arrays.
		    if (RuntimeServices.EqualityOperator(PubF.gUserID, RecordF.gRecordUserG1Champ_UserID[RecordF.gRecordUserG1Champ_UserID.length-1]))
		    {
		      RecordF.gRecordUserG1Champ_Count[1] = RecordF.gRecordUserG1Champ_Count[RecordF.gRecordUserG1Champ_UserID.length-1];
		      RecordF.gRecordUserG1Champ_FBID[1] = RecordF.gRecordUserG1Champ_FBID[RecordF.gRecordUserG1Champ_UserID.length-1];
		    }
		    
		  }
		  // Stamps the table with the race number (RaceF.gRAIRacNo) at load time.
		  RecordF.gRecordUserG1Champ_RefreshRacNo = RaceF.gRAIRacNo;		  
		  
		  // Push_GiftList gets list number 2 and the last row index of the table after this page
		  // has been added.
		  RecordF.Push_GiftList(2, RecordF.gRecordUserG1Champ_UserID.length-1);		  
		}
	}

	/// <summary>
	/// Asks for the whole G1 champion history. No user id and no start value are sent, so there is
	/// no paging. The log shows the payload before it is encoded.
	/// </summary>
	public static void RecordUserG1ChampHistory()
	{
		string lSendData;

		lSendData = string.Empty;

		lSendData = "D02H" + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;

		UnityEngine.Debug.Log("lSendData="+lSendData);
		
		lSendData = "D02H" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;  
		
		NetF.NetConnect( gRecordIP, gRecordCurPort, lSendData, 30);
	}
 
	/// <summary>
	/// Loads the G1 champion history and sets the time when it should next be refreshed.
	/// </summary>
	public static void Result_RecordUserG1ChampHistory(string lData)
	{
		string lcMsg;
		int lnI;
		
		lcMsg = string.Empty;
		
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lcMsg = PubF.gGDArr[0];
		
		if (lcMsg == "E")
		{
		  return;
		}

		if (lcMsg != string.Empty) 
		{
		  CheckStandardError(lcMsg, lData);
		}
		else if (lcMsg == string.Empty)
		{
		  UnityEngine.Debug.Log("Result_RecordUserG1ChampHistory ok");
		  
		  PubF.gArr = PubF.getData2(lData, PubF.gSep); 
		    
		  lnI=0;
		  // The first field is the row count. Rows follow with the same 12 fields as the G1
		  // champion table, and the loop runs that many times no matter how long the list is.
		  int lnJ = (int)PubF.ArrayNum(PubF.gArr, lnI);
		  lnI++;
		  
		  // For example, a count of 3 reads fields 1 to 36, and the cursor ends at 37.
		  for (int lnK=1; lnK<=lnJ; lnK++) {  
		    
		    if (RecordF.gRecordUserG1ChampHistory_UserID.length <= 0)
		    {
		      RecordF.PushRecordUserG1ChampHistory();
		    }
		    
		    RecordF.PushRecordUserG1ChampHistory();
		    
		    RecordF.gRecordUserG1ChampHistory_Count[RecordF.gRecordUserG1ChampHistory_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1ChampHistory_UserID[RecordF.gRecordUserG1ChampHistory_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1ChampHistory_FBID[RecordF.gRecordUserG1ChampHistory_UserID.length-1] = PubF.ArrayStr(PubF.gArr, lnI, false);
		    lnI++;
		    RecordF.gRecordUserG1ChampHistory_UserName[RecordF.gRecordUserG1ChampHistory_UserID.length-1] = PubF.ArrayStr(PubF.gArr, lnI, true);
		    lnI++;
		    RecordF.gRecordUserG1ChampHistory_G1[RecordF.gRecordUserG1ChampHistory_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1ChampHistory_G2[RecordF.gRecordUserG1ChampHistory_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1ChampHistory_G3[RecordF.gRecordUserG1ChampHistory_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1ChampHistory_First[RecordF.gRecordUserG1ChampHistory_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1ChampHistory_Second[RecordF.gRecordUserG1ChampHistory_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1ChampHistory_Third[RecordF.gRecordUserG1ChampHistory_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1ChampHistory_Fourth[RecordF.gRecordUserG1ChampHistory_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserG1ChampHistory_Lost[RecordF.gRecordUserG1ChampHistory_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++; 
		    
		  }
		  
		  // Takes the first 10 characters of the DateToStr output, which is the date part, and
		  // adds " 00:15:00" to build today's refresh time.
		  RecordF.gRecordUserG1ChampHistory_RefreshTime = PubF.Left(PubF.DateToStr(System.DateTime.Now), 10) + " 00:15:00";
		  
		  // The comparison is done on strings, so the DateToStr output must sort in time order. At
		  // 10:00, today's 00:15 has already passed, so tomorrow's is used. At 00:05, today's
		  // 00:15 is still ahead and is kept.
		  if (RecordF.gRecordUserG1ChampHistory_RefreshTime.CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0)
		  {
		    RecordF.gRecordUserG1ChampHistory_RefreshTime = PubF.Left(PubF.DateToStr(System.DateTime.Now.AddHours(24)), 10) + " 00:15:00";
		  }
		  
		  UnityEngine.Debug.Log("RecordF.gRecordUserG1ChampHistory_RefreshTime="+ RecordF.gRecordUserG1ChampHistory_RefreshTime);
		}
	}

	/// <summary>
	/// Asks for one page of the G2 champion table with the player's user id and
	/// RecordF.gRecordUserG2Champ_Start, in the same layout as the G1 champion request.
	/// </summary>
	public static void RecordUserG2Champ()
	{
		string lSendData;

		lSendData = string.Empty;

		lSendData = "D32" + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(RecordF.gRecordUserG2Champ_Start) + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;

		lSendData = "D32" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;

		NetF.NetConnect( gRecordIP, gRecordCurPort, lSendData, 30);
	}

	/// <summary>
	/// Appends one page of G2 champion rows and fills in the player's own row and slot 1 the same
	/// way as the G1 champion handler.
	/// </summary>
	public static void Result_RecordUserG2Champ(string lData)
	{
		string lcMsg;
		int lnI;
		int lLast;

		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lcMsg = PubF.gGDArr[0];

		if (lcMsg == "E")
		{
		  return;
		}

		if (lcMsg != string.Empty)
		{
		  CheckStandardError(lcMsg, lData);
		}
		else
		{
		  UnityEngine.Debug.Log("Result_RecordUserG2Champ ok");

		  PubF.gArr = PubF.getData2(lData, PubF.gSep);

		  // The G1 table's layout without G1: the start of the next page, then 11 fields a row
		  // until the end.
		  lnI = 0;
		  // For example, a start value with two rows is 1 + 2 × 11 = 23 fields.
		  RecordF.gRecordUserG2Champ_Start = (int)PubF.ArrayNum(PubF.gArr, lnI++);
		  while (lnI < PubF.gArr.length)
		  {
		    // The extra push into an empty table starts the rows at index 1 here as well.
		    if (RecordF.gRecordUserG2Champ_UserID.length <= 0)
		    {
		      RecordF.PushRecordUserG2Champ();
		    }
		    RecordF.PushRecordUserG2Champ();
		    lLast = RecordF.gRecordUserG2Champ_UserID.length - 1;
		    RecordF.gRecordUserG2Champ_Count[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2Champ_UserID[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2Champ_FBID[lLast] = PubF.ArrayStr(PubF.gArr, lnI++, false);
		    RecordF.gRecordUserG2Champ_UserName[lLast] = PubF.ArrayStr(PubF.gArr, lnI++, true);
		    RecordF.gRecordUserG2Champ_G2[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2Champ_G3[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2Champ_First[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2Champ_Second[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2Champ_Third[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2Champ_Fourth[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2Champ_Lost[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);

		    // The player's own row, as in the G1 table.
		    if (RuntimeServices.EqualityOperator(RecordF.gRecordUserG2Champ_Count[lLast], 0) &&
		        RuntimeServices.EqualityOperator(RecordF.gRecordUserG2Champ_UserName[lLast], string.Empty))
		    {
		      // This fills in the player's own FBID and name, but only on a row with a Count of 0
		      // and an empty name.
		      RecordF.gRecordUserG2Champ_FBID[lLast] = FBF.gFBMeID;
		      RecordF.gRecordUserG2Champ_UserName[lLast] = PubF.gUserName;
		    }
		    // When this row's user id is the player's, its Count and FBID are copied into slot 1.
		    if (RuntimeServices.EqualityOperator(PubF.gUserID, RecordF.gRecordUserG2Champ_UserID[lLast]))
		    {
		      RecordF.gRecordUserG2Champ_Count[1] = RecordF.gRecordUserG2Champ_Count[lLast];
		      RecordF.gRecordUserG2Champ_FBID[1] = RecordF.gRecordUserG2Champ_FBID[lLast];
		    }
		  }
		  RecordF.gRecordUserG2Champ_RefreshRacNo = RaceF.gRAIRacNo;

		  // Push_GiftList gets list number 13 and the table's last row index.
		  RecordF.Push_GiftList(13, RecordF.gRecordUserG2Champ_UserID.length-1);
		}
	}

	/// <summary>
	/// Sends the G2 history request through RecordList with the code "D32H". The request has no
	/// parameters of its own.
	/// </summary>
	public static void RecordUserG2ChampHistory()
	{
		RecordList("D32H");
	}

	/// <summary>
	/// Loads the G2 champion history, which is counted rows in the G2 layout, and sets its next
	/// refresh time.
	/// </summary>
	public static void Result_RecordUserG2ChampHistory(string lData)
	{
		string lcMsg;
		int lnI;
		int lLast;

		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lcMsg = PubF.gGDArr[0];

		if (lcMsg == "E")
		{
		  return;
		}

		if (lcMsg != string.Empty)
		{
		  CheckStandardError(lcMsg, lData);
		}
		else
		{
		  UnityEngine.Debug.Log("Result_RecordUserG2ChampHistory ok");

		  PubF.gArr = PubF.getData2(lData, PubF.gSep);

		  // The row count, then 11 fields a row.
		  lnI = 0;
		  // The loop runs as many times as this count, so the rows must be exactly 11 fields each
		  // for the cursor to stay aligned.
		  int lnJ = (int)PubF.ArrayNum(PubF.gArr, lnI++);
		  for (int lnK=1; lnK<=lnJ; lnK++)
		  {
		    if (RecordF.gRecordUserG2ChampHistory_UserID.length <= 0)
		    {
		      RecordF.PushRecordUserG2ChampHistory();
		    }
		    RecordF.PushRecordUserG2ChampHistory();
		    lLast = RecordF.gRecordUserG2ChampHistory_UserID.length - 1;
		    RecordF.gRecordUserG2ChampHistory_Count[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2ChampHistory_UserID[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2ChampHistory_FBID[lLast] = PubF.ArrayStr(PubF.gArr, lnI++, false);
		    RecordF.gRecordUserG2ChampHistory_UserName[lLast] = PubF.ArrayStr(PubF.gArr, lnI++, true);
		    RecordF.gRecordUserG2ChampHistory_G2[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2ChampHistory_G3[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2ChampHistory_First[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2ChampHistory_Second[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2ChampHistory_Third[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2ChampHistory_Fourth[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		    RecordF.gRecordUserG2ChampHistory_Lost[lLast] = PubF.ArrayNum(PubF.gArr, lnI++);
		  }

		  // Refreshed at the next 00:15, as the G1 history.
		  RecordF.gRecordUserG2ChampHistory_RefreshTime = RecordRefreshTime();
		}
	}
	
	/// <summary>
	/// Asks for one page of the champion table for the group chosen in
	/// RecordF.gRecordUserChamp_RacGroup, and sends the player's user id.
	/// </summary>
	public static void RecordUserChamp()
	{
		string lSendData;

		lSendData = string.Empty;

		lSendData = "D03B" + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;

		// Each group keeps its own start value, so paging through one group does not move the
		// others. The group itself is sent right after the start value.
		lSendData = lSendData + PubF.CStr(RecordF.gRecordUserChamp_Start[RecordF.gRecordUserChamp_RacGroup]) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(RecordF.gRecordUserChamp_RacGroup) + PubF.gSep;

		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		
		UnityEngine.Debug.Log("lSendData="+lSendData);
		
		lSendData = "D03B" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;  
		
		NetF.NetConnect( gRecordIP, gRecordCurPort, lSendData, 30);
	}
 
	/// <summary>
	/// Stores the raw champion body for the current group and passes it on to RecordF for parsing,
	/// without splitting it into fields here.
	/// </summary>
	public static void Result_RecordUserChamp(string lData)
	{
		string lcMsg;
		int lnI;
		
		lcMsg = string.Empty;
		
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lcMsg = PubF.gGDArr[0];
		
		if (lcMsg == "E")
		{
		  return;
		}

		if (lcMsg != string.Empty) 
		{
		  CheckStandardError(lcMsg, lData);
		}
		else if (lcMsg == string.Empty)
		{
		  UnityEngine.Debug.Log("Result_RecordUserChamp ok");
		  
            // The body is saved under the current group before PushStrToRecordUserChamp runs. That
            // call takes no arguments, so the string has to be in place first.
            RecordF.gRecordUserChamp_RecordStr[RecordF.gRecordUserChamp_RacGroup] = lData;
		    RecordF.PushStrToRecordUserChamp();
			// The race number is stamped for this group only.
			RecordF.gRecordUserChamp_RefreshRacNo[RecordF.gRecordUserChamp_RacGroup] = RaceF.gRAIRacNo;
	  
			// Push_GiftList gets list number 1 and the last index of gRecordUserChamp_UserID.
			RecordF.Push_GiftList(1, RecordF.gRecordUserChamp_UserID.length-1);		  
		}
	}

	/// <summary>
	/// Asks for the champion history of the group in RecordF.gRecordUserChampHistory_RacGroup. No
	/// user id and no start value are sent.
	/// </summary>
	public static void RecordUserChampHistory()
	{
		string lSendData;

		lSendData = string.Empty;

		lSendData = "D03H" + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;

		lSendData = lSendData + PubF.CStr(RecordF.gRecordUserChampHistory_RacGroup) + PubF.gSep;

		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		
		UnityEngine.Debug.Log("lSendData="+lSendData);
		
		lSendData = "D03H" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;  
		
		NetF.NetConnect( gRecordIP, gRecordCurPort, lSendData, 30);
	}
 
	/// <summary>
	/// Stores the champion history body for the current group, passes it to RecordF, and sets that
	/// group's next refresh time.
	/// </summary>
	public static void Result_RecordUserChampHistory(string lData)
	{
		string lcMsg;
		int lnI;
		
		lcMsg = string.Empty;
		
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lcMsg = PubF.gGDArr[0];
		
		if (lcMsg == "E")
		{
		  return;
		}

		if (lcMsg != string.Empty) 
		{
		  CheckStandardError(lcMsg, lData);
		}
		else if (lcMsg == string.Empty)
		{
		  UnityEngine.Debug.Log("Result_RecordUserChampHistory ok");
		  
            // The group index must stay the same until this reply arrives, because the body is
            // stored under whatever group is set now.
            RecordF.gRecordUserChampHistory_RecordStr[RecordF.gRecordUserChampHistory_RacGroup] = lData;
            RecordF.PushStrToRecordUserChampHistory();
		  
		  // This builds the same next-00:15 time as the G1 history, but it is kept separately for
		  // each group. A later day is chosen only when today's 00:15 sorts before now.
		  RecordF.gRecordUserChampHistory_RefreshTime[RecordF.gRecordUserChampHistory_RacGroup] = PubF.Left(PubF.DateToStr(System.DateTime.Now), 10) + " 00:15:00";
  
		  if (RecordF.gRecordUserChampHistory_RefreshTime[RecordF.gRecordUserChampHistory_RacGroup].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0)
		  {
		    RecordF.gRecordUserChampHistory_RefreshTime[RecordF.gRecordUserChampHistory_RacGroup] = PubF.Left(PubF.DateToStr(System.DateTime.Now.AddHours(24)), 10) + " 00:15:00";
		  }
  
		  UnityEngine.Debug.Log("RecordF.gRecordUserChampHistory_RefreshTime="+ RecordF.gRecordUserChampHistory_RefreshTime[RecordF.gRecordUserChampHistory_RacGroup]);
		}
	}
	
	/// <summary>
	/// Asks for the whole top trainer table. No user, page or group is sent. The reply is read by
	/// Result_RecordUserTopTrainer.
	/// </summary>
	public static void RecordUserTopTrainer()
	{
		string lSendData;

		lSendData = string.Empty;

		lSendData = "D05" + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;

		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;

		UnityEngine.Debug.Log("lSendData="+lSendData);
		
		lSendData = "D05" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;  
		
		NetF.NetConnect( gRecordIP, gRecordCurPort, lSendData, 30);
	}
 
	/// <summary>
	/// Loads the top trainer table as counted rows and stamps it with RaceF.gRAICount.
	/// </summary>
	public static void Result_RecordUserTopTrainer(string lData)
	{
		string lcMsg;
		int lnI;
		
		lcMsg = string.Empty;
		
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lcMsg = PubF.gGDArr[0];
		
		if (lcMsg == "E")
		{
		  return;
		}

		if (lcMsg != string.Empty) 
		{
		  CheckStandardError(lcMsg, lData);
		}
		else if (lcMsg == string.Empty)
		{
		  UnityEngine.Debug.Log("Result_RecordUserTopTrainer ok");
		  
		  int lnK=0;
		  PubF.gArr = PubF.getData2(lData, PubF.gSep); 
		    
		  lnI=0;
		  // The row count comes first. Each row then has 12 fields: UserID, FBID, UserName, INT,
		  // G1, G2, G3, First, Second, Third, Fourth and RacGroup. There is no Count field.
		  int lnJ = (int)PubF.ArrayNum(PubF.gArr, lnI);
		  lnI++;
		  
		  // For example, a count of 5 reads fields 1 to 60.
		  for (lnK=1; lnK<=lnJ; lnK++) {  
		    
		    if (RecordF.gRecordUserTopTrainer_UserID.length <= 0)
		    {
		      RecordF.PushRecordUserTopTrainer();
		    }
		    
		    RecordF.PushRecordUserTopTrainer();
		    
		    RecordF.gRecordUserTopTrainer_UserID[RecordF.gRecordUserTopTrainer_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserTopTrainer_FBID[RecordF.gRecordUserTopTrainer_UserID.length-1] = PubF.ArrayStr(PubF.gArr, lnI, false);
		    lnI++;
		    RecordF.gRecordUserTopTrainer_UserName[RecordF.gRecordUserTopTrainer_UserID.length-1] = PubF.ArrayStr(PubF.gArr, lnI, true);
		    lnI++;
		    RecordF.gRecordUserTopTrainer_INT[RecordF.gRecordUserTopTrainer_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserTopTrainer_G1[RecordF.gRecordUserTopTrainer_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserTopTrainer_G2[RecordF.gRecordUserTopTrainer_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserTopTrainer_G3[RecordF.gRecordUserTopTrainer_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    
		    RecordF.gRecordUserTopTrainer_First[RecordF.gRecordUserTopTrainer_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserTopTrainer_Second[RecordF.gRecordUserTopTrainer_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserTopTrainer_Third[RecordF.gRecordUserTopTrainer_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserTopTrainer_Fourth[RecordF.gRecordUserTopTrainer_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    
		    RecordF.gRecordUserTopTrainer_Lost[RecordF.gRecordUserTopTrainer_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++; 
		    // Only this table stores a group value for each row.
		    RecordF.gRecordUserTopTrainer_RacGroup[RecordF.gRecordUserTopTrainer_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++; 
		    
		  }
		  
		  RecordF.gRecordUserTopTrainer_RefreshCount = RaceF.gRAICount;

		  UnityEngine.Debug.Log("RecordF.gRecordUserTopTrainer_RefreshCount="+ RecordF.gRecordUserTopTrainer_RefreshCount);		  
		}
	}
	
	/// <summary>
	/// Asks for the current top trainer table. The request has the same fields as D05.
	/// </summary>
	public static void RecordUserTopTrainerCur()
	{
		string lSendData;

		lSendData = string.Empty;

		lSendData = "D06" + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;

		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;

		UnityEngine.Debug.Log("lSendData="+lSendData);
		
		lSendData = "D06" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;  
		
		NetF.NetConnect( gRecordIP, gRecordCurPort, lSendData, 30);
	}
 
	/// <summary>
	/// Loads the current top trainer rows, adds empty rows up to a fixed minimum, and then hands
	/// the table to the gift list.
	/// </summary>
	public static void Result_RecordUserTopTrainerCur(string lData)
	{
		string lcMsg;
		int lnI;
		
		lcMsg = string.Empty;
		
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lcMsg = PubF.gGDArr[0];
		
		if (lcMsg == "E")
		{
		  return;
		}

		if (lcMsg != string.Empty) 
		{
		  CheckStandardError(lcMsg, lData);
		}
		else if (lcMsg == string.Empty)
		{
		  UnityEngine.Debug.Log("Result_RecordUserTopTrainerCur ok");

		  int lnK=0;
		  
		  PubF.gArr = PubF.getData2(lData, PubF.gSep); 
		    
		  lnI=0;
		  // The count comes first. Each row has the D05 fields except RacGroup, which makes 11
		  // fields.
		  int lnJ = (int)PubF.ArrayNum(PubF.gArr, lnI);
		  lnI++;
		  
		  for (lnK=1; lnK<=lnJ; lnK++) {  
		    
		    if (RecordF.gRecordUserTopTrainerCur_UserID.length <= 0)
		    {
		      RecordF.PushRecordUserTopTrainerCur();
		    }
		    
		    RecordF.PushRecordUserTopTrainerCur();
		    
		    RecordF.gRecordUserTopTrainerCur_UserID[RecordF.gRecordUserTopTrainerCur_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserTopTrainerCur_FBID[RecordF.gRecordUserTopTrainerCur_UserID.length-1] = PubF.ArrayStr(PubF.gArr, lnI, false);
		    lnI++;
		    RecordF.gRecordUserTopTrainerCur_UserName[RecordF.gRecordUserTopTrainerCur_UserID.length-1] = PubF.ArrayStr(PubF.gArr, lnI, true);
		    lnI++;
		    RecordF.gRecordUserTopTrainerCur_INT[RecordF.gRecordUserTopTrainerCur_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserTopTrainerCur_G1[RecordF.gRecordUserTopTrainerCur_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserTopTrainerCur_G2[RecordF.gRecordUserTopTrainerCur_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserTopTrainerCur_G3[RecordF.gRecordUserTopTrainerCur_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    
		    RecordF.gRecordUserTopTrainerCur_First[RecordF.gRecordUserTopTrainerCur_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserTopTrainerCur_Second[RecordF.gRecordUserTopTrainerCur_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserTopTrainerCur_Third[RecordF.gRecordUserTopTrainerCur_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    RecordF.gRecordUserTopTrainerCur_Fourth[RecordF.gRecordUserTopTrainerCur_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++;
		    
		    RecordF.gRecordUserTopTrainerCur_Lost[RecordF.gRecordUserTopTrainerCur_UserID.length-1] = PubF.ArrayNum(PubF.gArr, lnI);
		    lnI++; 
		    
		  }
		  
		  // This checks whether now falls strictly between RecordF.gRaceEvents_StartDate[10] and
		  // gRaceEvents_EndDate[10], using string comparison. If it does, the table is padded to
		  // 10 rows. Otherwise it is padded to 3.
		  if (RecordF.gRaceEvents_StartDate[10].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0 && 
		      RecordF.gRaceEvents_EndDate[10].CompareTo(PubF.DateToStr(System.DateTime.Now)) > 0)
		  {
		    // Each pass adds one row that the server did not send. For example, if 4 rows arrive
		    // during the event window, passes 5 to 10 add 6 more. If the count is 10 or more, no
		    // rows are added.
		    for (lnK=lnJ+1; lnK <= 10; lnK++) {  
		    
		      if (RecordF.gRecordUserTopTrainerCur_UserID.length <= 0)
		      {
		        RecordF.PushRecordUserTopTrainerCur();
		      }
		    
		      RecordF.PushRecordUserTopTrainerCur();
		    }
		  }
		  else
		  {
		    // For example, with no rows returned, the first pass also adds the extra slot before
		    // the first row, and three rows follow it.
		    for (lnK=lnJ+1; lnK <= 3; lnK++) {  
		    
		      if (RecordF.gRecordUserTopTrainerCur_UserID.length <= 0)
		      {
		        RecordF.PushRecordUserTopTrainerCur();
		      }
		    
		      RecordF.PushRecordUserTopTrainerCur();
		    }
		
		  }
		  
		  // Stamps the table with the race number at load time.
		  RecordF.gRecordUserTopTrainerCur_RefreshRacNo = RaceF.gRAIRacNo;		  
		  
		  // The last index passed to Push_GiftList includes the padding rows, so it grows with the
		  // event-window minimum even when the server sent fewer rows.
		  RecordF.Push_GiftList(10, RecordF.gRecordUserTopTrainerCur_UserID.length-1);		  
		}
	}
	
	/// <summary>
	/// Asks for the previous top trainer table. It has the same fields as D06 and uses the code
	/// "D06P".
	/// </summary>
	public static void RecordUserTopTrainerPrev()
	{
		string lSendData;

		lSendData = string.Empty;

		lSendData = "D06P" + PubF.gSep;
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;

		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;

		UnityEngine.Debug.Log("lSendData="+lSendData);
		
		lSendData = "D06P" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;  
		
		NetF.NetConnect( gRecordIP, gRecordCurPort, lSendData, 30);
	}
}
