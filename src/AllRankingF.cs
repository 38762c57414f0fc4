using System;
using UnityEngine;

// The box of the player's current place in each grand prix, shown once a race or bet result is closed.
[Serializable]
public class AllRankingF : MonoBehaviour
{
    [NonSerialized]
    public static bool gShowAllRanking = false;

    /// <summary>
    /// Set when a race or bet result arrives (R04, E02); the rankings are asked for when that
    /// result is closed.
    /// </summary>
    [NonSerialized]
    public static bool gReadyShowAllRanking = false;

    /// <summary>
    /// The player's rank in each race event, by its number as in RecordF.gRaceEvents_*; 0 where
    /// unranked. Filled by D50.
    /// </summary>
    [NonSerialized]
    public static int[] gAllRanking_Rank = new int[14];

    [NonSerialized]
    public static Vector2 lPressPos = default(Vector2);

    [NonSerialized]
    public static bool isPress = false;

    [NonSerialized]
    public static Rect ButAllRankingClose = default(Rect);

    /// <summary>
    /// Asks for the rankings (D50) if a result has made them ready; the reply opens the box.
    /// </summary>
    public static void Prepare_AllRanking()
    {
        if (gReadyShowAllRanking)
        {
            gReadyShowAllRanking = false;
            NetProcessF.gNetProcessStart = true;
            NetProcessF.gConnectType = "D50";
        }
    }

    public static void Start_AllRanking()
    {
        gShowAllRanking = true;
    }

    public static void Draw_AllRanking(float lTimeElapsed)
    {
        if (gShowAllRanking)
        {
            DrawF.Draw_Dark_BG();
            Vector4 lRect = DrawF.Draw_NewBox(1, 700, 640, true, TxtF.AllRanking_Title);
            ButAllRankingClose = PubF.ARect((int)lRect.z, (int)lRect.w, 46, 46);
            int lLeft = (int)(lRect.x + 40f);
            int lTop = (int)(lRect.y + 70f);
            DrawF.DrawText(TxtF.AllRanking_Desc, lLeft + 60, lTop, 400, 44, new Vector3(1f, 1f, 1f), Color.black, PubF.gDefaultColor, 3);
            DrawF.DrawText(TxtF.AllRanking_Rank, lLeft + 460, lTop, 160, 44, new Vector3(1f, 1f, 1f), Color.black, PubF.gDefaultColor, 4);
            // One row an event the player is ranked in, with its cup and the title of its record list.
            for (int i = 1; i < gAllRanking_Rank.Length; i++)
            {
                if (gAllRanking_Rank[i] > 0)
                {
                    lTop = lTop + 46;
                    DrawF.DrawSimpleTexture(PubF.TexPT_Cup[i], lLeft, lTop, 44, 44);
                    DrawF.DrawText(getEventTitle(i), lLeft + 60, lTop, 400, 44, new Vector3(0.9f, 0.9f, 1f), Color.black, PubF.gDefaultColor, 3);
                    PubF.DrawNumber(PubF.CStr(gAllRanking_Rank[i]), lLeft + 460, lTop, 160, 44, 4, Color.yellow);
                }
            }
            if (!NetProcessF.gNetProcessStart && !MsgBoxF.gShowMsgBox)
            {
                MouseMove();
                MouseDown();
                MouseUp();
            }
        }
    }

    /// <summary>
    /// The title of an event's list on the records screen (RecordF.Draw_Record).
    /// </summary>
    public static string getEventTitle(int lEvent)
    {
        switch (lEvent)
        {
            case 1: return TxtF.Record_User_Champ;
            case 2: return TxtF.Record_User_G1Champ;
            case 4: return TxtF.Record_Horse_Champ;
            case 5: return TxtF.Record_Group_G1Champ;
            case 6: return TxtF.Record_Group_Champ;
            case 7: return TxtF.Record_UserBet;
            case 8: return TxtF.Record_UserAccBet;
            case 10: return TxtF.Record_User_TopTrainerCur;
            case 11: return TxtF.Record_Horse_TopofHorseCur;
            case 12: return TxtF.Record_Group_TopofGroupCur;
            case 13: return TxtF.Record_User_G2Champ;
        }
        return string.Empty;
    }

    public static void MouseMove()
    {
        if (ControlF.gMouseMove)
        {
            lPressPos = ControlF.MouseMoveEvent();
            ControlF.gMouseMove = false;
        }
    }

    public static void MouseDown()
    {
        lPressPos = ControlF.MouseDownEvent();
    }

    public static void MouseUp()
    {
        lPressPos = ControlF.MouseUpEvent();
        isPress = false;
        if (!isPress && ControlF.isMouseUp(ButAllRankingClose, lPressPos.x, lPressPos.y))
        {
            gShowAllRanking = false;
            SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
            isPress = true;
        }
    }
}
