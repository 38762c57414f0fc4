/*
 * Draws five ranking screens of the record view with Unity's immediate-mode GUI: top-finish counts
 * per user, a race series, group G1 champions, group G1 champion history and group champions. Each
 * method runs the same sequence. It draws a header with the page counter, declares column headings
 * through PubF's header array, clears the per-row hit rectangles, then opens a scaled scroll view
 * in which only the visible rows are filled through PubF's detail array and drawn as bars. Row
 * data sits in parallel static arrays on RecordF that are read from index 1, all indexed by the
 * same row number. The scroll position, page number and button rectangles are instance fields
 * shared by these methods, and the button rectangles are converted to screen coordinates rather
 * than kept in the scroll view's content space.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class RecordF : MonoBehaviour
{
	/// <summary>
	/// Lists users with a per-user count, drawn as repeated icons for small counts and as one icon
	/// with a number otherwise, plus an add-friend button on other players' rows.
	/// </summary>
	public virtual void Draw_HorseNoofTopHorse()
	{
		int row = 0;
		int crown = 0;
		PubF.DrawHeader(TxtF.Record_Horse_NoofTopHorse, true, PubF.gDefaultColor, lCurPage, lMaxPage);
		PubF.ClearHeaderArr();
		// The four header columns are an unlabeled 80-wide rank column, a 300-wide user column, an
		// unlabeled 60-wide picture column and a 500-wide count column; detail slots 0 to 3 below
		// fill them in that order.
		PubF.SetHeaderArr(string.Empty, 80);
		PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
		PubF.SetHeaderArr(string.Empty, 60);
		PubF.SetHeaderArr(TxtF.Record_Horse_NoofTop, 500);
		PubF.Draw_New_Bar_Heading(1, 80, 130);
		// Content height counts every array entry, including index 0 which the loop never draws,
		// so the area is one row taller than the drawn rows: 11 entries with a row height of 70
		// give 770 for ten rows.
		lRecordDetailScrollArea.height = (float)(RecordF.gRecordHorseNoofTopHorse_UserID.length * RecordF.gColHeight);
		// Every add-friend rectangle is zeroed before drawing, so a row that is scrolled out of
		// view or belongs to the player keeps no hit area from an earlier call.
		for (row = 1; row < ButAddFriend.Length; row++)
		{
			ButAddFriend[row] = new Rect(0f, 0f, 0f, 0f);
		}
		// Scaling by ALeft(1) and ATop(1) lets the literal positions inside the scroll view stay
		// in fixed layout units; the matrix must be set back to identity after EndScrollView or
		// later GUI drawing stays scaled.
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1f));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
		row = 1;
		while (row < RecordF.gRecordHorseNoofTopHorse_UserID.length)
		{
			// Row n occupies content space from (n-1)*h to n*h and is skipped when it lies wholly
			// above or below the visible window; with h = 70, scroll y = 200 and a 300-high
			// display, row 2 (70 to 140) is skipped, while rows 3 to 8 are drawn.
			if (!((double)lRecordDetailScrollPos.y > (double)(row * RecordF.gColHeight) || (double)(lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height) < (double)((row - 1) * RecordF.gColHeight)))
			{
				// The rank shown is the row index itself, not a value taken from the data.
				PubF.SetDetailArr(0, PubF.CStr(row), 3, Color.white, 4);
				PubF.SetDetailArr(1, (string)RuntimeServices.Coerce(RecordF.gRecordHorseNoofTopHorse_UserName[row], typeof(string)), 1, Color.white, 3);
				PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)RuntimeServices.Coerce(RecordF.gRecordHorseNoofTopHorse_FBID[row], typeof(string))), 58, 58);
				// Slot 3 stays empty because the count for this column is drawn by hand below.
				PubF.SetDetailArr(3, string.Empty, 3, Color.yellow, 4);
				// The third argument marks the player's own row, compared with Boo runtime
				// equality because the array elements are untyped objects.
				PubF.Draw_New_Bar_Detail(1, row, RuntimeServices.EqualityOperator(RecordF.gRecordHorseNoofTopHorse_UserID[row], PubF.gUserID), 0, RecordF.gColHeight * (row - 1));
				// Only rows 1 to 100 get a button, so ButAddFriend and lMDAddFriend need at least
				// 101 entries; the player's own row never gets one.
				if (row <= 100 && !RuntimeServices.EqualityOperator(RecordF.gRecordHorseNoofTopHorse_UserID[row], PubF.gUserID))
				{
					DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16 + (row - 1) * RecordF.gColHeight, lMDAddFriend[row], true);
					// The rectangle is in screen space: x 415 is the drawn x of 335 plus 80, and y
					// is 190 plus the row's content top minus the scroll offset, so it follows the
					// row as the list scrolls.
					ButAddFriend[row] = new Rect(PubF.ALeft(415), PubF.ATop(190 + RecordF.gColHeight * (row - 1) - lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(RecordF.gColHeight));
				}
				// A count above 9, or exactly 0, becomes one icon followed by text, for example
				// "x12" or "x0"; counts from 1 to 9 take the loop below instead.
				if (PubF.ObjVal(RecordF.gRecordHorseNoofTopHorse_NoofTop[row]) > 9 || RuntimeServices.EqualityOperator(RecordF.gRecordHorseNoofTopHorse_NoofTop[row], 0))
				{
					DrawF.DrawSimpleTexture(PubF.TexPT_friend_bar_icon_horse_king, 447, 10 + (row - 1) * RecordF.gColHeight, true);
					DrawF.DrawTextScroll("x" + PubF.CStr(RecordF.gRecordHorseNoofTopHorse_NoofTop[row]), 502, 3 + (row - 1) * RecordF.gColHeight, 113, RecordF.gColHeight, 0, 23, Color.yellow, PubF.gDefaultColor, 3, false);
				}
				else
				{
					// Draws one icon per unit of the count, each 52 units to the right of the
					// last; a count of 3 puts icons at x 447, 499 and 551.
					for (crown = 1; crown <= PubF.ObjVal(RecordF.gRecordHorseNoofTopHorse_NoofTop[row]); crown++)
					{
						DrawF.DrawSimpleTexture(PubF.TexPT_friend_bar_icon_horse_king, 447 + (crown - 1) * 52, 10 + (row - 1) * RecordF.gColHeight, true);
					}
				}
			}
			row++;
		}
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1f, 1f, 1f));
	}

	/// <summary>
	/// Lists the finishers of the chosen race series with their horse and finish time, under a row
	/// of series selector buttons.
	/// </summary>
	public virtual void Draw_HorseRaceSeries()
	{
		int row = 0;
		// The series name is appended only when the index is within TxtF.Series_Group, so an unset
		// or out-of-range series shows the plain title instead of throwing.
		if (gRecordRaceSeries_No >= 1 && gRecordRaceSeries_No < TxtF.Series_Group.Length)
			PubF.DrawHeader(TxtF.Record_Horse_SeriesRecord + " - " + TxtF.Series_Group[gRecordRaceSeries_No], true, PubF.gDefaultColor, lCurPage, lMaxPage);
		else
			PubF.DrawHeader(TxtF.Record_Horse_SeriesRecord, true, PubF.gDefaultColor, lCurPage, lMaxPage);
		// The series buttons, where Init_Button put ButSeriesNo.
		for (row = 1; row < ButSeriesNo.Length; row++)
		{
			// Buttons are spaced 51 units apart starting at x 367, so button 3 sits at 469;
			// TexRC_timetable_serial and lMDSeriesNo must be at least as long as ButSeriesNo.
			DrawF.DrawButtonDown(TexRC_timetable_serial[row], 367 + (row - 1) * 51, 44, lMDSeriesNo[row]);
		}
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
		PubF.SetHeaderArr("", 60);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon, 300);
		PubF.SetHeaderArr(TxtF.Record_FinishDate, 300);
		PubF.Draw_New_Bar_Heading(1, 80, 130);
		// The same height formula as the other lists applies here, giving one spare row for the
		// unused index 0.
		lRecordDetailScrollArea.height = gRecordRaceSeries_UserID.length * gColHeight;
		for (row = 1; row < ButAddFriend.Length; row++)
		{
			ButAddFriend[row] = new Rect(0, 0, 0, 0);
		}
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
		// Rows outside the visible window are skipped with the same test as the other lists,
		// written here as an early continue.
		for (row = 1; row < gRecordRaceSeries_UserID.length; row++)
		{
			if (lRecordDetailScrollPos.y > row * gColHeight || lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < (row - 1) * gColHeight)
				continue;
			// These direct casts need every element to be a string or null, unlike the Coerce
			// calls used by the other methods.
			PubF.SetDetailArr(0, (string)gRecordRaceSeries_UserName[row], 1, Color.white, 3);
			PubF.SetDetailArr(1, FacebookF.getFacebookPic((string)gRecordRaceSeries_FBID[row]), 58, 58);
			PubF.SetDetailArr(2, (string)gRecordRaceSeries_HorseName[row], 1, Color.white, 3);
			PubF.SetDetailArr(3, PubF.Left((string)gRecordRaceSeries_DateTime[row], 16), 3, Color.white, 4);
			PubF.Draw_New_Bar_Detail(1, row, RuntimeServices.EqualityOperator(gRecordRaceSeries_UserID[row], PubF.gUserID), 0, gColHeight * (row - 1));
			// No rank column, so the add-friend button sits where the full-win list has it.
			if (row <= 100 && !RuntimeServices.EqualityOperator(gRecordRaceSeries_UserID[row], PubF.gUserID))
			{
				DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 255, 16 + (row - 1) * gColHeight, lMDAddFriend[row], true);
				// The 80-unit shift from drawn x 255 to hit x 335 matches the shift used in the
				// other lists.
				ButAddFriend[row] = new Rect(PubF.ALeft(335), PubF.ATop(190 + gColHeight * (row - 1) - lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
			}
		}
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1f, 1f, 1f));
	}
	/// <summary>
	/// Group G1 champion table whose columns depend on the page: page 1 shows grade counts, page 2
	/// placing counts, and any other page the gift header.
	/// </summary>
	public virtual void Draw_GroupG1Champ()
	{
		int row = 0;
		PubF.DrawHeader(TxtF.Record_Group_G1Champ, true, PubF.gDefaultColor, lCurPage, lMaxPage);
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(string.Empty, 80);
		PubF.SetHeaderArr(PubF.TexPT_UserGroup_icon, 300);
		// Slots 0 and 1 are the same on every page; the page picks which columns follow, and the
		// detail slots set later must match this choice.
		if (lCurPage == 1)
		{
			PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
			PubF.SetHeaderArr(string.Empty, 60);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI, 80, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII, 80, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 80, 50, 34);
		}
		else if (lCurPage == 2)
		{
			PubF.SetHeaderArr(PubF.TexPT_icon_First, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Second, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Third, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Fourth, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Lost, 120, 50, 34);
		}
		else
		{
			SetHeaderGift();
		}
		PubF.Draw_New_Bar_Heading(1, 80, 130);
		lRecordDetailScrollArea.height = (float)(RecordF.gRecordGroupG1Champ_UserID.length * RecordF.gColHeight);
		for (row = 1; row < ButAddFriend.Length; row++)
		{
			ButAddFriend[row] = new Rect(0f, 0f, 0f, 0f);
		}
		// Gift rectangles are zeroed over ButRecordGift_Horse's length, so ButRecordGift_Item must
		// be at least as long.
		for (row = 1; row < ButRecordGift_Horse.length; row++)
		{
			ButRecordGift_Horse[row] = new Rect(0f, 0f, 0f, 0f);
			ButRecordGift_Item[row] = new Rect(0f, 0f, 0f, 0f);
		}
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1f));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
		row = 1;
		while (row < RecordF.gRecordGroupG1Champ_UserID.length)
		{
			if (!((double)lRecordDetailScrollPos.y > (double)(row * RecordF.gColHeight) || (double)(lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height) < (double)((row - 1) * RecordF.gColHeight)))
			{
				// Unlike the top-horse list, the first column shows the stored Count value rather
				// than the row index.
				PubF.SetDetailArr(0, PubF.CStr(RecordF.gRecordGroupG1Champ_Count[row]), 3, Color.white, 4);
				PubF.SetDetailArr(1, (string)RuntimeServices.Coerce(RecordF.gRecordGroupG1Champ_GRPName[row], typeof(string)), 1, Color.white, 3);
				if (lCurPage == 1)
				{
					PubF.SetDetailArr(2, (string)RuntimeServices.Coerce(RecordF.gRecordGroupG1Champ_UserName[row], typeof(string)), 1, Color.white, 3);
					PubF.SetDetailArr(3, FacebookF.getFacebookPic((string)RuntimeServices.Coerce(RecordF.gRecordGroupG1Champ_FBID[row], typeof(string))), 58, 58);
					PubF.SetDetailArr(4, PubF.CStr(RecordF.gRecordGroupG1Champ_G1[row]), 3, Color.yellow, 4);
					PubF.SetDetailArr(5, PubF.CStr(RecordF.gRecordGroupG1Champ_G2[row]), 3, Color.white, 4);
					PubF.SetDetailArr(6, PubF.CStr(RecordF.gRecordGroupG1Champ_G3[row]), 3, Color.white, 4);
				}
				else if (lCurPage == 2)
				{
					PubF.SetDetailArr(2, PubF.CStr(RecordF.gRecordGroupG1Champ_First[row]), 3, Color.white, 4);
					PubF.SetDetailArr(3, PubF.CStr(RecordF.gRecordGroupG1Champ_Second[row]), 3, Color.white, 4);
					PubF.SetDetailArr(4, PubF.CStr(RecordF.gRecordGroupG1Champ_Third[row]), 3, Color.white, 4);
					PubF.SetDetailArr(5, PubF.CStr(RecordF.gRecordGroupG1Champ_Fourth[row]), 3, Color.white, 4);
					PubF.SetDetailArr(6, PubF.CStr(RecordF.gRecordGroupG1Champ_Lost[row]), 3, Color.white, 4);
				}
				PubF.Draw_New_Bar_Detail(1, row, RuntimeServices.EqualityOperator(RecordF.gRecordGroupG1Champ_UserID[row], PubF.gUserID), 0, RecordF.gColHeight * (row - 1));
				// Called on every page, at x 380 and the row's content top; UnboxInt32 needs the
				// Count element to be a boxed int.
				Draw_Detail_Gift(RuntimeServices.UnboxInt32(RecordF.gRecordGroupG1Champ_Count[row]), 380, (row - 1) * RecordF.gColHeight);
				if (row <= 100 && !RuntimeServices.EqualityOperator(RecordF.gRecordGroupG1Champ_UserID[row], PubF.gUserID))
				{
					DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16 + (row - 1) * RecordF.gColHeight, lMDAddFriend[row], true);
					ButAddFriend[row] = new Rect(PubF.ALeft(415), PubF.ATop(190 + RecordF.gColHeight * (row - 1) - lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(RecordF.gColHeight));
				}
			}
			row++;
		}
		// A positive start value adds a reload prompt in the spare last row that the content
		// height reserved, that is the slot at height minus one row.
		if (RecordF.gRecordGroupG1Champ_Start > 0)
		{
			DrawF.DrawText(TxtF.Record_PressReload, 0, (int)(lRecordDetailScrollArea.height - RecordF.gColHeight), (int)lRecordDetailScrollArea.width, RecordF.gColHeight, new Vector3(1f, 1f, 1f), Color.yellow, PubF.gDefaultColor, 4);
			// The hit area uses the display area's top plus (length - 1) rows minus the scroll
			// offset; with 11 entries, h = 70 and scroll y 0, it starts 700 units below the
			// display top.
			ButPressReload = PubF.ARect(0, (int)(lRecordDetailScrollDispArea.top + RecordF.gColHeight * (RecordF.gRecordGroupG1Champ_UserID.length - 1) - lRecordDetailScrollPos.y), (int)lRecordDetailScrollArea.width, RecordF.gColHeight);
		}
		else
		{
			// With no reload available the rectangle is empty, so a click there cannot trigger a
			// reload left over from an earlier call.
			ButPressReload = PubF.ARect(0, 0, 0, 0);
		}
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1f, 1f, 1f));
	}
	/// <summary>
	/// Past G1 champions by group, with grade counts on page 1 and placing counts on page 2, and no
	/// gift column or reload row.
	/// </summary>
	public virtual void Draw_GroupG1ChampHistory()
	{
		int row = 0;
		PubF.DrawHeader(TxtF.Record_Group_G1ChampHistory, true, PubF.gDefaultColor, lCurPage, lMaxPage);
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(string.Empty, 80);
		PubF.SetHeaderArr(PubF.TexPT_UserGroup_icon, 300);
		// Pages other than 1 and 2 add no columns after the group column.
		if (lCurPage == 1)
		{
			PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
			PubF.SetHeaderArr(string.Empty, 60);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI, 80, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII, 80, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 80, 50, 34);
		}
		else if (lCurPage == 2)
		{
			PubF.SetHeaderArr(PubF.TexPT_icon_First, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Second, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Third, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Fourth, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Lost, 120, 50, 34);
		}
		PubF.Draw_New_Bar_Heading(1, 80, 130);
		lRecordDetailScrollArea.height = (float)(RecordF.gRecordGroupG1ChampHistory_UserID.length * RecordF.gColHeight);
		for (row = 1; row < ButAddFriend.Length; row++)
		{
			ButAddFriend[row] = new Rect(0f, 0f, 0f, 0f);
		}
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1f));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
		row = 1;
		while (row < RecordF.gRecordGroupG1ChampHistory_UserID.length)
		{
			if (!((double)lRecordDetailScrollPos.y > (double)(row * RecordF.gColHeight) || (double)(lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height) < (double)((row - 1) * RecordF.gColHeight)))
			{
				// The first row is tagged with an image in place of a rank, and every other row
				// leaves that slot blank.
				if (row == 1)
				{
					PubF.SetDetailArr(0, TexRD_bar_new_tag, 78, 58);
				}
				else
				{
					PubF.SetDetailArr(0, string.Empty, 2, Color.white, 4);
				}
				PubF.SetDetailArr(1, (string)RuntimeServices.Coerce(RecordF.gRecordGroupG1ChampHistory_GRPName[row], typeof(string)), 1, Color.white, 3);
				if (lCurPage == 1)
				{
					PubF.SetDetailArr(2, (string)RuntimeServices.Coerce(RecordF.gRecordGroupG1ChampHistory_UserName[row], typeof(string)), 1, Color.white, 3);
					PubF.SetDetailArr(3, FacebookF.getFacebookPic((string)RuntimeServices.Coerce(RecordF.gRecordGroupG1ChampHistory_FBID[row], typeof(string))), 58, 58);
					PubF.SetDetailArr(4, PubF.CStr(RecordF.gRecordGroupG1ChampHistory_G1[row]), 3, Color.yellow, 4);
					PubF.SetDetailArr(5, PubF.CStr(RecordF.gRecordGroupG1ChampHistory_G2[row]), 3, Color.white, 4);
					PubF.SetDetailArr(6, PubF.CStr(RecordF.gRecordGroupG1ChampHistory_G3[row]), 3, Color.white, 4);
				}
				else if (lCurPage == 2)
				{
					PubF.SetDetailArr(2, PubF.CStr(RecordF.gRecordGroupG1ChampHistory_First[row]), 3, Color.white, 4);
					PubF.SetDetailArr(3, PubF.CStr(RecordF.gRecordGroupG1ChampHistory_Second[row]), 3, Color.white, 4);
					PubF.SetDetailArr(4, PubF.CStr(RecordF.gRecordGroupG1ChampHistory_Third[row]), 3, Color.white, 4);
					PubF.SetDetailArr(5, PubF.CStr(RecordF.gRecordGroupG1ChampHistory_Fourth[row]), 3, Color.white, 4);
					PubF.SetDetailArr(6, PubF.CStr(RecordF.gRecordGroupG1ChampHistory_Lost[row]), 3, Color.white, 4);
				}
				PubF.Draw_New_Bar_Detail(1, row, RuntimeServices.EqualityOperator(RecordF.gRecordGroupG1ChampHistory_UserID[row], PubF.gUserID), 0, RecordF.gColHeight * (row - 1));
				if (row <= 100 && !RuntimeServices.EqualityOperator(RecordF.gRecordGroupG1ChampHistory_UserID[row], PubF.gUserID))
				{
					DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16 + (row - 1) * RecordF.gColHeight, lMDAddFriend[row], true);
					ButAddFriend[row] = new Rect(PubF.ALeft(415), PubF.ATop(190 + RecordF.gColHeight * (row - 1) - lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(RecordF.gColHeight));
				}
			}
			row++;
		}
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1f, 1f, 1f));
	}
	/// <summary>
	/// Group champion table with four layouts: points on page 1, grade counts including the INT
	/// column on page 2, placings on page 3, and gifts on any other page.
	/// </summary>
	public virtual void Draw_GroupChamp()
	{
		int row = 0;
		PubF.DrawHeader(TxtF.Record_Group_Champ, true, PubF.gDefaultColor, lCurPage, lMaxPage);
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(string.Empty, 80);
		PubF.SetHeaderArr(PubF.TexPT_UserGroup_icon, 300);
		if (lCurPage == 1)
		{
			PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
			PubF.SetHeaderArr(string.Empty, 60);
			PubF.SetHeaderArr(TxtF.Record_TotalPoint, 120);
			PubF.SetHeaderArr(TxtF.Record_CurPoint, 120);
		}
		else if (lCurPage == 2)
		{
			// Page 2 uses four wider columns of 140, one for each grade icon, where the placing
			// page uses five of 120.
			PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII, 140, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 140, 50, 34);
		}
		else if (lCurPage == 3)
		{
			PubF.SetHeaderArr(PubF.TexPT_icon_First, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Second, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Third, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Fourth, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Lost, 120, 50, 34);
		}
		else
		{
			SetHeaderGift();
		}
		PubF.Draw_New_Bar_Heading(1, 80, 130);
		lRecordDetailScrollArea.height = (float)(RecordF.gRecordGroupChamp_UserID.length * RecordF.gColHeight);
		for (row = 1; row < ButAddFriend.Length; row++)
		{
			ButAddFriend[row] = new Rect(0f, 0f, 0f, 0f);
		}
		for (row = 1; row < ButRecordGift_Horse.length; row++)
		{
			ButRecordGift_Horse[row] = new Rect(0f, 0f, 0f, 0f);
			ButRecordGift_Item[row] = new Rect(0f, 0f, 0f, 0f);
		}
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1f));
		lRecordDetailScrollPos = GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
		row = 1;
		while (row < RecordF.gRecordGroupChamp_UserID.length)
		{
			if (!((double)lRecordDetailScrollPos.y > (double)(row * RecordF.gColHeight) || (double)(lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height) < (double)((row - 1) * RecordF.gColHeight)))
			{
				PubF.SetDetailArr(0, PubF.CStr(RecordF.gRecordGroupChamp_Count[row]), 3, Color.white, 4);
				PubF.SetDetailArr(1, (string)RuntimeServices.Coerce(RecordF.gRecordGroupChamp_GRPName[row], typeof(string)), 1, Color.white, 3);
				if (lCurPage == 1)
				{
					PubF.SetDetailArr(2, (string)RuntimeServices.Coerce(RecordF.gRecordGroupChamp_UserName[row], typeof(string)), 1, Color.white, 3);
					PubF.SetDetailArr(3, FacebookF.getFacebookPic((string)RuntimeServices.Coerce(RecordF.gRecordGroupChamp_FBID[row], typeof(string))), 58, 58);
					// Total points are drawn in yellow and current points in white, matching the
					// header order set for page 1.
					PubF.SetDetailArr(4, PubF.CStr(RecordF.gRecordGroupChamp_Point[row]), 3, Color.yellow, 4);
					PubF.SetDetailArr(5, PubF.CStr(RecordF.gRecordGroupChamp_CurPoint[row]), 3, Color.white, 4);
				}
				else if (lCurPage == 2)
				{
					PubF.SetDetailArr(2, PubF.CStr(RecordF.gRecordGroupChamp_INT[row]), 3, Color.yellow, 4);
					PubF.SetDetailArr(3, PubF.CStr(RecordF.gRecordGroupChamp_G1[row]), 3, Color.white, 4);
					PubF.SetDetailArr(4, PubF.CStr(RecordF.gRecordGroupChamp_G2[row]), 3, Color.white, 4);
					PubF.SetDetailArr(5, PubF.CStr(RecordF.gRecordGroupChamp_G3[row]), 3, Color.white, 4);
				}
				else if (lCurPage == 3)
				{
					PubF.SetDetailArr(2, PubF.CStr(RecordF.gRecordGroupChamp_First[row]), 3, Color.white, 4);
					PubF.SetDetailArr(3, PubF.CStr(RecordF.gRecordGroupChamp_Second[row]), 3, Color.white, 4);
					PubF.SetDetailArr(4, PubF.CStr(RecordF.gRecordGroupChamp_Third[row]), 3, Color.white, 4);
					PubF.SetDetailArr(5, PubF.CStr(RecordF.gRecordGroupChamp_Fourth[row]), 3, Color.white, 4);
					PubF.SetDetailArr(6, PubF.CStr(RecordF.gRecordGroupChamp_Lost[row]), 3, Color.white, 4);
				}
				PubF.Draw_New_Bar_Detail(1, row, RuntimeServices.EqualityOperator(RecordF.gRecordGroupChamp_UserID[row], PubF.gUserID), 0, RecordF.gColHeight * (row - 1));
				// As in the G1 table, the gift block is drawn for every visible row whatever the
				// page, keyed by the row's Count value.
				Draw_Detail_Gift(RuntimeServices.UnboxInt32(RecordF.gRecordGroupChamp_Count[row]), 380, (row - 1) * RecordF.gColHeight);
				if (row <= 100 && !RuntimeServices.EqualityOperator(RecordF.gRecordGroupChamp_UserID[row], PubF.gUserID))
				{
					DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16 + (row - 1) * RecordF.gColHeight, lMDAddFriend[row], true);
					ButAddFriend[row] = new Rect(PubF.ALeft(415), PubF.ATop(190 + RecordF.gColHeight * (row - 1) - lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(RecordF.gColHeight));
				}
			}
			row++;
		}
		// Uses the same reload prompt and hit area rule as the G1 table, here driven by
		// gRecordGroupChamp_Start and this list's length.
		if (RecordF.gRecordGroupChamp_Start > 0)
		{
			DrawF.DrawText(TxtF.Record_PressReload, 0, (int)(lRecordDetailScrollArea.height - RecordF.gColHeight), (int)lRecordDetailScrollArea.width, RecordF.gColHeight, new Vector3(1f, 1f, 1f), Color.yellow, PubF.gDefaultColor, 4);
			ButPressReload = PubF.ARect(0, (int)(lRecordDetailScrollDispArea.top + RecordF.gColHeight * (RecordF.gRecordGroupChamp_UserID.length - 1) - lRecordDetailScrollPos.y), (int)lRecordDetailScrollArea.width, RecordF.gColHeight);
		}
		else
		{
			ButPressReload = PubF.ARect(0, 0, 0, 0);
		}
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1f, 1f, 1f));
	}
}
