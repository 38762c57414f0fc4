public partial class RecordF : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Draws the user-championship ranking table for the current page, one scrolled row per entry
    /// of the parallel gRecordUserChamp_ arrays, starting at index 1. It also rebuilds the
    /// add-friend, gift and reload button rectangles as it goes, so they match what is on screen
    /// this pass.
    /// </summary>
    public virtual void Draw_UserChamp()
    {
        int i = 0;
        // lCurPage and lMaxPage go to the header along with the title, so the header reflects the
        // paging state that the column choices below depend on.
        PubF.DrawHeader(TxtF.Record_User_Champ, true, PubF.gDefaultColor, lCurPage, lMaxPage);
        PubF.ClearHeaderArr();
        // The first three header columns (80, 300 and 60 wide) are shared by every page and sit
        // above detail slots 0, 1 and 2: the rank or tag, the user name and the Facebook picture.
        PubF.SetHeaderArr(string.Empty, 80);
        PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
        PubF.SetHeaderArr(string.Empty, 60);
        // Page 1 adds six header columns, matching detail slots 3 to 8 filled in the row loop.
        // Page 2 adds five placement columns for slots 3 to 7. Any other page uses the gift header
        // and fills no extra slots.
        if (lCurPage == 1)
        {
            PubF.SetHeaderArr(TxtF.Record_TotalPoint, 110);
            PubF.SetHeaderArr(TxtF.Record_CurPoint, 110);
            PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 80, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GI, 80, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GII, 80, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 80, 50, 34);
        }
        else if (lCurPage == 2)
        {
            PubF.SetHeaderArr(PubF.TexPT_icon_First, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Second, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Third, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Fourth, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Lost, 100, 50, 34);
        }
        else
            SetHeaderGift();
        // The heading bar is drawn after the header array is complete, so it uses the columns
        // chosen for this page.
        PubF.Draw_New_Bar_Heading(1, 80, 130);
        // The content is one row taller than the number of data rows, because index 0 is never
        // drawn. With length 11 and gColHeight 60, rows 1 to 10 fill y 0 to 600 and the spare band
        // from 600 to 660 holds the reload prompt.
        lRecordDetailScrollArea.height = (float)(gRecordUserChamp_UserID.length * gColHeight);
        // Every add-friend rectangle is zeroed before drawing. Only rows that are visible and
        // eligible this pass get a nonzero rectangle, so a row that scrolls out of view keeps none
        // from an earlier pass.
        for (i = 1; i < ButAddFriend.Length; i++)
            ButAddFriend[i] = new UnityEngine.Rect(0, 0, 0, 0);
        // The horse and item gift rectangles are cleared for each index below
        // ButRecordGift_Horse.length, ready for Draw_Detail_Gift to set them again for the rows it
        // draws.
        for (i = 1; i < ButRecordGift_Horse.length; i++)
        {
            ButRecordGift_Horse[i] = new UnityEngine.Rect(0, 0, 0, 0);
            ButRecordGift_Item[i] = new UnityEngine.Rect(0, 0, 0, 0);
        }
        // Drawing inside the scroll view uses base layout units scaled by the ALeft(1) and ATop(1)
        // factors. The matrix is set back to unit scale once the view is closed.
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
        // BeginScrollView returns the updated scroll offset, which is stored back so the culling
        // test and the button rectangles below use this pass's position.
        lRecordDetailScrollPos = UnityEngine.GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
        // Row i spans y from (i-1)*gColHeight to i*gColHeight, and it is skipped if it lies wholly
        // above or below the visible band. With gColHeight 60, scroll y 130 and view height 300,
        // row 2 (60 to 120) is skipped, row 3 (120 to 180) is drawn, and row 9 (top 480, past 430)
        // is skipped.
        for (i = 1; i < gRecordUserChamp_UserID.length; i++)
            if (!((lRecordDetailScrollPos.y > i * gColHeight) || (lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < (i - 1) * gColHeight)))
            {
                // Slot 0 shows the stored rank from gRecordUserChamp_Count, not the loop index, so
                // the numbering follows the server data.
                PubF.SetDetailArr(0, PubF.CStr(gRecordUserChamp_Count[i]), 3, UnityEngine.Color.white, 4);
                // The name and Facebook id are held as untyped values and are coerced to string
                // through the Boo runtime before use.
                PubF.SetDetailArr(1, (string)Boo.Lang.Runtime.RuntimeServices.Coerce(gRecordUserChamp_UserName[i], typeof(string)), 1, UnityEngine.Color.white, 3);
                PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)Boo.Lang.Runtime.RuntimeServices.Coerce(gRecordUserChamp_FBID[i], typeof(string))), 58, 58);
                if (lCurPage == 1)
                {
                    PubF.SetDetailArr(3, PubF.CStr(gRecordUserChamp_Point[i]), 3, UnityEngine.Color.yellow, 4);
                    PubF.SetDetailArr(4, PubF.CStr(gRecordUserChamp_CurPoint[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(5, PubF.CStr(gRecordUserChamp_INT[i]), 3, UnityEngine.Color.yellow, 4);
                    PubF.SetDetailArr(6, PubF.CStr(gRecordUserChamp_G1[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(7, PubF.CStr(gRecordUserChamp_G2[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(8, PubF.CStr(gRecordUserChamp_G3[i]), 3, UnityEngine.Color.white, 4);
                }
                else if (lCurPage == 2)
                {
                    PubF.SetDetailArr(3, PubF.CStr(gRecordUserChamp_First[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(4, PubF.CStr(gRecordUserChamp_Second[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(5, PubF.CStr(gRecordUserChamp_Third[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(6, PubF.CStr(gRecordUserChamp_Fourth[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(7, PubF.CStr(gRecordUserChamp_Lost[i]), 3, UnityEngine.Color.white, 4);
                }
                // The third argument is true only when this row's user id equals PubF.gUserID
                // under Boo runtime equality, which marks the viewer's own row. The row is placed
                // at gColHeight*(i-1) inside the scroll content.
                PubF.Draw_New_Bar_Detail(1, i, Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordUserChamp_UserID[i], PubF.gUserID), 0, gColHeight * (i - 1));
                // Gift cells are drawn at x 440 for every page, keyed by the row's rank value
                // rather than by i.
                Draw_Detail_Gift(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gRecordUserChamp_Count[i]), 440, (i - 1) * gColHeight);
                // The add-friend button appears only on the first 100 rows and never on the
                // viewer's own row. Rows past 100 keep the zero rectangle set above.
                if ((i <= 100) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordUserChamp_UserID[i], PubF.gUserID))
                {
                    DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16 + (i - 1) * gColHeight, lMDAddFriend[i], true);
                    // The stored rectangle is in screen space, not scroll-content space. The row
                    // top is offset by 190, the current scroll y is subtracted, and the result is
                    // passed through ALeft, ATop, AWidth and AHeight, so it moves as the list
                    // scrolls.
                    ButAddFriend[i] = new UnityEngine.Rect(PubF.ALeft(415), PubF.ATop(190 + gColHeight * (i - 1) - lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
                }
            }
        // The reload prompt is shown only when the start value for the current race group is
        // positive. Otherwise ButPressReload is zeroed so no stale rectangle remains.
        if (gRecordUserChamp_Start[gRecordUserChamp_RacGroup] > 0)
        {
            // The prompt fills the spare band at the bottom of the content, at height minus one
            // row, which is y 600 in the 11-entry example.
            DrawF.DrawText(TxtF.Record_PressReload, 0, (int)(lRecordDetailScrollArea.height - gColHeight), (int)lRecordDetailScrollArea.width, gColHeight, new UnityEngine.Vector3(1, 1, 1), UnityEngine.Color.yellow, PubF.gDefaultColor, 4);
            // This rectangle uses the display area's top plus (length-1) rows, minus the scroll
            // offset, which is the screen position of that same bottom band.
            ButPressReload = PubF.ARect(0, (int)(lRecordDetailScrollDispArea.top + gColHeight * (gRecordUserChamp_UserID.length - 1) - lRecordDetailScrollPos.y), (int)lRecordDetailScrollArea.width, gColHeight);
        }
        else
            ButPressReload = PubF.ARect(0, 0, 0, 0);
        // The scroll view is closed before the matrix is reset, so that EndScrollView runs under
        // the same scale the view was begun with.
        UnityEngine.GUI.EndScrollView();
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(1, 1, 1));
    }

    /// <summary>
    /// Draws the past-championship table from the gRecordUserChampHistory_ arrays, using the same
    /// culling, highlighting and add-friend rules as the current table. It has no gift or reload
    /// handling.
    /// </summary>
    public virtual void Draw_UserChampHistory()
    {
        int i = 0;
        PubF.DrawHeader(TxtF.Record_User_ChampHistory, true, PubF.gDefaultColor, lCurPage, lMaxPage);
        PubF.ClearHeaderArr();
        PubF.SetHeaderArr(string.Empty, 80);
        PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
        PubF.SetHeaderArr(string.Empty, 60);
        // Only pages 1 and 2 add columns here. Any other page shows just the three shared columns,
        // and the row loop fills nothing past slot 2.
        if (lCurPage == 1)
        {
            PubF.SetHeaderArr(TxtF.Record_TotalPoint, 110);
            PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GI, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GII, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 100, 50, 34);
        }
        else if (lCurPage == 2)
        {
            PubF.SetHeaderArr(PubF.TexPT_icon_First, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Second, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Third, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Fourth, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Lost, 100, 50, 34);
        }
        PubF.Draw_New_Bar_Heading(1, 80, 130);
        lRecordDetailScrollArea.height = (float)(gRecordUserChampHistory_UserID.length * gColHeight);
        // Gift rectangles are not touched here, because this table draws no gift cells.
        for (i = 1; i < ButAddFriend.Length; i++)
            ButAddFriend[i] = new UnityEngine.Rect(0, 0, 0, 0);
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
        lRecordDetailScrollPos = UnityEngine.GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
        for (i = 1; i < gRecordUserChampHistory_UserID.length; i++)
            if (!((lRecordDetailScrollPos.y > i * gColHeight) || (lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < (i - 1) * gColHeight)))
            {
                // Row 1 gets the TexRD_bar_new_tag image in slot 0 and later rows get blank text,
                // so this table shows no rank numbers.
                if (i == 1)
                    PubF.SetDetailArr(0, TexRD_bar_new_tag, 78, 58);
                else
                    PubF.SetDetailArr(0, string.Empty, 2, UnityEngine.Color.white, 4);
                PubF.SetDetailArr(1, (string)Boo.Lang.Runtime.RuntimeServices.Coerce(gRecordUserChampHistory_UserName[i], typeof(string)), 1, UnityEngine.Color.white, 3);
                PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)Boo.Lang.Runtime.RuntimeServices.Coerce(gRecordUserChampHistory_FBID[i], typeof(string))), 58, 58);
                if (lCurPage == 1)
                {
                    PubF.SetDetailArr(3, PubF.CStr(gRecordUserChampHistory_Point[i]), 3, UnityEngine.Color.yellow, 4);
                    PubF.SetDetailArr(4, PubF.CStr(gRecordUserChampHistory_INT[i]), 3, UnityEngine.Color.yellow, 4);
                    PubF.SetDetailArr(5, PubF.CStr(gRecordUserChampHistory_G1[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(6, PubF.CStr(gRecordUserChampHistory_G2[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(7, PubF.CStr(gRecordUserChampHistory_G3[i]), 3, UnityEngine.Color.white, 4);
                }
                else if (lCurPage == 2)
                {
                    PubF.SetDetailArr(3, PubF.CStr(gRecordUserChampHistory_First[i]), 3, UnityEngine.Color.yellow, 4);
                    PubF.SetDetailArr(4, PubF.CStr(gRecordUserChampHistory_Second[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(5, PubF.CStr(gRecordUserChampHistory_Third[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(6, PubF.CStr(gRecordUserChampHistory_Fourth[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(7, PubF.CStr(gRecordUserChampHistory_Lost[i]), 3, UnityEngine.Color.white, 4);
                }
                // Own-row highlighting and placement are the same as in the current championship
                // table.
                PubF.Draw_New_Bar_Detail(1, i, Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordUserChampHistory_UserID[i], PubF.gUserID), 0, gColHeight * (i - 1));
                if ((i <= 100) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordUserChampHistory_UserID[i], PubF.gUserID))
                {
                    DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16 + (i - 1) * gColHeight, lMDAddFriend[i], true);
                    ButAddFriend[i] = new UnityEngine.Rect(PubF.ALeft(415), PubF.ATop(190 + gColHeight * (i - 1) - lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
                }
            }
        UnityEngine.GUI.EndScrollView();
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(1, 1, 1));
    }

    /// <summary>
    /// Draws the top-trainer table from the gRecordUserTopTrainer_ arrays. On page 1, row 1 also
    /// gets a magnifier button, whose rectangle is kept in ButUserTopTrainerPrev.
    /// </summary>
    public virtual void Draw_UserTopTrainer()
    {
        int i = 0;
        PubF.DrawHeader(TxtF.Record_User_TopTrainer, true, PubF.gDefaultColor, lCurPage, lMaxPage);
        PubF.ClearHeaderArr();
        PubF.SetHeaderArr(string.Empty, 80);
        PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
        PubF.SetHeaderArr(string.Empty, 60);
        if (lCurPage == 1)
        {
            PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GI, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GII, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 100, 50, 34);
            // Page 1 ends with a blank 100-wide header column. It sits over the area where row 1's
            // magnifier button is drawn, and no detail slot is filled there.
            PubF.SetHeaderArr(string.Empty, 100);
        }
        else if (lCurPage == 2)
        {
            PubF.SetHeaderArr(PubF.TexPT_icon_First, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Second, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Third, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Fourth, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Lost, 100, 50, 34);
        }
        else
            SetHeaderGift();
        PubF.Draw_New_Bar_Heading(1, 80, 130);
        lRecordDetailScrollArea.height = (float)(gRecordUserTopTrainer_UserID.length * gColHeight);
        for (i = 1; i < ButAddFriend.Length; i++)
            ButAddFriend[i] = new UnityEngine.Rect(0, 0, 0, 0);
        // The magnifier rectangle is zeroed on each pass. It becomes nonzero only when row 1 is
        // actually drawn on page 1, so scrolling row 1 out of view or changing page removes it.
        ButUserTopTrainerPrev = new UnityEngine.Rect(0, 0, 0, 0);
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
        lRecordDetailScrollPos = UnityEngine.GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
        for (i = 1; i < gRecordUserTopTrainer_UserID.length; i++)
            if (!((lRecordDetailScrollPos.y > i * gColHeight) || (lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < (i - 1) * gColHeight)))
            {
                if (i == 1)
                    PubF.SetDetailArr(0, TexRD_bar_new_tag, 78, 58);
                else
                    PubF.SetDetailArr(0, string.Empty, 2, UnityEngine.Color.white, 4);
                PubF.SetDetailArr(1, (string)Boo.Lang.Runtime.RuntimeServices.Coerce(gRecordUserTopTrainer_UserName[i], typeof(string)), 1, UnityEngine.Color.white, 3);
                PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)Boo.Lang.Runtime.RuntimeServices.Coerce(gRecordUserTopTrainer_FBID[i], typeof(string))), 58, 58);
                if (lCurPage == 1)
                {
                    // This table has no total-points column, so the page 1 values start directly
                    // at slot 3.
                    PubF.SetDetailArr(3, PubF.CStr(gRecordUserTopTrainer_INT[i]), 3, UnityEngine.Color.yellow, 4);
                    PubF.SetDetailArr(4, PubF.CStr(gRecordUserTopTrainer_G1[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(5, PubF.CStr(gRecordUserTopTrainer_G2[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(6, PubF.CStr(gRecordUserTopTrainer_G3[i]), 3, UnityEngine.Color.white, 4);
                }
                else if (lCurPage == 2)
                {
                    PubF.SetDetailArr(3, PubF.CStr(gRecordUserTopTrainer_First[i]), 3, UnityEngine.Color.yellow, 4);
                    PubF.SetDetailArr(4, PubF.CStr(gRecordUserTopTrainer_Second[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(5, PubF.CStr(gRecordUserTopTrainer_Third[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(6, PubF.CStr(gRecordUserTopTrainer_Fourth[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(7, PubF.CStr(gRecordUserTopTrainer_Lost[i]), 3, UnityEngine.Color.white, 4);
                }
                PubF.Draw_New_Bar_Detail(1, i, Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordUserTopTrainer_UserID[i], PubF.gUserID), 0, gColHeight * (i - 1));
                if ((i <= 100) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordUserTopTrainer_UserID[i], PubF.gUserID))
                {
                    DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16 + (i - 1) * gColHeight, lMDAddFriend[i], true);
                    ButAddFriend[i] = new UnityEngine.Rect(PubF.ALeft(415), PubF.ATop(190 + gColHeight * (i - 1) - lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
                }
                // The row-1 check sits inside the culling test, so the button exists only while
                // the first row is visible.
                if ((lCurPage == 1) && (i == 1))
                {
                    DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 850, 5 + (i - 1) * gColHeight, lMDUserTopTrainerPrev, true);
                    // The rectangle follows the same screen-space rule as the add-friend buttons:
                    // the 190 offset, plus the row position, minus the scroll y. It is 78 units
                    // wide at x 930.
                    ButUserTopTrainerPrev = PubF.ARect(930, (int)(190 + gColHeight * (i - 1) - lRecordDetailScrollPos.y), 78, gColHeight);
                }
            }
        UnityEngine.GUI.EndScrollView();
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(1, 1, 1));
    }

    /// <summary>
    /// Draws the current top-trainer table from the gRecordUserTopTrainerCur_ arrays. Whether the
    /// event in slot 10 of gRaceEvents is running changes the title, what page 3 shows and whether
    /// gift cells are drawn.
    /// </summary>
    public virtual void Draw_UserTopTrainerCur()
    {
        int i = 0;
        // credits and coins are set again on each page-3 row before use, so no value carries over
        // from one row to the next.
        long credits = 0L;
        int coins = 0;
        // The event window is tested by comparing strings. It works only if DateToStr and the
        // stored dates share a format whose text order matches time order. Both bounds are
        // exclusive, so a stored date equal to now counts as outside the window.
        if (gRaceEvents_StartDate[10].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0 && gRaceEvents_EndDate[10].CompareTo(PubF.DateToStr(System.DateTime.Now)) > 0)
            PubF.DrawHeader(TxtF.Record_User_TopTrainerChamp, true, PubF.gDefaultColor, lCurPage, lMaxPage);
        else
            PubF.DrawHeader(TxtF.Record_User_TopTrainerCur, true, PubF.gDefaultColor, lCurPage, lMaxPage);
        PubF.ClearHeaderArr();
        PubF.SetHeaderArr(string.Empty, 80);
        PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
        PubF.SetHeaderArr(string.Empty, 60);
        // Page 1 uses four 120-wide columns instead of 100, because there is no points column.
        if (lCurPage == 1)
        {
            PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 120, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GI, 120, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GII, 120, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 120, 50, 34);
        }
        else if (lCurPage == 2)
        {
            PubF.SetHeaderArr(PubF.TexPT_icon_First, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Second, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Third, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Fourth, 100, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_Lost, 100, 50, 34);
        }
        else
            SetHeaderGift();
        PubF.Draw_New_Bar_Heading(1, 80, 130);
        lRecordDetailScrollArea.height = (float)(gRecordUserTopTrainerCur_UserID.length * gColHeight);
        for (i = 1; i < ButAddFriend.Length; i++)
            ButAddFriend[i] = new UnityEngine.Rect(0, 0, 0, 0);
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
        lRecordDetailScrollPos = UnityEngine.GUI.BeginScrollView(lRecordDetailScrollDispArea, lRecordDetailScrollPos, lRecordDetailScrollArea, false, false);
        for (i = 1; i < gRecordUserTopTrainerCur_UserID.length; i++)
            if (!((lRecordDetailScrollPos.y > i * gColHeight) || (lRecordDetailScrollPos.y + lRecordDetailScrollDispArea.height < (i - 1) * gColHeight)))
            {
                // The rank shown here is the loop index i, so the list order is taken as the
                // ranking.
                PubF.SetDetailArr(0, PubF.CStr(i), 3, UnityEngine.Color.white, 4);
                PubF.SetDetailArr(1, (string)Boo.Lang.Runtime.RuntimeServices.Coerce(gRecordUserTopTrainerCur_UserName[i], typeof(string)), 1, UnityEngine.Color.white, 3);
                PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)Boo.Lang.Runtime.RuntimeServices.Coerce(gRecordUserTopTrainerCur_FBID[i], typeof(string))), 58, 58);
                if (lCurPage == 1)
                {
                    PubF.SetDetailArr(3, PubF.CStr(gRecordUserTopTrainerCur_INT[i]), 3, UnityEngine.Color.yellow, 4);
                    PubF.SetDetailArr(4, PubF.CStr(gRecordUserTopTrainerCur_G1[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(5, PubF.CStr(gRecordUserTopTrainerCur_G2[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(6, PubF.CStr(gRecordUserTopTrainerCur_G3[i]), 3, UnityEngine.Color.white, 4);

                }
                else if (lCurPage == 2)
                {
                    PubF.SetDetailArr(3, PubF.CStr(gRecordUserTopTrainerCur_First[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(4, PubF.CStr(gRecordUserTopTrainerCur_Second[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(5, PubF.CStr(gRecordUserTopTrainerCur_Third[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(6, PubF.CStr(gRecordUserTopTrainerCur_Fourth[i]), 3, UnityEngine.Color.white, 4);
                    PubF.SetDetailArr(7, PubF.CStr(gRecordUserTopTrainerCur_Lost[i]), 3, UnityEngine.Color.white, 4);
                }
                else if (lCurPage == 3)
                {
                    // Prize amounts are shown only when the event is not running. While it is
                    // running, page 3 leaves slots 3 and 4 unset and the gift cells below are used
                    // instead.
                    if (!(gRaceEvents_StartDate[10].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0 && gRaceEvents_EndDate[10].CompareTo(PubF.DateToStr(System.DateTime.Now)) > 0))
                    {
                        // Ranks 1, 2 and 3 each take their own credit and coin fields. Every later
                        // rank shows 0 for both.
                        if (i == 1)
                        {
                            credits = gTopTrainerCredits;
                            coins = gTopTrainerCoin;
                        }
                        else if (i == 2)
                        {
                            credits = gTopTrainerCredits2;
                            coins = gTopTrainerCoin2;
                        }
                        else if (i == 3)
                        {
                            credits = gTopTrainerCredits3;
                            coins = gTopTrainerCoin3;
                        }
                        else
                        {
                            credits = 0;
                            coins = 0;
                        }

                        // Credits are a long and coins an int, and both are shown in yellow in
                        // slots 3 and 4.
                        PubF.SetDetailArr(3, PubF.CStr(credits), 3, UnityEngine.Color.yellow, 4);
                        PubF.SetDetailArr(4, PubF.CStr(coins), 3, UnityEngine.Color.yellow, 4);
                    }
                }

                PubF.Draw_New_Bar_Detail(1, i, Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordUserTopTrainerCur_UserID[i], PubF.gUserID), 0, gColHeight * (i - 1));
                // Gift cells appear on every page while the event window is open, keyed by i,
                // which here is also the displayed rank.
                if (gRaceEvents_StartDate[10].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0 && gRaceEvents_EndDate[10].CompareTo(PubF.DateToStr(System.DateTime.Now)) > 0)
                    Draw_Detail_Gift(i, 440, (i - 1) * gColHeight);

                // The add-friend rules match the other tables: first 100 rows only, never the
                // viewer's own row, with the rectangle in screen space adjusted for scrolling.
                if ((i <= 100) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRecordUserTopTrainerCur_UserID[i], PubF.gUserID))
                {
                    DrawF.DrawButtonDown(PubF.TexPT_icon_friend, 335, 16 + (i - 1) * gColHeight, lMDAddFriend[i], true);
                    ButAddFriend[i] = new UnityEngine.Rect(PubF.ALeft(415), PubF.ATop(190 + gColHeight * (i - 1) - lRecordDetailScrollPos.y), PubF.AWidth(40), PubF.AHeight(gColHeight));
                }
            }
        UnityEngine.GUI.EndScrollView();
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(1, 1, 1));
    }
}
