/// <summary>
/// Shows a modal panel of four jockey cards for the currently selected horse, scores how well each
/// jockey fits that horse, and turns a click into a hire request. Start_SelectJockey loads two
/// style textures, fills gJockeyList for race type 1 or 2 and raises gShowSelectJockey.
/// Draw_SelectJockey is then called every frame to draw the cards and route input through
/// MouseMove, MouseDown and MouseUp; once gCloseSelectJockey is set, it hides the panel and unloads
/// the textures. A hire click goes to PrepareRegister, which checks coupons for grade-6 jockeys and
/// hands the chosen ID to the network step through shared static flags. All state is static, so
/// only one panel exists at a time.
/// </summary>
[System.Serializable]
public class SelectJockeyF : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// True while the panel is open; Draw_SelectJockey, MouseDown and the panel part of MouseUp do
    /// nothing when it is false.
    /// </summary>
    [System.NonSerialized]
    public static bool gShowSelectJockey;
    /// <summary>
    /// Close request, set by the close button or by a type-2 hire. Draw_SelectJockey acts on it
    /// only after drawing the frame, and Start_SelectJockey resets it.
    /// </summary>
    [System.NonSerialized]
    public static bool gCloseSelectJockey;
    /// <summary>
    /// Last pointer position taken from the move, down or up event; MouseUp hit-tests every button
    /// against it.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Vector2 lPressPos;
    /// <summary>
    /// Set once a release has been handled in MouseUp, so the later hit tests in that call are
    /// skipped.
    /// </summary>
    [System.NonSerialized]
    public static bool isPress;
    /// <summary>
    /// Close button rectangle, rebuilt every frame from the corner of the main box.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Rect ButSelectJockeyClose;
    [System.NonSerialized]
    public static bool gMDBuyJockeyCoupon;
    /// <summary>
    /// A value of 1 picks race-card jockeys and the R01 request, and 2 picks world-race jockeys and
    /// the W02 request. Any other value leaves gJockeyList empty.
    /// </summary>
    [System.NonSerialized]
    public static int gSelectJockey_RaceType;
    [System.NonSerialized]
    public static UnityEngine.Texture2D TexSJ_style_sign;
    [System.NonSerialized]
    public static UnityEngine.Texture2D TexSJ_style_sign_half;
    /// <summary>
    /// Jockey IDs for the cards. Entries 1 to 4 are read, and each is used as an index into the
    /// JockeyF gJOC arrays.
    /// </summary>
    [System.NonSerialized]
    public static UnityScript.Lang.Array gJockeyList = new UnityScript.Lang.Array();
    /// <summary>
    /// Hire button rectangles for cards 1 to 4, written while drawing and hit-tested by the input
    /// handlers; slot 0 is not used.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Rect[] ButSelectJockey = new UnityEngine.Rect[5];
    /// <summary>
    /// Pressed state of each hire button in slots 1 to 4, used to draw that button pushed down.
    /// </summary>
    [System.NonSerialized]
    public static bool[] gMDSelectJockey = new bool[5];
    /// <summary>
    /// Must run before the panel is drawn, because it loads the textures that the cards use and
    /// that ClearPublicTexture unloads on close.
    /// </summary>
    public static void Start_SelectJockey(int lRaceType)
    {
        LoadPublicTexture();
        gSelectJockey_RaceType = lRaceType;
        ((System.Collections.CollectionBase)gJockeyList).Clear();
        if (gSelectJockey_RaceType == 1)
            gJockeyList = (UnityScript.Lang.Array)JockeyF.PrepareRaceCardJockey(RaceListF.gSelectRacCount, RaceListF.gSelectRacNo);
        else if (gSelectJockey_RaceType == 2)
            gJockeyList = (UnityScript.Lang.Array)JockeyF.PrepareRaceWorldJockey();
        gCloseSelectJockey = false;
        gShowSelectJockey = true;
        // In new-user step 26 a guidance message opens; while it shows, Draw_SelectJockey handles
        // no panel input.
        if (PubF.gNewUser == 26)
            MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_SelectJockey"), 1);
    }
    /// <summary>
    /// Draws the panel every frame and handles input when no blocking dialog is open. It does
    /// nothing while gShowSelectJockey is false.
    /// </summary>
    public static void Draw_SelectJockey(float lTimeElapsed)
    {
        int lCompetence = 0;
        int lLeft;
        int lTop;
        int i = 0;
        int j = 1;
        int k = 0;
        int lLeft2 = 0;
        int lTop2 = 0;
        if (gShowSelectJockey == true)
        {
            DrawF.Draw_Dark_BG();
            //本頁標題
            UnityEngine.Vector4 tempVector4 = DrawF.Draw_NewBox(1, 1200, 520, true, TxtF.SelectJockey_Title);
            // Draw_NewBox returns the box origin in x and y and the close button's corner in z and
            // w.
            ButSelectJockeyClose = PubF.ARect((int)tempVector4.z, (int)tempVector4.w, 46, 46);
            lTop = (int)(tempVector4.y + 60);
            lLeft = (int)(tempVector4.x + 20);
            //標題
            PubF.Draw_New_HeaderDetail(HeaderTypeEnum.OpenBlackBar, lLeft, lTop, 100, 200, false);
            DrawF.DrawText(TxtF.Horse_Name, lLeft, lTop, 100, 46, new UnityEngine.Vector3(.9f, .9f, 0), UnityEngine.Color.white, PubF.gDefaultColor, 4);
            DrawF.DrawText(System.Convert.ToString(PubF.gHORName[MainScrF.gSelectHorseNo]), (int)(tempVector4.x + 130), lTop, 200, 46, new UnityEngine.Vector3(.9f, .9f, 0), UnityEngine.Color.black, PubF.gDefaultColor, 3);
            PubF.Draw_New_HeaderDetail(HeaderTypeEnum.OpenBlackBar, (int)(tempVector4.x + 370), lTop, 100, 130, false);
            DrawF.DrawText(TxtF.Horse_RunningMethod, (int)(tempVector4.x + 370), lTop, 100, 46, new UnityEngine.Vector3(.9f, .9f, 0), UnityEngine.Color.white, PubF.gDefaultColor, 4);
            DrawF.DrawSimpleTexture(PubF.TexMA_style_sign_bg, (int)(tempVector4.x + 484), lTop - 7);
            // The first character of the horse's running-method code, 1 to 4, moves the arrow in
            // 27-pixel steps from x+481 to x+562. Any other code draws no arrow.
            if (PubF.Left(System.Convert.ToString(PubF.gHORRunningMethod[MainScrF.gSelectHorseNo]), 1) == "1")
                DrawF.DrawSimpleTexture(PubF.TexMA_style_arrow1, (int)(tempVector4.x + 481), lTop + 9);
            else if (PubF.Left(System.Convert.ToString(PubF.gHORRunningMethod[MainScrF.gSelectHorseNo]), 1) == "2")
                DrawF.DrawSimpleTexture(PubF.TexMA_style_arrow1, (int)(tempVector4.x + 508), lTop + 9);
            else if (PubF.Left(System.Convert.ToString(PubF.gHORRunningMethod[MainScrF.gSelectHorseNo]), 1) == "3")
                DrawF.DrawSimpleTexture(PubF.TexMA_style_arrow1, (int)(tempVector4.x + 535), lTop + 9);
            else if (PubF.Left(System.Convert.ToString(PubF.gHORRunningMethod[MainScrF.gSelectHorseNo]), 1) == "4")
                DrawF.DrawSimpleTexture(PubF.TexMA_style_arrow1, (int)(tempVector4.x + 562), lTop + 9);
            lTop = lTop + 70;
            UnityEngine.Vector4[] BoxList = new UnityEngine.Vector4[5];
            // Cards 1 to 4 sit 300 pixels apart, so card 1 starts at x+10 and card 4 at x+910.
            // Cards 1 and 2 use box style 8, and cards 3 and 4 use style 9.
            for (i = 1; i < BoxList.Length; i++)
            {
                if (i <= 2)
                    BoxList[i] = DrawF.Draw_NewBox(8, (int)(tempVector4.x + 10 + (i - 1) * 300), lTop, 280, 360, false);
                else
                    BoxList[i] = DrawF.Draw_NewBox(9, (int)(tempVector4.x + 10 + (i - 1) * 300), lTop, 280, 360, false);
                lLeft2 = (int)(BoxList[i].x + 20);
                lTop2 = (int)(BoxList[i].y + 20);
                // lCompetence restarts for each card and becomes the red match percentage drawn
                // further down.
                lCompetence = 0;
                DrawF.Draw_NewBar(3, lLeft2, lTop2, 240, 35, JockeyF.gJOCName[(int)(gJockeyList[i])], 4, false);
                lTop2 = lTop2 + 40;
                DrawF.Draw_NewBar(1, lLeft2, lTop2, 100, 35, "", 4, false);
                DrawF.DrawText(TxtF.Horse_Grade, lLeft2, lTop2, 100, 35, new UnityEngine.Vector3(.9f, .9f, 0), UnityEngine.Color.white, PubF.gDefaultColor, 4);
                // Grades 1 to 6 draw that many stars, 20 pixels apart. Any grade adds five points
                // per grade to the score, so grade 3 gives 15.
                j = JockeyF.gJOCGrade[(int)(gJockeyList[i])];
                if (j >= 1 && j <= 6)
                    for (k = 1; k <= j; k++)
                        DrawF.DrawSimpleTexture(PubF.TexPT_star, lLeft2 + 110 + (k - 1) * 20, lTop2 + 4);
                lCompetence = lCompetence + j * 5;
                lTop2 = lTop2 + 40;
                DrawF.Draw_NewBar(1, lLeft2, lTop2, 100, 35, "", 4, false);
                DrawF.DrawText(TxtF.Horse_RunningMethod, lLeft2, lTop2, 100, 35, new UnityEngine.Vector3(.9f, .9f, 0), UnityEngine.Color.white, PubF.gDefaultColor, 4);
                DrawF.Draw_NewBar(1, lLeft2 + 110, lTop2 + 2, 108, 31, "", 4, false);
                // The four mark positions step 26 pixels from lLeft2+113, one for each
                // running-method code 1 to 4.
                DrawF.DrawSimpleTexture(PubF.TexMA_style_sign_bg, lLeft2 + 114, lTop2 - 11);
                // Each of the four style slots adds 15 for a half mark (value 1) or 30 for a full
                // mark (value 2). For example, grade 4 with a full mark in slot 1 on a "1" horse
                // scores 20 + 30 = 50.
                if (JockeyF.gJOCRunningMethod1[(int)(gJockeyList[i])] == 1)
                {
                    DrawF.DrawSimpleTexture(TexSJ_style_sign_half, lLeft2 + 113, lTop2 + 6);
                    // Slot k's bonus counts only for a horse whose running-method code starts with
                    // k.
                    if (PubF.Left(System.Convert.ToString(PubF.gHORRunningMethod[MainScrF.gSelectHorseNo]), 1) == "1")
                        lCompetence = lCompetence + 15;
                }
                else if (JockeyF.gJOCRunningMethod1[(int)(gJockeyList[i])] == 2)
                {
                    DrawF.DrawSimpleTexture(TexSJ_style_sign, lLeft2 + 113, lTop2 + 6);
                    if (PubF.Left(System.Convert.ToString(PubF.gHORRunningMethod[MainScrF.gSelectHorseNo]), 1) == "1")
                        lCompetence = lCompetence + 30;
                }
                if (JockeyF.gJOCRunningMethod2[(int)(gJockeyList[i])] == 1)
                {
                    DrawF.DrawSimpleTexture(TexSJ_style_sign_half, lLeft2 + 139, lTop2 + 6);
                    if (PubF.Left(System.Convert.ToString(PubF.gHORRunningMethod[MainScrF.gSelectHorseNo]), 1) == "2")
                        lCompetence = lCompetence + 15;
                }
                else if (JockeyF.gJOCRunningMethod2[(int)(gJockeyList[i])] == 2)
                {
                    DrawF.DrawSimpleTexture(TexSJ_style_sign, lLeft2 + 139, lTop2 + 6);
                    if (PubF.Left(System.Convert.ToString(PubF.gHORRunningMethod[MainScrF.gSelectHorseNo]), 1) == "2")
                        lCompetence = lCompetence + 30;
                }
                if (JockeyF.gJOCRunningMethod3[(int)(gJockeyList[i])] == 1)
                {
                    DrawF.DrawSimpleTexture(TexSJ_style_sign_half, lLeft2 + 165, lTop2 + 6);
                    if (PubF.Left(System.Convert.ToString(PubF.gHORRunningMethod[MainScrF.gSelectHorseNo]), 1) == "3")
                        lCompetence = lCompetence + 15;
                }
                else if (JockeyF.gJOCRunningMethod3[(int)(gJockeyList[i])] == 2)
                {
                    DrawF.DrawSimpleTexture(TexSJ_style_sign, lLeft2 + 165, lTop2 + 6);
                    if (PubF.Left(System.Convert.ToString(PubF.gHORRunningMethod[MainScrF.gSelectHorseNo]), 1) == "3")
                        lCompetence = lCompetence + 30;
                }
                if (JockeyF.gJOCRunningMethod4[(int)(gJockeyList[i])] == 1)
                {
                    DrawF.DrawSimpleTexture(TexSJ_style_sign_half, lLeft2 + 191, lTop2 + 6);
                    if (PubF.Left(System.Convert.ToString(PubF.gHORRunningMethod[MainScrF.gSelectHorseNo]), 1) == "4")
                        lCompetence = lCompetence + 15;
                }
                else if (JockeyF.gJOCRunningMethod4[(int)(gJockeyList[i])] == 2)
                {
                    DrawF.DrawSimpleTexture(TexSJ_style_sign, lLeft2 + 191, lTop2 + 6);
                    if (PubF.Left(System.Convert.ToString(PubF.gHORRunningMethod[MainScrF.gSelectHorseNo]), 1) == "4")
                        lCompetence = lCompetence + 30;
                }
                lTop2 = lTop2 + 40;
                DrawF.Draw_NewBar(1, lLeft2, lTop2, 100, 35, "", 4, false);
                DrawF.DrawText(TxtF.SelectJockey_Nation, lLeft2, lTop2, 100, 35, new UnityEngine.Vector3(.9f, .9f, 0), UnityEngine.Color.white, PubF.gDefaultColor, 4);
                // The text color follows the box style: black on cards 1 and 2, white on cards 3
                // and 4.
                if (i <= 2)
                    DrawF.DrawText(JockeyF.gJOCLocation[(int)(gJockeyList[i])], lLeft2 + 110, lTop2, 200, 35, new UnityEngine.Vector3(.8f, .8f, 0), UnityEngine.Color.black, PubF.gDefaultColor, 3);
                else
                    DrawF.DrawText(JockeyF.gJOCLocation[(int)(gJockeyList[i])], lLeft2 + 110, lTop2, 200, 35, new UnityEngine.Vector3(.8f, .8f, 0), UnityEngine.Color.white, PubF.gDefaultColor, 3);
                lTop2 = lTop2 + 40;
                DrawF.Draw_NewBar(1, lLeft2, lTop2, 100, 35, "", 4, false);
                DrawF.DrawText(TxtF.SelectJockey_Pay, lLeft2, lTop2, 100, 35, new UnityEngine.Vector3(.9f, .9f, 0), UnityEngine.Color.white, PubF.gDefaultColor, 4);
                // Grade-6 jockeys are paid with coupons and show a ticket; other jockeys show
                // their gJOCPer percentage.
                if (JockeyF.gJOCGrade[(int)(gJockeyList[i])] == 6)
                    DrawF.DrawSimpleTexture(PubF.TexPT_rider_ticket, lLeft2 + 110, lTop2 - 1, 50, 40);
                else
                    DrawF.DrawText(TxtF.SelectJockey_Per2 + " " + PubF.CStr(JockeyF.gJOCPer[(int)(gJockeyList[i])]) + "%", lLeft2 + 110, lTop2, 200, 35, new UnityEngine.Vector3(.8f, .8f, 0), UnityEngine.Color.black, PubF.gDefaultColor, 3);
                lTop2 = lTop2 + 40;
                DrawF.Draw_NewBar(1, lLeft2, lTop2, 100, 35, "", 4, false);
                DrawF.DrawText(TxtF.SelectJockey_Match, lLeft2, lTop2, 100, 35, new UnityEngine.Vector3(.9f, .9f, 0), UnityEngine.Color.white, PubF.gDefaultColor, 4);
                // Each three-character piece of the horse's jockey record that parses to this
                // jockey's ID adds 15 points. For example, grade 6 (30) plus a matching full mark
                // (30) plus two matching pieces (30) reaches 90; a third match would give 105,
                // which the cap below cuts to 100.
                for (j = 1; j < PubF.Len(System.Convert.ToString(PubF.gHORJockeyTime[MainScrF.gSelectHorseNo])); j = j + 3)
                {
                    if (PubF.Val(PubF.Mid(System.Convert.ToString(PubF.gHORJockeyTime[MainScrF.gSelectHorseNo]), j, 3)) == (int)(gJockeyList[i]))
                        lCompetence = lCompetence + 15;
                }
                if (lCompetence > 100)
                    lCompetence = 100;
                DrawF.DrawText(PubF.CStr(lCompetence) + "%", lLeft2 + 110, lTop2, 200, 35, new UnityEngine.Vector3(.9f, .9f, 0), UnityEngine.Color.red, PubF.gDefaultColor, 3);
                lTop2 = lTop2 + 55;
                // Grade-6 cards get a coupon button showing a cost of one coupon beside the user's
                // current coupon count; other cards get a hire button.
                if (JockeyF.gJOCGrade[(int)(gJockeyList[i])] == 6)
                {
                    ButSelectJockey[i] = DrawF.Draw_NewButtonDown(5, lLeft2 + 20, lTop2, 200, gMDSelectJockey[i], false, false);
                    DrawF.DrawButtonDown(PubF.TexPT_rider_ticket, lLeft2 + 35, lTop2 + 5, 50, 40, gMDSelectJockey[i]);
                    DrawF.DrawText("1" + TxtF.SelectJockey_JCPCS, lLeft2 + 80, lTop2, 80, 53, new UnityEngine.Vector3(.9f, .9f, 0), UnityEngine.Color.black, PubF.gDefaultColor, 4);
                    DrawF.Draw_NewButtonDown(5, lLeft2 + 160, lTop2, 60, gMDSelectJockey[i], false, false);
                    PubF.DrawNumber(PubF.CStr(PubF.gUserJockeyCoupon), lLeft2 + 160, lTop2, 60, 53, 4, UnityEngine.Color.black);
                }
                else
                {
                    // Only card 1's button receives the step-26 flag and the elapsed time. This
                    // matches CheckNewUserButton, which accepts input only on that button during
                    // step 26.
                    if (i == 1)
                        ButSelectJockey[i] = DrawF.Draw_NewButtonDown(3, lLeft2 + 40, lTop2, 160,
                            gMDSelectJockey[i], false, false, PubF.gNewUser == 26, PubF.gTimeElapsed);
                    else
                        ButSelectJockey[i] = DrawF.Draw_NewButtonDown(3, lLeft2 + 40, lTop2, 160, gMDSelectJockey[i], false, false);
                    DrawF.DrawText(TxtF.SelectJockey_Hire, lLeft2 + 40, lTop2, 160, 53, new UnityEngine.Vector3(.9f, .9f, 0), UnityEngine.Color.black, PubF.gDefaultColor, 4);
                }
            }

            // Input is skipped entirely while a network step, message box or purchase dialog is
            // showing, so clicks meant for those never reach the cards.
            if (NetProcessF.gNetProcessStart == true || MsgBoxF.gShowMsgBox == true || BuyItemF.gShowBuyItem == true)
            { }
            else
            {
                SelectJockeyF.MouseMove();
                // MouseDown updates the pressed states before MouseUp tests for a release on the
                // buttons.
                if (SelectJockeyF.CheckNewUserButton() == true)
                {
                    SelectJockeyF.MouseDown();
                    SelectJockeyF.MouseUp();
                }
            }
            // Closing happens after the frame is drawn. The textures are unloaded here and loaded
            // again by the next Start_SelectJockey.
            if (gCloseSelectJockey == true)
            {
                gShowSelectJockey = false;
                SelectJockeyF.ClearPublicTexture();
            }
        }
    }
    /// <summary>
    /// Gates panel input during the new-user guide. With gNewUser above 0 it returns true only in
    /// step 26 and only while the pointer is down on card 1's hire button, so every other step
    /// blocks all buttons, including close. With gNewUser at 0 or below it always returns true.
    /// </summary>
    public static bool CheckNewUserButton()
    {
        bool retval = false;
        if (PubF.gNewUser > 0)
        {
            if (PubF.gNewUser == 26)
                if (ControlF.isMouseDown(ButSelectJockey[1], ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
                    retval = true;
        }
        else
            retval = true;
        return retval;
    }
    public static void MouseUp()
    {
        if (gShowSelectJockey == true)
        {
            lPressPos = ControlF.MouseUpEvent();
            isPress = false;
            if (!isPress)
            {
                // The first hire button under the release point wins, and the break stops further
                // tests.
                for (int i = 1; i < ButSelectJockey.Length; i++)
                {
                    if (ControlF.isMouseUp(ButSelectJockey[i], lPressPos.x, lPressPos.y))
                    {
                        // Hiring from card 1 during step 26 advances the guide to step 27.
                        if (i == 1 && PubF.gNewUser == 26)
                            PubF.gNewUser = 27;
                        PrepareRegister((int)gJockeyList[i]);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                        break;
                    }
                }
            }
            // The close button is tested only when no hire button took the release.
            if (!isPress)
                if (ControlF.isMouseUp(ButSelectJockeyClose, lPressPos.x, lPressPos.y))
                {
                    gCloseSelectJockey = true;
                    SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                    isPress = true;
                }
        }
        // This check sits outside the panel test. A release on PubF.ButWater that nothing else
        // handled starts the effect at the release point with an interval of 250, even while the
        // panel is hidden.
        if (!isPress)
            if (ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
            {
                PubF.gWaterInterval = 250;
                PubF.gWaterLeft = (int)lPressPos.x;
                PubF.gWaterTop = (int)lPressPos.y;
                isPress = true;
            }
    }
    public static void MouseDown()
    {
        if (gShowSelectJockey == true)
        {
            lPressPos = ControlF.MouseDownEvent();
            // Every slot is rewritten, so a press outside all buttons clears any earlier pushed
            // state.
            for (int i = 1; i < gMDSelectJockey.Length; i++)
                gMDSelectJockey[i] = ControlF.isMouseDown(ButSelectJockey[i], lPressPos.x, lPressPos.y);
        }
    }
    public static bool MouseMove()
    {
        // The pointer is read at most once per Update, because the flag set there is cleared here.
        if (gShowSelectJockey == true && ControlF.gMouseMove == true)
        {
            UnityEngine.Event e = UnityEngine.Event.current;
            lPressPos = ControlF.MouseMoveEvent();
            ControlF.gMouseMove = false;
        }
        return false;
    }
    public static void Update()
    {
        // Re-arms MouseMove for the next frame.
        ControlF.gMouseMove = true;
    }
    public static void PrepareRegister(int lJockeyID)
    {
        // A grade-6 jockey needs at least PubF.gJockeyUseCoupon coupons. With fewer, only a
        // message opens and nothing is registered.
        if (JockeyF.gJOCGrade[lJockeyID] == 6 && PubF.gUserJockeyCoupon < PubF.gJockeyUseCoupon)
            //已擁有優質騎師券不足: 傾購優騎(優質騎師需有 {0} 卷)
            MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoJockeyCoupon"), 1);
        else
        {
            // The chosen ID is left in RaceListF for the network step started below.
            RaceListF.gSelectJockeyID = lJockeyID;
            // Race type 1 starts R01 and leaves the panel open; type 2 also sets the close request
            // before starting W02.
            if (gSelectJockey_RaceType == 1)
            {
                NetProcessF.gNetProcessStart = true;
                NetProcessF.gConnectType = "R01";
            }
            else if (gSelectJockey_RaceType == 2)
            {
                gCloseSelectJockey = true;
                NetProcessF.gNetProcessStart = true;
                NetProcessF.gConnectType = "W02";
            }
        }
    }

    public static void LoadPublicTexture()
    {
        // The current texture field is passed in along with the resource name.
        TexSJ_style_sign = (UnityEngine.Texture2D)PubF.LoadTextureFromRes(TexSJ_style_sign, "SJ_style_sign");
        TexSJ_style_sign_half = (UnityEngine.Texture2D)PubF.LoadTextureFromRes(TexSJ_style_sign_half, "SJ_style_sign_half");
    }

    public static void ClearPublicTexture()
    {
        // The textures are unloaded and their fields set to null, so the cards cannot be drawn
        // again until Start_SelectJockey reloads them.
        UnityEngine.Debug.Log("SelectJockeyF.ClearPublicTexture");
        UnityEngine.Resources.UnloadAsset(TexSJ_style_sign);
        UnityEngine.Resources.UnloadAsset(TexSJ_style_sign_half);
        TexSJ_style_sign = null;
        TexSJ_style_sign_half = null;
    }

    public virtual void Main()
    {
    }
}
