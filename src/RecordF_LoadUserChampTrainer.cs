/*
 * Each loader decides whether one cached leaderboard or record list is stale, and when it is,
 * empties that list's parallel arrays and asks NetProcessF for new data by setting
 * gNetProcessStart and a request code in gConnectType. Staleness is judged either by comparing a
 * stored refresh-time string with the string for now, or by comparing a stored refresh count or
 * race number with RaceF.gRAICount or RaceF.gRAIRacNo. The Push methods append one default slot to
 * every array of a record set, so that all arrays of the set stay the same length and one index
 * names one row across them. Two methods rebuild arrays from a cached separator-delimited string:
 * the first field is the row count, followed by a fixed number of fields per row, read in order
 * through a running index.
 */
using System;
using UnityEngine;
using Boo;
using Boo.Lang;
using UnityScript;

public partial class RecordF : MonoBehaviour {
	public virtual void Load_RecordUserChampHistory(bool lFirst) {
		var vLoad = false;
		// A null or empty refresh time for the current race group means this group was never
		// loaded, so a fetch is required.
		if (gRecordUserChampHistory_RefreshTime[gRecordUserChampHistory_RacGroup] == null || gRecordUserChampHistory_RefreshTime[gRecordUserChampHistory_RacGroup] == String.Empty)  { //First Time
			vLoad = true;
		} else if (gRecordUserChampHistory_RefreshTime[gRecordUserChampHistory_RacGroup].CompareTo(PubF.DateToStr (DateTime .Now))<0 ) {
			// A stored refresh string that sorts before the string for the current time triggers a
			// reload; an equal or later one keeps the cached record string.
			vLoad = true;
		}
		// The arrays are cleared on both paths here, unlike the other loaders, because the cached
		// path rebuilds them from the stored record string instead of keeping them.
		gRecordUserChampHistory_Count.Clear ();
		gRecordUserChampHistory_UserID.Clear ();
		gRecordUserChampHistory_FBID.Clear ();
		gRecordUserChampHistory_UserName.Clear ();
		gRecordUserChampHistory_Point.Clear ();
		gRecordUserChampHistory_INT.Clear ();
		gRecordUserChampHistory_G1.Clear ();
		gRecordUserChampHistory_G2.Clear ();
		gRecordUserChampHistory_G3.Clear ();
		gRecordUserChampHistory_First.Clear ();
		gRecordUserChampHistory_Second.Clear ();
		gRecordUserChampHistory_Third.Clear ();
		gRecordUserChampHistory_Fourth.Clear ();
		gRecordUserChampHistory_Lost.Clear ();
		// The start value for the current group is reset to 1 whether or not a fetch is requested.
		gRecordUserChampHistory_Start[gRecordUserChampHistory_RacGroup] = 1;
		// On the fetch path the arrays are left empty here and request D03H is raised; otherwise
		// the rows are parsed from the cached string of the current group.
		if(vLoad == true) {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D03H";
		} else PushStrToRecordUserChampHistory();
	}
	
	/// <summary>
	/// Appends one zero or empty slot to each of the fourteen arrays. Every writer indexes all
	/// arrays with UserID.length - 1, so skipping any array here would misalign the rows.
	/// </summary>
	public static void PushRecordUserChampHistory () {
		gRecordUserChampHistory_Count.Push (0);
		gRecordUserChampHistory_UserID.Push (0);
		gRecordUserChampHistory_FBID.Push (string.Empty);
		gRecordUserChampHistory_UserName.Push (string.Empty);
		gRecordUserChampHistory_Point.Push (0);
		gRecordUserChampHistory_INT.Push (0);
		gRecordUserChampHistory_G1.Push (0);
		gRecordUserChampHistory_G2.Push (0);
		gRecordUserChampHistory_G3.Push (0);
		gRecordUserChampHistory_First.Push (0);
		gRecordUserChampHistory_Second.Push (0);
		gRecordUserChampHistory_Third.Push (0);
		gRecordUserChampHistory_Fourth.Push (0);
		gRecordUserChampHistory_Lost.Push (0);
	}
	
	/// <summary>
	/// Parses the record string of the current race group. Field 0 holds the row count and each row
	/// takes fourteen further fields, so with a count of 2 row one reads fields 1 to 14 and row two
	/// reads fields 15 to 28.
	/// </summary>
	public static void PushStrToRecordUserChampHistory () {
		var vWonder = 0;
		// The split result goes into the shared static PubF.gArr, replacing whatever it held
		// before.
		PubF.gArr = PubF.getData2(gRecordUserChampHistory_RecordStr[gRecordUserChampHistory_RacGroup],PubF.gSep);
		vWonder = 0;
		// The count is cast to int, so any fractional part is dropped; a count of 0 or less skips
		// the loop and leaves the arrays untouched.
		int vMax = (int)PubF.ArrayNum (PubF.gArr, vWonder);
		vWonder += 1;
		for(var i=1; i <= vMax ;i++) {
			// On empty arrays a placeholder slot is pushed first, so parsed rows start at index 1
			// and index 0 stays a default row. After the clear in Load_RecordUserChampHistory, a
			// count of 2 gives arrays of length 3.
			if (gRecordUserChampHistory_UserID.length <= 0) {
				PushRecordUserChampHistory ();
			}
			PushRecordUserChampHistory ();
			// Each field is written into the slot just pushed. vWonder advances by one per field,
			// so the order of these reads must match the field order of the record string.
			gRecordUserChampHistory_Count [gRecordUserChampHistory_UserID.length - 1]=PubF.ArrayNum (PubF.gArr, vWonder);
			vWonder += 1;
			gRecordUserChampHistory_UserID [gRecordUserChampHistory_UserID.length - 1]=PubF.ArrayNum (PubF.gArr, vWonder);
			vWonder += 1;
			gRecordUserChampHistory_FBID [gRecordUserChampHistory_UserID.length - 1]=PubF.ArrayStr (PubF.gArr, vWonder, false);
			vWonder += 1;
			gRecordUserChampHistory_UserName [gRecordUserChampHistory_UserID.length - 1]=PubF.ArrayStr (PubF.gArr, vWonder, true);
			vWonder += 1;
			gRecordUserChampHistory_Point [gRecordUserChampHistory_UserID.length - 1]=PubF.ArrayNum (PubF.gArr, vWonder);
			vWonder += 1;
			gRecordUserChampHistory_INT [gRecordUserChampHistory_UserID.length - 1]=PubF.ArrayNum (PubF.gArr, vWonder);
			vWonder += 1;
			gRecordUserChampHistory_G1 [gRecordUserChampHistory_UserID.length - 1]=PubF.ArrayNum (PubF.gArr, vWonder);
			vWonder += 1;
			gRecordUserChampHistory_G2 [gRecordUserChampHistory_UserID.length - 1]=PubF.ArrayNum (PubF.gArr, vWonder);
			vWonder += 1;
			gRecordUserChampHistory_G3 [gRecordUserChampHistory_UserID.length - 1]=PubF.ArrayNum (PubF.gArr, vWonder);
			vWonder += 1;
			gRecordUserChampHistory_First [gRecordUserChampHistory_UserID.length - 1]=PubF.ArrayNum (PubF.gArr, vWonder);
			vWonder += 1;
			gRecordUserChampHistory_Second [gRecordUserChampHistory_UserID.length - 1]=PubF.ArrayNum (PubF.gArr, vWonder);
			vWonder += 1;
			gRecordUserChampHistory_Third [gRecordUserChampHistory_UserID.length - 1]=PubF.ArrayNum (PubF.gArr, vWonder);
			vWonder += 1;
			gRecordUserChampHistory_Fourth [gRecordUserChampHistory_UserID.length - 1]=PubF.ArrayNum (PubF.gArr, vWonder);
			vWonder += 1;
			gRecordUserChampHistory_Lost [gRecordUserChampHistory_UserID.length - 1]=PubF.ArrayNum (PubF.gArr, vWonder);
			vWonder += 1;
		}
	}
		
	/// <summary>
	/// A stored refresh count of 0 means never loaded. After that, a reload happens only when the
	/// count differs from RaceF.gRAICount and the race number is at least 3. For example, stored 5,
	/// gRAICount 6 and race number 2 keep the old arrays.
	/// </summary>
	public virtual void Load_RecordUserTopTrainer () {
		var vLoad = false;
		if (gRecordUserTopTrainer_RefreshCount == 0) { //First Time
			vLoad = true;
		} else if (gRecordUserTopTrainer_RefreshCount != RaceF.gRAICount  && RaceF.gRAIRacNo >= 3) {
			vLoad = true;
		}
		
		// The arrays are cleared only on reload; otherwise the existing rows are kept as they are.
		if(vLoad == true) {
			gRecordUserTopTrainer_UserID.Clear ();
			gRecordUserTopTrainer_FBID.Clear ();
			gRecordUserTopTrainer_UserName.Clear ();
			gRecordUserTopTrainer_INT.Clear ();
			gRecordUserTopTrainer_G1.Clear ();
			gRecordUserTopTrainer_G2.Clear ();
			gRecordUserTopTrainer_G3.Clear ();
			gRecordUserTopTrainer_First.Clear ();
			gRecordUserTopTrainer_Second.Clear ();
			gRecordUserTopTrainer_Third.Clear ();
			gRecordUserTopTrainer_Fourth.Clear ();
			gRecordUserTopTrainer_Lost.Clear ();
			gRecordUserTopTrainer_RacGroup.Clear();
		}
	
		if(vLoad == true) {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D05";
		}
	}
	
	/// <summary>
	/// Appends a default slot to all thirteen arrays, including the race-group array, keeping them
	/// equal in length.
	/// </summary>
	public static void PushRecordUserTopTrainer () {
		gRecordUserTopTrainer_UserID.Push (0);
		gRecordUserTopTrainer_FBID.Push (string.Empty);
		gRecordUserTopTrainer_UserName.Push (string.Empty);
		gRecordUserTopTrainer_INT.Push (0);
		gRecordUserTopTrainer_G1.Push (0);
		gRecordUserTopTrainer_G2.Push (0);
		gRecordUserTopTrainer_G3.Push (0);
		gRecordUserTopTrainer_First.Push (0);
		gRecordUserTopTrainer_Second.Push (0);
		gRecordUserTopTrainer_Third.Push (0);
		gRecordUserTopTrainer_Fourth.Push (0);
		gRecordUserTopTrainer_Lost.Push (0);
		gRecordUserTopTrainer_RacGroup.Push (0);
	}
	
	/// <summary>
	/// This list is keyed on the race number rather than the count. It reloads when the stored race
	/// number differs from RaceF.gRAIRacNo and getRecordAlterG1() returns true.
	/// </summary>
	public virtual void Load_RecordUserTopTrainerCur () {
		var vLoad = false;

		if (gRecordUserTopTrainerCur_RefreshRacNo == 0) { //First Time
			vLoad = true;
		} else if(gRecordUserTopTrainerCur_RefreshRacNo != RaceF.gRAIRacNo && getRecordAlterG1()) {
			vLoad = true;
		}
		
		if(vLoad == true) {
			gRecordUserTopTrainerCur_UserID.Clear ();
			gRecordUserTopTrainerCur_FBID.Clear ();
			gRecordUserTopTrainerCur_UserName.Clear ();
			gRecordUserTopTrainerCur_INT.Clear ();
			gRecordUserTopTrainerCur_G1.Clear ();
			gRecordUserTopTrainerCur_G2.Clear ();
			gRecordUserTopTrainerCur_G3.Clear ();
			gRecordUserTopTrainerCur_First.Clear ();
			gRecordUserTopTrainerCur_Second.Clear ();
			gRecordUserTopTrainerCur_Third.Clear ();
			gRecordUserTopTrainerCur_Fourth.Clear ();
			gRecordUserTopTrainerCur_Lost.Clear ();
		}
	
		if(vLoad == true) {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D06";
		}
		// When the cached rows are kept, the last index is passed to Push_GiftList with 10. That
		// index is -1 when the arrays are empty.
		if (vLoad == false) Push_GiftList (10,gRecordUserTopTrainerCur_UserID.length-1);
	}
	
	/// <summary>
	/// Appends a default slot to each of the twelve arrays of this list.
	/// </summary>
	public static void PushRecordUserTopTrainerCur () {
		gRecordUserTopTrainerCur_UserID.Push (0);
		gRecordUserTopTrainerCur_FBID.Push (string.Empty);
		gRecordUserTopTrainerCur_UserName.Push (string.Empty);
		gRecordUserTopTrainerCur_INT.Push (0);
		gRecordUserTopTrainerCur_G1.Push (0);
		gRecordUserTopTrainerCur_G2.Push (0);
		gRecordUserTopTrainerCur_G3.Push (0);
		gRecordUserTopTrainerCur_First.Push (0);
		gRecordUserTopTrainerCur_Second.Push (0);
		gRecordUserTopTrainerCur_Third.Push (0);
		gRecordUserTopTrainerCur_Fourth.Push (0);
		gRecordUserTopTrainerCur_Lost.Push (0);
	}
	
	/// <summary>
	/// Same count test as the other count-based loaders, but with a lower threshold: a reload is
	/// allowed from race number 2 instead of 3.
	/// </summary>
	public virtual void Load_RecordUserTopTrainerPrev () {
		var vLoad = false;
		if (gRecordUserTopTrainerPrev_RefreshCount == 0) { //First Time
			vLoad = true;
		} else if(gRecordUserTopTrainerPrev_RefreshCount != RaceF.gRAICount  && RaceF.gRAIRacNo > 1) {
			vLoad = true;
		}
		
		if(vLoad == true) {
			gRecordUserTopTrainerPrev_UserID.Clear ();
			gRecordUserTopTrainerPrev_FBID.Clear ();
			gRecordUserTopTrainerPrev_UserName.Clear ();
			gRecordUserTopTrainerPrev_INT.Clear ();
			gRecordUserTopTrainerPrev_G1.Clear ();
			gRecordUserTopTrainerPrev_G2.Clear ();
			gRecordUserTopTrainerPrev_G3.Clear ();
			gRecordUserTopTrainerPrev_First.Clear ();
			gRecordUserTopTrainerPrev_Second.Clear ();
			gRecordUserTopTrainerPrev_Third.Clear ();
			gRecordUserTopTrainerPrev_Fourth.Clear ();
			gRecordUserTopTrainerPrev_Lost.Clear ();
		}

		if(vLoad == true) {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D06P";
		}
	}
	
	/// <summary>
	/// Appends a default slot to each of the twelve arrays of this list.
	/// </summary>
	public static void PushRecordUserTopTrainerPrev () {
		gRecordUserTopTrainerPrev_UserID.Push (0);
		gRecordUserTopTrainerPrev_FBID.Push (string.Empty);
		gRecordUserTopTrainerPrev_UserName.Push (string.Empty);
		gRecordUserTopTrainerPrev_INT.Push (0);
		gRecordUserTopTrainerPrev_G1.Push (0);
		gRecordUserTopTrainerPrev_G2.Push (0);
		gRecordUserTopTrainerPrev_G3.Push (0);
		gRecordUserTopTrainerPrev_First.Push (0);
		gRecordUserTopTrainerPrev_Second.Push (0);
		gRecordUserTopTrainerPrev_Third.Push (0);
		gRecordUserTopTrainerPrev_Fourth.Push (0);
		gRecordUserTopTrainerPrev_Lost.Push (0);
	}
	
	/// <summary>
	/// Uses the count-and-race-number test with the threshold of 3, over four arrays.
	/// </summary>
	public virtual void Load_RecordUserNoofTopTrainer () {
		var vLoad = false;
		if (gRecordUserNoofTopTrainer_RefreshCount == 0) { //First Time
			vLoad = true;
		} else if (gRecordUserNoofTopTrainer_RefreshCount != RaceF.gRAICount  && RaceF.gRAIRacNo >= 3) {
			vLoad = true;
		}
		
		if(vLoad == true) {
			gRecordUserNoofTopTrainer_UserID.Clear ();
			gRecordUserNoofTopTrainer_FBID.Clear ();
			gRecordUserNoofTopTrainer_UserName.Clear ();
			gRecordUserNoofTopTrainer_NoofTop.Clear ();
		}

		if(vLoad == true) {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D20";
		}
	}
	
	/// <summary>
	/// Appends one slot to each of the four arrays so that their indices stay aligned.
	/// </summary>
	public static void PushRecordUserNoofTopTrainer () {
		gRecordUserNoofTopTrainer_UserID.Push (0);
		gRecordUserNoofTopTrainer_FBID.Push (string.Empty);
		gRecordUserNoofTopTrainer_UserName.Push (string.Empty);
		gRecordUserNoofTopTrainer_NoofTop.Push (0);
	}
	
	/// <summary>
	/// The requested series is stored in gRecordRaceSeries_No on every call, before the staleness
	/// check.
	/// </summary>
	public static void Load_RecordRaceSeries (int lSeries) {
		var vLoad = false;
		gRecordRaceSeries_No = lSeries;
		// A refresh count of 0 or null for this series means it was never loaded.
		if (gRecordRaceSeries_RefreshCount[lSeries]==0 || gRecordRaceSeries_RefreshCount[lSeries] == null ) { //First Time
			vLoad = true;
		} else if (gRecordRaceSeries_RefreshCount[lSeries] != RaceF.gRAICount  && RaceF.gRAIRacNo >= 3) {
			vLoad = true;
		}
		// Unlike most other loaders, the cached path rebuilds the arrays by parsing the stored
		// string of this series.
		if(vLoad == true) {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D08";
		} else  RaceSeriesStrToArray(lSeries);
	}
	
	/// <summary>
	/// Parses the cached string of one series. Field 0 is the row count and each row takes five
	/// fields: date-time, user id, FBID, user name and horse name. A count of 3 reads fields 1 to
	/// 15.
	/// </summary>
	public static void RaceSeriesStrToArray (int lSeries) {
		var vWonder =0;
		var vStr = gRecordRaceSeries_Str[lSeries];
		// The split result is held in a local array here rather than in PubF.gArr.
		var vArr = PubF.getData2 (vStr,PubF.gSep);
		vWonder = 0;
		int vMax = (int)PubF.ArrayNum(vArr,vWonder);
		vWonder+= 1;
		// The five arrays are cleared here, inside the parser, so every call rebuilds them from
		// nothing.
		gRecordRaceSeries_DateTime.Clear ();
		gRecordRaceSeries_UserID.Clear ();
		gRecordRaceSeries_FBID.Clear (); 
		gRecordRaceSeries_UserName.Clear ();
		gRecordRaceSeries_HorseName.Clear ();
		for(var i=1; i <= vMax ;i++) {
			// As in the user champion parser, an empty set first gets a placeholder row, so parsed
			// rows start at index 1.
			if (gRecordRaceSeries_UserID.length	<= 0) {
				gRecordRaceSeries_DateTime.Push (string.Empty);
				gRecordRaceSeries_UserID.Push (0);
				gRecordRaceSeries_FBID.Push (string.Empty);
				gRecordRaceSeries_UserName.Push (string.Empty);
				gRecordRaceSeries_HorseName.Push (string.Empty);
			} 
			// All five arrays are pushed before any write, so UserID.length - 1 points at the new
			// row in each of them; the date-time push comes last but still precedes its write.
			gRecordRaceSeries_UserID.Push (0);
			gRecordRaceSeries_FBID.Push (string.Empty);
			gRecordRaceSeries_UserName.Push (string.Empty);
			gRecordRaceSeries_HorseName.Push (string.Empty);
			gRecordRaceSeries_DateTime.Push(string.Empty);
			gRecordRaceSeries_DateTime [gRecordRaceSeries_UserID.length - 1]=PubF.ArrayStr (vArr, vWonder, true);
			vWonder += 1;
			gRecordRaceSeries_UserID [gRecordRaceSeries_UserID.length - 1]=PubF.ArrayNum (vArr, vWonder);
			vWonder += 1;
			gRecordRaceSeries_FBID [gRecordRaceSeries_UserID.length - 1]=PubF.ArrayStr (vArr, vWonder, false);
			vWonder += 1;
			gRecordRaceSeries_UserName [gRecordRaceSeries_UserID.length - 1]=PubF.ArrayStr (vArr, vWonder, true);
			vWonder += 1;
			gRecordRaceSeries_HorseName [gRecordRaceSeries_UserID.length - 1]=PubF.ArrayStr (vArr, vWonder, true);
			vWonder += 1;
		}
	}
	
	/// <summary>
	/// A stored race number of 0 means never loaded; later reloads need a different race number and
	/// a race number of at least 3. A reload clears all sixteen arrays and sets the start value to
	/// 1.
	/// </summary>
	public virtual void Load_RecordHorseChamp (bool lFirst) {
		var vLoad = false;
		if (gRecordHorseChamp_RefreshRacNo == 0) { //First Time
			vLoad = true;
		} else if (gRecordHorseChamp_RefreshRacNo != RaceF.gRAIRacNo  && RaceF.gRAIRacNo >= 3) {
			vLoad = true;
		}
		if(vLoad == true) {
			gRecordHorseChamp_Count.Clear ();
			gRecordHorseChamp_HorseName .Clear ();
			gRecordHorseChamp_UserID.Clear ();
			gRecordHorseChamp_FBID.Clear ();
			gRecordHorseChamp_UserName.Clear ();
			gRecordHorseChamp_Point.Clear ();
			gRecordHorseChamp_CurPoint.Clear ();
			gRecordHorseChamp_INT.Clear ();
			gRecordHorseChamp_G1.Clear ();
			gRecordHorseChamp_G2.Clear ();
			gRecordHorseChamp_G3.Clear ();
			gRecordHorseChamp_First.Clear ();
			gRecordHorseChamp_Second.Clear ();
			gRecordHorseChamp_Third.Clear ();
			gRecordHorseChamp_Fourth.Clear ();
			gRecordHorseChamp_Lost.Clear ();
			gRecordHorseChamp_Start = 1;
		}
		// With lFirst true and a start value above 1, no request is made. Otherwise a request is
		// made on reload or whenever the start value is non-zero. For example, lFirst false, no
		// reload and start 2 still sends D09 without clearing the arrays.
		if(lFirst && gRecordHorseChamp_Start >1) { //lFirst = true ==> Not Refresh
		} else if(vLoad == true || gRecordHorseChamp_Start != 0) {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D09";
		}
		// Push_GiftList runs whenever no reload happened, even if the start-value branch above
		// still sent a request.
		if (vLoad == false ) Push_GiftList (4,gRecordHorseChamp_UserID.length-1);
	}
	
	/// <summary>
	/// Appends a default slot to each of the sixteen arrays, including the current-point array.
	/// </summary>
	public static void PushRecordHorseChamp () {
		gRecordHorseChamp_Count.Push (0);
		gRecordHorseChamp_HorseName.Push (string.Empty);
		gRecordHorseChamp_UserID.Push (0);
		gRecordHorseChamp_FBID.Push (string.Empty);
		gRecordHorseChamp_UserName.Push (string.Empty);
		gRecordHorseChamp_Point.Push (0);
		gRecordHorseChamp_CurPoint.Push (0);
		gRecordHorseChamp_INT.Push (0);
		gRecordHorseChamp_G1.Push (0);
		gRecordHorseChamp_G2.Push (0);
		gRecordHorseChamp_G3.Push (0);
		gRecordHorseChamp_First.Push (0);
		gRecordHorseChamp_Second.Push (0);
		gRecordHorseChamp_Third.Push (0);
		gRecordHorseChamp_Fourth.Push (0);
		gRecordHorseChamp_Lost.Push (0);
	}
	
	/// <summary>
	/// A single refresh time is used here, not one per race group, and only the empty string counts
	/// as never loaded.
	/// </summary>
	public virtual void Load_RecordHorseChampHistory (bool lFirst) {
		var vLoad = false;
		if (gRecordHorseChampHistory_RefreshTime == string.Empty)  { //First Time
			vLoad = true;
		} else if (gRecordHorseChampHistory_RefreshTime.CompareTo(PubF.DateToStr (DateTime .Now))<0 ) {
			vLoad = true;
		}
		if(vLoad == true) {
			gRecordHorseChampHistory_Count.Clear ();
			gRecordHorseChampHistory_HorseName .Clear ();
			gRecordHorseChampHistory_UserID.Clear ();
			gRecordHorseChampHistory_FBID.Clear ();
			gRecordHorseChampHistory_UserName.Clear ();
			gRecordHorseChampHistory_Point.Clear ();
			gRecordHorseChampHistory_INT.Clear ();
			gRecordHorseChampHistory_G1.Clear ();
			gRecordHorseChampHistory_G2.Clear ();
			gRecordHorseChampHistory_G3.Clear ();
			gRecordHorseChampHistory_First.Clear ();
			gRecordHorseChampHistory_Second.Clear ();
			gRecordHorseChampHistory_Third.Clear ();
			gRecordHorseChampHistory_Fourth.Clear ();
			gRecordHorseChampHistory_Lost.Clear ();
			gRecordHorseChampHistory_Start = 1;
		}
		if(vLoad == true ) {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D09H";
		}
	}
	
	/// <summary>
	/// Appends a default slot to each of the fifteen arrays of the horse history set.
	/// </summary>
	public static void PushRecordHorseChampHistory () {
		gRecordHorseChampHistory_Count.Push (0);
		gRecordHorseChampHistory_HorseName.Push (string.Empty);
		gRecordHorseChampHistory_UserID.Push (0);
		gRecordHorseChampHistory_FBID.Push (string.Empty);
		gRecordHorseChampHistory_UserName.Push (string.Empty);
		gRecordHorseChampHistory_Point.Push (0);
		gRecordHorseChampHistory_INT.Push (0);
		gRecordHorseChampHistory_G1.Push (0);
		gRecordHorseChampHistory_G2.Push (0);
		gRecordHorseChampHistory_G3.Push (0);
		gRecordHorseChampHistory_First.Push (0);
		gRecordHorseChampHistory_Second.Push (0);
		gRecordHorseChampHistory_Third.Push (0);
		gRecordHorseChampHistory_Fourth.Push (0);
		gRecordHorseChampHistory_Lost.Push (0);
	}
	
	/// <summary>
	/// Uses the same count-and-race-number test as the user top trainer list, with the threshold of
	/// 3.
	/// </summary>
	public virtual void Load_RecordHorseTopHorse () {
		var vLoad = false;
		if(gRecordHorseTopHorse_RefreshCount == 0) { //First Time
			vLoad = true;
		} else if (gRecordHorseTopHorse_RefreshCount != RaceF.gRAICount  && RaceF.gRAIRacNo >= 3) {
			vLoad = true;
		}
		
		if(vLoad == true) {
			gRecordHorseTopHorse_UserID.Clear ();
			gRecordHorseTopHorse_FBID.Clear ();
			gRecordHorseTopHorse_UserName.Clear ();
			gRecordHorseTopHorse_HorseName.Clear ();
			gRecordHorseTopHorse_INT.Clear ();
			gRecordHorseTopHorse_G1.Clear ();
			gRecordHorseTopHorse_G2.Clear ();
			gRecordHorseTopHorse_G3.Clear ();
			gRecordHorseTopHorse_First.Clear ();
			gRecordHorseTopHorse_Second.Clear ();
			gRecordHorseTopHorse_Third.Clear ();
			gRecordHorseTopHorse_Fourth.Clear ();
			gRecordHorseTopHorse_Lost.Clear ();
			gRecordHorseTopHorse_RacGroup.Clear();
		}
	
		if(vLoad == true) {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D10";
		}
	}
	
	/// <summary>
	/// Appends a default slot to all fourteen arrays, including the horse-name and race-group
	/// arrays.
	/// </summary>
	public static void PushRecordHorseTopHorse () {
		gRecordHorseTopHorse_UserID.Push (0);
		gRecordHorseTopHorse_FBID.Push (string.Empty);
		gRecordHorseTopHorse_UserName.Push (string.Empty);
		gRecordHorseTopHorse_HorseName.Push (string.Empty);
		gRecordHorseTopHorse_INT.Push (0);
		gRecordHorseTopHorse_G1.Push (0);
		gRecordHorseTopHorse_G2.Push (0);
		gRecordHorseTopHorse_G3.Push (0);
		gRecordHorseTopHorse_First.Push (0);
		gRecordHorseTopHorse_Second.Push (0);
		gRecordHorseTopHorse_Third.Push (0);
		gRecordHorseTopHorse_Fourth.Push (0);
		gRecordHorseTopHorse_Lost.Push (0);
		gRecordHorseTopHorse_RacGroup.Push (0);
	}
	
	/// <summary>
	/// Keyed on the race number and getRecordAlterG1(), like the current trainer list.
	/// </summary>
	public virtual void Load_RecordHorseTopHorseCur () {
		var vLoad = false;
		if(gRecordHorseTopHorseCur_RefreshRacNo == 0) { //First Time
			vLoad = true;
		} else if(gRecordHorseTopHorseCur_RefreshRacNo != RaceF.gRAIRacNo && getRecordAlterG1()) {
			vLoad = true;
		}
		
		if(vLoad == true) {
			gRecordHorseTopHorseCur_UserID.Clear ();
			gRecordHorseTopHorseCur_FBID.Clear ();
			gRecordHorseTopHorseCur_UserName.Clear ();
			gRecordHorseTopHorseCur_HorseName.Clear ();
			gRecordHorseTopHorseCur_INT.Clear ();
			gRecordHorseTopHorseCur_G1.Clear ();
			gRecordHorseTopHorseCur_G2.Clear ();
			gRecordHorseTopHorseCur_G3.Clear ();
			gRecordHorseTopHorseCur_First.Clear ();
			gRecordHorseTopHorseCur_Second.Clear ();
			gRecordHorseTopHorseCur_Third.Clear ();
			gRecordHorseTopHorseCur_Fourth.Clear ();
			gRecordHorseTopHorseCur_Lost.Clear ();
		}
		
		if(vLoad == true) {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D11";
		}
		// When the cache is kept, the last index, or -1 if the list is empty, is passed to
		// Push_GiftList with 11.
		if (vLoad == false) Push_GiftList (11,gRecordHorseTopHorseCur_UserID.length-1);
	}
	
	/// <summary>
	/// Appends a default slot to each of the thirteen arrays of this list.
	/// </summary>
	public static void PushRecordHorseTopHorseCur () {
		gRecordHorseTopHorseCur_UserID.Push (0);
		gRecordHorseTopHorseCur_FBID.Push (string.Empty);
		gRecordHorseTopHorseCur_UserName.Push (string.Empty);
		gRecordHorseTopHorseCur_HorseName.Push (string.Empty);
		gRecordHorseTopHorseCur_INT.Push (0);
		gRecordHorseTopHorseCur_G1.Push (0);
		gRecordHorseTopHorseCur_G2.Push (0);
		gRecordHorseTopHorseCur_G3.Push (0);
		gRecordHorseTopHorseCur_First.Push (0);
		gRecordHorseTopHorseCur_Second.Push (0);
		gRecordHorseTopHorseCur_Third.Push (0);
		gRecordHorseTopHorseCur_Fourth.Push (0);
		gRecordHorseTopHorseCur_Lost.Push (0);
	}
	
	/// <summary>
	/// Uses the count test with the threshold that allows a reload from race number 2; a reload
	/// clears the thirteen arrays and raises request D11P.
	/// </summary>
	public virtual void Load_RecordHorseTopHorsePrev () {
		var vLoad = false;
		if(gRecordHorseTopHorsePrev_RefreshCount == 0) { //First Time
			vLoad = true;
		} else if(gRecordHorseTopHorsePrev_RefreshCount != RaceF.gRAICount && RaceF.gRAIRacNo >1 ) {
			vLoad = true;
		}
		
		if(vLoad == true) {
			gRecordHorseTopHorsePrev_UserID.Clear ();
			gRecordHorseTopHorsePrev_FBID.Clear ();
			gRecordHorseTopHorsePrev_UserName.Clear ();
			gRecordHorseTopHorsePrev_HorseName.Clear ();
			gRecordHorseTopHorsePrev_INT.Clear ();
			gRecordHorseTopHorsePrev_G1.Clear ();
			gRecordHorseTopHorsePrev_G2.Clear ();
			gRecordHorseTopHorsePrev_G3.Clear ();
			gRecordHorseTopHorsePrev_First.Clear ();
			gRecordHorseTopHorsePrev_Second.Clear ();
			gRecordHorseTopHorsePrev_Third.Clear ();
			gRecordHorseTopHorsePrev_Fourth.Clear ();
			gRecordHorseTopHorsePrev_Lost.Clear ();
		}
		
		if(vLoad == true) {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D11P";
		}
	}
}
