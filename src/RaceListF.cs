/*
 * Shows a scrollable list of up to 70 races in three column pages and three time tables: upcoming
 * races, results for the current race count and results for the previous count. It also shows a
 * registration dialog for the selected horse. Start runs Init once, which loads textures and
 * copies stored results and user totals into per-race arrays. Each GUI pass of OnGUI draws the
 * screen and then runs MouseMove, MouseDown and MouseUp; MouseDown sets held-button flags that the
 * next draw shows as pressed, and MouseUp performs at most one action per release. Draw_RaceList
 * rebuilds the row button rectangles on every pass, and the input methods hit-test against them,
 * so drawing must come before input handling. Selection state is kept in static fields that
 * outlive any one instance, while race tables, horse data and user totals come from the static
 * classes RaceF, PubF and others.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Unity component for the race list screen. Its per-race arrays have 71 slots, and every loop in
/// this class starts at index 1, so slot 0 is left out of the per-row work.
/// </summary>
[Serializable]
public class RaceListF : MonoBehaviour
{
    /// <summary>
    /// Sets instance defaults. The scroll content height of 4200 equals 70 rows at the 60-pixel row
    /// pitch that Draw_RaceList, MouseUp and Init all use. lConfirmShowWorldWinHorse starts true,
    /// and until CheckMsgBoxResult clears it the new-user branch further down that method's else-if
    /// chain cannot run.
    /// </summary>
    public RaceListF() : base()
    {
        this.lRaceListPage = 1;
        this.lSelectRaceNo = 1;
        this.lCurRacCount = new long[71];
        this.lCurGroup = new int[71];
        this.lCurRacNo = new int[71];
        this.ButRaceCard = new UnityEngine.Rect[71];
        this.ButRaceSeries = new UnityEngine.Rect[71];
        this.ButRaceCondition = new UnityEngine.Rect[71];
        this.lRaceNo = new int[71];
        this.lRaceGroup = new int[71];
        this.lCurRaceRunNo = new int[71];
        this.lCurHorseName = new String[71];
        this.lLastRaceRunNo = new int[71];
        this.lLastHorseName = new String[71];
        this.lCurBet = new bool[71];
        this.lLastBet = new bool[71];
        this.lMDRaceCard = new bool[71];
        this.lMDRaceSeries = new bool[71];
        this.lMDRaceCondition = new bool[71];
        this.lRaceScrollPos = UnityEngine.Vector2.zero;
        this.lRaceScrollArea = new UnityEngine.Rect(0, 0, 1010, 4200);
        this.lRaceScrollDispArea = new UnityEngine.Rect(80, 190, 1030, 484);
        this.lSingleRaceScrollPos = UnityEngine.Vector2.zero;
        this.lSingleRaceScrollArea = new UnityEngine.Rect(0, 0, 810, 352);
        this.lSingleRaceScrollDispArea = new UnityEngine.Rect(30, 132, 831, 352);
        this.lConfirmShowWorldWinHorse = true;
    }

    /// <summary>
    /// Sets static defaults once, when the type is first used, not once per instance. On a later
    /// visit to the screen the list type, time table and selection therefore stay as the player
    /// last left them; nothing here resets them.
    /// </summary>
    static RaceListF()
    {
        gRaceListType = 1;
        gSelectTimeTable = 1;
        gSelectSingleList = 1;
        gSelectGroup = 1;
        gSelectJockeyID = 1;
        gRefreshWorldRaceList = true;
        gFirstTips = true;
    }

    /// <summary>
    /// Unity calls this once before the first Update. All of the setup is in Init.
    /// </summary>
    public virtual new void Start()
    {
        Init();
    }

    /// <summary>
    /// Prepares the screen: audio, input, textures, the initial scroll position for the remembered
    /// time table, cached race results and the user's totals. It may start the next message of the
    /// new-user sequence, which CheckMsgBoxResult then continues.
    /// </summary>
    public virtual new void Init()
    {
        SoundF.Prepare_AudioChannel(1);
        Init_Button();
        LoadPrivateTexture();
        LoadPublicTexture();
        // A stored race number of zero means nothing was chosen before. The current-results table
        // then opens at RaceF.gRAILastRacNo and the previous-results table opens at race 1.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gCurSelectRaceNo, 0))
            gCurSelectRaceNo = (int) RaceF.gRAILastRacNo;
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gLastSelectRaceNo, 0))
            gLastSelectRaceNo = 1;
        // The scroll offset places the remembered row at the top of the view. Row n starts at 60 ×
        // (n − 1), so race 5 gives y = 240. Time table 1 always opens at the top.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 1))
        {
            this.lRaceScrollPos.y = 0;
            this.lSelectRaceNo = 1;
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 2))
        {
            this.lRaceScrollPos.y = 60 * (gCurSelectRaceNo - 1);
            this.lSelectRaceNo = gCurSelectRaceNo;
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 3))
        {
            this.lRaceScrollPos.y = 60 * (gLastSelectRaceNo - 1);
            this.lSelectRaceNo = gLastSelectRaceNo;
        }
        // Fills the per-race finishing positions, horse names and bet flags that Draw_RaceList
        // shows for time tables 2 and 3.
        this.getRaceResultFromData();
        // RaceF.getCurResultFromData writes into the shared PubF.gCurUser* fields, so each call's
        // values must be copied out before the next call overwrites them. The current race count
        // is read first into lCur*, then the previous count into lLast*. Afterwards the PubF
        // fields hold the previous count's totals. The G1 figure is stored minus the INT figure.
        RaceF.getCurResultFromData(RaceF.gRAICount);
        this.lCurPoint = PubF.gCurUserPoint;
        this.lCurINT = PubF.gCurUserINT;
        this.lCurG1 = PubF.gCurUserG1 - PubF.gCurUserINT;
        this.lCurG2 = PubF.gCurUserG2;
        this.lCurG3 = PubF.gCurUserG3;
        this.lCurFirst = PubF.gCurUserFirst;
        this.lCurSecond = PubF.gCurUserSecond;
        this.lCurThird = PubF.gCurUserThird;
        this.lCurFourth = PubF.gCurUserFourth;
        this.lCurLost = PubF.gCurUserLost;
        RaceF.getCurResultFromData(RaceF.gRAICount - 1L);
        this.lLastPoint = PubF.gCurUserPoint;
        this.lLastINT = PubF.gCurUserINT;
        this.lLastG1 = PubF.gCurUserG1 - PubF.gCurUserINT;
        this.lLastG2 = PubF.gCurUserG2;
        this.lLastG3 = PubF.gCurUserG3;
        this.lLastFirst = PubF.gCurUserFirst;
        this.lLastSecond = PubF.gCurUserSecond;
        this.lLastThird = PubF.gCurUserThird;
        this.lLastFourth = PubF.gCurUserFourth;
        this.lLastLost = PubF.gCurUserLost;
        // The staged value in PubF.gNewUser moves from 34 to 35 here and a message box opens.
        // CheckMsgBoxResult moves it to 36 and then 37 as each box closes.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gNewUser, 34))
        {
            PubF.gNewUser = 35;
            MainScrF.gConfirmNewUser = true;
            MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_ChampRace2"), 1);
        }
    }

    /// <summary>
    /// Clears any held input axes and turns off multi-touch, so a single pointer drives the press
    /// logic in MouseDown and MouseUp.
    /// </summary>
    public virtual new void Init_Button()
    {
        int lCount = default(int);
        Input.ResetInputAxes();
        Input.multiTouchEnabled = false;
    }

    /// <summary>
    /// Loads this screen's textures by resource name. The horse-data button name ends with
    /// PubF.gLangStr, so a separate image is loaded per language. The direct cast gives null when a
    /// resource is missing and throws when the resource is not a Texture2D.
    /// </summary>
    public virtual new void LoadPrivateTexture()
    {
        int lNo = 0;
        this.TexPT_BG = ((UnityEngine.Texture2D) UnityEngine.Resources.Load("LC_main_bg"));
        this.TexRH_bar_selected_light = ((UnityEngine.Texture2D) UnityEngine.Resources.Load("RH_bar_selected_light"));
        this.TexRC_btn_horse_king = ((UnityEngine.Texture2D) UnityEngine.Resources.Load("RC_btn_horse_king"));
        this.TexRC_icon_win_tag_w52 = ((UnityEngine.Texture2D) UnityEngine.Resources.Load("RC_icon_win_tag_w52"));
        this.TexRA_btn_bet = ((UnityEngine.Texture2D) UnityEngine.Resources.Load("RA_btn_bet"));
        this.TexUG_btn_civil_war = ((UnityEngine.Texture2D) UnityEngine.Resources.Load("UG_btn_civil_war"));
        this.TexUG_btn_civil_war_opposition = ((UnityEngine.Texture2D) UnityEngine.Resources.Load("UG_btn_civil_war_opposition"));
        this.TexRC_btn_change_left = ((UnityEngine.Texture2D) UnityEngine.Resources.Load("RC_btn_change_left"));
        this.TexRC_btn_change_right = ((UnityEngine.Texture2D) UnityEngine.Resources.Load("RC_btn_change_right"));
        this.TexPT_btn_horse_data = ((UnityEngine.Texture2D) UnityEngine.Resources.Load("PT_btn_horse_data" + PubF.gLangStr));
    }

    public virtual new void LoadPublicTexture()
    {
        
    }

    /// <summary>
    /// Only writes a log line. OnDestroy calls it when the component goes away.
    /// </summary>
    public virtual new void ClearPublicTexture()
    {
        UnityEngine.Debug.Log("RaceListF.ClearPublicTexture");
    }

    /// <summary>
    /// Adds the elapsed milliseconds from the last GUI pass and wraps back to 0 once the total
    /// passes 400. getRegisterMsg highlights the register button only while the value is 200 or
    /// more, so the highlight blinks about every 200 ms. Setting ControlF.gMouseMove true each
    /// frame lets MouseMove apply one drag step per frame, even though OnGUI can run several times
    /// in a frame.
    /// </summary>
    public virtual new void Update()
    {
        this.lRegisterLightInterval = this.lRegisterLightInterval + PubF.gTimeElapsed;
        if (!(this.lRegisterLightInterval <= 400))
            this.lRegisterLightInterval = 0;
        ControlF.gMouseMove = true;
    }

    /// <summary>
    /// Runs for every GUI event. Drawing order sets layering: background, top buttons, the race
    /// list, the registration dialog over the list, then the shared box. Message box results are
    /// handled next, and input is handled last, only while PubF.gSystemProcessing is false.
    /// MouseMove always runs, so dragging still scrolls, but presses and releases are dropped
    /// whenever CheckNewUserButton returns false.
    /// </summary>
    public virtual new void OnGUI()
    {
        // Converts the frame time to milliseconds. Update reads this value in the next frame to
        // drive the blink timer.
        PubF.gTimeElapsed = Time.deltaTime * 1000;
        PubF.CheckSystemProcess();
        this.Draw_BG();
        this.Draw_Main();
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListType, 1))
            this.Draw_RaceList();
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListScreen, 4))
            this.Draw_RegisterRace();
        PubF.Draw_PublicBox(PubF.gDefaultColor);
        this.CheckMsgBoxResult();
        if (!Boo.Lang.Runtime.RuntimeServices.ToBool(PubF.gSystemProcessing))
        {
            this.MouseMove();
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.CheckNewUserButton(), true))
            {
                this.MouseDown();
                this.MouseUp();
            }
        }
    }

    /// <summary>
    /// Gates MouseDown and MouseUp. It returns true whenever PubF.gNewUser is zero or less. For
    /// positive values it returns true only at 37, and then only while the pointer is down on the
    /// first row's race card button. At 36, for example, every press is ignored.
    /// </summary>
    public virtual new bool CheckNewUserButton()
    {
        bool lReturn = false;
        if (PubF.gNewUser > 0)
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gNewUser, 37))
            {
                if (ControlF.isMouseDown(this.ButRaceCard[1], ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
                    lReturn = true;
            }
        }
        else
            lReturn = true;
        return lReturn;
    }

    /// <summary>
    /// Picks one of races 1 to 5 in the RaceF.gRAW_* tables for the selected horse and always
    /// returns a value from 1 to 5.
    /// </summary>
    public virtual new int NewUserSelectRace()
    {
        int lReturn = 0;
        int i = 0;
        for (i = 1; Boo.Lang.Runtime.RuntimeServices.ToBool( i <= 5); i++)
        {
            // First pass: the first race whose distance category, from PubF.getDistanceNo, equals
            // the horse's category wins. Raw distances are not compared in this pass.
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.getDistanceNo(PubF.ObjVal(PubF.gHORDistance[MainScrF.gSelectHorseNo])), PubF.getDistanceNo(PubF.ObjVal(RaceF.gRAW_Distance[i]))))
            {
                lReturn = i;
                break;
            }
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lReturn, 0))
        {
            // Second pass: only races shorter than the horse's distance count, and the smallest
            // gap below 2400 wins; on a tie the earlier race stays. For a horse at 2000 with no
            // category match and races of 1200, 1600, 2400, 1800 and 3000, the gaps are 800, 400,
            // none, 200 and none, so race 4 is chosen.
            int lClosest = 2400;
            int lDistance = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORDistance[MainScrF.gSelectHorseNo]);
            for (i = 1; Boo.Lang.Runtime.RuntimeServices.ToBool( i <= 5); i++)
            {
                if (!(lDistance <= PubF.ObjVal(RaceF.gRAW_Distance[i])) && !((lDistance - PubF.ObjVal(RaceF.gRAW_Distance[i])) >= lClosest))
                {
                    lClosest = lDistance - PubF.ObjVal(RaceF.gRAW_Distance[i]);
                    lReturn = i;
                }
            }
        }
        // When no race is shorter by less than 2400, the result falls back to race 1.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lReturn, 0))
            lReturn = 1;
        return lReturn;
    }

    /// <summary>
    /// Moves pending message flows forward by one step per call. Because this is one else-if chain,
    /// only the first active flow acts in a call: connection retry, then the world tips message,
    /// then the world special-horse message, then the new-user messages. Each step waits for
    /// MsgBoxF.gMessageMode to read 0 before it moves on, so one box must close before the next can
    /// open.
    /// </summary>
    public virtual new void CheckMsgBoxResult()
    {
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(NetProcessF.gConnectRetry, true))
            NetProcessF.ConnectionRetry();
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lConfirmShowWorldTips, true))
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(MsgBoxF.gMessageMode, 0))
            {
                this.lConfirmShowWorldTips = false;
                // Opens the special-horse message only when a horse name is set and PubF.gRAWHorse
                // is 1. Setting lConfirmShowWorldWinHorse makes the next branch wait for this box
                // to close. The two dates are cut with PubF.Mid from position 6, 11 characters
                // long.
                if (RaceF.gRAW_CurHorse != string.Empty && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gRAWHorse, 1))
                {
                    this.lConfirmShowWorldWinHorse = true;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("RaceCard_WorldRaceSpecialHorse", RaceF.gRAW_CurHorse, PubF.Mid(RaceF.gRAW_CurHorseStartDate, 6, 11), PubF.Mid(RaceF.gRAW_CurHorseEndDate, 6, 11)), 1);
                }
            }
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lConfirmShowWorldWinHorse, true))
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(MsgBoxF.gMessageMode, 0))
                this.lConfirmShowWorldWinHorse = false;
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(MainScrF.gConfirmNewUser, true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(MsgBoxF.gMessageMode, 0))
        {
            // Continues the sequence started in Init. At 35 the value moves to 36, the confirm
            // flag stays set and the third message opens. At 36 it moves to 37, the flag is
            // cleared and the fourth message opens, after which CheckNewUserButton only lets the
            // first race card button through. Any other value just clears the flag.
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gNewUser, 35))
            {
                PubF.gNewUser = 36;
                MainScrF.gConfirmNewUser = true;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_ChampRace3"), 1);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gNewUser, 36))
            {
                PubF.gNewUser = 37;
                MainScrF.gConfirmNewUser = false;
                MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_ChampRace4"), 1);
            }
            else
                MainScrF.gConfirmNewUser = false;
        }
    }

    /// <summary>
    /// Draws the full-screen background, then the shared top bar with the current group and race
    /// number from RaceF.
    /// </summary>
    public virtual new void Draw_BG()
    {
        DrawF.DrawSimpleTexture(this.TexPT_BG, 0, 0);
        PubF.Draw_TopBar(3, true, 1, RaceF.gRAIGroup, RaceF.gRAIRacNo);
    }

    /// <summary>
    /// Draws the top-level buttons and keeps the rectangles they return for hit testing in
    /// MouseDown and MouseUp. Each lMD* flag picks the pressed look. Under the Detail button, 15
    /// pixels down, the current column page is shown as "n/3".
    /// </summary>
    public virtual new void Draw_Main()
    {
        this.ButBack = DrawF.DrawButtonDown(PubF.TexPT_backButton2, ((int)(PubF.gLButton1.xMin)), ((int)(PubF.gLButton1.yMin)), this.lMDBack);
        this.ButDetail = DrawF.DrawButtonDown(PubF.TexPT_btn_Detail, ((int)(PubF.gLButton2.xMin)), ((int)(PubF.gLButton2.yMin)), this.lMDDetail);
        PubF.DrawNumber(PubF.CStr(((object) (this.lRaceListPage))) + "/3", ((int)(PubF.gLButton2.xMin)), ((int)((PubF.gLButton2.yMin + 15))), PubF.TexPT_btn_Detail.width, PubF.TexPT_btn_Detail.height, 4, UnityEngine.Color.white);
        this.ButHorseListMode = DrawF.DrawButtonDown(this.TexPT_btn_horse_data, ((int)(PubF.gLButton6.xMin)), ((int)(PubF.gLButton6.yMin)), this.lMDHorseListMode);
    }

    /// <summary>
    /// Draws the tab bar, the column headers for the current page and the visible race rows inside
    /// a scroll view. It also rebuilds the per-row button rectangles and the row-to-race mapping
    /// that MouseDown and MouseUp depend on. At the end it closes an open registration if
    /// registration for the selected race has stopped.
    /// </summary>
    public virtual new void Draw_RaceList()
    {
        int lCount = default(int);
        int k = default(int);
        long lRacCount = default(long);
        int lGroup = 1;
        int lWT = default(int);
        int lRaceRunNo = 0;
        int lEnd = 30;
        int lDrawRegisterMessage = 0;
        // The box's returned x and y are the origin for every tab, header and row rectangle below.
        // Draw_RegisterRace uses the z and w of its own box the same way for the close button.
        UnityEngine.Vector4 lTex = DrawF.Draw_NewBox(21, 60, 70, 1050, 620, false, string.Empty, false);
        // The three tabs sit 340 pixels apart. The last argument highlights the tab that matches
        // gSelectTimeTable, and a text label is drawn over each tab.
        this.ButTimeTable = DrawF.Draw_NewButtonDown(1, ((int)((lTex.x + 20))), ((int)((lTex.y + 10))), 330, this.lMDTimeTable, false, Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 1));
        DrawF.DrawText(TxtF.RaceList_CurRegister, ((int)((lTex.x + 20))), ((int)((lTex.y + 10))), 330, 53, new UnityEngine.Vector3(((float)0.900000035762787), ((float)0.900000035762787), 0), UnityEngine.Color.black, PubF.gDefaultColor, 4);
        this.ButCurrentRace = DrawF.Draw_NewButtonDown(3, ((int)((lTex.x + 360))), ((int)((lTex.y + 10))), 330, this.lMDCurrentRace, false, Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 2));
        DrawF.DrawText(TxtF.RaceList_CurRecord, ((int)((lTex.x + 360))), ((int)((lTex.y + 10))), 330, 53, new UnityEngine.Vector3(((float)0.900000035762787), ((float)0.900000035762787), 0), UnityEngine.Color.black, PubF.gDefaultColor, 4);
        this.ButLastRace = DrawF.Draw_NewButtonDown(3, ((int)((lTex.x + 700))), ((int)((lTex.y + 10))), 330, this.lMDLastRace, false, Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 3));
        DrawF.DrawText(TxtF.RaceList_LastRecord, ((int)((lTex.x + 700))), ((int)((lTex.y + 10))), 330, 53, new UnityEngine.Vector3(((float)0.900000035762787), ((float)0.900000035762787), 0), UnityEngine.Color.black, PubF.gDefaultColor, 4);
        // The headers are rebuilt on every pass. Column 0 is a 50-pixel race number column and
        // column 1 is the race name. The detail and icon calls below index gHeaderLeft and
        // gHeaderWidth in the order the headers are added here. On page 1 that is racecourse 2,
        // class 3, distance 4, series 5, start time or record 6 and button 7; on page 2, fees and
        // prizes are 5 to 8; on page 3, full win 2, weight 3 and condition 4.
        PubF.ClearHeaderArr();
        PubF.SetHeaderArr(string.Empty, 50);
        PubF.SetHeaderArr(TxtF.Race_RaceName, 280);
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRaceListPage, 1))
        {
            PubF.SetHeaderArr(TxtF.Race_Racecourse, 140);
            PubF.SetHeaderArr(TxtF.Race_Class, 62);
            PubF.SetHeaderArr(TxtF.Race_Distance, 110);
            // Time table 1 shows a start time, and tables 2 and 3 show a result record instead.
            // The series and record columns get different widths for the two cases.
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 1))
            {
                PubF.SetHeaderArr(TxtF.User_UserSeries, 110);
                PubF.SetHeaderArr(TxtF.Race_StartTime, 100);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 2) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 3))
            {
                PubF.SetHeaderArr(TxtF.User_UserSeries, 70);
                PubF.SetHeaderArr(TxtF.Race_Record, 130);
            }
            PubF.SetHeaderArr(string.Empty, 150);
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRaceListPage, 2))
        {
            PubF.SetHeaderArr(TxtF.RaceList_LeftRightTurn, 77);
            PubF.SetHeaderArr(TxtF.RaceList_Strange, 77);
            PubF.SetHeaderArr(TxtF.RaceList_Oblique, 77);
            PubF.SetHeaderArr(TxtF.Race_RegisterFee, 110, 3);
            PubF.SetHeaderArr(TxtF.RaceList_ActionPoint, 110, 3);
            PubF.SetHeaderArr(TxtF.RaceList_WinPrize, 110, 3);
            PubF.SetHeaderArr(TxtF.RaceList_SecondPrize, 110, 3);
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRaceListPage, 3))
        {
            PubF.SetHeaderArr(PubF.TexPT_FullWin, 72);
            PubF.SetHeaderArr(TxtF.RaceList_HorseWT, 300);
            PubF.SetHeaderArr(TxtF.RaceList_RaceCondition, 300);
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 1))
            PubF.Draw_New_Bar_Heading(2, ((int)((lTex.x + 20))), ((int)((lTex.y + 70))));
        else
            PubF.Draw_New_Bar_Heading(3, ((int)((lTex.x + 20))), ((int)((lTex.y + 70))));
        // Page 2 puts a currency or action-point icon 15 pixels left of the right edge of each of
        // columns 5 to 8. This matches the yellow values that SetDetailArr writes into those
        // columns.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRaceListPage, 2))
        {
            DrawF.DrawSimpleTexture(PubF.TexPT_Credits_icon, ((int)(((lTex.x + PubF.ObjVal(PubF.gHeaderLeft[5]) + PubF.ObjVal(PubF.gHeaderWidth[5])) - 15))), ((int)((lTex.y + 85))));
            DrawF.DrawSimpleTexture(PubF.TexPT_ActionPoint_icon, ((int)(((lTex.x + PubF.ObjVal(PubF.gHeaderLeft[6]) + PubF.ObjVal(PubF.gHeaderWidth[6])) - 15))), ((int)((lTex.y + 85))));
            DrawF.DrawSimpleTexture(PubF.TexPT_Credits_icon, ((int)(((lTex.x + PubF.ObjVal(PubF.gHeaderLeft[7]) + PubF.ObjVal(PubF.gHeaderWidth[7])) - 15))), ((int)((lTex.y + 85))));
            DrawF.DrawSimpleTexture(PubF.TexPT_Credits_icon, ((int)(((lTex.x + PubF.ObjVal(PubF.gHeaderLeft[8]) + PubF.ObjVal(PubF.gHeaderWidth[8])) - 15))), ((int)((lTex.y + 85))));
        }
        // The visible list area is recomputed from the box on every pass, replacing the
        // constructor value. MouseDown, MouseUp and MouseMove all test presses against this
        // rectangle.
        this.lRaceScrollDispArea = new UnityEngine.Rect((lTex.x + 20), (lTex.y + 130), 1030, 480);
        // The GUI matrix is scaled only around the scroll view and is reset to unit scale after
        // EndScrollView, so drawing after the list is not scaled.
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
        this.lRaceScrollPos = UnityEngine.GUI.BeginScrollView(this.lRaceScrollDispArea, this.lRaceScrollPos, this.lRaceScrollArea, false, false);
        // Every row's rectangles are reset to zero first. Rows that are skipped as off-screen, or
        // that get no button on this pass, then cannot be hit through an old rectangle from an
        // earlier pass.
        for (lCount = 1; lCount < Extensions.get_length(this.ButRaceCard); lCount++)
        {
            this.ButRaceCard[lCount] = PubF.ARect(0, 0, 0, 0);
            this.ButRaceSeries[lCount] = PubF.ARect(0, 0, 0, 0);
            this.ButRaceCondition[lCount] = PubF.ARect(0, 0, 0, 0);
        }
        lCount = 1;
        // lCount is the row index and k is the race number shown in that row. In time tables 2 and
        // 3 row n is simply race n of the current or previous race count, and the group comes from
        // RaceF.CheckGroupFromRacCount.
        for (; lCount < Extensions.get_length(RaceF.gRaceGroup); lCount++)
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 2))
            {
                lRacCount = RaceF.gRAICount;
                lGroup = RaceF.CheckGroupFromRacCount(lRacCount);
                k = lCount;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 3))
            {
                lRacCount = RaceF.gRAICount - 1L;
                lGroup = RaceF.CheckGroupFromRacCount(lRacCount);
                k = lCount;
            }
            else
            {
                // Time table 1 starts at the current race RaceF.gRAIRacNo and continues down the
                // list. A race number past the end of gRaceGroup wraps into the next race count:
                // with a length of 71, current race 65 puts race 74 − 70 = 4 of the next count in
                // row 10. For that row the count is incremented and its group looked up again.
                lRacCount = RaceF.gRAICount;
                lGroup = RaceF.CheckGroupFromRacCount(lRacCount);
                k = RaceF.gRAIRacNo + (lCount - 1);
                if (k <= 0)
                    k = 70 - k;
                else if (k >= Extensions.get_length(RaceF.gRaceGroup))
                {
                    lRacCount++;
                    lGroup = RaceF.CheckGroupFromRacCount(lRacCount);
                    k -= Extensions.get_length(RaceF.gRaceGroup) - 1;
                }
                // Only time table 1 records the race count and race number behind each row.
                // MouseUp reads them when a row other than the first is clicked, to pick the race
                // to register for.
                this.lCurRacCount[lCount] = lRacCount;
                this.lCurGroup[lCount] = RaceF.CheckGroupFromRacCount(this.lCurRacCount[lCount]);
                this.lCurRacNo[lCount] = k;
            }
            // The race and group for a row are stored before the visibility test. MouseUp's series
            // and condition clicks can then look them up for any row.
            this.lRaceNo[lCount] = k;
            this.lRaceGroup[lCount] = lGroup;
            // Rows fully outside the view are skipped. Row n covers 60(n − 1) to 60n. With scroll
            // y 300 and height 480, row 4 (180–240) is skipped because 300 > 240, rows 5 to 14 are
            // drawn, and row 15 is skipped because 780 < 840.
            if (this.lRaceScrollPos.y > lCount * 60 || this.lRaceScrollPos.y + this.lRaceScrollDispArea.height < (lCount - 1) * 60)
                continue;
            // A value of 1 or 2 from RaceF.CheckGroupChampCount replaces the series button with
            // one of the two civil-war images. The double-prize badge is shown only when the value
            // is 0.
            lRaceRunNo = RaceF.CheckGroupChampCount(lRacCount, lGroup, k, UserGroupF.gGroupInfo_ChampIn_Count, UserGroupF.gGroupInfo_ChampFight_Count);
            PubF.SetDetailArr(0, PubF.CStr(((object) (k))), 3, UnityEngine.Color.white, 4);
            PubF.SetDetailArr(1, RaceF.gRaceDesc[lGroup, k], 1, UnityEngine.Color.white, 3);
            // Class icon order on page 1: gRaceInt 1 wins first, then class 8, 7 and 6 get their
            // icons. Any other class leaves column 3 without an icon.
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRaceListPage, 1))
            {
                PubF.SetDetailArr(2, PubF.CStr(RaceF.gRaceRacecourse[lGroup, k]), 1, UnityEngine.Color.white, 4);
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.gRaceInt[lGroup, k], 1))
                    PubF.SetDetailArr(3, PubF.TexPT_icon_GIint, 58, 40);
                else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.gRaceClass[lGroup, k], 8))
                    PubF.SetDetailArr(3, PubF.TexPT_icon_GI, 58, 40);
                else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.gRaceClass[lGroup, k], 7))
                    PubF.SetDetailArr(3, PubF.TexPT_icon_GII, 58, 40);
                else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.gRaceClass[lGroup, k], 6))
                    PubF.SetDetailArr(3, PubF.TexPT_icon_GIII, 58, 40);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRaceListPage, 2))
            {
                // Turn direction 1 shows the right-turn image and 2 the left-turn image. Column 3
                // shows a tick when the turn-round level is 0, and column 4 shows a tick when the
                // oblique level is not 0.
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.gRaceLeftRightTurn[lGroup, k], 1))
                    PubF.SetDetailArr(2, this.TexRC_btn_change_right, 46, 46);
                else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.gRaceLeftRightTurn[lGroup, k], 2))
                    PubF.SetDetailArr(2, this.TexRC_btn_change_left, 46, 46);
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.gRaceTurnRoundLevel[lGroup, k], 0))
                    PubF.SetDetailArr(3, PubF.TexMA_menu_btn_tick, 60, 60);
                else
                    PubF.SetDetailArr(3, string.Empty, 1, UnityEngine.Color.white, 3);
                if (RaceF.gRaceObliqueLevel[lGroup, k] != 0)
                    PubF.SetDetailArr(4, PubF.TexMA_menu_btn_tick, 60, 60);
                else
                    PubF.SetDetailArr(4, string.Empty, 1, UnityEngine.Color.white, 3);
                // The entry fee and both prizes are computed by RaceF from the race count and the
                // group champ counts, so they can differ from any fixed table value. Action points
                // are read straight from RaceF.gRaceActionPoint.
                PubF.SetDetailArr(5, PubF.CStr(((object) (RaceF.getRegisterCredits(lRacCount, lGroup, k, UserGroupF.gGroupInfo_ChampIn_Count, UserGroupF.gGroupInfo_ChampFight_Count)))), 3, UnityEngine.Color.yellow, 4);
                PubF.SetDetailArr(6, PubF.CStr(((object) (RaceF.gRaceActionPoint[lGroup, k]))), 3, UnityEngine.Color.yellow, 4);
                PubF.SetDetailArr(7, PubF.CStr(((object) (RaceF.getRaceFirstPrize(lRacCount, lGroup, k, UserGroupF.gGroupInfo_ChampIn_Count, UserGroupF.gGroupInfo_ChampFight_Count)))), 3, UnityEngine.Color.yellow, 4);
                PubF.SetDetailArr(8, PubF.CStr(((object) (RaceF.getRaceSecondPrize(lRacCount, lGroup, k, UserGroupF.gGroupInfo_ChampIn_Count, UserGroupF.gGroupInfo_ChampFight_Count)))), 3, UnityEngine.Color.yellow, 4);
            }
            // Time table 1 rows use bar style 2 and the result tables use style 3, matching the
            // heading style above. Row offsets are in scroll-content coordinates, 60 pixels apart.
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 1))
                PubF.Draw_New_Bar_Detail(2, lCount, false, 0, 60 * (lCount - 1));
            else
                PubF.Draw_New_Bar_Detail(3, lCount, false, 0, 60 * (lCount - 1));
            // The double-prize badge sits at the right edge of the race name column, 12 pixels
            // below the top of the row.
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lRaceRunNo, 0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(CheckRacePrizeX2(k, RaceF.gRaceStartTime[lGroup, k]), true))
                DrawF.DrawSimpleTexture(PubF.TexSH_x2, (PubF.ObjVal(PubF.gHeaderLeft[1]) + PubF.ObjVal(PubF.gHeaderWidth[1])) - PubF.TexSH_x2.width, 12 + 60 * (lCount - 1), true);
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRaceListPage, 1))
            {
                // The distance cell background is picked by PubF.getSandLandNo on the race's land
                // value, and the distance in metres is drawn on top.
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.getSandLandNo(RaceF.gRaceLand[lGroup, k]), true))
                    DrawF.DrawSimpleTexture(PubF.Texbox_detail_8, PubF.ObjVal(PubF.gHeaderLeft[4]), 1 + 60 * (lCount - 1), PubF.ObjVal(PubF.gHeaderWidth[4]), 58, true);
                else
                    DrawF.DrawSimpleTexture(PubF.Texbox_detail_7, PubF.ObjVal(PubF.gHeaderLeft[4]), 1 + 60 * (lCount - 1), PubF.ObjVal(PubF.gHeaderWidth[4]), 58, true);
                DrawF.DrawTextScroll(PubF.CStr(((object) (RaceF.gRaceDistance[lGroup, k]))) + TxtF.Horse_Meter, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[4]), 60 * (lCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[4]), 60, 0, 23, UnityEngine.Color.white, PubF.gDefaultColor, 4, false, true);
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lRaceRunNo, 1))
                    DrawF.DrawSimpleTexture(this.TexUG_btn_civil_war, PubF.ObjVal(PubF.gHeaderLeft[5]) + 10, 60 * (lCount - 1), 90, 60, true);
                else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lRaceRunNo, 2))
                    DrawF.DrawSimpleTexture(this.TexUG_btn_civil_war_opposition, PubF.ObjVal(PubF.gHeaderLeft[5]) + 10, 60 * (lCount - 1), 90, 60, true);
                else if (RaceF.gRaceSeries[lGroup, k] >= 1 && RaceF.gRaceSeries[lGroup, k] < ((System.Array) (PubF.TexRC_timetable_serial)).Length)
                {
                    lWT = RaceF.getSeriesRound(RaceF.gRaceSeries[lGroup, k], k);
                    DrawF.Draw_NewButtonDown(1, PubF.ObjVal(PubF.gHeaderLeft[5]) + 5, 4 + 60 * (lCount - 1), 60, this.lMDRaceSeries[lCount], true);
                    PubF.DrawNumber(PubF.CStr(((object) (RaceF.gRaceSeries[lGroup, k]))), PubF.ObjVal(PubF.gHeaderLeft[5]) + 5, 4 + 60 * (lCount - 1), 60, 52, 4, new UnityEngine.Color(0, ((float)0.800000011920929), 0), true);
                    this.ButRaceSeries[lCount] = PubF.ARect(((int)(((lTex.x + 30) + PubF.ObjVal(PubF.gHeaderLeft[5])))), ((int)((((lTex.y + 125) + 60 * (lCount - 1)) - this.lRaceScrollPos.y))), 60, 60);
                }
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 1))
                {
                    // Rows 1 to 8 show a countdown from now to the race start. Later rows show the
                    // start time moved back by NetProcessF.gServerDiffSec seconds; the text is the
                    // last eight characters of PubF.DateToStr, cut to their first five.
                    if (lCount >= 1 && lCount <= 8)
                    {
                        DrawF.DrawSimpleTexture(PubF.Texbox_detail_6, PubF.ObjVal(PubF.gHeaderLeft[6]), 1 + 60 * (lCount - 1), PubF.ObjVal(PubF.gHeaderWidth[6]), 58, true);
                        PubF.DrawRemindTime(PubF.getCurDateTime(System.DateTime.Now), RaceF.gRaceStartTime[lGroup, k], PubF.ObjVal(PubF.gHeaderLeft[6]) + 18, 18 + 60 * (lCount - 1), true);
                    }
                    else
                        PubF.DrawNumber(PubF.Left(PubF.Right(PubF.DateToStr(RaceF.gRaceStartTime[lGroup, k].AddSeconds(((double) (NetProcessF.gServerDiffSec * ((long) (-1)))))), 8), 5), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[6]), 60 * (lCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[6]), 60, 4, UnityEngine.Color.white, true);
                    // Row 1 is always the current-race button, highlighted while gNewUser is 37.
                    // Other rows show their registration state in short mode through
                    // getRegisterMsg, but only when PubF.gHORID has more than one entry. Every
                    // visible time table 1 row gets a card rectangle, even when nothing is drawn
                    // over it.
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lCount, 1))
                    {
                        DrawF.Draw_NewButtonDown(3, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[7]), 4 + 60 * (lCount - 1), 150, this.lMDRaceCard[lCount], true, Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gNewUser, 37), PubF.gTimeElapsed);
                        DrawF.DrawTextScroll(TxtF.Race_NowRace, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[7]), 60 * (lCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[7]), 60, 0, 22, UnityEngine.Color.black, PubF.gDefaultColor, 4, false, true);
                    }
                    else if (PubF.gHORID.length > 1)
                        this.getRegisterMsg(lRacCount, k, lCount, true);
                    this.ButRaceCard[lCount] = PubF.ARect(((int)(((lTex.x + 20) + PubF.ObjVal(PubF.gHeaderLeft[7])))), ((int)((((lTex.y + 130) + 60 * (lCount - 1)) - this.lRaceScrollPos.y))), 150, 60);
                }
                else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 2) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 3))
                {
                    // The result arrays are indexed by race number k. In these two tables k equals
                    // the row index, so row and race line up.
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 2))
                    {
                        // A position of 0 means there is no stored result, so the cell stays
                        // empty. Positions 1 to 4 use icons and any other position is drawn as
                        // text.
                        if (this.lCurRaceRunNo[k] != 0)
                        {
                            DrawF.DrawTextScroll(this.lCurHorseName[k], 10 + PubF.ObjVal(PubF.gHeaderLeft[6]), 60 * (lCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[6]), 30, 0, 23, UnityEngine.Color.yellow, PubF.gDefaultColor, 3, false, true);
                            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lCurRaceRunNo[k], 1))
                                DrawF.DrawSimpleTexture(PubF.TexPT_icon_First, 10 + PubF.ObjVal(PubF.gHeaderLeft[6]), 30 + 60 * (lCount - 1), 40, 30, true);
                            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lCurRaceRunNo[k], 2))
                                DrawF.DrawSimpleTexture(PubF.TexPT_icon_Second, 10 + PubF.ObjVal(PubF.gHeaderLeft[6]), 30 + 60 * (lCount - 1), 40, 30, true);
                            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lCurRaceRunNo[k], 3))
                                DrawF.DrawSimpleTexture(PubF.TexPT_icon_Third, 10 + PubF.ObjVal(PubF.gHeaderLeft[6]), 30 + 60 * (lCount - 1), 40, 30, true);
                            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lCurRaceRunNo[k], 4))
                                DrawF.DrawSimpleTexture(PubF.TexPT_icon_Fourth, 10 + PubF.ObjVal(PubF.gHeaderLeft[6]), 30 + 60 * (lCount - 1), 40, 30, true);
                            else
                                DrawF.DrawTextScroll(TxtF.Pub_RunNo + PubF.CStr(((object) (this.lCurRaceRunNo[k]))) + TxtF.Pub_RunNo2, 10 + PubF.ObjVal(PubF.gHeaderLeft[6]), 30 + 60 * (lCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[6]), 30, 0, 21, UnityEngine.Color.white, PubF.gDefaultColor, 3, false, true);
                        }
                        // BET appears when getRaceResultFromData found a stored bet key for that
                        // race in the current count.
                        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lCurBet[k], true))
                            DrawF.DrawTextScroll("BET", 80 + PubF.ObjVal(PubF.gHeaderLeft[6]), 30 + 60 * (lCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[6]), 30, 1, 21, UnityEngine.Color.yellow, PubF.gDefaultColor, 3, false, true);
                    }
                    else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 3))
                    {
                        if (this.lLastRaceRunNo[k] != 0)
                        {
                            DrawF.DrawTextScroll(this.lLastHorseName[k], 10 + PubF.ObjVal(PubF.gHeaderLeft[6]), 60 * (lCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[6]), 30, 0, 23, UnityEngine.Color.yellow, PubF.gDefaultColor, 3, false, true);
                            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lLastRaceRunNo[k], 1))
                                DrawF.DrawSimpleTexture(PubF.TexPT_icon_First, 10 + PubF.ObjVal(PubF.gHeaderLeft[6]), 30 + 60 * (lCount - 1), 40, 30, true);
                            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lLastRaceRunNo[k], 2))
                                DrawF.DrawSimpleTexture(PubF.TexPT_icon_Second, 10 + PubF.ObjVal(PubF.gHeaderLeft[6]), 30 + 60 * (lCount - 1), 40, 30, true);
                            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lLastRaceRunNo[k], 3))
                                DrawF.DrawSimpleTexture(PubF.TexPT_icon_Third, 10 + PubF.ObjVal(PubF.gHeaderLeft[6]), 30 + 60 * (lCount - 1), 40, 30, true);
                            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lLastRaceRunNo[k], 4))
                                DrawF.DrawSimpleTexture(PubF.TexPT_icon_Fourth, 10 + PubF.ObjVal(PubF.gHeaderLeft[6]), 30 + 60 * (lCount - 1), 40, 30, true);
                            else
                                DrawF.DrawTextScroll(TxtF.Pub_RunNo + PubF.CStr(((object) (this.lLastRaceRunNo[k]))) + TxtF.Pub_RunNo2, 10 + PubF.ObjVal(PubF.gHeaderLeft[6]), 30 + 60 * (lCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[6]), 30, 0, 21, UnityEngine.Color.white, PubF.gDefaultColor, 3, false, true);
                        }
                        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lLastBet[k], true))
                            DrawF.DrawTextScroll("BET", 80 + PubF.ObjVal(PubF.gHeaderLeft[6]), 30 + 60 * (lCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[6]), 30, 1, 21, UnityEngine.Color.yellow, PubF.gDefaultColor, 3, false, true);
                    }
                    // The replay button, and its rectangle, are added for every row of the
                    // previous-count table. In the current-count table they appear only for races
                    // before RaceF.gRAIRacNo: with race 12 current, rows 1 to 11 get replay. Other
                    // rows keep the zero rectangle, so a click on them does nothing.
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 3) || lRacCount < RaceF.gRAICount || (lRacCount == RaceF.gRAICount && lCount < RaceF.gRAIRacNo))
                    {
                        DrawF.Draw_NewButtonDown(3, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[7]), 4 + 60 * (lCount - 1), 150, this.lMDRaceCard[lCount], true);
                        DrawF.DrawTextScroll(TxtF.Race_RaceReplay, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[7]), 60 * (lCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[7]), 60, 0, 22, UnityEngine.Color.black, PubF.gDefaultColor, 4, false, true);
                        this.ButRaceCard[lCount] = PubF.ARect(((int)(((lTex.x + 20) + PubF.ObjVal(PubF.gHeaderLeft[7])))), ((int)((((lTex.y + 130) + 60 * (lCount - 1)) - this.lRaceScrollPos.y))), 150, 60);
                    }
                }
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRaceListPage, 2))
            {
                // Page 2 shows the double-prize badge on both prize columns, under the same
                // condition as the race name badge.
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lRaceRunNo, 0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(CheckRacePrizeX2(k, RaceF.gRaceStartTime[lGroup, k]), true))
                {
                    DrawF.DrawSimpleTexture(PubF.TexSH_x2, (5 + PubF.ObjVal(PubF.gHeaderLeft[7]) + PubF.ObjVal(PubF.gHeaderWidth[7])) - PubF.TexSH_x2.width, 12 + 60 * (lCount - 1), true);
                    DrawF.DrawSimpleTexture(PubF.TexSH_x2, (5 + PubF.ObjVal(PubF.gHeaderLeft[8]) + PubF.ObjVal(PubF.gHeaderWidth[8])) - PubF.TexSH_x2.width, 12 + 60 * (lCount - 1), true);
                }
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRaceListPage, 3))
            {
                // The full-win tag comes from CheckFullWin, which reads the user's per-group
                // full-win list.
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.CheckFullWin(lGroup, k), true))
                    DrawF.DrawSimpleTexture(this.TexRC_icon_win_tag_w52, 10 + PubF.ObjVal(PubF.gHeaderLeft[2]), (lCount - 1) * 60, true);
                // A weight value of 126 shows fixed text. Any other value shows the selected
                // horse's weight from RaceF.CalHorseWT, but only when PubF.gHORID has more than
                // one entry.
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.gRaceWT[lGroup, k], 126))
                    DrawF.DrawTextScroll(TxtF.RaceList_WT126, 5 + PubF.ObjVal(PubF.gHeaderLeft[3]), 60 * (lCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[3]), 60, 0, 22, UnityEngine.Color.white, PubF.gDefaultColor, 3, false, true);
                else if (PubF.gHORID.length > 1)
                {
                    lWT = RaceF.CalHorseWT(MainScrF.gSelectHorseNo, RaceF.gRaceWT[lGroup, k], RaceF.gRaceClass[lGroup, k]);
                    DrawF.DrawTextScroll(TxtF.RaceList_HorseWT1 + PubF.CStr(((object) (lWT))) + TxtF.RaceList_HorseWT2, 5 + PubF.ObjVal(PubF.gHeaderLeft[3]), 60 * (lCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[3]), 60, 0, 22, UnityEngine.Color.white, PubF.gDefaultColor, 3, false, true);
                }
                // A condition button and its rectangle exist only for races with a condition
                // string. The label is the short text from getRaceCondition, which is empty for
                // codes that method does not list.
                if (RaceF.gRaceCondition[lGroup, k] != string.Empty)
                {
                    DrawF.Draw_NewButtonDown(3, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[4]), 4 + 60 * (lCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[4]), this.lMDRaceCondition[lCount], true);
                    DrawF.DrawTextScroll(this.getRaceCondition(lGroup, k, true), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[4]), 60 * (lCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[4]), 60, 0, 22, UnityEngine.Color.black, PubF.gDefaultColor, 4, false, true);
                    this.ButRaceCondition[lCount] = PubF.ARect(((int)(((lTex.x + 20) + PubF.ObjVal(PubF.gHeaderLeft[4])))), ((int)((((lTex.y + 130) + 60 * (lCount - 1)) - this.lRaceScrollPos.y))), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[4]), 60);
                }
            }
        }
        // Every BeginScrollView needs its matching EndScrollView before the next GUI call outside
        // the list.
        UnityEngine.GUI.EndScrollView();
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(1, 1, 1));
        // Runs while the registration dialog or the jockey selection is open. When
        // RaceF.CheckRegisterStop reports that the selected race has closed, it closes any message
        // box, tells the item and jockey windows to close, returns to the list and explains why.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListType, 1))
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListScreen, 4) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(SelectJockeyF.gShowSelectJockey, true))
            {
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.CheckRegisterStop(gSelectRacCount, gSelectRacNo), true))
                {
                    MsgBoxF.CloseMsgBox();
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(BuyItemF.gShowBuyItem, true))
                        BuyItemF.gCloseBuyItem = true;
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(SelectJockeyF.gShowSelectJockey, true))
                        SelectJockeyF.gCloseSelectJockey = true;
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListScreen, 4))
                        gRaceListScreen = 0;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Register_Message1"), 1);
                }
            }
        }
    }

    public virtual new void Draw_RaceWorld()
    {
        
    }

    public virtual new void Draw_RaceClassic()
    {
        
    }

    /// <summary>
    /// Draws the registration dialog for the race chosen in MouseUp, using gSelectGroup,
    /// gSelectRacNo and gSelectRacCount. getRegisterMsg sets lRegisterMessageNo before switching
    /// gRaceListScreen to 4, and that value picks the warning text. Only values 12 to 16 draw text,
    /// which are exactly the messages getRegisterMsg sends to this dialog.
    /// </summary>
    public virtual new void Draw_RegisterRace()
    {
        int lGroup = 1;
        int lRacNo = 0;
        int lInt = 0;
        int lClass = 0;
        int lLand = 0;
        int lDisitance = 0;
        int lSeries = 0;
        int lWT = 0;
        int lRegisterCredits = 0;
        int lRaceActionPoint = 0;
        int lRaceFirstPrize = 0;
        int lRaceSecondPrize = 0;
        string lDesc = string.Empty;
        int lY = 0;
        lGroup = gSelectGroup;
        lRacNo = gSelectRacNo;
        lInt = RaceF.gRaceInt[lGroup, lRacNo];
        lClass = RaceF.gRaceClass[lGroup, lRacNo];
        lLand = RaceF.gRaceLand[lGroup, lRacNo];
        lDisitance = RaceF.gRaceDistance[lGroup, lRacNo];
        lSeries = RaceF.gRaceSeries[lGroup, lRacNo];
        lWT = RaceF.gRaceWT[lGroup, lRacNo];
        lRegisterCredits = RaceF.getRegisterCredits(gSelectRacCount, lGroup, lRacNo, UserGroupF.gGroupInfo_ChampIn_Count, UserGroupF.gGroupInfo_ChampFight_Count);
        lRaceActionPoint = RaceF.gRaceActionPoint[lGroup, lRacNo];
        lRaceFirstPrize = RaceF.getRaceFirstPrize(gSelectRacCount, lGroup, lRacNo, UserGroupF.gGroupInfo_ChampIn_Count, UserGroupF.gGroupInfo_ChampFight_Count);
        lRaceSecondPrize = RaceF.getRaceSecondPrize(gSelectRacCount, lGroup, lRacNo, UserGroupF.gGroupInfo_ChampIn_Count, UserGroupF.gGroupInfo_ChampFight_Count);
        lDesc = RaceF.gRaceDesc[lGroup, lRacNo];
        DrawF.Draw_Dark_BG();
        UnityEngine.Vector4 lTex = DrawF.Draw_NewBox(2, 600, 400, true);
        // The close button is a 46-pixel square at the box's z and w corner. MouseUp tests it to
        // return to the list.
        this.ButRegisterRaceClose = PubF.ARect(((int)(lTex.z)), ((int)(lTex.w)), 46, 46);
        int lBarTop = (int)(lTex.y + 30);
        DrawF.Draw_NewBar(3, (int)(lTex.x + 30), lBarTop, 540, 46, string.Empty, 4, false);
        DrawF.DrawText(lDesc, (int)(lTex.x + 30), lBarTop, 540, 46, new UnityEngine.Vector3(1f, 1f, 0f), UnityEngine.Color.white, PubF.gDefaultColor, 4);
        // The rows are laid out top-down from lBarTop: the title bar, then fee and action points
        // 70 pixels lower, then weight 55 pixels lower, the advice area 55 pixels lower, and
        // finally the confirm button 110 pixels lower.
        lBarTop = lBarTop + 70;
        PubF.Draw_New_HeaderDetail(2, (int)(lTex.x + 30), lBarTop, 100, 150, false);
        DrawF.DrawText(TxtF.Race_RegisterFee, (int)(lTex.x + 30), lBarTop, 100, 46, new UnityEngine.Vector3(0.9f, 0.9f, 0f), UnityEngine.Color.white, PubF.gDefaultColor, 4);
        DrawF.DrawSimpleTexture(PubF.TexPT_Credits_icon, (int)(lTex.x + 140), lBarTop + 7);
        PubF.DrawNumber(PubF.CStr(((object) (lRegisterCredits))), (int)(lTex.x + 180), lBarTop, 150, 46, 3, UnityEngine.Color.yellow);
        PubF.Draw_New_HeaderDetail(2, (int)(lTex.x + 310), lBarTop, 100, 150, false);
        DrawF.DrawText(TxtF.RaceList_ActionPoint, (int)(lTex.x + 310), lBarTop, 100, 46, new UnityEngine.Vector3(0.9f, 0.9f, 0f), UnityEngine.Color.white, PubF.gDefaultColor, 4);
        DrawF.DrawSimpleTexture(PubF.TexPT_ActionPoint_icon, (int)(lTex.x + 420), lBarTop + 7);
        PubF.DrawNumber(PubF.CStr(((object) (lRaceActionPoint))), (int)(lTex.x + 460), lBarTop, 150, 46, 3, UnityEngine.Color.yellow);
        lBarTop = lBarTop + 55;
        PubF.Draw_New_HeaderDetail(2, (int)(lTex.x + 30), lBarTop, 100, 430, false);
        DrawF.DrawText(TxtF.Race_WT, (int)(lTex.x + 30), lBarTop, 100, 46, new UnityEngine.Vector3(0.9f, 0.9f, 0f), UnityEngine.Color.white, PubF.gDefaultColor, 4);
        // A weight value of 126 shows the weight label text instead of a number. Otherwise the
        // selected horse's computed weight is shown when PubF.gHORID has more than one entry.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lWT, 126))
            DrawF.DrawText(TxtF.Race_WT, (int)((lTex.x + 140)), lBarTop, 430, 46, new UnityEngine.Vector3(((float)0.900000035762787), ((float)0.900000035762787), 0), UnityEngine.Color.black, PubF.gDefaultColor, 3);
        else if (PubF.gHORID.length > 1)
        {
            lY = RaceF.CalHorseWT(MainScrF.gSelectHorseNo, lWT, lClass);
            DrawF.DrawText(TxtF.RaceList_NormalWT + " - " + TxtF.RaceList_HorseWT1 + " " + PubF.CStr(((object) (lY))) + " " + TxtF.RaceList_HorseWT2, (int)((lTex.x + 140)), lBarTop, 430, 46, new UnityEngine.Vector3(((float)0.900000035762787), ((float)0.900000035762787), 0), UnityEngine.Color.black, PubF.gDefaultColor, 3);
        }
        lBarTop = lBarTop + 55;
        PubF.Draw_New_HeaderDetail(2, (int)(lTex.x + 30), lBarTop, 100, 430, 92, false);
        DrawF.DrawText(TxtF.RaceList_TrainerAdvice2, (int)(lTex.x + 30), lBarTop, 100, 92, new UnityEngine.Vector3(0.9f, 0.9f, 0f), UnityEngine.Color.white, PubF.gDefaultColor, 4);
        // Message 12 fills in the race distance. Messages 13, 14 and 16 use two lines, 46 pixels
        // apart, and message 15 uses one line.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRegisterMessageNo, 12))
        {
            if (PubF.ObjVal(PubF.gHORMinDistance[MainScrF.gSelectHorseNo]) < lDisitance || !(PubF.ObjVal(PubF.gHORMaxDistance[MainScrF.gSelectHorseNo]) <= lDisitance))
                DrawF.DrawText(TxtF.getMsg("Register_Message12_1", PubF.CStr(((object) (lDisitance)))), (int)((lTex.x + 140)), lBarTop, 430, 46, new UnityEngine.Vector3(((float)0.900000035762787), ((float)0.900000035762787), 0), UnityEngine.Color.red, PubF.gDefaultColor, 3);
            else
                DrawF.DrawText(TxtF.getMsg("Register_Message12_1", PubF.CStr(((object) (lDisitance)))), (int)((lTex.x + 140)), lBarTop, 430, 46, new UnityEngine.Vector3(((float)0.900000035762787), ((float)0.900000035762787), 0), UnityEngine.Color.red, PubF.gDefaultColor, 3);
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRegisterMessageNo, 13))
        {
            DrawF.DrawText(TxtF.getMsg("Register_Message13_1"), (int)((lTex.x + 140)), lBarTop, 430, 50, new UnityEngine.Vector3(((float)0.900000035762787), ((float)0.900000035762787), 0), UnityEngine.Color.red, PubF.gDefaultColor, 3);
            DrawF.DrawText(TxtF.getMsg("Register_Message13_2"), (int)((lTex.x + 140)), (lBarTop + 46), 430, 42, new UnityEngine.Vector3(((float)0.900000035762787), ((float)0.900000035762787), 0), UnityEngine.Color.red, PubF.gDefaultColor, 3);
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRegisterMessageNo, 14))
        {
            DrawF.DrawText(TxtF.getMsg("Register_Message14_1"), (int)((lTex.x + 140)), lBarTop, 430, 50, new UnityEngine.Vector3(((float)0.900000035762787), ((float)0.900000035762787), 0), UnityEngine.Color.red, PubF.gDefaultColor, 3);
            DrawF.DrawText(TxtF.getMsg("Register_Message14_2"), (int)((lTex.x + 140)), (lBarTop + 46), 430, 42, new UnityEngine.Vector3(((float)0.900000035762787), ((float)0.900000035762787), 0), UnityEngine.Color.red, PubF.gDefaultColor, 3);
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRegisterMessageNo, 15))
            DrawF.DrawText(TxtF.getMsg("Register_Message15"), (int)((lTex.x + 140)), lBarTop, 430, 46, new UnityEngine.Vector3(((float)0.900000035762787), ((float)0.900000035762787), 0), UnityEngine.Color.red, PubF.gDefaultColor, 3);
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRegisterMessageNo, 16))
        {
            DrawF.DrawText(TxtF.getMsg("Register_Message16_1"), (int)((lTex.x + 140)), lBarTop, 430, 50, new UnityEngine.Vector3(((float)0.900000035762787), ((float)0.900000035762787), 0), UnityEngine.Color.red, PubF.gDefaultColor, 3);
            DrawF.DrawText(TxtF.getMsg("Register_Message16_2"), (int)((lTex.x + 140)), (lBarTop + 46), 430, 42, new UnityEngine.Vector3(((float)0.900000035762787), ((float)0.900000035762787), 0), UnityEngine.Color.red, PubF.gDefaultColor, 3);
        }
        lBarTop = lBarTop + 110;
        // The confirm button is drawn with the entry fee. Its rectangle is tested by MouseDown for
        // the pressed look and by MouseUp to run CheckRegisterValid.
        this.ButRegisterRaceConfirm = DrawF.Draw_NewButtonDown(11, (int)(lTex.x + 225), lBarTop, 150, lRegisterCredits, this.lMDRegisterRaceConfirm);
    }

    /// <summary>
    /// Maps a race's exact condition code to a localized text, short or long depending on lShort.
    /// Only the five codes listed here have texts; any other code, including a partial match,
    /// returns an empty string.
    /// </summary>
    public virtual new string getRaceCondition(int lGroup, int lRacNo, bool lShort)
    {
        string lCondition = string.Empty;
        int Index = 0;
        if (RaceF.gRaceCondition[lGroup, lRacNo] == "A3/")
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lShort, true))
                lCondition = TxtF.getMsg("Register_ShortCondition10");
            else
                lCondition = TxtF.getMsg("Register_Condition10");
        }
        else if (RaceF.gRaceCondition[lGroup, lRacNo] == "A4/")
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lShort, true))
                lCondition = TxtF.getMsg("Register_ShortCondition11");
            else
                lCondition = TxtF.getMsg("Register_Condition11");
        }
        else if (RaceF.gRaceCondition[lGroup, lRacNo] == "W1/A2/")
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lShort, true))
                lCondition = TxtF.getMsg("Register_ShortCondition12");
            else
                lCondition = TxtF.getMsg("Register_Condition12");
        }
        else if (RaceF.gRaceCondition[lGroup, lRacNo] == "W1/A3+/")
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lShort, true))
                lCondition = TxtF.getMsg("Register_ShortCondition13");
            else
                lCondition = TxtF.getMsg("Register_Condition13");
        }
        else if (RaceF.gRaceCondition[lGroup, lRacNo] == "G1/A3+/")
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lShort, true))
                lCondition = TxtF.getMsg("Register_ShortCondition14");
            else
                lCondition = TxtF.getMsg("Register_Condition14");
        }
        else
            lCondition = string.Empty;
        return lCondition;
    }

    /// <summary>
    /// Handles a pointer release. isPress is cleared first, and each check runs only while it is
    /// still false, so the first matching button in this order takes the release and the rest are
    /// skipped. On screen 0 the list buttons are active; on screen 4 only the dialog buttons are.
    /// The water-effect area is tried last on either screen.
    /// </summary>
    public virtual new void MouseUp()
    {
        int lRacCount = default(int);
        System.DateTime _lDSTime = System.DateTime.Now;
        this.lPressPos = ControlF.MouseUpEvent();
        this.isPress = false;
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListScreen, 0))
        {
            // The action-point button opens the recovery window. The credits and coin buttons only
            // show a not-available message.
            if (!this.isPress && ControlF.isMouseUp(PubF.ButAddActionPoint, this.lPressPos.x, this.lPressPos.y))
            {
                RecoverAPF.Start_RecoverAP();
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                this.isPress = true;
            }
            if (!this.isPress && ControlF.isMouseUp(PubF.ButAddCredits, this.lPressPos.x, this.lPressPos.y))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                this.isPress = true;
            }
            if (!this.isPress && ControlF.isMouseUp(PubF.ButAddCoin, this.lPressPos.x, this.lPressPos.y))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                this.isPress = true;
            }
            // Leaving while gNewUser is 39 moves it to 40 and switches the list type to 2 before
            // the scene change, so the next list opened uses that type.
            if (!this.isPress && ControlF.isMouseUp(this.ButBack, this.lPressPos.x, this.lPressPos.y))
            {
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gNewUser, 39))
                {
                    PubF.gNewUser = 40;
                    gRaceListType = 2;
                }
                this.Back_Process();
                SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                this.isPress = true;
            }
            // Detail cycles the column pages 1 → 2 → 3 → 1.
            if (!this.isPress && ControlF.isMouseUp(this.ButDetail, this.lPressPos.x, this.lPressPos.y))
            {
                this.lRaceListPage = this.lRaceListPage + 1;
                if (this.lRaceListPage > 3)
                    this.lRaceListPage = 1;
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                this.isPress = true;
            }
            if (!this.isPress && ControlF.isMouseUp(this.ButHorseListMode, this.lPressPos.x, this.lPressPos.y))
            {
                HorseListF.Start_HorseList();
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                this.isPress = true;
            }
            // The help button reacts only while PubF.gAllowUserRecover is true, and then it only
            // plays a sound.
            if (!this.isPress && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gAllowUserRecover, true) && ControlF.isMouseUp(this.ButHelp, this.lPressPos.x, this.lPressPos.y))
            {
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                this.isPress = true;
            }
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListType, 1))
            {
                // Switching tabs sets the scroll position and selected row the same way Init does,
                // so a tab always opens at its remembered race.
                if (!this.isPress && ControlF.isMouseUp(this.ButTimeTable, this.lPressPos.x, this.lPressPos.y))
                {
                    this.lRaceScrollPos.y = 0;
                    this.lSelectRaceNo = 1;
                    gSelectTimeTable = 1;
                    SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                    this.isPress = true;
                }
                if (!this.isPress && ControlF.isMouseUp(this.ButCurrentRace, this.lPressPos.x, this.lPressPos.y))
                {
                    this.lRaceScrollPos.y = 60 * (gCurSelectRaceNo - 1);
                    this.lSelectRaceNo = gCurSelectRaceNo;
                    gSelectTimeTable = 2;
                    SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                    this.isPress = true;
                }
                if (!this.isPress && ControlF.isMouseUp(this.ButLastRace, this.lPressPos.x, this.lPressPos.y))
                {
                    this.lRaceScrollPos.y = 60 * (gLastSelectRaceNo - 1);
                    this.lSelectRaceNo = gLastSelectRaceNo;
                    gSelectTimeTable = 3;
                    SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                    this.isPress = true;
                }
                // A card click counts only when the release point is also inside the visible list
                // area; row rectangles can reach past that area after scrolling. In time table 1,
                // rows after the first store the race and call getRegisterMsg in full mode, which
                // either opens the dialog or shows a message. Every other row opens the race card
                // with default betting turned off.
                if (!this.isPress && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRaceListPage, 1))
                {
                    lRacCount = 1;
                    for (; lRacCount < Extensions.get_length(this.ButRaceCard); lRacCount++)
                    {
                        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.CheckInArea(this.lPressPos, this.lRaceScrollDispArea), true) && ControlF.isMouseUp(this.ButRaceCard[lRacCount], this.lPressPos.x, this.lPressPos.y))
                        {
                            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 1) && lRacCount > 1)
                            {
                                UnityEngine.Debug.Log("lCurRacCount=" + this.lCurRacCount[lRacCount].ToString() + "/" + this.lCurRacNo[lRacCount].ToString());
                                gSelectRacCount = this.lCurRacCount[lRacCount];
                                gSelectGroup = RaceF.CheckGroupFromRacCount(gSelectRacCount);
                                gSelectRacNo = this.lCurRacNo[lRacCount];
                                this.getRegisterMsg(this.lCurRacCount[lRacCount], this.lCurRacNo[lRacCount], lRacCount, false);
                            }
                            else
                            {
                                RaceCardF.gRaceCardDefaultBet = false;
                                this.PrepareRaceCard(lRacCount);
                            }
                            SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                            this.isPress = true;
                            break;
                        }
                    }
                }
                if (!this.isPress && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRaceListPage, 1))
                {
                    lRacCount = 1;
                    for (; lRacCount < Extensions.get_length(this.ButRaceSeries); lRacCount++)
                    {
                        // The series window opens only for series numbers 1 to 9. The group and
                        // race are read from lRaceGroup and lRaceNo, which Draw_RaceList filled
                        // for every row.
                        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.CheckInArea(this.lPressPos, this.lRaceScrollDispArea), true) && RaceF.gRaceSeries[this.lRaceGroup[lRacCount], this.lRaceNo[lRacCount]] > 0 && RaceF.gRaceSeries[this.lRaceGroup[lRacCount], this.lRaceNo[lRacCount]] <= 9 && ControlF.isMouseUp(this.ButRaceSeries[lRacCount], this.lPressPos.x, this.lPressPos.y))
                        {
                            RaceSeriesF.Start_Series(RaceF.gRaceSeries[this.lRaceGroup[lRacCount], this.lRaceNo[lRacCount]]);
                            SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                            this.isPress = true;
                            break;
                        }
                    }
                }
                // On page 3 a condition button shows the long condition text in a message box.
                if (!this.isPress && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.lRaceListPage, 3) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.CheckInArea(this.lPressPos, this.lRaceScrollDispArea), true))
                {
                    lRacCount = 1;
                    for (; lRacCount < Extensions.get_length(this.ButRaceCondition); lRacCount++)
                    {
                        if (ControlF.isMouseUp(this.ButRaceCondition[lRacCount], this.lPressPos.x, this.lPressPos.y))
                        {
                            MsgBoxF.Start_MsgBox(this.getRaceCondition(this.lRaceGroup[lRacCount], this.lRaceNo[lRacCount], false), 1);
                            SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                            this.isPress = true;
                            break;
                        }
                    }
                }
            }
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListScreen, 4))
        {
            // Confirm closes the dialog and starts jockey selection in mode 1 or 2 only when
            // CheckRegisterValid passes. On failure that method has already shown a message or the
            // recovery window. The sound plays either way.
            if (!this.isPress && ControlF.isMouseUp(this.ButRegisterRaceConfirm, this.lPressPos.x, this.lPressPos.y))
            {
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.CheckRegisterValid(), true))
                {
                    gRaceListScreen = 0;
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListType, 1))
                        SelectJockeyF.Start_SelectJockey(1);
                    else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListType, 2) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectSingleList, 1))
                        SelectJockeyF.Start_SelectJockey(2);
                }
                SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                this.isPress = true;
            }
            if (!this.isPress && ControlF.isMouseUp(this.ButRegisterRaceClose, this.lPressPos.x, this.lPressPos.y))
            {
                gRaceListScreen = 0;
                SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                this.isPress = true;
            }
        }
        // A release on the shared water area records the release point and sets
        // PubF.gWaterInterval to 250, whatever the screen.
        if (!this.isPress && ControlF.isMouseUp(PubF.ButWater, this.lPressPos.x, this.lPressPos.y))
        {
            PubF.gWaterInterval = 250;
            PubF.gWaterLeft = ((int)(this.lPressPos.x));
            PubF.gWaterTop = ((int)(this.lPressPos.y));
            this.isPress = true;
        }
    }

    /// <summary>
    /// Records which buttons are held so the next draw shows them pressed. The row flags are all
    /// cleared first and set again only when the press is inside the visible list area, so a row's
    /// rectangle outside that area never looks pressed. Every RaceF.gMDRaceWorld flag from index 1
    /// is cleared on list presses too.
    /// </summary>
    public virtual new void MouseDown()
    {
        int i = 0;
        this.lPressPos = ControlF.MouseDownEvent();
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListScreen, 0))
        {
            this.lMDBack = ControlF.isMouseDown(this.ButBack, this.lPressPos.x, this.lPressPos.y);
            this.lMDDetail = ControlF.isMouseDown(this.ButDetail, this.lPressPos.x, this.lPressPos.y);
            this.lMDHorseListMode = ControlF.isMouseDown(this.ButHorseListMode, this.lPressPos.x, this.lPressPos.y);
            this.lMDHelp = ControlF.isMouseDown(this.ButHelp, this.lPressPos.x, this.lPressPos.y);
            this.lMDTimeTable = ControlF.isMouseDown(this.ButTimeTable, this.lPressPos.x, this.lPressPos.y);
            this.lMDCurrentRace = ControlF.isMouseDown(this.ButCurrentRace, this.lPressPos.x, this.lPressPos.y);
            this.lMDLastRace = ControlF.isMouseDown(this.ButLastRace, this.lPressPos.x, this.lPressPos.y);
            i = 1;
            for (; i < Extensions.get_length(this.lMDRaceCard); i++)
            {
                this.lMDRaceCard[i] = false;
                this.lMDRaceSeries[i] = false;
                this.lMDRaceCondition[i] = false;
            }
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.CheckInArea(this.lPressPos, this.lRaceScrollDispArea), true))
            {
                i = 1;
                for (; i < Extensions.get_length(this.lMDRaceCard); i++)
                    this.lMDRaceCard[i] = ControlF.isMouseDown(this.ButRaceCard[i], this.lPressPos.x, this.lPressPos.y);
                i = 1;
                for (; i < Extensions.get_length(this.lMDRaceSeries); i++)
                    this.lMDRaceSeries[i] = ControlF.isMouseDown(this.ButRaceSeries[i], this.lPressPos.x, this.lPressPos.y);
                i = 1;
                for (; i < Extensions.get_length(this.lMDRaceCondition); i++)
                    this.lMDRaceCondition[i] = ControlF.isMouseDown(this.ButRaceCondition[i], this.lPressPos.x, this.lPressPos.y);
            }
            i = 1;
            for (; i < RaceF.gMDRaceWorld.length; i++)
                RaceF.gMDRaceWorld[i] = false;
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListScreen, 4))
            this.lMDRegisterRaceConfirm = ControlF.isMouseDown(this.ButRegisterRaceConfirm, this.lPressPos.x, this.lPressPos.y);
    }

    /// <summary>
    /// Applies at most one drag step per frame: Update sets ControlF.gMouseMove, and this method
    /// clears it after use. On the list screen with list type 1, the value ControlF.isMouseMove
    /// returns for the visible list area is added to the vertical scroll position.
    /// </summary>
    public virtual new void MouseMove()
    {
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(ControlF.gMouseMove, true))
        {
            this.lPressPos = ControlF.MouseMoveEvent();
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListScreen, 0))
            {
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListType, 1))
                    this.lRaceScrollPos.y = this.lRaceScrollPos.y + ControlF.isMouseMove(PubF.ARect(((int)(this.lRaceScrollDispArea.x)), ((int)(this.lRaceScrollDispArea.y)), ((int)(this.lRaceScrollDispArea.width)), ((int)(this.lRaceScrollDispArea.height))), this.lPressPos.x, this.lPressPos.y);
            }

            ControlF.gMouseMove = false;
        }
    }

    /// <summary>
    /// Linear search of the registration arrays from index 1 for an entry matching both the race
    /// count and the race number. It returns false when the arrays hold nothing past slot 0.
    /// </summary>
    public virtual new bool CheckRegister(long lRacCount, int lRacNo)
    {
        bool lReturn = false;
        for (int i = 1; Boo.Lang.Runtime.RuntimeServices.ToBool(i < Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORRegisterRaceCount.length)); i++)
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceCount[i], lRacCount) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceNo[i], lRacNo))
            {
                lReturn = true;
                break;
            }
        }
        return lReturn;
    }

    /// <summary>
    /// Opens the race card for a row. Time table 1 only reaches here for row 1, which means the
    /// current race and skips the action-point check. Tables 2 and 3 use the row as the race number
    /// in the current or previous count and remember it for the next visit. When the card already
    /// loaded in RaceCardF is type 1 with the same count and race, the scene loads directly.
    /// Otherwise the RaceCardF selection is set and a network request of type R02 is started, or
    /// the recovery window opens when action points are too low.
    /// </summary>
    public virtual new void PrepareRaceCard(int x)
    {
        long lRacCount = default(long);
        int lRacNo = default(int);
        bool isSpecialFind = false;
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 1))
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(x, 1))
            {
                isSpecialFind = true;
                lRacCount = RaceF.gRAICount;
                lRacNo = RaceF.gRAIRacNo;
            }
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 2))
        {
            lRacCount = RaceF.gRAICount;
            lRacNo = x;
            gCurSelectRaceNo = x;
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectTimeTable, 3))
        {
            lRacCount = RaceF.gRAICount - 1L;
            lRacNo = x;
            gLastSelectRaceNo = x;
        }
        if (RaceCardF.gRaceCardRaceType != 1 || RaceCardF.gRaceCardCount != lRacCount || RaceCardF.gRaceCardRacNo != lRacNo)
        {
            if (PubF.getCurActionPoint() < PubF.gViewRacingActionPoint && !isSpecialFind)
                RecoverAPF.Start_RecoverAP();
            else
            {
                RaceCardF.gRaceCardCount = lRacCount;
                RaceCardF.gRaceCardGroup = RaceF.CheckGroupFromRacCount(RaceCardF.gRaceCardCount);
                RaceCardF.gRaceCardRacNo = lRacNo;
                RaceCardF.gRaceCardServerNo = SaveDataF.getRaceServerNo(RaceCardF.gRaceCardCount, RaceCardF.gRaceCardRacNo);
                UnityEngine.Debug.Log("RaceCardF.gRaceCardServerNo=" + (RaceCardF.gRaceCardServerNo.ToString()));
                NetProcessF.gNetProcessStart = true;
                NetProcessF.gConnectType = "R02";
            }
        }
        else
        {
            RaceF.gRaceStartCur = RaceF.CheckRacingStart();
            RaceCardF.gRaceCardRaceType = 1;
            LoadingBoxF.GoScene("RaceCard");
        }
    }

    /// <summary>
    /// Caches results for races 1 to 70 of the current and previous race counts. Each stored result
    /// string is split on PubF.gSep; field 0 is the finishing position and field 1 is the horse
    /// name. The split goes through the shared PubF.gArr, which this method overwrites.
    /// </summary>
    public virtual new void getRaceResultFromData()
    {
        string szResult = string.Empty;
        int lNo = 0;
        int szResultNo = 0;
        lNo = 1;
        for (; lNo < this.lCurRaceRunNo.Length; lNo++)
        {
            szResult = SaveDataF.getRaceResult(RaceF.gRAICount, lNo);
            PubF.gArr = PubF.getData2(szResult, PubF.gSep);
            szResultNo = 0;
            this.lCurRaceRunNo[lNo] = ((int)(PubF.ArrayNum(PubF.gArr, szResultNo)));
            szResultNo = szResultNo + 1;
            this.lCurHorseName[lNo] = ((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, szResultNo, true), typeof(string))));
            szResultNo = szResultNo + 1;
        }
        lNo = 1;
        for (; lNo < this.lLastRaceRunNo.Length; lNo++)
        {
            szResult = SaveDataF.getRaceResult(RaceF.gRAICount - 1L, lNo);
            PubF.gArr = PubF.getData2(szResult, PubF.gSep);
            szResultNo = 0;
            this.lLastRaceRunNo[lNo] = ((int)(PubF.ArrayNum(PubF.gArr, szResultNo)));
            szResultNo = szResultNo + 1;
            this.lLastHorseName[lNo] = ((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, szResultNo, true), typeof(string))));
            szResultNo = szResultNo + 1;
        }
        lNo = 1;
        for (; lNo < this.lCurBet.Length; lNo++)
        {
            // A bet counts as placed when a non-empty value is stored under the key made from the
            // race count, "B" and the race number. Count 123 and race 5 give the key "123B5".
            szResult = SaveDataF.getKey(PubF.CStr(((object) (RaceF.gRAICount))) + "B" + PubF.CStr(((object) (lNo))));
            if (szResult != string.Empty)
                this.lCurBet[lNo] = true;
            else
                this.lCurBet[lNo] = false;
        }
        lNo = 1;
        for (; lNo < this.lLastBet.Length; lNo++)
        {
            szResult = SaveDataF.getKey(PubF.CStr(((object) (RaceF.gRAICount - 1L))) + "B" + PubF.CStr(((object) (lNo))));
            if (szResult != string.Empty)
                this.lLastBet[lNo] = true;
            else
                this.lLastBet[lNo] = false;
        }
    }

    /// <summary>
    /// Works out the selected horse's registration state for one race and either draws it in the
    /// row (lShortMsg true) or acts on it (false). The rules run in order and the first match wins.
    /// lMsg 0 means nothing is drawn or shown. lMsgLen groups the outcomes: 1 registration allowed,
    /// 2 allowed with a warning, 3 blocked, 4 registered with another horse, 5 already registered
    /// with this horse. The method does nothing when PubF.gHORID has one entry or fewer.
    /// </summary>
    public virtual new void getRegisterMsg(long lRacCount, int lRacNo, int x, bool lShortMsg)
    {
        string lMOT_MatchMsg = string.Empty;
        int lMsg = 0;
        int lMsgLen = 0;
        string lJockeyName = string.Empty;
        int lRegisterNo = 0;
        int lGroup = 1;
        lGroup = RaceF.CheckGroupFromRacCount(lRacCount);
        if (PubF.gHORID.length > 1)
        {
            // A horse bound to another race count by gHORCoinChamp_Count is skipped silently. A
            // bound horse is also skipped for races with gRaceInt 1, and so are horses that
            // RaceF.CheckisRacing reports as racing, or that have training value 8 once their
            // training month reaches PubF.gNoofWeek.
            if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORCoinChamp_Count[MainScrF.gSelectHorseNo], 0) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORCoinChamp_Count[MainScrF.gSelectHorseNo], lRacCount))
                lMsg = 0;
            else if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORCoinChamp_Count[MainScrF.gSelectHorseNo], 0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.gRaceInt[lGroup, lRacNo], 1))
                lMsg = 0;
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.CheckisRacing(MainScrF.gSelectHorseNo), 1))
                lMsg = 0;
            else if (!(PubF.ObjVal(PubF.gHORTrainMonth[MainScrF.gSelectHorseNo]) < PubF.gNoofWeek) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORTrain1[MainScrF.gSelectHorseNo], 8))
                lMsg = 0;
            else if (RaceF.CheckUserRegister(lRacCount, lRacNo) > 0 || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.CheckHorseRegister(MainScrF.gSelectHorseNo), true))
            {
                lRegisterNo = RaceF.CheckUserRegister(lRacCount, lRacNo);
                if (!(PubF.ObjVal(PubF.gHORRegisterJOC_ID[lRegisterNo]) <= 0) && !(PubF.ObjVal(PubF.gHORRegisterJOC_ID[lRegisterNo]) >= Extensions.get_length(JockeyF.gJOCName)))
                    lJockeyName = JockeyF.gJOCName[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORRegisterJOC_ID[lRegisterNo])];
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lRegisterNo, MainScrF.gSelectHorseNo))
                {
                    lMsg = 2;
                    lMsgLen = 5;
                    lMOT_MatchMsg = TxtF.getMsg("Register_Message2", ((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.gHORName[lRegisterNo], typeof(string)))), lJockeyName);
                }
                else if (lRegisterNo > 0)
                {
                    lMOT_MatchMsg = TxtF.getMsg("Register_Message3", ((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.gHORName[lRegisterNo], typeof(string)))), lJockeyName);
                    lMsg = 3;
                    lMsgLen = 4;
                }
            }
            else if (PubF.getActualAge(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORAge[MainScrF.gSelectHorseNo])) >= 10)
                lMsg = 0;
            else if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORRegisterMonth[MainScrF.gSelectHorseNo], 0))
                lMsg = 0;
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.CheckRegisterStop(lRacCount, lRacNo), true))
            {
                lMsg = 1;
                lMsgLen = 3;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.gRaceInt[lGroup, lRacNo], 1) && !(PubF.ObjVal(PubF.gHORPoint[MainScrF.gSelectHorseNo]) >= 115))
            {
                lMsg = 4;
                lMsgLen = 3;
                lMOT_MatchMsg = TxtF.getMsg("Register_Message4", PubF.gHORPoint[MainScrF.gSelectHorseNo].ToString());
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.gRaceClass[lGroup, lRacNo], 8) && !(PubF.ObjVal(PubF.gHORPoint[MainScrF.gSelectHorseNo]) >= 105))
            {
                lMsg = 5;
                lMsgLen = 3;
                lMOT_MatchMsg = TxtF.getMsg("Register_Message5", PubF.gHORPoint[MainScrF.gSelectHorseNo].ToString());
            }
            else if (PubF.inStr(RaceF.gRaceCondition[lGroup, lRacNo], "F") > 0 && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORSex[MainScrF.gSelectHorseNo], "F"))
            {
                lMsg = 6;
                lMsgLen = 3;
            }
            else if (PubF.inStr(RaceF.gRaceCondition[lGroup, lRacNo], "A4/") > 0 && PubF.getActualAge(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORAge[MainScrF.gSelectHorseNo])) != 4)
            {
                lMsg = 10;
                lMsgLen = 3;
            }
            else if (PubF.inStr(RaceF.gRaceCondition[lGroup, lRacNo], "A3+/") > 0 && PubF.getActualAge(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORAge[MainScrF.gSelectHorseNo])) < 3)
            {
                lMsg = 10;
                lMsgLen = 3;
            }
            else if (PubF.inStr(RaceF.gRaceCondition[lGroup, lRacNo], "A3/") > 0 && PubF.getActualAge(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORAge[MainScrF.gSelectHorseNo])) != 3)
            {
                lMsg = 10;
                lMsgLen = 3;
            }
            else if (PubF.inStr(RaceF.gRaceCondition[lGroup, lRacNo], "A2/") > 0 && PubF.getActualAge(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORAge[MainScrF.gSelectHorseNo])) != 2)
            {
                lMsg = 10;
                lMsgLen = 3;
            }
            else if (PubF.inStr(RaceF.gRaceCondition[lGroup, lRacNo], "G1") > 0 && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORG1[MainScrF.gSelectHorseNo], 0))
            {
                lMsg = 7;
                lMsgLen = 3;
            }
            else if (PubF.inStr(RaceF.gRaceCondition[lGroup, lRacNo], "W1") > 0 && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORFirst[MainScrF.gSelectHorseNo], 0))
            {
                lMsg = 8;
                lMsgLen = 3;
            }
            else if (PubF.inStr(RaceF.gRaceCondition[lGroup, lRacNo], "W2") > 0 && !(PubF.ObjVal(PubF.gHORFirst[MainScrF.gSelectHorseNo]) > 1))
            {
                lMsg = 9;
                lMsgLen = 3;
            }
            else if (!RaceF.CheckRaceDistance(MainScrF.gSelectHorseNo, RaceF.gRaceDistance[lGroup, lRacNo]))
            {
                lMsg = 12;
                lMsgLen = 2;
                lMOT_MatchMsg = TxtF.getMsg("Register_Message12", PubF.CStr(((object) (PubF.gHORDistance[MainScrF.gSelectHorseNo]))), PubF.CStr(((object) (RaceF.gRaceDistance[lGroup, lRacNo]))));
            }
            else if (!(PubF.ObjVal(PubF.gHORAllowTrain[MainScrF.gSelectHorseNo]) < 100))
            {
                lMsg = 13;
                lMsgLen = 2;
            }
            else if (!(PubF.ObjVal(PubF.gHORFit[MainScrF.gSelectHorseNo]) > 70))
            {
                lMsg = 16;
                lMsgLen = 2;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.CalHorseWT(MainScrF.gSelectHorseNo, RaceF.gRaceWT[lGroup, lRacNo], RaceF.gRaceClass[lGroup, lRacNo]), 133))
            {
                lMsg = 14;
                lMsgLen = 2;
                lMOT_MatchMsg = TxtF.getMsg("Register_Message14", "133");
            }
            else
            {
                lMsg = 15;
                lMsgLen = 1;
            }
            // In short mode, a plain registration gets style-2 button art that is highlighted only
            // when gNewUser is 0 and the blink timer is at 200 ms or more. Warnings and the
            // already-registered state get style 3, with gray text for warnings and red text for
            // the other two. Blocked and other-horse states get gray text.
            if (lMsg != 0)
            {
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lShortMsg, true))
                {
                    if (lMsgLen == 1 || lMsgLen == 2 || lMsgLen == 5)
                    {
                        if (lMsgLen == 1)
                            DrawF.Draw_NewButtonDown(2, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[7]), 4 + 60 * (x - 1), 150, this.lMDRaceCard[x], true, PubF.gNewUser == 0 && !(this.lRegisterLightInterval < 200));
                        else
                            DrawF.Draw_NewButtonDown(3, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[7]), 4 + 60 * (x - 1), 150, this.lMDRaceCard[x], true);
                        if (lMsgLen == 2)
                            DrawF.DrawTextScroll(TxtF.Race_RegisterMessage[lMsg], Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[7]), 60 * (x - 1), 150, 60, 0, 22, UnityEngine.Color.gray, PubF.gDefaultColor, 4, false, true);
                        else
                            DrawF.DrawTextScroll(TxtF.Race_RegisterMessage[lMsg], Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[7]), 60 * (x - 1), 150, 60, 0, 22, UnityEngine.Color.red, PubF.gDefaultColor, 4, false, true);
                    }
                    else if (lMsgLen == 3 || lMsgLen == 4)
                    {
                        DrawF.Draw_NewButtonDown(3, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[7]), 4 + 60 * (x - 1), 150, this.lMDRaceCard[x], true);
                        DrawF.DrawTextScroll(TxtF.Race_RegisterMessage[lMsg], Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[7]), 60 * (x - 1), 150, 60, 0, 22, UnityEngine.Color.gray, PubF.gDefaultColor, 4, false, true);
                    }
                }
                else if (lMsgLen == 1 || lMsgLen == 2)
                {
                    this.lRegisterMessageNo = lMsg;
                    gRaceListScreen = 4;
                }
                else
                {
                    if (lMOT_MatchMsg == string.Empty)
                        lMOT_MatchMsg = TxtF.getMsg("Register_Message" + PubF.CStr(((object) (lMsg))));
                    MsgBoxF.Start_MsgBox(lMOT_MatchMsg, 1);
                }
            }
        }
    }

    /// <summary>
    /// Counts entries in the selected horse's king-horse list as (length − 1) / 8 with integer
    /// division. A 17-character list gives 2, and an empty list gives 0.
    /// </summary>
    public virtual new int getNoofKingHorseRace()
    {
        return (PubF.Len(((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.gHORKingHorseList[MainScrF.gSelectHorseNo], typeof(string))))) - 1) / 8;
    }

    /// <summary>
    /// Checks the selected race before jockey selection. Costs come from RaceF tables for list type
    /// 1, or from the RaceF.gRAW_* tables for list type 2 with single list 1; otherwise both costs
    /// stay 0. The checks run in order (registration stopped, for type 1 only, then action points,
    /// then credits), and the first failure shows its message and returns false.
    /// </summary>
    public virtual new bool CheckRegisterValid()
    {
        bool lReturn = true;
        int lMyActionPoint = 0;
        int lMyCredits = 0;
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListType, 1))
        {
            lMyActionPoint = RaceF.gRaceActionPoint[gSelectGroup, gSelectRacNo];
            lMyCredits = RaceF.getRegisterCredits(gSelectRacCount, gSelectGroup, gSelectRacNo, UserGroupF.gGroupInfo_ChampIn_Count, UserGroupF.gGroupInfo_ChampFight_Count);
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListType, 2) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectSingleList, 1))
        {
            lMyActionPoint = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(RaceF.gRAW_ActionPoint[gSelectWorldRacNo]);
            lMyCredits = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(RaceF.gRAW_RegisterCredits[gSelectWorldRacNo]);
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gRaceListType, 1) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.CheckRegisterStop(gSelectRacCount, gSelectRacNo), true))
        {
            lReturn = false;
            MsgBoxF.Start_MsgBox(TxtF.getMsg("Register_Message1"), 1);
        }
        else if (PubF.getCurActionPoint() < lMyActionPoint)
        {
            lReturn = false;
            RecoverAPF.Start_RecoverAP();
        }
        else if (PubF.gCredits < lMyCredits)
        {
            lReturn = false;
            MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCredits", PubF.CStr(((object) (PubF.gCredits)))), 1);
        }
        return lReturn;
    }

    /// <summary>
    /// True only while the double-prize event flag is 1, its gift list is non-empty, the race start
    /// formatted by PubF.DateToStr falls strictly between the start and end date strings, and the
    /// race number appears in the gift list wrapped in commas. With the list ",3,12,", race 12
    /// matches but race 1 does not, because ",1," is not present.
    /// </summary>
    public static bool CheckRacePrizeX2(int lRacNo, System.DateTime lRaceStartTime)
    {
        bool lReturn = false;
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gEVE_DoublePrize, 1) && PubF.gEVE_DoublePrize_Gift != string.Empty && PubF.gEVE_DoublePrize_StartDate.CompareTo(PubF.DateToStr(lRaceStartTime)) < 0 && PubF.gEVE_DoublePrize_EndDate.CompareTo(PubF.DateToStr(lRaceStartTime)) > 0 && PubF.inStr(PubF.gEVE_DoublePrize_Gift, "," + PubF.CStr(((object) (lRacNo))) + ",") > 0)
            lReturn = true;
        return lReturn;
    }

    /// <summary>
    /// True while the series event flag is 1, the race start string falls strictly between the
    /// event's date strings, and the race's series equals either event series number.
    /// </summary>
    public static bool CheckSeriesHorse(int lGroup, int lRacNo, System.DateTime lRaceStartTime)
    {
        bool lReturn = false;
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gEVE_Series, 1) && PubF.gEVE_Series_StartDate.CompareTo(PubF.DateToStr(lRaceStartTime)) < 0 && PubF.gEVE_Series_EndDate.CompareTo(PubF.DateToStr(lRaceStartTime)) > 0)
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.gRaceSeries[lGroup, lRacNo], PubF.gEVE_Series_No1) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RaceF.gRaceSeries[lGroup, lRacNo], PubF.gEVE_Series_No2))
                lReturn = true;
        }
        return lReturn;
    }

    /// <summary>
    /// Looks for the race number in the user's full-win list for groups 1 to 4; any other group
    /// gives false. The list is read as two-character numbers from positions 1, 3, 5 and so on, so
    /// "030512" holds races 3, 5 and 12 and race 5 matches.
    /// </summary>
    public virtual new bool CheckFullWin(int lGroup, int lRacNo)
    {
        int i = 0;
        string lFullWinList = string.Empty;
        bool lFullWin = false;
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lGroup, 1))
            lFullWinList = PubF.gUserFullWin;
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lGroup, 2))
            lFullWinList = PubF.gUserFullWin2;
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lGroup, 3))
            lFullWinList = PubF.gUserFullWin3;
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lGroup, 4))
            lFullWinList = PubF.gUserFullWin4;
        if (lFullWinList != string.Empty)
        {
            for (i = 1; i <= PubF.Len(lFullWinList); i += 2)
            {
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.Val(PubF.Mid(lFullWinList, i, 2)), lRacNo))
                {
                    lFullWin = true;
                    break;
                }
            }
        }
        return lFullWin;
    }

    /// <summary>
    /// Goes back one scene through LoadingBoxF. MouseUp calls this for the back button.
    /// </summary>
    public virtual new void Back_Process()
    {
        LoadingBoxF.BackScene(1);
    }

    /// <summary>
    /// Unity calls this when the component is destroyed; it calls ClearPublicTexture, which only
    /// logs.
    /// </summary>
    public virtual new void OnDestroy()
    {
        ClearPublicTexture();
    }

    public virtual new void Main()
    {
        
    }

    /// <summary>
    /// 1 draws the race list in OnGUI and enables the tab and row handling in MouseUp. MouseUp sets
    /// it to 2 at new-user step 39; value 2 switches jockey selection and cost lookup to the
    /// RaceF.gRAW_* tables.
    /// </summary>
    [NonSerialized]
    public static int gRaceListType;

    /// <summary>
    /// 0 is the list screen and 4 is the registration dialog. getRegisterMsg opens the dialog, and
    /// the close button, confirm or a registration stop return to the list.
    /// </summary>
    [NonSerialized]
    public static int gRaceListScreen;

    /// <summary>
    /// Column page from 1 to 3, cycled by the Detail button and shown as "n/3".
    /// </summary>
    public int lRaceListPage;

    public int lSelectRaceNo;

    /// <summary>
    /// 1 is upcoming races from the current race, 2 is results of the current race count and 3 is
    /// results of the previous count.
    /// </summary>
    [NonSerialized]
    public static int gSelectTimeTable;

    [NonSerialized]
    public static int gSelectSingleList;

    [NonSerialized]
    public static int gSelectGroup;

    [NonSerialized]
    public static int gSelectJockeyID;

    /// <summary>
    /// Remembered race for time table 2, set by PrepareRaceCard and used as the initial scroll
    /// target.
    /// </summary>
    [NonSerialized]
    public static int gCurSelectRaceNo;

    /// <summary>
    /// Remembered race for time table 3, set by PrepareRaceCard and used as the initial scroll
    /// target.
    /// </summary>
    [NonSerialized]
    public static int gLastSelectRaceNo;

    /// <summary>
    /// Race count, group and race number of the race chosen for registration. Draw_RegisterRace,
    /// CheckRegisterValid and the registration-stop check in Draw_RaceList read them.
    /// </summary>
    [NonSerialized]
    public static long gSelectRacCount;

    [NonSerialized]
    public static int gSelectRacNo;

    /// <summary>
    /// Index into the RaceF.gRAW_* cost tables that CheckRegisterValid uses for list type 2.
    /// </summary>
    [NonSerialized]
    public static int gSelectWorldRacNo;

    [NonSerialized]
    public static bool gRefreshWorldRaceList;

    [NonSerialized]
    public static bool gFirstTips;

    /// <summary>
    /// Race count, group and race number behind each time table 1 row, filled by Draw_RaceList and
    /// indexed by row.
    /// </summary>
    public long[] lCurRacCount;

    public int[] lCurGroup;

    public int[] lCurRacNo;

    public UnityEngine.Rect ButBack;

    public UnityEngine.Rect ButDetail;

    public UnityEngine.Rect ButHorseListMode;

    public UnityEngine.Rect ButHelp;

    /// <summary>
    /// Per-row hit rectangles in screen coordinates, rebuilt on each Draw_RaceList pass. A zero
    /// rectangle means the row has no button of that kind on this pass.
    /// </summary>
    public UnityEngine.Rect[] ButRaceCard;

    public UnityEngine.Rect[] ButRaceSeries;

    public UnityEngine.Rect[] ButRaceCondition;

    public UnityEngine.Rect ButTimeTable;

    public UnityEngine.Rect ButCurrentRace;

    public UnityEngine.Rect ButLastRace;

    public UnityEngine.Rect ButRegisterRaceConfirm;

    public UnityEngine.Rect ButRegisterRaceClose;

    /// <summary>
    /// Race number and group shown in each row, stored for every row so clicks can be resolved
    /// without drawing.
    /// </summary>
    public int[] lRaceNo;

    public int[] lRaceGroup;

    /// <summary>
    /// Finishing positions and horse names for the current and previous race counts, indexed by
    /// race number. A position of 0 means there is no result.
    /// </summary>
    public int[] lCurRaceRunNo;

    public string[] lCurHorseName;

    public int[] lLastRaceRunNo;

    public string[] lLastHorseName;

    /// <summary>
    /// Whether a bet key exists for each race of the current and previous race counts, indexed by
    /// race number.
    /// </summary>
    public bool[] lCurBet;

    public bool[] lLastBet;

    public bool lMDBack;

    public bool lMDDetail;

    public bool lMDSingleRace;

    public bool lMDHorseListMode;

    public bool lMDHelp;

    /// <summary>
    /// Per-row pressed flags set in MouseDown and passed to the row buttons so they draw pressed.
    /// </summary>
    public bool[] lMDRaceCard;

    public bool[] lMDRaceSeries;

    public bool[] lMDRaceCondition;

    public bool lMDRegisterRaceConfirm;

    public bool lMDHorseDetail;

    public bool lMDTimeTable;

    public bool lMDCurrentRace;

    public bool lMDLastRace;

    public UnityEngine.Texture2D TexPT_BG;

    public UnityEngine.Texture2D TexRH_bar_selected_light;

    public UnityEngine.Texture2D TexRC_btn_horse_king;

    public UnityEngine.Texture2D TexRC_icon_win_tag_w52;

    public UnityEngine.Texture2D TexRA_btn_bet;

    public UnityEngine.Texture2D TexUG_btn_civil_war;

    public UnityEngine.Texture2D TexUG_btn_civil_war_opposition;

    public UnityEngine.Texture2D TexRC_btn_change_left;

    public UnityEngine.Texture2D TexRC_btn_change_right;

    public UnityEngine.Texture2D TexPT_btn_horse_data;

    /// <summary>
    /// User totals for the current race count, copied from PubF in Init before the second
    /// RaceF.getCurResultFromData call overwrites them.
    /// </summary>
    public int lCurPoint;

    public int lCurINT;

    public int lCurG1;

    public int lCurG2;

    public int lCurG3;

    public int lCurFirst;

    public int lCurSecond;

    public int lCurThird;

    public int lCurFourth;

    public int lCurLost;

    /// <summary>
    /// User totals for the previous race count, copied from PubF in Init.
    /// </summary>
    public int lLastPoint;

    public int lLastINT;

    public int lLastG1;

    public int lLastG2;

    public int lLastG3;

    public int lLastFirst;

    public int lLastSecond;

    public int lLastThird;

    public int lLastFourth;

    public int lLastLost;

    public int lHorseUpDown;

    public int lTrainingUpDown;

    public int lDetailUpDown;

    /// <summary>
    /// Warning number, 12 to 16, chosen by getRegisterMsg and shown by Draw_RegisterRace.
    /// </summary>
    public int lRegisterMessageNo;

    /// <summary>
    /// Vertical scroll of the race list; row n is at the top when y = 60 × (n − 1).
    /// </summary>
    public UnityEngine.Vector2 lRaceScrollPos;

    public UnityEngine.Rect lRaceScrollArea;

    /// <summary>
    /// Visible list rectangle in screen coordinates, reset on each Draw_RaceList pass and used to
    /// limit row presses and drags.
    /// </summary>
    public UnityEngine.Rect lRaceScrollDispArea;

    public UnityEngine.Vector2 lSingleRaceScrollPos;

    public UnityEngine.Rect lSingleRaceScrollArea;

    public UnityEngine.Rect lSingleRaceScrollDispArea;

    public bool lConfirmShowWorldTips;

    /// <summary>
    /// Blocks the new-user messages in CheckMsgBoxResult while true; cleared once no message box is
    /// showing.
    /// </summary>
    public bool lConfirmShowWorldWinHorse;

    public bool lConfirmShowChamp;

    [NonSerialized]
    public static int gShowWorldTips;

    [NonSerialized]
    public static int gShowChamp;

    /// <summary>
    /// Milliseconds that cycle from 0 to about 400, advanced in Update; the short register button
    /// is highlighted in the upper half.
    /// </summary>
    public float lRegisterLightInterval;

    /// <summary>
    /// Last pointer position from ControlF, shared by MouseMove, MouseDown and MouseUp within a
    /// pass.
    /// </summary>
    public UnityEngine.Vector2 lPressPos;

    /// <summary>
    /// Set once a release has been handled in MouseUp, so later checks in the same call do nothing.
    /// </summary>
    public bool isPress;
}
