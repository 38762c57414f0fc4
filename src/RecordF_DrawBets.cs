/*
 * Draws the ranking and bet-record tables in a scrolling list with Unity's immediate-mode GUI, one
 * method per record type. Each table method runs the same steps: draw the title with the page
 * counter, fill the column header list for the current page and draw it, size the scroll content,
 * draw the visible rows from parallel 1-based arrays, then restore the GUI matrix. All the methods
 * share the scroll position, the scroll areas and the button rectangles in ButAddFriend,
 * ButPressReload and ButRecordGift_*. Rectangles for rows that are not drawn in a frame are set to
 * zero.
 */
using UnityEngine;

public partial class RecordF : MonoBehaviour {
	/// <summary>
	/// Shows group rows in three page layouts. Page 1 shows group, user, photo, member count and
	/// one value. Page 2 shows four value columns and page 3 shows five. The header widths and the
	/// detail slots set for a page have to match each other.
	/// </summary>
	public virtual void Draw_GroupNoofG1() {
		int i=0;
		PubF.DrawHeader(TxtF.Record_Group_NoofG1, true, PubF.gDefaultColor, lCurPage, lMaxPage);

		// The header list is cleared and filled again on every GUI call, so a page change takes
		// effect on the next repaint.
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr("", 80);
		PubF.SetHeaderArr(PubF.TexPT_UserGroup_icon, 300);
		if(lCurPage == 1) {
			PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
			PubF.SetHeaderArr("", 60);
			PubF.SetHeaderArr(TxtF.Group_Member, 120);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 120, 50, 34);
		}
		else if(lCurPage == 2) {
			PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 140, 50, 34);
		}
		else if(lCurPage == 3) {
			PubF.SetHeaderArr(PubF.TexPT_icon_First, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Second, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Third, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Fourth, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Lost, 120, 50, 34);
		}
		// Draws the header list that was just built, before the scroll view begins, so it stays
		// fixed while the rows scroll.
		PubF.Draw_New_Bar_Heading(1, 80, 130);

		// The arrays start at index 1, so length rows of height cover length-1 data rows plus one
		// spare row. That spare row is where the reload prompt is drawn further down.
		lRecordDetailScrollArea.height = gRecordGroupNoofG1_UserID.length * gColHeight;
		// Every add-friend rectangle is cleared before the rows are drawn. Only rows drawn in this
		// call get a new one, so a row that has scrolled out of view, or that belongs to the
		// current user, has no clickable area.
		for(i=1; i<ButAddFriend.Length; i++) {
			ButAddFriend[i] = new Rect(0, 0, 0, 0);
		}

		// The content is drawn in unscaled layout units, and this matrix stretches them by the
		// ALeft(1)/ATop(1) factors. It must be set before BeginScrollView and reset to identity
		// after EndScrollView.
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
        lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
        for(i=1; i<gRecordGroupNoofG1_UserID.length; i++) {
            // Row i spans (i-1)*gColHeight to i*gColHeight in the scroll content. Rows lying
            // wholly above the view are skipped. With gColHeight 60 and a scroll y of 200, row 3
            // (120 to 180) is skipped and row 4 (180 to 240) is drawn.
            if(lRecordDetailScrollPos.y > i*gColHeight) continue;
            // Skips rows that begin below the bottom edge of the visible area (scroll y plus view
            // height).
            if(lRecordDetailScrollPos.y+lRecordDetailScrollDispArea.height<(i-1)*gColHeight) continue;

            // Slot 0 holds the rank, which is the loop index itself, so the rank follows array
            // order.
            PubF.SetDetailArr(0, PubF.CStr(i), 2, Color.white, 4);
            PubF.SetDetailArr(1, (string)gRecordGroupNoofG1_GRPName[i], 1, Color.white, 3);
			if(lCurPage == 1) {
				PubF.SetDetailArr(2, (string)gRecordGroupNoofG1_UserName[i], 1, Color.white, 3);
				PubF.SetDetailArr(3, FacebookF.getFacebookPic((string)gRecordGroupNoofG1_FBID[i]), 58, 58);
				PubF.SetDetailArr(4, PubF.CStr(gRecordGroupNoofG1_Member[i]), 2, Color.white, 4);
				PubF.SetDetailArr(5, PubF.CStr(gRecordGroupNoofG1_INT[i]), 3, Color.yellow, 4);
			}
			else if(lCurPage == 2) {
				PubF.SetDetailArr(2, PubF.CStr(gRecordGroupNoofG1_INT[i]), 3, Color.yellow, 4);
				PubF.SetDetailArr(3, PubF.CStr(gRecordGroupNoofG1_G1[i]), 3, Color.white, 4);
				PubF.SetDetailArr(4, PubF.CStr(gRecordGroupNoofG1_G2[i]), 3, Color.white, 4);
				PubF.SetDetailArr(5, PubF.CStr(gRecordGroupNoofG1_G3[i]), 3, Color.white, 4);
			}
			else if(lCurPage == 3) {
				PubF.SetDetailArr(2, PubF.CStr(gRecordGroupNoofG1_First[i]), 3, Color.yellow, 4);
				PubF.SetDetailArr(3, PubF.CStr(gRecordGroupNoofG1_Second[i]), 3, Color.white, 4);
				PubF.SetDetailArr(4, PubF.CStr(gRecordGroupNoofG1_Third[i]), 3, Color.white, 4);
				PubF.SetDetailArr(5, PubF.CStr(gRecordGroupNoofG1_Fourth[i]), 3, Color.white, 4);
				PubF.SetDetailArr(6, PubF.CStr(gRecordGroupNoofG1_Lost[i]), 3, Color.white, 4);
			}
			// The flag passed in is true when the row's user ID equals PubF.gUserID, and
			// object.Equals handles null entries without throwing. The row is drawn at content y
			// gColHeight*(i-1).
			PubF.Draw_New_Bar_Detail(1, i, Equals(gRecordGroupNoofG1_UserID[i], PubF.gUserID), 0, gColHeight*(i-1));

			// Only ranks 1 to 100 that are not the current user get an add-friend button.
			if(i <= 100 && !Equals(gRecordGroupNoofG1_UserID[i], PubF.gUserID)) {
				DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16+(i-1)*gColHeight, lMDAddFriend[i], true);
				// The hit rectangle is in screen coordinates, not scroll-content coordinates. It
				// sits 80 units right of and 190 units below the drawn icon, minus the scroll y,
				// and is passed through ALeft/ATop, so it moves with the icon as the list scrolls.
				ButAddFriend[i] = new Rect(PubF.ALeft(415), PubF.ATop(190+gColHeight*(i-1)-lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
			}
	    }

		// A positive gRecordGroupNoofG1_Start puts a reload prompt in the spare last row of the
		// content.
		if(gRecordGroupNoofG1_Start > 0) {
			DrawF.DrawText(TxtF.Record_PressReload, 0, (int)(lRecordDetailScrollArea.height-gColHeight), (int)lRecordDetailScrollArea.width, gColHeight, new Vector3(1,1,1), Color.yellow, PubF.gDefaultColor, 4);
			// Screen-space rectangle for that prompt: the display area top plus the height of
			// length-1 rows, minus the scroll offset.
			ButPressReload = PubF.ARect(0, (int)(lRecordDetailScrollDispArea.top + gColHeight*(gRecordGroupNoofG1_UserID.length-1)-lRecordDetailScrollPos.y), (int)(lRecordDetailScrollArea.width), gColHeight);
		}
		else {
			// With no reload prompt, a zero rectangle leaves nothing clickable.
			ButPressReload = PubF.ARect(0, 0, 0, 0);
		}

        // EndScrollView has to pair with the BeginScrollView above before the matrix is reset.
        GUI.EndScrollView();
        GUI.matrix = Matrix4x4.Scale(new Vector3(1,1,1));
	}

	/// <summary>
	/// Page 1 shows two value columns and a date-time. Every other page gets its header from
	/// SetHeaderGift and its row content from Draw_Detail_Gift.
	/// </summary>
	public virtual void Draw_UserBet() {
		int i=0;
		PubF.DrawHeader(TxtF.Record_UserBet, true, PubF.gDefaultColor, lCurPage, lMaxPage);

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr("", 80);
		PubF.SetHeaderArr(PubF.TexPT_User_icon, 300); 
		PubF.SetHeaderArr("", 60);
		if(lCurPage == 1) {
			PubF.SetHeaderArr(TxtF.Record_BetTop, 150);
			PubF.SetHeaderArr(TxtF.Record_BetBet, 150);
			PubF.SetHeaderArr(TxtF.Record_BetDateTime, 200);
		}
		else SetHeaderGift();
		PubF.Draw_New_Bar_Heading(1, 80, 130);

		// Unlike the group table, this content height is not used for a reload row.
		lRecordDetailScrollArea.height = gRecordUserBet_UserID.length * gColHeight;
		for(i=1; i<ButAddFriend.Length; i++) {
			ButAddFriend[i] = new Rect(0, 0, 0, 0);
		}
		// Draw_Detail_Gift sets these rectangles only for visible rows on the last page, so they
		// are cleared here first. This loop assumes ButRecordGift_Item is at least as long as
		// ButRecordGift_Horse.
		for(i=1; i<ButRecordGift_Horse.length; i++) {
			ButRecordGift_Horse[i] = new Rect(0, 0, 0, 0);
			ButRecordGift_Item[i] = new Rect(0, 0, 0, 0);
		}

		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
		for(i=1; i<gRecordUserBet_UserID.length; i++) {
			if(lRecordDetailScrollPos.y > i*gColHeight) continue;
			if(lRecordDetailScrollPos.y+lRecordDetailScrollDispArea.height<(i-1)*gColHeight) continue;

			PubF.SetDetailArr(0, PubF.CStr(i), 3, Color.white, 4);
			PubF.SetDetailArr(1, (string)gRecordUserBet_UserName[i], 1, Color.white, 3);
			PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)gRecordUserBet_FBID[i]), 58, 58);
			if(lCurPage == 1) {
				PubF.SetDetailArr(3, PubF.CStr(gRecordUserBet_NetWin[i]), 3, Color.yellow, 4);
				PubF.SetDetailArr(4, PubF.CStr(gRecordUserBet_WinCredits[i]), 3, Color.yellow, 4);
				// PubF.Mid cuts part of the stored date-time string for the last column.
				PubF.SetDetailArr(5, PubF.Mid((string)gRecordUserBet_DateTime[i], 6, 11), 3, Color.white, 4);
			}
			PubF.Draw_New_Bar_Detail(1, i, Equals(gRecordUserBet_UserID[i], PubF.gUserID), 0, gColHeight*(i-1));
			// Called on every page, but it draws only when lCurPage equals lMaxPage. The gift
			// columns start at x 440.
			Draw_Detail_Gift(i, 440, (i-1)*gColHeight);

			if(i <= 100 && !Equals(gRecordUserBet_UserID[i], PubF.gUserID)) {
				DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16+(i-1)*gColHeight, lMDAddFriend[i], true);
				ButAddFriend[i] = new Rect(PubF.ALeft(415), PubF.ATop(190+gColHeight*(i-1)-lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
			}
		}

		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1,1,1));
	}

	/// <summary>
	/// Same as Draw_UserBet, except that row 1 shows the TexRD_bar_new_tag image in place of a rank
	/// number. There is no gift page here, and no gift rectangles are touched.
	/// </summary>
	public virtual void Draw_UserBetHistory() {
		int i=0;
		PubF.DrawHeader(TxtF.Record_UserBetHistory, true, PubF.gDefaultColor, lCurPage, lMaxPage);

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr("", 80);
		PubF.SetHeaderArr(PubF.TexPT_User_icon, 300); 
		PubF.SetHeaderArr("", 60);
		if(lCurPage == 1) {
			PubF.SetHeaderArr(TxtF.Record_BetTop, 150);
			PubF.SetHeaderArr(TxtF.Record_BetBet, 150);
			PubF.SetHeaderArr(TxtF.Record_BetDateTime, 200);
		}
		PubF.Draw_New_Bar_Heading(1, 80, 130);

		lRecordDetailScrollArea.height = gRecordUserBetHistory_UserID.length * gColHeight;
		for(i=1; i<ButAddFriend.Length; i++) {
			ButAddFriend[i] = new Rect(0, 0, 0, 0);
		}

		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
		for(i=1; i<gRecordUserBetHistory_UserID.length; i++) {
			if(lRecordDetailScrollPos.y > i*gColHeight) continue;
			if(lRecordDetailScrollPos.y+lRecordDetailScrollDispArea.height<(i-1)*gColHeight) continue;

			// The tag image takes slot 0 for the first row. Every later row gets an empty string.
			if(i == 1) PubF.SetDetailArr(0, TexRD_bar_new_tag, 78, 58);
			else PubF.SetDetailArr(0, "", 2, Color.white, 4);
			PubF.SetDetailArr(1, (string)gRecordUserBetHistory_UserName[i], 1, Color.white, 3);
			PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)gRecordUserBetHistory_FBID[i]), 58, 58);
			if(lCurPage == 1) {
				PubF.SetDetailArr(3, PubF.CStr(gRecordUserBetHistory_NetWin[i]), 3, Color.yellow, 4);
				PubF.SetDetailArr(4, PubF.CStr(gRecordUserBetHistory_WinCredits[i]), 3, Color.yellow, 4);
				PubF.SetDetailArr(5, PubF.Mid((string)gRecordUserBetHistory_DateTime[i], 6, 11), 3, Color.white, 4);
			}
			PubF.Draw_New_Bar_Detail(1, i, Equals(gRecordUserBetHistory_UserID[i], PubF.gUserID), 0, gColHeight*(i-1));

			if(i <= 100 && !Equals(gRecordUserBetHistory_UserID[i], PubF.gUserID)) {
				DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16+(i-1)*gColHeight, lMDAddFriend[i], true);
				ButAddFriend[i] = new Rect(PubF.ALeft(415), PubF.ATop(190+gColHeight*(i-1)-lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
			}
		}

		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1,1,1));
	}

	/// <summary>
	/// Page 1 lists two accumulated values per user. Other pages use the gift header and gift
	/// columns, the same way Draw_UserBet does.
	/// </summary>
	public virtual void Draw_UserAccBet() {
		int i=0;
		PubF.DrawHeader(TxtF.Record_UserAccBet, true, PubF.gDefaultColor, lCurPage, lMaxPage);

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr("", 80);
		PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
		PubF.SetHeaderArr("", 60);
		if(lCurPage == 1) {
			PubF.SetHeaderArr(TxtF.Record_AccWin, 250);
			PubF.SetHeaderArr(TxtF.Record_NoofBet, 250);
		}
		else SetHeaderGift();
		PubF.Draw_New_Bar_Heading(1, 80, 130);

		lRecordDetailScrollArea.height = gRecordUserAccBet_UserID.length * gColHeight;
		for(i=1; i<ButAddFriend.Length; i++) {
			ButAddFriend[i] = new Rect(0, 0, 0, 0);
		}
		for(i=1; i<ButRecordGift_Horse.length; i++) {
			ButRecordGift_Horse[i] = new Rect(0, 0, 0, 0);
			ButRecordGift_Item[i] = new Rect(0, 0, 0, 0);
		}

		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
		for(i=1; i<gRecordUserAccBet_UserID.length; i++) {
			if(lRecordDetailScrollPos.y > i*gColHeight) continue;
			if(lRecordDetailScrollPos.y+lRecordDetailScrollDispArea.height<(i-1)*gColHeight) continue;

			PubF.SetDetailArr(0, PubF.CStr(i), 3, Color.white, 4);
			PubF.SetDetailArr(1, (string)gRecordUserAccBet_UserName[i], 1, Color.white, 3);
			PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)gRecordUserAccBet_FBID[i]), 58, 58);
			if(lCurPage == 1) {
				PubF.SetDetailArr(3, PubF.CStr(gRecordUserAccBet_AccWinCredits[i]), 3, Color.yellow, 4);
				PubF.SetDetailArr(4, PubF.CStr(gRecordUserAccBet_NoofWin[i]), 3, Color.white, 4);
			}
			PubF.Draw_New_Bar_Detail(1, i, Equals(gRecordUserAccBet_UserID[i], PubF.gUserID), 0, gColHeight*(i-1));
			// Same gift call as in Draw_UserBet. It has no visible effect unless this is the last
			// page.
			Draw_Detail_Gift(i, 440, (i-1)*gColHeight);

			if(i <= 100 && !Equals(gRecordUserAccBet_UserID[i], PubF.gUserID)) {
				DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16+(i-1)*gColHeight, lMDAddFriend[i], true);
				ButAddFriend[i] = new Rect(PubF.ALeft(415), PubF.ATop(190+gColHeight*(i-1)-lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
			}
		}

		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1,1,1));
	}

	/// <summary>
	/// History form of Draw_UserAccBet: row 1 carries the new-tag image and there are no gift
	/// columns. On pages after the first, only the first three header columns are set.
	/// </summary>
	public virtual void Draw_UserAccBetHistory() {
		int i=0;
		PubF.DrawHeader(TxtF.Record_UserAccBetHistory, true, PubF.gDefaultColor, lCurPage, lMaxPage);

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr("", 80);
		PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
		PubF.SetHeaderArr("", 60);
		if(lCurPage == 1) {
			PubF.SetHeaderArr(TxtF.Record_AccWin, 250);
			PubF.SetHeaderArr(TxtF.Record_NoofBet, 250);
		}
		PubF.Draw_New_Bar_Heading(1, 80, 130);

		lRecordDetailScrollArea.height = gRecordUserAccBetHistory_UserID.length * gColHeight;
		for(i=1; i<ButAddFriend.Length; i++) {
			ButAddFriend[i] = new Rect(0, 0, 0, 0);
		}

		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
		for(i=1; i<gRecordUserAccBetHistory_UserID.length; i++) {
			if(lRecordDetailScrollPos.y > i*gColHeight) continue;
			if(lRecordDetailScrollPos.y+lRecordDetailScrollDispArea.height<(i-1)*gColHeight) continue;

			if(i==1) PubF.SetDetailArr(0, TexRD_bar_new_tag, 78, 58);
			else PubF.SetDetailArr(0, "", 2, Color.white, 4);
			PubF.SetDetailArr(1, (string)gRecordUserAccBetHistory_UserName[i], 1, Color.white, 3);
			PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)gRecordUserAccBetHistory_FBID[i]), 58, 58);
			if(lCurPage == 1) {
				PubF.SetDetailArr(3, PubF.CStr(gRecordUserAccBetHistory_AccWinCredits[i]), 3, Color.yellow, 4);
				PubF.SetDetailArr(4, PubF.CStr(gRecordUserAccBetHistory_NoofWin[i]), 3, Color.yellow, 4);
			}
			PubF.Draw_New_Bar_Detail(1, i, Equals(gRecordUserAccBetHistory_UserID[i], PubF.gUserID), 0, gColHeight*(i-1));

			if(i <= 100 && !Equals(gRecordUserAccBetHistory_UserID[i], PubF.gUserID)) {
				DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16+(i-1)*gColHeight, lMDAddFriend[i], true);
				ButAddFriend[i] = new Rect(PubF.ALeft(415), PubF.ATop(190+gColHeight*(i-1)-lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
			}
		}

		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1,1,1));
	}

	/// <summary>
	/// Single-page layout with no lCurPage branches. The header and the five detail slots are set
	/// the same way on every page.
	/// </summary>
	public virtual void Draw_CurBet() {
		int i=0;
		PubF.DrawHeader(TxtF.Record_CurBet, true, PubF.gDefaultColor, lCurPage, lMaxPage);

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr("", 80);
		PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
		PubF.SetHeaderArr("", 60);
		PubF.SetHeaderArr(TxtF.Record_Score, 250);
		// The last header column is an image, TexRD_type_jackpot_102x60, not text, and it sits
		// above the gRecordCurBet_Jackpot values.
		PubF.SetHeaderArr(TexRD_type_jackpot_102x60, 250);
		PubF.Draw_New_Bar_Heading(1, 80, 130);

		lRecordDetailScrollArea.height = gRecordCurBet_UserID.length * gColHeight;
		for(i=1; i<ButAddFriend.Length; i++) {
			ButAddFriend[i] = new Rect(0, 0, 0, 0);
		}

		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
		for(i=1; i<gRecordCurBet_UserID.length; i++) {
			if(lRecordDetailScrollPos.y > i*gColHeight) continue;
			if(lRecordDetailScrollPos.y+lRecordDetailScrollDispArea.height<(i-1)*gColHeight) continue;

			PubF.SetDetailArr(0, PubF.CStr(i), 3, Color.white, 4);
			PubF.SetDetailArr(1, (string)gRecordCurBet_UserName[i], 1, Color.white, 3);
			PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)gRecordCurBet_FBID[i]), 58, 58);
			PubF.SetDetailArr(3, PubF.CStr(gRecordCurBet_Point[i]), 3, Color.yellow, 4);
			PubF.SetDetailArr(4, PubF.CStr(gRecordCurBet_Jackpot[i]), 3, Color.white, 4);
			PubF.Draw_New_Bar_Detail(1, i, Equals(gRecordCurBet_UserID[i], PubF.gUserID), 0, gColHeight*(i-1));

			if(i <= 100 && !Equals(gRecordCurBet_UserID[i], PubF.gUserID)) {
				DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16+(i-1)*gColHeight, lMDAddFriend[i], true);
				ButAddFriend[i] = new Rect(PubF.ALeft(415), PubF.ATop(190+gColHeight*(i-1)-lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
			}
		}

		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1,1,1));
	}

    /// <summary>
    /// Adds the gift table header columns from the given label texture. It does not call
    /// PubF.ClearHeaderArr, so the caller has to clear the list first or these columns follow
    /// whatever is already there.
    /// </summary>
    public virtual void Draw_Heading_Gift(Texture2D lTex) {
		PubF.SetHeaderArr("", 80);
		PubF.SetHeaderArr(lTex, 300);
		PubF.SetHeaderArr("", 80);
		PubF.SetHeaderArr(PubF.TexPT_Credits_icon, 100);
		PubF.SetHeaderArr(PubF.TexPT_Coin_icon, 100);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon, 160);
		PubF.SetHeaderArr(PubF.TexPT_Gift_icon, 160);
    }

	public virtual void Draw_Detail_Gift(int x, int lTop) {
	}

	/// <summary>
	/// Draws one row's gift columns, starting at lLeft on the row whose content top is lTop. It
	/// also sets that row's horse and item hit rectangles. The callers clear those rectangles
	/// beforehand.
	/// </summary>
	public virtual void Draw_Detail_Gift(int x, int lLeft, int lTop) {
		// Draws only on the last page, and only when x is a valid 1-based index into the gift
		// arrays. Any other x, including 0, draws nothing.
		if(lCurPage == lMaxPage && x>0 && x<gRecordGift_Credits.length) {
			// A zero amount leaves its cell blank. Credits take the 130-unit cell at lLeft and
			// coin the next one at lLeft+130. With lLeft 440, that places them at 440 and 570.
			if(PubF.ObjVal(gRecordGift_Credits[x])!=0) PubF.DrawNumber(PubF.CStr(gRecordGift_Credits[x]), lLeft, lTop+2, 130, gColHeight, 4, Color.yellow, true);
			if(PubF.ObjVal(gRecordGift_Coin[x])!=0) PubF.DrawNumber(PubF.CStr(gRecordGift_Coin[x]), lLeft+130, lTop+2, 130, gColHeight, 4, Color.yellow, true);
			// The horse magnifier button is drawn only when the horse count is positive.
			if(PubF.ObjVal(gRecordGift_NoofHorse[x]) > 0) {
				DrawF.DrawButtonDown(TexRD_btn_img_magnifier, lLeft+286, lTop+5, (bool)lMDRecordGift_Horse[x], true);
				// Same screen conversion as the add-friend button: 80 to the right of the icon at
				// lLeft+286 and 190 down, minus the scroll y. With lLeft 440, the icon is at 726
				// and the hit rectangle starts at 806.
				ButRecordGift_Horse[x] = new Rect(PubF.ALeft(lLeft+366), PubF.ATop(190+(lTop+5)-lRecordDetailScrollPos.y), PubF.AWidth(78), PubF.AHeight(53));
			}
			// The item magnifier is drawn only when the row's item list entry differs from an
			// empty string. Its hit rectangle is placed 130 further right than the horse one.
			if(!Equals(gRecordGift_ItemList[x], "")) {
				DrawF.DrawButtonDown(TexRD_btn_img_magnifier, lLeft+416, lTop+5, (bool)lMDRecordGift_Item[x], true);
				ButRecordGift_Item[x] = new Rect(PubF.ALeft(lLeft+496), PubF.ATop(190+(lTop+5)-lRecordDetailScrollPos.y), PubF.AWidth(78), PubF.AHeight(53));
			}
		}
    }
}
