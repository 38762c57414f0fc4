/*
 * Draws the record screens with Unity's immediate-mode GUI: ranked trainer tables, a trainer-count
 * list, a full-win list, the user's series list and the horse champion table. The table methods
 * share one per-frame sequence. They draw the page header, fill and draw the column heading array,
 * size the scroll content from the row arrays and zero the hit rectangles. Then they scale
 * GUI.matrix, draw only the visible rows inside a scroll view, and restore an identity matrix. Row
 * data sits in parallel arrays read from index 1, so index 0 is never drawn, and lCurPage picks
 * which column set a page shows.
 */
using UnityEngine;
using System;

public partial class RecordF : MonoBehaviour
{
	/// <summary>
	/// Draws the previous top-trainer table; page 1 shows the GI-int/GI/GII/GIII columns and page 2
	/// the placing columns (first to fourth, lost); any other page gets only the rank, user and
	/// picture columns.
	/// </summary>
	public virtual void Draw_UserTopTrainerPrev () {
		PubF.DrawHeader(TxtF.Record_User_TopTrainerPrev,true,PubF.gDefaultColor,lCurPage,lMaxPage);  

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr("",80);
		PubF.SetHeaderArr(PubF.TexPT_User_icon,300);
		PubF.SetHeaderArr("",60);
		// The heading columns chosen here must match the detail cells filled per row below,
		// because both use the same column order.
		if (lCurPage == 1) {
			PubF.SetHeaderArr(PubF.TexPT_icon_GIint,120,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI,120,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII,120,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII,120,50,34);					
		}
		else if (lCurPage == 2) {
			PubF.SetHeaderArr(PubF.TexPT_icon_First,100,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Second,100,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Third,100,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Fourth,100,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Lost,100,50,34);	
		}
		PubF.Draw_New_Bar_Heading(1,80,130);
		
		// Height covers length rows although rows start at index 1, so the content holds one extra
		// row slot below the last entry.
		lRecordDetailScrollArea.height = gRecordUserTopTrainerPrev_UserID.length * gColHeight;
		

		// Hit rectangles are zeroed every frame, so rows that are culled, or that belong to the
		// user, leave no clickable area from an earlier frame.
		for (var i = 1 ; i < ButAddFriend.Length ; i++) {
			ButAddFriend[i] = new Rect(0,0,0,0);
		}		
		
		// Everything between here and the reset at the end is drawn in layout units and scaled by
		// the factors ALeft(1) and ATop(1) return.
		GUI.matrix = Matrix4x4.Scale (new Vector3 (PubF.ALeft(1), PubF.ATop(1),1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
		
		for (var i = 1 ; i < gRecordUserTopTrainerPrev_UserID.length ; i++) {
			// Skips rows wholly outside the viewport; with gColHeight 60 and scroll y 130, row 2
			// (60 to 120) is skipped because 130 > 120, while row 3 (120 to 180) is drawn.
			if ((lRecordDetailScrollPos.y > i * gColHeight)
			|| (lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < (i-1) * gColHeight)) 
				continue;
			
			
			// The rank shown is the row index itself, so the arrays are expected to be stored in
			// rank order.
			PubF.SetDetailArr(0,PubF.CStr(i),3,Color.white,4);
			PubF.SetDetailArr(1,(string)gRecordUserTopTrainerPrev_UserName[i],1,Color.white,3);
			PubF.SetDetailArr(2,(Texture)FacebookF.getFacebookPic((string)gRecordUserTopTrainerPrev_FBID[i]),58,58);
			
			if (lCurPage == 1) {
				PubF.SetDetailArr(3,PubF.CStr(gRecordUserTopTrainerPrev_INT[i]),3,Color.yellow,4);
				PubF.SetDetailArr(4,PubF.CStr(gRecordUserTopTrainerPrev_G1[i]),3,Color.white,4);
				PubF.SetDetailArr(5,PubF.CStr(gRecordUserTopTrainerPrev_G2[i]),3,Color.white,4);
				PubF.SetDetailArr(6,PubF.CStr(gRecordUserTopTrainerPrev_G3[i]),3,Color.white,4);
			}
			else if (lCurPage == 2) {
				PubF.SetDetailArr(3,PubF.CStr(gRecordUserTopTrainerPrev_First[i]),3,Color.white,4);
				PubF.SetDetailArr(4,PubF.CStr(gRecordUserTopTrainerPrev_Second[i]),3,Color.white,4);
				PubF.SetDetailArr(5,PubF.CStr(gRecordUserTopTrainerPrev_Third[i]),3,Color.white,4);
				PubF.SetDetailArr(6,PubF.CStr(gRecordUserTopTrainerPrev_Fourth[i]),3,Color.white,4);
				PubF.SetDetailArr(7,PubF.CStr(gRecordUserTopTrainerPrev_Lost[i]),3,Color.white,4);	
			}
			
			// The third argument highlights the bar when the row's user id equals the logged-in
			// user's id.
			PubF.Draw_New_Bar_Detail(1,i,Equals(gRecordUserTopTrainerPrev_UserID[i],PubF.gUserID),0,gColHeight * (i-1));		
	
			
			// Add-friend buttons exist only for the first 100 rows and never for the user's own
			// row.
			if (i <= 100 && !Equals(gRecordUserTopTrainerPrev_UserID[i],PubF.gUserID)) {
				DrawF.DrawButtonDown((Texture)PubF.TexPT_icon_friend,335,16+(i-1)*gColHeight,lMDAddFriend[i],true);
				// The icon is drawn in scroll-view space at 335, but this hit rectangle is built
				// in scaled screen space at 415 with the scroll offset subtracted, so moving
				// either needs the other changed too.
				ButAddFriend[i] = new Rect(PubF.ALeft(415),PubF.ATop(190 + gColHeight * (i-1) - lRecordDetailScrollPos.y),PubF.AWidth(40),PubF.AHeight(gColHeight));	
			}
		}
		
		GUI.EndScrollView();	
		// Resets the matrix to identity so GUI code drawn after this method is not scaled twice.
		GUI.matrix = Matrix4x4.Scale (new Vector3 (1, 1, 1));
	}
	
	/// <summary>
	/// Draws the list ranking users by their number of top trainers, reusing the add-friend button
	/// rules of the other tables.
	/// </summary>
	public virtual void Draw_UserNoofTopTrainer () {
		PubF.DrawHeader(TxtF.Record_User_NoofTopTrainer,true,PubF.gDefaultColor,lCurPage,lMaxPage);  

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr("",80);
		PubF.SetHeaderArr(PubF.TexPT_User_icon,300);
		PubF.SetHeaderArr("",60);
		PubF.SetHeaderArr(TxtF.Record_User_NoofTop,500);
		PubF.Draw_New_Bar_Heading(1,80,130);

		lRecordDetailScrollArea.height = gRecordUserNoofTopTrainer_UserID.length * gColHeight;
		
		for (var i = 1 ; i < ButAddFriend.Length ; i++) {
			ButAddFriend[i] = new Rect(0,0,0,0);
		}		
		
		GUI.matrix = Matrix4x4.Scale (new Vector3 (PubF.ALeft(1), PubF.ATop(1),1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
		
		for (var i = 1 ; i < gRecordUserNoofTopTrainer_UserID.length ; i++) {
			if ((lRecordDetailScrollPos.y > i * gColHeight)
			|| (lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < (i-1) * gColHeight)) 
				continue;
			
			
			PubF.SetDetailArr(0,PubF.CStr(i),3,Color.white,4);
			PubF.SetDetailArr(1,(string)gRecordUserNoofTopTrainer_UserName[i],1,Color.white,3);
			PubF.SetDetailArr(2,(Texture)FacebookF.getFacebookPic((string)gRecordUserNoofTopTrainer_FBID[i]),58,58);
			// Column 3 is left as empty text, because the trainer icons drawn after the bar fill
			// that space instead.
			PubF.SetDetailArr(3,"",3,Color.yellow,4);
			PubF.Draw_New_Bar_Detail(1,i,Equals(gRecordUserNoofTopTrainer_UserID[i],PubF.gUserID),0,gColHeight * (i-1));		
	
			
			if (i <= 100 && !Equals(gRecordUserNoofTopTrainer_UserID[i],PubF.gUserID)) {
				DrawF.DrawButtonDown((Texture)PubF.TexPT_icon_friend,335,16+(i-1)*gColHeight,lMDAddFriend[i],true);
				ButAddFriend[i] = new Rect(PubF.ALeft(415),PubF.ATop(190 + gColHeight * (i-1) - lRecordDetailScrollPos.y),PubF.AWidth(40),PubF.AHeight(gColHeight));	
			}
			
			// A count above 9, or a stored value equal to integer 0, is shown as one icon plus an
			// "x" count text; Equals compares the boxed value, so a zero of another type falls
			// through to the loop.
			if (PubF.ObjVal(gRecordUserNoofTopTrainer_NoofTop[i]) > 9 || Equals(gRecordUserNoofTopTrainer_NoofTop[i], 0)) {
				DrawF.DrawSimpleTexture((Texture)PubF.TexPT_friend_bar_icon_trainer,447,10+(i-1)*gColHeight,true);
				DrawF.DrawTextScroll("x" + PubF.CStr(gRecordUserNoofTopTrainer_NoofTop[i]),502,3+(i-1)*gColHeight,113,gColHeight,0,23,Color.yellow,PubF.gDefaultColor,3,false);
			}
			else {
				// Draws one icon per trainer, spaced 52 units apart; a count of 3 puts icons at x
				// 447, 499 and 551.
				for (var j = 1 ; j <= PubF.ObjVal(gRecordUserNoofTopTrainer_NoofTop[i]) ; j++) {
					DrawF.DrawSimpleTexture((Texture)PubF.TexPT_friend_bar_icon_trainer,447+(j-1)*52,10+(i-1)*gColHeight,true);		
				}
			}				
		}
	
		GUI.EndScrollView();	
		GUI.matrix = Matrix4x4.Scale (new Vector3 (1, 1, 1));		
	}
	
	/// <summary>
	/// Draws the G1-count ranking with the same two pages as the top-trainer table, plus a reload
	/// line when more data can be fetched.
	/// </summary>
	public virtual void Draw_UserNoofG1 () {
		PubF.DrawHeader(TxtF.Record_User_NoofG1,true,PubF.gDefaultColor,lCurPage,lMaxPage);  

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr("",80);
		PubF.SetHeaderArr(PubF.TexPT_User_icon,300);
		PubF.SetHeaderArr("",60);
		if (lCurPage == 1) {
			PubF.SetHeaderArr(PubF.TexPT_icon_GIint,120,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI,120,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII,120,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII,120,50,34);					
		}
		else if (lCurPage == 2) {
			PubF.SetHeaderArr(PubF.TexPT_icon_First,100,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Second,100,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Third,100,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Fourth,100,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Lost,100,50,34);	
		}
		PubF.Draw_New_Bar_Heading(1,80,130);
		
		lRecordDetailScrollArea.height = gRecordUserNoofG1_UserID.length * gColHeight;
		
		for (var i = 1 ; i < ButAddFriend.Length ; i++) {
			ButAddFriend[i] = new Rect(0,0,0,0);
		}		
		
		GUI.matrix = Matrix4x4.Scale (new Vector3 (PubF.ALeft(1), PubF.ATop(1),1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
		
		for (var i = 1 ; i < gRecordUserNoofG1_UserID.length ; i++) {
			if ((lRecordDetailScrollPos.y > i * gColHeight)
			|| (lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < (i-1) * gColHeight)) 
				continue;			
		
			PubF.SetDetailArr(0,PubF.CStr(i),2,Color.white,4);
			PubF.SetDetailArr(1,(string)gRecordUserNoofG1_UserName[i],1,Color.white,3);
			PubF.SetDetailArr(2,(Texture)FacebookF.getFacebookPic((string)gRecordUserNoofG1_FBID[i]),58,58);
			
			if (lCurPage == 1) {
				PubF.SetDetailArr(3,PubF.CStr(gRecordUserNoofG1_INT[i]),3,Color.yellow,4);
				PubF.SetDetailArr(4,PubF.CStr(gRecordUserNoofG1_G1[i]),3,Color.white,4);
				PubF.SetDetailArr(5,PubF.CStr(gRecordUserNoofG1_G2[i]),3,Color.white,4);
				PubF.SetDetailArr(6,PubF.CStr(gRecordUserNoofG1_G3[i]),3,Color.white,4);
			}
			else if (lCurPage == 2) {
				PubF.SetDetailArr(3,PubF.CStr(gRecordUserNoofG1_First[i]),3,Color.yellow,4);
				PubF.SetDetailArr(4,PubF.CStr(gRecordUserNoofG1_Second[i]),3,Color.white,4);
				PubF.SetDetailArr(5,PubF.CStr(gRecordUserNoofG1_Third[i]),3,Color.white,4);
				PubF.SetDetailArr(6,PubF.CStr(gRecordUserNoofG1_Fourth[i]),3,Color.white,4);
				PubF.SetDetailArr(7,PubF.CStr(gRecordUserNoofG1_Lost[i]),3,Color.white,4);	
			}
			
			PubF.Draw_New_Bar_Detail(1,i,Equals(gRecordUserNoofG1_UserID[i],PubF.gUserID),0,gColHeight * (i-1));		
	
			
			if (i <= 100 && !Equals(gRecordUserNoofG1_UserID[i],PubF.gUserID)) {
				DrawF.DrawButtonDown((Texture)PubF.TexPT_icon_friend,335,16+(i-1)*gColHeight,lMDAddFriend[i],true);
				ButAddFriend[i] = new Rect(PubF.ALeft(415),PubF.ATop(190 + gColHeight * (i-1) - lRecordDetailScrollPos.y),PubF.AWidth(40),PubF.AHeight(gColHeight));	
			}
		}
		
		// When the start offset is positive, the extra row slot at the bottom of the content shows
		// the reload text.
		if (gRecordUserNoofG1_Start > 0) {
			DrawF.DrawText(TxtF.Record_PressReload,0,(int)(lRecordDetailScrollArea.height - gColHeight),(int)lRecordDetailScrollArea.width,gColHeight,new Vector3(1,1,1),Color.yellow,PubF.gDefaultColor,4);
			// The reload hit area is the row after the last entry (length minus 1 rows down from
			// the display top), shifted by the scroll offset; otherwise it is zeroed so it cannot
			// be hit.
			ButPressReload = PubF.ARect(0,(int)(lRecordDetailScrollDispArea.top + gColHeight * (gRecordUserNoofG1_UserID.length-1) - lRecordDetailScrollPos.y),(int)lRecordDetailScrollArea.width,gColHeight);
		}
		else ButPressReload = PubF.ARect(0,0,0,0);
		
		GUI.EndScrollView();	
		GUI.matrix = Matrix4x4.Scale (new Vector3 (1, 1, 1));
	}

	/// <summary>
	/// Draws the users who completed a full-win record, with name, picture and finish time, and no
	/// rank column.
	/// </summary>
	public virtual void Draw_UserFullWin () {
		var i = 0;

		PubF.DrawHeader(TxtF.Record_User_FullWinRecord,true,PubF.gDefaultColor,lCurPage,lMaxPage);

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(PubF.TexPT_User_icon,300);
		PubF.SetHeaderArr("",60);
		PubF.SetHeaderArr(TxtF.Record_FinishDate,600);
		PubF.Draw_New_Bar_Heading(1,80,130);

		lRecordDetailScrollArea.height = gRecordUserFullWin_UserID.length * gColHeight;

		for (i = 1 ; i < ButAddFriend.Length ; i++) {
			ButAddFriend[i] = new Rect(0,0,0,0);
		}

		GUI.matrix = Matrix4x4.Scale (new Vector3 (PubF.ALeft(1), PubF.ATop(1),1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);

		for (i = 1 ; i < gRecordUserFullWin_UserID.length ; i++) {
			if ((lRecordDetailScrollPos.y > i * gColHeight)
			    || (lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < (i-1) * gColHeight)) continue;

			PubF.SetDetailArr(0,(string)gRecordUserFullWin_UserName[i],1,Color.white,3);
			PubF.SetDetailArr(1,(Texture)FacebookF.getFacebookPic((string)gRecordUserFullWin_FBID[i]),58,58);
			// Only the first 16 characters of the stored date-time text are shown.
			PubF.SetDetailArr(2,PubF.Left((string)gRecordUserFullWin_DateTime[i],16),3,Color.white,4);
			PubF.Draw_New_Bar_Detail(1,i,Equals(gRecordUserFullWin_UserID[i],PubF.gUserID),0,gColHeight * (i-1));		

			if (i <= 100 && !Equals(gRecordUserFullWin_UserID[i],PubF.gUserID)) {
				// With no 80-wide rank column, the friend icon (255) and its hit area (335) sit 80
				// units left of where the ranked tables put them.
				DrawF.DrawButtonDown((Texture)PubF.TexPT_icon_friend,255,16+(i-1)*gColHeight,lMDAddFriend[i],true);
				ButAddFriend[i] = new Rect(PubF.ALeft(335),PubF.ATop(190 + gColHeight * (i-1) - lRecordDetailScrollPos.y),PubF.AWidth(40),PubF.AHeight(gColHeight));	
			}
		}

		GUI.EndScrollView();	
		GUI.matrix = Matrix4x4.Scale (new Vector3 (1, 1, 1));
	}
	
	public virtual void Draw_FullWin () {
	
	}

	/// <summary>
	/// Lists the user's series, one gold bar per character of gUserSpecialList, each character
	/// selecting a name from the Series_Group text array.
	/// </summary>
	public virtual void Draw_UserSeries () {
		var i = 0;
		var tPos = 0;

	    PubF.ClearHeaderArr();
		// Passing 0 and 0 as the page values gives this header no paging.
		PubF.DrawHeader(TxtF.User_UserSeries_Long,true,PubF.gDefaultColor,0,0);  

		// Rows here use a fixed height of 44 rather than gColHeight, and the content height is the
		// character count times 44.
		lSeriesScrollArea.height = PubF.Len(PubF.gUserSpecialList) * 44;

		GUI.matrix = Matrix4x4.Scale (new Vector3 (PubF.ALeft(1), PubF.ATop(1),1));
		lSeriesScrollPos = GUI.BeginScrollView(lSeriesScrollDispArea, lSeriesScrollPos, lSeriesScrollArea, false, false);

		for (i = 1 ; i <= PubF.Len(PubF.gUserSpecialList) ; i++) {
			// Reads one character at the current position and converts it to an index; for a list
			// "31" the rows show Series_Group[3] and then Series_Group[1].
			tPos = (int)PubF.Val(PubF.Mid(PubF.gUserSpecialList,i,1));
			if ((lSeriesScrollPos.y > i * 44)
			|| (lSeriesScrollPos.y + lSeriesScrollDispArea.height < (i-1) * 44)) 
				continue;

			DrawF.DrawSimpleTexture((Texture)TexRD_bar_golden,0,(i-1)*44,true);

			// Out-of-range indexes, including 0, draw the bar with no text instead of reading past
			// the array.
			if (tPos >= 1 && tPos < TxtF.Series_Group.Length)
				DrawF.DrawTextScroll(TxtF.Series_Group[tPos],0,(i-1)*44,810,42,0,26,Color.white,PubF.gDefaultColor,4,false);

		}

		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale (new Vector3 (1, 1, 1));
	}


	
	/// <summary>
	/// Draws the horse champion table; pages 1 to 3 show points, grade wins and placings, and any
	/// higher page shows the gift columns.
	/// </summary>
	public virtual void Draw_HorseChamp () {
	    // The event type in slot 4 adds a description to the title only when it is a valid index
	    // into HorseChamp_Desc.
	    if (gRaceEvents_Type[4] >= 1 && gRaceEvents_Type[4] < TxtF.HorseChamp_Desc.Length)
		  PubF.DrawHeader(TxtF.Record_Horse_Champ + " - " + TxtF.HorseChamp_Desc[gRaceEvents_Type[4]],true,PubF.gDefaultColor,lCurPage,lMaxPage);  
		else
		  PubF.DrawHeader(TxtF.Record_Horse_Champ,true,PubF.gDefaultColor,lCurPage,lMaxPage);  
	
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr("",80);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon,300);
		if (lCurPage == 1) {
			PubF.SetHeaderArr(PubF.TexPT_User_icon,300);	
			PubF.SetHeaderArr("",60);
			PubF.SetHeaderArr(TxtF.Record_TotalPoint,120);
			PubF.SetHeaderArr(TxtF.Record_CurPoint,120);
		}
		else if (lCurPage == 2) {
			PubF.SetHeaderArr(PubF.TexPT_icon_GIint,140,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI,140,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII,140,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII,140,50,34);					
		}
		else if (lCurPage == 3) {
			PubF.SetHeaderArr(PubF.TexPT_icon_First,120,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Second,120,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Third,120,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Fourth,120,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Lost,120,50,34);	
		}
		else 
		    SetHeaderGift();
		PubF.Draw_New_Bar_Heading(1,80,130);
			
		lRecordDetailScrollArea.height = gRecordHorseChamp_UserID.length * gColHeight;
		
		for (var i = 1 ; i < ButAddFriend.Length ; i++) {
			ButAddFriend[i] = new Rect(0,0,0,0);
		}
		// Both gift rectangle arrays are cleared up to the horse array's length, so the item array
		// must be at least that long.
		for (var i = 1 ; i < ButRecordGift_Horse.length ; i++) {
			ButRecordGift_Horse[i] = new Rect(0,0,0,0);
			ButRecordGift_Item[i] = new Rect(0,0,0,0);
		}			
						
		GUI.matrix = Matrix4x4.Scale (new Vector3 (PubF.ALeft(1), PubF.ATop(1),1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
	
		for (var i = 1 ; i < gRecordHorseChamp_UserID.length ; i++) {
			if ((lRecordDetailScrollPos.y > i * gColHeight)
			|| (lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < (i-1) * gColHeight)) 
				continue;
			
			// The rank cell comes from the stored count value, not from the row index as in the
			// user tables.
			PubF.SetDetailArr(0,PubF.CStr(gRecordHorseChamp_Count[i]),3,Color.white,4);
			PubF.SetDetailArr(1,(string)gRecordHorseChamp_HorseName[i],1,Color.white,3);
			if (lCurPage == 1) {
				PubF.SetDetailArr(2,(string)gRecordHorseChamp_UserName[i],1,Color.white,3);
				PubF.SetDetailArr(3,(Texture)FacebookF.getFacebookPic((string)gRecordHorseChamp_FBID[i]),58,58);
				PubF.SetDetailArr(4,PubF.CStr(gRecordHorseChamp_Point[i]),3,Color.yellow,4);
				PubF.SetDetailArr(5,PubF.CStr(gRecordHorseChamp_CurPoint[i]),3,Color.white,4);
			}
			else if (lCurPage == 2) {
				PubF.SetDetailArr(2,PubF.CStr(gRecordHorseChamp_INT[i]),3,Color.yellow,4);
				PubF.SetDetailArr(3,PubF.CStr(gRecordHorseChamp_G1[i]),3,Color.white,4);
				PubF.SetDetailArr(4,PubF.CStr(gRecordHorseChamp_G2[i]),3,Color.white,4);
				PubF.SetDetailArr(5,PubF.CStr(gRecordHorseChamp_G3[i]),3,Color.white,4);
			}
			else if (lCurPage == 3) {
				PubF.SetDetailArr(2,PubF.CStr(gRecordHorseChamp_First[i]),3,Color.white,4);
				PubF.SetDetailArr(3,PubF.CStr(gRecordHorseChamp_Second[i]),3,Color.white,4);
				PubF.SetDetailArr(4,PubF.CStr(gRecordHorseChamp_Third[i]),3,Color.white,4);
				PubF.SetDetailArr(5,PubF.CStr(gRecordHorseChamp_Fourth[i]),3,Color.white,4);
				PubF.SetDetailArr(6,PubF.CStr(gRecordHorseChamp_Lost[i]),3,Color.white,4);	
			}

			PubF.Draw_New_Bar_Detail(1,i,Equals(gRecordHorseChamp_UserID[i],PubF.gUserID),0,gColHeight * (i-1));		
			// Gift cells are drawn on every page using the count converted to an integer;
			// Convert.ToInt32 throws on text that is not a number.
			Draw_Detail_Gift(Convert.ToInt32(gRecordHorseChamp_Count[i]),380,(i-1)*gColHeight);
				
			if (i <= 100 && !Equals(gRecordHorseChamp_UserID[i],PubF.gUserID)) {
				DrawF.DrawButtonDown((Texture)PubF.TexPT_icon_friend,335,16+(i-1)*gColHeight,lMDAddFriend[i],true);
				ButAddFriend[i] = new Rect(PubF.ALeft(415),PubF.ATop(190 + gColHeight * (i-1) - lRecordDetailScrollPos.y),PubF.AWidth(40),PubF.AHeight(gColHeight));	
			}
		}
		
		// Same reload line and hit area as the G1 table, driven by this table's own start offset
		// and row count.
		if (gRecordHorseChamp_Start > 0) {
			DrawF.DrawText(TxtF.Record_PressReload,0,(int)(lRecordDetailScrollArea.height - gColHeight),(int)lRecordDetailScrollArea.width,gColHeight,new Vector3(1,1,1),Color.yellow,PubF.gDefaultColor,4);
			ButPressReload = PubF.ARect(0,(int)(lRecordDetailScrollDispArea.top + gColHeight * (gRecordHorseChamp_UserID.length-1) - lRecordDetailScrollPos.y),(int)lRecordDetailScrollArea.width,gColHeight);
		}
		else ButPressReload = PubF.ARect(0,0,0,0);

		GUI.EndScrollView();	
		GUI.matrix = Matrix4x4.Scale (new Vector3 (1, 1, 1));
	}

}
