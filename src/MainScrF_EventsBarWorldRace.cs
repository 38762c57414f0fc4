/*
 * Draws two pieces of the main screen's GUI: a progress bar for event achievements, and a
 * registration panel for a world race. The bar scales a value against a target onto a fixed
 * 382-pixel track. The panel reads slot 1 of each RaceF.gRAW_* array and lays its rows out down
 * the box returned by DrawF.Draw_NewBox. It also stores the close and confirm button rectangles in
 * fields, for other code to test against.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
public partial class MainScrF : MonoBehaviour
{
    /// <summary>
    /// The frame is drawn on every call, offset 9 left and 2 up from the bar. The filled bar and
    /// the "value/target" text appear only when both values are positive, which also keeps the
    /// division below from dividing by zero.
    /// </summary>
    public virtual void Draw_Events_Bar(int lLeft, int lTop, int lValue, int lAccValue, string lDesc)
    {
        DrawF.DrawSimpleTexture(TexMA_mission_box_achievement_bar_frame, lLeft - 9, lTop - 2, Boolean.Parse("true"));
        if (lValue > 0 && lAccValue > 0)
        {
            int barWidth = 0;
            // Clamping keeps the fill inside the track; for example, 150 of 100 becomes 100 and
            // fills the full 382 pixels.
            if (lValue > lAccValue) lValue = lAccValue;
            // Width is the value's share of 382 pixels; for example, 50 of 100 gives 191.
            barWidth = (int)PubF.Int(lValue*382.0F/lAccValue);
            // The 30-pixel minimum leaves room for the two 10-pixel end caps plus a visible
            // middle, so a tiny share such as 1 of 1000 still shows.
            if (barWidth < 30) barWidth = 30;
            DrawF.DrawSimpleTexture(TexMA_mission_box_achievement_bar_1, lLeft, lTop, 10, 28, Boolean.Parse("true"));
            // The middle piece spans barWidth minus both caps, so the right cap drawn next ends
            // exactly at lLeft + barWidth.
            DrawF.DrawSimpleTexture(TexMA_mission_box_achievement_bar_2, lLeft + 10, lTop, barWidth - 20, 28, Boolean.Parse("true"));
            DrawF.DrawSimpleTexture(TexMA_mission_box_achievement_bar_3, lLeft + (barWidth - 10), lTop, 10, 28, Boolean.Parse("true"));
            // The text is laid over the full 382-pixel track rather than over the fill, so its
            // placement does not move with progress.
            DrawF.DrawTextScroll(PubF.CStr(lValue) + "/" + PubF.CStr(lAccValue), lLeft, lTop, 382, 28, 1, 22, Color.white, GUI.color, 4, Boolean.Parse("false"));
        }
    }

    public virtual void Draw_RegisterWorldRace()
    {
        int textScale = 1;
        int textDepth = 0;
        int raceInt = 0;
        int raceClass = 0;
        int raceLand = 0;
        int raceGround = 0;
        string racecourse = String.Empty;
        int distance = 0;
        int horseWeight = 0;
        int raceWT = 0;
        int registerCredits = 0;
        int actionPoint = 0;
        int firstCredits = 0;
        int secondCredits = 0;
        int num_menu_height = 0;
        // Every race field is read from index 1 of its RaceF array, so the panel shows whatever
        // race was last stored in that slot.
        raceInt = RuntimeServices.UnboxInt32(RaceF.gRAW_Int[1]);
        raceClass = RuntimeServices.UnboxInt32(RaceF.gRAW_Class[1]);
        raceLand = RuntimeServices.UnboxInt32(RaceF.gRAW_Land[1]);
        raceGround = RuntimeServices.UnboxInt32(RaceF.gRAW_Ground[1]);
        object racecourseValue = RaceF.gRAW_Racecourse[1];
        // Boo runtime coercion turns a non-string entry into a string; a value that is already a
        // string is cast directly.
        if (!(racecourseValue is string))
        {
            racecourseValue = RuntimeServices.Coerce(racecourseValue, typeof(string));
        }
        racecourse = (string) racecourseValue;
        distance = RuntimeServices.UnboxInt32(RaceF.gRAW_Distance[1]);
        horseWeight = 0;
        raceWT = RuntimeServices.UnboxInt32(RaceF.gRAW_WT[1]);
        registerCredits = RuntimeServices.UnboxInt32(RaceF.gRAW_RegisterCredits[1]);
        actionPoint = RuntimeServices.UnboxInt32(RaceF.gRAW_ActionPoint[1]);
        firstCredits = RuntimeServices.UnboxInt32(RaceF.gRAW_FirstCredits[1]);
        secondCredits = RuntimeServices.UnboxInt32(RaceF.gRAW_SecondCredits[1]);
        object descValue = RaceF.gRAW_Desc[1];
        if (!(descValue is String))
        {
            descValue = RuntimeServices.Coerce(descValue, typeof(String));
        }
        String text_raceDesc = (String)descValue;
        // Later positions use box_m.x and box_m.y as the box origin, while z and w place the 46x46
        // close button.
        Vector4 box_m = DrawF.Draw_NewBox(2, 600, 420, Boolean.Parse("true"));
        ButRegisterWorldRaceClose = PubF.ARect((int)box_m.z, (int)box_m.w, 46, 46);
        // num_menu_height is the running row top; each section below advances it, by 70, 55, 55,
        // 55 and finally 70 before the confirm button.
        num_menu_height = (int)(box_m.y + 30);
        DrawF.Draw_NewBar(3, (int)(box_m.x + 30), num_menu_height, 540, 46, string.Empty, 4, Boolean.Parse("false"));
        DrawF.DrawText(text_raceDesc, (int)(box_m.x + 30), num_menu_height, 540, 46, new Vector3(textScale, textScale, textDepth), Color.white, PubF.gDefaultColor, 4);
        // The raceInt check comes first, so its icon wins over any class icon; a class other than
        // 8, 7 or 6 draws no icon at all.
        if (raceInt == 1)
        {
            DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIint, (int)(box_m.x + 30), num_menu_height, 60, 46);
        }
        else if (raceClass == 8)
        {
            DrawF.DrawSimpleTexture(PubF.TexPT_icon_GI, (int)(box_m.x + 30), num_menu_height, 60, 46);
        }
        else if (raceClass == 7)
        {
            DrawF.DrawSimpleTexture(PubF.TexPT_icon_GII, (int)(box_m.x + 30), num_menu_height, 60, 46);
        }
        else if (raceClass == 6)
        {
            DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIII, (int)(box_m.x + 30), num_menu_height, 60, 46);
        }
        num_menu_height += 70;
        PubF.Draw_New_HeaderDetail(2, (int)(box_m.x + 30), num_menu_height, 100, 150, Boolean.Parse("false"));
        // raceGround picks the value-box background here, and the same choice is repeated for the
        // racecourse box so both match.
        if (raceGround == 1)
        {
            DrawF.DrawSimpleTexture(PubF.Texbox_detail_7, (int)(box_m.x + 130), num_menu_height, 150, 46);
        }
        else
        {
            DrawF.DrawSimpleTexture(PubF.Texbox_detail_8, (int)(box_m.x + 130), num_menu_height, 150, 46);
        }
        DrawF.DrawText(TxtF.Race_Distance, (int)(box_m.x + 30), num_menu_height, 100, 46, new Vector3(0.9f, 0.9f, textDepth), Color.white, PubF.gDefaultColor, 4);
        DrawF.DrawText(PubF.CStr(distance) + TxtF.Horse_Meter, (int)(box_m.x + 140), num_menu_height, 150, 46, new Vector3(0.9f, 0.9f, textDepth), Color.white, PubF.gDefaultColor, 3);

        PubF.Draw_New_HeaderDetail(2, (int)(box_m.x + 310), num_menu_height, 100, 150, Boolean.Parse("false"));
        if (raceGround == 1)
        {
            DrawF.DrawSimpleTexture(PubF.Texbox_detail_7, (int)(box_m.x + 410), num_menu_height, 150, 46);
        }
        else
        {
            DrawF.DrawSimpleTexture(PubF.Texbox_detail_8, (int)(box_m.x + 410), num_menu_height, 150, 46);
        }
        DrawF.DrawText(TxtF.Race_Land, (int)(box_m.x + 310), num_menu_height, 100, 46, new Vector3(0.9f, 0.9f, textDepth), Color.white, PubF.gDefaultColor, 4);
        DrawF.DrawText(racecourse, (int)(box_m.x + 420), num_menu_height, 150, 46, new Vector3(0.9f, 0.9f, textDepth), Color.white, PubF.gDefaultColor, 3);
        num_menu_height += 55;
        PubF.Draw_New_HeaderDetail(2, (int)(box_m.x + 30), num_menu_height, 100, 150, Boolean.Parse("false"));
        DrawF.DrawText(TxtF.Race_RegisterFee, (int)(box_m.x + 30), num_menu_height, 100, 46, new Vector3(0.9f, 0.9f, textDepth), Color.white, PubF.gDefaultColor, 4);
        DrawF.DrawSimpleTexture(PubF.TexPT_Credits_icon, (int)(box_m.x + 140), num_menu_height + 7);
        PubF.DrawNumber(PubF.CStr(registerCredits), (int)(box_m.x + 180), num_menu_height, 150, 46, 3, Color.yellow);

        PubF.Draw_New_HeaderDetail(2, (int)(box_m.x + 310), num_menu_height, 100, 150, Boolean.Parse("false"));
        DrawF.DrawText(TxtF.RaceList_ActionPoint, (int)(box_m.x + 310), num_menu_height, 100, 46, new Vector3(0.9f, 0.9f, textDepth), Color.white, PubF.gDefaultColor, 4);
        DrawF.DrawSimpleTexture(PubF.TexPT_ActionPoint_icon, (int)(box_m.x + 420), num_menu_height + 7);
        PubF.DrawNumber(PubF.CStr(actionPoint), (int)(box_m.x + 460), num_menu_height, 150, 46, 3, Color.yellow);
        num_menu_height += 55;
        PubF.Draw_New_HeaderDetail(2, (int)(box_m.x + 30), num_menu_height, 100, 150, Boolean.Parse("false"));
        DrawF.DrawText(TxtF.RaceList_WinPrize, (int)(box_m.x + 30), num_menu_height, 100, 46, new Vector3(0.9f, 0.9f, textDepth), Color.white, PubF.gDefaultColor, 4);
        DrawF.DrawSimpleTexture(PubF.TexPT_Credits_icon, (int)(box_m.x + 140), num_menu_height + 7);
        PubF.DrawNumber(PubF.CStr(firstCredits), (int)(box_m.x + 180), num_menu_height, 150, 46, 3, Color.yellow);
        PubF.Draw_New_HeaderDetail(2, (int)(box_m.x + 310), num_menu_height, 100, 150, Boolean.Parse("false"));
        DrawF.DrawText(TxtF.RaceList_SecondPrize, (int)(box_m.x + 310), num_menu_height, 100, 46, new Vector3(0.9f, 0.9f, textDepth), Color.white, PubF.gDefaultColor, 4);
        DrawF.DrawSimpleTexture(PubF.TexPT_Credits_icon, (int)(box_m.x + 420), num_menu_height + 7);
        PubF.DrawNumber(PubF.CStr(secondCredits), (int)(box_m.x + 460), num_menu_height, 150, 46, 3, Color.yellow);
        num_menu_height += 55;
        // This header is 430 wide instead of 150 because the weight row uses one wide column
        // rather than two pairs.
        PubF.Draw_New_HeaderDetail(2, (int)(box_m.x + 30), num_menu_height, 100, 430, Boolean.Parse("false"));
        DrawF.DrawText(TxtF.Race_WT, (int)(box_m.x + 30), num_menu_height, 100, 46, new Vector3(0.9f, 0.9f, textDepth), Color.white, PubF.gDefaultColor, 4);
        // A raceWT of 126 shows TxtF.Race_WT in the value column instead of a computed weight.
        if (raceWT == 126)
        {
            DrawF.DrawText(TxtF.Race_WT, (int)(box_m.x + 140), num_menu_height, 430, 46, new Vector3(0.9f, 0.9f, textDepth), Color.black, PubF.gDefaultColor, 3);
        }
        else if (PubF.gHORID.length > 1)
        {
            int wt = RaceF.CalHorseWT(gSelectHorseNo, raceWT, raceClass);
            DrawF.DrawText(TxtF.RaceList_NormalWT + " - " + TxtF.RaceList_HorseWT1 + " " + PubF.CStr(wt) + " " + TxtF.RaceList_HorseWT2, (int)(box_m.x + 140), num_menu_height, 430, 46, new Vector3(0.9f, 0.9f, textDepth), Color.black, PubF.gDefaultColor, 3);
        }
        num_menu_height += 70;
        // The returned rectangle is kept in ButRegisterWorldRaceConfirm, and registerCredits, the
        // lMDRegisterWorldRaceConfirm state, the gNewUser == 25 test and gTimeElapsed are all
        // passed to DrawF.Draw_NewButtonDown.
        ButRegisterWorldRaceConfirm = DrawF.Draw_NewButtonDown(11, (int)(box_m.x + 225), num_menu_height, 150, registerCredits, lMDRegisterWorldRaceConfirm, PubF.gNewUser == 25, PubF.gTimeElapsed);
    }
}
