/*
 * Keeps several leaderboard-style record sets, each held as a group of parallel static lists with
 * one list per column, and decides when each set must be fetched again. Each Load_ method checks a
 * stored marker against the current race state or clock. The marker is a refresh count, a race
 * number or a time string. When the set is stale, the method clears every column and sets
 * NetProcessF.gNetProcessStart with a gConnectType code naming the request. Each Push method
 * appends one default row across exactly the columns its Load method clears, so every column keeps
 * the same length and one index addresses one row. Some loaders that keep their cache pass the
 * last row index to Push_GiftList with a list number.
 */
using UnityEngine;
using System;

public partial class RecordF : MonoBehaviour {

	/// <summary>
	/// Appends one row of defaults, 0 or string.Empty, to each of the thirteen column lists of this
	/// set. All columns grow together, so the new row sits at index length - 1 in every list and
	/// can then be filled column by column.
	/// </summary>
	public static void PushRecordHorseTopHorsePrev(){
		gRecordHorseTopHorsePrev_UserID.Push(0);
		gRecordHorseTopHorsePrev_FBID.Push(string.Empty);
		gRecordHorseTopHorsePrev_UserName.Push(string.Empty);
		gRecordHorseTopHorsePrev_HorseName.Push(string.Empty);
		gRecordHorseTopHorsePrev_INT.Push(0);
		gRecordHorseTopHorsePrev_G1.Push(0);
		gRecordHorseTopHorsePrev_G2.Push(0);
		gRecordHorseTopHorsePrev_G3.Push(0);
		gRecordHorseTopHorsePrev_First.Push(0);
		gRecordHorseTopHorsePrev_Second.Push(0);
		gRecordHorseTopHorsePrev_Third.Push(0);
		gRecordHorseTopHorsePrev_Fourth.Push(0);
		gRecordHorseTopHorsePrev_Lost.Push(0);
	}
	/// <summary>
	/// Decides from a refresh count whether the top-horse count lists are stale. The count is read
	/// but never written in this method, so repeated calls give the same answer until something
	/// else changes it or RaceF.gRAICount.
	/// </summary>
	public virtual void Load_RecordHorseNoofTopHorse(){
		bool lRefresh = false;
		// A zero count always forces a refresh. Otherwise a refresh needs both a count different
		// from RaceF.gRAICount and RaceF.gRAIRacNo of at least 3. Example: count 7, gRAICount 8
		// and gRAIRacNo 2 keep the cache, while the same values with gRAIRacNo 3 refresh.
		if(gRecordHorseNoofTopHorse_RefreshCount == 0){ lRefresh = true;}
		else if(gRecordHorseNoofTopHorse_RefreshCount != RaceF.gRAICount && RaceF.gRAIRacNo >= 3){ lRefresh = true;}	
		if(lRefresh == true){
			// Clearing all four columns together keeps them equal in length before new rows are
			// pushed.
			gRecordHorseNoofTopHorse_UserID.Clear();
			gRecordHorseNoofTopHorse_FBID.Clear();
			gRecordHorseNoofTopHorse_UserName.Clear();
			gRecordHorseNoofTopHorse_NoofTop.Clear();
		}
		if(lRefresh == true){
			// The only request trigger here is setting the start flag with code D21. Without a
			// refresh nothing is sent and the cached lists stay as they are.
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D21";
		}
	}
	/// <summary>
	/// Adds one blank row to the four columns that Load_RecordHorseNoofTopHorse clears, keeping
	/// their indices aligned.
	/// </summary>
	public static void PushRecordHorseNoofTopHorse(){
		gRecordHorseNoofTopHorse_UserID.Push(0);
		gRecordHorseNoofTopHorse_FBID.Push(string.Empty);
		gRecordHorseNoofTopHorse_UserName.Push(string.Empty);
		gRecordHorseNoofTopHorse_NoofTop.Push(0);
	}

	/// <summary>
	/// Uses a race-number marker and a Start counter. lFirst only matters when Start has already
	/// moved past 1.
	/// </summary>
	public virtual void Load_RecordGroupG1Champ(bool lFirst){
		bool lRefresh = false;
		// A marker of 0 always refreshes. A different race number refreshes only when
		// getRecordAlterG1() also returns true. Example: marker 4, gRAIRacNo 5 and
		// getRecordAlterG1() false keep the lists, and no clearing happens.
		if(gRecordGroupG1Champ_RefreshRacNo == 0){ lRefresh = true;}
		else if(gRecordGroupG1Champ_RefreshRacNo != RaceF.gRAIRacNo){
			if(getRecordAlterG1()){lRefresh = true;}
		}
		if(lRefresh == true){
			gRecordGroupG1Champ_Count.Clear();
			gRecordGroupG1Champ_GRPID.Clear();
			gRecordGroupG1Champ_GRPName.Clear();
			gRecordGroupG1Champ_UserID.Clear();
			gRecordGroupG1Champ_FBID.Clear();
			gRecordGroupG1Champ_UserName.Clear();
			gRecordGroupG1Champ_G1.Clear();
			gRecordGroupG1Champ_G2.Clear();
			gRecordGroupG1Champ_G3.Clear();
			gRecordGroupG1Champ_First.Clear();
			gRecordGroupG1Champ_Second.Clear();
			gRecordGroupG1Champ_Third.Clear();
			gRecordGroupG1Champ_Fourth.Clear();
			gRecordGroupG1Champ_Lost.Clear();
			// Start is reset to 1 whenever the lists are emptied. The request check below treats
			// any nonzero Start as a reason to send.
			gRecordGroupG1Champ_Start = 1;
		}
		// With lFirst true and Start above 1 the call only waits. Otherwise D12 is sent on a
		// refresh or whenever Start is nonzero, so a nonzero Start can send the request again
		// without clearing the lists.
		if(lFirst == true && gRecordGroupG1Champ_Start > 1){
			//wait only.
		}
		else if(lRefresh == true || gRecordGroupG1Champ_Start != 0){
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D12";
		}
		// Without a refresh, the kept lists go to Push_GiftList with list number 5 and the last
		// row index. That index is -1 when UserID is empty. This also runs when the Start check
		// above has just sent a request.
		if(lRefresh == false){Push_GiftList(5, gRecordGroupG1Champ_UserID.length - 1);}		
    }
	
	/// <summary>
	/// Adds one blank row across the fourteen columns cleared by Load_RecordGroupG1Champ.
	/// </summary>
	public static void PushRecordGroupG1Champ(){
		gRecordGroupG1Champ_Count.Push(0);
		gRecordGroupG1Champ_GRPID.Push(0);
		gRecordGroupG1Champ_GRPName.Push(string.Empty);		
		gRecordGroupG1Champ_UserID.Push(0);	
		gRecordGroupG1Champ_FBID.Push(string.Empty);	
		gRecordGroupG1Champ_UserName.Push(string.Empty);	
		gRecordGroupG1Champ_G1.Push(0);
		gRecordGroupG1Champ_G2.Push(0);
		gRecordGroupG1Champ_G3.Push(0);
		gRecordGroupG1Champ_First.Push(0);
		gRecordGroupG1Champ_Second.Push(0);
		gRecordGroupG1Champ_Third.Push(0);
		gRecordGroupG1Champ_Fourth.Push(0);
		gRecordGroupG1Champ_Lost.Push(0);
	}

	/// <summary>
	/// Refreshes the history lists by time only. lFirst is not read here.
	/// </summary>
	public virtual void Load_RecordGroupG1ChampHistory(bool lFirst){
		bool lRefresh = false;
		// An empty stored time always refreshes. Otherwise the stored string is compared as text
		// with PubF.DateToStr(DateTime.Now), and a stored value that sorts earlier triggers the
		// D12H request. The comparison orders times only as far as that text format sorts in time
		// order.
		if(gRecordGroupG1ChampHistory_RefreshTime == string.Empty){ lRefresh = true;}
		else if(gRecordGroupG1ChampHistory_RefreshTime.CompareTo(PubF.DateToStr(DateTime.Now)) < 0){ lRefresh = true;}		
		if(lRefresh == true){
			gRecordGroupG1ChampHistory_Count.Clear();
			gRecordGroupG1ChampHistory_GRPID.Clear();
			gRecordGroupG1ChampHistory_GRPName.Clear();			
			gRecordGroupG1ChampHistory_UserID.Clear();			
			gRecordGroupG1ChampHistory_FBID.Clear();			
			gRecordGroupG1ChampHistory_UserName.Clear();			
			gRecordGroupG1ChampHistory_G1.Clear();
			gRecordGroupG1ChampHistory_G2.Clear();
			gRecordGroupG1ChampHistory_G3.Clear();
			gRecordGroupG1ChampHistory_First.Clear();
			gRecordGroupG1ChampHistory_Second.Clear();
			gRecordGroupG1ChampHistory_Third.Clear();
			gRecordGroupG1ChampHistory_Fourth.Clear();
			gRecordGroupG1ChampHistory_Lost.Clear();
			// Start is set to 1 here but is not read in this method. The request depends on the
			// time check alone.
			gRecordGroupG1ChampHistory_Start = 1;
		}
		if(lRefresh == true){
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D12H";
		}
    }

	/// <summary>
	/// Adds one blank row across the fourteen history columns, matching the lists cleared in
	/// Load_RecordGroupG1ChampHistory.
	/// </summary>
	public static void PushRecordGroupG1ChampHistory(){
		gRecordGroupG1ChampHistory_Count.Push(0);		
		gRecordGroupG1ChampHistory_GRPID.Push(0);		
		gRecordGroupG1ChampHistory_GRPName.Push(string.Empty);		
		gRecordGroupG1ChampHistory_UserID.Push(0);		
		gRecordGroupG1ChampHistory_FBID.Push(string.Empty);		
		gRecordGroupG1ChampHistory_UserName.Push(string.Empty);		
		gRecordGroupG1ChampHistory_G1.Push(0);
		gRecordGroupG1ChampHistory_G2.Push(0);
		gRecordGroupG1ChampHistory_G3.Push(0);

		gRecordGroupG1ChampHistory_First.Push(0);
		gRecordGroupG1ChampHistory_Second.Push(0);
		gRecordGroupG1ChampHistory_Third.Push(0);
		gRecordGroupG1ChampHistory_Fourth.Push(0);
		gRecordGroupG1ChampHistory_Lost.Push(0);
	}

	/// <summary>
	/// Follows the same Start and lFirst pattern as Load_RecordGroupG1Champ, but decides staleness
	/// from the race number alone.
	/// </summary>
	public virtual void Load_RecordGroupChamp(bool lFirst){
		bool lRefresh = false;
		// A marker of 0 always refreshes. Otherwise a refresh needs a race number different from
		// the marker and RaceF.gRAIRacNo of at least 3. Example: marker 2 and gRAIRacNo 3 refresh,
		// while marker 1 and gRAIRacNo 2 do not.
		if(gRecordGroupChamp_RefreshRacNo == 0){ lRefresh = true;}
		else if(gRecordGroupChamp_RefreshRacNo != RaceF.gRAIRacNo && RaceF.gRAIRacNo >= 3){ lRefresh = true;}
		if(lRefresh == true){
			gRecordGroupChamp_Count.Clear();
			gRecordGroupChamp_GRPID.Clear();
			gRecordGroupChamp_GRPName.Clear();
			gRecordGroupChamp_UserID.Clear();
			gRecordGroupChamp_FBID.Clear();
			gRecordGroupChamp_UserName.Clear();
			gRecordGroupChamp_Point.Clear();
			gRecordGroupChamp_CurPoint.Clear();
			gRecordGroupChamp_INT.Clear();
			gRecordGroupChamp_G1.Clear();
			gRecordGroupChamp_G2.Clear();
			gRecordGroupChamp_G3.Clear();
			gRecordGroupChamp_First.Clear();
			gRecordGroupChamp_Second.Clear();
			gRecordGroupChamp_Third.Clear();
			gRecordGroupChamp_Fourth.Clear();
			gRecordGroupChamp_Lost.Clear();
			gRecordGroupChamp_Start = 1;
		}
		// A first call waits while Start is above 1. Otherwise D13 is sent on a refresh or while
		// Start is nonzero.
		if(lFirst == true && gRecordGroupChamp_Start > 1){
			//wait only.
		}
		else if (lRefresh == true || gRecordGroupChamp_Start != 0){
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D13";
		}
		// When the cache is kept, list number 6 and the last UserID index go to Push_GiftList.
		if(lRefresh == false){Push_GiftList(6, gRecordGroupChamp_UserID.length - 1);}		
    } 

	/// <summary>
	/// Adds one blank row to all seventeen columns, including both Point and CurPoint, so the
	/// columns stay aligned with what Load_RecordGroupChamp clears.
	/// </summary>
	public static void PushRecordGroupChamp(){
		gRecordGroupChamp_Count.Push(0);
		gRecordGroupChamp_GRPID.Push(0);
		gRecordGroupChamp_GRPName.Push(string.Empty);
		gRecordGroupChamp_UserID.Push(0);		
		gRecordGroupChamp_FBID.Push(string.Empty);		
		gRecordGroupChamp_UserName.Push(string.Empty);	
		gRecordGroupChamp_Point.Push(0);
		gRecordGroupChamp_CurPoint.Push(0);
		gRecordGroupChamp_INT.Push(0);

		gRecordGroupChamp_G1.Push(0);
		gRecordGroupChamp_G2.Push(0);
		gRecordGroupChamp_G3.Push(0);

		gRecordGroupChamp_First.Push(0);
		gRecordGroupChamp_Second.Push(0);
		gRecordGroupChamp_Third.Push(0);
		gRecordGroupChamp_Fourth.Push(0);
		gRecordGroupChamp_Lost.Push(0);
	}

	/// <summary>
	/// Uses the same time-string check as the G1 history. Start is reset on refresh but not read
	/// here, and lFirst is unused.
	/// </summary>
	public virtual void Load_RecordGroupChampHistory(bool lFirst){
		bool lRefresh = false;
		if(gRecordGroupChampHistory_RefreshTime == string.Empty){ lRefresh = true;}
		else if(gRecordGroupChampHistory_RefreshTime.CompareTo(PubF.DateToStr(DateTime.Now)) < 0){ lRefresh = true;}		
		if(lRefresh == true){
			gRecordGroupChampHistory_Count.Clear();
			gRecordGroupChampHistory_GRPID.Clear();
			gRecordGroupChampHistory_GRPName.Clear();			
			gRecordGroupChampHistory_UserID.Clear();			
			gRecordGroupChampHistory_FBID.Clear();			
			gRecordGroupChampHistory_UserName.Clear();			
			gRecordGroupChampHistory_Point.Clear();
			gRecordGroupChampHistory_INT.Clear();
			gRecordGroupChampHistory_G1.Clear();
			gRecordGroupChampHistory_G2.Clear();
			gRecordGroupChampHistory_G3.Clear();
			gRecordGroupChampHistory_First.Clear();
			gRecordGroupChampHistory_Second.Clear();
			gRecordGroupChampHistory_Third.Clear();
			gRecordGroupChampHistory_Fourth.Clear();
			gRecordGroupChampHistory_Lost.Clear();
			gRecordGroupChampHistory_Start = 1;
		}
		if(lRefresh == true){
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D13H";
		}
    }
	
	/// <summary>
	/// Adds one blank row across the sixteen history columns. This set has no CurPoint column and
	/// matches its own Clear list.
	/// </summary>
	public static void PushRecordGroupChampHistory(){
		gRecordGroupChampHistory_Count.Push(0);		
		gRecordGroupChampHistory_GRPID.Push(0);		
		gRecordGroupChampHistory_GRPName.Push(string.Empty);		
		gRecordGroupChampHistory_UserID.Push(0);		
		gRecordGroupChampHistory_FBID.Push(string.Empty);		
		gRecordGroupChampHistory_UserName.Push(string.Empty);		
		gRecordGroupChampHistory_Point.Push(0);
		gRecordGroupChampHistory_INT.Push(0);

		gRecordGroupChampHistory_G1.Push(0);
		gRecordGroupChampHistory_G2.Push(0);
		gRecordGroupChampHistory_G3.Push(0);

		gRecordGroupChampHistory_First.Push(0);
		gRecordGroupChampHistory_Second.Push(0);
		gRecordGroupChampHistory_Third.Push(0);
		gRecordGroupChampHistory_Fourth.Push(0);
		gRecordGroupChampHistory_Lost.Push(0);
	}

	/// <summary>
	/// Count-based refresh with the same rule as Load_RecordHorseNoofTopHorse: a zero count, or a
	/// count that differs from RaceF.gRAICount once RaceF.gRAIRacNo is 3 or more. A refresh sends
	/// D17.
	/// </summary>
	public virtual void Load_RecordGroupTopGroup(){
		bool lRefresh = false;
		if(gRecordGroupTopGroup_RefreshCount == 0){ lRefresh = true;}
		else if(gRecordGroupTopGroup_RefreshCount != RaceF.gRAICount && RaceF.gRAIRacNo >= 3){ lRefresh = true;}
		if(lRefresh == true){
			gRecordGroupTopGroup_GRPID.Clear();
			gRecordGroupTopGroup_GRPName.Clear();
			gRecordGroupTopGroup_UserID.Clear();
			gRecordGroupTopGroup_FBID.Clear();
			gRecordGroupTopGroup_UserName.Clear();
			gRecordGroupTopGroup_INT.Clear();
			gRecordGroupTopGroup_G1.Clear();
			gRecordGroupTopGroup_G2.Clear();
			gRecordGroupTopGroup_G3.Clear();
			gRecordGroupTopGroup_First.Clear();
			gRecordGroupTopGroup_Second.Clear();
			gRecordGroupTopGroup_Third.Clear();
			gRecordGroupTopGroup_Fourth.Clear();
			gRecordGroupTopGroup_Lost.Clear();
			gRecordGroupTopGroup_RacGroup.Clear();		
		}
		if(lRefresh == true){
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D17";
		}
    }

	/// <summary>
	/// Adds one blank row to the fifteen columns, including RacGroup, matching the lists cleared in
	/// Load_RecordGroupTopGroup.
	/// </summary>
	public static void PushRecordGroupTopGroup(){
		gRecordGroupTopGroup_GRPID.Push(0);
		gRecordGroupTopGroup_GRPName.Push(string.Empty);
		gRecordGroupTopGroup_UserID.Push(0);		
		gRecordGroupTopGroup_FBID.Push(string.Empty);
		gRecordGroupTopGroup_UserName.Push(string.Empty);	
		gRecordGroupTopGroup_INT.Push(0);

		gRecordGroupTopGroup_G1.Push(0);
		gRecordGroupTopGroup_G2.Push(0);
		gRecordGroupTopGroup_G3.Push(0);

		gRecordGroupTopGroup_First.Push(0);
		gRecordGroupTopGroup_Second.Push(0);
		gRecordGroupTopGroup_Third.Push(0);
		gRecordGroupTopGroup_Fourth.Push(0);
		gRecordGroupTopGroup_Lost.Push(0);
		gRecordGroupTopGroup_RacGroup.Push(0);
	}

	/// <summary>
	/// Uses the race-number rule gated by getRecordAlterG1(), as Load_RecordGroupG1Champ does, but
	/// has no Start counter. A request goes out only on a refresh.
	/// </summary>
	public virtual void Load_RecordGroupTopGroupCur(){
		bool lRefresh = false;
		if(gRecordGroupTopGroupCur_RefreshRacNo == 0){ lRefresh = true;}
		else if(gRecordGroupTopGroupCur_RefreshRacNo != RaceF.gRAIRacNo){
			if(getRecordAlterG1()){lRefresh = true;}
		}
		if(lRefresh == true){
			gRecordGroupTopGroupCur_GRPID.Clear();
			gRecordGroupTopGroupCur_GRPName.Clear();
			gRecordGroupTopGroupCur_UserID.Clear();
			gRecordGroupTopGroupCur_FBID.Clear();
			gRecordGroupTopGroupCur_UserName.Clear();
			gRecordGroupTopGroupCur_INT.Clear();
			gRecordGroupTopGroupCur_G1.Clear();
			gRecordGroupTopGroupCur_G2.Clear();
			gRecordGroupTopGroupCur_G3.Clear();
			gRecordGroupTopGroupCur_First.Clear();
			gRecordGroupTopGroupCur_Second.Clear();
			gRecordGroupTopGroupCur_Third.Clear();
			gRecordGroupTopGroupCur_Fourth.Clear();
			gRecordGroupTopGroupCur_Lost.Clear();
		}
		if(lRefresh == true){
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D18";
		}
		// Refreshing and the gift-list call exclude each other. A kept cache passes list number 12
		// and the last UserID index, or -1 when it is empty.
		if(lRefresh == false){Push_GiftList(12, gRecordGroupTopGroupCur_UserID.length - 1);}		
    }

	/// <summary>
	/// Adds one blank row across the fourteen columns cleared in Load_RecordGroupTopGroupCur.
	/// </summary>
	public static void PushRecordGroupTopGroupCur(){
		gRecordGroupTopGroupCur_GRPID.Push(0);
		gRecordGroupTopGroupCur_GRPName.Push(string.Empty);
		gRecordGroupTopGroupCur_UserID.Push(0);		
		gRecordGroupTopGroupCur_FBID.Push(string.Empty);
		gRecordGroupTopGroupCur_UserName.Push(string.Empty);	
		gRecordGroupTopGroupCur_INT.Push(0);

		gRecordGroupTopGroupCur_G1.Push(0);
		gRecordGroupTopGroupCur_G2.Push(0);
		gRecordGroupTopGroupCur_G3.Push(0);

		gRecordGroupTopGroupCur_First.Push(0);
		gRecordGroupTopGroupCur_Second.Push(0);
		gRecordGroupTopGroupCur_Third.Push(0);
		gRecordGroupTopGroupCur_Fourth.Push(0);
		gRecordGroupTopGroupCur_Lost.Push(0);
	}

	/// <summary>
	/// Count-based like Load_RecordGroupTopGroup, but with a lower race threshold. A count change
	/// refreshes once RaceF.gRAIRacNo is above 1, so race 2 already triggers D18P where the other
	/// count-based loaders would wait for race 3.
	/// </summary>
	public virtual void Load_RecordGroupTopGroupPrev(){
		bool lRefresh = false;
		if(gRecordGroupTopGroupPrev_RefreshCount == 0){ lRefresh = true;}
		else if(gRecordGroupTopGroupPrev_RefreshCount != RaceF.gRAICount && RaceF.gRAIRacNo > 1){ lRefresh = true;}
		if(lRefresh == true){
			gRecordGroupTopGroupPrev_GRPID.Clear();
			gRecordGroupTopGroupPrev_GRPName.Clear();
			gRecordGroupTopGroupPrev_UserID.Clear();
			gRecordGroupTopGroupPrev_FBID.Clear();
			gRecordGroupTopGroupPrev_UserName.Clear();
			gRecordGroupTopGroupPrev_INT.Clear();
			gRecordGroupTopGroupPrev_G1.Clear();
			gRecordGroupTopGroupPrev_G2.Clear();
			gRecordGroupTopGroupPrev_G3.Clear();
			gRecordGroupTopGroupPrev_First.Clear();
			gRecordGroupTopGroupPrev_Second.Clear();
			gRecordGroupTopGroupPrev_Third.Clear();
			gRecordGroupTopGroupPrev_Fourth.Clear();
			gRecordGroupTopGroupPrev_Lost.Clear();
		}
		if(lRefresh == true){
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D18P";
		}
    }

	/// <summary>
	/// Adds one blank row across the fourteen columns of the previous-period group list.
	/// </summary>
	public static void PushRecordGroupTopGroupPrev(){
		gRecordGroupTopGroupPrev_GRPID.Push(0);
		gRecordGroupTopGroupPrev_GRPName.Push(string.Empty);
		gRecordGroupTopGroupPrev_UserID.Push(0);		
		gRecordGroupTopGroupPrev_FBID.Push(string.Empty);
		gRecordGroupTopGroupPrev_UserName.Push(string.Empty);	
		gRecordGroupTopGroupPrev_INT.Push(0);

		gRecordGroupTopGroupPrev_G1.Push(0);
		gRecordGroupTopGroupPrev_G2.Push(0);
		gRecordGroupTopGroupPrev_G3.Push(0);

		gRecordGroupTopGroupPrev_First.Push(0);
		gRecordGroupTopGroupPrev_Second.Push(0);
		gRecordGroupTopGroupPrev_Third.Push(0);
		gRecordGroupTopGroupPrev_Fourth.Push(0);
		gRecordGroupTopGroupPrev_Lost.Push(0);
	}

	/// <summary>
	/// Count-based staleness combined with the Start and lFirst wait rule. Here the wait is an
	/// early return instead of an empty branch, which has the same effect.
	/// </summary>
	public virtual void Load_RecordGroupNoofG1(bool lFirst){
		bool lRefresh = false;
		if(gRecordGroupNoofG1_RefreshCount == 0){ lRefresh = true;}
		else if(gRecordGroupNoofG1_RefreshCount != RaceF.gRAICount && RaceF.gRAIRacNo >= 3){ lRefresh = true;}
		if(lRefresh == true){
			gRecordGroupNoofG1_Count.Clear();
			gRecordGroupNoofG1_GRPID.Clear();
			gRecordGroupNoofG1_GRPName.Clear();
			gRecordGroupNoofG1_UserID.Clear();
			gRecordGroupNoofG1_FBID.Clear();
			gRecordGroupNoofG1_UserName.Clear();
			gRecordGroupNoofG1_Member.Clear();
			gRecordGroupNoofG1_INT.Clear();
			gRecordGroupNoofG1_G1.Clear();
			gRecordGroupNoofG1_G2.Clear();
			gRecordGroupNoofG1_G3.Clear();
			gRecordGroupNoofG1_First.Clear();
			gRecordGroupNoofG1_Second.Clear();
			gRecordGroupNoofG1_Third.Clear();
			gRecordGroupNoofG1_Fourth.Clear();
			gRecordGroupNoofG1_Lost.Clear();
			gRecordGroupNoofG1_Start = 1;
		}
		// Returns without a request when lFirst is true and Start is above 1. A fresh refresh
		// never returns here because it has just set Start to 1.
		if(lFirst == true && gRecordGroupNoofG1_Start > 1){
			return;
		}		
		if(lRefresh == true || gRecordGroupNoofG1_Start != 0){
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D19";
		}
    }

	/// <summary>
	/// Adds one blank row across sixteen columns, including Member, matching the lists cleared in
	/// Load_RecordGroupNoofG1.
	/// </summary>
	public static void PushRecordGroupNoofG1(){
		gRecordGroupNoofG1_Count.Push(0);
		gRecordGroupNoofG1_GRPID.Push(0);
		gRecordGroupNoofG1_GRPName.Push(string.Empty);
		gRecordGroupNoofG1_UserID.Push(0);		
		gRecordGroupNoofG1_FBID.Push(string.Empty);
		gRecordGroupNoofG1_UserName.Push(string.Empty);
		gRecordGroupNoofG1_Member.Push(0);		
		gRecordGroupNoofG1_INT.Push(0);

		gRecordGroupNoofG1_G1.Push(0);
		gRecordGroupNoofG1_G2.Push(0);
		gRecordGroupNoofG1_G3.Push(0);

		gRecordGroupNoofG1_First.Push(0);
		gRecordGroupNoofG1_Second.Push(0);
		gRecordGroupNoofG1_Third.Push(0);
		gRecordGroupNoofG1_Fourth.Push(0);
		gRecordGroupNoofG1_Lost.Push(0);
	}
	
	/// <summary>
	/// Count-based refresh with the race-3 threshold. A refresh clears the five columns and sends
	/// D07.
	/// </summary>
	public virtual void Load_RecordUserFullWin(){
		bool lRefresh = false;
		if(gRecordUserFullWin_RefreshCount == 0){ lRefresh = true;}
		else if(gRecordUserFullWin_RefreshCount != RaceF.gRAICount && RaceF.gRAIRacNo >= 3){ lRefresh = true;}
		if(lRefresh == true){
			gRecordUserFullWin_DateTime.Clear();
			gRecordUserFullWin_UserID.Clear();
			gRecordUserFullWin_FBID.Clear();
			gRecordUserFullWin_UserName.Clear();
			gRecordUserFullWin_RacGroup.Clear();								
		}
		if(lRefresh == true){
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D07";
		}
    }

	/// <summary>
	/// Despite its shorter name, this appends to the gRecordUserFullWin_ columns, the five lists
	/// cleared by Load_RecordUserFullWin.
	/// </summary>
	public static void PushRecordFullWin(){
		gRecordUserFullWin_DateTime.Push(string.Empty);
		gRecordUserFullWin_UserID.Push(0);
		gRecordUserFullWin_FBID.Push(string.Empty);
		gRecordUserFullWin_UserName.Push(string.Empty);
		gRecordUserFullWin_RacGroup.Push(0);
	}

	/// <summary>
	/// Combines the time check with a race gate. An empty stored time always refreshes, but an
	/// older stored time refreshes only when RaceF.gRAIRacNo is at least 3.
	/// </summary>
	public virtual void Load_RecordUserBet(){
		bool lRefresh = false;
		// Example: with a stored time that sorts before now and gRAIRacNo 2, the cache is kept and
		// the else branch below runs.
		if(gRecordUserBet_RefreshTime == string.Empty){ lRefresh = true;}
		else if(gRecordUserBet_RefreshTime.CompareTo(PubF.DateToStr(DateTime.Now)) < 0 && RaceF.gRAIRacNo >= 3){ lRefresh = true;}		
		if(lRefresh == true){
			gRecordUserBet_DateTime.Clear();
			gRecordUserBet_UserID.Clear();
			gRecordUserBet_FBID.Clear();
			gRecordUserBet_UserName.Clear();
			gRecordUserBet_BetCredits.Clear();
			gRecordUserBet_WinCredits.Clear();
			gRecordUserBet_NetWin.Clear();
		}
		// Exactly one outcome follows: a D15 request on refresh, or Push_GiftList with list number
		// 7 and the last UserID index on the kept lists.
		if(lRefresh == true){
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D15";
		}else{Push_GiftList(7, gRecordUserBet_UserID.length - 1);}
    }
	/// <summary>
	/// Adds one blank row across the seven bet columns, keeping DateTime, the user fields and the
	/// three credit values at the same index.
	/// </summary>
	public static void PushRecordUserBet(){
		gRecordUserBet_DateTime.Push(string.Empty);
		gRecordUserBet_UserID.Push(0);
		gRecordUserBet_FBID.Push(string.Empty);
		gRecordUserBet_UserName.Push(string.Empty);
		gRecordUserBet_BetCredits.Push(0);
		gRecordUserBet_WinCredits.Push(0);
		gRecordUserBet_NetWin.Push(0);
	}

	/// <summary>
	/// Uses the time check with no race gate, so any stored time that sorts before now refreshes
	/// and sends D15H.
	/// </summary>
	public virtual void Load_RecordUserBetHistory(){
		bool lRefresh = false;
		if(gRecordUserBetHistory_RefreshTime == string.Empty){ lRefresh = true;}
		else if(gRecordUserBetHistory_RefreshTime.CompareTo(PubF.DateToStr(DateTime.Now)) < 0){ lRefresh = true;}		
		if(lRefresh == true){
			gRecordUserBetHistory_DateTime.Clear();
			gRecordUserBetHistory_UserID.Clear();
			gRecordUserBetHistory_FBID.Clear();
			gRecordUserBetHistory_UserName.Clear();
			gRecordUserBetHistory_BetCredits.Clear();
			gRecordUserBetHistory_WinCredits.Clear();
			gRecordUserBetHistory_NetWin.Clear();
		}
		if(lRefresh == true){
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType ="D15H";
		}
    }
	/// <summary>
	/// Adds one blank row across the seven bet-history columns, the same set that
	/// Load_RecordUserBetHistory clears.
	/// </summary>
	public static void PushRecordUserBetHistory(){
		gRecordUserBetHistory_DateTime.Push(string.Empty);
		gRecordUserBetHistory_UserID.Push(0);
		gRecordUserBetHistory_FBID.Push(string.Empty);
		gRecordUserBetHistory_UserName.Push(string.Empty);
		gRecordUserBetHistory_BetCredits.Push(0);
		gRecordUserBetHistory_WinCredits.Push(0);
		gRecordUserBetHistory_NetWin.Push(0);
	}

}
