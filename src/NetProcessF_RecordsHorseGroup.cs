/*
 * Builds leaderboard requests for a racing game's record server and parses the replies into
 * RecordF's parallel arrays. Each request method joins the command code, client version, language,
 * device type and connection key and time with PubF.gSep, logs the plain text, then sends the
 * command code in clear ahead of the PubF.EncodeStr body, ended by PubF.gInd. The matching Result_
 * handler splits the reply into an error code and a payload, reads a count or offset first, and
 * fills one row per record across arrays that must stay the same length. The group-champion
 * requests also send a start offset that the reply updates, so repeated calls page through
 * results.
 */
using System;
using System.Security.Cryptography;
using Boo.Lang.Runtime;

public partial class NetProcessF : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Sends command D11 with only the common fields; the reply goes to
	/// Result_RecordHorseTopHorseCur.
	/// </summary>
	public static void RecordHorseTopHorseCur()
	{
		string lSendData = string.Empty;
		
		// Every field is followed by gSep, including the last, so the body always ends in a
		// separator.
		lSendData = RuntimeServices.op_Addition("D11", PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.gVersion), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gLang)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, NetProcessF.gConnectCheckKey), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, NetProcessF.gConnectTime), PubF.gSep);
		
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("lSendData=", lSendData));
		
		// The command code is prefixed again unencoded, ahead of the encoded body, and gInd is
		// appended after it.
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("D11", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
		
		NetF.NetConnect(NetProcessF.gRecordIP, NetProcessF.gRecordCurPort, lSendData, 30);
	}

	/// <summary>
	/// Parses the D11 reply: a record count, then 13 fields per horse, in the order written below.
	/// </summary>
	public static void Result_RecordHorseTopHorseCur(string lData)
	{
		string lStandardError = string.Empty;
		int lNo = 0;
	
		// getData splits the reply. Element 0 is the error code and element 1 the payload, and the
		// shared gGDArr is overwritten on each call.
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lStandardError = PubF.gGDArr[0];
		
		// "E" returns without touching any array. Any other non-empty code goes to
		// CheckStandardError. Only an empty code reaches the parsing branch, so that last test
		// always holds when it is reached.
		if ((lStandardError == "E"))
		{
			return;
		}
		else if ((lStandardError != string.Empty))
		{
			CheckStandardError(lStandardError, lData);
		}
		else if ((lStandardError == string.Empty))
		{
			UnityEngine.Debug.Log("Result_RecordHorseTopHorseCur ok");
			
			int i = 0;
			
			// The payload is split again with getData2 into the shared gArr. lNo is the read
			// cursor and moves forward by one after every field.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			
			lNo = 0;
			int lCount = (int)PubF.ArrayNum(PubF.gArr, lNo);
			lNo++;
			
			// Rows are appended after whatever the arrays already hold. When they start empty, one
			// extra push leaves slot 0 without data from this reply. For example, with lCount 2
			// the first pass pushes twice and writes slot 1, and the second pushes once and writes
			// slot 2.
			for (i = 1; (i <= lCount); i++)
			{
				if (RecordF.gRecordHorseTopHorseCur_UserID.length <= 0)
				{
					RecordF.PushRecordHorseTopHorseCur();
				}
				
				RecordF.PushRecordHorseTopHorseCur();
				
				// After the push, UserID.length - 1 is the newest slot. All 13 arrays are indexed
				// by it, so each must have grown by one with the same push.
				RecordF.gRecordHorseTopHorseCur_UserID[RecordF.gRecordHorseTopHorseCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				// The FBID field is read with ArrayStr(..., false), while the two name fields
				// below pass true.
				RecordF.gRecordHorseTopHorseCur_FBID[RecordF.gRecordHorseTopHorseCur_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lNo, false);
				lNo++;
				RecordF.gRecordHorseTopHorseCur_UserName[RecordF.gRecordHorseTopHorseCur_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lNo, true);
				lNo++;
				RecordF.gRecordHorseTopHorseCur_HorseName[RecordF.gRecordHorseTopHorseCur_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lNo, true);
				lNo++;
				RecordF.gRecordHorseTopHorseCur_INT[RecordF.gRecordHorseTopHorseCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorseCur_G1[RecordF.gRecordHorseTopHorseCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorseCur_G2[RecordF.gRecordHorseTopHorseCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorseCur_G3[RecordF.gRecordHorseTopHorseCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorseCur_First[RecordF.gRecordHorseTopHorseCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorseCur_Second[RecordF.gRecordHorseTopHorseCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorseCur_Third[RecordF.gRecordHorseTopHorseCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorseCur_Fourth[RecordF.gRecordHorseTopHorseCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorseCur_Lost[RecordF.gRecordHorseTopHorseCur_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
			}
			
			// Index 11 of the race-event date arrays is compared with the current time formatted
			// by DateToStr, using string CompareTo. When now falls strictly between that start and
			// end, the list is padded with empty rows up to 10 entries.
			if ((((RecordF.gRaceEvents_StartDate[11].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0) && RecordF.gRaceEvents_EndDate[11].CompareTo(PubF.DateToStr(System.DateTime.Now)) > 0)))
			{
				// If lCount is 7, this loop runs for i = 8, 9 and 10 and adds three blank rows. If
				// lCount is 10 or more, it does not run.
				for (i = (lCount + 1); (i <= 10); i++)
				{
					if (RecordF.gRecordHorseTopHorseCur_UserID.length <= 0)
					{
						RecordF.PushRecordHorseTopHorseCur();
					}
					
					RecordF.PushRecordHorseTopHorseCur();
				}
			}
			else
			{
				// Outside the window, padding only happens when lCount is 0 or less. In that case
				// one blank row is added, so the list is never left without a row after slot 0.
				for (i = (lCount + 1); (i <= 1); i++)
				{
					if (RecordF.gRecordHorseTopHorseCur_UserID.length <= 0)
					{
						RecordF.PushRecordHorseTopHorseCur();
					}
					
					RecordF.PushRecordHorseTopHorseCur();
				}
			}
				
			// Records which race number this data was loaded for, so it can be compared with
			// RaceF.gRAIRacNo later.
			RecordF.gRecordHorseTopHorseCur_RefreshRacNo = RaceF.gRAIRacNo;
			// Passes 11 and the index of the last row, padding included. The 11 matches the event
			// index used in the date check above.
			RecordF.Push_GiftList(11, RecordF.gRecordHorseTopHorseCur_UserID.length - 1);
		}
	}

	/// <summary>
	/// Sends command D11P, built the same way as D11. The reply goes to
	/// Result_RecordHorseTopHorsePrev.
	/// </summary>
	public static void RecordHorseTopHorsePrev()
	{
		string lSendData = string.Empty;
		
		lSendData = RuntimeServices.op_Addition("D11P", PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.gVersion), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gLang)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, NetProcessF.gConnectCheckKey), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, NetProcessF.gConnectTime), PubF.gSep);
		
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("lSendData=", lSendData));
		
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("D11P", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
		
		NetF.NetConnect(NetProcessF.gRecordIP, NetProcessF.gRecordCurPort, lSendData, 30);
	}

	/// <summary>
	/// Parses the D11P reply with the same 13-field layout as D11, into the Prev arrays. It adds no
	/// padding rows and calls no gift-list push.
	/// </summary>
	public static void Result_RecordHorseTopHorsePrev(string lData)
	{
		string lStandardError = string.Empty;
		int lNo = 0;
	
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lStandardError = PubF.gGDArr[0];
		
		if ((lStandardError == "E"))
		{
			return;
		}
		else if ((lStandardError != string.Empty))
		{
			CheckStandardError(lStandardError, lData);
		}
		else if ((lStandardError == string.Empty))
		{
			UnityEngine.Debug.Log("Result_RecordHorseTopHorsePrev ok");
			
			int i = 0;
			
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			
			lNo = 0;
			int lCount = (int)PubF.ArrayNum(PubF.gArr, lNo);
			lNo++;
			
			// It uses the same append rule as the D11 handler. When the Prev arrays start empty,
			// slot 0 stays without data and records fill from index 1.
			for (i = 1; (i <= lCount); i++)
			{
				if (RecordF.gRecordHorseTopHorsePrev_UserID.length <= 0)
				{
					RecordF.PushRecordHorseTopHorsePrev();
				}
				
				RecordF.PushRecordHorseTopHorsePrev();
				
				RecordF.gRecordHorseTopHorsePrev_UserID[RecordF.gRecordHorseTopHorsePrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorsePrev_FBID[RecordF.gRecordHorseTopHorsePrev_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lNo, false);
				lNo++;
				RecordF.gRecordHorseTopHorsePrev_UserName[RecordF.gRecordHorseTopHorsePrev_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lNo, true);
				lNo++;
				RecordF.gRecordHorseTopHorsePrev_HorseName[RecordF.gRecordHorseTopHorsePrev_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lNo, true);
				lNo++;
				RecordF.gRecordHorseTopHorsePrev_INT[RecordF.gRecordHorseTopHorsePrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorsePrev_G1[RecordF.gRecordHorseTopHorsePrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorsePrev_G2[RecordF.gRecordHorseTopHorsePrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorsePrev_G3[RecordF.gRecordHorseTopHorsePrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorsePrev_First[RecordF.gRecordHorseTopHorsePrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorsePrev_Second[RecordF.gRecordHorseTopHorsePrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorsePrev_Third[RecordF.gRecordHorseTopHorsePrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorsePrev_Fourth[RecordF.gRecordHorseTopHorsePrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseTopHorsePrev_Lost[RecordF.gRecordHorseTopHorsePrev_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
			}
			
			// The stamp here is RaceF.gRAICount, not a race number. Callers compare it against
			// that counter to decide whether to refresh.
			RecordF.gRecordHorseTopHorsePrev_RefreshCount = RaceF.gRAICount;
		}
	}

	/// <summary>
	/// Sends command D21 with only the common fields, so the ranking returned does not depend on a
	/// group.
	/// </summary>
	public static void RecordHorseNoofTopHorse()
	{
		string lSendData = string.Empty;
		
		lSendData = RuntimeServices.op_Addition("D21", PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.gVersion), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gLang)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, NetProcessF.gConnectCheckKey), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, NetProcessF.gConnectTime), PubF.gSep);
		
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("lSendData=", lSendData));
		
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("D21", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
		
		NetF.NetConnect(NetProcessF.gRecordIP, NetProcessF.gRecordCurPort, lSendData, 30);
	}

	/// <summary>
	/// Parses the D21 reply: a count, then 4 fields per row (user ID, FBID, user name and a top
	/// count).
	/// </summary>
	public static void Result_RecordHorseNoofTopHorse(string lData)
	{
		string lStandardError = string.Empty;
		int lNo = 0;
	
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lStandardError = PubF.gGDArr[0];
		
		// The payload is logged before the error check, so it also shows up for "E" and other
		// error replies.
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("lData=", lData));
		
		if ((lStandardError == "E"))
		{
			return;
		}
		else if ((lStandardError != string.Empty))
		{
			CheckStandardError(lStandardError, lData);
		}
		else if ((lStandardError == string.Empty))
		{
			UnityEngine.Debug.Log("Result_RecordHorseNoofTopHorse ok");
			
			int i = 0;
			
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			
			lNo = 0;
			int lCount = (int)PubF.ArrayNum(PubF.gArr, lNo);
			lNo++;
			
			// If the reply's count is larger than the number of fields actually sent, later reads
			// run past the end of gArr. The result then depends on what ArrayNum and ArrayStr
			// return for an out-of-range index.
			for (i = 1; (i <= lCount); i++)
			{
				if (RecordF.gRecordHorseNoofTopHorse_UserID.length <= 0)
				{
					RecordF.PushRecordHorseNoofTopHorse();
				}
				
				RecordF.PushRecordHorseNoofTopHorse();
				
				RecordF.gRecordHorseNoofTopHorse_UserID[RecordF.gRecordHorseNoofTopHorse_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordHorseNoofTopHorse_FBID[RecordF.gRecordHorseNoofTopHorse_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lNo, false);
				lNo++;
				RecordF.gRecordHorseNoofTopHorse_UserName[RecordF.gRecordHorseNoofTopHorse_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lNo, true);
				lNo++;
				RecordF.gRecordHorseNoofTopHorse_NoofTop[RecordF.gRecordHorseNoofTopHorse_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
			}
			
			// Stamped with RaceF.gRAICount, like the D11P data.
			RecordF.gRecordHorseNoofTopHorse_RefreshCount = RaceF.gRAICount;
		}
	}

	/// <summary>
	/// Sends command D12. It adds the player's group ID and the current gRecordGroupG1Champ_Start
	/// offset ahead of the connection key and time.
	/// </summary>
	public static void RecordGroupG1Champ()
	{
		string lSendData = string.Empty;
		
		lSendData = RuntimeServices.op_Addition("D12", PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.gVersion), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gLang)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gGRPID)), PubF.gSep);
		// The offset sent here is the one stored by the previous Result_RecordGroupG1Champ. That
		// makes the call order matter: each reply sets the offset for the next request.
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(RecordF.gRecordGroupG1Champ_Start)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, NetProcessF.gConnectCheckKey), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, NetProcessF.gConnectTime), PubF.gSep);
		
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("lSendData=", lSendData));
		
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("D12", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
		
		NetF.NetConnect(NetProcessF.gRecordIP, NetProcessF.gRecordCurPort, lSendData, 30);
	}

	/// <summary>
	/// Parses the D12 reply. The first field becomes the new start offset, and the rest holds
	/// 14-field rows with no count, read until the split array is used up.
	/// </summary>
	public static void Result_RecordGroupG1Champ(string lData)
	{
		string lStandardError = string.Empty;
		int lNo = 0;
	
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lStandardError = PubF.gGDArr[0];
		
		if ((lStandardError == "E"))
		{
			return;
		}
		else if ((lStandardError != string.Empty))
		{
			CheckStandardError(lStandardError, lData);
		}
		else if ((lStandardError == string.Empty))
		{
			UnityEngine.Debug.Log("Result_RecordGroupG1Champ ok");
			
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			
			lNo = 0;
			// This overwrites the offset before any rows are read, so it changes even if the row
			// loop below adds nothing.
			RecordF.gRecordGroupG1Champ_Start = (int)PubF.ArrayNum(PubF.gArr, lNo);
			lNo++;
			
			UnityEngine.Debug.Log(RuntimeServices.op_Addition("RecordF.gRecordGroupG1Champ_Start=", RecordF.gRecordGroupG1Champ_Start.ToString()));
			
			// The loop stops on the field cursor instead of a count. With 1 offset field and 28
			// row fields, gArr has 29 entries and the loop runs twice, starting at lNo 1 and then
			// 15.
			for (; (lNo < PubF.gArr.length); lNo++)
			{
				if (RecordF.gRecordGroupG1Champ_UserID.length <= 0)
				{
					RecordF.PushRecordGroupG1Champ();
				}
				
				RecordF.PushRecordGroupG1Champ();
				
				// The first field of each row goes to the Count array. The slot index still comes
				// from UserID.length, which PushRecordGroupG1Champ grows.
				RecordF.gRecordGroupG1Champ_Count[RecordF.gRecordGroupG1Champ_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1Champ_GRPID[RecordF.gRecordGroupG1Champ_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1Champ_GRPName[RecordF.gRecordGroupG1Champ_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lNo, true);
				lNo++;
				RecordF.gRecordGroupG1Champ_UserID[RecordF.gRecordGroupG1Champ_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1Champ_FBID[RecordF.gRecordGroupG1Champ_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lNo, false);
				lNo++;
				RecordF.gRecordGroupG1Champ_UserName[RecordF.gRecordGroupG1Champ_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lNo, true);
				lNo++;
				RecordF.gRecordGroupG1Champ_G1[RecordF.gRecordGroupG1Champ_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1Champ_G2[RecordF.gRecordGroupG1Champ_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1Champ_G3[RecordF.gRecordGroupG1Champ_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1Champ_First[RecordF.gRecordGroupG1Champ_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1Champ_Second[RecordF.gRecordGroupG1Champ_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1Champ_Third[RecordF.gRecordGroupG1Champ_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1Champ_Fourth[RecordF.gRecordGroupG1Champ_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				// No lNo++ follows this last field. The for statement's own increment steps past
				// it, so each pass still consumes exactly 14 fields.
				RecordF.gRecordGroupG1Champ_Lost[RecordF.gRecordGroupG1Champ_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
			}
			
			// Stamped with the current race number, like the D11 data.
			RecordF.gRecordGroupG1Champ_RefreshRacNo = RaceF.gRAIRacNo;
			// Passes 5 and the index of the last row. No padding is added here, so with an empty
			// reply on empty arrays the value is -1.
			RecordF.Push_GiftList(5, RecordF.gRecordGroupG1Champ_UserID.length - 1);
		}
	}

	/// <summary>
	/// Sends command D12H with only the common fields. Unlike D12, it has no group ID or offset.
	/// </summary>
	public static void RecordGroupG1ChampHistory()
	{
		string lSendData = string.Empty;
		
		lSendData = RuntimeServices.op_Addition("D12H", PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.gVersion), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gLang)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, NetProcessF.gConnectCheckKey), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, NetProcessF.gConnectTime), PubF.gSep);
		
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("lSendData=", lSendData));
		
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("D12H", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
		
		NetF.NetConnect(NetProcessF.gRecordIP, NetProcessF.gRecordCurPort, lSendData, 30);
	}

	/// <summary>
	/// Parses the D12H reply: a leading count, then 14 fields per row in the same order as D12.
	/// </summary>
	public static void Result_RecordGroupG1ChampHistory(string lData)
	{
		string lStandardError = string.Empty;
		int lNo = 0;
		
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lStandardError = PubF.gGDArr[0];
		
		if ((lStandardError == "E"))
		{
			return;
		}
		else if ((lStandardError != string.Empty))
		{
			CheckStandardError(lStandardError, lData);
		}
		else if ((lStandardError == string.Empty))
		{
			UnityEngine.Debug.Log("Result_RecordGroupG1ChampHistory ok");
			
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			
			lNo = 0;
			int lCount = (int)PubF.ArrayNum(PubF.gArr, lNo);
			lNo++;
			
			// It uses the same append rule as the other handlers. On empty arrays, slot 0 is left
			// without data and rows start at index 1.
			for (int i = 1; (i <= lCount); i++)
			{
				if (RecordF.gRecordGroupG1ChampHistory_UserID.length <= 0)
				{
					RecordF.PushRecordGroupG1ChampHistory();
				}
				
				RecordF.PushRecordGroupG1ChampHistory();
				
				RecordF.gRecordGroupG1ChampHistory_Count[RecordF.gRecordGroupG1ChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1ChampHistory_GRPID[RecordF.gRecordGroupG1ChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1ChampHistory_GRPName[RecordF.gRecordGroupG1ChampHistory_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lNo, true);
				lNo++;
				RecordF.gRecordGroupG1ChampHistory_UserID[RecordF.gRecordGroupG1ChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1ChampHistory_FBID[RecordF.gRecordGroupG1ChampHistory_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lNo, false);
				lNo++;
				RecordF.gRecordGroupG1ChampHistory_UserName[RecordF.gRecordGroupG1ChampHistory_UserID.length - 1] = PubF.ArrayStr(PubF.gArr, lNo, true);
				lNo++;
				RecordF.gRecordGroupG1ChampHistory_G1[RecordF.gRecordGroupG1ChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1ChampHistory_G2[RecordF.gRecordGroupG1ChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1ChampHistory_G3[RecordF.gRecordGroupG1ChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1ChampHistory_First[RecordF.gRecordGroupG1ChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1ChampHistory_Second[RecordF.gRecordGroupG1ChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1ChampHistory_Third[RecordF.gRecordGroupG1ChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1ChampHistory_Fourth[RecordF.gRecordGroupG1ChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
				RecordF.gRecordGroupG1ChampHistory_Lost[RecordF.gRecordGroupG1ChampHistory_UserID.length - 1] = PubF.ArrayNum(PubF.gArr, lNo);
				lNo++;
			}
			
			// The next refresh is set to 00:15:00 on today's date. It uses the first 10 characters
			// of DateToStr, which the code treats as the date part.
			RecordF.gRecordGroupG1ChampHistory_RefreshTime = RuntimeServices.op_Addition(PubF.Left(PubF.DateToStr(System.DateTime.Now), 10), " 00:15:00");
			
			// If today's 00:15:00 already sorts before now as a string, the time moves to
			// tomorrow's date. For example, a reply handled at 14:00 gets tomorrow 00:15:00, while
			// one handled at 00:05 keeps today's.
			if ((RecordF.gRecordGroupG1ChampHistory_RefreshTime.CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0))
			{
				RecordF.gRecordGroupG1ChampHistory_RefreshTime = RuntimeServices.op_Addition(PubF.Left(PubF.DateToStr(System.DateTime.Now.AddHours(24)), 10), " 00:15:00");
			}
			
			UnityEngine.Debug.Log(RuntimeServices.op_Addition("RecordF.gRecordGroupG1ChampHistory_RefreshTime=", RecordF.gRecordGroupG1ChampHistory_RefreshTime));
		}
	}
	
	/// <summary>
	/// Sends command D13A. It adds the group ID and the gRecordGroupChamp_Start offset, laid out
	/// like the D12 request.
	/// </summary>
	public static void RecordGroupChamp()
	{
		string lSendData = string.Empty;
		
		lSendData = RuntimeServices.op_Addition("D13A", PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.gVersion), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gLang)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gDeviceType)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(PubF.gGRPID)), PubF.gSep);
		// Uses the offset held in RecordF.gRecordGroupChamp_Start, which is separate from the D12
		// offset. Each list is paged on its own.
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(RecordF.gRecordGroupChamp_Start)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, NetProcessF.gConnectCheckKey), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, NetProcessF.gConnectTime), PubF.gSep);
		
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("lSendData=", lSendData));
		
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("D13A", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
		
		// Like every request here, this goes to gRecordIP and gRecordCurPort with 30 as the final
		// argument to NetConnect.
		NetF.NetConnect(NetProcessF.gRecordIP, NetProcessF.gRecordCurPort, lSendData, 30);
	}
}
