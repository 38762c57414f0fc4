/*
 * Runs the record screen, which shows champion and ranking summaries by category and opens detail
 * views. Start calls Init, which builds the button rectangles and loads the textures, then either
 * loads a record directly or resets to the summary and calls Load_RaceEvents. Each OnGUI pass
 * draws the background and the left-hand buttons, then a body chosen by gRecordType (1 to 4) and
 * the gRecordSubType string, where an empty string means the summary list. Message box results are
 * checked next, and mouse handling runs last, only while PubF.gSystemProcessing is false. Update
 * only refreshes the photo preparation and sets the shared mouse-move flag.
 */
using UnityEngine;
using System;

public partial class RecordF : MonoBehaviour {
    public virtual void Start() {
        Init();
    }
    public virtual void Init() {
        // Audio channel 1 is prepared before any button or texture setup runs.
        SoundF.Prepare_AudioChannel(1);
        Init_Button();
        LoadPrivateTexture();
        LoadPublicTexture();
        // ChangeFullWinRacGroup is called before either load path, so whatever state it sets is in
        // place before Load_Record or Load_RaceEvents runs.
        ChangeFullWinRacGroup();
        // With gAutoLoad set, a record is loaded straight away and gRecordSubType is left as it
        // is. Otherwise the sub type is cleared, so OnGUI draws the summary through Draw_Record
        // while the race events load.
        if (gAutoLoad) {
            Load_Record();
        } else {
            gRecordSubType = "";
            Load_RaceEvents();
        }
    }
    public virtual void Init_Button() {
        // Clears any input axes still held from the previous screen and limits input to a single
        // touch before the hit rectangles are built.
        Input.ResetInputAxes();
        Input.multiTouchEnabled = false;
        ButBack = PubF.ARect(PubF.gLButton1);
        ButUserRecord = PubF.ARect(PubF.gLButton2);
        ButHorseRecord = PubF.ARect(PubF.gLButton3);
        ButUserGroupRecord = PubF.ARect(PubF.gLButton4);
        ButBet = PubF.ARect(PubF.gLButton5);
        // ButPage, ButHistory and ButNoofTop reuse the rectangles of buttons 2 to 4. Draw_Main
        // shows the category buttons only on the summary and these ones only in detail views, so
        // the same screen slot serves both.
        ButPage = PubF.ARect(PubF.gLButton2);
        ButHistory = PubF.ARect(PubF.gLButton3);
        ButNoofTop = PubF.ARect(PubF.gLButton4);
        // Nine series buttons, 42 by 42 design units, sit in one row at top 44 with lefts 51
        // apart: 367, 418, ... up to 367 + 8 × 51 = 775. Index 0 is never assigned here.
        ButSeriesNo[1] = new Rect(PubF.ALeft(367), PubF.ATop(44), PubF.AWidth(42), PubF.AHeight(42));
        ButSeriesNo[2] = new Rect(PubF.ALeft(418), PubF.ATop(44), PubF.AWidth(42), PubF.AHeight(42));
        ButSeriesNo[3] = new Rect(PubF.ALeft(469), PubF.ATop(44), PubF.AWidth(42), PubF.AHeight(42));
        ButSeriesNo[4] = new Rect(PubF.ALeft(520), PubF.ATop(44), PubF.AWidth(42), PubF.AHeight(42));
        ButSeriesNo[5] = new Rect(PubF.ALeft(571), PubF.ATop(44), PubF.AWidth(42), PubF.AHeight(42));
        ButSeriesNo[6] = new Rect(PubF.ALeft(622), PubF.ATop(44), PubF.AWidth(42), PubF.AHeight(42));
        ButSeriesNo[7] = new Rect(PubF.ALeft(673), PubF.ATop(44), PubF.AWidth(42), PubF.AHeight(42));
        ButSeriesNo[8] = new Rect(PubF.ALeft(724), PubF.ATop(44), PubF.AWidth(42), PubF.AHeight(42));
        ButSeriesNo[9] = new Rect(PubF.ALeft(775), PubF.ATop(44), PubF.AWidth(42), PubF.AHeight(42));
        // ButCoinChampNo also shares the slot of left button 4.
        ButCoinChampNo = PubF.ARect(PubF.gLButton4);
    }
    /// <summary>
    /// Loads every texture this screen draws from Resources by name. Names with PubF.gLangStr
    /// appended pick the version for the current language.
    /// </summary>
    public virtual void LoadPrivateTexture() {
        int i = 0;
        TexPT_BG = (Texture2D)Resources.Load("LC_main_bg");
        TexMA_btn_palyer_data = (Texture2D)Resources.Load("MA_btn_palyer_data" + PubF.gLangStr);
        TexRD_all_win_bar_middle = (Texture2D)Resources.Load("RD_all_win_bar_middle");
        TexRD_all_win_box = (Texture2D)Resources.Load("RD_all_win_box");
        TexRD_btn_img_magnifier = (Texture2D)Resources.Load("RD_btn_img_magnifier");
        TexRD_btn_Racgroup = (Texture2D)Resources.Load("RD_btn_Racgroup");
        TexRA_btn_bet = (Texture2D)Resources.Load("RA_btn_bet");
        TexPT_btn_organization = (Texture2D)Resources.Load("PT_btn_organization" + PubF.gLangStr);
        TexPT_btn_horse_data = (Texture2D)Resources.Load("PT_btn_horse_data" + PubF.gLangStr);
        // Fills slots 1 up to Length - 1 from names ending in the index, such as
        // "RC_timetable_serial_1", and leaves slot 0 untouched.
        for (i = 1; i < TexRC_timetable_serial.Length; i++) TexRC_timetable_serial[i] = (Texture)Resources.Load("RC_timetable_serial_" + PubF.CStr(i));
        TexRD_bar_golden = (Texture2D)Resources.Load("RD_bar_golden");
        TexRD_btn_history = (Texture2D)Resources.Load("RD_btn_history");
        TexRD_btn_history_cup = (Texture2D)Resources.Load("RD_btn_history_cup");
        TexRD_GI_grand_prix_btn = (Texture2D)Resources.Load("RD_GI_grand_prix_btn");
        TexRD_bar_new_tag = (Texture2D)Resources.Load("RD_bar_new_tag");
        TexRD_type_jackpot_102x60 = (Texture2D)Resources.Load("RD_type_jackpot_102x60");
        TexBE_bet_bar_4_tick = (Texture2D)Resources.Load("BE_bet_bar_4_tick");
        TexRD_GI_grand_prix_box = (Texture2D)Resources.Load("RD_GI_grand_prix_box");
        TexRD_GI_grand_prix_box_blue = (Texture2D)Resources.Load("RD_GI_grand_prix_box_blue");
        TexRD_GI_grand_prix_box_blue_4 = (Texture2D)Resources.Load("RD_GI_grand_prix_box_blue_4");
        TexRD_GI_grand_prix_box_green = (Texture2D)Resources.Load("RD_GI_grand_prix_box_green");
    }
    /// <summary>
    /// Empty; this screen loads no shared textures of its own.
    /// </summary>
    public virtual void LoadPublicTexture() {
    }
    /// <summary>
    /// Only logs the call; no textures are released here.
    /// </summary>
    public virtual void ClearPublicTexture() {
        Debug.Log("RecordF.ClearPublicTexture");
    }
    public virtual void Update() {
        FacebookF.PrepareFacebookPhoto();
        // Set on every frame, so the mouse-move flag is always true by the time OnGUI runs its
        // input handlers.
        ControlF.gMouseMove = true;
    }
    public virtual void OnGUI() {
        // Frame time is stored in milliseconds for the animated draw calls below, e.g. a deltaTime
        // of 0.016 becomes 16.
        PubF.gTimeElapsed = Time.deltaTime * 1000;
        PubF.CheckSystemProcess();
        Draw_BG();
        Draw_Main();
        // The empty sub type is checked first, so the summary list is drawn whatever gRecordType
        // is. A sub type that matches no name in its category draws no body at all.
        if (gRecordSubType == "") Draw_Record();
        else if (gRecordType == 1) {
            if (gRecordSubType == "UserG1Champ") Draw_UserG1Champ();
            else if (gRecordSubType == "UserG1ChampHistory") Draw_UserG1ChampHistory();
            else if (gRecordSubType == "UserG2Champ") Draw_UserG2Champ();
            else if (gRecordSubType == "UserG2ChampHistory") Draw_UserG2ChampHistory();
            else if (gRecordSubType == "UserChamp") Draw_UserChamp();
            else if (gRecordSubType == "UserChampHistory") Draw_UserChampHistory();
            else if (gRecordSubType == "UserTopTrainer") Draw_UserTopTrainer();
            else if (gRecordSubType == "UserTopTrainerCur") Draw_UserTopTrainerCur();
            else if (gRecordSubType == "UserTopTrainerPrev") Draw_UserTopTrainerPrev();
            else if (gRecordSubType == "UserNoofTopTrainer") Draw_UserNoofTopTrainer();
            else if (gRecordSubType == "UserNoofG1") Draw_UserNoofG1();
            else if (gRecordSubType == "UserFullWin") Draw_UserFullWin();
            else if (gRecordSubType == "FullWin") Draw_FullWin();
            else if (gRecordSubType == "UserSeries") Draw_UserSeries();
        } else if (gRecordType == 2) {
            if (gRecordSubType == "HorseChamp") Draw_HorseChamp();
            if (gRecordSubType == "HorseChampHistory") Draw_HorseChampHistory();
            else if (gRecordSubType == "HorseTopHorse") Draw_HorseTopHorse();
            else if (gRecordSubType == "HorseTopHorseCur") Draw_HorseTopHorseCur();
            else if (gRecordSubType == "HorseTopHorsePrev") Draw_HorseTopHorsePrev();
            else if (gRecordSubType == "HorseNoofTopHorse") Draw_HorseNoofTopHorse();
            else if (gRecordSubType == "HorseRaceSeries") Draw_HorseRaceSeries();
        } else if (gRecordType == 3) {
            if (gRecordSubType == "GroupG1Champ") Draw_GroupG1Champ();
            if (gRecordSubType == "GroupG1ChampHistory") Draw_GroupG1ChampHistory();
            else if (gRecordSubType == "GroupChamp") Draw_GroupChamp();
            else if (gRecordSubType == "GroupChampHistory") Draw_GroupChampHistory();
            else if (gRecordSubType == "GroupTopGroup") Draw_GroupTopGroup();
            else if (gRecordSubType == "GroupTopGroupCur") Draw_GroupTopGroupCur();
            else if (gRecordSubType == "GroupTopGroupPrev") Draw_GroupTopGroupPrev();
            else if (gRecordSubType == "GroupNoofG1") Draw_GroupNoofG1();
        } else if (gRecordType == 4) {
            if (gRecordSubType == "UserBet") Draw_UserBet();
            if (gRecordSubType == "UserBetHistory") Draw_UserBetHistory();
            else if (gRecordSubType == "UserAccBet") Draw_UserAccBet();
            else if (gRecordSubType == "UserAccBetHistory") Draw_UserAccBetHistory();
            if (gRecordSubType == "CurBet") Draw_CurBet();
        }
        // The shared box is drawn after the body, so it is layered on top of the record content.
        PubF.Draw_PublicBox(PubF.gDefaultColor);
        CheckMsgBoxResult();
        // Tutorial step 42 shows its message once and moves to step 43. Draw_Main then draws the
        // back button with its extra animation arguments.
        if (!PubF.gSystemProcessing && PubF.gNewUser == 42){
            PubF.gNewUser = 43;
            MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_ChampIntro7"), 1);
        }
        // Input is processed only when no system process is running, and always after drawing, so
        // the hit rectangles already hold this frame's scroll position.
        if (!PubF.gSystemProcessing) {
            MouseMove();
            MouseDown();
            MouseUp();
        }
    }
    /// <summary>
    /// Runs every OnGUI pass, so a pending connection retry is started as soon as its flag is set.
    /// </summary>
    public virtual void CheckMsgBoxResult() {
        if (NetProcessF.gConnectRetry) NetProcessF.ConnectionRetry();
        // Waits until the message box mode is back to 0. A result of 1 then sends the friend
        // request. The flag is cleared either way, so each confirmation is handled only once.
        if (lConfirmAddFriend && MsgBoxF.gMessageMode == 0) {
            if (MsgBoxF.gMessageResult == 1) FriendF.Prepare_FriendRequest();
            lConfirmAddFriend = false;
        }
    }
    public virtual void Draw_BG() {
        DrawF.DrawSimpleTexture(TexPT_BG, 0, 0);
        // Draws the top bar with the current race group and race number from RaceF.
        PubF.Draw_TopBar(3, true, 1, RaceF.gRAIGroup, RaceF.gRAIRacNo);
    }
    public virtual void Draw_Main() {
        // During tutorial step 43 the back button is drawn with the elapsed time and two extra
        // arguments. At any other step the plain form is used.
        if (PubF.gNewUser == 43) DrawF.DrawButtonDown(PubF.TexPT_backButton2, (int)PubF.gLButton1.xMin, (int)PubF.gLButton1.yMin, lMDBack, false, PubF.gTimeElapsed, 1, 7);
        else DrawF.DrawButtonDown(PubF.TexPT_backButton2, (int)PubF.gLButton1.xMin, (int)PubF.gLButton1.yMin, lMDBack);
        // On the summary the four category buttons are shown, and the highlight overlay marks the
        // slot of the current gRecordType. The bet button appears only when PubF.gAllowBet is
        // true.
        if (gRecordSubType == "") {
            DrawF.DrawButtonDown(TexMA_btn_palyer_data, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDUserRecord);
            DrawF.DrawButtonDown(TexPT_btn_horse_data, (int)PubF.gLButton3.xMin, (int)PubF.gLButton3.yMin, lMDHorseRecord);
            DrawF.DrawButtonDown(TexPT_btn_organization, (int)PubF.gLButton4.xMin, (int)PubF.gLButton4.yMin, lMDUserGroupRecord);
            if (PubF.gAllowBet) DrawF.DrawButtonDown(TexRA_btn_bet, (int)PubF.gLButton4.xMin, (int)PubF.gLButton5.yMin, lMDBet);
            if (gRecordType == 1) DrawF.DrawSimpleTexture(PubF.TexPT_btn_light_selecting, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin);
            else if (gRecordType == 2) DrawF.DrawSimpleTexture(PubF.TexPT_btn_light_selecting, (int)PubF.gLButton3.xMin, (int)PubF.gLButton3.yMin);
            else if (gRecordType == 3) DrawF.DrawSimpleTexture(PubF.TexPT_btn_light_selecting, (int)PubF.gLButton4.xMin, (int)PubF.gLButton4.yMin);
            else if (gRecordType == 4) DrawF.DrawSimpleTexture(PubF.TexPT_btn_light_selecting, (int)PubF.gLButton5.xMin, (int)PubF.gLButton5.yMin);
        } else if (gRecordSubType != "FullWin" && gRecordSubType != "UserSeries") {
            // The page button appears only when there is more than one page. It shows text such as
            // "2/5", drawn 15 units below the button's top.
            if (lMaxPage > 1) {
                DrawF.DrawButtonDown(PubF.TexPT_btn_Detail, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDPage);
                PubF.DrawNumber(PubF.CStr(lCurPage) + "/" + PubF.CStr(lMaxPage), (int)PubF.gLButton2.xMin, (int)(PubF.gLButton2.yMin + 15), PubF.TexPT_btn_Detail.width, PubF.TexPT_btn_Detail.height, 4, Color.white);
            }
            // The history and count buttons appear only when lHistory or lNoofTop is set for the
            // current view.
            if (lHistory) DrawF.DrawButtonDown(TexRD_btn_history, (int)PubF.gLButton3.xMin, (int)PubF.gLButton3.yMin, lMDHistory);
            if (lNoofTop) DrawF.DrawButtonDown(TexRD_btn_history_cup, (int)PubF.gLButton4.xMin, (int)PubF.gLButton4.yMin, lMDNoofTop);
        }
    }
    /// <summary>
    /// Draws the summary list for the current category. Each row is one Draw_Box 93 design units
    /// tall with a magnifier button. lDrawPosY advances by 93 after each row.
    /// </summary>
    public virtual void Draw_Record() {
        int lDrawPosY = 0;
        if (gRecordType == 1) {
            // The content height given to the scroll view sets how far the list can scroll for
            // each category.
            lRecordScrollArea.height = 616;
            PubF.DrawHeader(TxtF.Record_UserRecordTitle, true, PubF.gDefaultColor, 0, 0);
        } else if (gRecordType == 2) {
            lRecordScrollArea.height = 308;
            PubF.DrawHeader(TxtF.Record_HorseRecordTitle, true, PubF.gDefaultColor, 0, 0);
        } else if (gRecordType == 3) {
            lRecordScrollArea.height = 308;
            PubF.DrawHeader(TxtF.Record_GroupRecordTitle, true, PubF.gDefaultColor, 0, 0);
        } else if (gRecordType == 4) {
            lRecordScrollArea.height = 220;
            PubF.DrawHeader(TxtF.Record_BetRecordTitle, true, PubF.gDefaultColor, 0, 0);
        }
        // Events 10, 11 and 12 count as running when their start string sorts strictly before
        // today's PubF.DateToStr string and their end string strictly after it. A start or end
        // equal to today counts as not running. A running event puts a count marker on its
        // category button.
        if (String.Compare(gRaceEvents_StartDate[10], PubF.DateToStr(System.DateTime.Now)) < 0 && String.Compare(gRaceEvents_EndDate[10], PubF.DateToStr(System.DateTime.Now)) > 0)
            PubF.DrawQty(1, (int)PubF.gLButton2.xMin, (int)(PubF.gLButton2.yMin + 15), PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
        if (String.Compare(gRaceEvents_StartDate[11], PubF.DateToStr(System.DateTime.Now)) < 0 && String.Compare(gRaceEvents_EndDate[11], PubF.DateToStr(System.DateTime.Now)) > 0)
            PubF.DrawQty(1, (int)PubF.gLButton3.xMin, (int)(PubF.gLButton3.yMin + 15), PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
        if (String.Compare(gRaceEvents_StartDate[12], PubF.DateToStr(System.DateTime.Now)) < 0 && String.Compare(gRaceEvents_EndDate[12], PubF.DateToStr(System.DateTime.Now)) > 0)
            PubF.DrawQty(1, (int)PubF.gLButton4.xMin, (int)(PubF.gLButton4.yMin + 15), PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
        GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
        lRecordScrollPos = GUI.BeginScrollView(lRecordScrollDispArea, lRecordScrollPos, lRecordScrollArea, false, false);
        if (gRecordType == 1) {
            // The number passed to Draw_Box is the same index used for the cup texture and the
            // name arrays, here 2 for the G1 champion.
            Draw_Box(1, 1, lDrawPosY, 2, PubF.TexPT_Cup[2], TxtF.Record_User_G1Champ, gRaceEvents_USR_Name[2]);
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDUserG1Champ, true);
            // The hit rectangle is rebuilt every frame in screen terms and the scroll offset is
            // subtracted. For example, the second row (lDrawPosY 93) scrolled by 40 gets a top of
            // 130 + 93 + 18 - 40 = 201.
            ButUserG1Champ = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
            Draw_Box(1, 1, lDrawPosY, 13, PubF.TexPT_Cup[13], TxtF.Record_User_G2Champ, gRaceEvents_USR_Name[13]);
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDUserG2Champ, true);
            ButUserG2Champ = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
            Draw_Box(1, 1, lDrawPosY, 1, PubF.TexPT_Cup[1], TxtF.Record_User_Champ, gRaceEvents_USR_Name[1]);
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDUserChamp, true);
            ButUserChamp = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
            // While event 10 is running, the row uses box mode 1 and the champion title. Otherwise
            // it uses mode 2 and the current-standing title. The magnifier always opens the
            // current view.
            if (String.Compare(gRaceEvents_StartDate[10], PubF.DateToStr(System.DateTime.Now)) < 0 && String.Compare(gRaceEvents_EndDate[10], PubF.DateToStr(System.DateTime.Now)) > 0)
                Draw_Box(1, 1, lDrawPosY, 10, PubF.TexPT_Cup[10], TxtF.Record_User_TopTrainerChamp, gRaceEvents_USR_Name[10]);
            else
                Draw_Box(2, 1, lDrawPosY, 10, PubF.TexPT_Cup[10], TxtF.Record_User_TopTrainerCur, gRaceEvents_USR_Name[10]);
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDUserTopTrainerCur, true);
            ButUserTopTrainerCur = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
            // Rows with box mode 3 pass no cup texture and an empty name, so only the title is
            // drawn.
            Draw_Box(3, 1, lDrawPosY, 0, null, TxtF.Record_User_NoofG1, "");
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDUserNoofG1, true);
            ButUserNoofG1 = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
            Draw_Box(3, 1, lDrawPosY, 0, null, TxtF.Record_User_FullWinRecord, "");
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDUserFullWin, true);
            ButUserFullWin = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
        } else if (gRecordType == 2) {
            // The description is added to the title only when the type value is a valid index into
            // TxtF.HorseChamp_Desc. Values outside that range, such as 0, get the plain title.
            if (gRaceEvents_Type[4] >= 1 && gRaceEvents_Type[4] < TxtF.HorseChamp_Desc.Length)
                Draw_Box(1, 1, lDrawPosY, 4, PubF.TexPT_Cup[4], TxtF.Record_Horse_Champ + "-" + TxtF.HorseChamp_Desc[gRaceEvents_Type[4]], gRaceEvents_HOR_Name[4] + " (" + gRaceEvents_USR_Name[4] + ")");
            else
                Draw_Box(1, 1, lDrawPosY, 4, PubF.TexPT_Cup[4], TxtF.Record_Horse_Champ, gRaceEvents_HOR_Name[4] + " (" + gRaceEvents_USR_Name[4] + ")");
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDHorseChamp, true);
            ButHorseChamp = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
            // Same running-event test as above, here for event 11, choosing between the champion
            // and current top-horse titles.
            if (String.Compare(gRaceEvents_StartDate[11], PubF.DateToStr(System.DateTime.Now)) < 0 && String.Compare(gRaceEvents_EndDate[11], PubF.DateToStr(System.DateTime.Now)) > 0) {
                Draw_Box(1, 1, lDrawPosY, 11, PubF.TexPT_Cup[11], TxtF.Record_Horse_TopofHorseChamp, gRaceEvents_HOR_Name[11] + " (" + gRaceEvents_USR_Name[11] + ")");
            } else
                Draw_Box(2, 1, lDrawPosY, 11, PubF.TexPT_Cup[11], TxtF.Record_Horse_TopofHorseCur, gRaceEvents_HOR_Name[11] + " (" + gRaceEvents_USR_Name[11] + ")");
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDHorseTopHorseCur, true);
            ButHorseTopHorseCur = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
            Draw_Box(3, 1, lDrawPosY, 0, null, TxtF.Record_Horse_SeriesRecord, "");
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDHorseRaceSeries, true);
            ButHorseRaceSeries = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);
            lDrawPosY = lDrawPosY + 93;
        } else if (gRecordType == 3) {
            // Group rows show the group name followed by a user name in brackets.
            Draw_Box(1, 1, lDrawPosY, 5, PubF.TexPT_Cup[5], TxtF.Record_Group_G1Champ, gRaceEvents_GRP_Name[5] + " (" + gRaceEvents_USR_Name[5] + ")");
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDGroupG1Champ, true);
            ButGroupG1Champ = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
            Draw_Box(1, 1, lDrawPosY, 6, PubF.TexPT_Cup[6], TxtF.Record_Group_Champ, gRaceEvents_GRP_Name[6] + " (" + gRaceEvents_USR_Name[6] + ")");
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDGroupChamp, true);
            ButGroupChamp = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
            // Same running-event test for event 12, choosing between the champion and current
            // top-group titles.
            if (String.Compare(gRaceEvents_StartDate[12], PubF.DateToStr(System.DateTime.Now)) < 0 && String.Compare(gRaceEvents_EndDate[12], PubF.DateToStr(System.DateTime.Now)) > 0)
                Draw_Box(1, 1, lDrawPosY, 12, PubF.TexPT_Cup[12], TxtF.Record_Group_TopofGroupChamp, gRaceEvents_GRP_Name[12] + " (" + gRaceEvents_USR_Name[12] + ")");
            else
                Draw_Box(2, 1, lDrawPosY, 12, PubF.TexPT_Cup[12], TxtF.Record_Group_TopofGroupCur, gRaceEvents_GRP_Name[12] + " (" + gRaceEvents_USR_Name[12] + ")");
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDGroupTopGroupCur, true);
            ButGroupTopGroupCur = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
            Draw_Box(3, 1, lDrawPosY, 0, null, TxtF.Record_Group_NoofG1, "");
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDGroupNoofG1, true);
            ButGroupNoofG1 = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
        } else if (gRecordType == 4) {
            // Bet rows use event indexes 7 and 8 and show only the user name.
            Draw_Box(1, 1, lDrawPosY, 7, PubF.TexPT_Cup[7], TxtF.Record_UserBet, gRaceEvents_USR_Name[7]);
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDUserBet, true);
            ButUserBet = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
            Draw_Box(1, 1, lDrawPosY, 8, PubF.TexPT_Cup[8], TxtF.Record_UserAccBet, gRaceEvents_USR_Name[8]);
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDUserAccBet, true);
            ButUserAccBet = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
            // The current-bet row uses box mode 2 with no cup texture and no name.
            Draw_Box(2, 1, lDrawPosY, 0, null, TxtF.Record_CurBet, "");
            DrawF.DrawButtonDown(TexRD_btn_img_magnifier, 901, lDrawPosY + 18, lMDCurBet, true);
            ButCurBet = PubF.ARect(981, (int)(130 + lDrawPosY + 18 - lRecordScrollPos.y), 78, 53);

            lDrawPosY = lDrawPosY + 93;
        }
        // Closes the scroll view opened above. It must pair with BeginScrollView before the matrix
        // is reset.
        GUI.EndScrollView();
        GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
    }
}
