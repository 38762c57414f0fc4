/*
 * Runs the friends screen of a Unity scene. It draws either the friend list, in one of three
 * record views, or the list of incoming friend requests, and turns pointer input into paging,
 * sorting, mail, add, accept and delete actions. Friend and request data are kept in static
 * parallel UnityScript arrays, so they outlive any one instance. Slot 0 of each list is a
 * placeholder, and every drawing and input loop starts at 1. Each OnGUI pass draws first, then
 * polls pending dialogs in CheckMsgBoxResult, then handles move, down and up input: the down pass
 * only sets pressed looks and the up pass performs actions. Network work is only requested, by
 * setting NetProcessF.gNetProcessStart and a connect type code.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;


/// <summary>
/// Each friend row is spread across the gFriend_* arrays at one shared data index, and
/// gFriend_SortNo maps a display position to that index. The gFriend_* arrays, ButMail, ButDelete,
/// gMDMail and gMDDelete must all stay the same length, so rows are only added, removed or cleared
/// through PushFriendList, DeleteFriendList and ClearFriendList.
/// </summary>
[System.Serializable]
public class FriendF : MonoBehaviour
{
    /// <summary>
    /// Rendered shirt images, indexed by data row (the value read from gFriend_SortNo) and not by
    /// display position.
    /// </summary>
    public Texture2D[] TexFriendShirt;

    /// <summary>
    /// Screen-space hit rectangles for the four fixed top buttons, set from the PubF layout in
    /// Init_Button.
    /// </summary>
    public Rect ButBack;
    public Rect ButPage;
    public Rect ButAddFriend;
    public Rect ButFriendRequest;
    /// <summary>
    /// Sort-arrow hit rectangles, returned by DrawNewSimpleSortArrow on every Draw_FriendList pass,
    /// so an arrow can only be hit once the view that shows it has been drawn.
    /// </summary>
    public Rect ButSortCurRecord;
    public Rect ButSortChampRecord;
    public Rect ButSortSingleRecord;
    public Rect ButSortFullWin;
    public Rect ButSortTopTrainer;
    public Rect ButSortTopHorse;

    /// <summary>
    /// Pressed flags for the top buttons, recomputed by MouseDown from the current press and passed
    /// to DrawButtonDown by Draw_Main to show each button in its down state.
    /// </summary>
    public bool lMDBack;
    public bool lMDPage;
    public bool lMDAddFriend;
    public bool lMDFriendRequest;

    public Texture2D TexPT_BG;
    public Texture2D TexFD_btn_friend_add;
    public Texture2D TexFD_btn_friend_add_request;

    /// <summary>
    /// Vertical scroll offset of the friend list. GUI.BeginScrollView and drags in MouseMove both
    /// change it, and it is subtracted when row hit rectangles are built.
    /// </summary>
    public Vector2 lFriendListScrollPos = Vector2.zero;
    /// <summary>
    /// Scrolled content size. Its height is reset on each Draw_FriendList to the number of real
    /// rows (length minus the placeholder) times RecordF.gColHeight.
    /// </summary>
    public Rect lFriendListScrollArea = new Rect(0, 0, 1010, 600);
    /// <summary>
    /// Visible list window in design coordinates. The x of 80 and y of 190 are also written as
    /// constants in the row hit-rectangle formulas, so moving this rect means changing those
    /// numbers too.
    /// </summary>
    public Rect lFriendListScrollDispArea = new Rect(80, 190, 1030, 484);
    /// <summary>
    /// The same three roles as the friend-list scroll fields above, used only while the request
    /// screen is shown.
    /// </summary>
    public Vector2 lAddFriendListScrollPos = Vector2.zero;
    public Rect lAddFriendListScrollArea = new Rect(0, 0, 1010, 600);
    public Rect lAddFriendListScrollDispArea = new Rect(80, 190, 1030, 484);
    /// <summary>
    /// Render target that the main camera draws into while PrepareShirtTexture captures each shirt;
    /// a 128 by 128 region of it is read back.
    /// </summary>
    public RenderTexture RSShirtSmall;

    // 1=我的紀錄 2=冠軍紀錄 3=我的 Champ及TopTrainer
    public static int gFriendInfo = 1;
    // 最後讀取朋友列表時間
    public static System.DateTime gFriendListUpdateTime = DateTime.Now.AddMinutes(-10);
    // 加好友
    public static string gAddFriend_UserID = string.Empty;
    /// <summary>
    /// Last pointer position returned by ControlF for the move, down or up event being handled;
    /// each input method overwrites it.
    /// </summary>
    public Vector2 lPressPos;
    /// <summary>
    /// Set once a release has triggered an action, so the later checks in MouseUp that test it are
    /// skipped.
    /// </summary>
    public bool isPress;
    /// <summary>
    /// Sub-screen selector. MouseDown and MouseUp only handle the value 0, and nothing here changes
    /// it.
    /// </summary>
    public int lFriendScreen;
    /// <summary>
    /// True while the incoming-request list replaces the friend list. OnGUI, MouseDown, MouseUp and
    /// MouseMove all branch on it.
    /// </summary>
    public bool lFriendRequestScreen;
    public int lSelectFriendNo = 1;
    public bool lPopAddFriendBonus = true;
    /// <summary>
    /// Set when the add-friend input box is opened. CheckMsgBoxResult then waits for InputCodeF to
    /// close before reading the typed ID.
    /// </summary>
    public bool lConfirmAddFriend;
    [NonSerialized]
    public static bool gPopAddFriendSucess;
    /// <summary>
    /// Set when a delete or reject confirmation box is opened. CheckMsgBoxResult clears it once the
    /// box closes and sends the delete only on result 1.
    /// </summary>
    public bool lConfirmDeleteFriend;
    /// <summary>
    /// User ID of the request being accepted, set in MouseUp just before the F05 network process is
    /// started.
    /// </summary>
    public static string gConfirmFriend_UserID = string.Empty;
    // 刪除好友
    public static string gDeleteFriend_UserID = string.Empty;
    /// <summary>
    /// Set together with gDeleteFriend_UserID before the confirmation box: 1 when rejecting a
    /// request, 0 when deleting a friend. PrepareDeleteFriend starts the same F06 process in both
    /// cases.
    /// </summary>
    [NonSerialized]
    public static int gDeleteFriend_RequestFriend = 0;
    /// <summary>
    /// Current sort code, handled by SortFriendList for values 1 to 12. Because it is static, the
    /// choice survives scene reloads and Init applies it again. The default 2 is the second option
    /// on the current-record key.
    /// </summary>
    public static int gFriend_SortBy = 2;
    // user             
    public static bool gFriend_ReloadTex = true;
    /// <summary>
    /// Display order: entry i holds the data index shown at position i. Drawing and MouseUp read
    /// every friend field through it, while the button and pressed arrays are indexed by display
    /// position.
    /// </summary>
    public static UnityScript.Lang.Array gFriend_SortNo = new UnityScript.Lang.Array();
    /// <summary>
    /// User IDs per data row. Its length minus one is the row count used by the drawing loops, the
    /// scroll height and PrepareShirtTexture.
    /// </summary>
    public static UnityScript.Lang.Array gFriend_UserID = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_FBID = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_Name = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_BodyStyle = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_BodyColour0 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_BodyColour1 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_BodyColour2 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_SleeveStyle = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_SleeveColour0 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_SleeveColour1 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_SleeveColour2 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_CapStyle = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_CapColour0 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_CapColour1 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_CapColour2 = new UnityScript.Lang.Array();
    /// <summary>
    /// String key built from current points and the current G1 to G3 counts, used for sort codes 1
    /// and 2.
    /// </summary>
    public static UnityScript.Lang.Array gFriend_CurRecordSort = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_CurPoint = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_CurG1 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_CurG2 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_CurG3 = new UnityScript.Lang.Array();
    /// <summary>
    /// String key for sort codes 3 and 4; ClearFriendList shows which fields it joins and in what
    /// order.
    /// </summary>
    public static UnityScript.Lang.Array gFriend_RecordSort = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_INT = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_G1 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_G2 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_G3 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_First = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_Second = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_Third = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_Fourth = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_Lost = new UnityScript.Lang.Array();
    /// <summary>
    /// String key built from the cup counts, used for sort codes 5 and 6.
    /// </summary>
    public static UnityScript.Lang.Array gFriend_CupSort = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_CupINT = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_CupG1 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_CupG2 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_CupG3 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_NoofFullWin = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_NoofTopTrainer = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriend_NoofTopHorse = new UnityScript.Lang.Array();

    // friendRequest 
    public static UnityScript.Lang.Array gFriendRequest_UserID = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriendRequest_FBID = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriendRequest_Name = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriendRequest_INT = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriendRequest_G1 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriendRequest_G2 = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gFriendRequest_G3 = new UnityScript.Lang.Array();

    // Button
    public static UnityScript.Lang.Array ButMail = new UnityScript.Lang.Array();
    /// <summary>
    /// ButMail and ButDelete are per-display-row hit rectangles. Draw_FriendList resets each one to
    /// an empty rect before drawing, so a row that is scrolled out or is the player's own cannot be
    /// hit.
    /// </summary>
    public static UnityScript.Lang.Array ButDelete = new UnityScript.Lang.Array();
    /// <summary>
    /// Accept and reject hit rectangles, rebuilt on each Draw_AddFriendList pass. They share the
    /// request arrays' own index, because the request list is never sorted.
    /// </summary>
    public static UnityScript.Lang.Array ButFriendRequestAccept = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array ButFriendRequestDelete = new UnityScript.Lang.Array();

    // MouseDown
    public static UnityScript.Lang.Array gMDMail = new UnityScript.Lang.Array();
    /// <summary>
    /// Pressed flags per display row for the mail and delete icons, set by MouseDown and passed to
    /// DrawButtonDown.
    /// </summary>
    public static UnityScript.Lang.Array gMDDelete = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gMDFriendRequestAccept = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array gMDFriendRequestDelete = new UnityScript.Lang.Array();

    /// <summary>
    /// IDs that Prepare_FriendRequest refuses with the Friend_AlreadyAdd2 message. Unlike the
    /// placeholder-based arrays, it is scanned from index 0.
    /// </summary>
    public static UnityScript.Lang.Array gAddFriendTempList = new UnityScript.Lang.Array();

    /// <summary>
    /// Starts with an empty shirt array; Update replaces it once gFriend_ReloadTex is set.
    /// </summary>
    public FriendF()
    {
        TexFriendShirt = new UnityEngine.Texture2D[0];
    }

    /// <summary>
    /// Unity calls this once before the first Update; all setup is in Init.
    /// </summary>
    public virtual void Start() {
		Init();
	}
	
    /// <summary>
    /// Prepares audio, button rects and textures. It then sets gFriend_ReloadTex so the next Update
    /// renders shirts, and re-sorts the rows with the stored gFriend_SortBy so the display order
    /// matches that code.
    /// </summary>
    public virtual void Init()
    {
        SoundF.Prepare_AudioChannel(1);
        Init_Button();
        LoadPrivateTexture();
        LoadPublicTexture();
        gFriend_ReloadTex = true;
        SortFriendList(gFriend_SortBy);

    }

    public virtual void Init_Button()
    {
        // Clears input axes and turns multi-touch off, so a single pointer drives the press, drag
        // and release handling.
        UnityEngine.Input.ResetInputAxes();
        UnityEngine.Input.multiTouchEnabled = false;
        ButBack = PubF.ARect(PubF.gLButton1);
        ButPage = PubF.ARect(PubF.gLButton2);
        ButAddFriend = PubF.ARect(PubF.gLButton3);
        ButFriendRequest = PubF.ARect(PubF.gLButton4);
    }

    public virtual void LoadPrivateTexture()
    {
        // Loaded from Resources. The two add buttons take PubF.gLangStr as a name suffix, so each
        // language has its own image.
        TexPT_BG = (Texture2D)Resources.Load("LC_main_bg");
        TexFD_btn_friend_add = (Texture2D)Resources.Load("FD_btn_friend_add" + PubF.gLangStr);
        TexFD_btn_friend_add_request = (Texture2D)Resources.Load("FD_btn_friend_add_request" + PubF.gLangStr);
    }

    public virtual void LoadPublicTexture()
    {
    }

    public virtual void ClearPublicTexture()
    {
        UnityEngine.Debug.Log("FriendF.ClearPublicTexture");
    }

    public virtual void Update()
    {
        // Runs the camera-based shirt render once each time the flag is set, then clears it.
        if (gFriend_ReloadTex == true)
        {
            PrepareShirtTexture();
            gFriend_ReloadTex = false;
        }

        FacebookF.PrepareFacebookPhoto();
        // Re-arms drag handling. MouseMove consumes this flag, so the scroll delta is applied once
        // per frame even though Unity calls OnGUI several times per frame.
        ControlF.gMouseMove = true;
    }

    public virtual void OnGUI()
    {
        // Frame time in milliseconds, used by PubF drawing such as the DrawQty badge in Draw_Main.
        PubF.gTimeElapsed = Time.deltaTime * 1000;

        PubF.CheckSystemProcess();

        // Drawing order: background, top buttons, then one of the two lists, then PubF's public
        // box on top.
        Draw_BG();
        Draw_Main();
        if (lFriendRequestScreen == true)
            Draw_AddFriendList();
        else
            Draw_FriendList();

        PubF.Draw_PublicBox(PubF.gDefaultColor);
        // Dialog results are checked on every pass and before input, so a closed box is acted on
        // before any new press.
        CheckMsgBoxResult();

        // While PubF reports a system process, input is ignored, and pressed states and scroll
        // positions stay as they were.
        if (!PubF.gSystemProcessing)
        {
            MouseMove();
            MouseDown();
            MouseUp();
        }
    }

    /// <summary>
    /// Polls one pending dialog per pass, in priority order: a connection retry first, then the
    /// add-friend input box, then the delete confirmation. Each flag stays set until its dialog has
    /// closed, and calling this on every OnGUI pass is how the result gets picked up.
    /// </summary>
    public virtual void CheckMsgBoxResult()
    {
        if (NetProcessF.gConnectRetry == true)
            NetProcessF.ConnectionRetry();
        else if (lConfirmAddFriend == true)
        {
            // gShowInputCode stays true while the input box is open, and the result is read only
            // after it closes. An empty result sends nothing, but the flag is still cleared.
            if (!InputCodeF.gShowInputCode)
            {
                UnityEngine.Debug.Log("InputCodeF.gShowInputResult=" + InputCodeF.gShowInputResult);
                gAddFriend_UserID = InputCodeF.gShowInputResult;
                if (gAddFriend_UserID != string.Empty)
                    Prepare_FriendRequest();
                lConfirmAddFriend = false;
            }
        }
        else if (lConfirmDeleteFriend == true)
        {
            // gMessageMode 0 is taken to mean the box has closed. Only result 1 starts the delete;
            // any other result just drops the pending delete.
            if (MsgBoxF.gMessageMode == 0)
            {
                if (MsgBoxF.gMessageResult == 1)
                    PrepareDeleteFriend();
                lConfirmDeleteFriend = false;
            }
        }
    }

    public virtual void Draw_BG()
    {
        // Full-screen background at the origin, then the shared top bar.
        DrawF.DrawSimpleTexture((Texture)TexPT_BG,0,0);
        PubF.Draw_TopBar(3, true, 1, RaceF.gRAIGroup, RaceF.gRAIRacNo);
    }

    public virtual void Draw_Main()
    {
        // Buttons are drawn at the same PubF.gLButton positions Init_Button used for their hit
        // rects, which keeps drawing and hits aligned.
        DrawF.DrawButtonDown((Texture)PubF.TexPT_backButton2, (int)PubF.gLButton1.xMin, (int)PubF.gLButton1.yMin, lMDBack);
        DrawF.DrawButtonDown((Texture)PubF.TexPT_btn_Detail, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDPage);
        // Page indicator, for example 2/3 in the second view.
        PubF.DrawNumber(PubF.CStr(gFriendInfo) + "/3", (int)PubF.gLButton2.xMin, (int)(PubF.gLButton2.yMin + 15), PubF.TexPT_btn_Detail.width, PubF.TexPT_btn_Detail.height, 4, Color.white);
        DrawF.DrawButtonDown((Texture)TexFD_btn_friend_add, (int)PubF.gLButton3.xMin, (int)PubF.gLButton3.yMin, lMDAddFriend);
        DrawF.DrawButtonDown((Texture)TexFD_btn_friend_add_request, (int)PubF.gLButton4.xMin, (int)PubF.gLButton4.yMin, lMDFriendRequest);
        // The badge counts real requests and leaves out placeholder slot 0. With 4 entries it
        // shows 3; with only the placeholder nothing is drawn.
        if (gFriendRequest_UserID.length - 1 > 0)
            PubF.DrawQty(gFriendRequest_UserID.length - 1, (int)PubF.gLButton4.xMin, (int)(PubF.gLButton4.yMin + 15), PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
    }



    /// <summary>
    /// Draws the header of the current view, its sort arrows and the visible friend rows inside a
    /// scroll view, and rebuilds the per-row hit rects that MouseDown and MouseUp test. The bar
    /// starts at x 80 with column widths 80, 300, 60 and 80, so the fifth column begins at 600,
    /// where the first sort arrow is placed.
    /// </summary>
    public virtual void Draw_FriendList()
    {
        int i=0;
        int j=0;

        // Heading
        PubF.ClearHeaderArr();
        // The first four columns (position, name, picture, shirt) are the same in all three views;
        // the next four depend on gFriendInfo.
        PubF.SetHeaderArr(string.Empty, 80);
        PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
        PubF.SetHeaderArr(string.Empty, 60);
        PubF.SetHeaderArr(PubF.TexPT_Shirt_icon, 80);

        if (gFriendInfo == 1)
        {
            PubF.DrawHeader(TxtF.Friend_Title1, true, PubF.gDefaultColor, gFriendInfo, 3);
            PubF.SetHeaderArr(TxtF.Group_CurPoint, 120);
            PubF.SetHeaderArr(PubF.TexPT_icon_GI, 120, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GII, 120, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 120, 50, 34);
        }
        else if (gFriendInfo == 2)
        {
            PubF.DrawHeader(TxtF.Friend_Title2, true, PubF.gDefaultColor, gFriendInfo, 3);
            PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 120, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GI, 120, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GII, 120, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 120, 50, 34);
        }
        else if (gFriendInfo == 3)
        {
            PubF.DrawHeader(TxtF.Friend_Title4, true, PubF.gDefaultColor, gFriendInfo, 3);
            PubF.SetHeaderArr(PubF.TexPT_FullWin, 120);
            PubF.SetHeaderArr(PubF.TexPT_friend_bar_icon_trainer, 120);
            PubF.SetHeaderArr(PubF.TexPT_friend_bar_icon_horse_king, 120);
            // In the third view the last column heads the per-row delete buttons, so its detail
            // text is left empty further down.
            PubF.SetHeaderArr(TxtF.Friend_Delete, 120);
        }

        PubF.Draw_New_Bar_Heading(3, 80, 130);

        // Only the current view's arrows are drawn and stored. The odd code of a pair is passed as
        // the first flag and the even code as the second. MouseUp only tests the current view's
        // arrows, so the rects of hidden views are never used.
        if (gFriendInfo == 1)
            ButSortCurRecord = PubF.DrawNewSimpleSortArrow(600, 130, 120, 60, (gFriend_SortBy == 1), (gFriend_SortBy == 2));
        else if (gFriendInfo == 2)
            ButSortChampRecord = PubF.DrawNewSimpleSortArrow(600, 130, 120, 60, (gFriend_SortBy == 3), (gFriend_SortBy == 4));
        else if (gFriendInfo == 3)
        {
            // The arrows at 600, 720 and 840 sit over columns five, six and seven.
            ButSortFullWin = PubF.DrawNewSimpleSortArrow(600, 130, 120, 60, (gFriend_SortBy == 7), (gFriend_SortBy == 8));
            ButSortTopTrainer = PubF.DrawNewSimpleSortArrow(720, 130, 120, 60, (gFriend_SortBy == 9), (gFriend_SortBy == 10));
            ButSortTopHorse = PubF.DrawNewSimpleSortArrow(840, 130, 120, 60, (gFriend_SortBy == 11), (gFriend_SortBy == 12));
        }

        // Content height covers every real row: for example, 5 entries with a row height of 60
        // give 4 rows and a height of 240.
        lFriendListScrollArea.height = (gFriend_UserID.length - 1) * RecordF.gColHeight;
        // Scales GUI drawing from design units to the screen, so everything inside the scroll view
        // is laid out in design coordinates.
        GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
        lFriendListScrollPos = GUI.BeginScrollView(lFriendListScrollDispArea, lFriendListScrollPos, lFriendListScrollArea);
        // i is the display position, and its row sits at content y (i - 1) * gColHeight.
        for (i = 1; i < gFriend_UserID.length; i++)
        {
            // Reset before the visibility test, so rows skipped below keep empty rects and a tap
            // at a stale position cannot hit them.
            ButMail[i] = PubF.ARect(0, 0, 0, 0);
            ButDelete[i] = PubF.ARect(0, 0, 0, 0);
            // Skips rows that are wholly outside the window. Row i spans (i - 1) * h to i * h.
            // With h = 60 and scroll 130, row 2 (60 to 120) is above the window and skipped, row 3
            // (120 to 180) is drawn, and with the 484-high window any row starting beyond 614 is
            // skipped.
            if (lFriendListScrollPos.y > i * RecordF.gColHeight || lFriendListScrollPos.y + lFriendListScrollDispArea.height < (i - 1) * RecordF.gColHeight)
                continue;
            // Maps the display position to the data row; every field below is read with j.
            j = RuntimeServices.UnboxInt32(gFriend_SortNo[i]);
            PubF.SetDetailArr(0, PubF.CStr(i), 3, UnityEngine.Color.white, 4);
            PubF.SetDetailArr(1, (string)RuntimeServices.Coerce(gFriend_Name[j], typeof(string)), 1, UnityEngine.Color.white, 3);
            // Slot 2 is the profile picture and slot 3 the rendered shirt, taken from
            // TexFriendShirt at the data index.
            PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)RuntimeServices.Coerce(gFriend_FBID[j], typeof(string))), 58, 58);
            PubF.SetDetailArr(3, TexFriendShirt[j], 85, 70);

            if (gFriendInfo == 1)
            {
                PubF.SetDetailArr(4, PubF.CStr(gFriend_CurPoint[j]), 3, UnityEngine.Color.yellow, 4);
                PubF.SetDetailArr(5, PubF.CStr(gFriend_CurG1[j]), 3, UnityEngine.Color.white, 4);
                PubF.SetDetailArr(6, PubF.CStr(gFriend_CurG2[j]), 3, UnityEngine.Color.white, 4);
                PubF.SetDetailArr(7, PubF.CStr(gFriend_CurG3[j]), 3, UnityEngine.Color.white, 4);
            }
            else if (gFriendInfo == 2)
            {
                PubF.SetDetailArr(4, PubF.CStr(gFriend_INT[j]), 3, UnityEngine.Color.yellow, 4);
                PubF.SetDetailArr(5, PubF.CStr(gFriend_G1[j]), 3, UnityEngine.Color.white, 4);
                PubF.SetDetailArr(6, PubF.CStr(gFriend_G2[j]), 3, UnityEngine.Color.white, 4);
                PubF.SetDetailArr(7, PubF.CStr(gFriend_G3[j]), 3, UnityEngine.Color.white, 4);
            }
            else if (gFriendInfo == 3)
            {
                PubF.SetDetailArr(4, PubF.CStr(gFriend_NoofFullWin[j]), 3, UnityEngine.Color.yellow, 4);
                PubF.SetDetailArr(5, PubF.CStr(gFriend_NoofTopTrainer[j]), 3, UnityEngine.Color.yellow, 4);
                PubF.SetDetailArr(6, PubF.CStr(gFriend_NoofTopHorse[j]), 3, UnityEngine.Color.yellow, 4);
                PubF.SetDetailArr(7, string.Empty, 3, UnityEngine.Color.yellow, 4);
            }

            // The third argument tells the bar whether this row is the player's own.
            PubF.Draw_New_Bar_Detail(3, i, RuntimeServices.EqualityOperator(gFriend_UserID[j],PubF.gUserID), 0, RecordF.gColHeight * (i - 1));
            // The player's own row gets no mail button, so its ButMail stays empty.
            if (!RuntimeServices.EqualityOperator(gFriend_UserID[j],PubF.gUserID))
            {
                DrawF.DrawButtonDown((Texture)PubF.TexPT_icon_email,  335,  16 + (i - 1) * RecordF.gColHeight,  RuntimeServices.UnboxBoolean(gMDMail[i]),  true);
                // Hit rect in screen space. The icon is drawn at content x 335, and adding the
                // window's left edge of 80 gives 415. Y adds the window top of 190 and subtracts
                // the scroll offset, then ALeft, ATop, AWidth and AHeight scale the rect to the
                // screen.
                ButMail[i] = new Rect(PubF.ALeft(415),	PubF.ATop(190 + RecordF.gColHeight * (i - 1) - lFriendListScrollPos.y),	PubF.AWidth(40),	PubF.AHeight(RecordF.gColHeight));
            }

            if (gFriendInfo == 3 && !RuntimeServices.EqualityOperator(gFriend_UserID[j],PubF.gUserID))
            {
                // The delete button appears only in the third view and never on the player's own
                // row. Its content x of 904 plus 80 gives the 984 used for the hit rect.
                DrawF.DrawButtonDown((Texture)PubF.TexPT_btn_no, 904, 4 + RecordF.gColHeight * (i - 1), RuntimeServices.UnboxBoolean(gMDDelete[i]), true);
                ButDelete[i] = new Rect(PubF.ALeft(984), PubF.ATop(190 + RecordF.gColHeight * (i - 1) - lFriendListScrollPos.y), PubF.AWidth(78), PubF.AHeight(53));
            }
        }
        GUI.EndScrollView();
        // Restores an unscaled matrix so later drawing, such as PubF.Draw_PublicBox, is not scaled
        // again.
        GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
    }

    /// <summary>
    /// Uses the same layout scheme as Draw_FriendList for incoming requests. Rows are shown in
    /// array order without gFriend_SortNo and without shirts, and every visible row gets accept and
    /// reject buttons.
    /// </summary>
    public virtual void Draw_AddFriendList()
    {
        int i=0;

        // Heading
        PubF.DrawHeader(TxtF.Friend_Title5, true, PubF.gDefaultColor, 0, 0);
        PubF.ClearHeaderArr();
        PubF.SetHeaderArr(string.Empty, 80);
        PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
        PubF.SetHeaderArr(string.Empty, 60);
        PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 90, 50, 34);
        PubF.SetHeaderArr(PubF.TexPT_icon_GI, 90, 50, 34);
        PubF.SetHeaderArr(PubF.TexPT_icon_GII, 90, 50, 34);
        PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 90, 50, 34);
        PubF.SetHeaderArr(TxtF.Friend_ConfirmInvite, 100);
        PubF.SetHeaderArr(TxtF.Friend_RejectInvite, 100);
        PubF.Draw_New_Bar_Heading(3, 80, 130);

        // Content height as in Draw_FriendList, counting requests without slot 0.
        lAddFriendListScrollArea.height = (gFriendRequest_UserID.length - 1) * RecordF.gColHeight;
        GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
        lAddFriendListScrollPos = GUI.BeginScrollView(lAddFriendListScrollDispArea, lAddFriendListScrollPos, lAddFriendListScrollArea);
        for (i = 1; i < gFriendRequest_UserID.length; i++)
        {
            // Cleared first, so culled rows cannot be hit.
            ButFriendRequestAccept[i] = PubF.ARect(0, 0, 0, 0);
            ButFriendRequestDelete[i] = PubF.ARect(0, 0, 0, 0);
            // Same visibility test as the friend list, against this list's own scroll offset.
            if (lAddFriendListScrollPos.y > i * RecordF.gColHeight || lAddFriendListScrollPos.y + lAddFriendListScrollDispArea.height < (i - 1) * RecordF.gColHeight)
                continue;
            PubF.SetDetailArr(0, PubF.CStr(i), 3, UnityEngine.Color.white, 4);
            PubF.SetDetailArr(1, (string)RuntimeServices.Coerce(gFriendRequest_Name[i], typeof(string)), 1, UnityEngine.Color.white, 3);
            PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)RuntimeServices.Coerce(gFriendRequest_FBID[i], typeof(string))), 58, 58);
            PubF.SetDetailArr(4, PubF.CStr(gFriendRequest_INT[i]), 3, UnityEngine.Color.yellow, 4);
            PubF.SetDetailArr(5, PubF.CStr(gFriendRequest_G1[i]), 3, UnityEngine.Color.white, 4);
            PubF.SetDetailArr(6, PubF.CStr(gFriendRequest_G2[i]), 3, UnityEngine.Color.white, 4);
            PubF.SetDetailArr(7, PubF.CStr(gFriendRequest_G3[i]), 3, UnityEngine.Color.white, 4);

            PubF.Draw_New_Bar_Detail(3, i, RuntimeServices.EqualityOperator(gFriendRequest_UserID[i],PubF.gUserID), 0, RecordF.gColHeight * (i - 1));
            DrawF.DrawButtonDown((Texture)PubF.TexPT_btn_yes, 812, 4 + RecordF.gColHeight * (i - 1), RuntimeServices.UnboxBoolean(gMDFriendRequestAccept[i]), true);
            // Accept is drawn at content x 812 and hit at 812 + 80 = 892; reject is drawn at 912
            // and hit at 992. Both are 78 by 53 before scaling.
            ButFriendRequestAccept[i] = new Rect(PubF.ALeft(892), PubF.ATop(190 + RecordF.gColHeight * (i - 1) - lAddFriendListScrollPos.y), PubF.AWidth(78), PubF.AHeight(53));
            DrawF.DrawButtonDown((Texture)PubF.TexPT_btn_no, 912, 4 + RecordF.gColHeight * (i - 1), RuntimeServices.UnboxBoolean(gMDFriendRequestDelete[i]), true);
            ButFriendRequestDelete[i] = new Rect(PubF.ALeft(992), PubF.ATop(190 + RecordF.gColHeight * (i - 1) - lAddFriendListScrollPos.y), PubF.AWidth(78), PubF.AHeight(53));
        }
        GUI.EndScrollView();
        GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
    }

    /// <summary>
    /// Acts on a pointer release. Checks run in a fixed order: top-bar buttons, back, page, add,
    /// request list, the current view's sort arrows, the visible list's row buttons, and finally
    /// the water effect. Most checks test isPress first, so an earlier match blocks later ones.
    /// </summary>
    public virtual void MouseUp()
    {
        int i=0;
        lPressPos = ControlF.MouseUpEvent();
        // Cleared for every event, so each release starts with no action taken.
        isPress = false;
        if (lFriendScreen == 0) // default
        {
            // Top-bar buttons from PubF: action points starts recovery, while credits and coins
            // only show a not-available message.
            if (!isPress && ControlF.isMouseUp(PubF.ButAddActionPoint, lPressPos.x, lPressPos.y))
            {
                RecoverAPF.Start_RecoverAP();
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                isPress = true;
            }
            if (!isPress && ControlF.isMouseUp(PubF.ButAddCredits, lPressPos.x, lPressPos.y))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                isPress = true;
            }
            if (!isPress && ControlF.isMouseUp(PubF.ButAddCoin, lPressPos.x, lPressPos.y))
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                isPress = true;
            }

            // Back leaves the scene through Back_Process, then plays the close sound.
            if (!isPress && ControlF.isMouseUp(ButBack, lPressPos.x, lPressPos.y))
            {
                Back_Process();
                SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                isPress = true;
            }
            // On the request screen, Page only returns to the friend list; otherwise it cycles the
            // view 1, 2, 3, 1.
            if (!isPress && ControlF.isMouseUp(ButPage, lPressPos.x, lPressPos.y))
            {
                if (lFriendRequestScreen == true)
                    lFriendRequestScreen = false;
                else
                {
                    gFriendInfo = gFriendInfo + 1;
                    if (gFriendInfo > 3)
                        gFriendInfo = 1;
                }
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                isPress = true;
            }
            if (!isPress && ControlF.isMouseUp(ButAddFriend, lPressPos.x, lPressPos.y))
            {
                lConfirmAddFriend = true;
                // Opens the ID input box prefilled with the last gAddFriend_UserID;
                // CheckMsgBoxResult picks up the result later.
                InputCodeF.Start_InputCode(TxtF.Friend_Invite, TxtF.User_ID, PubF.CStr(gAddFriend_UserID), 1);
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                isPress = true;
            }
            if (!isPress && ControlF.isMouseUp(ButFriendRequest, lPressPos.x, lPressPos.y))
            {
                lFriendRequestScreen = true;
                SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                isPress = true;
            }
            // Sort arrows are tested only in the friend list and only for the current view. Each
            // arrow toggles within its pair and re-sorts at once. Starting from a code in another
            // pair, it selects that pair's odd code: for example, code 2 followed by the full-win
            // arrow gives 7.
            if (!lFriendRequestScreen)
                if (gFriendInfo == 1)
                {
                    if (!isPress && ControlF.isMouseUp(ButSortCurRecord, lPressPos.x, lPressPos.y))
                    {
                        if (gFriend_SortBy == 1)
                            gFriend_SortBy = 2;
                        else
                            gFriend_SortBy = 1;
                        SortFriendList(gFriend_SortBy);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                }
                else if (gFriendInfo == 2)
                {
                    if (!isPress && ControlF.isMouseUp(ButSortChampRecord, lPressPos.x, lPressPos.y))
                    {
                        if (gFriend_SortBy == 3)
                            gFriend_SortBy = 4;
                        else
                            gFriend_SortBy = 3;
                        SortFriendList(gFriend_SortBy);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                }
                else if (gFriendInfo == 3)
                {
                    if (!isPress && ControlF.isMouseUp(ButSortFullWin, lPressPos.x, lPressPos.y))
                    {
                        if (gFriend_SortBy == 7)
                            gFriend_SortBy = 8;
                        else
                            gFriend_SortBy = 7;
                        SortFriendList(gFriend_SortBy);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                    if (!isPress && ControlF.isMouseUp(ButSortTopTrainer, lPressPos.x, lPressPos.y))
                    {
                        if (gFriend_SortBy == 9)
                            gFriend_SortBy = 10;
                        else
                            gFriend_SortBy = 9;
                        SortFriendList(gFriend_SortBy);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                    if (!isPress && ControlF.isMouseUp(ButSortTopHorse, lPressPos.x, lPressPos.y))
                    {
                        if (gFriend_SortBy == 11)
                            gFriend_SortBy = 12;
                        else
                            gFriend_SortBy = 11;
                        SortFriendList(gFriend_SortBy);
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                }

            if (lFriendRequestScreen == true)
            {
                // List Area
                if (!isPress && PubF.CheckInArea(lPressPos, lAddFriendListScrollDispArea) == true)
                {
                    // Accept starts F05 at once without a confirmation, using the requester ID at
                    // the same index as the button.
                    for (i = 1; i < gFriendRequest_UserID.length; i++)
                    {
                        // btn_Accept
                        if (ControlF.isMouseUp((Rect)ButFriendRequestAccept[i], lPressPos.x, lPressPos.y))
                        {
                            gConfirmFriend_UserID = PubF.CStr(gFriendRequest_UserID[i]);
                            NetProcessF.gNetProcessStart = true;
                            NetProcessF.gConnectType = "F05";
                            SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                            isPress = true;
                            break;
                        }
                    }
                    // Reject only opens a yes/no box; CheckMsgBoxResult starts the F06 request
                    // later if the answer is 1.
                    for (i = 1; i < gFriendRequest_UserID.length; i++)
                    {
                        // btn_Reject
                        if (ControlF.isMouseUp((Rect)ButFriendRequestDelete[i], lPressPos.x, lPressPos.y))
                        {
                            lConfirmDeleteFriend = true;
                            UnityEngine.Debug.Log("gFriendRequest_UserName=" + gFriendRequest_Name[i].ToString());
                            gDeleteFriend_UserID = PubF.CStr(gFriendRequest_UserID[i]);
                            gDeleteFriend_RequestFriend = 1;
                            MsgBoxF.Start_MsgBox(TxtF.getMsg("Friend_RequestDelete", (string)RuntimeServices.Coerce(gFriendRequest_Name[i], typeof(string))), 2);
                            SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                            isPress = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                // List Area
                if (!isPress && PubF.CheckInArea(lPressPos, lFriendListScrollDispArea) == true)
                {
                    // i is the display position, so each field is read at gFriend_SortNo[i] while
                    // the rect is ButMail[i] or ButDelete[i].
                    for (i = 1; i < gFriend_UserID.length; i++)
                    {
                        if (ControlF.isMouseUp((Rect)ButMail[i], lPressPos.x, lPressPos.y))
                        {
                            UnityEngine.Debug.Log("gFriend_UserName=" + gFriend_Name[RuntimeServices.UnboxInt32(gFriend_SortNo[i])].ToString());
                            // Opens the mail input box for this friend, passing the user ID
                            // unboxed as a 64-bit value together with the name.
                            MsgBoxF.Start_InputBox(1, RuntimeServices.UnboxInt64(gFriend_UserID[RuntimeServices.UnboxInt32(gFriend_SortNo[i])]), (string)RuntimeServices.Coerce(gFriend_Name[RuntimeServices.UnboxInt32(gFriend_SortNo[i])], typeof(string)));
                            SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                            isPress = true;
                            break;
                        }
                        // Delete is honoured only in the third view, the one that draws these
                        // buttons, and it asks for confirmation first. gDeleteFriend_RequestFriend
                        // 0 marks the target as a friend rather than a request.
                        if (!isPress && gFriendInfo == 3 && ControlF.isMouseUp((Rect)ButDelete[i], lPressPos.x, lPressPos.y))
                        {
                            lConfirmDeleteFriend = true;
                            UnityEngine.Debug.Log("gFriend_UserName=" + gFriend_Name[RuntimeServices.UnboxInt32(gFriend_SortNo[i])].ToString());
                            gDeleteFriend_UserID = PubF.CStr(gFriend_UserID[RuntimeServices.UnboxInt32(gFriend_SortNo[i])]);
                            gDeleteFriend_RequestFriend = 0;
                            MsgBoxF.Start_MsgBox(TxtF.getMsg("Friend_Delete", (string)RuntimeServices.Coerce(gFriend_Name[RuntimeServices.UnboxInt32(gFriend_SortNo[i])], typeof(string))), 2);
                            SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                            isPress = true;
                            break;
                        }
                    }
                }
            }
        }

        // The water effect runs regardless of lFriendScreen for any release that no earlier check
        // used: it sets 250 for gWaterInterval and places the effect at the release point.
        if (!isPress && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
        {
            PubF.gWaterInterval = 250;
            PubF.gWaterLeft = (int)lPressPos.x;
            PubF.gWaterTop = (int)lPressPos.y;
            isPress = true;
        }
    }

    /// <summary>
    /// Records which buttons are under the current press so drawing can show them pressed; it
    /// performs no actions. Row flags are all reset first and then set only if the press is inside
    /// the visible list window, so a press elsewhere leaves every row icon up.
    /// </summary>
    public virtual void MouseDown()
    {
        int i=0;
        lPressPos = ControlF.MouseDownEvent();
        if (lFriendScreen == 0) // default
        {
            lMDBack = ControlF.isMouseDown(ButBack, lPressPos.x, lPressPos.y);
            lMDPage = ControlF.isMouseDown(ButPage, lPressPos.x, lPressPos.y);
            lMDAddFriend = ControlF.isMouseDown(ButAddFriend, lPressPos.x, lPressPos.y);
            lMDFriendRequest = ControlF.isMouseDown(ButFriendRequest, lPressPos.x, lPressPos.y);

            if (lFriendRequestScreen == true)
            {
                for (i = 1; i < gFriendRequest_UserID.length; i++)
                {
                    gMDFriendRequestAccept[i] = false;
                    gMDFriendRequestDelete[i] = false;
                }
                if (PubF.CheckInArea(lPressPos, lAddFriendListScrollDispArea) == true)
                {
                    for (i = 1; i < gFriendRequest_UserID.length; i++)
                    {
                        gMDFriendRequestAccept[i] = ControlF.isMouseDown((Rect)ButFriendRequestAccept[i], lPressPos.x, lPressPos.y);
                        gMDFriendRequestDelete[i] = ControlF.isMouseDown((Rect)ButFriendRequestDelete[i], lPressPos.x, lPressPos.y);
                    }
                }
            }
            else
            {
                for (i = 1; i < gFriend_UserID.length; i++)
                {
                    gMDMail[i] = false;
                    gMDDelete[i] = false;
                }
                if (PubF.CheckInArea(lPressPos, lFriendListScrollDispArea) == true)
                {
                    for (i = 1; i < gFriend_UserID.length; i++)
                    {
                        gMDMail[i] = ControlF.isMouseDown((Rect)ButMail[i], lPressPos.x, lPressPos.y);
                        gMDDelete[i] = ControlF.isMouseDown((Rect)ButDelete[i], lPressPos.x, lPressPos.y);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies at most one drag delta per frame, gated by ControlF.gMouseMove, which Update sets.
    /// The delta that ControlF.isMouseMove reports over the scaled window rect is added to the
    /// scroll offset of whichever list is shown.
    /// </summary>
    public virtual void MouseMove()
    {
        if (ControlF.gMouseMove == true)
        {
            lPressPos = ControlF.MouseMoveEvent();

            if (!lFriendRequestScreen)
                lFriendListScrollPos.y = lFriendListScrollPos.y + ControlF.isMouseMove(PubF.ARect((int)lFriendListScrollDispArea.x, (int)lFriendListScrollDispArea.y, (int)lFriendListScrollDispArea.width, (int)lFriendListScrollDispArea.height), lPressPos.x, lPressPos.y);
            else
                lAddFriendListScrollPos.y = lAddFriendListScrollPos.y + ControlF.isMouseMove(PubF.ARect((int)lAddFriendListScrollDispArea.x, (int)lAddFriendListScrollDispArea.y, (int)lAddFriendListScrollDispArea.width, (int)lAddFriendListScrollDispArea.height), lPressPos.x, lPressPos.y);

            ControlF.gMouseMove = false;
        }
    }

    /// <summary>
    /// Appends one empty row to every friend array and to the per-row button and pressed arrays,
    /// keeping all of them the same length. Numbers start at 0, strings and sort keys empty, rects
    /// empty and flags false.
    /// </summary>
    public static void PushFriendList()
    {
        // user             
        gFriend_SortNo.Push(0);
        gFriend_UserID.Push(0);
        gFriend_FBID.Push(string.Empty);
        gFriend_Name.Push(string.Empty);
        gFriend_BodyStyle.Push(0);
        gFriend_BodyColour0.Push(0);
        gFriend_BodyColour1.Push(0);
        gFriend_BodyColour2.Push(0);
        gFriend_SleeveStyle.Push(0);
        gFriend_SleeveColour0.Push(0);
        gFriend_SleeveColour1.Push(0);
        gFriend_SleeveColour2.Push(0);
        gFriend_CapStyle.Push(0);
        gFriend_CapColour0.Push(0);
        gFriend_CapColour1.Push(0);
        gFriend_CapColour2.Push(0);
        gFriend_CurRecordSort.Push(string.Empty);
        gFriend_CurPoint.Push(0);
        gFriend_CurG1.Push(0);
        gFriend_CurG2.Push(0);
        gFriend_CurG3.Push(0);
        gFriend_RecordSort.Push(string.Empty);
        gFriend_INT.Push(0);
        gFriend_G1.Push(0);
        gFriend_G2.Push(0);
        gFriend_G3.Push(0);
        gFriend_First.Push(0);
        gFriend_Second.Push(0);
        gFriend_Third.Push(0);
        gFriend_Fourth.Push(0);
        gFriend_Lost.Push(0);
        gFriend_CupSort.Push(string.Empty);
        gFriend_CupINT.Push(0);
        gFriend_CupG1.Push(0);
        gFriend_CupG2.Push(0);
        gFriend_CupG3.Push(0);
        gFriend_NoofFullWin.Push(0);
        gFriend_NoofTopTrainer.Push(0);
        gFriend_NoofTopHorse.Push(0);
        ButMail.Push(new Rect(0, 0, 0, 0));
        ButDelete.Push(new Rect(0, 0, 0, 0));
        gMDMail.Push(false);
        gMDDelete.Push(false);
    }

    /// <summary>
    /// Removes index lArrNo from every friend, button and pressed array together, so their lengths
    /// stay equal.
    /// </summary>
    public static void DeleteFriendList(int lArrNo)
    {
        // user             
        gFriend_SortNo.RemoveAt(lArrNo);
        gFriend_UserID.RemoveAt(lArrNo);
        gFriend_FBID.RemoveAt(lArrNo);
        gFriend_Name.RemoveAt(lArrNo);
        gFriend_BodyStyle.RemoveAt(lArrNo);
        gFriend_BodyColour0.RemoveAt(lArrNo);
        gFriend_BodyColour1.RemoveAt(lArrNo);
        gFriend_BodyColour2.RemoveAt(lArrNo);
        gFriend_SleeveStyle.RemoveAt(lArrNo);
        gFriend_SleeveColour0.RemoveAt(lArrNo);
        gFriend_SleeveColour1.RemoveAt(lArrNo);
        gFriend_SleeveColour2.RemoveAt(lArrNo);
        gFriend_CapStyle.RemoveAt(lArrNo);
        gFriend_CapColour0.RemoveAt(lArrNo);
        gFriend_CapColour1.RemoveAt(lArrNo);
        gFriend_CapColour2.RemoveAt(lArrNo);
        gFriend_CurRecordSort.RemoveAt(lArrNo);
        gFriend_CurPoint.RemoveAt(lArrNo);
        gFriend_CurG1.RemoveAt(lArrNo);
        gFriend_CurG2.RemoveAt(lArrNo);
        gFriend_CurG3.RemoveAt(lArrNo);
        gFriend_RecordSort.RemoveAt(lArrNo);
        gFriend_INT.RemoveAt(lArrNo);
        gFriend_G1.RemoveAt(lArrNo);
        gFriend_G2.RemoveAt(lArrNo);
        gFriend_G3.RemoveAt(lArrNo);
        gFriend_First.RemoveAt(lArrNo);
        gFriend_Second.RemoveAt(lArrNo);
        gFriend_Third.RemoveAt(lArrNo);
        gFriend_Fourth.RemoveAt(lArrNo);
        gFriend_Lost.RemoveAt(lArrNo);
        gFriend_CupSort.RemoveAt(lArrNo);
        gFriend_CupINT.RemoveAt(lArrNo);
        gFriend_CupG1.RemoveAt(lArrNo);
        gFriend_CupG2.RemoveAt(lArrNo);
        gFriend_CupG3.RemoveAt(lArrNo);
        gFriend_NoofFullWin.RemoveAt(lArrNo);
        gFriend_NoofTopTrainer.RemoveAt(lArrNo);
        gFriend_NoofTopHorse.RemoveAt(lArrNo);
        ButMail.RemoveAt(lArrNo);
        ButDelete.RemoveAt(lArrNo);
        gMDMail.RemoveAt(lArrNo);
        gMDDelete.RemoveAt(lArrNo);
    }

    /// <summary>
    /// Empties every friend array, then pushes two rows: slot 0 as the unused placeholder, and slot
    /// 1 filled from the player's own PubF values, so the list shows the player.
    /// </summary>
    public static void ClearFriendList()
    {
        // user             
        gFriend_SortNo.Clear();
        gFriend_UserID.Clear();
        gFriend_FBID.Clear();
        gFriend_Name.Clear();
        gFriend_BodyStyle.Clear();
        gFriend_BodyColour0.Clear();
        gFriend_BodyColour1.Clear();
        gFriend_BodyColour2.Clear();
        gFriend_SleeveStyle.Clear();
        gFriend_SleeveColour0.Clear();
        gFriend_SleeveColour1.Clear();
        gFriend_SleeveColour2.Clear();
        gFriend_CapStyle.Clear();
        gFriend_CapColour0.Clear();
        gFriend_CapColour1.Clear();
        gFriend_CapColour2.Clear();
        gFriend_CurRecordSort.Clear();
        gFriend_CurPoint.Clear();
        gFriend_CurG1.Clear();
        gFriend_CurG2.Clear();
        gFriend_CurG3.Clear();
        gFriend_RecordSort.Clear();
        gFriend_INT.Clear();
        gFriend_G1.Clear();
        gFriend_G2.Clear();
        gFriend_G3.Clear();
        gFriend_First.Clear();
        gFriend_Second.Clear();
        gFriend_Third.Clear();
        gFriend_Fourth.Clear();
        gFriend_Lost.Clear();
        gFriend_CupSort.Clear();
        gFriend_CupINT.Clear();
        gFriend_CupG1.Clear();
        gFriend_CupG2.Clear();
        gFriend_CupG3.Clear();
        gFriend_NoofFullWin.Clear();
        gFriend_NoofTopTrainer.Clear();
        gFriend_NoofTopHorse.Clear();
        ButMail.Clear();
        ButDelete.Clear();
        gMDMail.Clear();
        gMDDelete.Clear();
        PushFriendList();
        PushFriendList();
        // friend 1 is me
        int lMyNo = gFriend_UserID.length - 1;
        gFriend_UserID[lMyNo] = PubF.gUserID;
        gFriend_FBID[lMyNo] = FBF.gFBMeID;
        gFriend_Name[lMyNo] = PubF.gUserName;
        gFriend_BodyStyle[lMyNo] = PubF.gBodyStyle;
        gFriend_BodyColour0[lMyNo] = PubF.gBodyColour0;
        gFriend_BodyColour1[lMyNo] = PubF.gBodyColour1;
        gFriend_BodyColour2[lMyNo] = PubF.gBodyColour2;
        gFriend_SleeveStyle[lMyNo] = PubF.gSleeveStyle;
        gFriend_SleeveColour0[lMyNo] = PubF.gSleeveColour0;
        gFriend_SleeveColour1[lMyNo] = PubF.gSleeveColour1;
        gFriend_SleeveColour2[lMyNo] = PubF.gSleeveColour2;
        gFriend_CapStyle[lMyNo] = PubF.gCapStyle;
        gFriend_CapColour0[lMyNo] = PubF.gCapColour0;
        gFriend_CapColour1[lMyNo] = PubF.gCapColour1;
        gFriend_CapColour2[lMyNo] = PubF.gCapColour2;
        gFriend_CurPoint[lMyNo] = PubF.gCurUserPoint;
        gFriend_CurG1[lMyNo] = PubF.gCurUserG1;
        gFriend_CurG2[lMyNo] = PubF.gCurUserG2;
        gFriend_CurG3[lMyNo] = PubF.gCurUserG3;
        // Builds the current-record key by joining four zero-padded five-character fields. Points
        // 120 with counts 3, 0 and 12 give 00120000030000000012, so comparing keys as strings
        // orders by points first, then G1, G2 and G3.
        gFriend_CurRecordSort[lMyNo] = PubF.Right("00000" + PubF.CStr(gFriend_CurPoint[lMyNo]), 5);
        gFriend_CurRecordSort[lMyNo] = RuntimeServices.op_Addition(gFriend_CurRecordSort[lMyNo], PubF.Right("00000" + PubF.CStr(gFriend_CurG1[lMyNo]), 5));
        gFriend_CurRecordSort[lMyNo] = RuntimeServices.op_Addition(gFriend_CurRecordSort[lMyNo], PubF.Right("00000" + PubF.CStr(gFriend_CurG2[lMyNo]), 5));
        gFriend_CurRecordSort[lMyNo] = RuntimeServices.op_Addition(gFriend_CurRecordSort[lMyNo], PubF.Right("00000" + PubF.CStr(gFriend_CurG3[lMyNo]), 5));
        gFriend_INT[lMyNo] = PubF.gUserINT;
        gFriend_G1[lMyNo] = PubF.gUserG1;
        gFriend_G2[lMyNo] = PubF.gUserG2;
        gFriend_G3[lMyNo] = PubF.gUserG3;
        gFriend_First[lMyNo] = PubF.gUserFirst;
        gFriend_Second[lMyNo] = PubF.gUserSecond;
        gFriend_Third[lMyNo] = PubF.gUserThird;
        gFriend_Fourth[lMyNo] = PubF.gUserFourth;
        gFriend_Lost[lMyNo] = PubF.gUserLost;
        // Same scheme with eight-character fields, in the order INT, G1, G2, G3, Second, Third,
        // Fourth; First and Lost are stored but are not part of the key.
        gFriend_RecordSort[lMyNo] = PubF.Right("00000000" + PubF.CStr(gFriend_INT[lMyNo]), 8);
        gFriend_RecordSort[lMyNo] = RuntimeServices.op_Addition(gFriend_RecordSort[lMyNo], PubF.Right("00000000" + PubF.CStr(gFriend_G1[lMyNo]), 8));
        gFriend_RecordSort[lMyNo] = RuntimeServices.op_Addition(gFriend_RecordSort[lMyNo], PubF.Right("00000000" + PubF.CStr(gFriend_G2[lMyNo]), 8));
        gFriend_RecordSort[lMyNo] = RuntimeServices.op_Addition(gFriend_RecordSort[lMyNo], PubF.Right("00000000" + PubF.CStr(gFriend_G3[lMyNo]), 8));
        gFriend_RecordSort[lMyNo] = RuntimeServices.op_Addition(gFriend_RecordSort[lMyNo], PubF.Right("00000000" + PubF.CStr(gFriend_Second[lMyNo]), 8));
        gFriend_RecordSort[lMyNo] = RuntimeServices.op_Addition(gFriend_RecordSort[lMyNo], PubF.Right("00000000" + PubF.CStr(gFriend_Third[lMyNo]), 8));
        gFriend_RecordSort[lMyNo] = RuntimeServices.op_Addition(gFriend_RecordSort[lMyNo], PubF.Right("00000000" + PubF.CStr(gFriend_Fourth[lMyNo]), 8));
        gFriend_CupINT[lMyNo] = PubF.gUserCupINT;
        gFriend_CupG1[lMyNo] = PubF.gUserCupG1;
        gFriend_CupG2[lMyNo] = PubF.gUserCupG2;
        gFriend_CupG3[lMyNo] = PubF.gUserCupG3;
        // Cup key built from the four cup counts, eight characters each.
        gFriend_CupSort[lMyNo] = PubF.Right("00000000" + PubF.CStr(gFriend_CupINT[lMyNo]), 8);
        gFriend_CupSort[lMyNo] = RuntimeServices.op_Addition(gFriend_CupSort[lMyNo], PubF.Right("00000000" + PubF.CStr(gFriend_CupG1[lMyNo]), 8));
        gFriend_CupSort[lMyNo] = RuntimeServices.op_Addition(gFriend_CupSort[lMyNo], PubF.Right("00000000" + PubF.CStr(gFriend_CupG2[lMyNo]), 8));
        gFriend_CupSort[lMyNo] = RuntimeServices.op_Addition(gFriend_CupSort[lMyNo], PubF.Right("00000000" + PubF.CStr(gFriend_CupG3[lMyNo]), 8));
        gFriend_NoofFullWin[lMyNo] = PubF.gUserNoofFullWin;
        gFriend_NoofTopTrainer[lMyNo] = PubF.gUserNoofTopTrainer;
        gFriend_NoofTopHorse[lMyNo] = PubF.gUserNoofTopHorse;
    }

    /// <summary>
    /// Rebuilds gFriend_SortNo from the key array chosen by the code: 1-2 current record, 3-4
    /// record, 5-6 cup, 7-8 full wins, 9-10 top trainer, 11-12 top horse. Odd codes pass 1 and even
    /// codes 2 as the last argument; the three string keys pass true and the three count arrays
    /// false. Any other code leaves the order unchanged.
    /// </summary>
    public static void SortFriendList(int lSortBy)
    {
        if (lSortBy == 1)
            gFriend_SortNo = PubF.SortArray(gFriend_CurRecordSort, gFriend_SortNo, true, 1);
        else if (lSortBy == 2)
            gFriend_SortNo = PubF.SortArray(gFriend_CurRecordSort, gFriend_SortNo, true, 2);
        else if (lSortBy == 3)
            gFriend_SortNo = PubF.SortArray(gFriend_RecordSort, gFriend_SortNo, true, 1);
        else if (lSortBy == 4)
            gFriend_SortNo = PubF.SortArray(gFriend_RecordSort, gFriend_SortNo, true, 2);
        else if (lSortBy == 5)
            gFriend_SortNo = PubF.SortArray(gFriend_CupSort, gFriend_SortNo, true, 1);
        else if (lSortBy == 6)
            gFriend_SortNo = PubF.SortArray(gFriend_CupSort, gFriend_SortNo, true, 2);
        else if (lSortBy == 7)
            gFriend_SortNo = PubF.SortArray(gFriend_NoofFullWin, gFriend_SortNo, false, 1);
        else if (lSortBy == 8)
            gFriend_SortNo = PubF.SortArray(gFriend_NoofFullWin, gFriend_SortNo, false, 2);
        else if (lSortBy == 9)
            gFriend_SortNo = PubF.SortArray(gFriend_NoofTopTrainer, gFriend_SortNo, false, 1);
        else if (lSortBy == 10)
            gFriend_SortNo = PubF.SortArray(gFriend_NoofTopTrainer, gFriend_SortNo, false, 2);
        else if (lSortBy == 11)
            gFriend_SortNo = PubF.SortArray(gFriend_NoofTopHorse, gFriend_SortNo, false, 1);
        else if (lSortBy == 12)
            gFriend_SortNo = PubF.SortArray(gFriend_NoofTopHorse, gFriend_SortNo, false, 2);
    }

    /// <summary>
    /// Appends one empty row to every request array and to its button and pressed arrays, keeping
    /// them the same length.
    /// </summary>
    public static void PushFriendRequestList()
    {
        gFriendRequest_UserID.Push(0);
        gFriendRequest_FBID.Push(string.Empty);
        gFriendRequest_Name.Push(string.Empty);
        gFriendRequest_INT.Push(0);
        gFriendRequest_G1.Push(0);
        gFriendRequest_G2.Push(0);
        gFriendRequest_G3.Push(0);
        ButFriendRequestAccept.Push(new Rect(0, 0, 0, 0));
        ButFriendRequestDelete.Push(new Rect(0, 0, 0, 0));
        gMDFriendRequestAccept.Push(false);
        gMDFriendRequestDelete.Push(false);
    }

    /// <summary>
    /// Removes one index from all request arrays together.
    /// </summary>
    public static void DeleteFriendRequestList(int lArrNo)
    {
        gFriendRequest_UserID.RemoveAt(lArrNo);
        gFriendRequest_FBID.RemoveAt(lArrNo);
        gFriendRequest_Name.RemoveAt(lArrNo);
        gFriendRequest_INT.RemoveAt(lArrNo);
        gFriendRequest_G1.RemoveAt(lArrNo);
        gFriendRequest_G2.RemoveAt(lArrNo);
        gFriendRequest_G3.RemoveAt(lArrNo);
        ButFriendRequestAccept.RemoveAt(lArrNo);
        ButFriendRequestDelete.RemoveAt(lArrNo);
        gMDFriendRequestAccept.RemoveAt(lArrNo);
        gMDFriendRequestDelete.RemoveAt(lArrNo);
    }

    /// <summary>
    /// Unlike ClearFriendList, this pushes no placeholder row, although the drawing and input loops
    /// still start at index 1.
    /// </summary>
    public static void ClearFriendRequestList()
    {
        gFriendRequest_UserID.Clear();
        gFriendRequest_FBID.Clear();
        gFriendRequest_Name.Clear();
        gFriendRequest_INT.Clear();
        gFriendRequest_G1.Clear();
        gFriendRequest_G2.Clear();
        gFriendRequest_G3.Clear();
        ButFriendRequestAccept.Clear();
        ButFriendRequestDelete.Clear();
        gMDFriendRequestAccept.Clear();
        gMDFriendRequestDelete.Clear();
    }

    /// <summary>
    /// Renders one 128 by 128 shirt image per friend row. The PubF shirt texture is put on the
    /// ridderCloth object, the main camera renders it into RSShirtSmall, and the pixels are read
    /// back into a new Texture2D. It needs a ridderCloth object with a Renderer in the scene and
    /// RSShirtSmall assigned, and Update runs it when gFriend_ReloadTex is set.
    /// </summary>
    public virtual void PrepareShirtTexture()
    {
        int i=0;
        int step=0;
        GameObject tmpObj = null;
        Texture2D mainTexture = new Texture2D(128, 128, TextureFormat.ARGB32, false);
        // One slot per gFriend_UserID entry, so slot indices match data rows; slot 0 is never
        // filled.
        TexFriendShirt = new Texture2D[gFriend_UserID.length];
        Debug.Log(TexFriendShirt.Length.ToString());
        tmpObj = GameObject.Find("ridderCloth");

        // Build Shirt
        for (i = 1; i < TexFriendShirt.Length; i++)
        {
            // A fresh texture per row receives the read-back pixels; the texture PubF returns is
            // only used on the material.
            TexFriendShirt[i] = new UnityEngine.Texture2D(128, 128, TextureFormat.ARGB32, false);
            mainTexture = PubF.Prepare_UserShirtTexture(
                RuntimeServices.UnboxInt32(gFriend_CapStyle[i]),
                RuntimeServices.UnboxInt32(gFriend_CapColour0[i]),
                RuntimeServices.UnboxInt32(gFriend_CapColour1[i]),
                RuntimeServices.UnboxInt32(gFriend_CapColour2[i]),
                RuntimeServices.UnboxInt32(gFriend_BodyStyle[i]),
                RuntimeServices.UnboxInt32(gFriend_BodyColour0[i]),
                RuntimeServices.UnboxInt32(gFriend_BodyColour1[i]),
                RuntimeServices.UnboxInt32(gFriend_BodyColour2[i]),
                RuntimeServices.UnboxInt32(gFriend_SleeveStyle[i]),
                RuntimeServices.UnboxInt32(gFriend_SleeveColour0[i]),
                RuntimeServices.UnboxInt32(gFriend_SleeveColour1[i]),
                RuntimeServices.UnboxInt32(gFriend_SleeveColour2[i]),
                128,
                128
            );

            tmpObj.GetComponent<Renderer>().material.mainTexture = mainTexture;
            // Redirects the main camera into RSShirtSmall for one manual Render, and the target is
            // reset to null after the read.
            Camera.main.targetTexture = RSShirtSmall;
            Camera.main.Render();

            // ReadPixels copies from RenderTexture.active, so RSShirtSmall is made active before
            // reading.
            RenderTexture.active = RSShirtSmall;
            TexFriendShirt[i].ReadPixels(new Rect(0, 0, 128, 128), 0, 0);
            TexFriendShirt[i].Apply();
            Camera.main.targetTexture = null;

            // Remove Transparent
            Color[] pix = TexFriendShirt[i].GetPixels();
            // The channels of pixel 0 are truncated to int, and every pixel whose three channels
            // equal those values gets alpha 0; the edited pixels are then written back and
            // applied.
            int tmpR = (int)pix[0].r;
            int tmpG = (int)pix[0].g;
            int tmpB = (int)pix[0].b;
            for (step = 0; step < pix.Length; step++)
            {
                if (tmpR == pix[step].r && tmpG == pix[step].g && tmpB == pix[step].b)
                    pix[step].a = 0;
            }
            TexFriendShirt[i].SetPixels(pix);
            TexFriendShirt[i].Apply();
        }
    }

    // 建立新朋友要求
    public static void Prepare_FriendRequest()
    {
        // Checks gAddFriend_UserID before starting the F03 request. The friend count plus pending
        // adds must not equal PubF.gUserMaxFriend, the ID must not be the player's, and it must
        // not already be a friend or be in gAddFriendTempList. Each failure shows its message and
        // clears gAddFriend_UserID, so the next input box opens empty; on success the ID is left
        // set.
        var addOK = true;
        int i=0;
        // The limit test is an equality: with a maximum of 50, 30 friends plus 20 pending block
        // the add.
        if (PubF.gUserFriend + PubF.gUserAddFriend == PubF.gUserMaxFriend)
        {
            MsgBoxF.Start_MsgBox(TxtF.getMsg("Friend_Full", PubF.CStr(PubF.gUserMaxFriend)), 1);
            gAddFriend_UserID = string.Empty;
            addOK = false;
        }
        else if (PubF.CStr(PubF.gUserID) == gAddFriend_UserID)
        {
            MsgBoxF.Start_MsgBox(TxtF.getMsg("Friend_IDError"), 1);
            gAddFriend_UserID = string.Empty;
            addOK = false;
        }
        else
        {
            // Starts at 1 to skip the placeholder; row 1, the player, is already covered by the
            // check above.
            for (i = 1; i < gFriend_UserID.length; i++)
            {
                if (PubF.CStr(gFriend_UserID[i]) == gAddFriend_UserID)
                {
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Friend_AlreadyFriend", (string)RuntimeServices.Coerce(gFriend_Name[i], typeof(string))), 1);
                    addOK = false;
                    gAddFriend_UserID = string.Empty;
                    break;
                }
            }
            if (addOK == true)
            {
                // This list has no placeholder, so the scan starts at 0.
                for (i = 0; i < gAddFriendTempList.length; i++)
                {
                    if (RuntimeServices.EqualityOperator(gAddFriendTempList[i], gAddFriend_UserID))
                    {
                        MsgBoxF.Start_MsgBox(TxtF.getMsg("Friend_AlreadyAdd2"), 1);
                        addOK = false;
                        gAddFriend_UserID = string.Empty;
                        break;
                    }
                }
            }
        }

        if (addOK == true)
        {
            NetProcessF.gNetProcessStart = true;
            NetProcessF.gConnectType = "F03";
        }
    }

    /// <summary>
    /// Starts the F06 request. MouseUp set the target ID and the request-or-friend flag before the
    /// confirmation box opened.
    /// </summary>
    public virtual void PrepareDeleteFriend()
    {
        NetProcessF.gNetProcessStart = true;
        NetProcessF.gConnectType = "F06";
    }

    /// <summary>
    /// Leaves the screen through LoadingBoxF.BackScene with argument 1.
    /// </summary>
    public virtual void Back_Process()
    {
        LoadingBoxF.BackScene(1);
    }

    /// <summary>
    /// Unity calls this when the object is destroyed; ClearPublicTexture currently only logs.
    /// </summary>
    public virtual void OnDestroy()
    {
        ClearPublicTexture();
    }

	public virtual void Main () {
	}
}
