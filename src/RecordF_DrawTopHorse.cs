using UnityEngine;

public partial class RecordF : MonoBehaviour
{
	/// <summary>
	/// Draws one page of the horse championship-history table from the gRecordHorseChampHistory_*
	/// arrays. Row i reads element i of every one of these arrays, and slot 0 is never drawn. Every
	/// array therefore needs at least as many elements as gRecordHorseChampHistory_UserID.
	/// </summary>
	public virtual void Draw_HorseChampHistory() {
		int i;

		PubF.DrawHeader(TxtF.Record_Horse_ChampHistory, true, PubF.gDefaultColor, lCurPage, lMaxPage);

		// Header cells are set in the same order as the detail slots filled for each row. On page
		// 1 the widths 80, 300, 300, 60 and 240 sit over slots 0 to 4 (tag, horse, owner name,
		// Facebook picture, points). Adding a column here needs a matching SetDetailArr index
		// below.
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(string.Empty, 80);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon, 300);
		if (lCurPage == 1) {
			PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
			PubF.SetHeaderArr(string.Empty, 60);
			PubF.SetHeaderArr(TxtF.Record_TotalPoint, 240);
		}
		else if (lCurPage == 2) {
			// Page 2 has six header columns matching detail slots 0 to 5, and page 3 has seven
			// matching slots 0 to 6. Each icon column passes the same 50 and 34 as trailing
			// arguments.
			PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 140, 50, 34);
		}
		else if (lCurPage == 3) {
			PubF.SetHeaderArr(PubF.TexPT_icon_First, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Second, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Third, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Fourth, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Lost, 120, 50, 34);
		}
		PubF.Draw_New_Bar_Heading(1, 80, 130);

		// The scroll content height is the array length times gColHeight. For example, 21 entries
		// with a gColHeight of 60 give 1260 design units.
		lRecordDetailScrollArea.height = gRecordHorseChampHistory_UserID.length * gColHeight;
		
		// Every add-friend hit rect is zeroed before drawing. A row that is scrolled out of view,
		// matches gUserID or lies past 100 keeps an empty rect, so it cannot be clicked at a
		// position left from an earlier call.
		for(i = 1 ; i < ButAddFriend.Length ; i++) {
			ButAddFriend[i] = new Rect(0, 0, 0, 0);
		}

		// Scales all GUI drawing by ALeft(1) and ATop(1), so the scroll view and its rows are laid
		// out in fixed design units.
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, 
			lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
			
		// Row i covers content y from (i-1)·gColHeight to i·gColHeight, and only rows overlapping
		// the visible window are filled and drawn. With gColHeight 60, scroll y 130 and a window
		// 300 high, row 2 (60–120) fails 130 ≤ 120 and is skipped. Row 8 (420–480) passes because
		// 430 ≥ 420, and row 9 (480–540) fails.
		for(i = 1 ; i < gRecordHorseChampHistory_UserID.length ; i++) {
			if(lRecordDetailScrollPos.y <= i*gColHeight &&
			   lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height >= (i-1)*gColHeight) {
				
				// Only the first row gets the TexRD_bar_new_tag image in slot 0; every other row
				// gets an empty text cell there.
				if(i == 1)
					PubF.SetDetailArr(0, TexRD_bar_new_tag, 78, 58);
				else
					PubF.SetDetailArr(0, string.Empty, 2, Color.white, 4);
				// Names are read with "as string", so a non-string element becomes null instead of
				// throwing.
				PubF.SetDetailArr(1, 
					(gRecordHorseChampHistory_HorseName[i] as string), 
					1, Color.white, 3);
				
				// Page 1 shows the owner, the owner's Facebook picture from FBID and the point
				// total, which is the only yellow cell in the row.
				if(lCurPage == 1) {
					PubF.SetDetailArr(2, 
						(gRecordHorseChampHistory_UserName[i] as string), 
						1, Color.white, 3);
					PubF.SetDetailArr(3, 
						FacebookF.getFacebookPic(gRecordHorseChampHistory_FBID[i] as string),
						58, 58);
					PubF.SetDetailArr(4, 
						PubF.CStr(gRecordHorseChampHistory_Point[i]), 
						3, Color.yellow, 4);
				}
				else if(lCurPage == 2) {
					PubF.SetDetailArr(2, 
						PubF.CStr(gRecordHorseChampHistory_INT[i]), 3, Color.yellow, 4);
					PubF.SetDetailArr(3, 
						PubF.CStr(gRecordHorseChampHistory_G1[i]), 3, Color.white, 4);
					PubF.SetDetailArr(4, 
						PubF.CStr(gRecordHorseChampHistory_G2[i]), 3, Color.white, 4);
					PubF.SetDetailArr(5, 
						PubF.CStr(gRecordHorseChampHistory_G3[i]), 3, Color.white, 4);
				}
				else if(lCurPage == 3) {
					PubF.SetDetailArr(2, 
						PubF.CStr(gRecordHorseChampHistory_First[i]), 3, Color.white, 4);
					PubF.SetDetailArr(3, 
						PubF.CStr(gRecordHorseChampHistory_Second[i]), 3, Color.white, 4);
					PubF.SetDetailArr(4, 
						PubF.CStr(gRecordHorseChampHistory_Third[i]), 3, Color.white, 4);
					PubF.SetDetailArr(5, 
						PubF.CStr(gRecordHorseChampHistory_Fourth[i]), 3, Color.white, 4);
					PubF.SetDetailArr(6, 
						PubF.CStr(gRecordHorseChampHistory_Lost[i]), 3, Color.white, 4);
				}
				
				// Renders the queued slots at row top gColHeight·(i-1). The third argument is true
				// when the row's user ID equals PubF.gUserID, compared with Boo's runtime equality
				// because the indexed elements are untyped objects.
				PubF.Draw_New_Bar_Detail(1, i, 
						Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordHorseChampHistory_UserID[i], PubF.gUserID),
						0, gColHeight*(i-1));
				
				// Add-friend buttons appear only on rows 1 to 100 and never on rows matching
				// gUserID. The icon is drawn inside the scaled scroll view at design x 335, 16
				// below the row top. The hit rect is kept in screen space instead: 190 is added to
				// the row top, the scroll offset is subtracted, and then ALeft/ATop/AWidth/AHeight
				// convert the result. For example, i 3, gColHeight 60 and scroll y 50 give
				// ATop(190 + 120 - 50) = ATop(260). The rect depends on scroll position, so it is
				// rebuilt on every call.
				if(i <= 100 && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordHorseChampHistory_UserID[i], PubF.gUserID)) {
					DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16+(i-1)*gColHeight,
						lMDAddFriend[i], true);
					
					ButAddFriend[i] = new Rect(PubF.ALeft(415), PubF.ATop(190 + gColHeight*(i-1) 
						- lRecordDetailScrollPos.y), 
						PubF.AWidth(40), PubF.AHeight(gColHeight));
				}
			}
		}
		GUI.EndScrollView();
		// Puts back an unscaled matrix after the scroll view ends; otherwise GUI drawn after this
		// method would keep the design-unit scale.
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
	}

	/// <summary>
	/// Follows the same header, visibility and add-friend flow as Draw_HorseChampHistory, but reads
	/// the gRecordHorseTopHorse_* arrays. Page 1 shows the GI count plus a blank 120-wide column
	/// instead of total points. Row 1 on page 1 also carries a magnifier button whose hit rect is
	/// ButHorseTopHorsePrev.
	/// </summary>
	public virtual void Draw_HorseTopHorse() {
		int i;
		
		PubF.DrawHeader(TxtF.Record_Horse_TopofHorse, true, PubF.gDefaultColor, lCurPage, lMaxPage);

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(string.Empty, 80);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon, 300);
		if (lCurPage == 1) {
			PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
			PubF.SetHeaderArr(string.Empty, 60);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI, 120, 50, 34);
			PubF.SetHeaderArr(string.Empty, 120);
		}
		else if (lCurPage == 2) {
			PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 140, 50, 34);
		}
		else if (lCurPage == 3) {
			PubF.SetHeaderArr(PubF.TexPT_icon_First, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Second, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Third, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Fourth, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Lost, 120, 50, 34);
		}
		PubF.Draw_New_Bar_Heading(1, 80, 130);

		lRecordDetailScrollArea.height = gRecordHorseTopHorse_UserID.length * gColHeight;
		
		for(i = 1 ; i < ButAddFriend.Length ; i++) {
			ButAddFriend[i] = new Rect(0, 0, 0, 0);
		}
		// Cleared like the add-friend rects, so the magnifier has an empty rect whenever page 1's
		// first row is not drawn, whether because another page is shown or because row 1 is
		// scrolled out of view.
		ButHorseTopHorsePrev = new Rect(0, 0, 0, 0);

		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, 
			lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
			
		for(i = 1 ; i < gRecordHorseTopHorse_UserID.length ; i++) {
			if(lRecordDetailScrollPos.y <= i*gColHeight &&
			   lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height >= (i-1)*gColHeight) {
				
				if(i == 1)
					PubF.SetDetailArr(0, TexRD_bar_new_tag, 78, 58);
				else
					PubF.SetDetailArr(0, string.Empty, 2, Color.white, 4);
				PubF.SetDetailArr(1, 
					(gRecordHorseTopHorse_HorseName[i] as string), 
					1, Color.white, 3);
				
				if(lCurPage == 1) {
					PubF.SetDetailArr(2, 
						(gRecordHorseTopHorse_UserName[i] as string), 
						1, Color.white, 3);
					PubF.SetDetailArr(3, 
						FacebookF.getFacebookPic(gRecordHorseTopHorse_FBID[i] as string),
						58, 58);
					// The GI count is followed by an empty yellow cell in slot 5, so the six
					// detail slots match the six page-1 header columns.
					PubF.SetDetailArr(4, 
						PubF.CStr(gRecordHorseTopHorse_G1[i]), 
						3, Color.white, 4);
					PubF.SetDetailArr(5, 
						string.Empty, 
						3, Color.yellow, 4);
				}
				else if(lCurPage == 2) {
					PubF.SetDetailArr(2, 
						PubF.CStr(gRecordHorseTopHorse_INT[i]), 3, Color.yellow, 4);
					PubF.SetDetailArr(3, 
						PubF.CStr(gRecordHorseTopHorse_G1[i]), 3, Color.white, 4);
					PubF.SetDetailArr(4, 
						PubF.CStr(gRecordHorseTopHorse_G2[i]), 3, Color.white, 4);
					PubF.SetDetailArr(5, 
						PubF.CStr(gRecordHorseTopHorse_G3[i]), 3, Color.white, 4);
				}
				else if(lCurPage == 3) {
					PubF.SetDetailArr(2, 
						PubF.CStr(gRecordHorseTopHorse_First[i]), 3, Color.white, 4);
					PubF.SetDetailArr(3, 
						PubF.CStr(gRecordHorseTopHorse_Second[i]), 3, Color.white, 4);
					PubF.SetDetailArr(4, 
						PubF.CStr(gRecordHorseTopHorse_Third[i]), 3, Color.white, 4);
					PubF.SetDetailArr(5, 
						PubF.CStr(gRecordHorseTopHorse_Fourth[i]), 3, Color.white, 4);
					PubF.SetDetailArr(6, 
						PubF.CStr(gRecordHorseTopHorse_Lost[i]), 3, Color.white, 4);
				}
				
				PubF.Draw_New_Bar_Detail(1, i, 
						Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordHorseTopHorse_UserID[i], PubF.gUserID),
						0, gColHeight*(i-1));
				
				if(i <= 100 && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordHorseTopHorse_UserID[i], PubF.gUserID)) {
					DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16+(i-1)*gColHeight,
						lMDAddFriend[i], true);
					
					ButAddFriend[i] = new Rect(PubF.ALeft(415), PubF.ATop(190 + gColHeight*(i-1) 
						- lRecordDetailScrollPos.y), 
						PubF.AWidth(40), PubF.AHeight(gColHeight));
				}
				
				// The magnifier is drawn at design x 880 and y 5 within the first row. Its
				// screen-space rect comes from PubF.ARect at x 960 with top 190 minus scroll y,
				// because row 1's offset (i-1)·gColHeight is 0. It is 78 wide and one row tall.
				// The int cast truncates, so scroll y 12.7 gives 177.
				if(lCurPage == 1 && i == 1) {
					DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 
						880, 5+(i-1)*gColHeight,
						lMDHorseTopHorsePrev, true);
					ButHorseTopHorsePrev = PubF.ARect(960, 
						(int)(190 + gColHeight*(i-1) - lRecordDetailScrollPos.y), 78, gColHeight);
				}
			}
		}
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
	}

	/// <summary>
	/// Draws a ranked table from the gRecordHorseTopHorseCur_* arrays. Slot 0 shows the rank number
	/// instead of a tag image. Both the title and what page 4 shows depend on whether event 11's
	/// start and end dates bracket the current date.
	/// </summary>
	public virtual void Draw_HorseTopHorseCur() {
		int i, iCoin;
		long lCredits;
		
		// These are string comparisons, so the stored dates and DateToStr output must share a
		// format whose text order follows time order. Both ends are strict: a start or end equal
		// to today's text counts as outside the event.
		if(gRaceEvents_StartDate[11].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0 &&
                  gRaceEvents_EndDate[11].CompareTo(PubF.DateToStr(System.DateTime.Now)) > 0)
               PubF.DrawHeader(TxtF.Record_Horse_TopofHorseChamp, true, PubF.gDefaultColor, lCurPage, lMaxPage);
        else
			PubF.DrawHeader(TxtF.Record_Horse_TopofHorseCur, true, PubF.gDefaultColor, lCurPage, lMaxPage);

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(string.Empty, 80);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon, 300);
		if (lCurPage == 1) {
			PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
			PubF.SetHeaderArr(string.Empty, 60);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII, 120, 50, 34);
		}
		else if (lCurPage == 2) {
			PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 140, 50, 34);
		}
		else if (lCurPage == 3) {
			PubF.SetHeaderArr(PubF.TexPT_icon_First, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Second, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Third, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Fourth, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Lost, 120, 50, 34);
		}
		else
			SetHeaderGift();
		PubF.Draw_New_Bar_Heading(1, 80, 130);

		lRecordDetailScrollArea.height = gRecordHorseTopHorseCur_UserID.length * gColHeight;
		
		for(i = 1 ; i < ButAddFriend.Length ; i++) {
			ButAddFriend[i] = new Rect(0, 0, 0, 0);
		}

		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, 
			lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
			
		for(i = 1 ; i < gRecordHorseTopHorseCur_UserID.length ; i++) {
			if(lRecordDetailScrollPos.y <= i*gColHeight &&
			   lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height >= (i-1)*gColHeight) {
				
				// The rank shown is the loop index, so the array order is the displayed ranking:
				// element 1 is drawn as rank 1.
				PubF.SetDetailArr(0, PubF.CStr(i), 
						3, Color.white, 4);
				PubF.SetDetailArr(1, 
						(gRecordHorseTopHorseCur_HorseName[i] as string), 
						1, Color.white, 3);
				
				if(lCurPage == 1) {
					PubF.SetDetailArr(2, 
						(gRecordHorseTopHorseCur_UserName[i] as string), 
						1, Color.white, 3);
					PubF.SetDetailArr(3, 
						FacebookF.getFacebookPic(gRecordHorseTopHorseCur_FBID[i] as string),
						58, 58);
					// Page 1 shows the GI and GII counts under the two icon header columns set
					// above.
					PubF.SetDetailArr(4, 
						PubF.CStr(gRecordHorseTopHorseCur_G1[i]), 
						3, Color.white, 4);
					PubF.SetDetailArr(5, 
						PubF.CStr(gRecordHorseTopHorseCur_G2[i]),
						3, Color.white, 4);
				}
				else if(lCurPage == 2) {
					PubF.SetDetailArr(2, 
						PubF.CStr(gRecordHorseTopHorseCur_INT[i]), 3, Color.yellow, 4);
					PubF.SetDetailArr(3, 
						PubF.CStr(gRecordHorseTopHorseCur_G1[i]), 3, Color.white, 4);
					PubF.SetDetailArr(4, 
						PubF.CStr(gRecordHorseTopHorseCur_G2[i]), 3, Color.white, 4);
					PubF.SetDetailArr(5, 
						PubF.CStr(gRecordHorseTopHorseCur_G3[i]), 3, Color.white, 4);
				}
				else if(lCurPage == 3) {
					PubF.SetDetailArr(2, 
						PubF.CStr(gRecordHorseTopHorseCur_First[i]), 3, Color.white, 4);
					PubF.SetDetailArr(3, 
						PubF.CStr(gRecordHorseTopHorseCur_Second[i]), 3, Color.white, 4);
					PubF.SetDetailArr(4, 
						PubF.CStr(gRecordHorseTopHorseCur_Third[i]), 3, Color.white, 4);
					PubF.SetDetailArr(5, 
						PubF.CStr(gRecordHorseTopHorseCur_Fourth[i]), 3, Color.white, 4);
					PubF.SetDetailArr(6, 
						PubF.CStr(gRecordHorseTopHorseCur_Lost[i]), 3, Color.white, 4);
				}
				else if(lCurPage == 4 &&
					   (gRaceEvents_StartDate[11].CompareTo(PubF.DateToStr(System.DateTime.Now)) >= 0 ||
					   gRaceEvents_EndDate[11].CompareTo(PubF.DateToStr(System.DateTime.Now)) <= 0)) {
					// This page-4 branch runs only when the event test above fails, which is the
					// exact negation of the header test. Row 1 shows gTopHorseCredits and
					// gTopHorseCoin, and every later row shows 0 and 0. During the event this
					// branch is skipped.
					if(i == 1) {
						lCredits = gTopHorseCredits;
						iCoin = gTopHorseCoin;
					}
					else {
						lCredits = 0;
						iCoin = 0;
					}
					
					PubF.SetDetailArr(2, 
						PubF.CStr(lCredits), 
						3, Color.yellow, 4);
					PubF.SetDetailArr(3, 
						PubF.CStr(iCoin), 
						3, Color.yellow, 4);
				}
				
				PubF.Draw_New_Bar_Detail(1, i, 
						Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordHorseTopHorseCur_UserID[i], PubF.gUserID),
						0, gColHeight*(i-1));
				
				// Gifts are drawn while the event runs, at x 380 in the scroll view's coordinates;
				// Draw_Detail_Gift keeps them to the last page, page 4. Keep this condition identical to the header
				// test so the title and the gift cells agree.
				if(gRaceEvents_StartDate[11].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0 &&
                	gRaceEvents_EndDate[11].CompareTo(PubF.DateToStr(System.DateTime.Now)) > 0)
					Draw_Detail_Gift(i, 380, (i-1)*gColHeight);
				
				// Uses the same rule as Draw_HorseChampHistory: rows 1 to 100 that do not match
				// gUserID get the button, and the hit rect uses screen space adjusted for scroll.
				if(i <= 100 && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordHorseTopHorseCur_UserID[i], PubF.gUserID)) {
					DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16+(i-1)*gColHeight,
						lMDAddFriend[i], true);
					
					ButAddFriend[i] = new Rect(PubF.ALeft(415), PubF.ATop(190 + gColHeight*(i-1) 
						- lRecordDetailScrollPos.y), 
						PubF.AWidth(40), PubF.AHeight(gColHeight));
				}
			}
		}
		// The scroll view must end before the matrix is reset, so every row drawn above stays
		// scaled and clipped together.
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
	}

	/// <summary>
	/// Draws the previous period's ranking from the gRecordHorseTopHorsePrev_* arrays. Rows are
	/// rank-numbered and page 1 uses the same GI and GII columns as Draw_HorseTopHorseCur. There is
	/// no event-window, gift or page-4 logic, so any other lCurPage leaves only the rank and horse
	/// columns.
	/// </summary>
	public virtual void Draw_HorseTopHorsePrev() {
		int i;
		
		PubF.DrawHeader(TxtF.Record_Horse_TopofHorsePrev, true, 
			PubF.gDefaultColor, lCurPage, lMaxPage);

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(string.Empty, 80);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon, 300);
		if (lCurPage == 1) {
			PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
			PubF.SetHeaderArr(string.Empty, 60);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII, 120, 50, 34);
		}
		else if (lCurPage == 2) {
			PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 140, 50, 34);
		}
		else if (lCurPage == 3) {
			PubF.SetHeaderArr(PubF.TexPT_icon_First, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Second, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Third, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Fourth, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Lost, 120, 50, 34);
		}
		PubF.Draw_New_Bar_Heading(1, 80, 130);

		// Sizing, hit-rect clearing and the visibility test repeat the other tables, so gColHeight
		// changes must stay consistent across all four methods.
		lRecordDetailScrollArea.height = gRecordHorseTopHorsePrev_UserID.length * gColHeight;
		
		for(i = 1 ; i < ButAddFriend.Length ; i++) {
			ButAddFriend[i] = new Rect(0, 0, 0, 0);
		}

		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, 
			lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
			
		for(i = 1 ; i < gRecordHorseTopHorsePrev_UserID.length ; i++) {
			if(lRecordDetailScrollPos.y <= i*gColHeight &&
			   lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height >= (i-1)*gColHeight) {
				
				// Rank in slot 0 comes from the loop index, matching Draw_HorseTopHorseCur.
				PubF.SetDetailArr(0, PubF.CStr(i), 
						3, Color.white, 4);
				PubF.SetDetailArr(1, 
						(gRecordHorseTopHorsePrev_HorseName[i] as string), 
						1, Color.white, 3);
				
				if(lCurPage == 1) {
					PubF.SetDetailArr(2, 
						(gRecordHorseTopHorsePrev_UserName[i] as string), 
						1, Color.white, 3);
					PubF.SetDetailArr(3, 
						FacebookF.getFacebookPic(gRecordHorseTopHorsePrev_FBID[i] as string),
						58, 58);
					PubF.SetDetailArr(4, 
						PubF.CStr(gRecordHorseTopHorsePrev_G1[i]), 
						3, Color.white, 4);
					PubF.SetDetailArr(5, 
						PubF.CStr(gRecordHorseTopHorsePrev_G2[i]), 
						3, Color.white, 4);
				}
				else if(lCurPage == 2) {
					PubF.SetDetailArr(2, 
						PubF.CStr(gRecordHorseTopHorsePrev_INT[i]), 3, Color.yellow, 4);
					PubF.SetDetailArr(3, 
						PubF.CStr(gRecordHorseTopHorsePrev_G1[i]), 3, Color.white, 4);
					PubF.SetDetailArr(4, 
						PubF.CStr(gRecordHorseTopHorsePrev_G2[i]), 3, Color.white, 4);
					PubF.SetDetailArr(5, 
						PubF.CStr(gRecordHorseTopHorsePrev_G3[i]), 3, Color.white, 4);
				}
				else if(lCurPage == 3) {
					PubF.SetDetailArr(2, 
						PubF.CStr(gRecordHorseTopHorsePrev_First[i]), 3, Color.white, 4);
					PubF.SetDetailArr(3, 
						PubF.CStr(gRecordHorseTopHorsePrev_Second[i]), 3, Color.white, 4);
					PubF.SetDetailArr(4, 
						PubF.CStr(gRecordHorseTopHorsePrev_Third[i]), 3, Color.white, 4);
					PubF.SetDetailArr(5, 
						PubF.CStr(gRecordHorseTopHorsePrev_Fourth[i]), 3, Color.white, 4);
					PubF.SetDetailArr(6, 
						PubF.CStr(gRecordHorseTopHorsePrev_Lost[i]), 3, Color.white, 4);
				}
				
				// The current user's row is marked by the same gUserID comparison that keeps the
				// add-friend button off it below.
				PubF.Draw_New_Bar_Detail(1, i, 
						Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordHorseTopHorsePrev_UserID[i], PubF.gUserID),
						0, gColHeight*(i-1));
				
				if(i <= 100 && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordHorseTopHorsePrev_UserID[i], PubF.gUserID)) {
					DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16+(i-1)*gColHeight,
						lMDAddFriend[i], true);
					
					ButAddFriend[i] = new Rect(PubF.ALeft(415), PubF.ATop(190 + gColHeight*(i-1) 
						- lRecordDetailScrollPos.y), 
						PubF.AWidth(40), PubF.AHeight(gColHeight));
				}
			}
		}
		GUI.EndScrollView();
		// Restores the unscaled matrix for GUI code that runs after this table.
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
	}
}
