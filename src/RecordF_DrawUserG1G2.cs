/*
 * Draws the race-record screens of this partial class. Draw_RecordEventPeriod turns an event's
 * three date strings into one of three states and draws that state's labels. The four table
 * methods share one flow: build the column headers in PubF for the current page, clear the
 * clickable rects left from the last frame, scale GUI.matrix, open a scroll view, and draw only
 * the rows that can be seen. Rows are 1-based, and each visible row records its add-friend hit
 * rect in screen coordinates. Each table method then closes the scroll view and resets the matrix,
 * and that closing order has to be kept. They share lCurPage, the scroll fields, gColHeight and
 * the button rect arrays.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;



    public partial class RecordF : MonoBehaviour
    {

        public virtual void  Draw_RecordEventPeriod ( int lTop ,   object lEventNo  ) {
            int lStatus;

           // If any of the three date strings for this event is null, nothing is drawn at all.
           // This is also the only path that leaves lStatus unassigned.
           if ( gRaceEvents_StartDate[ RuntimeServices.UnboxInt32(lEventNo) ] == (string) null  ||  gRaceEvents_EndDate[ RuntimeServices.UnboxInt32(lEventNo) ] == (string) null  ||  gRaceEvents_NextStartDate[ RuntimeServices.UnboxInt32(lEventNo) ] == (string) null   )
           {
           }
           else
           {
                // Status 1 = Race , 2 = No Race , 3 = Champ Cup
                if ( gRaceEvents_EndDate[ RuntimeServices.UnboxInt32(lEventNo) ] == String.Empty ) // Initial
                {
                    // An empty end date means no race is running. An empty next-start date then
                    // marks the champ-cup case (3); otherwise a next race is scheduled (2).
                    if ( gRaceEvents_NextStartDate[ RuntimeServices.UnboxInt32(lEventNo) ] == String.Empty ) 
                    {
                        lStatus = 3; 
                    }
                    else
                    {
                        lStatus = 2;
                    }
                }
                else
                {
                    // This is a string comparison, so it follows date order only when both strings
                    // share a fixed-width layout with the largest unit first. An end date equal to
                    // now gives 0, not below 0, so it still counts as running (status 1).
                    if ( gRaceEvents_EndDate[ RuntimeServices.UnboxInt32(lEventNo) ].CompareTo(PubF.DateToStr(DateTime.Now)) < 0 )
                    {
                        // Same split as for the empty end date: once the race is over, an empty
                        // next-start date gives 3 and a filled one gives 2.
                        if ( gRaceEvents_NextStartDate[ RuntimeServices.UnboxInt32(lEventNo) ] == String.Empty )
                        {
                            lStatus = 3; 
                        }
                        else
                        {
                            lStatus = 2;
                        }
                    }
                    else
                    {
                        // The end date is now or later, so the race is still on.
                        lStatus = 1; 
                    }
                }
                
                if ( lStatus == 1 )
                {
                    DrawF.DrawTextScroll( TxtF.Race_Start ,630, lTop + 2, 90, 44, 0, 22, Color.black , PubF.gDefaultColor, 4, true ); // Start :
                    DrawF.DrawTextScroll( TxtF.Race_End ,630, lTop + 42, 90, 44, 0, 22, Color.black , PubF.gDefaultColor, 4, true ); // End   :
                    // Mid trims the stored start date down to the short form shown on screen. The
                    // value columns are 200 wide, against 90 for the labels.
                    DrawF.DrawTextScroll( PubF.Mid( gRaceEvents_StartDate[ RuntimeServices.UnboxInt32(lEventNo) ],6,11 ) ,695, lTop + 2, 200, 44, 1, 22, Color.black , PubF.gDefaultColor, 4, true); // Start  12/23 10:00 
                    // The end value is passed through TimeStrFromSec, not Mid, so it shows a time
                    // string rather than the date.
                    DrawF.DrawTextScroll( PubF.TimeStrFromSec( gRaceEvents_EndDate[ RuntimeServices.UnboxInt32(lEventNo) ] ) ,695, lTop + 42, 200, 44, 1, 22, Color.black , PubF.gDefaultColor, 4, true ); // End    4:03:22
                }
                else if ( lStatus == 2 )
                {
                    // No race is running: only the next start is shown, and both lines sit in the
                    // value column at x 695.
                    DrawF.DrawTextScroll( TxtF.Race_NextStart ,695, lTop + 2, 200, 44, 0, 22, Color.black , PubF.gDefaultColor, 4, true ); // Next Race  
                    DrawF.DrawTextScroll( PubF.Mid( gRaceEvents_NextStartDate[ RuntimeServices.UnboxInt32(lEventNo) ],6,11 ) ,695, lTop + 42, 200, 44, 1, 22, Color.black , PubF.gDefaultColor, 4, true); // 12/23 10:00 
                }
                else if ( lStatus == 3 )
                {
                    // Same layout as status 2, but the second line is fixed text because there is
                    // no next-start date to show.
                    DrawF.DrawTextScroll( TxtF.Race_NextStart ,695, lTop + 2, 200, 44, 0, 22, Color.black , PubF.gDefaultColor, 4, true ); // Next Race   
                    DrawF.DrawTextScroll( TxtF.Race_ChampComeSoon ,695, lTop + 42, 200, 44, 1, 22, Color.black , PubF.gDefaultColor, 4, true ); // Champ Comesoon
                }
                
           }
        }
        
        
        /// <summary>
        /// Draws the paged G1 champion table. Page 1 shows grade counts, page 2 finishing-place
        /// counts, and any other page shows gift columns. A reload row is added at the bottom when
        /// more data can be fetched.
        /// </summary>
        public virtual void  Draw_UserG1Champ (   ) {
            int lCol;
                      
		    // lCurPage and lMaxPage go to the header, which draws the page position. The same
		    // lCurPage picks the column set below.
		    PubF.DrawHeader( TxtF.Record_User_G1Champ ,  true , PubF.gDefaultColor ,lCurPage , lMaxPage );

		    PubF.ClearHeaderArr( );
		    // The first three columns match detail slots 0, 1 and 2: number (80), name with user
		    // icon (300) and face (60). Page columns are added after them.
		    PubF.SetHeaderArr( String.Empty ,  80  );
		    PubF.SetHeaderArr( PubF.TexPT_User_icon ,  300  );
		    PubF.SetHeaderArr( String.Empty ,  60  );

		    // Total widths come out close to each other. Page 1 is 80+300+60+3×170 = 950, and page
		    // 2 is 80+300+60+5×100 = 940.
		    if ( lCurPage == 1 )
		    {
		            PubF.SetHeaderArr( PubF.TexPT_icon_GI ,170,50,34 );
		            PubF.SetHeaderArr( PubF.TexPT_icon_GII ,170,50,34 );
		            PubF.SetHeaderArr( PubF.TexPT_icon_GIII ,170,50,34 );
		    }
		    else if ( lCurPage == 2 )
		    {
		            PubF.SetHeaderArr( PubF.TexPT_icon_First ,100,50,34);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Second,100,50,34);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Third ,100,50,34);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Fourth,100,50,34);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Lost  ,100,50,34);
		    }
		    else
		            this.SetHeaderGift(  );
		
		    // The header bar is drawn once, after all header columns are set.
		    PubF.Draw_New_Bar_Heading(  1 , 80 , 130 );



		    // The arrays are indexed from 1 and slot 0 is unused, so length counts one extra row.
		    // With length 11 there are 10 users and a height of 11×gColHeight. The last slot holds
		    // the reload row.
		    lRecordDetailScrollArea.height = gRecordUserG1Champ_UserID.length * gColHeight;  
            
            // Every add-friend rect is zeroed first. A row that is scrolled out of view, or
            // belongs to the player, then keeps no stale hit area from a previous frame.
            for (lCol = 1; lCol < ButAddFriend.Length; lCol++)
            {
		    	ButAddFriend[lCol] = new Rect(0,0,0,0);
		    }
		    
		    // Gift rects are cleared here but set elsewhere (Draw_Detail_Gift is the call below).
		    // ButRecordGift_Item is walked with ButRecordGift_Horse's length, so it must be at
		    // least that long.
		    for (lCol = 1; lCol < ButRecordGift_Horse.length; lCol++)
            {
		    	ButRecordGift_Horse[lCol] = new Rect(0,0,0,0);
		    	ButRecordGift_Item[lCol] = new Rect(0,0,0,0);
		    }

		
		    // From here on, GUI coordinates are in design units, scaled by ALeft(1) and ATop(1).
		    // The matrix is put back to unit scale at the end of the method.
		    GUI.matrix = Matrix4x4.Scale( new Vector3( PubF.ALeft(1), PubF.ATop(1), 1));  
		
		    // BeginScrollView returns the position after user input. Storing it back keeps the
		    // scroll between frames.
		    lRecordDetailScrollPos = GUI.BeginScrollView (lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea);

            for (lCol = 1; lCol < gRecordUserG1Champ_UserID.length; lCol++)
            {
		            // Row lCol fills content y from (lCol-1)×h to lCol×h. Example with h=80,
		            // scroll y 200 and view height 400: row 2 (80–160) is skipped because 200>160,
		            // row 3 (160–240) is drawn, row 8 (560–640) is drawn, and row 9 (640–720) is
		            // skipped because 600<640.
		            if ( lRecordDetailScrollPos.y > ( lCol * gColHeight )   ||  lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < ( (lCol - 1) * gColHeight ) )
		            {
		                // skip
		            }
		            else
		            {
		                 // The count in slot 0 is also the value given to Draw_Detail_Gift below.
		                 // It must hold a boxed int, since that call unboxes it.
		                 PubF.SetDetailArr(0, PubF.CStr(  gRecordUserG1Champ_Count[lCol]  ),3 ,  Color.white ,4  ); // sSet the no.
				         PubF.SetDetailArr( 1 ,(string)RuntimeServices.Coerce( gRecordUserG1Champ_UserName[lCol], typeof(string) ) ,1 ,  Color.white ,3  ); // sSet the name
				         // The face slot gets a picture looked up from the row's FBID, drawn at
				         // 58×58.
				         PubF.SetDetailArr( 2 , FacebookF.getFacebookPic( (string)RuntimeServices.Coerce( gRecordUserG1Champ_FBID[lCol], typeof(string) ) ) , 58 , 58 ); // sSet the face
				         
				         // Page 1 fills slots 3–5 and page 2 fills slots 3–7, matching the header
				         // columns. Other pages set no slots past 2 here.
				         if ( lCurPage == 1 )
					     {
					           PubF.SetDetailArr(3, PubF.CStr(  gRecordUserG1Champ_G1[lCol]  ),3 ,  Color.white ,4  ); 
					           PubF.SetDetailArr(4, PubF.CStr(  gRecordUserG1Champ_G2[lCol]  ),3 ,  Color.white ,4  ); 
					           PubF.SetDetailArr(5, PubF.CStr(  gRecordUserG1Champ_G3[lCol]  ),3 ,  Color.white ,4  ); 
					    }
					     else if ( lCurPage == 2 )
					     {
					             PubF.SetDetailArr(3, PubF.CStr(  gRecordUserG1Champ_First[lCol]  ),3 ,  Color.white ,4  );
					             PubF.SetDetailArr(4, PubF.CStr(  gRecordUserG1Champ_Second[lCol]  ),3 ,  Color.white ,4  );
					             PubF.SetDetailArr(5, PubF.CStr(  gRecordUserG1Champ_Third[lCol]  ),3 ,  Color.white ,4  );
					             PubF.SetDetailArr(6, PubF.CStr(  gRecordUserG1Champ_Fourth[lCol]  ),3 ,  Color.white ,4  );
					             PubF.SetDetailArr(7, PubF.CStr(  gRecordUserG1Champ_Lost[lCol]  ),3 ,  Color.white ,4  );
					    }
				         
				         // The third argument highlights the row when its user ID equals the
				         // logged-in user. The last argument is the row's top inside the scroll
				         // content.
				         PubF.Draw_New_Bar_Detail( 1 , lCol , RuntimeServices.EqualityOperator( gRecordUserG1Champ_UserID[lCol] , PubF.gUserID ),0 , gColHeight * (lCol-1) );
				         
				         // Gift columns start at x 440 in the row, placed by the same
				         // (lCol-1)×gColHeight offset as the bar.
				         Draw_Detail_Gift(  RuntimeServices.UnboxInt32(gRecordUserG1Champ_Count[lCol]), 440 ,  (lCol-1) * gColHeight  );
				         
				         // The add-friend button is given only to the first 100 rows, and never to
				         // the player's own row. lMDAddFriend[lCol] holds that button's pressed
				         // state.
				         if ( lCol <= 100 &&  !RuntimeServices.EqualityOperator( gRecordUserG1Champ_UserID[lCol] , PubF.gUserID ) )
					     {
					              DrawF.DrawButtonDown( PubF.TexPT_icon_friend , 335 , 16 + (lCol-1) * gColHeight , lMDAddFriend[lCol] , true );
					              // The hit rect is in screen space, so it takes off the scroll
					              // offset itself. Example with h=80, row 3 and scroll y 100: the
					              // design y is 190+160−100 = 250, then ALeft/ATop/AWidth/AHeight
					              // scale it.
					              ButAddFriend[lCol] = new Rect(PubF.ALeft(415),PubF.ATop(190 + gColHeight * (lCol-1) - lRecordDetailScrollPos.y ) ,PubF.AWidth(40),PubF.AHeight(gColHeight));
					     }
		            }
            }
		    
		    
		    // A positive start value shows the reload prompt in the last content slot, at
		    // height−gColHeight. Otherwise the reload rect is zeroed so a tap there does nothing.
		    if ( gRecordUserG1Champ_Start > 0 )
		    {
		        DrawF.DrawText (TxtF.Record_PressReload,0,(int)(lRecordDetailScrollArea.height - gColHeight),(int)lRecordDetailScrollArea.width,gColHeight,new Vector3 (1, 1, 1),Color.yellow,PubF.gDefaultColor ,4);
		        // The rect is in screen space: display top + gColHeight×(length−1) − scroll y.
		        // That is the same last slot the prompt text is drawn in.
		        ButPressReload = PubF.ARect( 0 ,  (int)(lRecordDetailScrollDispArea.top + gColHeight * (gRecordUserG1Champ_UserID.length-1)  - lRecordDetailScrollPos.y)   ,  (int)lRecordDetailScrollArea.width ,  gColHeight  );
		    }
		    else
		         ButPressReload = PubF.ARect(0,0,0,0);
	

		    // EndScrollView must pair with the BeginScrollView above, before the matrix is reset.
		    GUI.EndScrollView();
		
		    // Restores unit scale so later GUI drawing is not scaled.
		    GUI.matrix = Matrix4x4.Scale(new Vector3(1,1,1));   
        }
        
        /// <summary>
        /// Draws the G1 champion history table. It follows Draw_UserG1Champ but has no gift
        /// columns, no reload row and no gift rect reset. Slot 0 carries a tag image on the first
        /// row instead of a count.
        /// </summary>
        public virtual void  Draw_UserG1ChampHistory (   ) {
            int lCol;
            
 
		    // Header heights here are 38 instead of 34. With no else branch, a page other than 1
		    // or 2 shows only the three base columns.
		    PubF.DrawHeader( TxtF.Record_User_G1ChampHistory ,  true , PubF.gDefaultColor ,lCurPage , lMaxPage );

		    PubF.ClearHeaderArr( );
		    PubF.SetHeaderArr( String.Empty ,  80 );
		    PubF.SetHeaderArr( PubF.TexPT_User_icon ,  300 );
		    PubF.SetHeaderArr( String.Empty ,  60 );

		    if ( lCurPage == 1 )
		    {
		            PubF.SetHeaderArr( PubF.TexPT_icon_GI ,170,50,38 );
		            PubF.SetHeaderArr( PubF.TexPT_icon_GII ,170,50,38 );
		            PubF.SetHeaderArr( PubF.TexPT_icon_GIII ,170,50,38 );
		    }
		    else if ( lCurPage == 2 )
		    {
		            PubF.SetHeaderArr( PubF.TexPT_icon_First ,100,50,38);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Second,100,50,38);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Third ,100,50,38);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Fourth,100,50,38);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Lost  ,100,50,38);
		    }
		
		    PubF.Draw_New_Bar_Heading(  1 , 80 , 130 );



		    // Height again counts the unused slot 0. With no reload row, that leaves one empty row
		    // of space below the last entry.
		    lRecordDetailScrollArea.height = gRecordUserG1ChampHistory_UserID.length * gColHeight;  
            

		    
		    // Only the add-friend rects are cleared. This screen has no gift buttons.
		    for (lCol = 1; lCol < ButAddFriend.Length; lCol++)
            {
		    	ButAddFriend[lCol] = new Rect(0,0,0,0);
		    }



		    GUI.matrix = Matrix4x4.Scale( new Vector3( PubF.ALeft(1), PubF.ATop(1), 1));  
		
		    lRecordDetailScrollPos = GUI.BeginScrollView (lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea);
            
            for (lCol = 1; lCol < gRecordUserG1ChampHistory_UserID.length; lCol++)
            {
		            // Same visibility test as in Draw_UserG1Champ: a row is skipped when its span
		            // lies wholly above or below the view.
		            if ( lRecordDetailScrollPos.y > ( lCol * gColHeight )   ||  lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < ( (lCol - 1) * gColHeight ) )
		            {
		                // skip
		            }
		            else
		            {
		                 // Only the first entry gets the tag texture (78×58). Other rows get empty
		                 // text so slot 0 keeps its width.
		                 if ( lCol == 1 )
					     {
					            PubF.SetDetailArr(0, TexRD_bar_new_tag ,78 ,58); // Set new tag
					     }
				         else
				         {
				                PubF.SetDetailArr(0, String.Empty ,2 , Color.white , 4 ); 
				         }
				         
				         PubF.SetDetailArr( 1 ,(string)RuntimeServices.Coerce( gRecordUserG1ChampHistory_UserName[lCol], typeof(string) ) ,1 ,  Color.white ,3  ); // sSet the name
				         PubF.SetDetailArr( 2 , FacebookF.getFacebookPic ( (string)RuntimeServices.Coerce( gRecordUserG1ChampHistory_FBID[lCol], typeof(string) ) ) , 58 , 58 ); // sSet the face
				         
				         if ( lCurPage == 1 )
					     {
					           PubF.SetDetailArr(3, PubF.CStr(  gRecordUserG1ChampHistory_G1[lCol]  ),3 ,  Color.white ,4  ); 
					           PubF.SetDetailArr(4, PubF.CStr(  gRecordUserG1ChampHistory_G2[lCol]  ),3 ,  Color.white ,4  ); 
					           PubF.SetDetailArr(5, PubF.CStr(  gRecordUserG1ChampHistory_G3[lCol]  ),3 ,  Color.white ,4  ); 
					    }
					     else if ( lCurPage == 2 )
					     {
					             // On page 2, the first-place count is drawn yellow, unlike in the
					             // champion table.
					             PubF.SetDetailArr(3, PubF.CStr(  gRecordUserG1ChampHistory_First[lCol]  ),3 ,  Color.yellow ,4  );
					             PubF.SetDetailArr(4, PubF.CStr(  gRecordUserG1ChampHistory_Second[lCol]  ),3 ,  Color.white ,4  );
					             PubF.SetDetailArr(5, PubF.CStr(  gRecordUserG1ChampHistory_Third[lCol]  ),3 ,  Color.white ,4  );
					             PubF.SetDetailArr(6, PubF.CStr(  gRecordUserG1ChampHistory_Fourth[lCol]  ),3 ,  Color.white ,4  );
					             PubF.SetDetailArr(7, PubF.CStr(  gRecordUserG1ChampHistory_Lost[lCol]  ),3 ,  Color.white ,4  );
					    }
				         
				         // This highlights the player's own row, using the history arrays' user
				         // IDs.
				         PubF.Draw_New_Bar_Detail( 1 , lCol , RuntimeServices.EqualityOperator( gRecordUserG1ChampHistory_UserID[lCol] , PubF.gUserID ),0 , gColHeight * (lCol-1) );

				         // The same rule as the champion table: first 100 rows only, and not the
				         // player.
				         if ( lCol <= 100 &&  !RuntimeServices.EqualityOperator( gRecordUserG1ChampHistory_UserID[lCol] , PubF.gUserID ) )
					     {
					              DrawF.DrawButtonDown( PubF.TexPT_icon_friend , 335 , 16 + (lCol-1) * gColHeight , lMDAddFriend[lCol] , true );
					              // Uses the same screen-space rect formula as the champion table,
					              // with the scroll offset taken off.
					              ButAddFriend[lCol] = new Rect(PubF.ALeft(415),PubF.ATop(190 + gColHeight * (lCol-1) - lRecordDetailScrollPos.y ) ,PubF.AWidth(40),PubF.AHeight(gColHeight));
					     }
		            }
            }
		    

		    // Closes the scroll view before the matrix is reset, the same as the other tables.
		    GUI.EndScrollView();
		
		    GUI.matrix = Matrix4x4.Scale(new Vector3(1,1,1));  
        }
        
        /// <summary>
        /// Draws the G2 champion table, which mirrors Draw_UserG1Champ. The title joins two text
        /// pieces, and page 1 has two grade columns fed from the G2 and G3 arrays.
        /// </summary>
        public virtual void  Draw_UserG2Champ (   ) {
            int lCol;
                      
		    // The header title is built as title + " - (" + restriction + ")".
		    PubF.DrawHeader( TxtF.Record_User_G2Champ + " - (" + TxtF.Record_User_G2Champ_Restrict + ")" ,  true , PubF.gDefaultColor ,lCurPage , lMaxPage );

		    PubF.ClearHeaderArr( );
		    PubF.SetHeaderArr( String.Empty ,  80 );
		    PubF.SetHeaderArr( PubF.TexPT_User_icon ,  300 );
		    PubF.SetHeaderArr( String.Empty ,  60 );

		    // Page 1 uses two 250-wide columns, for 80+300+60+500 = 940, the same as page 2's five
		    // 100-wide columns.
		    if ( lCurPage == 1 )
		    {
		            PubF.SetHeaderArr( PubF.TexPT_icon_GII ,250,50,34 );
		            PubF.SetHeaderArr( PubF.TexPT_icon_GIII ,250,50,34 );
		    }
		    else if ( lCurPage == 2 )
		    {
		            PubF.SetHeaderArr( PubF.TexPT_icon_First ,100,50,34);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Second,100,50,34);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Third ,100,50,34);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Fourth,100,50,34);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Lost  ,100,50,34);
		    }
		    else
		            this.SetHeaderGift(  );
		
		    PubF.Draw_New_Bar_Heading(  1 , 80 , 130 );



		    // Length counts slot 0, which keeps the last slot for the reload row, as in the G1
		    // table.
		    lRecordDetailScrollArea.height = gRecordUserG2Champ_UserID.length * gColHeight;  
            
            for (lCol = 1; lCol < ButAddFriend.Length; lCol++)
            {
		    	ButAddFriend[lCol] = new Rect(0,0,0,0);
		    }
		    
		    // Gift rects are cleared here because this table draws gift columns as well.
		    for (lCol = 1; lCol < ButRecordGift_Horse.length; lCol++)
            {
		    	ButRecordGift_Horse[lCol] = new Rect(0,0,0,0);
		    	ButRecordGift_Item[lCol] = new Rect(0,0,0,0);
		    }

		
		    GUI.matrix = Matrix4x4.Scale( new Vector3( PubF.ALeft(1), PubF.ATop(1), 1));  
		
		    lRecordDetailScrollPos = GUI.BeginScrollView (lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea);
            
            // Rows run from 1 to length−1, so slot 0 is never drawn.
            for (lCol = 1; lCol < gRecordUserG2Champ_UserID.length; lCol++)
            {
		            if ( lRecordDetailScrollPos.y > ( lCol * gColHeight )   ||  lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < ( (lCol - 1) * gColHeight ) )
		            {
		                // skip
		            }
		            else
		            {
		                 PubF.SetDetailArr(0, PubF.CStr(  gRecordUserG2Champ_Count[lCol]  ),3 ,  Color.white ,4  ); // sSet the no.
				         PubF.SetDetailArr( 1 ,(string)RuntimeServices.Coerce( gRecordUserG2Champ_UserName[lCol], typeof(string) ) ,1 ,  Color.white ,3  ); // sSet the name
				         PubF.SetDetailArr( 2 , FacebookF.getFacebookPic( (string)RuntimeServices.Coerce( gRecordUserG2Champ_FBID[lCol], typeof(string) ) ) , 58 , 58 ); // sSet the face
				         
				         if ( lCurPage == 1 )
					     {
					           // Page 1 fills only slots 3 and 4, matching the two grade headers.
					           PubF.SetDetailArr(3, PubF.CStr(  gRecordUserG2Champ_G2[lCol]  ),3 ,  Color.white ,4  ); 
					           PubF.SetDetailArr(4, PubF.CStr(  gRecordUserG2Champ_G3[lCol]  ),3 ,  Color.white ,4  ); 
					    }
					     else if ( lCurPage == 2 )
					     {
					             PubF.SetDetailArr(3, PubF.CStr(  gRecordUserG2Champ_First[lCol]  ),3 ,  Color.white ,4  );
					             PubF.SetDetailArr(4, PubF.CStr(  gRecordUserG2Champ_Second[lCol]  ),3 ,  Color.white ,4  );
					             PubF.SetDetailArr(5, PubF.CStr(  gRecordUserG2Champ_Third[lCol]  ),3 ,  Color.white ,4  );
					             PubF.SetDetailArr(6, PubF.CStr(  gRecordUserG2Champ_Fourth[lCol]  ),3 ,  Color.white ,4  );
					             PubF.SetDetailArr(7, PubF.CStr(  gRecordUserG2Champ_Lost[lCol]  ),3 ,  Color.white ,4  );
					    }
				         
				         PubF.Draw_New_Bar_Detail( 1 , lCol , RuntimeServices.EqualityOperator( gRecordUserG2Champ_UserID[lCol] , PubF.gUserID ),0 , gColHeight * (lCol-1) );
				         
				         // The gift column is placed at x 440 with the row's count, which must be
				         // a boxed int.
				         Draw_Detail_Gift(  RuntimeServices.UnboxInt32(gRecordUserG2Champ_Count[lCol]), 440 ,  (lCol-1) * gColHeight  );
				         
				         if ( lCol <= 100 &&  !RuntimeServices.EqualityOperator( gRecordUserG2Champ_UserID[lCol] , PubF.gUserID ) )
					     {
					              DrawF.DrawButtonDown( PubF.TexPT_icon_friend , 335 , 16 + (lCol-1) * gColHeight , lMDAddFriend[lCol] , true );
					              // Same screen-space rect as the other tables: design y 190 + row
					              // offset − scroll y.
					              ButAddFriend[lCol] = new Rect(PubF.ALeft(415),PubF.ATop(190 + gColHeight * (lCol-1) - lRecordDetailScrollPos.y ) ,PubF.AWidth(40),PubF.AHeight(gColHeight));
					     }
		            }
            }
		    
		    
		    // The reload prompt and rect depend on gRecordUserG2Champ_Start, in the same way as
		    // the G1 table.
		    if ( gRecordUserG2Champ_Start > 0 )
		    {
		        DrawF.DrawText (TxtF.Record_PressReload,0,(int)(lRecordDetailScrollArea.height - gColHeight),(int)lRecordDetailScrollArea.width,gColHeight,new Vector3 (1, 1, 1),Color.yellow,PubF.gDefaultColor ,4);
		        // The rect sits at display top + gColHeight×(length−1) − scroll y, over the prompt
		        // text.
		        ButPressReload = PubF.ARect( 0 ,  (int)(lRecordDetailScrollDispArea.top + gColHeight * (gRecordUserG2Champ_UserID.length-1)  - lRecordDetailScrollPos.y)   ,  (int)lRecordDetailScrollArea.width ,  gColHeight  );
		    }
		    else
		         ButPressReload = PubF.ARect(0,0,0,0);
	

		    GUI.EndScrollView();
		
		    GUI.matrix = Matrix4x4.Scale(new Vector3(1,1,1));   
        }
        
        /// <summary>
        /// Draws the G2 champion history table. It mirrors Draw_UserG1ChampHistory but has two
        /// grade columns on page 1.
        /// </summary>
        public virtual void  Draw_UserG2ChampHistory (  ) {
            int lCol;
 
		    PubF.DrawHeader( TxtF.Record_User_G2ChampHistory ,  true , PubF.gDefaultColor ,lCurPage , lMaxPage );

		    PubF.ClearHeaderArr( );
		    PubF.SetHeaderArr( String.Empty ,  80 );
		    PubF.SetHeaderArr( PubF.TexPT_User_icon ,  300 );
		    PubF.SetHeaderArr( String.Empty ,  60 );

		    // Page 1 shows two columns of 250, and page 2 five of 100. Any other page shows only
		    // the three base columns.
		    if ( lCurPage == 1 )
		    {
		            PubF.SetHeaderArr( PubF.TexPT_icon_GII ,250,50,34 );
		            PubF.SetHeaderArr( PubF.TexPT_icon_GIII ,250,50,34 );
		    }
		    else if ( lCurPage == 2 )
		    {
		            PubF.SetHeaderArr( PubF.TexPT_icon_First ,100,50,34);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Second,100,50,34);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Third ,100,50,34);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Fourth,100,50,34);
		            PubF.SetHeaderArr( PubF.TexPT_icon_Lost  ,100,50,34);
		    }
		
		    PubF.Draw_New_Bar_Heading(  1 , 80 , 130 );



		    // Content height includes the unused slot 0, so the list ends with one empty row.
		    lRecordDetailScrollArea.height = gRecordUserG2ChampHistory_UserID.length * gColHeight;  
            

		    
		    for (lCol = 1; lCol < ButAddFriend.Length; lCol++)
            {
		    	ButAddFriend[lCol] = new Rect(0,0,0,0);
		    }



		    GUI.matrix = Matrix4x4.Scale( new Vector3( PubF.ALeft(1), PubF.ATop(1), 1));  
		
		    lRecordDetailScrollPos = GUI.BeginScrollView (lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea);
            
            for (lCol = 1; lCol < gRecordUserG2ChampHistory_UserID.length; lCol++)
            {
		            // The same visibility test as the other tables, with rows culled against the
		            // scroll position.
		            if ( lRecordDetailScrollPos.y > ( lCol * gColHeight )   ||  lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < ( (lCol - 1) * gColHeight ) )
		            {
		                // skip
		            }
		            else
		            {
		                 // Only row 1 gets the tag image. Other rows get empty text in slot 0.
		                 if ( lCol == 1 )
					     {
					            PubF.SetDetailArr(0, TexRD_bar_new_tag ,78 ,58); // Set new tag
					     }
				         else
				         {
				                PubF.SetDetailArr(0, String.Empty ,2 , Color.white , 4 ); 
				         }
				         
				         PubF.SetDetailArr( 1 ,(string)RuntimeServices.Coerce( gRecordUserG2ChampHistory_UserName[lCol], typeof(string) ) ,1 ,  Color.white ,3  ); // sSet the name
				         PubF.SetDetailArr( 2 , FacebookF.getFacebookPic( (string)RuntimeServices.Coerce( gRecordUserG2ChampHistory_FBID[lCol], typeof(string) ) ) , 58 , 58 ); // sSet the face
				         
				         if ( lCurPage == 1 )
					     {
					           PubF.SetDetailArr(3, PubF.CStr(  gRecordUserG2ChampHistory_G2[lCol]  ),3 ,  Color.white ,4  ); 
					           PubF.SetDetailArr(4, PubF.CStr(  gRecordUserG2ChampHistory_G3[lCol]  ),3 ,  Color.white ,4  ); 
					    }
					     else if ( lCurPage == 2 )
					     {
					             // The first-place count is drawn yellow, the same as in the G1
					             // history table.
					             PubF.SetDetailArr(3, PubF.CStr(  gRecordUserG2ChampHistory_First[lCol]  ),3 ,  Color.yellow ,4  );
					             PubF.SetDetailArr(4, PubF.CStr(  gRecordUserG2ChampHistory_Second[lCol]  ),3 ,  Color.white ,4  );
					             PubF.SetDetailArr(5, PubF.CStr(  gRecordUserG2ChampHistory_Third[lCol]  ),3 ,  Color.white ,4  );
					             PubF.SetDetailArr(6, PubF.CStr(  gRecordUserG2ChampHistory_Fourth[lCol]  ),3 ,  Color.white ,4  );
					             PubF.SetDetailArr(7, PubF.CStr(  gRecordUserG2ChampHistory_Lost[lCol]  ),3 ,  Color.white ,4  );
					    }
				         
				         PubF.Draw_New_Bar_Detail( 1 , lCol , RuntimeServices.EqualityOperator( gRecordUserG2ChampHistory_UserID[lCol] , PubF.gUserID ),0 , gColHeight * (lCol-1) );
				         

				         // The add-friend button is offered to the first 100 rows only, skipping
				         // the player's own row.
				         if ( lCol <= 100 &&  !RuntimeServices.EqualityOperator( gRecordUserG2ChampHistory_UserID[lCol] , PubF.gUserID ) )
					     {
					              DrawF.DrawButtonDown( PubF.TexPT_icon_friend , 335 , 16 + (lCol-1) * gColHeight , lMDAddFriend[lCol] , true );
					              ButAddFriend[lCol] = new Rect(PubF.ALeft(415),PubF.ATop(190 + gColHeight * (lCol-1) - lRecordDetailScrollPos.y ) ,PubF.AWidth(40),PubF.AHeight(gColHeight));
					     }
		            }
            }
		    

		    // Closes the scroll view opened above, before unit scale is restored.
		    GUI.EndScrollView();
		
		    GUI.matrix = Matrix4x4.Scale(new Vector3(1,1,1));  
        }


    }
