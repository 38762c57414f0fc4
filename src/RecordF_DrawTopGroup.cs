/*
 * Draws four paged group leaderboard tables with Unity's immediate-mode GUI, one table per method.
 * Each method runs the same sequence: a titled header, column headers chosen by lCurPage, a
 * heading bar, then a scroll view that fills PubF's detail array cell by cell and draws each
 * visible row with Draw_New_Bar_Detail. Each table's data sits in parallel arrays indexed by the
 * same row number i, and the row loops start at 1. All four methods share the scroll position, the
 * add-friend hit rectangles and the GUI matrix, which each one scales before its scroll view and
 * resets to identity after it.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

public partial class RecordF : MonoBehaviour {
  /// <summary>
  /// Pages 1 to 3 show different column sets of the same rows: page 1 shows group, user, photo and
  /// total points; page 2 shows the GIint, GI, GII and GIII counts; page 3 shows the first to
  /// fourth and lost counts. Any other page value gets only the two shared header columns and only
  /// cells 0 and 1 on each row.
  /// </summary>
  public virtual void Draw_GroupChampHistory(){
    PubF.DrawHeader(TxtF.Record_Group_ChampHistory,true,PubF.gDefaultColor,lCurPage,lMaxPage);
    // Cleared first so that header entries from a previous page or table do not carry over into
    // this call's list.
    PubF.ClearHeaderArr();
    PubF.SetHeaderArr("",80);
    PubF.SetHeaderArr(PubF.TexPT_UserGroup_icon,300);
    if(lCurPage==1){
      PubF.SetHeaderArr(PubF.TexPT_User_icon,300);
      PubF.SetHeaderArr("",60);
      PubF.SetHeaderArr(TxtF.Record_TotalPoint,240);
    }else if(lCurPage==2){
      // Only these icon headers on the numeric pages pass the two extra arguments; with four
      // columns of 140, this page's header spans 80+300+4*140=940 units.
      PubF.SetHeaderArr(PubF.TexPT_icon_GIint,140,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_GI,140,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_GII,140,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_GIII,140,50,34);
    }else if(lCurPage==3){
      // Page 3 fits five columns of 120, so 80+300+600=980 units, the same total as page 1's
      // 80+300+300+60+240.
      PubF.SetHeaderArr(PubF.TexPT_icon_First,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Second,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Third,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Fourth,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Lost,120,50,34);
    }
     PubF.Draw_New_Bar_Heading(1,80,130);			
  	// Content height is the array length times the row height, so 21 entries with gColHeight 70
  	// give 1470 units; this sets how far the view can scroll.
  	lRecordDetailScrollArea.height=gRecordGroupChampHistory_UserID.length*gColHeight;
    // Every add-friend rectangle from index 1 is zeroed on each call. Rows that are scrolled out
    // of view, belong to the current user or lie past 100 are therefore left with an empty
    // rectangle instead of the position from the last call.
    for (int i=1; i<ButAddFriend.Length;i++)  ButAddFriend[i]=new Rect(0,0,0,0);    
		// Scales the GUI by PubF's horizontal and vertical factors, so coordinates inside the
		// scroll view are given in the unscaled layout; this has to happen before BeginScrollView
		// and is undone after EndScrollView.
		GUI.matrix=Matrix4x4.Scale(new Vector3(PubF.ALeft(1),PubF.ATop(1),1));
  	lRecordDetailScrollPos=GUI.BeginScrollView(lRecordDetailScrollDispArea,lRecordDetailScrollPos,lRecordDetailScrollArea, false, false);
    // Row i occupies y from (i-1)*gColHeight to i*gColHeight, so entry 0 of each array is never
    // shown.
    for (int i=1; i<gRecordGroupChampHistory_UserID.length; i++) {
      // Skips rows outside the visible band. With gColHeight 70, a scroll y of 140 and a display
      // height of 350, row 1 (0 to 70) fails because 140<=70 is false. Row 2 (70 to 140) and row 8
      // (490 to 560) pass because both touch an edge. Row 9 fails because 490>=560 is false.
      if((lRecordDetailScrollPos.y<=(i)*gColHeight)&&(lRecordDetailScrollPos.y+lRecordDetailScrollDispArea.height>=(i-1)*gColHeight)){
        // Only the first row gets the tag texture in cell 0; the other rows get an empty text
        // cell, so the column keeps its slot.
        if(i==1) PubF.SetDetailArr(0,(Texture)TexRD_bar_new_tag,78,58); else PubF.SetDetailArr(0, "",2, Color.white, 4);
        PubF.SetDetailArr(1, (string)gRecordGroupChampHistory_GRPName[i],1, Color.white,3);      
        if(lCurPage==1){
          PubF.SetDetailArr(2, (string)gRecordGroupChampHistory_UserName[i],1, Color.white,3);
          // The photo cell is 58 by 58 and sits under the 60-wide empty header entry.
          PubF.SetDetailArr(3, (Texture)FacebookF.getFacebookPic((string)gRecordGroupChampHistory_FBID[i]),58,58);
          PubF.SetDetailArr(4, PubF.CStr(gRecordGroupChampHistory_Point[i]),3,Color.yellow,4);
        }else if(lCurPage==2){
          PubF.SetDetailArr(2, PubF.CStr(gRecordGroupChampHistory_INT[i]),3,Color.yellow,4);
          PubF.SetDetailArr(3, PubF.CStr(gRecordGroupChampHistory_G1[i]),3,Color.white,4);
          PubF.SetDetailArr(4, PubF.CStr(gRecordGroupChampHistory_G2[i]),3,Color.white,4);
          PubF.SetDetailArr(5, PubF.CStr(gRecordGroupChampHistory_G3[i]),3,Color.white,4);      
        }else if(lCurPage==3){
          PubF.SetDetailArr(2, PubF.CStr(gRecordGroupChampHistory_First[i]),3,Color.white,4);
          PubF.SetDetailArr(3, PubF.CStr(gRecordGroupChampHistory_Second[i]),3,Color.white,4);
          PubF.SetDetailArr(4, PubF.CStr(gRecordGroupChampHistory_Third[i]),3,Color.white,4);
          PubF.SetDetailArr(5, PubF.CStr(gRecordGroupChampHistory_Fourth[i]),3,Color.white,4);
          PubF.SetDetailArr(6, PubF.CStr(gRecordGroupChampHistory_Lost[i]),3,Color.white,4);
        }
        // The third argument is true when the row's user ID equals PubF.gUserID, compared as
        // untyped values through the Boo runtime equality operator; the last argument is the row's
        // top inside the scroll view.
        PubF.Draw_New_Bar_Detail(1, i, RuntimeServices.EqualityOperator(gRecordGroupChampHistory_UserID[i], PubF.gUserID), 0, gColHeight*(i-1));          
        // The add-friend button appears only for the first 100 rows and never on the current
        // user's own row.
        if(i <=100 && !RuntimeServices.EqualityOperator(gRecordGroupChampHistory_UserID[i], PubF.gUserID)){         
          DrawF.DrawButtonDown((Texture)PubF.TexPT_icon_friend, 335, 16+(i-1)*gColHeight,lMDAddFriend[i], true);
          // The button is drawn in scroll-view coordinates, but the stored rectangle is in screen
          // space: 190 plus the row top minus the scroll offset, passed through PubF's scaling.
          // For gColHeight 70, i 3 and scroll y 100, that gives ATop(230).
          ButAddFriend[i]=new Rect(PubF.ALeft(415), PubF.ATop(190+gColHeight*(i-1)-lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
        }  
      }      
    }          
    // EndScrollView closes the BeginScrollView above and has to come before the matrix is reset to
    // identity.
    GUI.EndScrollView();
    GUI.matrix=Matrix4x4.Scale(new Vector3(1,1,1));
  }
  
  /// <summary>
  /// Follows the same flow as Draw_GroupChampHistory over the gRecordGroupTopGroup arrays. The
  /// differences are that page 1 shows G1 next to an empty yellow cell, and row 1 carries an extra
  /// magnifier button whose rectangle is kept in ButGroupTopGroupPrev.
  /// </summary>
  public virtual void Draw_GroupTopGroup(){
    PubF.DrawHeader(TxtF.Record_Group_TopofGroup,true,PubF.gDefaultColor,lCurPage,lMaxPage);
    PubF.ClearHeaderArr();
    PubF.SetHeaderArr("",80);
    PubF.SetHeaderArr(PubF.TexPT_UserGroup_icon,300);    
    if(lCurPage==1){
      PubF.SetHeaderArr(PubF.TexPT_User_icon,300);
      PubF.SetHeaderArr("",60);
      PubF.SetHeaderArr(PubF.TexPT_icon_GI,120);
      PubF.SetHeaderArr("",120);
    }else if(lCurPage==2){
      PubF.SetHeaderArr(PubF.TexPT_icon_GIint,140,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_GI,140,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_GII,140,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_GIII,140,50,34);
    }else if(lCurPage==3){
      PubF.SetHeaderArr(PubF.TexPT_icon_First,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Second,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Third,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Fourth,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Lost,120,50,34);
    }  								    
		PubF.Draw_New_Bar_Heading(1,80,130);			
  	lRecordDetailScrollArea.height=gRecordGroupTopGroup_UserID.length*gColHeight;
    for (int i=1; i<ButAddFriend.Length;i++)  ButAddFriend[i]=new Rect(0,0,0,0);
    // Reset on every call, so the magnifier rectangle is non-empty only while page 1 is shown and
    // row 1 falls in the visible band.
    ButGroupTopGroupPrev=new Rect(0,0,0,0);
		GUI.matrix=Matrix4x4.Scale(new Vector3(PubF.ALeft(1),PubF.ATop(1),1));
  	lRecordDetailScrollPos=GUI.BeginScrollView(lRecordDetailScrollDispArea,lRecordDetailScrollPos,lRecordDetailScrollArea, false, false);
    for (int i=1; i<gRecordGroupTopGroup_UserID.length; i++) {
      if((lRecordDetailScrollPos.y<=(i)*gColHeight)&&(lRecordDetailScrollPos.y+lRecordDetailScrollDispArea.height>=(i-1)*gColHeight)){
        if(i==1) PubF.SetDetailArr(0,(Texture)TexRD_bar_new_tag,78,58); else PubF.SetDetailArr(0, "",2, Color.white, 4);
        PubF.SetDetailArr(1, (string)gRecordGroupTopGroup_GRPName[i],1, Color.white,3);      
        if(lCurPage==1){
          PubF.SetDetailArr(2, (string)gRecordGroupTopGroup_UserName[i],1, Color.white,3);
          PubF.SetDetailArr(3, (Texture)FacebookF.getFacebookPic((string)gRecordGroupTopGroup_FBID[i]),58,58);
          PubF.SetDetailArr(4, PubF.CStr(gRecordGroupTopGroup_G1[i]),3,Color.white,4);          
          // The empty cell gives the row one cell for each of the six header entries on this page.
          PubF.SetDetailArr(5, "",3,Color.yellow,4);
        }else if(lCurPage==2){
          PubF.SetDetailArr(2, PubF.CStr(gRecordGroupTopGroup_INT[i]),3,Color.yellow,4);
          PubF.SetDetailArr(3, PubF.CStr(gRecordGroupTopGroup_G1[i]),3,Color.white,4);
          PubF.SetDetailArr(4, PubF.CStr(gRecordGroupTopGroup_G2[i]),3,Color.white,4);
          PubF.SetDetailArr(5, PubF.CStr(gRecordGroupTopGroup_G3[i]),3,Color.white,4);      
        }else if(lCurPage==3){
          PubF.SetDetailArr(2, PubF.CStr(gRecordGroupTopGroup_First[i]),3,Color.white,4);
          PubF.SetDetailArr(3, PubF.CStr(gRecordGroupTopGroup_Second[i]),3,Color.white,4);
          PubF.SetDetailArr(4, PubF.CStr(gRecordGroupTopGroup_Third[i]),3,Color.white,4);
          PubF.SetDetailArr(5, PubF.CStr(gRecordGroupTopGroup_Fourth[i]),3,Color.white,4);
          PubF.SetDetailArr(6, PubF.CStr(gRecordGroupTopGroup_Lost[i]),3,Color.white,4);
        }        
        PubF.Draw_New_Bar_Detail(1, i, RuntimeServices.EqualityOperator(gRecordGroupTopGroup_UserID[i], PubF.gUserID), 0, gColHeight*(i-1));          
        if(i <=100 && !RuntimeServices.EqualityOperator(gRecordGroupTopGroup_UserID[i], PubF.gUserID)){         
          DrawF.DrawButtonDown((Texture)PubF.TexPT_icon_friend, 335, 16+(i-1)*gColHeight,lMDAddFriend[i], true);
          ButAddFriend[i]=new Rect(PubF.ALeft(415), PubF.ATop(190+gColHeight*(i-1)-lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
        }                
        // The magnifier is drawn at x 880 in scroll-view coordinates, while its rectangle uses x
        // 960 and the same 190-minus-scroll vertical offset as the add-friend rectangles, cast to
        // int for ARect.
        if(lCurPage==1 && i==1){ 
          DrawF.DrawButtonDown((Texture)TexRD_btn_img_magnifier,880,5+(i-1)*gColHeight, lMDGroupTopGroupPrev, true);        
          ButGroupTopGroupPrev=PubF.ARect(960,(int)(190+gColHeight*(i-1)-lRecordDetailScrollPos.y),78,gColHeight);        
        }
      }
    }    
    GUI.EndScrollView();
    GUI.matrix=Matrix4x4.Scale(new Vector3(1,1,1));
  }
  
  /// <summary>
  /// Lists the current top groups. Whether race event 12 is running decides three things: the
  /// title, whether gift cells are drawn on each row, and whether page 4 shows credit and coin
  /// values. Any page other than 1 to 3 takes its headers from SetHeaderGift.
  /// </summary>
  public virtual void Draw_GroupTopGroupCur(){
    // Assigned only inside the page 4 branch below, where row 1 takes gTopGroupCredits and
    // gTopGroupCoin and every other row takes zero.
    long lTopGroupCredits;
    int lTopGroupCoin;
    // The event counts as running when today's date string sorts strictly after start date 12 and
    // strictly before end date 12. The check compares strings, so it depends on DateToStr
    // producing text that sorts in date order, and a date equal to either bound counts as not
    // running.
    if(gRaceEvents_StartDate[12].CompareTo(PubF.DateToStr(System.DateTime.Now))<0 && gRaceEvents_EndDate[12].CompareTo(PubF.DateToStr(System.DateTime.Now))>0)
      PubF.DrawHeader(TxtF.Record_Group_TopofGroupChamp,true,PubF.gDefaultColor,lCurPage,lMaxPage);      
    else
      PubF.DrawHeader(TxtF.Record_Group_TopofGroupCur,true,PubF.gDefaultColor,lCurPage,lMaxPage);      
    PubF.ClearHeaderArr();
    PubF.SetHeaderArr("",80);
    PubF.SetHeaderArr(PubF.TexPT_UserGroup_icon,300);    
    if(lCurPage==1){
      PubF.SetHeaderArr(PubF.TexPT_User_icon,300);
      PubF.SetHeaderArr("",60);
      PubF.SetHeaderArr(PubF.TexPT_icon_GI,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_GII,120,50,34);
    }else if(lCurPage==2){
      PubF.SetHeaderArr(PubF.TexPT_icon_GIint,140,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_GI,140,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_GII,140,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_GIII,140,50,34);
    }else if(lCurPage==3){
      PubF.SetHeaderArr(PubF.TexPT_icon_First,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Second,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Third,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Fourth,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Lost,120,50,34);
    }else{
      SetHeaderGift();
    }
	  PubF.Draw_New_Bar_Heading(1,80,130);			
  	// Uses the same sizing rule as the other tables, based on the length of this table's ID array.
  	lRecordDetailScrollArea.height=gRecordGroupTopGroupCur_UserID.length*gColHeight;
    for (int i=1; i<ButAddFriend.Length;i++)  ButAddFriend[i]=new Rect(0,0,0,0);    
		GUI.matrix=Matrix4x4.Scale(new Vector3(PubF.ALeft(1),PubF.ATop(1),1));
  	lRecordDetailScrollPos=GUI.BeginScrollView(lRecordDetailScrollDispArea,lRecordDetailScrollPos,lRecordDetailScrollArea, false, false);
    for (int i=1; i<gRecordGroupTopGroupCur_UserID.length; i++) {
      if((lRecordDetailScrollPos.y<=(i)*gColHeight)&&(lRecordDetailScrollPos.y+lRecordDetailScrollDispArea.height>=(i-1)*gColHeight)){
        // The rank shown in cell 0 is just the row index i, so the display order is the array
        // order.
        PubF.SetDetailArr(0,PubF.CStr(i),3, Color.white, 4);
        PubF.SetDetailArr(1, (string)gRecordGroupTopGroupCur_GRPName[i],1, Color.white,3);      
        if(lCurPage==1){
          PubF.SetDetailArr(2, (string)gRecordGroupTopGroupCur_UserName[i],1, Color.white,3);
          PubF.SetDetailArr(3, (Texture)FacebookF.getFacebookPic((string)gRecordGroupTopGroupCur_FBID[i]),58,58);
          PubF.SetDetailArr(4, PubF.CStr(gRecordGroupTopGroupCur_G1[i]),3,Color.yellow,4);
          PubF.SetDetailArr(5, PubF.CStr(gRecordGroupTopGroupCur_G2[i]),3,Color.white,4);
        }else if(lCurPage==2){
          PubF.SetDetailArr(2, PubF.CStr(gRecordGroupTopGroupCur_INT[i]),3,Color.yellow,4);
          PubF.SetDetailArr(3, PubF.CStr(gRecordGroupTopGroupCur_G1[i]),3,Color.white,4);
          PubF.SetDetailArr(4, PubF.CStr(gRecordGroupTopGroupCur_G2[i]),3,Color.white,4);
          PubF.SetDetailArr(5, PubF.CStr(gRecordGroupTopGroupCur_G3[i]),3,Color.white,4);      
        }else if(lCurPage==3){
          PubF.SetDetailArr(2, PubF.CStr(gRecordGroupTopGroupCur_First[i]),3,Color.white,4);
          PubF.SetDetailArr(3, PubF.CStr(gRecordGroupTopGroupCur_Second[i]),3,Color.white,4);
          PubF.SetDetailArr(4, PubF.CStr(gRecordGroupTopGroupCur_Third[i]),3,Color.white,4);
          PubF.SetDetailArr(5, PubF.CStr(gRecordGroupTopGroupCur_Fourth[i]),3,Color.white,4);
          PubF.SetDetailArr(6, PubF.CStr(gRecordGroupTopGroupCur_Lost[i]),3,Color.white,4);
        }else if(lCurPage==4){
          // Page 4 cells are filled only outside the event window. During the event, cells 2 and 3
          // are not set here, and Draw_Detail_Gift below draws per-row gifts instead.
          if(!(gRaceEvents_StartDate[12].CompareTo(PubF.DateToStr(System.DateTime.Now))<0 && gRaceEvents_EndDate[12].CompareTo(PubF.DateToStr(System.DateTime.Now))>0)){
            // Only the top row carries the reward values: row 1 shows gTopGroupCredits and
            // gTopGroupCoin, and rows 2 onward show 0 and 0.
            if(i==1){
              lTopGroupCredits = gTopGroupCredits;
              lTopGroupCoin = gTopGroupCoin;
            }else{
              lTopGroupCredits = 0;
              lTopGroupCoin = 0;
            }
            PubF.SetDetailArr(2, PubF.CStr(lTopGroupCredits),3,Color.yellow,4);
            PubF.SetDetailArr(3, PubF.CStr(lTopGroupCoin),3,Color.yellow,4);
          }
        }                
        PubF.Draw_New_Bar_Detail(1, i, RuntimeServices.EqualityOperator(gRecordGroupTopGroupCur_UserID[i], PubF.gUserID), 0, gColHeight*(i-1));          
        // Repeats the event window check for every visible row; while it holds, the gift details
        // for row i are drawn at x 380, starting at the row's top.
        if(gRaceEvents_StartDate[12].CompareTo(PubF.DateToStr(System.DateTime.Now))<0 && gRaceEvents_EndDate[12].CompareTo(PubF.DateToStr(System.DateTime.Now))>0 ) Draw_Detail_Gift(i,380,(i-1)*gColHeight);              
        // Uses the same 100-row limit and own-row exclusion as the other tables.
        if(i <=100 && !RuntimeServices.EqualityOperator(gRecordGroupTopGroupCur_UserID[i], PubF.gUserID)){
          DrawF.DrawButtonDown((Texture)PubF.TexPT_icon_friend, 335, 16+(i-1)*gColHeight,lMDAddFriend[i], true);
          ButAddFriend[i]=new Rect(PubF.ALeft(415), PubF.ATop(190+gColHeight*(i-1)-lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
        }                
      }
    }
    GUI.EndScrollView();
    GUI.matrix=Matrix4x4.Scale(new Vector3(1,1,1));
  }
  
  /// <summary>
  /// Uses the same layout as pages 1 to 3 of Draw_GroupTopGroupCur over the
  /// gRecordGroupTopGroupPrev arrays, with the rank in cell 0. It has no event check, no gift cells
  /// and no page 4 branch, so a page beyond 3 gets only the two shared columns.
  /// </summary>
  public virtual void Draw_GroupTopGroupPrev(){
    PubF.DrawHeader(TxtF.Record_Group_TopofGroupPrev,true,PubF.gDefaultColor,lCurPage,lMaxPage);
    PubF.ClearHeaderArr();
    PubF.SetHeaderArr("",80);
    PubF.SetHeaderArr(PubF.TexPT_UserGroup_icon,300);    
    if(lCurPage==1){
      PubF.SetHeaderArr(PubF.TexPT_User_icon,300);
      PubF.SetHeaderArr("",60);
      PubF.SetHeaderArr(PubF.TexPT_icon_GI,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_GII,120,50,34);
    }else if(lCurPage==2){
      PubF.SetHeaderArr(PubF.TexPT_icon_GIint,140,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_GI,140,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_GII,140,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_GIII,140,50,34);
    }else if(lCurPage==3){
      PubF.SetHeaderArr(PubF.TexPT_icon_First,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Second,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Third,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Fourth,120,50,34);
      PubF.SetHeaderArr(PubF.TexPT_icon_Lost,120,50,34);
    }
	  PubF.Draw_New_Bar_Heading(1,80,130);			
  	// Content height comes from this table's ID array, so the other arrays here need at least as
  	// many entries for the row loop to read.
  	lRecordDetailScrollArea.height=gRecordGroupTopGroupPrev_UserID.length*gColHeight;
    for (int i=1; i<ButAddFriend.Length;i++)  ButAddFriend[i]=new Rect(0,0,0,0);    
		GUI.matrix=Matrix4x4.Scale(new Vector3(PubF.ALeft(1),PubF.ATop(1),1));
  	lRecordDetailScrollPos=GUI.BeginScrollView(lRecordDetailScrollDispArea,lRecordDetailScrollPos,lRecordDetailScrollArea, false, false);
    // Rows are visited in array order from 1, and the band check below draws only those
    // overlapping the viewport.
    for (int i=1; i<gRecordGroupTopGroupPrev_UserID.length; i++) {
      if((lRecordDetailScrollPos.y<=(i)*gColHeight)&&(lRecordDetailScrollPos.y+lRecordDetailScrollDispArea.height>=(i-1)*gColHeight)){
        PubF.SetDetailArr(0,PubF.CStr(i),3, Color.white, 4);
        PubF.SetDetailArr(1, (string)gRecordGroupTopGroupPrev_GRPName[i],1, Color.white,3);      
        if(lCurPage==1){
          PubF.SetDetailArr(2, (string)gRecordGroupTopGroupPrev_UserName[i],1, Color.white,3);
          PubF.SetDetailArr(3, (Texture)FacebookF.getFacebookPic((string)gRecordGroupTopGroupPrev_FBID[i]),58,58);
          PubF.SetDetailArr(4, PubF.CStr(gRecordGroupTopGroupPrev_G1[i]),3,Color.white,4);
          PubF.SetDetailArr(5, PubF.CStr(gRecordGroupTopGroupPrev_G2[i]),3,Color.white,4);
        }else if(lCurPage==2){
          PubF.SetDetailArr(2, PubF.CStr(gRecordGroupTopGroupPrev_INT[i]),3,Color.yellow,4);
          PubF.SetDetailArr(3, PubF.CStr(gRecordGroupTopGroupPrev_G1[i]),3,Color.white,4);
          PubF.SetDetailArr(4, PubF.CStr(gRecordGroupTopGroupPrev_G2[i]),3,Color.white,4);
          PubF.SetDetailArr(5, PubF.CStr(gRecordGroupTopGroupPrev_G3[i]),3,Color.white,4);      
        }else if(lCurPage==3){
          PubF.SetDetailArr(2, PubF.CStr(gRecordGroupTopGroupPrev_First[i]),3,Color.white,4);
          PubF.SetDetailArr(3, PubF.CStr(gRecordGroupTopGroupPrev_Second[i]),3,Color.white,4);
          PubF.SetDetailArr(4, PubF.CStr(gRecordGroupTopGroupPrev_Third[i]),3,Color.white,4);
          PubF.SetDetailArr(5, PubF.CStr(gRecordGroupTopGroupPrev_Fourth[i]),3,Color.white,4);
          PubF.SetDetailArr(6, PubF.CStr(gRecordGroupTopGroupPrev_Lost[i]),3,Color.white,4);
        }
        // Highlights the row the same way as the other tables, by comparing the row's user ID with
        // PubF.gUserID.
        PubF.Draw_New_Bar_Detail(1, i, RuntimeServices.EqualityOperator(gRecordGroupTopGroupPrev_UserID[i], PubF.gUserID), 0, gColHeight*(i-1));          
        if(i <=100 && !RuntimeServices.EqualityOperator(gRecordGroupTopGroupPrev_UserID[i], PubF.gUserID)){
          DrawF.DrawButtonDown((Texture)PubF.TexPT_icon_friend, 335, 16+(i-1)*gColHeight,lMDAddFriend[i], true);
          // Stored in screen space with the scroll offset subtracted, like the rectangles in the
          // other three tables.
          ButAddFriend[i]=new Rect(PubF.ALeft(415), PubF.ATop(190+gColHeight*(i-1)-lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
        }                
      }
    }
    // Closes the scroll view before the matrix goes back to identity, matching the order used by
    // the other methods.
    GUI.EndScrollView();
    GUI.matrix=Matrix4x4.Scale(new Vector3(1,1,1));
  }
}
