/*
 * Runs a chat screen drawn with Unity's immediate-mode GUI. When gUserRoomNo is 0 it shows a grid
 * for picking a room; otherwise it shows a scrolling list of speech bubbles for one room, with an
 * input line and buttons below it. All state is held in static fields. Start_Chat loads textures
 * and either asks NetProcessF for the room list or enters the saved room. Draw_Chat is then called
 * every frame: it draws, runs two countdowns, requests message fetches and passes input to
 * MouseMove, MouseDown and MouseUp in that order. PushRoomList and PushMsg append data to parallel
 * UnityScript arrays whose loops start at index 1.
 */
#pragma warning disable 109, 1591

/// <summary>
/// Every member is static, so all instances share one chat state; the constructor below is empty.
/// </summary>
[System.Serializable]
public class ChatF : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Master switch: Draw_Chat and the mouse handlers do nothing while it is false.
    /// </summary>
    [System.NonSerialized]
    public static bool gShowChat;
    /// <summary>
    /// Close request set by the close button; Draw_Chat acts on it at the end of the same frame by
    /// clearing gShowChat and unloading the textures.
    /// </summary>
    [System.NonSerialized]
    public static bool gCloseChat;
    /// <summary>
    /// Current contents of the input line; MouseUp ignores the send button while it is empty.
    /// </summary>
    [System.NonSerialized]
    public static string gInputText = "";
    /// <summary>
    /// Delimited message records that PushMsg parses when it is not doing a first load; they use
    /// the same eight-field layout as a room's stored string.
    /// </summary>
    [System.NonSerialized]
    public static string gRoomInsertMsg = "";
    /// <summary>
    /// Last input text seen, so Draw_Chat can detect typing and postpone the automatic refresh.
    /// </summary>
    [System.NonSerialized]
    public static string gOldText = "";
    /// <summary>
    /// Pointer position last returned by ControlF for a move, down or up event; each handler
    /// overwrites it.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Vector2 lPressPos;
    /// <summary>
    /// Handled flag for one release in MouseUp: once a button claims the click, the later checks in
    /// the same call are skipped.
    /// </summary>
    [System.NonSerialized]
    public static bool isPress;
    /// <summary>
    /// Hit rect for the close button, computed once from the PubF position and size helpers;
    /// nothing here reassigns it.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Rect ButChatClose = new UnityEngine.Rect(PubF.ALeft(1090), PubF.ATop(50), PubF.AWidth(45), PubF.AHeight(45));
    /// <summary>
    /// Starts empty and is replaced on every in-room frame by the rect that DrawF.DrawButtonDown
    /// returns, so a click only registers after the button has been drawn.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Rect ButChatSend = new UnityEngine.Rect(0, 0, 0, 0);
    /// <summary>
    /// Overwritten by DrawButtonDown on every in-room frame; the initial value only matters before
    /// the first such frame.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Rect ButSelectRoom = new UnityEngine.Rect(PubF.ALeft(5), PubF.ATop(42), PubF.AWidth(54), PubF.AHeight(38));
    /// <summary>
    /// Reset to an empty rect on every in-room frame and filled again only while the room has
    /// stored messages, so a hidden delete button cannot be hit.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Rect ButChatDelete = new UnityEngine.Rect(0, 0, 0, 0);
    /// <summary>
    /// Assigned only on frames where the view is scrolled away from the bottom and the jump button
    /// is drawn.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Rect ButGotoBottom = new UnityEngine.Rect(0, 0, 0, 0);
    /// <summary>
    /// Index of the open room in the room arrays; 0 means no room was matched.
    /// </summary>
    [System.NonSerialized]
    public static int gRoomArrNo;
    /// <summary>
    /// Room number (not index) the player is in; 0 shows the room picker instead of the
    /// conversation. It is persisted under the save key RoomNo.
    /// </summary>
    [System.NonSerialized]
    public static int gUserRoomNo;
    /// <summary>
    /// Room that was left through the change-room button; picking it again re-enters it without
    /// reloading messages.
    /// </summary>
    [System.NonSerialized]
    public static int gOldRoomNo;
    /// <summary>
    /// Speaking cooldown: while above 0, the input line is replaced by a countdown text and sending
    /// is refused. Draw_Chat subtracts half of each frame's elapsed time and clamps the value at 0.
    /// </summary>
    [System.NonSerialized]
    public static float gInputInterval;
    /// <summary>
    /// Countdown to the next automatic message fetch, decremented the same way as gInputInterval.
    /// Typing or scrolling raises it to at least 5000 so that a fetch does not land during
    /// activity. It starts at 10000.
    /// </summary>
    [System.NonSerialized]
    public static float gInputRefreshInterval = 10000;
    /// <summary>
    /// Set when the open room's messages must be rebuilt from scratch. While it is set, Draw_Chat
    /// requests MSG05; PushMsg then clears the message arrays, parses the room's whole string and
    /// resets the flag.
    /// </summary>
    [System.NonSerialized]
    public static bool gRoomFirstLoadData;
    /// <summary>
    /// Number of messages PushMsg has appended. It is shown on the jump-to-bottom button and zeroed
    /// whenever the view is near the bottom.
    /// </summary>
    [System.NonSerialized]
    public static int gNoofNewMsg;
    /// <summary>
    /// One-shot request to scroll to the bottom; Draw_Chat consumes it after it has measured the
    /// content height.
    /// </summary>
    [System.NonSerialized]
    public static bool gMsgMoveBottom = true;
    /// <summary>
    /// Last scroll offset seen by MouseMove, used to tell real scrolling from idle drag events.
    /// </summary>
    [System.NonSerialized]
    public static float gOldPos;
    /// <summary>
    /// Picker scroll offset, saved when a room is entered and restored when returning, because both
    /// views share gMsgScrollPos.
    /// </summary>
    [System.NonSerialized]
    public static int gRoomPosY;
    /// <summary>
    /// This flag and the three gMD flags below are pressed states set by MouseDown and passed to
    /// the draw calls, so the buttons render as held down.
    /// </summary>
    [System.NonSerialized]
    public static bool gMDChatSend;
    [System.NonSerialized]
    public static bool gMDSelectRoom;
    [System.NonSerialized]
    public static bool gMDChatDelete;
    [System.NonSerialized]
    public static bool gMDGotoBottom;
    /// <summary>
    /// Chat textures, loaded by LoadPublicTexture and unloaded and nulled by ClearPublicTexture;
    /// they hold null outside that window.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Texture2D TexCH_chat_room_select_head;
    [System.NonSerialized]
    public static UnityEngine.Texture2D TexCH_chat_room_select_body;
    [System.NonSerialized]
    public static UnityEngine.Texture2D TexCH_chat_room_select_body_1;
    [System.NonSerialized]
    public static UnityEngine.Texture2D TexCH_chat_room_select_body_2;
    [System.NonSerialized]
    public static UnityEngine.Texture2D TexCH_chat_room_select_bottom;
    [System.NonSerialized]
    public static UnityEngine.Texture2D TexCH_chat_room_select_box;
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_btn_delete_chat_room;
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_btm_lastest_msg;
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_btn_chat_room_change;
    /// <summary>
    /// Nine-slice pieces of a speech bubble (head, body and bottom rows, each split into left,
    /// middle and right) plus a left and a right arrow, assembled by DrawBlackBox.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_say_box_other_arrow;
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_say_box_other_arrow_1;
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_say_box_other_body_1;
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_say_box_other_body_2;
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_say_box_other_body_3;
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_say_box_other_bottom_1;
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_say_box_other_bottom_2;
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_say_box_other_bottom_3;
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_say_box_other_head_1;
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_say_box_other_head_2;
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_say_box_other_head_3;
    [System.NonSerialized]
    public static UnityEngine.Texture TexCH_btn_chat_room_send;
    /// <summary>
    /// Room flag textures loaded from LN_0 to LN_30; a room whose flag value falls outside 0..30 is
    /// drawn without a flag.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Texture2D[] TexFlag = new UnityEngine.Texture2D[31];
    /// <summary>
    /// Room arrays grown together by PushRoomList and emptied by ClearRoomList, indexed in step.
    /// Loops over them start at 1, and RoomNoToArr uses index 0 to mean not found.
    /// </summary>
    [System.NonSerialized]
    public static UnityScript.Lang.Array gRoomNo = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array gRoomDesc = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array gRoomFlag = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array gRoomGroupID = new UnityScript.Lang.Array();
    /// <summary>
    /// Timestamp of the newest message PushMsg parsed for each room.
    /// </summary>
    [System.NonSerialized]
    public static UnityScript.Lang.Array gRoomLastDateTime = new UnityScript.Lang.Array();
    /// <summary>
    /// Hit rects for the picker tiles, rewritten on every picker frame at the same indexes as
    /// gRoomNo.
    /// </summary>
    [System.NonSerialized]
    public static UnityScript.Lang.Array ButRoomEnter = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array gMDRoomEnter = new UnityScript.Lang.Array();
    /// <summary>
    /// Stored message string for each room; an empty string hides the delete button and makes a
    /// first load parse nothing.
    /// </summary>
    [System.NonSerialized]
    public static UnityScript.Lang.Array gRoomMsgStr = new UnityScript.Lang.Array();
    /// <summary>
    /// Parallel arrays, one entry per message in the open room, filled by PushMsg. A blank entry is
    /// pushed at index 0 when they are empty, so drawing starts at 1. The length of gMsgDateTime is
    /// used as the count for all of them.
    /// </summary>
    [System.NonSerialized]
    public static UnityScript.Lang.Array gMsgDateTime = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array gMsgUSR_ID = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array gMsgGroupID = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array gMsgUSR_Name = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array gMsgNoofTopTrainer = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array gMsgNoofTopHorse = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array gMsgNoofG1 = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array gMsgText = new UnityScript.Lang.Array();
    /// <summary>
    /// Bubble height measured during the last DrawMsgBox pass. The bubble background uses the value
    /// from the previous frame, which is 0 on the frame a message is added.
    /// </summary>
    [System.NonSerialized]
    public static UnityScript.Lang.Array gMsgHeight = new UnityScript.Lang.Array();
    /// <summary>
    /// Scroll offset shared by the picker view and the conversation view.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Vector2 gMsgScrollPos = UnityEngine.Vector2.zero;
    /// <summary>
    /// Content rect of the scroll view; in a room its height is set every frame to the total height
    /// laid out by DrawMsgBox.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Rect gMsgScrollArea = new UnityEngine.Rect(0, 0, 962, 490);
    /// <summary>
    /// Visible viewport in unscaled coordinates. Its x and y (161, 97) are also added to tile
    /// positions to form the picker's click rects, and its height decides which bubbles are drawn.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Rect gMsgScrollDispArea = new UnityEngine.Rect(161, 97, 980, 490);
    /// <summary>
    /// Timestamp and sender of the message drawn just before, so DrawMsgBox can merge consecutive
    /// messages; both are cleared after each full pass.
    /// </summary>
    [System.NonSerialized]
    public static string gLastMsgDateTime = "";
    [System.NonSerialized]
    public static long gLastMsgUSR_ID;
    /// <summary>
    /// Set while the delete confirmation box is pending; CheckMsgBoxResult consumes it.
    /// </summary>
    [System.NonSerialized]
    public static bool gConfirmDeleteMsg;
    
    public ChatF() {
    }
    
    /// <summary>
    /// Opens the chat. With an empty room list it only requests MSG03 and leaves gShowChat
    /// unchanged, so nothing is drawn from this call. Otherwise it resolves the saved room and
    /// shows the screen.
    /// </summary>
    public static void Start_Chat() {
        LoadPublicTexture();
        gLastMsgDateTime = "";
        gLastMsgUSR_ID = 0;
        // A stored value of 0 opens the room picker.
        gUserRoomNo = ((int) (PubF.Val(SaveDataF.getKey("RoomNo"))));
        if ((gRoomNo.length <= 0)) {
            NetProcessF.gNetProcessStart = true;
            NetProcessF.gConnectType = "MSG03";
        }
        else {
            // Must run before the screen is shown: it turns the saved room number into an array
            // index, and falls back to the picker when that room is no longer in the list.
            RoomNoToArr();
            gCloseChat = false;
            gShowChat = true;
            // Entering a room directly also schedules a full message load.
            if ((gUserRoomNo != 0)) {
                gRoomFirstLoadData = true;
            }
        }
    }
    
    /// <summary>
    /// Per-frame routine. The order is: count down the cooldown, draw the frame, draw either the
    /// picker or the room, handle fetches, check the confirmation box, handle input and finally
    /// apply a pending close. Both countdowns subtract half of lTimeElapsed.
    /// </summary>
    public static void Draw_Chat(float lTimeElapsed) {
        if ((gShowChat)) {
            if ((gInputInterval > 0)) {
                gInputInterval -= (lTimeElapsed / 2);
                if ((gInputInterval < 0)) {
                    gInputInterval = 0;
                }
            }
            int i = 0;
            int Ypos = 0;
            int vPos = 15;
            // The body tile is repeated down the panel and the frame edges are drawn over it.
            DrawF.Draw_Dark_BG();
            DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_body)), 156, 90);
            DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_body)), 156, 150);
            DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_body)), 156, 210);
            DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_body)), 156, 270);
            DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_body)), 156, 330);
            DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_body)), 156, 390);
            DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_body)), 156, 450);
            DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_body)), 156, 510);
            DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_body)), 156, 570);
            DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_body)), 156, 600);
            DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_head)), 140, 40);
            DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_body_1)), 140, 96, 16, 551);
            DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_body_2)), 1124, 96, 16, 551);
            DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_bottom)), 140, 647);
            if ((gUserRoomNo == 0)) {
                // The picker's content and viewport are both 550 tall, so this view has no extra
                // scroll range.
                gMsgScrollDispArea.height = 550;
                gMsgScrollArea.height = 550;
                // Every tile rect is emptied first, so a tile that is not redrawn this frame
                // cannot be clicked.
                for (i = 1; (i < ButRoomEnter.length); i = (i + 1)) {
                    ButRoomEnter[i] = new UnityEngine.Rect(0, 0, 0, 0);
                }
                DrawF.DrawText(TxtF.Chat_SelectTitle, 356, 56, 573, 34, new UnityEngine.Vector3(0.9F, 0.9F, 0), UnityEngine.Color.yellow, PubF.gDefaultColor, 4);
                // GUI.matrix is scaled so that the fixed coordinates inside the scroll view map to
                // the screen; it is reset to identity after EndScrollView so later GUI calls are
                // unaffected.
                UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
                gMsgScrollPos = UnityEngine.GUI.BeginScrollView(gMsgScrollDispArea, gMsgScrollPos, gMsgScrollArea, UnityEngine.GUIStyle.none, UnityEngine.GUIStyle.none);
                // Tiles are 240 apart. Ypos takes the values 20, 260, 500 and 740; the next step,
                // 980, is over 900, so it wraps to 20 and vPos moves down 75, which gives four
                // tiles per row.
                Ypos = 20;
                vPos = 20;
                for (i = 1; (i <= (gRoomNo.length - 1)); i = (i + 1)) {
                    DrawF.Draw_NewButtonDown(3, Ypos, vPos, 200, 0, ((bool) (gMDRoomEnter[i])), true, false);
                    // A valid flag index draws the flag and narrows the description to 100 wide,
                    // offset by 80; otherwise the description uses the full 200 width.
                    if (((PubF.ObjVal(gRoomFlag[i]) >= 0) 
                        && (PubF.ObjVal(gRoomFlag[i]) <= (((System.Array) (TexFlag)).Length - 1)))) {
                        DrawF.DrawButtonDown(((UnityEngine.Texture) (TexFlag[System.Convert.ToInt32(gRoomFlag[i])])), (Ypos + 17), (vPos + 5), 58, 41, ((bool) (gMDRoomEnter[i])), true);
                        DrawF.DrawTextScroll(PubF.CStr(gRoomDesc[i]), (Ypos + 80), vPos, 100, 53, 0, 22, UnityEngine.Color.black, PubF.gDefaultColor, 4, false);
                    }
                    else {
                        DrawF.DrawTextScroll(PubF.CStr(gRoomDesc[i]), Ypos, vPos, 200, 53, 0, 22, UnityEngine.Color.black, PubF.gDefaultColor, 4, false);
                    }
                    // The click rect is the tile position shifted by the viewport origin (161, 97)
                    // minus the scroll offset, then passed through PubF.ARect so it can be
                    // compared with raw mouse positions.
                    ButRoomEnter[i] = PubF.ARect((Ypos + 161), ((int) ((97 + (vPos - gMsgScrollPos.y)))), 200, 53);
                    Ypos = (Ypos + 240);
                    if ((Ypos > 900)) {
                        Ypos = 20;
                        vPos = (vPos + 75);
                    }
                }
                UnityEngine.GUI.EndScrollView();
                UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(1, 1, 1));
            }
            else {
                // In a room the viewport is shortened to 490, which leaves space for the input row
                // at the bottom.
                gMsgScrollDispArea.height = 490;
                DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexCH_chat_room_select_box)), 156, 587);
                DrawF.DrawText(TxtF.Chat_Title, 356, 56, 573, 34, new UnityEngine.Vector3(0.9F, 0.9F, 0), UnityEngine.Color.yellow, PubF.gDefaultColor, 4);
                if (((PubF.ObjVal(gRoomFlag[gRoomArrNo]) >= 0) 
                    && (PubF.ObjVal(gRoomFlag[gRoomArrNo]) <= (((System.Array) (TexFlag)).Length - 1)))) {
                    DrawF.DrawSimpleTexture(((UnityEngine.Texture) (TexFlag[System.Convert.ToInt32(gRoomFlag[gRoomArrNo])])), 354, 53, 55, 37);
                }
                ButChatDelete = new UnityEngine.Rect(0, 0, 0, 0);
                // The delete button appears only when the room has a non-empty stored string.
                if (((gRoomMsgStr.length > 0) 
                            && !System.Object.Equals(gRoomMsgStr[gRoomArrNo], ""))) {
                    ButChatDelete = DrawF.DrawButtonDown(TexCH_btn_delete_chat_room, 192, 598, 40, 40, gMDChatDelete);
                }
                ButSelectRoom = DrawF.DrawButtonDown(TexCH_btn_chat_room_change, 914, 598, 40, 40, gMDSelectRoom);
                ButChatSend = DrawF.DrawButtonDown(TexCH_btn_chat_room_send, 975, 597, gMDChatSend);
                // While the cooldown runs, the countdown text shows PubF.Int of
                // gInputInterval/1000; for example 2500 shows 2.
                if ((gInputInterval == 0)) {
                    gInputText = DrawF.InputText(gInputText, 248, 598, 650, 43, new UnityEngine.Vector3(0.8F, 0.9F, 0), 100, UnityEngine.Color.white, UnityEngine.GUI.color, 3, false);
                    // A change in the text counts as activity and pushes the automatic refresh
                    // back to at least 5000.
                    if ((gOldText != gInputText)) {
                        gOldText = gInputText;
                        if ((gInputRefreshInterval < 5000)) {
                            gInputRefreshInterval = 5000;
                        }
                    }
                }
                else {
                    DrawF.DrawText(((TxtF.Chat_AllowSpeak1 + PubF.CStr(PubF.Int((gInputInterval / 1000))).ToString().ToString()) 
                                    + TxtF.Chat_AllowSpeak2), 252, 598, 610, 43, new UnityEngine.Vector3(0.9F, 0.9F, 0), UnityEngine.Color.gray, PubF.gDefaultColor, 3);
                }
                UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
                gMsgScrollPos = UnityEngine.GUI.BeginScrollView(gMsgScrollDispArea, gMsgScrollPos, gMsgScrollArea, UnityEngine.GUIStyle.none, UnityEngine.GUIStyle.none);
                // Messages are laid out from vPos 15 downward; each DrawMsgBox call returns the
                // top position for the next message.
                for (i = 1; (i <= (gMsgDateTime.length - 1)); i = (i + 1)) {
                    vPos = DrawMsgBox(vPos, i);
                }
                UnityEngine.GUI.EndScrollView();
                UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(1, 1, 1));
                // The final vPos becomes the content height, so the scroll range matches what was
                // just laid out.
                gMsgScrollArea.height = vPos;
                // Clearing these lets the first message of the next pass start with a full header.
                gLastMsgDateTime = "";
                gLastMsgUSR_ID = 0;
                // Requested scrolls jump to the content height measured just above.
                if ((gMsgMoveBottom)) {
                    gMsgMoveBottom = false;
                    gMsgScrollPos.y = gMsgScrollArea.height;
                }
                // Counts as at the bottom when the remaining content fits within the viewport plus
                // 100. With viewport 490 and content 2000, a scroll of 1410 or more gives 1410 +
                // 590 >= 2000 and clears the count; at 1000 the jump button is drawn instead.
                if (((gMsgScrollPos.y + (gMsgScrollDispArea.height + 100)) 
                            >= gMsgScrollArea.height)) {
                    gNoofNewMsg = 0;
                }
                else {
                    ButGotoBottom = DrawF.DrawButtonDown(TexCH_btm_lastest_msg, 1050, 520, gMDGotoBottom);
                    if ((gNoofNewMsg > 0)) {
                        PubF.DrawQty(gNoofNewMsg, 1032, 510, PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
                    }
                }
                // The empty branch means no fetch is started while a network process or a message
                // box is active.
                if (((NetProcessF.gNetProcessStart) 
                            || (MsgBoxF.gShowMsgBox))) {
                }
                else {
                    // The full load is requested on every eligible frame while the flag stays set.
                    if ((gRoomFirstLoadData)) {
                        NetProcessF.gNetDispalyBoxTime = 2000;
                        PrepareRoomGet();
                    }
                    else {
                        // When the refresh countdown reaches 0 it triggers one incremental fetch.
                        // In this class it is raised again only by typing or scrolling.
                        if ((gInputRefreshInterval > 0)) {
                            gInputRefreshInterval -= (lTimeElapsed / 2);
                            if ((gInputRefreshInterval <= 0)) {
                                gInputRefreshInterval = 0;
                                UnityEngine.Debug.Log("Refresh Data");
                                gRoomFirstLoadData = false;
                                NetProcessF.gNetDispalyBoxTime = 3000;
                                PrepareRoomGet();
                            }
                        }
                    }
                }
            }
            // Runs whether or not input is blocked, so the answer from the confirmation box is
            // picked up as soon as the box stops blocking.
            CheckMsgBoxResult();
            // Mouse input is ignored while a network process or a message box is active.
            if (((NetProcessF.gNetProcessStart) 
                        || (MsgBoxF.gShowMsgBox))) {
            }
            else {
                MouseMove();
                MouseDown();
                MouseUp();
            }
            // The close is applied after this frame's drawing, and the textures are unloaded right
            // away, so Start_Chat must run again before the next draw.
            if ((gCloseChat)) {
                gShowChat = false;
                ClearPublicTexture();
            }
        }
    }
    
    /// <summary>
    /// Applies the delete confirmation once MsgBoxF.gMessageMode reads 0. A result of 1 empties the
    /// open room's local history; any other result just drops the pending flag.
    /// </summary>
    public static void CheckMsgBoxResult() {
        if (((gConfirmDeleteMsg) 
                    && (MsgBoxF.gMessageMode == 0))) {
            if ((MsgBoxF.gMessageResult == 1)) {
                // All message arrays are emptied, including slot 0, so the next PushMsg pushes the
                // blank entry again.
                gRoomMsgStr[gRoomArrNo] = "";
                gMsgDateTime.Clear();
                gMsgUSR_ID.Clear();
                gMsgGroupID.Clear();
                gMsgUSR_Name.Clear();
                gMsgNoofTopTrainer.Clear();
                gMsgNoofTopHorse.Clear();
                gMsgNoofG1.Clear();
                gMsgText.Clear();
                gMsgHeight.Clear();
                gLastMsgDateTime = "";
                gLastMsgUSR_ID = 0;
            }
            gConfirmDeleteMsg = false;
        }
    }
    
    /// <summary>
    /// Draws one message at lTop inside the scroll view and returns the top position for the next
    /// one. Along the way it stores the bubble's height in gMsgHeight and records this message as
    /// the previous one, so the following call can merge into it.
    /// </summary>
    public static int DrawMsgBox(int lTop, int lArrNo) {
        int CalWidth = 0;
        int boxWidth = 0;
        int Width = 0;
        int LWidth = 0;
        int LHeight = 0;
        string LWord = "";
        int boxLeft = 0;
        int i = 0;
        int tPos = 0;
        bool startAtLast = false;
        UnityEngine.Color LColor = PubF.gDefaultColor;
        UnityEngine.Color msgColor = new UnityEngine.Color(0.5F, 0, 0.5F, 1);
        UnityEngine.Color boxColor = UnityEngine.Color.black;
        // Sender 0 gets a tinted name, gray header text and dark blue body text. The local user
        // gets a green tint and gray header text. Everyone else keeps the default colours.
        if ((System.Convert.ToInt64(gMsgUSR_ID[lArrNo]) == 0)) {
            LColor = new UnityEngine.Color(1, 0.9F, 0.9F);
            msgColor = UnityEngine.Color.gray;
            boxColor = new UnityEngine.Color(0, 0, 0.3F);
        }
        else {
            if ((System.Convert.ToInt64(gMsgUSR_ID[lArrNo]) == PubF.gUserID)) {
                LColor = new UnityEngine.Color(0.8F, 1, 0.8F);
                msgColor = UnityEngine.Color.gray;
            }
        }
        // The text's pixel width is the sum of CharWidth over its characters; for "Hi!" that is 16
        // + 7 + 9 = 32.
        for (i = 1; (i <= PubF.Len(PubF.CStr(gMsgText[lArrNo]))); i = (i + 1)) {
            CalWidth = (CalWidth + CharWidth(PubF.Mid(PubF.CStr(gMsgText[lArrNo]), i, 1)));
        }
        LWidth = ((int) ((PubF.Int((CalWidth / 600)) + 1)));
        // Bubble width is capped at 600. Narrow text gets a minimum width: 285 when all three
        // counters are nonzero, 255 when any of them is 0. For example, "Hi!" (32) with no
        // counters gets 255.
        if ((CalWidth > 600)) {
            boxWidth = 600;
        }
        else {
            if (((((System.Convert.ToInt32(gMsgNoofTopTrainer[lArrNo]) != 0) 
                        && (System.Convert.ToInt32(gMsgNoofTopHorse[lArrNo]) != 0)) 
                        && (System.Convert.ToInt32(gMsgNoofG1[lArrNo]) != 0)) 
                        && (CalWidth < 285))) {
                boxWidth = 285;
            }
            else {
                if (((((System.Convert.ToInt32(gMsgNoofTopTrainer[lArrNo]) == 0) 
                            || (System.Convert.ToInt32(gMsgNoofTopHorse[lArrNo]) == 0)) 
                            || (System.Convert.ToInt32(gMsgNoofG1[lArrNo]) == 0)) 
                            && (CalWidth < 255))) {
                    boxWidth = 255;
                }
                else {
                    boxWidth = CalWidth;
                }
            }
        }
        // When the first 12 timestamp characters and the sender match the previous message, the
        // bubble is pulled up 6 and drawn without its header and badges, so it continues the one
        // above.
        if (((PubF.Left(gLastMsgDateTime, 12) == PubF.Left(PubF.CStr(gMsgDateTime[lArrNo]), 12)) 
                    && (gLastMsgUSR_ID == System.Convert.ToInt64(gMsgUSR_ID[lArrNo])))) {
            startAtLast = true;
            lTop = (lTop - 6);
        }
        UnityEngine.GUI.color = LColor;
        // The local user's bubbles are right-aligned so that they end at x 930; all others start
        // at 35.
        if ((System.Convert.ToInt64(gMsgUSR_ID[lArrNo]) == PubF.gUserID)) {
            boxLeft = (930 - boxWidth);
        }
        else {
            boxLeft = 35;
        }
        // The background is padded by 8 on the left, 4 on the right and 3 on top. Type 1 puts the
        // arrow on the right for the local user's bubbles, type 2 on the left.
        if ((System.Convert.ToInt64(gMsgUSR_ID[lArrNo]) == PubF.gUserID)) {
            DrawBlackBox(1, (boxLeft - 8), (lTop - 3), (boxWidth + 12), System.Convert.ToInt32(gMsgHeight[lArrNo]));
        }
        else {
            DrawBlackBox(2, (boxLeft - 8), (lTop - 3), (boxWidth + 12), System.Convert.ToInt32(gMsgHeight[lArrNo]));
        }
        UnityEngine.GUI.color = PubF.gDefaultColor;
        tPos = boxLeft;
        if ((startAtLast == false)) {
            // Only items that overlap the visible part of the scroll view are drawn, but the
            // layout still advances, so the heights stay correct.
            if (((gMsgScrollPos.y <= (lTop + 30)) 
                        && ((gMsgScrollPos.y + gMsgScrollDispArea.height) >= lTop))) {
                DrawF.DrawTextScroll(PubF.CStr(gMsgUSR_Name[lArrNo]), tPos, lTop, 175, 28, 0, 19, msgColor, PubF.gDefaultColor, 0, false);
                // The timestamp is shown as characters 5–6 / 7–8, then 9–10 : 11–12, right-aligned
                // in the bubble.
                DrawF.DrawTextScroll((((((PubF.Mid(PubF.CStr(gMsgDateTime[lArrNo]), 5, 2) + "/") 
                                + PubF.Mid(PubF.CStr(gMsgDateTime[lArrNo]), 7, 2)) + " ") 
                                + ((PubF.Mid(PubF.CStr(gMsgDateTime[lArrNo]), 9, 2) + ":") 
                                + PubF.Mid(PubF.CStr(gMsgDateTime[lArrNo]), 11, 2)))), ((tPos + boxWidth) - 108), lTop, 100, 28, 1, 18, UnityEngine.Color.gray, PubF.gDefaultColor, 2, false);
            }
            // The header adds 30 to both the running top and the measured height.
            lTop = (lTop + 30);
            Width = (Width + 30);
        }
        // Each character is drawn on its own at the width CharWidth gives; LHeight holds that
        // width here.
        for (i = 1; (i <= PubF.Len(PubF.CStr(gMsgText[lArrNo]))); i = (i + 1)) {
            LHeight = CharWidth(PubF.Mid(PubF.CStr(gMsgText[lArrNo]), i, 1));
            if (((gMsgScrollPos.y <= (lTop + 100)) 
                        && ((gMsgScrollPos.y + gMsgScrollDispArea.height) >= lTop))) {
                DrawF.DrawTextScroll(PubF.Mid(PubF.CStr(gMsgText[lArrNo]), i, 1), tPos, lTop, LHeight, 34, 1, 22, boxColor, PubF.gDefaultColor, 0, false);
            }
            tPos = (tPos + LHeight);
            // Wraps when the pen passes boxLeft + 580; with boxLeft 35 that is past 615, and each
            // new line is 27 lower.
            if ((tPos > (boxLeft + 580))) {
                lTop = (lTop + 27);
                Width = (Width + 27);
                tPos = boxLeft;
            }
        }
        // Badges for the three counters are drawn on an extra row 35 lower, 90 apart, and only for
        // bubbles that do not continue the previous one.
        if ((startAtLast == false)) {
            if ((((System.Convert.ToInt32(gMsgNoofTopTrainer[lArrNo]) != 0) 
                        || (System.Convert.ToInt32(gMsgNoofTopHorse[lArrNo]) != 0)) 
                        || (System.Convert.ToInt32(gMsgNoofG1[lArrNo]) != 0))) {
                tPos = boxLeft;
                lTop = (lTop + 35);
                Width = (Width + 35);
                if ((System.Convert.ToInt32(gMsgNoofTopTrainer[lArrNo]) != 0)) {
                    if (((gMsgScrollPos.y <= (lTop + 30)) 
                                && ((gMsgScrollPos.y + gMsgScrollDispArea.height) >= lTop))) {
                        DrawF.DrawSimpleTexture(PubF.TexPT_friend_bar_icon_trainer, tPos, (lTop + 2), 32, 25, true);
                        DrawF.DrawTextScroll(("x" + gMsgNoofTopTrainer[lArrNo]), (tPos + 35), (lTop + 4), 70, 28, 0, 19, new UnityEngine.Color(0.7F, 0.5F, 0, 1), PubF.gDefaultColor, 0, false);
                    }
                    tPos = (tPos + 90);
                }
                if ((System.Convert.ToInt32(gMsgNoofTopHorse[lArrNo]) != 0)) {
                    if (((gMsgScrollPos.y <= (lTop + 30)) 
                                && ((gMsgScrollPos.y + gMsgScrollDispArea.height) >= lTop))) {
                        DrawF.DrawSimpleTexture(PubF.TexPT_friend_bar_icon_horse_king, tPos, (lTop + 2), 32, 25, true);
                        DrawF.DrawTextScroll(("x" + gMsgNoofTopHorse[lArrNo]), (tPos + 35), (lTop + 4), 70, 28, 0, 19, new UnityEngine.Color(0.7F, 0.5F, 0, 1), PubF.gDefaultColor, 0, false);
                    }
                    tPos = (tPos + 90);
                }
                if (((System.Convert.ToInt32(gMsgNoofG1[lArrNo]) != 0) 
                            && (gMsgScrollPos.y <= (lTop + 30)) 
                            && ((gMsgScrollPos.y + gMsgScrollDispArea.height) >= lTop))) {
                    DrawF.DrawSimpleTexture(PubF.TexPT_icon_GI, tPos, (lTop + 3), 32, 25, true);
                    DrawF.DrawTextScroll(("x" + gMsgNoofG1[lArrNo]), (tPos + 35), (lTop + 4), 70, 28, 0, 19, new UnityEngine.Color(0.7F, 0.5F, 0, 1), PubF.gDefaultColor, 0, false);
                }
            }
        }
        // The height adds 36 and the next top adds 45. For "Hi!" with no merge and no badges, the
        // height is 30 + 36 = 66 and the next top moves down 30 + 45 = 75.
        lTop = (lTop + 45);
        Width = (Width + 36);
        gMsgHeight[lArrNo] = Width;
        gLastMsgDateTime = PubF.CStr(gMsgDateTime[lArrNo]);
        gLastMsgUSR_ID = System.Convert.ToInt64(gMsgUSR_ID[lArrNo]);
        return lTop;
    }
    
    /// <summary>
    /// Draws a stretchable bubble whose outer rect is lLeft, lTop, lWidth, lHeight. The corner
    /// pieces keep their texture size, the middle column stretches to lWidth - 40, and the body row
    /// starts 20 below the top and stretches to lHeight - 40.
    /// </summary>
    public static void DrawBlackBox(int lType, int lLeft, int lTop, int lWidth, int lHeight) {
        DrawF.DrawSimpleTexture(TexCH_say_box_other_head_1, lLeft, lTop, TexCH_say_box_other_head_1.width, TexCH_say_box_other_head_1.height, true);
        DrawF.DrawSimpleTexture(TexCH_say_box_other_head_2, (lLeft + TexCH_say_box_other_head_1.width), lTop, (lWidth - 40), TexCH_say_box_other_head_2.height, true);
        DrawF.DrawSimpleTexture(TexCH_say_box_other_head_3, (lLeft + (TexCH_say_box_other_head_1.width + (lWidth - 40))), lTop, TexCH_say_box_other_head_3.width, TexCH_say_box_other_head_3.height, true);
        DrawF.DrawSimpleTexture(TexCH_say_box_other_body_1, lLeft, (lTop + 20), TexCH_say_box_other_body_1.width, (lHeight - 40), true);
        DrawF.DrawSimpleTexture(TexCH_say_box_other_body_2, (lLeft + TexCH_say_box_other_body_1.width), (lTop + 20), (lWidth - 40), (lHeight - 40), true);
        DrawF.DrawSimpleTexture(TexCH_say_box_other_body_3, (lLeft + (TexCH_say_box_other_body_1.width + (lWidth - 40))), (lTop + 20), TexCH_say_box_other_body_3.width, (lHeight - 40), true);
        DrawF.DrawSimpleTexture(TexCH_say_box_other_bottom_1, lLeft, (lTop + (lHeight - 20)), TexCH_say_box_other_bottom_1.width, TexCH_say_box_other_bottom_1.height, true);
        DrawF.DrawSimpleTexture(TexCH_say_box_other_bottom_2, (lLeft + TexCH_say_box_other_bottom_1.width), (lTop + (lHeight - 20)), (lWidth - 40), TexCH_say_box_other_head_2.height, true);
        DrawF.DrawSimpleTexture(TexCH_say_box_other_bottom_3, (lLeft + (TexCH_say_box_other_bottom_1.width + (lWidth - 40))), (lTop + (lHeight - 20)), TexCH_say_box_other_bottom_3.width, TexCH_say_box_other_bottom_3.height, true);
        // Both arrows sit 27 above the bubble's bottom; type 1 hangs off the right edge and every
        // other type off the left.
        if ((lType == 1)) {
            DrawF.DrawSimpleTexture(TexCH_say_box_other_arrow_1, ((lLeft + lWidth) 
                            - 2), ((lTop + lHeight) 
                            - 27), TexCH_say_box_other_arrow_1.width, TexCH_say_box_other_arrow_1.height, true);
        }
        else {
            DrawF.DrawSimpleTexture(TexCH_say_box_other_arrow, (lLeft - 14), ((lTop + lHeight) 
                            - 27), TexCH_say_box_other_arrow.width, TexCH_say_box_other_arrow.height, true);
        }
    }
    
    /// <summary>
    /// Returns a fixed pixel width for the single-character string lChar. It reads lChar[0], so
    /// lChar must not be empty. The checks run in order and the first match wins.
    /// </summary>
    public static int CharWidth(string lChar) {
        int Width = 0;
        // Anything outside printable ASCII, such as CJK text, counts as 22.
        if (((lChar[0] < ' ') 
                    || (lChar[0] > '~'))) {
            Width = 22;
        }
        else {
            if (((lChar == "i") 
                        || ((lChar == "j") 
                        || ((lChar == "l") 
                        || (lChar == "\'"))))) {
                Width = 7;
            }
            else {
                if (((lChar == "I") 
                            || ((lChar == "f") 
                            || ((lChar == "t") 
                            || ((lChar == "`") 
                            || ((lChar == "\'") 
                            || ((lChar == ",") 
                            || ((lChar == "!") 
                            || ((lChar == "|") 
                            || ((lChar == ":") 
                            || (lChar == ";"))))))))))) {
                    Width = 9;
                }
                else {
                    if (((lChar == "r") 
                                || (lChar == " "))) {
                        Width = 10;
                    }
                    else {
                        if ((lChar == "1")) {
                            Width = 11;
                        }
                        else {
                            if (((lChar == "J") 
                                        || ((lChar == "x") 
                                        || ((lChar == "y") 
                                        || (lChar == "z"))))) {
                                Width = 12;
                            }
                            else {
                                if ((lChar == "^")) {
                                    Width = 13;
                                }
                                else {
                                    if (((lChar == "F") 
                                                || ((lChar == "L") 
                                                || ((lChar == "#") 
                                                || ((lChar == "$") 
                                                || ((lChar == "+") 
                                                || ((lChar == "<") 
                                                || ((lChar == ">") 
                                                || ((lChar == "?") 
                                                || (lChar == "=")))))))))) {
                                        Width = 14;
                                    }
                                    else {
                                        if (((lChar == "E") 
                                                    || ((lChar == "S") 
                                                    || ((lChar == "T") 
                                                    || ((lChar == "P") 
                                                    || ((lChar == "Y") 
                                                    || ((lChar == "&") 
                                                    || (lChar == "~")))))))) {
                                            Width = 15;
                                        }
                                        else {
                                            if (((lChar == "G") 
                                                        || ((lChar == "H") 
                                                        || ((lChar == "O") 
                                                        || ((lChar == "U") 
                                                        || ((lChar == "Q") 
                                                        || (lChar == "w"))))))) {
                                                Width = 16;
                                            }
                                            else {
                                                if (((lChar == "M") 
                                                            || (lChar == "m"))) {
                                                    Width = 17;
                                                }
                                                else {
                                                    if (((lChar == "W") 
                                                                || (lChar == "%"))) {
                                                        Width = 20;
                                                    }
                                                    else {
                                                        if ((lChar == "@")) {
                                                            Width = 24;
                                                        }
                                                        else {
                                                            // Letters not listed above fall back to 16 for
                                                            // uppercase and 13 for digits and lowercase; other
                                                            // punctuation falls back to 11. For example 'a'
                                                            // gives 13 and '.' gives 11.
                                                            if (((lChar[0] >= 'A') 
                                                                        && (lChar[0] <= 'Z'))) {
                                                                Width = 16;
                                                            }
                                                            else {
                                                                if ((((lChar[0] >= '0') 
                                                                            && (lChar[0] <= '9')) 
                                                                            || ((lChar[0] >= 'a') 
                                                                            && (lChar[0] <= 'z')))) {
                                                                    Width = 13;
                                                                }
                                                                else {
                                                                    Width = 11;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        return Width;
    }
    
    /// <summary>
    /// Handles a release. Each button is tested in turn, and the first hit plays a sound and sets
    /// isPress, which skips the rest. The water effect check at the end sits outside the gShowChat
    /// test.
    /// </summary>
    public static void MouseUp() {
        if ((gShowChat)) {
            int j;
            // isPress is cleared right after reading the release, so each call starts with no
            // button claimed.
            lPressPos = ControlF.MouseUpEvent();
            isPress = false;
            if (((isPress == false) 
                        && ControlF.isMouseUp(ButChatClose, lPressPos.x, lPressPos.y))) {
                gCloseChat = true;
                SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                isPress = true;
            }
            // In the picker the only targets are the room tiles; the loop stops at the first hit.
            if ((gUserRoomNo == 0)) {
                if ((isPress == false)) {
                    for (j = 1; (j <= (ButRoomEnter.length - 1)); j = (j + 1)) {
                        if (ControlF.isMouseUp(((UnityEngine.Rect) (ButRoomEnter[j])), lPressPos.x, lPressPos.y)) {
                            // The picker's scroll offset is saved so that returning to the picker
                            // restores it.
                            gRoomPosY = ((int) (gMsgScrollPos.y));
                            // Re-entering the room that was just left keeps its loaded messages
                            // and skips the fetch.
                            if ((gOldRoomNo == System.Convert.ToInt32(gRoomNo[j]))) {
                                gRoomArrNo = j;
                                gUserRoomNo = gOldRoomNo;
                            }
                            else {
                                gRoomArrNo = j;
                                gUserRoomNo = System.Convert.ToInt32(gRoomNo[gRoomArrNo]);
                                // A different room is saved to persistent data right away and a
                                // full load is scheduled.
                                SaveDataF.SaveKey("RoomNo", PubF.CStr(gUserRoomNo));
                                SaveDataF.DataSave();
                                UnityEngine.Debug.Log(("gUserRoomNo=" + PubF.CStr(gUserRoomNo).ToString()));
                                gRoomFirstLoadData = true;
                            }
                            SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
                            isPress = true;
                            break;
                        }
                    }
                }
            }
            else {
                // Send needs non-empty text and an expired cooldown; the send itself is handed to
                // NetProcessF as MSG04.
                if (((((isPress == false) 
                            && (gInputText != "")) 
                            && (gInputInterval == 0)) 
                            && ControlF.isMouseUp(ButChatSend, lPressPos.x, lPressPos.y))) {
                    PrepareRoomSend();
                    SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (((isPress == false) 
                            && ControlF.isMouseUp(ButSelectRoom, lPressPos.x, lPressPos.y))) {
                    // Leaving a room restores the picker's saved scroll offset and remembers the
                    // room for a quick return.
                    gMsgScrollPos.y = gRoomPosY;
                    gOldRoomNo = gUserRoomNo;
                    gUserRoomNo = 0;
                    SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (((((isPress == false) 
                                && (gRoomMsgStr.length > 0)) 
                                && !System.Object.Equals(gRoomMsgStr[gRoomArrNo], "")) 
                                && ControlF.isMouseUp(ButChatDelete, lPressPos.x, lPressPos.y))) {
                    // Delete only opens a mode-2 confirmation box; CheckMsgBoxResult does the
                    // clearing on a later frame.
                    gConfirmDeleteMsg = true;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Chat_DeleteMsg"), 2);
                    SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
                    isPress = true;
                }
                if (((isPress == false) 
                            && ControlF.isMouseUp(ButGotoBottom, lPressPos.x, lPressPos.y))) {
                    gMsgMoveBottom = true;
                    SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
                    isPress = true;
                }
            }
        }
        // Starts a water effect at the release point with interval 250 when nothing else claimed
        // the release.
        if (((isPress == false) 
                    && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))) {
            PubF.gWaterInterval = 250;
            PubF.gWaterLeft = ((int) (lPressPos.x));
            PubF.gWaterTop = ((int) (lPressPos.y));
            isPress = true;
        }
    }
    
    /// <summary>
    /// Records which buttons are under the pointer at press time so the draw calls can show them
    /// held down; only the buttons of the current view are tested.
    /// </summary>
    public static void MouseDown() {
        if ((gShowChat)) {
            int i;
            lPressPos = ControlF.MouseDownEvent();
            if ((gUserRoomNo == 0)) {
                // All tile flags are cleared before testing, so at most the tiles under the
                // pointer stay pressed.
                for (i = 1; (i < gMDRoomEnter.length); i = (i + 1)) {
                    gMDRoomEnter[i] = false;
                }
                for (i = 1; (i < gMDRoomEnter.length); i = (i + 1)) {
                    gMDRoomEnter[i] = ControlF.isMouseDown(((UnityEngine.Rect) (ButRoomEnter[i])), lPressPos.x, lPressPos.y);
                }
            }
            else {
                gMDChatSend = ControlF.isMouseDown(ButChatSend, lPressPos.x, lPressPos.y);
                gMDSelectRoom = ControlF.isMouseDown(ButSelectRoom, lPressPos.x, lPressPos.y);
                gMDChatDelete = ControlF.isMouseDown(ButChatDelete, lPressPos.x, lPressPos.y);
                gMDGotoBottom = ControlF.isMouseDown(ButGotoBottom, lPressPos.x, lPressPos.y);
            }
        }
    }
    
    /// <summary>
    /// Drag-scrolls the viewport when ControlF reports movement, then consumes that report. It
    /// always returns false.
    /// </summary>
    public static bool MouseMove() {
        if (((gShowChat) 
                    && (ControlF.gMouseMove))) {
            lPressPos = ControlF.MouseMoveEvent();
            // The drag delta from ControlF.isMouseMove over the viewport rect, converted with
            // PubF.ARect, is added to the vertical scroll offset.
            gMsgScrollPos.y = (gMsgScrollPos.y + ControlF.isMouseMove(PubF.ARect(((int) (gMsgScrollDispArea.x)), ((int) (gMsgScrollDispArea.y)), ((int) (gMsgScrollDispArea.width)), ((int) (gMsgScrollDispArea.height))), lPressPos.x, lPressPos.y));
            // Real scrolling counts as activity and pushes the automatic refresh back to at least
            // 5000.
            if ((gOldPos != gMsgScrollPos.y)) {
                gOldPos = gMsgScrollPos.y;
                if ((gInputRefreshInterval < 5000)) {
                    gInputRefreshInterval = 5000;
                }
            }
            ControlF.gMouseMove = false;
        }
        return false;
    }
    
    /// <summary>
    /// Loads every chat texture from resources by name; the flag loop loads LN_0 to LN_30 into
    /// TexFlag.
    /// </summary>
    public static void LoadPublicTexture() {
        int i = 0;
        TexCH_chat_room_select_head = ((UnityEngine.Texture2D) (PubF.LoadTextureFromRes(TexCH_chat_room_select_head, "CH_chat_room_select_head")));
        TexCH_chat_room_select_body = ((UnityEngine.Texture2D) (PubF.LoadTextureFromRes(TexCH_chat_room_select_body, "CH_chat_room_select_body")));
        TexCH_chat_room_select_body_1 = ((UnityEngine.Texture2D) (PubF.LoadTextureFromRes(TexCH_chat_room_select_body_1, "CH_chat_room_select_body_1")));
        TexCH_chat_room_select_body_2 = ((UnityEngine.Texture2D) (PubF.LoadTextureFromRes(TexCH_chat_room_select_body_2, "CH_chat_room_select_body_2")));
        TexCH_chat_room_select_bottom = ((UnityEngine.Texture2D) (PubF.LoadTextureFromRes(TexCH_chat_room_select_bottom, "CH_chat_room_select_bottom")));
        TexCH_chat_room_select_box = ((UnityEngine.Texture2D) (PubF.LoadTextureFromRes(TexCH_chat_room_select_box, "CH_chat_room_select_box")));
        TexCH_btn_delete_chat_room = PubF.LoadTextureFromRes(TexCH_btn_delete_chat_room, "CH_btn_delete_chat_room");
        TexCH_btm_lastest_msg = PubF.LoadTextureFromRes(TexCH_btm_lastest_msg, "CH_btm_lastest_msg");
        TexCH_btn_chat_room_change = PubF.LoadTextureFromRes(TexCH_btn_chat_room_change, "CH_btn_chat_room_change");
        TexCH_say_box_other_arrow = PubF.LoadTextureFromRes(TexCH_say_box_other_arrow, "CH_say_box_other_arrow");
        TexCH_say_box_other_arrow_1 = PubF.LoadTextureFromRes(TexCH_say_box_other_arrow_1, "CH_say_box_other_arrow_1");
        TexCH_say_box_other_body_1 = PubF.LoadTextureFromRes(TexCH_say_box_other_body_1, "CH_say_box_other_body_1");
        TexCH_say_box_other_body_2 = PubF.LoadTextureFromRes(TexCH_say_box_other_body_2, "CH_say_box_other_body_2");
        TexCH_say_box_other_body_3 = PubF.LoadTextureFromRes(TexCH_say_box_other_body_3, "CH_say_box_other_body_3");
        TexCH_say_box_other_bottom_1 = PubF.LoadTextureFromRes(TexCH_say_box_other_bottom_1, "CH_say_box_other_bottom_1");
        TexCH_say_box_other_bottom_2 = PubF.LoadTextureFromRes(TexCH_say_box_other_bottom_2, "CH_say_box_other_bottom_2");
        TexCH_say_box_other_bottom_3 = PubF.LoadTextureFromRes(TexCH_say_box_other_bottom_3, "CH_say_box_other_bottom_3");
        TexCH_say_box_other_head_1 = PubF.LoadTextureFromRes(TexCH_say_box_other_head_1, "CH_say_box_other_head_1");
        TexCH_say_box_other_head_2 = PubF.LoadTextureFromRes(TexCH_say_box_other_head_2, "CH_say_box_other_head_2");
        TexCH_say_box_other_head_3 = PubF.LoadTextureFromRes(TexCH_say_box_other_head_3, "CH_say_box_other_head_3");
        // The send button's resource name is suffixed with PubF.gLangStr, so each language can
        // have its own image.
        TexCH_btn_chat_room_send = PubF.LoadTextureFromRes(TexCH_btn_chat_room_send, ("CH_btn_chat_room_send" + PubF.gLangStr));
        for (i = 0; (i <= (TexFlag.Length - 1)); i = (i + 1)) {
            TexFlag[i] = ((UnityEngine.Texture2D) (PubF.LoadTextureFromRes(TexFlag[i], ("LN_" + PubF.CStr(i)))));
        }
    }
    
    /// <summary>
    /// Unloads every chat texture and nulls the fields, so Draw_Chat must not run again before
    /// LoadPublicTexture.
    /// </summary>
    public static void ClearPublicTexture() {
        int i = 0;
        UnityEngine.Resources.UnloadAsset(TexCH_btn_delete_chat_room);
        UnityEngine.Resources.UnloadAsset(TexCH_btm_lastest_msg);
        UnityEngine.Resources.UnloadAsset(TexCH_btn_chat_room_change);
        UnityEngine.Resources.UnloadAsset(TexCH_chat_room_select_head);
        UnityEngine.Resources.UnloadAsset(TexCH_chat_room_select_body);
        UnityEngine.Resources.UnloadAsset(TexCH_chat_room_select_body_1);
        UnityEngine.Resources.UnloadAsset(TexCH_chat_room_select_body_2);
        UnityEngine.Resources.UnloadAsset(TexCH_chat_room_select_bottom);
        UnityEngine.Resources.UnloadAsset(TexCH_chat_room_select_box);
        UnityEngine.Resources.UnloadAsset(TexCH_say_box_other_arrow);
        UnityEngine.Resources.UnloadAsset(TexCH_say_box_other_arrow_1);
        UnityEngine.Resources.UnloadAsset(TexCH_say_box_other_body_1);
        UnityEngine.Resources.UnloadAsset(TexCH_say_box_other_body_2);
        UnityEngine.Resources.UnloadAsset(TexCH_say_box_other_body_3);
        UnityEngine.Resources.UnloadAsset(TexCH_say_box_other_bottom_1);
        UnityEngine.Resources.UnloadAsset(TexCH_say_box_other_bottom_2);
        UnityEngine.Resources.UnloadAsset(TexCH_say_box_other_bottom_3);
        UnityEngine.Resources.UnloadAsset(TexCH_say_box_other_head_1);
        UnityEngine.Resources.UnloadAsset(TexCH_say_box_other_head_2);
        UnityEngine.Resources.UnloadAsset(TexCH_say_box_other_head_3);
        UnityEngine.Resources.UnloadAsset(TexCH_btn_chat_room_send);
        for (i = 0; (i <= (TexFlag.Length - 1)); i = (i + 1)) {
            UnityEngine.Resources.UnloadAsset(TexFlag[i]);
        }
        TexCH_btn_delete_chat_room = null;
        TexCH_btm_lastest_msg = null;
        TexCH_btn_chat_room_change = null;
        TexCH_chat_room_select_head = null;
        TexCH_chat_room_select_body = null;
        TexCH_chat_room_select_body_1 = null;
        TexCH_chat_room_select_body_2 = null;
        TexCH_chat_room_select_bottom = null;
        TexCH_chat_room_select_box = null;
        TexCH_say_box_other_arrow = null;
        TexCH_say_box_other_arrow_1 = null;
        TexCH_say_box_other_body_1 = null;
        TexCH_say_box_other_body_2 = null;
        TexCH_say_box_other_body_3 = null;
        TexCH_say_box_other_bottom_1 = null;
        TexCH_say_box_other_bottom_2 = null;
        TexCH_say_box_other_bottom_3 = null;
        TexCH_say_box_other_head_1 = null;
        TexCH_say_box_other_head_2 = null;
        TexCH_say_box_other_head_3 = null;
        TexCH_btn_chat_room_send = null;
        for (i = 0; (i <= (TexFlag.Length - 1)); i = (i + 1)) {
            TexFlag[i] = null;
        }
    }
    
    /// <summary>
    /// Appends one default entry to each room array, keeping them the same length; the caller fills
    /// the new entry afterwards.
    /// </summary>
    public static void PushRoomList() {
        gRoomNo.Push(0);
        gRoomDesc.Push("");
        gRoomFlag.Push(0);
        gRoomGroupID.Push(0);
        gRoomLastDateTime.Push("");
        ButRoomEnter.Push(0, new System.Object[] {
                    0, 
                    0, 
                    0});
        gMDRoomEnter.Push(false);
        gRoomMsgStr.Push("");
    }
    
    /// <summary>
    /// Empties every room array together so that their indexes stay aligned.
    /// </summary>
    public static void ClearRoomList() {
        gRoomNo.Clear();
        gRoomDesc.Clear();
        gRoomFlag.Clear();
        gRoomGroupID.Clear();
        gRoomLastDateTime.Clear();
        ButRoomEnter.Clear();
        gMDRoomEnter.Clear();
        gRoomMsgStr.Clear();
    }
    
    /// <summary>
    /// Only sets the request type and the start flag; NetProcessF does the work, and Draw_Chat
    /// suspends input while gNetProcessStart is set.
    /// </summary>
    public static void PrepareRoomSend() {
        NetProcessF.gNetProcessStart = true;
        NetProcessF.gConnectType = "MSG04";
    }
    
    /// <summary>
    /// Requests a message fetch (MSG05); whether it is a full or incremental load depends on
    /// gRoomFirstLoadData at the time PushMsg runs.
    /// </summary>
    public static void PrepareRoomGet() {
        NetProcessF.gNetProcessStart = true;
        NetProcessF.gConnectType = "MSG05";
    }
    
    /// <summary>
    /// Turns gUserRoomNo into its index in gRoomNo, searching from 1. If the number is not found,
    /// gRoomArrNo stays 0 and gUserRoomNo is reset to 0, which shows the picker.
    /// </summary>
    public static void RoomNoToArr() {
        int i;
        gRoomArrNo = 0;
        if ((gUserRoomNo > 0)) {
            for (i = 1; (i <= (gRoomNo.length - 1)); i = (i + 1)) {
                if ((gUserRoomNo == System.Convert.ToInt32(gRoomNo[i]))) {
                    gRoomArrNo = i;
                    break;
                }
            }
            if ((gRoomArrNo == 0)) {
                gUserRoomNo = 0;
            }
        }
    }
    
    /// <summary>
    /// Merges fetched messages into the message arrays. A first load rebuilds the arrays from the
    /// room's whole stored string; otherwise it appends the records in gRoomInsertMsg.
    /// </summary>
    public static void PushMsg() {
        if ((gRoomFirstLoadData)) {
            gMsgDateTime.Clear();
            gMsgUSR_ID.Clear();
            gMsgGroupID.Clear();
            gMsgUSR_Name.Clear();
            gMsgNoofTopTrainer.Clear();
            gMsgNoofTopHorse.Clear();
            gMsgNoofG1.Clear();
            gMsgText.Clear();
            gMsgHeight.Clear();
        }
        // Parsing happens on a first load with non-empty room history, or on a later load with
        // non-empty insert text.
        if (((!System.Object.Equals(gRoomMsgStr[gRoomArrNo], "") 
                    && (gRoomFirstLoadData)) 
                    || ((gRoomInsertMsg != "") 
                    && (gRoomFirstLoadData == false)))) {
            int i = 0;
            int x = 0;
            string IDate = "";
            long IUsrID = 0;
            int IGroupID = 0;
            string IUsrName = "";
            int INoofT = 0;
            int INoofH = 0;
            int INoofG = 0;
            string IMsg = "";
            string sKeyValue = "";
            if ((gRoomFirstLoadData)) {
                sKeyValue = PubF.CStr(gRoomMsgStr[gRoomArrNo]);
            }
            else {
                sKeyValue = gRoomInsertMsg;
            }
            // The source is split on PubF.gSep into PubF.gArr. Each record takes eight consecutive
            // fields: date, user id, group id, name, the three counters and the text.
            PubF.gArr = PubF.getData2(sKeyValue, PubF.gSep);
            x = 0;
            // Empty arrays get the blank slot 0 first, so real messages start at index 1.
            if ((gMsgDateTime.length <= 0)) {
                gMsgDateTime.Push("");
                gMsgUSR_ID.Push(0);
                gMsgGroupID.Push(0);
                gMsgUSR_Name.Push("");
                gMsgNoofTopTrainer.Push(0);
                gMsgNoofTopHorse.Push(0);
                gMsgNoofG1.Push(0);
                gMsgText.Push("");
                gMsgHeight.Push(0);
            }
            // x always advances by eight fields per record, even for skipped records, so the
            // following records stay aligned.
            for (; (x < PubF.gArr.length); ) {
                IDate = PubF.CStr(PubF.ArrayStr(PubF.gArr, x, false));
                x = (x + 1);
                IUsrID = ((long) (PubF.ArrayNum(PubF.gArr, x)));
                x = (x + 1);
                IGroupID = ((int) (PubF.ArrayNum(PubF.gArr, x)));
                x = (x + 1);
                IUsrName = PubF.CStr(PubF.ArrayStr(PubF.gArr, x, true));
                x = (x + 1);
                INoofT = ((int) (PubF.ArrayNum(PubF.gArr, x)));
                x = (x + 1);
                INoofH = ((int) (PubF.ArrayNum(PubF.gArr, x)));
                x = (x + 1);
                INoofG = ((int) (PubF.ArrayNum(PubF.gArr, x)));
                x = (x + 1);
                IMsg = PubF.CStr(PubF.ArrayStr(PubF.gArr, x, false));
                x = (x + 1);
                // The text goes through TxtF.ChangeSystemMessage before it is stored.
                IMsg = TxtF.ChangeSystemMessage(IMsg);
                // Records with an empty date or empty text are dropped.
                if (((IDate != "") 
                            && (IMsg != ""))) {
                    gRoomLastDateTime[gRoomArrNo] = IDate;
                    // Each array gets a blank entry first, and the values are then written at the
                    // last index of gMsgDateTime, which keeps all the arrays the same length.
                    gMsgDateTime.Push("");
                    gMsgUSR_ID.Push(0);
                    gMsgGroupID.Push(0);
                    gMsgUSR_Name.Push("");
                    gMsgNoofTopTrainer.Push(0);
                    gMsgNoofTopHorse.Push(0);
                    gMsgNoofG1.Push(0);
                    gMsgText.Push("");
                    gMsgHeight.Push(0);
                    gMsgDateTime[(gMsgDateTime.length - 1)] = IDate;
                    gMsgUSR_ID[(gMsgDateTime.length - 1)] = IUsrID;
                    gMsgGroupID[(gMsgDateTime.length - 1)] = IGroupID;
                    gMsgUSR_Name[(gMsgDateTime.length - 1)] = IUsrName;
                    gMsgNoofTopTrainer[(gMsgDateTime.length - 1)] = INoofT;
                    gMsgNoofTopHorse[(gMsgDateTime.length - 1)] = INoofH;
                    gMsgNoofG1[(gMsgDateTime.length - 1)] = INoofG;
                    gMsgText[(gMsgDateTime.length - 1)] = IMsg;
                    gMsgHeight[(gMsgDateTime.length - 1)] = 0;
                    // First loads also add to the new-message count; the scroll to the bottom
                    // requested below lets Draw_Chat zero it again.
                    gNoofNewMsg++;
                }
            }
        }
        // Ending a first load clears the flag, which stops the repeated MSG05 requests, and asks
        // for a scroll to the newest message.
        if ((gRoomFirstLoadData)) {
            gRoomFirstLoadData = false;
            gMsgMoveBottom = true;
        }
    }
}
