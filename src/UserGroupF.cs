/*
 * Runs the group screens as one MonoBehaviour whose state sits mostly in static fields: OnGUI
 * draws the page chosen by gUserGroupInfo and any overlay, then passes input to MouseMove,
 * MouseDown and MouseUp. Lists are parallel UnityScript arrays read from index 1, and the static
 * Push, Delete and Clear helpers change one slot across all arrays of a list so the indices stay
 * aligned. Draw methods store the button rectangles that MouseDown and MouseUp hit-test. Prepare
 * methods start server work by setting NetProcessF.gConnectType and gNetProcessStart; yes/no
 * choices set an lConfirm flag that CheckMsgBoxResult acts on once the box closes.
 */
using UnityEngine;
using System;

/// <summary>
/// The instance fields hold layout, pressed states and textures for this scene. The static fields
/// hold data that the Prepare methods and the list helpers share, and they keep their values when
/// the scene is left and entered again.
/// </summary>
[System.Serializable]
public class UserGroupF : MonoBehaviour
{
	/// <summary>
	/// Overlay drawn over the current page. Besides the two values named below, 2 opens the
	/// invite-by-ID box on page 2 and 3 opens the payment box on page 3. Start does not reset it,
	/// so it keeps whatever value it had when the scene was last left.
	/// </summary>
	[System.NonSerialized]
	public static int gUserGroupScreen = 0;
	//0=main, 1=create group
	
	[System.NonSerialized]
	public static int gUserGroupInfo = 0;
	//0=grouplist, 1=group info, 2=group request list, 3=group member list, 4=chat room, 5=topCup, 6=ChampInList, 7 = ChampInFight, 8=ChampFightList, 9=ChampFightDetail
	
    public Vector2 lPressPos= new Vector2(0f,0f);
    /// <summary>
    /// MouseUp clears this at the start of each call and sets it once a release has been handled.
    /// Every later check is guarded by isPress == false, so a single release fires at most one
    /// action, in the order the checks are written.
    /// </summary>
    public bool isPress=false;

    /// <summary>
    /// Camera.main renders into this target while PrepareShirtTexture builds each member's shirt
    /// image. The 128 by 128 region at its origin is then read back with ReadPixels.
    /// </summary>
    public RenderTexture RSShirtSmall;
  
    /// <summary>
    /// Picked row of the member list, counted in display order rather than by member slot.
    /// Draw_GroupMemberList highlights it, and the change-leader button finds its member through
    /// gGroupMember_SortNo. It starts at 1 because row 0 is never drawn.
    /// </summary>
    public int lSelectLineNo = 1;
    /// <summary>
    /// Member list page, from 1 to lMaxPage, stepped by ButPage and wrapped back to 1. The page
    /// decides the columns, the sort arrows and which record the leader's delete button clears:
    /// page 1 the G1 record, pages 3 and 4 the total record, page 5 the cup record.
    /// </summary>
    public int lCurPage = 1;
    public int lMaxPage = 5;
    /// <summary>
    /// Group list page. Page 1 shows leader, picture, member count and a join button for each row;
    /// page 2 shows the four grade counts. Only page 1 has live join buttons.
    /// </summary>
    public int lCurInvitePage = 1;
    public int lMaxInvitePage = 2;
    /// <summary>
    /// Page of the championship list: page 1 shows points and grade wins, page 2 shows places. The
    /// ButPage rectangle steps it while page 6 is open.
    /// </summary>
    public int lCurChampInPage = 1;
    public int lMaxChampInPage = 2;

    /// <summary>
    /// Screen-space hit rectangles. Those set in Init_Button come from PubF layout slots, and
    /// several share one slot (ButPage, ButInvitePage, ButQuitMember and ButInviteFromGRPID all use
    /// gLButton2). Only the page that is open decides which of them MouseUp tests.
    /// </summary>
    public Rect ButBack;
    public Rect ButPage;
	public Rect ButInvitePage;
	public Rect ButCreate;
	public Rect ButQuitMember;
	public Rect ButRequestList;
	public Rect ButInviteFromGRPID;
	public Rect ButInputNameYes;
	public Rect ButInputNameNo;
	public Rect ButPrivateNoticeWrite;
	public Rect ButPrivateNoticeRead;
	public Rect ButGroupMember;
	public Rect ButTopCup;
	public Rect ButWorldRank;
	public Rect ButTopGroup;
	public Rect ButInputUserIDYes;
	public Rect ButInputUserIDNo;
	/// <summary>
	/// Header sort arrows of the member list, indexed by arrow. Draw_GroupMemberList fills slots 1
	/// to 4 and 6 to 12 according to the page, and MouseUp tests only the slots of the current
	/// page.
	/// </summary>
	public Rect[] ButSorting = new Rect[13];
	public Rect ButMemberPaidConfirm;
	public Rect ButMemberPaidClose;
	public Rect ButChatSend;
	public Rect ButChatRefresh;
	public Rect ButChangeLeader;
	public Rect ButDeleteG1Record;
	public Rect ButDeleteTotalRecord;
	public Rect ButDeleteCupRecord;
	public Rect ButTopCupClose;
	/// <summary>
	/// Six start-time buttons in slots 1 to 6, with slot 0 never drawn. Draw_ChampSelectTime_Detail
	/// rebuilds them each frame from the value DrawF.DrawButtonDown returns.
	/// </summary>
	public Rect[] ButChampSelectTime = new Rect[7];
	public Rect ButChat;
	public Rect ButChampIn;
	public Rect ButChampFight;
	public Rect ButChampInAdd;
	public Rect ButChampFightAdd;
	public Rect ButChampFightDetail;
	public Rect ButChampClose;
	public Rect ButChampFightCreditsCoin_Confirm;
	public Rect ButChampFightSelectMember_Confirm;
	/// <summary>
	/// Start times of the six choices of the championship time (slot 0 unused).
	/// </summary>
	public string[] lChampSelectTimeStr = new string[7];

	/// <summary>
	/// Pressed states set by MouseDown and passed to DrawF.DrawButtonDown, so a held button is
	/// drawn pressed. MouseDown recomputes only the flags of the page or overlay that is open, so
	/// the others keep their last value.
	/// </summary>
	public bool lMDBack;
	public bool lMDPage;
	public bool lMDInvitePage;
	public bool lMDCreate;
	public bool lMDQuitMember;
	public bool lMDChat;
	public bool lMDRequestList;
	public bool lMDShop;
	public bool lMDChampIn;
	public bool lMDChampInPage;
	public bool lMDChampInAdd;
	public bool lMDChampInHelp;
	public bool lMDChampFight;
	public bool lMDChampFightAdd;
	public bool lMDChampFightDetail;
	public bool lMDChampFightHelp;
	public bool lMDInviteFromGRPID;
	public bool lMDInputNameYes;
	public bool lMDPrivateNoticeWrite;
	public bool lMDPrivateNoticeRead;
	public bool lMDGroupMember;
	public bool lMDTopCup;
	public bool lMDWorldRank;
	public bool lMDTopGroup;
	public bool lMDInputUserIDYes;
	public bool lMDMemberPaidConfirm;
	public bool lMDChatSend;
	public bool lMDChatRefresh;
	public bool lMDDeleteG1Record;
	public bool lMDDeleteTotalRecord;
	public bool lMDDeleteCupRecord;
	public bool lMDChangeLeader;
	/// <summary>
	/// Pressed state of each start-time button, using the same 1-to-6 indexing as
	/// ButChampSelectTime.
	/// </summary>
	public bool[] lMDChampSelectStart = new bool[7];
	public bool lMDChampFightCreditsCoin_Confirm;
	public bool lMDChampFightSelectMember_Confirm;
	public bool lMDChampFightSelectMember_Close;
	

	/// <summary>
	/// Filled by LoadPrivateTexture from Resources. Names that have PubF.gLangStr appended load a
	/// per-language variant. Because the load is cast with as, a missing or mistyped resource
	/// leaves the field null instead of throwing.
	/// </summary>
	public Texture2D TexPT_BG;
	public Texture2D TexUG_btn_edit;
	public Texture2D TexUR_btn_detail;
	public Texture2D TexUG_btn_organization_establish;
	public Texture2D TexUG_btn_organization_join_confirm;
	public Texture2D TexUG_btn_organization_join_request;
	public Texture2D TexPT_btn_delete;
	public Texture2D TexPT_friend_bar_icon_organization;
	public Texture2D TexUG_btn_chat_room;
	public Texture2D TexUG_btn_refresh;
	public Texture2D TexRH_bar_selected_light;
	public Texture2D TexUG_btn_change_leader;
	public Texture2D TexUG_btn_gift;
	public Texture2D TexUG_btn_delete_data;
	public Texture2D TexMA_btn_in_app;
	public Texture2D TexST_setting_btn;
	public Texture2D TexUG_btn_civil_war;
	public Texture2D TexUG_btn_civil_war_timer;
	public Texture2D TexUG_btn_civil_war_cancel;
	public Texture2D TexUG_btn_civil_war_opposition;
	public Texture2D TexUG_btn_civil_war_opposition_timer;
	

//------------For private use----------------
	public Vector2 lUserGroupScrollPos = new Vector2(0,0);
	/// <summary>
	/// Scroll content of the group, request, member, championship and fight lists, which all share
	/// one view. Each draw method sets its height to (rows) times RecordF.gColHeight. The scroll
	/// position is not reset when the page changes.
	/// </summary>
	public Rect lUserGroupScrollArea = new Rect(0,0,1010,600);
	/// <summary>
	/// Visible window in design units. The draw methods scale GUI.matrix by PubF.ALeft(1) and
	/// PubF.ATop(1) before using it, and the input code passes it to PubF.CheckInArea so row
	/// buttons are tested only inside the list.
	/// </summary>
	public Rect lUserGroupScrollDispArea = new Rect(80,190,1030,484);

	/// <summary>
	/// Scroll state kept apart for the fight member picker. Scrolling the picker therefore leaves
	/// the member list page where it was.
	/// </summary>
	public Vector2 lSelectMemberScrollPos = new Vector2(0,0);
	public Rect lSelectMemberScrollArea = new Rect(0,0,1010,600);
	public Rect lSelectMemberScrollDispArea = new Rect(80,190,1030,484);

	/// <summary>
	/// Scroll state of the record panel on the info page. Draw_Record sets the content height after
	/// it has laid out its rows.
	/// </summary>
	public Vector2 lUserGroupRecordScrollPos = new Vector2(0,0);
	public Rect lUserGroupRecordScrollArea = new Rect(0,0,590,520);
	/// <summary>
	/// Only an initial value: Draw_Record rebuilds this rectangle from the panel position on every
	/// frame.
	/// </summary>
	public Rect lUserGroupRecordScrollDispArea = new Rect(510,80,600,530);

	//-----Group Info----

	[System.NonSerialized]
	public static bool gGroupInfo_InviteMemberRefresh=false;
	
	/// <summary>
	/// This flag, together with gGroupInfo_InviteMemberRefresh just above, says whether the member
	/// list and the request list are already loaded. When set, PrepareMemberList and
	/// PrepareGroupRequestList switch page at once instead of starting N08 or N04. QuitGroupProcess
	/// clears both flags.
	/// </summary>
	[System.NonSerialized]
	public static bool gGroupInfo_GroupMemberRefresh = false;
	
	/// <summary>
	/// ID and name of the user shown beside TxtF.Group_Leader on the info page. QuitGroupProcess
	/// resets both.
	/// </summary>
	[System.NonSerialized]
	public static long gGroupInfo_UserID=0;

	[System.NonSerialized]
	public static string gGroupInfo_UserName="";
	
	[System.NonSerialized]
	public static string gGroupInfo_Name="";
	
	[System.NonSerialized]
	public static string gGroupInfo_PrivateNotice="";
	
	/// <summary>
	/// Member count, drawn as count/PubF.gMaxMember. DeleteGroupMemberList recomputes it from the
	/// list. Inviting by ID and accepting a request are both refused once it reaches gMaxMember.
	/// </summary>
	[System.NonSerialized]
	public static int gGroupInfo_Member=0;  
	
	/// <summary>
	/// Number of pending join requests, drawn as a badge on the request-list button when it is
	/// above 0. DeleteUserGroupRequest recomputes it from the request arrays.
	/// </summary>
	[System.NonSerialized]
	public static int gGroupInfo_InviteMember=0;  

	/// <summary>
	/// All-time totals drawn in the lower block of Draw_Record. The second cell of that block shows
	/// G1 minus INT; for example, G1 of 10 and INT of 3 are drawn as 7.
	/// </summary>
	[System.NonSerialized]
	public static long gGroupInfo_WorldRank=0;
	[System.NonSerialized]
	public static long gGroupInfo_INT=0;
	[System.NonSerialized]
	public static long gGroupInfo_G1=0;
	[System.NonSerialized]
	public static long gGroupInfo_G2=0;
	[System.NonSerialized]
	public static long gGroupInfo_G3=0;
	[System.NonSerialized]
	public static long gGroupInfo_First=0;
	[System.NonSerialized]
	public static long gGroupInfo_Second=0;
	[System.NonSerialized]
	public static long gGroupInfo_Third=0;
	[System.NonSerialized]
	public static long gGroupInfo_Fourth=0;
	[System.NonSerialized]
	public static long gGroupInfo_Lost=0;

	/// <summary>
	/// Current totals drawn in the upper block of Draw_Record, where the second cell again shows
	/// CurG1 minus CurINT.
	/// </summary>
	[System.NonSerialized]
	public static int gGroupInfo_CurPoint=0;
	[System.NonSerialized]
	public static int gGroupInfo_CurINT=0;
	[System.NonSerialized]
	public static int gGroupInfo_CurG1=0;
	[System.NonSerialized]
	public static int gGroupInfo_CurG2=0;
	[System.NonSerialized]
	public static int gGroupInfo_CurG3=0;
	[System.NonSerialized]
	public static int gGroupInfo_CurFirst=0;
	[System.NonSerialized]
	public static int gGroupInfo_CurSecond=0;
	[System.NonSerialized]
	public static int gGroupInfo_CurThird=0;
	[System.NonSerialized]
	public static int gGroupInfo_CurFourth=0;
	[System.NonSerialized]
	public static int gGroupInfo_CurLost=0;

	/// <summary>
	/// Cup counts used by Draw_TopCup, which repeats a 5, 6 or 12 token that many times and uses
	/// each token to pick a cup texture.
	/// </summary>
	[System.NonSerialized]
	public static int gGroupInfo_NoofTopGroup=0;
	[System.NonSerialized]
	public static int gGroupInfo_TopCup5=0;
	[System.NonSerialized]
	public static int gGroupInfo_TopCup6=0;
	[System.NonSerialized]
	public static int gGroupInfo_TopCup12=0;
	
	[System.NonSerialized]
	public static int gGroupInfo_InviteOpen=0;

	/// <summary>
	/// Group balance drawn on the info page. PrepareMemberPaid refuses to pay out more credits than
	/// this, or more coin than gGroupInfo_Coin.
	/// </summary>
	[System.NonSerialized]
	public static long gGroupInfo_Credits=0;
	 
	 [System.NonSerialized]
	public static int gGroupInfo_Coin=0;

	[System.NonSerialized]
	public static int gGroupInfo_Food1=0;
	[System.NonSerialized]
	public static int gGroupInfo_Food15=0;
	[System.NonSerialized]
	public static int gGroupInfo_Food16=0;
	[System.NonSerialized]
	public static int gGroupInfo_Food17=0;
	[System.NonSerialized]
	public static int gGroupInfo_Food18=0;

	[System.NonSerialized]
	public static int gGroupInfo_Item1 =0;
	[System.NonSerialized]
	public static int gGroupInfo_Item2 =0;
	[System.NonSerialized]
	public static int gGroupInfo_Item3 =0;
	[System.NonSerialized]
	public static int gGroupInfo_Item4 =0;

	[System.NonSerialized]
	public static int gGroupInfo_JockeyCoupon =0;


	/// <summary>
	/// Race count at which the group's championship is set, with 0 meaning none is set. Compared
	/// with RaceF.gRAICount: greater lets the leader cancel it, equal offers no button, and smaller
	/// (including 0) lets the leader pick a new time.
	/// </summary>
	[System.NonSerialized]
	public static long gGroupInfo_ChampIn_Count=0;
	/// <summary>
	/// Start time, shown in the championship header after PubF.DateToStr and PubF.Mid(…, 1, 16).
	/// </summary>
	[System.NonSerialized]
	public static System.DateTime gGroupInfo_ChampIn_StartTime=DateTime.Now;
	/// <summary>
	/// Race count of the group's fight, with 0 meaning none. The detail button appears whenever it
	/// is not 0, and the challenge buttons appear only while it is below RaceF.gRAICount.
	/// PrepareChampInAdd refuses a championship time equal to this value.
	/// </summary>
	[System.NonSerialized]
	public static long gGroupInfo_ChampFight_Count=0;
	[System.NonSerialized]
	public static System.DateTime gGroupInfo_ChampFight_StartTime=DateTime.Now;


	//---- Group List ----
	[System.NonSerialized]
	public static System.DateTime gGroup_UpdateTime = DateTime.Now.AddMinutes(-10);
	/// <summary>
	/// Group list stored as parallel arrays, one slot per group. Elements are boxed objects, so
	/// reads cast them or pass them through Convert.ToInt64. PushUserGroupList, DeleteUserGroupList
	/// and ClearUserGroupList keep every array the same length.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupList_ID = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupList_UserID = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupList_FBID = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupList_Name = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupList_UserName = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupList_Member = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupList_INT = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupList_G1 = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupList_G2 = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupList_G3 = new UnityScript.Lang.Array();
	/// <summary>
	/// Join button rectangle and pressed state for each row. Draw_GroupList zeroes every row's
	/// rectangle and sets it again only for rows drawn on page 1, so a row scrolled out of view
	/// cannot be hit.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array ButGroupList_Invite = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMDGroupList_Invite = new UnityScript.Lang.Array();


	//---- Group Request List ----
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupRequest_UserID = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupRequest_FBID = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupRequest_UserName = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupRequest_INT = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupRequest_G1 = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupRequest_G2 = new UnityScript.Lang.Array();

	/// <summary>
	/// Accept and reject rectangles and pressed states for each request row, zeroed and rebuilt by
	/// Draw_GroupRequestList in the same way as the join buttons.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array ButGroupRequest_Accept = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array ButGroupRequest_Delete = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMDGroupRequest_Accept = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMDGroupRequest_Delete = new UnityScript.Lang.Array();
	

	//---- Group Member List ----

 	[System.NonSerialized]
	public static int gGroupMember_SortBy= 2;

	/// <summary>
	/// gGroupMember_SortBy above names the current sort as a code from 1 to 24: two codes per
	/// column, starting at 2. This array maps a display row to a member slot, and
	/// SortGroupMemberList rebuilds it. The member list and the fight picker both read member data
	/// through it.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_SortNo = new UnityScript.Lang.Array();
 	/// <summary>
 	/// The member arrays from here on are indexed by member slot, not by display row.
 	/// </summary>
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_UserID = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_FBID = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_UserName = new UnityScript.Lang.Array();

 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_Position = new UnityScript.Lang.Array();

 	/// <summary>
 	/// Shirt style and colour codes for each member. PrepareShirtTexture passes them to
 	/// PubF.Prepare_UserShirtTexture in the order cap, body, sleeve.
 	/// </summary>
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_BodyStyle = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_BodyColour0 = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_BodyColour1 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_BodyColour2 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_SleeveStyle = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_SleeveColour0 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_SleeveColour1 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_SleeveColour2 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CapStyle = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CapColour0 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CapColour1 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CapColour2 = new UnityScript.Lang.Array();
	

 	/// <summary>
 	/// Text sort key of the total record. SortGroupMemberList passes it to PubF.SortArray with true
 	/// as the third argument, while numeric columns are passed with false.
 	/// </summary>
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_SortRecord = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_INT = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_G1 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_G2 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_G3 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_First = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_Second = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_Third = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_Fourth = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_Lost = new UnityScript.Lang.Array();
	
	
 	/// <summary>
 	/// Cup record key and columns. The key is used by sort codes 9 and 10; page 4 draws the three
 	/// count columns that follow it.
 	/// </summary>
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_SortCupRecord = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CupINT = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CupG1 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CupG2 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CupG3 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_NoofFullWin = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_NoofTopTrainer = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_NoofTopHorse = new UnityScript.Lang.Array();

 	/// <summary>
 	/// Current record key, used by sort codes 5 and 6 on page 2, followed by the columns page 2
 	/// draws.
 	/// </summary>
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_SortCurRecord = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CurPoint = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CurINT = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CurG1 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CurG2 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CurG3 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CurFirst = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CurSecond = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CurThird = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CurFourth = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CurLost = new UnityScript.Lang.Array();
 	

 	/// <summary>
 	/// G1 record key, used by sort codes 3 and 4 on page 1. The *_G1 columns after it are the grade
 	/// cells of page 1.
 	/// </summary>
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_SortG1Record = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_INT_G1 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_G1_G1 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_G2_G1 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_G3_G1 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_First_G1 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_Second_G1 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_Third_G1 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_Fourth_G1 = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_Lost_G1 = new UnityScript.Lang.Array();
	

 	/// <summary>
 	/// Page 5 columns for credits and coin, sorted by codes 17 to 24.
 	/// </summary>
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CreditsIn = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CreditsOut = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CoinIn = new UnityScript.Lang.Array();
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_CoinOut = new UnityScript.Lang.Array();

 	/// <summary>
 	/// Whether each member slot is picked for a fight. PrepareChampSelectMember clears it and
 	/// CheckSelectMember counts it; MouseUp will not pick a seventh member.
 	/// </summary>
 	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupMember_Select = new UnityScript.Lang.Array();

	/// <summary>
	/// Row buttons here are indexed by display row, unlike the member data, which is why MouseUp
	/// maps each hit row through gGroupMember_SortNo.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array ButGroupMember_Mail = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array ButGroupMember_Paid = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array ButGroupMember_Delete = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMDGroupMember_Mail = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMDGroupMember_Paid = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMDGroupMember_Delete = new UnityScript.Lang.Array();
	/// <summary>
	/// Full-row select rectangles. Draw_GroupMemberList writes them, and so does
	/// Draw_ChampFightSelectMember using its own scroll offset; the last method drawn in a frame
	/// decides the values MouseUp sees.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array ButGroupMember_Select = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMDGroupMember_Select = new UnityScript.Lang.Array();

	//-------Group ChampIn----
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampIn_UserID= new UnityScript.Lang.Array();
	/// <summary>
	/// Championship results as parallel arrays filled through PushGroupChampInList.
	/// Draw_ChampInList reads them directly by row, with no sort map.
	/// </summary>
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampIn_FBID= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupChampIn_UserName= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupChampIn_Point= new UnityScript.Lang.Array();  
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampIn_INT= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampIn_G1= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampIn_G2= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampIn_G3= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampIn_First= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupChampIn_Second= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupChampIn_Third= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampIn_Fourth= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampIn_Lost= new UnityScript.Lang.Array();
	
	/// <summary>
	/// Race count picked for a new championship: RaceF.gRAICount plus the chosen choice from 1 to
	/// 6.
	/// </summary>
	[System.NonSerialized]
	public static long gGroupTempChampIn_Count=0;
	

	//-------Group ChampFight----
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupChampFight_Credits= new UnityScript.Lang.Array();
	/// <summary>
	/// Open challenges as parallel arrays, one slot per row. RemoveGroupChampFightList drops one
	/// slot by index across all of them.
	/// </summary>
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampFight_Coin= new UnityScript.Lang.Array();
	/// <summary>
	/// Race count of each challenge; its length sets how many rows Draw_ChampFightList draws.
	/// Pressing a row's button copies that row's value into gGroupTempChampFight_Count.
	/// </summary>
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampFight_RaceCount= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampFight_RaceCountStr= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampFight_GRP_ID1= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampFight_GRP_Name1= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static  UnityScript.Lang.Array gGroupChampFight_GRP_ID2= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gGroupChampFight_GRP_Name2= new UnityScript.Lang.Array();										
	[System.NonSerialized]
	public static UnityScript.Lang.Array ButGroupChampFight_Fight= new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMDGroupChampFight_Fight= new UnityScript.Lang.Array();

	
	/// <summary>
	/// Race count of the fight being set up. When challenging, it is gRAICount plus the chosen
	/// block; when taking up a challenge, it is that row's race count.
	/// </summary>
	[System.NonSerialized]
	public static long gGroupTempChampFight_Count=0;

	/// <summary>
	/// Group whose challenge is taken up, copied from the pressed row.
	/// </summary>
	[System.NonSerialized]
	public static long gGroupTempChampFight_GRP_ID=0;

	/// <summary>
	/// Set when member data changes. Draw_GroupMemberList rebuilds the shirt textures on its next
	/// frame and then clears this flag. Init sets it so the first visit to the member page builds
	/// them.
	/// </summary>
	[System.NonSerialized]
	public static bool gGroupMember_ReloadTex = false;
	/// <summary>
	/// 0 when the time picker is closed, 1 while picking the championship time, 2 while picking a
	/// challenge time. While it is above 0, the picker takes all input ahead of every page.
	/// </summary>
	[System.NonSerialized]
	public static int gGroupChampSelectTime =0;
	
	/// <summary>
	/// Shirt image for each member slot, with slot 0 left empty. It is empty until
	/// PrepareShirtTexture sizes it to the member arrays.
	/// </summary>
	public Texture2D[] TexMemberShirt=new Texture2D[0];

	/// <summary>
	/// Championship list cache. PrepareChampInList shows page 6 without a request while this is
	/// set, and clears it when the championship is at the current race count and the race number
	/// recorded here differs from RaceF.gRAIRacNo.
	/// </summary>
	[System.NonSerialized]
	public static bool gGroupChampIn_Refresh=false;
	[System.NonSerialized]
	public static int gGroupChampIn_Refresh_RacNo=0;

	/// <summary>
	/// Fight list cache. PrepareChampFightList clears it whenever the recorded race number differs
	/// from RaceF.gRAIRacNo, so the list is asked for again once per race.
	/// </summary>
	[System.NonSerialized]
	public static bool gGroupChampFightList_Refresh=false;
	[System.NonSerialized]
	public static int gGroupChampFightList_Refresh_RacNo=0;

	/// <summary>
	/// Fight detail cache. It is invalidated only once the fight's race count has been reached
	/// (count &gt;= gRAICount) and the race number has changed.
	/// </summary>
	[System.NonSerialized]
	public static bool gGroupChampFightDetail_Refresh=false;
	[System.NonSerialized]
	public static int gGroupChampFightDetail_Refresh_RacNo=0;

	[System.NonSerialized]
	public static bool gGroupChampFight_Refresh=false;
	[System.NonSerialized]
	public static int gGroupChampFight_Refresh_RacNo=0;

	/// <summary>
	/// Stake overlay open; it is the second step of a challenge, opened after a time has been
	/// picked.
	/// </summary>
	[System.NonSerialized]
	public static bool gGroupChampFightCreditsCoin=false;
	/// <summary>
	/// Member picker overlay open, used both when challenging and when taking up a challenge.
	/// </summary>
	[System.NonSerialized]
	public static bool gGroupChampFightSelectMember=false;
	/// <summary>
	/// True while taking up a row's challenge and false while creating one. It chooses which
	/// confirmation follows the member picker and therefore whether N21 or N19 is sent.
	/// </summary>
	[System.NonSerialized]
	public static bool gGroupChampFightAcceptMode=false;


	/// <summary>
	/// Stake drawn at the top of the fight detail page.
	/// </summary>
	[System.NonSerialized]
	public static long gChampFightDetail_Credits=0;
	[System.NonSerialized]
	public static long gChampFightDetail_Coin=0;

	/// <summary>
	/// Side 1 of the fight. The per-member arrays have 7 slots, of which 1 to 6 are drawn; a slot
	/// whose user ID is 0 is left blank.
	/// </summary>
	[System.NonSerialized]
	public static long  gChampFightDetail_GRP_ID_1=0;
	[System.NonSerialized]
	public static string gChampFightDetail_GRP_Name_1="";
	[System.NonSerialized]
	public static long[] gChampFightDetail_USR_ID_1=new long[7];
	[System.NonSerialized]
	public static string[] gChampFightDetail_USR_Name_1 =new string[7];
	[System.NonSerialized]
	public static string[] gChampFightDetail_FBID_1 =new string[7];
	[System.NonSerialized]
	public static long[] gChampFightDetail_Point_1=new long[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_INT_1=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_G1_1=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_G2_1=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_G3_1=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_First_1=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_Second_1=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_Third_1=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_Fourth_1=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_Lost_1=new int[7];
	

	/// <summary>
	/// Side 2 of the fight, laid out the same way as side 1 and drawn in the right-hand column.
	/// </summary>
	[System.NonSerialized]
	public static long	gChampFightDetail_GRP_ID_2=0;
	[System.NonSerialized]
	public static string gChampFightDetail_GRP_Name_2="";
	[System.NonSerialized]
	public static long[] gChampFightDetail_USR_ID_2=new long[7];
	[System.NonSerialized]
	public static string[] gChampFightDetail_USR_Name_2 =new string[7];
	[System.NonSerialized]
	public static string[] gChampFightDetail_FBID_2 =new string[7];
	[System.NonSerialized]
	public static long[] gChampFightDetail_Point_2=new long[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_INT_2=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_G1_2=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_G2_2=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_G3_2=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_First_2=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_Second_2=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_Third_2=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_Fourth_2=new int[7];
	[System.NonSerialized]
	public static int[] gChampFightDetail_Lost_2=new int[7];

	//-------Group Message Traning Room----
	[System.NonSerialized]
	public static string gMessage_UpdateDateTime="";
	/// <summary>
	/// PrepareMessageGet fetches again only when this is empty or sorts before
	/// PubF.DateToStr(DateTime.Now). The comparison is a plain string CompareTo, so it relies on
	/// DateToStr text sorting in time order.
	/// </summary>
	[System.NonSerialized]
	public static string gMessage_RefreshDateTime="";
	/// <summary>
	/// Write position of the message ring, from 1 to 100. InsertMessage steps it down and wraps
	/// from 1 to 100, so the newest message sits here. ClearMessage sets it back to 1.
	/// </summary>
	[System.NonSerialized]
	public static int gMessage_CurNo=1;
	/// <summary>
	/// 101 slots with slot 0 unused, so the ring keeps 100 messages and a new one overwrites the
	/// oldest.
	/// </summary>
	[System.NonSerialized]
	public static string[] gMessage_Detail= new String[101];
	/// <summary>
	/// Chat input text. PrepareMessageSend does nothing while it is empty.
	/// </summary>
	[System.NonSerialized]
	public static string gMessageSendStr="";
	[System.NonSerialized]
	public static Vector2 gMessageScrollPos = new Vector2(0,0);
    /// <summary>
    /// Chat scroll content. Draw_Message sets its height to 77 times the number of drawn messages.
    /// </summary>
    [System.NonSerialized]
	public static Rect gMessageScrollArea = new Rect(0f,0f,810f,1540f);
    [System.NonSerialized]
	public static Rect gMessageScrollDispArea = new Rect(30f,150,831,418);

	/// <summary>
	/// Name typed in the create box. PrepareInputGroupName empties it, Draw_InputGroupName limits
	/// it to 30 characters, and PrepareCreate checks it.
	/// </summary>
	[System.NonSerialized]
	public static string gInputGroupName="";
	public Vector3 linputnameVec;
	
	/// <summary>
	/// Notice text stored by PrepareChangeInfo just before it starts N06.
	/// </summary>
	[System.NonSerialized]
	public static string gGroupChangeInfo_PrivateNotice="";

	/// <summary>
	/// User to be accepted into the group, filled either from a request row or by
	/// PrepareInviteFromGRPID from a typed ID. Both paths then start N05.
	/// </summary>
	[System.NonSerialized]
	public static long gGroupRequestAccept_UserID=0;
	[System.NonSerialized]
	public static string gGroupRequestAccept_UserName="";

	[System.NonSerialized]
	public static long gGroupRequestDelete_UserID=0;
	

	/// <summary>
	/// Member the leader removes, captured when the delete button is pressed and used once the
	/// confirmation returns yes.
	/// </summary>
	[System.NonSerialized]
	public static long gGroupLeaderQuitMember_UserID=0;
	[System.NonSerialized]
	public static string gGroupLeaderQuitMember_UserName="";
	
	/// <summary>
	/// Payment target and amounts. The amounts are strings straight from the input boxes, reset to
	/// "0" each time the payment box is opened.
	/// </summary>
	[System.NonSerialized]
	public static long gGroupLeaderPaidMember_UserID=0;
	[System.NonSerialized]
	public static string gGroupLeaderPaidMember_UserName="";
	[System.NonSerialized]
	public static string gGroupLeaderPaidMember_Credits="0";
	[System.NonSerialized]
	public static string gGroupLeaderPaidMember_Coin="0";

	[System.NonSerialized]
	public static long gGroupChangeLeader_UserID=0;
	[System.NonSerialized]
	public static string gGroupChangeLeader_UserName="";

	/// <summary>
	/// Set to 1 just before the notice input box is opened.
	/// </summary>
	[System.NonSerialized]
	public static int gGroupChangeInfo_Type=0;
	[System.NonSerialized]
	public static int gGroupChangeInfo_InviteOpen=0;
	/// <summary>
	/// Group ID taken from the pressed join row before PrepareAddRequest starts N03.
	/// </summary>
	[System.NonSerialized]
	public static long gGroupAddRequestID=0;

	/// <summary>
	/// Which record PrepareDeleteRecord clears: 1 from page 1, 2 from pages 3 and 4, 3 from page 5.
	/// </summary>
	[System.NonSerialized]
	public static int gGroupDeleteRecordType=0;

	/// <summary>
	/// Comma-separated user IDs of the picked members in display order, rebuilt on every call to
	/// CheckSelectMember.
	/// </summary>
	[System.NonSerialized]
	public static string gGroupTempChampFight_MemberList="";
	/// <summary>
	/// Stake input, starting at 1000 credits and 0 coin. The input boxes allow 5 and 4 characters,
	/// and MouseUp requires both values to be non-empty and to pass PubF.CheckMemberID.
	/// </summary>
	[System.NonSerialized]
	public static string gInputChampFight_Credits="1000";
	[System.NonSerialized]
	public static string gInputChampFight_Coin="0";

	public Vector3 lInviteFromGRPIDVec;
	/// <summary>
	/// User ID typed in the invite box. PrepareInviteFromGRPID requires exactly 9 characters.
	/// </summary>
	[System.NonSerialized]
	public static string gInputUserID="";

	/// <summary>
	/// Name of the group whose challenge is taken up, shown in the accept confirmation.
	/// </summary>
	public string lTempSelectGroupName="";

	/// <summary>
	/// Set by QuitGroupProcess. CheckMsgBoxResult leaves the scene once no message box is open,
	/// whatever the box's result was.
	/// </summary>
	[System.NonSerialized]
	public static bool gConfirmQuitGroupProcess = false;
	/// <summary>
	/// Each flag marks a yes/no box opened by MouseUp. CheckMsgBoxResult tests them in this order,
	/// checks only the first that is set in each call, runs its action on result 1 and then clears
	/// it.
	/// </summary>
	public bool lConfirmLeaderDeleteMember = false;
	public bool lConfirmQuitGroup = false;
	public bool lConfirmChangeLeader = false;
	public bool lConfirmDeleteRecord = false;
	public bool lConfirmChampInDelete = false;
	public bool lConfirmRegisterChampFight = false;
	public bool lConfirmAcceptChampFight = false;

	/// <summary>
	/// Runs after Init so the buttons and textures already exist. PubF.gGRPID 0 opens the group
	/// list; any other value opens the info page.
	/// </summary>
	public virtual void Start()
    {     
		Init();	
		
		if (PubF.gGRPID == 0)
			gUserGroupInfo = 0;
		else gUserGroupInfo = 1;
	}
	
	/// <summary>
	/// Sorting here makes gGroupMember_SortNo match the member arrays before anything is drawn.
	/// Raising gGroupMember_ReloadTex makes the member page build shirts on its first draw.
	/// </summary>
	public virtual void Init()
	{
		SoundF.Prepare_AudioChannel(1);
		Init_Button();
		LoadPrivateTexture();
		LoadPublicTexture();
	    
		SortGroupMemberList(gGroupMember_SortBy);
		gGroupMember_ReloadTex = true;
	}
	
	/// <summary>
	/// Input.ResetInputAxes drops input still held from the scene before, and multitouch is turned
	/// off so one pointer drives every press.
	/// </summary>
	public virtual void Init_Button()
	{
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		ButBack = PubF.ARect(PubF.gLButton1);
		ButPage = PubF.ARect(PubF.gLButton2);
		ButInvitePage = PubF.ARect(PubF.gLButton2);
		ButCreate= PubF.ARect(PubF.gLButton3);
		ButChangeLeader = PubF.ARect(PubF.gLButton3);
		ButQuitMember = PubF.ARect(PubF.gLButton2);
		ButRequestList = PubF.ARect(PubF.gLButton3);
		ButInviteFromGRPID = PubF.ARect(PubF.gLButton2);


		ButChatRefresh = PubF.ARect(PubF.gLButton2);		
		
		ButDeleteG1Record = PubF.ARect(PubF.gLButton4);
		ButDeleteTotalRecord= PubF.ARect(PubF.gLButton4);
		ButDeleteCupRecord = PubF.ARect(PubF.gLButton4);
		
		// These yes/no rectangles are only starting values. Once the name, invite and payment
		// boxes are drawn, they are replaced by the rectangles those methods compute from the box
		// position.
		ButInputNameYes= new Rect(PubF.ALeft(634), PubF.ATop(252), PubF.AWidth(78), PubF.AHeight(53));
		ButInputNameNo= new Rect(PubF.ALeft(676), PubF.ATop(48), PubF.AWidth(80), PubF.AHeight(80));

		ButInputUserIDYes= new Rect(PubF.ALeft(634), PubF.ATop(252), PubF.AWidth(78), PubF.AHeight(53));
		ButInputUserIDNo= new Rect(PubF.ALeft(676), PubF.ATop(48), PubF.AWidth(80), PubF.AHeight(80));

		ButMemberPaidConfirm= new Rect(PubF.ALeft(634), PubF.ATop(252), PubF.AWidth(78), PubF.AHeight(53));
		ButMemberPaidClose= new Rect(PubF.ALeft(676), PubF.ATop(48), PubF.AWidth(80), PubF.AHeight(80));

		ButChatSend = new Rect(PubF.ALeft(758), PubF.ATop(93), PubF.AWidth(78), PubF.AHeight(53));
		
		// Built from fixed coordinates, because the close button of the top-cup box sits outside
		// the layout slots.
		ButTopCupClose= PubF.ARect(775, 18, 80, 80);

		// The championship and fight buttons reuse slots that buttons of other pages also use,
		// such as gLButton2 and gLButton3. They are told apart only by gUserGroupInfo in
		// Draw_Main, MouseDown and MouseUp.
		ButChampIn = PubF.ARect(PubF.gLButton4);
		ButChampFight = PubF.ARect(PubF.gLButton5);
		ButChat = PubF.ARect(PubF.gLButton7);
		ButChampInAdd = PubF.ARect(PubF.gLButton3);
		ButChampFightDetail = PubF.ARect(PubF.gLButton2);
		ButChampFightAdd = PubF.ARect(PubF.gLButton3);
	}


	/// <summary>
	/// Loads the textures this scene draws. The method is virtual and is called once from Init.
	/// </summary>
	public virtual void LoadPrivateTexture()
	{
		this.TexPT_BG = Resources.Load("LC_main_bg") as Texture2D;
		this.TexUG_btn_edit = Resources.Load("UG_btn_edit") as Texture2D;
		this.TexUR_btn_detail = Resources.Load("UR_btn_detail") as Texture2D;
		// Stored in the shared PubF field, since Draw_Main and the page counters draw
		// PubF.TexPT_btn_Detail and read its size.
		PubF.TexPT_btn_Detail = Resources.Load("PT_btn_Detail") as Texture2D;
		this.TexUG_btn_organization_establish = Resources.Load("UG_btn_organization_establish" + PubF.gLangStr) as Texture2D;
		this.TexUG_btn_organization_join_confirm  = Resources.Load("UG_btn_organization_join_confirm" + PubF.gLangStr) as Texture2D;
		this.TexUG_btn_organization_join_request  = Resources.Load("UG_btn_organization_join_request" + PubF.gLangStr) as Texture2D;
		this.TexPT_btn_delete= Resources.Load("PT_btn_delete") as Texture2D;
		this.TexPT_friend_bar_icon_organization= Resources.Load("PT_friend_bar_icon_organization") as Texture2D;
		this.TexUG_btn_chat_room = Resources.Load("UG_btn_chat_room" + PubF.gLangStr) as Texture2D;
		this.TexUG_btn_refresh = Resources.Load("UG_btn_refresh") as Texture2D;
		this.TexRH_bar_selected_light = Resources.Load("RH_bar_selected_light") as Texture2D;
		this.TexUG_btn_change_leader = Resources.Load("UG_btn_change_leader" + PubF.gLangStr) as Texture2D;
		this.TexUG_btn_gift = Resources.Load("UG_btn_gift") as Texture2D;
		this.TexUG_btn_delete_data= Resources.Load("UG_btn_delete_data" + PubF.gLangStr) as Texture2D;
		this.TexMA_btn_in_app = Resources.Load("MA_btn_in_app" + PubF.gLangStr) as Texture2D;
		this.TexST_setting_btn = Resources.Load("ST_setting_btn") as Texture2D;
		this.TexUG_btn_civil_war= Resources.Load("UG_btn_civil_war") as Texture2D;
		this.TexUG_btn_civil_war_timer = Resources.Load("UG_btn_civil_war_timer") as Texture2D;
		this.TexUG_btn_civil_war_cancel= Resources.Load("UG_btn_civil_war_cancel") as Texture2D;
		this.TexUG_btn_civil_war_opposition= Resources.Load("UG_btn_civil_war_opposition") as Texture2D;
		this.TexUG_btn_civil_war_opposition_timer= Resources.Load("UG_btn_civil_war_opposition_timer") as Texture2D;
		

	}
	/// <summary>
	/// Empty virtual hook that Init calls after the private textures are loaded.
	/// </summary>
	public virtual void LoadPublicTexture()
	{
	}
	
	/// <summary>
	/// Only logs; OnDestroy calls it when the component is destroyed.
	/// </summary>
	public virtual void ClearPublicTexture()
	{
		Debug.Log("UserGroupF.ClearPublicTexture");
	}
	
	
	/// <summary>
	/// Sets ControlF.gMouseMove once per frame. MouseMove consumes and clears it, so drag scrolling
	/// is applied at most once per frame even though OnGUI runs several times per frame.
	/// </summary>
	public virtual void Update()
	{
		FacebookF.PrepareFacebookPhoto();
		ControlF.gMouseMove = true;
	}
	
	/// <summary>
	/// For each GUI call the order is: frame time, background, page buttons, page body, at most one
	/// overlay, the shared box, the confirmations, then input. Input comes last so the handlers
	/// test the rectangles computed in this call.
	/// </summary>
	public virtual void OnGUI()
	{

		// PubF.gTimeElapsed holds the last frame's length in milliseconds, for example 0.016 s
		// becomes 16.
		PubF.gTimeElapsed =  Time.deltaTime * 1000;
		PubF.CheckSystemProcess();

        Draw_BG();
        Draw_Main();

        // Page 0 is the group list with the optional name box; 2 is requests with the invite box;
        // 3 is members with the payment box; 4 chat; 5 cups; 6 championship; 8 fight list; 9 fight
        // detail.
        if (gUserGroupInfo == 0)
        {
            Draw_GroupList();
            if (gUserGroupScreen == 1)
                Draw_InputGroupName();
        }
        else if (gUserGroupInfo == 1)
            Draw_GroupInfo();
        else if (gUserGroupInfo == 2)
        {
            Draw_GroupRequestList();
            if (gUserGroupScreen == 2)
                Draw_InviteFromGRPID();
        }
        else if (gUserGroupInfo == 3)
		{
		    Draw_GroupMemberList();
            if (gUserGroupScreen == 3)
                Draw_MemberPaid();
		}
        else if (gUserGroupInfo == 4)
            Draw_Message();
	    else if (gUserGroupInfo == 5)
            Draw_TopCupBox();
        else if (gUserGroupInfo == 6)
            Draw_ChampInList();
        else if (gUserGroupInfo == 8)
            Draw_ChampFightList();
        else if (gUserGroupInfo == 9)
            Draw_ChampFightDetail();
		
		
		// The overlays are exclusive, and their priority here matches the order in MouseDown and
		// MouseUp: time picker first, then stake, then member picker.
		if (gGroupChampSelectTime > 0)
        {
            Draw_ChampSelectTime();
        }
        else if (gGroupChampFightCreditsCoin)
        {
            Draw_ChampFightCreditCoin();
        }
        else if (gGroupChampFightSelectMember)
        {
            Draw_ChampFightSelectMember();
        }

        PubF.Draw_PublicBox(PubF.gDefaultColor);
		
		CheckMsgBoxResult();

		// While PubF.gSystemProcessing is set, drawing goes on but no input is read.
		if (!PubF.gSystemProcessing)
		{
			MouseMove();
			MouseDown();
			MouseUp();
		}
	}
	
	/// <summary>
	/// MsgBoxF.gMessageMode 0 is read as the box being closed, and gMessageResult 1 as yes. Each
	/// flag below waits in place across frames until its box closes.
	/// </summary>
	public virtual void CheckMsgBoxResult()
	{
		// Connection retries are handled before any confirmation is acted on.
		if (NetProcessF.gConnectRetry)
			NetProcessF.ConnectionRetry();
			
		// Leaving after a quit comes first and does not look at the box's result.
		if (gConfirmQuitGroupProcess)
		{
			if (MsgBoxF.gMessageMode == 0)
			{
				LoadingBoxF.BackScene(1);
				gConfirmQuitGroupProcess = false;
			}
		}
		else if (lConfirmLeaderDeleteMember)
		{
			if (MsgBoxF.gMessageMode == 0)
			{
				if (MsgBoxF.gMessageResult == 1)
					PrepareLeaderDeleteMember();
				
				lConfirmLeaderDeleteMember = false;
			}
		}
		else if (lConfirmQuitGroup)
		{
			if (MsgBoxF.gMessageMode == 0)
			{
				if (MsgBoxF.gMessageResult == 1)
					PrepareQuitGroup();
					
				lConfirmQuitGroup = false;
			}
		}
		else if (lConfirmChangeLeader)
		{
			if (MsgBoxF.gMessageMode == 0)
			{
				if (MsgBoxF.gMessageResult == 1)
					PrepareChangeLeader();
					
				lConfirmChangeLeader = false;
			}
		}
		else if (lConfirmDeleteRecord)
		{
			if (MsgBoxF.gMessageMode == 0)
			{
				if (MsgBoxF.gMessageResult == 1)
					PrepareDeleteRecord();
					
				lConfirmDeleteRecord = false;
			}
		}
		else if (lConfirmChampInDelete)
		{
			if (MsgBoxF.gMessageMode == 0)
			{
				if (MsgBoxF.gMessageResult == 1)
					PrepareChampInDelete();
					
				lConfirmChampInDelete = false;
			}
		}
		else if (lConfirmRegisterChampFight)
		{
			if (MsgBoxF.gMessageMode == 0)
			{
				if (MsgBoxF.gMessageResult == 1)
					PrepareChampFightAdd();
					
				lConfirmRegisterChampFight = false;
			}
		}
		else if (lConfirmAcceptChampFight)
		{
			if (MsgBoxF.gMessageMode == 0)
			{
				if (MsgBoxF.gMessageResult == 1)
					PrepareChampFightAccept();
					
				lConfirmAcceptChampFight = false;
			}
		}
		

	}
	
	/// <summary>
	/// Background at the origin, then the top bar drawn with RaceF.gRAIGroup and RaceF.gRAIRacNo.
	/// </summary>
	public virtual void Draw_BG()
	{
		DrawF.DrawSimpleTexture(TexPT_BG, 0, 0);			
		PubF.Draw_TopBar(3, true, 1, RaceF.gRAIGroup, RaceF.gRAIRacNo);
	}

	/// <summary>
	/// Draws the side buttons of the open page in the PubF layout slots. Buttons limited by
	/// gGRPPosition 9 are the ones MouseUp also limits to that position.
	/// </summary>
	public virtual void Draw_Main()
	{      
		DrawF.DrawButtonDown(PubF.TexPT_backButton2, (int)PubF.gLButton1.xMin, (int)PubF.gLButton1.yMin, lMDBack);
		if (gUserGroupInfo == 0)
		{
			DrawF.DrawButtonDown(PubF.TexPT_btn_Detail, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDInvitePage);
			// Page text such as "1/2", drawn 15 px down over the detail button.
			PubF.DrawNumber(PubF.CStr(lCurInvitePage) + "/" +  PubF.CStr(lMaxInvitePage), (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin + 15, PubF.TexPT_btn_Detail.width , PubF.TexPT_btn_Detail.height, 4, Color.white);
			
			DrawF.DrawButtonDown(TexUG_btn_organization_establish, (int)PubF.gLButton3.xMin, (int)PubF.gLButton3.yMin, lMDCreate);
		}
		else if (gUserGroupInfo == 1)
		{  
			DrawF.DrawButtonDown(TexPT_btn_delete, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDQuitMember);
			// Only position 9 sees the request-list button, and its badge appears only while
			// requests are pending.
			if (PubF.gGRPPosition == 9)
			{
				DrawF.DrawButtonDown(TexUG_btn_organization_join_request, (int)PubF.gLButton3.xMin, (int)PubF.gLButton3.yMin, lMDRequestList);
				if (gGroupInfo_InviteMember > 0)
					PubF.DrawQty(gGroupInfo_InviteMember, (int)PubF.gLButton3.xMin, (int)PubF.gLButton3.yMin + 15, PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
			}
			DrawF.DrawButtonDown(TexUG_btn_civil_war, (int)PubF.gLButton4.xMin, (int)PubF.gLButton4.yMin, lMDChampIn);
			DrawF.DrawButtonDown(TexUG_btn_civil_war_opposition, (int)PubF.gLButton5.xMin, (int)PubF.gLButton5.yMin, lMDChampFight);
			DrawF.DrawButtonDown(TexUG_btn_chat_room, (int)PubF.gLButton7.xMin, (int)PubF.gLButton7.yMin, lMDChat);
		}
        else if (gUserGroupInfo == 2)
		{
			DrawF.DrawButtonDown(TexUG_btn_organization_join_confirm, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDInviteFromGRPID);
			
		}
        else if (gUserGroupInfo == 3)
		{
			DrawF.DrawButtonDown(PubF.TexPT_btn_Detail, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDPage);
			PubF.DrawNumber(PubF.CStr(lCurPage) + "/" +  PubF.CStr(lMaxPage), (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin + 15, PubF.TexPT_btn_Detail.width , PubF.TexPT_btn_Detail.height, 4, Color.white);
			
			if (PubF.gGRPPosition == 9)
			{
				DrawF.DrawButtonDown(TexUG_btn_change_leader, (int)PubF.gLButton3.xMin, (int)PubF.gLButton3.yMin, lMDChangeLeader);
				// The delete-data button changes its target with the page (1, 3 or 4, 5); page 2
				// has none. MouseDown and MouseUp use the same split.
				if (lCurPage == 1)
					DrawF.DrawButtonDown(TexUG_btn_delete_data, (int)PubF.gLButton4.xMin, (int)PubF.gLButton4.yMin, lMDDeleteG1Record);
				else if (lCurPage == 3 || lCurPage == 4)
					DrawF.DrawButtonDown(TexUG_btn_delete_data, (int)PubF.gLButton4.xMin, (int)PubF.gLButton4.yMin, lMDDeleteTotalRecord);
				else if (lCurPage == 5)
					DrawF.DrawButtonDown(TexUG_btn_delete_data, (int)PubF.gLButton4.xMin, (int)PubF.gLButton4.yMin, lMDDeleteCupRecord);
			}
		}
		else if (gUserGroupInfo == 4)
			DrawF.DrawButtonDown(TexUG_btn_refresh, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDChatRefresh);
		else if (gUserGroupInfo == 6)
		{
			DrawF.DrawButtonDown(PubF.TexPT_btn_Detail, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDChampInPage);
			PubF.DrawNumber(PubF.CStr(lCurChampInPage) + "/" +  PubF.CStr(lMaxChampInPage), (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin + 9, PubF.TexPT_btn_Detail.width , PubF.TexPT_btn_Detail.height, 4, Color.white);
			
			// Example: with gRAICount at 118, a count of 120 draws the cancel button, 0 or 100
			// draws the timer button, and 118 draws nothing.
			if (PubF.gGRPPosition == 9  &&  gGroupInfo_ChampIn_Count != RaceF.gRAICount)
			{
				if (gGroupInfo_ChampIn_Count > RaceF.gRAICount)
					DrawF.DrawButtonDown(this.TexUG_btn_civil_war_cancel, (int)PubF.gLButton3.xMin, (int)PubF.gLButton3.yMin, lMDChampInAdd);
				else
					DrawF.DrawButtonDown(this.TexUG_btn_civil_war_timer, (int)PubF.gLButton3.xMin, (int)PubF.gLButton3.yMin, lMDChampInAdd);
			}
			DrawF.DrawButtonDown(PubF.TexPT_btn_help, (int)PubF.gLButton7.xMin, (int)PubF.gLButton7.yMin, lMDChampInHelp);
			
		}
		else if (gUserGroupInfo == 8)
		{
			// The detail button is drawn plainly while the fight is still ahead of gRAICount;
			// otherwise it is drawn with the extra DrawButtonDown arguments.
			if (gGroupInfo_ChampFight_Count !=0)
			{
				if (gGroupInfo_ChampFight_Count < RaceF.gRAICount)
					DrawF.DrawButtonDown(this.TexUG_btn_civil_war_opposition, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDChampFightDetail);
				else
					DrawF.DrawButtonDown(this.TexUG_btn_civil_war_opposition, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDChampFightDetail, false, PubF.gTimeElapsed, 1, 1);
			}
			// The challenge button appears for position 9 only while the group has no fight at or
			// beyond the current race count.
			if (gGroupInfo_ChampFight_Count < RaceF.gRAICount && PubF.gGRPPosition == 9)
			{
				DrawF.DrawButtonDown(this.TexUG_btn_civil_war_opposition_timer, (int)PubF.gLButton3.xMin, (int)PubF.gLButton3.yMin, lMDChampFightAdd);
			}
				
			DrawF.DrawButtonDown(PubF.TexPT_btn_help, (int)PubF.gLButton7.xMin, (int)PubF.gLButton7.yMin, lMDChampFightHelp);
		}
    }

    /// <summary>
    /// The header columns depend on lCurInvitePage. Rows follow gGroupList_ID from slot 1 inside
    /// the shared scroll view, and only rows in view are drawn.
    /// </summary>
    public virtual void Draw_GroupList()
    {
        int lNo = 0;
        PubF.DrawHeader(TxtF.Group_List, true, PubF.gDefaultColor, lCurInvitePage, lMaxInvitePage);
        
        PubF.ClearHeaderArr();
        PubF.SetHeaderArr("", 80);
        PubF.SetHeaderArr(PubF.TexPT_UserGroup_icon, 300);
        if (lCurInvitePage == 1)
        {
            PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
            PubF.SetHeaderArr("", 60);
            PubF.SetHeaderArr(TxtF.Group_Member, 120);
            PubF.SetHeaderArr(TxtF.Group_InviteRequest, 120);
        }
        else if (lCurInvitePage == 2)
        {
            PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 150, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GI, 150, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GII, 150, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 150, 50, 34);
        }
        
        PubF.Draw_New_Bar_Heading(3, 80, 130);
        
        // Height counts rows from slot 1, so with 4 groups plus slot 0 and a 60 px row the content
        // is 240 px tall.
        lUserGroupScrollArea.height = (gGroupList_ID.length - 1) * RecordF.gColHeight;
        // Rows are laid out in design units, and this scale maps them to the screen; it is reset
        // after EndScrollView.
        GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));		
        lUserGroupScrollPos = GUI.BeginScrollView(lUserGroupScrollDispArea, this.lUserGroupScrollPos, lUserGroupScrollArea);
        
        for (lNo = 1; lNo < gGroupList_ID.length; lNo++)
        {
			
			// Zeroed first, so a row that is culled or not on page 1 keeps no stale hit area from
			// an earlier frame.
			ButGroupList_Invite[lNo]= PubF.ARect(0,0,0,0);
			
			
            // Row lNo spans (lNo-1)*h to lNo*h and is skipped when it lies wholly above or below
            // the view. Example with h 60 and scroll 300: row 5 (240 to 300) is drawn, while row 4
            // (180 to 240) is skipped.
            if (lUserGroupScrollPos.y > lNo * RecordF.gColHeight || lUserGroupScrollPos.y + lUserGroupScrollDispArea.height < (lNo - 1) * RecordF.gColHeight)
            { }
            else
            {
                PubF.SetDetailArr(0, PubF.CStr(lNo), 3);

				PubF.SetDetailArr(1, (string)gGroupList_Name[lNo], 1, Color.white, 3);
				if (lCurInvitePage == 1)
				{
					PubF.SetDetailArr(2, (string)gGroupList_UserName[lNo], 1, Color.white, 3);
					PubF.SetDetailArr(3, FacebookF.getFacebookPic((string)gGroupList_FBID[lNo]), 58, 58);

					
					PubF.SetDetailArr(4, PubF.CStr(gGroupList_Member[lNo]), 3);
                
					PubF.SetDetailArr(5, "");
				}
				else if (lCurInvitePage == 2)
				{
					PubF.SetDetailArr(2, PubF.CStr(gGroupList_INT[lNo]), 3, Color.yellow, 4);
	                
					PubF.SetDetailArr(3, PubF.CStr(gGroupList_G1[lNo]), 3);
					PubF.SetDetailArr(4, PubF.CStr(gGroupList_G2[lNo]), 3);
					PubF.SetDetailArr(5, PubF.CStr(gGroupList_G3[lNo]), 3);
				}
				

				// Highlights the row whose gGroupList_UserID equals PubF.gUserID.
				PubF.Draw_New_Bar_Detail(3, lNo, (Convert.ToInt64(gGroupList_UserID[lNo]) == PubF.gUserID), 0, RecordF.gColHeight * (lNo - 1));
				
				if (lCurInvitePage == 1)
				{
					DrawF.DrawButtonDown(PubF.TexPT_btn_yes, 883, 4 + RecordF.gColHeight * (lNo -1), (bool)gMDGroupList_Invite[lNo], true);
					// The hit rectangle copies the drawn button into screen space: x 883 inside a
					// view that starts at 80 gives 963, and y starts at the view top of 190, moved
					// by the row offset and back by the scroll.
					ButGroupList_Invite[lNo]= new Rect(PubF.ALeft(963), PubF.ATop(190 + RecordF.gColHeight * (lNo -1) - lUserGroupScrollPos.y), PubF.AWidth(78), PubF.AHeight(53));
				}

            }
        }

        GUI.EndScrollView();
        GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
    }
	
	/// <summary>
	/// Left column boxes with name, leader, grade, members, credits and coin spaced 55 px apart,
	/// then the notice box, then the record panel on the right.
	/// </summary>
	public virtual void Draw_GroupInfo()
	{	
		int lLeft = 0;
        int lTop = 0;

 		UnityEngine.Vector4 lInfoVector;
		lInfoVector = default(UnityEngine.Vector4);
		
		lInfoVector = DrawF.Draw_NewBox(2, 60, 70, 440, 365, false);
        lLeft = (int)(lInfoVector.x + 20);
        lTop = (int)(lInfoVector.y + 20);
		
        PubF.Draw_New_HeaderDetail(2, lLeft, lTop, 150, 250, false);
        DrawF.DrawText(TxtF.Group_Name, lLeft, lTop, 150, 46, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
        DrawF.DrawText(gGroupInfo_Name, lLeft + 160, lTop, 250, 46, new Vector3(0.9f, 0.9f, 0), new Color(0.3f, 0.3f, 0.3f), PubF.gDefaultColor, 3);
        
        lTop = lTop + 55;
        PubF.Draw_New_HeaderDetail(2, lLeft, lTop, 150, 250, false);
        DrawF.DrawText(TxtF.Group_Leader, lLeft, lTop, 150, 46, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
        DrawF.DrawText(gGroupInfo_UserName, lLeft + 160, lTop, 250, 46, new Vector3(0.9f, 0.9f, 0), new Color(0.3f, 0.3f, 0.3f), PubF.gDefaultColor, 3);
        
        lTop = lTop + 55;
        PubF.Draw_New_HeaderDetail(2, lLeft, lTop, 150, 250, false);
        DrawF.DrawText(TxtF.Group_MemberGrade, lLeft, lTop, 150, 46, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
        // Shows the player's own grade text, indexed by PubF.gGRPPosition, not that of the group
        // leader.
        DrawF.DrawText(TxtF.Group_Grade[PubF.gGRPPosition], lLeft + 160, lTop, 250, 46, new Vector3(0.9f, 0.9f, 0), new Color(0.3f, 0.3f, 0.3f), PubF.gDefaultColor, 3);

        lTop = lTop + 55;
        PubF.Draw_New_HeaderDetail(2, lLeft, lTop, 150, 250, false);
        DrawF.DrawText(TxtF.Group_Member, lLeft, lTop, 150, 46, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_Member) + "/" + PubF.CStr(PubF.gMaxMember), lLeft + 160, lTop, 250, 46, 3, new Color(0.3f, 0.3f, 0.3f));
		// ButGroupMember takes the rectangle returned by DrawButtonDown, so it moves with the box.
		ButGroupMember= DrawF.DrawButtonDown(TexUR_btn_detail, lLeft + 356, lTop + 4, lMDGroupMember);

		lTop = lTop + 55;
        PubF.Draw_New_HeaderDetail(2, lLeft, lTop, 150, 250, false);
        DrawF.DrawText(TxtF.Group_Credits, lLeft, lTop, 150, 46, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
        DrawF.DrawSimpleTexture(PubF.TexPT_btn_credit_icon, lLeft + 150, lTop - 1);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_Credits), lLeft + 220, lTop, 250, 46, 3, new Color(0.3f, 0.3f, 0.3f));
		
		lTop = lTop + 55;
        PubF.Draw_New_HeaderDetail(2, lLeft, lTop, 150, 250, false);
        DrawF.DrawText(TxtF.Group_Coin, lLeft, lTop, 150, 46, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
        DrawF.DrawSimpleTexture(PubF.TexPT_btn_diamond_icon, lLeft + 150, lTop - 1);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_Coin), lLeft + 220, lTop, 250, 46, 3, new Color(0.3f, 0.3f, 0.3f));
        
        lTop = lTop + 55;
 		lInfoVector = DrawF.Draw_NewBox(2, 60, 450, 440, 250, false);
        lLeft = (int)(lInfoVector.x + 20);
        lTop = (int)(lInfoVector.y + 20);
        DrawF.Draw_NewBar(3, lLeft, lTop, 400, 46, TxtF.Group_PrivateNotice, 4);
		
		// Both notice buttons are zeroed on each frame, so only the one drawn below can be hit.
		ButPrivateNoticeWrite = new Rect(0,0,0,0);
		ButPrivateNoticeRead = new Rect(0,0,0,0);
		// Positions 8 and 9 get the edit button. Others get a read button only when there is a
		// notice.
		if (PubF.gGRPPosition == 8 || PubF.gGRPPosition == 9)
			ButPrivateNoticeWrite = DrawF.DrawButtonDown(TexUG_btn_edit, lLeft + 357, lTop + 3, lMDPrivateNoticeWrite);
		else
			if (gGroupInfo_PrivateNotice != "")
				ButPrivateNoticeRead = DrawF.DrawButtonDown(TexUR_btn_detail, lLeft + 357, lTop + 3, lMDPrivateNoticeRead);
		
		lTop = lTop +65;
		DrawF.Draw_NewBox(4, lLeft, lTop, 400, 140, false);
        DrawF.DrawText(gGroupInfo_PrivateNotice, lLeft + 10, lTop + 10, 380, 120, new Vector3(0.85f, 0.85f, 1f), Color.black, PubF.gDefaultColor, 0, true);      

		Draw_Record();
	}
	
	
	/// <summary>
	/// Columns follow lCurPage and rows follow gGroupMember_SortNo. Shirts are rebuilt first when
	/// flagged, and each drawn row sets its mail, delete, gift and select rectangles.
	/// </summary>
	public virtual void Draw_GroupMemberList()
	{
		int lNo = 0;
		int lMemberNo = 0;
		int lTop = 0;
		// The rebuild runs before any row, so TexMemberShirt has one entry per member slot when
		// the rows index it.
		if (gGroupMember_ReloadTex)
		{
			PrepareShirtTexture();
			gGroupMember_ReloadTex = false;
		}
		
        PubF.ClearHeaderArr();
        PubF.SetHeaderArr("", 80);
        PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
        PubF.SetHeaderArr("", 60);
		
		if (lCurPage == 1)
		{
			PubF.DrawHeader(TxtF.Group_Title1, true, PubF.gDefaultColor, lCurPage, lMaxPage);
			
            PubF.SetHeaderArr(PubF.TexPT_Shirt_icon, 80);
            PubF.SetHeaderArr(TxtF.Group_MemberGrade, 90);
            PubF.SetHeaderArr(PubF.TexPT_icon_GI, 95, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GII, 95, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 95, 50, 34);
            PubF.SetHeaderArr(TxtF.Group_Delete, 100);
		}
		else if (lCurPage == 2)
		{
			PubF.DrawHeader(TxtF.Group_Title2, true, PubF.gDefaultColor, lCurPage, lMaxPage);
			
            PubF.SetHeaderArr(PubF.TexPT_Shirt_icon, 80);            
            PubF.SetHeaderArr(TxtF.Group_CurPoint, 120);
            PubF.SetHeaderArr(PubF.TexPT_icon_GI, 120, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GII, 120, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 120, 50, 34);
		}
		else if (lCurPage == 3)
		{
			PubF.DrawHeader(TxtF.Group_Title3, true, PubF.gDefaultColor, lCurPage, lMaxPage);

            PubF.SetHeaderArr(PubF.TexPT_Shirt_icon, 80); 
            PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 120, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GI, 120, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GII, 120, 50, 34);
            PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 120, 50, 34);
		}
		else if (lCurPage == 4)
		{
			PubF.DrawHeader(TxtF.Group_Title5, true, PubF.gDefaultColor, lCurPage, lMaxPage);
			
            PubF.SetHeaderArr(PubF.TexPT_Shirt_icon, 80); 
			
			PubF.SetHeaderArr(PubF.TexPT_FullWin, 150);
			PubF.SetHeaderArr(PubF.TexPT_friend_bar_icon_trainer, 150);
			PubF.SetHeaderArr(PubF.TexPT_friend_bar_icon_horse_king, 150);
		}
		else if (lCurPage == 5)
		{
			PubF.DrawHeader(TxtF.Group_Title6, true, PubF.gDefaultColor, lCurPage, lMaxPage);
			
			PubF.SetHeaderArr(TxtF.Group_Earn, 120);
			PubF.SetHeaderArr(TxtF.Group_Take, 120);
			PubF.SetHeaderArr(TxtF.Group_Earn, 120);
			PubF.SetHeaderArr(TxtF.Group_Take, 120);
			PubF.SetHeaderArr("", 80);
		}

        PubF.Draw_New_Bar_Heading(3, 80, 130);
		if (lCurPage == 1)
		{
			// Each arrow is told whether the current sort is the first or the second code of its
			// column. Example: grade uses codes 1 and 2, and at start gGroupMember_SortBy 2 marks
			// the second.
			ButSorting[1]= PubF.DrawNewSimpleSortArrow(600, 130, 90, 60, gGroupMember_SortBy == 1, gGroupMember_SortBy == 2);
			ButSorting[2]= PubF.DrawNewSimpleSortArrow(690, 130, 95, 60, gGroupMember_SortBy == 3, gGroupMember_SortBy == 4);
		}
		else if (lCurPage == 2)
		{
			ButSorting[3]= PubF.DrawNewSimpleSortArrow(600, 130, 120, 60, gGroupMember_SortBy == 5, gGroupMember_SortBy == 6);
			
		}
		else if (lCurPage == 3)
		{
			ButSorting[4]= PubF.DrawNewSimpleSortArrow(600, 130, 120, 60, gGroupMember_SortBy == 7, gGroupMember_SortBy == 8);
			
		}
		else if (lCurPage == 4)
		{
			ButSorting[6]= PubF.DrawNewSimpleSortArrow(600, 130, 150, 60, gGroupMember_SortBy == 11, gGroupMember_SortBy == 12);
			ButSorting[7]= PubF.DrawNewSimpleSortArrow(750, 130, 150, 60, gGroupMember_SortBy == 13, gGroupMember_SortBy == 14);
			ButSorting[8]= PubF.DrawNewSimpleSortArrow(900, 130, 150, 60, gGroupMember_SortBy == 15, gGroupMember_SortBy == 16);
			
		}
		else if (lCurPage == 5)
		{
			DrawF.DrawSimpleTexture(PubF.TexPT_Credits_icon, 522, 145);
			DrawF.DrawSimpleTexture(PubF.TexPT_Credits_icon, 642, 145);
			DrawF.DrawSimpleTexture(PubF.TexPT_Coin_icon, 762, 145);
			DrawF.DrawSimpleTexture(PubF.TexPT_Coin_icon, 882, 145);

			
			ButSorting[9]= PubF.DrawNewSimpleSortArrow(520, 130, 120, 60, gGroupMember_SortBy == 17, gGroupMember_SortBy == 18);
			ButSorting[10]= PubF.DrawNewSimpleSortArrow(640, 130, 120, 60, gGroupMember_SortBy == 19, gGroupMember_SortBy == 20);
			ButSorting[11]= PubF.DrawNewSimpleSortArrow(760, 130, 120, 60, gGroupMember_SortBy == 21, gGroupMember_SortBy == 22);
			ButSorting[12]= PubF.DrawNewSimpleSortArrow(880, 130, 120, 60, gGroupMember_SortBy == 23, gGroupMember_SortBy == 24);
			
		}

        lUserGroupScrollArea.height = (gGroupMember_UserID.length - 1) * RecordF.gColHeight;
        GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1),  PubF.ATop(1), 1));		
        lUserGroupScrollPos = GUI.BeginScrollView(lUserGroupScrollDispArea, this.lUserGroupScrollPos, lUserGroupScrollArea);
        
        for (lNo = 1; lNo < gGroupMember_UserID.length; lNo++)
        {
			// All four row rectangles are cleared first, so only the buttons drawn this frame can
			// be hit.
			ButGroupMember_Mail[lNo]= PubF.ARect(0,0,0,0);
			ButGroupMember_Paid[lNo]= PubF.ARect(0,0,0,0);
			ButGroupMember_Delete[lNo]= PubF.ARect(0,0,0,0);
			ButGroupMember_Select[lNo]= PubF.ARect(0,0,0,0);
			
            if (lUserGroupScrollPos.y > lNo * RecordF.gColHeight || lUserGroupScrollPos.y + lUserGroupScrollDispArea.height < (lNo - 1) * RecordF.gColHeight)
            { }
            else
            {
            	// From here, member data is read at lMemberNo, while rectangles and row numbers
            	// use lNo.
            	lMemberNo = (int)gGroupMember_SortNo[lNo];
				
                PubF.SetDetailArr(0, PubF.CStr(lNo), 3);
                
                PubF.SetDetailArr(1, (string)gGroupMember_UserName[lMemberNo], 1, Color.white, 3);
                
				PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)gGroupMember_FBID[lMemberNo]), 58, 58);
				
				if (lCurPage == 1)
				{
					PubF.SetDetailArr(3, TexMemberShirt[lMemberNo], 85, 70);
					PubF.SetDetailArr(4, TxtF.Group_Grade[PubF.ObjVal(gGroupMember_Position[lMemberNo])], 1, Color.white, 4);
					
					PubF.SetDetailArr(5, PubF.CStr(gGroupMember_G1_G1[lMemberNo]), 3);
					PubF.SetDetailArr(6, PubF.CStr(gGroupMember_G2_G1[lMemberNo]), 3);
					PubF.SetDetailArr(7, PubF.CStr(gGroupMember_G3_G1[lMemberNo]), 3);
					PubF.SetDetailArr(8, "");
				}
				else if (lCurPage == 2)
				{
					PubF.SetDetailArr(3, TexMemberShirt[lMemberNo], 85, 70);
					PubF.SetDetailArr(4, PubF.CStr(gGroupMember_CurPoint[lMemberNo]), 3, Color.yellow, 4);
					
					PubF.SetDetailArr(5, PubF.CStr(gGroupMember_CurG1[lMemberNo]), 3);
					PubF.SetDetailArr(6, PubF.CStr(gGroupMember_CurG2[lMemberNo]), 3);
					PubF.SetDetailArr(7, PubF.CStr(gGroupMember_CurG3[lMemberNo]), 3);
					
				}
				else if (lCurPage == 3)
				{
					PubF.SetDetailArr(3, TexMemberShirt[lMemberNo], 85, 70);
					PubF.SetDetailArr(4, PubF.CStr(gGroupMember_INT[lMemberNo]), 3, Color.yellow, 4);
					
					PubF.SetDetailArr(5, PubF.CStr(gGroupMember_G1[lMemberNo]), 3);
					PubF.SetDetailArr(6, PubF.CStr(gGroupMember_G2[lMemberNo]), 3);
					PubF.SetDetailArr(7, PubF.CStr(gGroupMember_G3[lMemberNo]), 3);
				}
				else if (lCurPage == 4)
				{
					PubF.SetDetailArr(3, TexMemberShirt[lMemberNo], 85, 70);
					PubF.SetDetailArr(4, PubF.CStr(gGroupMember_NoofFullWin[lMemberNo]), 3, Color.yellow, 4);
					PubF.SetDetailArr(5, PubF.CStr(gGroupMember_NoofTopTrainer[lMemberNo]), 3, Color.yellow, 4);
					PubF.SetDetailArr(6, PubF.CStr(gGroupMember_NoofTopHorse[lMemberNo]), 3, Color.yellow, 4);
					
				}
				else if (lCurPage == 5)
				{
					PubF.SetDetailArr(3, PubF.CStr(gGroupMember_CreditsIn[lMemberNo]), 3, Color.yellow, 4);
					PubF.SetDetailArr(4, PubF.CStr(gGroupMember_CreditsOut[lMemberNo]), 3, Color.yellow, 4);
					PubF.SetDetailArr(5, PubF.CStr(gGroupMember_CoinIn[lMemberNo]), 3, Color.yellow, 4);
					PubF.SetDetailArr(6, PubF.CStr(gGroupMember_CoinOut[lMemberNo]), 3, Color.yellow, 4);
					PubF.SetDetailArr(7, "", 3, Color.yellow, 4);
				}

                // Keeps the top offset returned for the row, which the selection highlight later
                // uses.
                lTop = PubF.Draw_New_Bar_Detail(3, lNo, (Convert.ToInt64(gGroupMember_UserID[lMemberNo]) == PubF.gUserID), 0, RecordF.gColHeight * (lNo - 1));
				
				// The select rectangle covers the whole row, 1030 wide, so the row's own buttons
				// lie inside it. That is why MouseUp tests them before the row.
				ButGroupMember_Select[lNo]= PubF.ARect(80, (int)(190 + RecordF.gColHeight * (lNo -1) - lUserGroupScrollPos.y), 1030, 60);
				
				// No mail button on the player's own row. The hit rectangle's x of 415 is the
				// drawn x of 335 plus the view's 80.
				if (Convert.ToInt64(gGroupMember_UserID[lMemberNo]) != PubF.gUserID)
				{
					DrawF.DrawButtonDown(PubF.TexPT_icon_email, 335, 16 + (lNo - 1) * RecordF.gColHeight, (bool)gMDGroupMember_Mail[lNo], true);
					ButGroupMember_Mail[lNo]= new Rect(PubF.ALeft(415), PubF.ATop(190 + RecordF.gColHeight * (lNo - 1) - lUserGroupScrollPos.y), PubF.AWidth(40), PubF.AHeight(RecordF.gColHeight));
				}
				// Delete appears only on page 1, only for position 9, and never on the player's
				// own row.
				if (lCurPage == 1 && PubF.gGRPPosition == 9 && Convert.ToInt64(gGroupMember_UserID[lMemberNo]) != PubF.gUserID)
				{
						DrawF.DrawButtonDown(PubF.TexPT_btn_no, 907, 4 + RecordF.gColHeight * (lNo -1), (bool)gMDGroupMember_Delete[lNo], true);
						ButGroupMember_Delete[lNo]= new Rect(PubF.ALeft(983), PubF.ATop(190 + RecordF.gColHeight * (lNo -1) - lUserGroupScrollPos.y), PubF.AWidth(78), PubF.AHeight(53));
				}
                // The gift button on page 5 is shown to position 9, its own row included.
                if (lCurPage == 5 && PubF.gGRPPosition == 9)
				{
						DrawF.DrawButtonDown(TexUG_btn_gift, 922, 4 + RecordF.gColHeight * (lNo -1), (bool)gMDGroupMember_Paid[lNo], true);
						ButGroupMember_Paid[lNo]= new Rect(PubF.ALeft(998), PubF.ATop(190 + RecordF.gColHeight * (lNo -1) - lUserGroupScrollPos.y), PubF.AWidth(78), PubF.AHeight(53));
				}
            }
			if (lSelectLineNo == lNo)
				DrawF.Draw_HighLight(0, RecordF.gColHeight * (lSelectLineNo - 1), lTop, RecordF.gColHeight, true);
        }
 
        GUI.EndScrollView();
        GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
	}
	
	/// <summary>
	/// No page counter. Each row gets an accept button and a reject button whose hit rectangles
	/// mirror the drawn ones, 80 px right and moved by the scroll.
	/// </summary>
	public virtual void Draw_GroupRequestList()
	{
        int lNo = 0;
        
        PubF.DrawHeader(TxtF.Group_RequestTrainer, true, PubF.gDefaultColor, 0, 0);
        
        PubF.ClearHeaderArr();
        PubF.SetHeaderArr("", 80);
        PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
        PubF.SetHeaderArr("", 60);
        PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 120, 50, 34);
        PubF.SetHeaderArr(PubF.TexPT_icon_GI, 120, 50, 34);
        PubF.SetHeaderArr(PubF.TexPT_icon_GII, 120, 50, 34);
        PubF.SetHeaderArr(TxtF.Friend_ConfirmInvite, 100);
        PubF.SetHeaderArr(TxtF.Friend_RejectInvite, 100);
        
        PubF.Draw_New_Bar_Heading(3, 80, 130);
        
        
        lUserGroupScrollArea.height = (gGroupRequest_UserID.length - 1) * RecordF.gColHeight;
        GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1),  PubF.ATop(1), 1));		
        lUserGroupScrollPos = GUI.BeginScrollView(lUserGroupScrollDispArea, this.lUserGroupScrollPos, lUserGroupScrollArea);

        for (lNo = 1; lNo < gGroupRequest_UserID.length; lNo++)
        {
        	
			ButGroupRequest_Accept[lNo]= PubF.ARect(0,0,0,0);
			ButGroupRequest_Delete[lNo]= PubF.ARect(0,0,0,0);

            if (lUserGroupScrollPos.y > lNo * RecordF.gColHeight || lUserGroupScrollPos.y + lUserGroupScrollDispArea.height < (lNo - 1) * RecordF.gColHeight)
            { }
            else
            {
                PubF.SetDetailArr(0, PubF.CStr(lNo), 3);

				PubF.SetDetailArr(1, (string)gGroupRequest_UserName[lNo], 1, Color.white, 3);
                PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)gGroupRequest_FBID[lNo]), 58, 58);
                
                PubF.SetDetailArr(4, PubF.CStr(gGroupRequest_INT[lNo]), 3, Color.yellow, 4);

                PubF.SetDetailArr(5, PubF.CStr( gGroupRequest_G1[lNo]), 3);
                PubF.SetDetailArr(6, PubF.CStr(gGroupRequest_G2[lNo]), 3);
                
				PubF.Draw_New_Bar_Detail(3, lNo, (Convert.ToInt64(gGroupRequest_UserID[lNo]) == PubF.gUserID), 0, RecordF.gColHeight * (lNo - 1));

				DrawF.DrawButtonDown(PubF.TexPT_btn_yes, 812, 4 + RecordF.gColHeight * (lNo -1), (bool)gMDGroupRequest_Accept[lNo], true);
				// 812 plus the view's 80 gives 892; the reject button at 912 maps to 992 in the
				// same way.
				ButGroupRequest_Accept[lNo]= new Rect(PubF.ALeft(892), PubF.ATop(190 + RecordF.gColHeight * (lNo -1) - lUserGroupScrollPos.y), PubF.AWidth(78), PubF.AHeight(53));
				DrawF.DrawButtonDown(PubF.TexPT_btn_no, 912, 4 + RecordF.gColHeight * (lNo -1), (bool)gMDGroupRequest_Delete[lNo], true);
				ButGroupRequest_Delete[lNo]= new Rect(PubF.ALeft(992), PubF.ATop(190 + RecordF.gColHeight * (lNo -1) - lUserGroupScrollPos.y), PubF.AWidth(78), PubF.AHeight(53));
            }
        }
        
        GUI.EndScrollView();
        GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
	}
	
	/// <summary>
	/// A leather panel at 580,80 holds two blocks, current then all-time, inside a scroll view
	/// without bars. The content height comes from the last lTop, so a layout change takes effect
	/// from the next frame.
	/// </summary>
	public virtual void Draw_Record()
	{
		UnityEngine.Vector4 lInfoVector;
		lInfoVector = default(UnityEngine.Vector4);
		int lLeft = 0;
		int lTop = 0;
		
		lInfoVector.x = 580;
		lInfoVector.y = 80;
		
		DrawF.DrawSimpleTexture(PubF.TexMA_box_leather_bg, (int)lInfoVector.x, (int)lInfoVector.y, 470, 615);
		DrawF.DrawText(TxtF.User_Record, (int)(lInfoVector.x + 130), (int)(lInfoVector.y + 17), 210, 40, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4);
		
        // Rebuilt every frame, 83 px below the panel top so the title stays fixed above the scroll
        // area.
        lUserGroupRecordScrollDispArea  = new Rect(lInfoVector.x, lInfoVector.y + 83, 590 , 507);
        GUI.matrix = Matrix4x4.Scale(new Vector3( PubF.ALeft(1), PubF.ATop(1), 1));		
        // GUIStyle.none for both bars hides them; this view scrolls only by the drag handled in
        // MouseMove.
        lUserGroupRecordScrollPos = GUI.BeginScrollView(lUserGroupRecordScrollDispArea, this.lUserGroupRecordScrollPos, this.lUserGroupRecordScrollArea, GUIStyle.none, GUIStyle.none);
		
		lLeft = 20;
		lTop +=5;
		
		lTop += 3;
        PubF.Draw_Line(1, 13, lTop - 1, 437, true);
		DrawF.DrawTextScroll(TxtF.User_ChampRecord, lLeft, lTop, 437, 40, 0, 24, new Color(0, 0.5f, 0));
		lTop += 40;

		PubF.Draw_Line(1, 13, lTop - 1, 437, true);
		
		PubF.Draw_Line(2, 232, lTop - 1, 180, true);
		PubF.Draw_Line(2, lLeft +80, lTop - 1, 180, true);
		PubF.Draw_Line(2, lLeft +295, lTop - 1, 180, true);
		
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIint, lLeft +10, lTop + 5,50, 34, true);
		
		PubF.DrawNumber(PubF.CStr(gGroupInfo_CurINT), lLeft + 80, lTop, 132, 45, 4, Color.blue, true);
		
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_GI, lLeft + 230, lTop+ 5,50, 34, true);
		
        // Current G1 minus current INT, like the all-time cell below.
        PubF.DrawNumber(PubF.CStr(gGroupInfo_CurG1 - gGroupInfo_CurINT), lLeft + 300, lTop, 130, 45, 4, Color.blue, true);
        
		
        lTop += 45;
        PubF.Draw_Line(1, 13, lTop - 1, 437, true);
		
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_GII, lLeft +10, lTop + 5,50, 34, true);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_CurG2), lLeft + 80, lTop, 132, 45, 4, Color.blue, true);
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIII, lLeft + 235, lTop+ 5,50, 34, true);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_CurG3), lLeft + 300, lTop, 130, 45, 4, Color.blue, true);
        
        lTop += 45;
        PubF.Draw_Line(1, 13, lTop - 1, 437, true);
		
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_First, lLeft +10, lTop + 5,50, 34, true);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_CurFirst), lLeft + 80,  lTop, 132, 45, 4, Color.blue, true);
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_Second, lLeft + 235, lTop+ 5,50, 34, true);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_CurSecond), lLeft + 300, lTop, 130, 45, 4, Color.blue, true);
        

        lTop += 45;
        PubF.Draw_Line(1, 13, lTop - 1, 437, true);
		
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_Third, lLeft +10, lTop + 5,50, 34, true);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_CurThird), lLeft + 80, lTop, 132, 45, 4, Color.blue, true);
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_Fourth, lLeft + 235, lTop+ 5,50, 34, true);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_CurFourth), lLeft + 300, lTop, 130, 45, 4, Color.blue, true);
        

        lTop += 45;
		PubF.Draw_Line(1, 13, lTop - 1, 437, true);
		
        lTop += 3;
		PubF.Draw_Line(1, 13, lTop - 1, 437, true);
		DrawF.DrawTextScroll(TxtF.User_Record, lLeft, lTop, 437, 40, 0, 24, new Color(0, 0.5f, 0));
		lTop += 40;

		PubF.Draw_Line(1, 13, lTop - 1, 437, true);
		
		PubF.Draw_Line(2, 232, lTop - 1, 180, true);
		PubF.Draw_Line(2, lLeft +80, lTop - 1, 180, true);
		PubF.Draw_Line(2, lLeft +295, lTop - 1, 180, true);
		
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIint, lLeft +10, lTop + 5,50, 34, true);
		PubF.DrawNumber(PubF.CStr(gGroupInfo_INT), lLeft + 80, lTop, 132, 45, 4, Color.blue, true);
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_GI, lLeft + 230, lTop+ 5,50, 34, true);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_G1 - gGroupInfo_INT), lLeft + 300, lTop, 130, 45, 4, Color.blue, true);
        

        lTop += 45;
        PubF.Draw_Line(1, 13, lTop - 1, 437, true);
		
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_GII, lLeft +10, lTop + 5,50, 34, true);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_G2), lLeft + 80, lTop, 132, 45, 4, Color.blue, true);
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIII, lLeft + 235, lTop+ 5,50, 34, true);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_G3), lLeft + 300, lTop, 130, 45, 4, Color.blue, true);
        

        lTop += 45;
        PubF.Draw_Line(1, 13, lTop - 1, 437, true);
		
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_First, lLeft +10, lTop + 5,50, 34, true);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_First), lLeft + 80, lTop, 132, 45, 4, Color.blue, true);
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_Second, lLeft + 235, lTop+ 5,50, 34, true);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_Second), lLeft + 300, lTop, 130, 45, 4, Color.blue, true);
        

        lTop += 45;
        PubF.Draw_Line(1, 13, lTop - 1, 437, true);
		
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_Third, lLeft +10, lTop + 5,50, 34, true);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_Third), lLeft + 80, lTop, 132, 45, 4, Color.blue, true);
		DrawF.DrawSimpleTexture(PubF.TexPT_icon_Fourth, lLeft + 235, lTop+ 5,50, 34, true);
        PubF.DrawNumber(PubF.CStr(gGroupInfo_Fourth), lLeft + 300, lTop, 130, 45, 4, Color.blue, true);
        

        lTop += 45;
		PubF.Draw_Line(1, 13, lTop - 1, 437, true);

        lTop += 3;
		PubF.Draw_Line(1, 13, lTop - 1, 437, true);
		
        GUI.EndScrollView();
        GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		
        lTop += 10;
        // With this layout lTop ends at 454, so the height becomes 464, which fits inside the 507
        // px view; on the first frame the initial 520 is used.
        lUserGroupRecordScrollArea.height = lTop;
	}
	
	/// <summary>
	/// Modal box over a darkened screen. The close rectangle takes the box's corner returned in
	/// v4.z and v4.w, and the yes rectangle comes from DrawButtonDown.
	/// </summary>
	public virtual void Draw_InputGroupName()
	{
		DrawF.Draw_Dark_BG();
		
		Vector4 v4 = DrawF.Draw_NewBox(1, 340, 100, 600, 200, true, TxtF.Group_InputName);
		ButInputNameNo = PubF.ARect((int)v4.z, (int)v4.w, 46, 46);

        PubF.Draw_New_HeaderDetail(2, (int)(v4.x + 30), (int)(v4.y + 60), 200, 330, false);
		DrawF.DrawText(TxtF.Group_Name, (int)(v4.x + 30), (int)(v4.y + 60), 200, 46, new Vector3(1f, 1f, 0), Color.white, PubF.gDefaultColor, 4);

        // Input is limited to 30 characters; PrepareCreate then checks the characters and
        // LangF.CheckUserNameValid.
        gInputGroupName = DrawF.InputText(gInputGroupName, (int)(v4.x + 240), (int)(v4.y + 60), 270, 46, new Vector3(1f, 1f, 0), 30, Color.black, PubF.gDefaultColor, 3);
		
		ButInputNameYes= DrawF.DrawButtonDown(PubF.TexPT_btn_yes, (int)(v4.x + 490), (int)(v4.y + 130), lMDInputNameYes);
	}
	
	/// <summary>
	/// Same box as the name box, used on page 2 while gUserGroupScreen is 2.
	/// </summary>
	public virtual void Draw_InviteFromGRPID()
	{
	    DrawF.Draw_Dark_BG();
		
		Vector4 v4 = DrawF.Draw_NewBox(1, 340, 100, 600, 200, true, TxtF.Group_InviteGRPID);
		ButInputUserIDNo = PubF.ARect((int)v4.z, (int)v4.w, 46, 46);

        PubF.Draw_New_HeaderDetail(2, (int)(v4.x + 30), (int)(v4.y + 60), 200, 330, false);
		DrawF.DrawText(TxtF.User_ID, (int)(v4.x + 30), (int)(v4.y + 60), 200, 46, new Vector3(1f, 1f, 0), Color.white, PubF.gDefaultColor, 4);

        // The 9-character limit matches the exact length PrepareInviteFromGRPID requires.
        gInputUserID = DrawF.InputText(gInputUserID, (int)(v4.x + 240), (int)(v4.y + 60), 270, 46, new Vector3(1f, 1f, 0), 9, Color.black, PubF.gDefaultColor, 3);
		
		ButInputUserIDYes= DrawF.DrawButtonDown(PubF.TexPT_btn_yes, (int)(v4.x + 490), (int)(v4.y + 130), lMDInputUserIDYes);
	}
	
	/// <summary>
	/// The payment box title is TxtF.Group_PaidTo followed by the target's name. Both amounts are
	/// limited to 4 characters and checked by PrepareMemberPaid.
	/// </summary>
	public virtual void Draw_MemberPaid()
	{
		DrawF.Draw_Dark_BG();
		
		Vector4 v4 = DrawF.Draw_NewBox(1, 340, 100, 600, 280, true, TxtF.Group_PaidTo + gGroupLeaderPaidMember_UserName);
		ButMemberPaidClose = PubF.ARect((int)v4.z, (int)v4.w, 46, 46);

        PubF.Draw_New_HeaderDetail(2, (int)(v4.x + 30), (int)(v4.y + 80), 200, 340, false);
		DrawF.DrawText(TxtF.User_Credits, (int)(v4.x + 30), (int)(v4.y + 80), 200, 46, new Vector3(1f, 1f, 0), Color.white, PubF.gDefaultColor, 4);

        gGroupLeaderPaidMember_Credits = DrawF.InputText(gGroupLeaderPaidMember_Credits, (int)(v4.x + 240), (int)(v4.y + 80), 320, 46, new Vector3(1f, 1f, 0), 4, Color.black, PubF.gDefaultColor, 3);

        PubF.Draw_New_HeaderDetail(2, (int)(v4.x + 30), (int)(v4.y + 140), 200, 340, false);
		DrawF.DrawText(TxtF.User_Coin, (int)(v4.x + 30), (int)(v4.y + 140), 200, 46, new Vector3(1f, 1f, 0), Color.white, PubF.gDefaultColor, 4);
		
        gGroupLeaderPaidMember_Coin = DrawF.InputText(gGroupLeaderPaidMember_Coin, (int)(v4.x + 240), (int)(v4.y + 140), 320, 46, new Vector3(1f, 1f, 0), 4, Color.black, PubF.gDefaultColor, 3);

		ButMemberPaidConfirm= DrawF.DrawButtonDown(PubF.TexPT_btn_yes, (int)(v4.x + 490), (int)(v4.y + 210), lMDMemberPaidConfirm);
	}
	
	/// <summary>
	/// Draws the cup box and the cups at 73,130 in the full layout.
	/// </summary>
	public virtual void Draw_TopCupBox()
	{
        DrawF.Draw_Box(1, TxtF.User_TopCup);

        Draw_TopCup(73, 130, false);
	}
	
	/// <summary>
	/// Turns the three cup counts into a token string, splits it and draws one PubF.TexPT_Cup image
	/// per token, skipping tokens outside the texture array. lShort limits the result to one row of
	/// four.
	/// </summary>
	public virtual void Draw_TopCup(int lLeft, int lTop, bool lShort)
	{
		String lTopCUP = ""; 
		int lNo = 0;
		int lCount =0;
		
		// Example: TopCup5 2, TopCup6 0 and TopCup12 1 give "5-5-12-" and lCount 3.
		for (lNo = 1; lNo <= gGroupInfo_TopCup5; lNo++)
		{
			lTopCUP = lTopCUP + "5-"; 
			lCount += 1;
		}
		for (lNo = 1; lNo <= gGroupInfo_TopCup6; lNo++)
		{
			lTopCUP = lTopCUP + "6-"; 
			lCount += 1;
		}
		for (lNo = 1; lNo <= gGroupInfo_TopCup12; lNo++)
		{
			lTopCUP = lTopCUP + "12-"; 
			lCount += 1;
		}
		
		if (lCount >0)
		{
			// The trailing "-" leaves an empty last piece, and lCount stops the loops before it.
			UnityScript.Lang.Array lData = PubF.getData2(lTopCUP, "-");
			int lDataNo = 0;
			int lArrNo = 0;
			int lX = lLeft;
			int lY = lTop;
			int lNo1 = 0;

			// Short mode draws only the first four cups, 52 px apart. With four or fewer, the full
			// layout below fits them in one row anyway.
			if (lShort && lCount > 4)
            {
                for (lNo = 1; lNo <= 4; lNo++)
                {
                    lArrNo = (int)PubF.ArrayNum(lData, lDataNo);
                    lDataNo += 1;
                    if (lArrNo >= 1 && lArrNo < PubF.TexPT_Cup.Length)
                        DrawF.DrawSimpleTexture(PubF.TexPT_Cup[lArrNo], lX + (lNo -1) * 52, lY);
                }
            }
            else
            {
                lNo1 = 0;
                // Starts one row above, because the first pass through the row check adds 80.
                lY = lY - 80;
                for (lNo = 1; lNo <= lCount; lNo++)
                {
                    // A new row starts at cups 1, 15, 29 and so on, so each row holds 14 cups, 80
                    // px apart.
                    if ((lNo - 1) % 14 == 0)
                    {
                        lX = lLeft;
                        lY = lY + 80;
                        lNo1 = 0;
                    }
                    lNo1 += 1;
                    lArrNo = (int)PubF.ArrayNum(lData, lDataNo);
                    lDataNo += 1;
                    if (lArrNo >= 1 && lArrNo < PubF.TexPT_Cup.Length)
                        DrawF.DrawSimpleTexture(PubF.TexPT_Cup[lArrNo], lX + (lNo1 -1) * 52, lY);

                    // Stops after cup 70, which caps the drawing at five rows.
                    if (lNo >= 70)
                        return;
                }
            }
		}
	}
	
	/// <summary>
	/// The group message board (page 4): the text to send, then the messages, newest first from
	/// the ring's write position; each stored message is date, text, user ID and name.
	/// </summary>
	public virtual void Draw_Message()
	{
		int lNo = 0;
		int lRow = 0;
		// The message input box allows 100 characters.
		gMessageSendStr = DrawF.InputText(gMessageSendStr, 30, 93, 720, 53, new Vector3(1f, 1f, 0), 100, Color.black, PubF.gDefaultColor, 3);
		ButChatSend = DrawF.DrawButtonDown(PubF.TexPT_btn_yes, 758, 93, lMDChatSend);

		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		gMessageScrollPos = GUI.BeginScrollView(gMessageScrollDispArea, gMessageScrollPos, gMessageScrollArea);
		for (lNo = 0; lNo < gMessage_Detail.Length - 1; lNo++)
		{
			// Ring read with slot 0 skipped. Example with CurNo 99: lNo 0 reads 99, lNo 1 reads
			// 100, lNo 2 wraps to (100 % 100) + 1 = 1.
			string lDetail = gMessage_Detail[(gMessage_CurNo - 1 + lNo) % (gMessage_Detail.Length - 1) + 1];
			// Empty slots are skipped without using a row, so messages pack from the top at 77 px
			// each.
			if (String.IsNullOrEmpty(lDetail))
				continue;
			UnityScript.Lang.Array lData = PubF.getData2(lDetail, PubF.gSep);
			// Top line in blue: the fourth field, then two spaces, then the first; the second
			// field is drawn below in black.
			DrawF.DrawTextScroll(PubF.ArrayStr(lData, 3, false) + "  " + PubF.ArrayStr(lData, 0, false), 10, lRow * 77, 790, 30, 0, 20, Color.blue);
			DrawF.DrawTextScroll(PubF.ArrayStr(lData, 1, false), 10, lRow * 77 + 30, 790, 45, 0, 24, Color.black);
			lRow++;
		}
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		// Set after the loop, so the scroll content fits the message count from the next frame on.
		gMessageScrollArea.height = lRow * 77;
	}

	/// <summary>
	/// The group's championship (page 6): its time, then each member's results; page 1 the points
	/// and wins by grade, page 2 the places.
	/// </summary>
	public virtual void Draw_ChampInList()
	{
		int lNo = 0;
		string lTitle = "";
		// With no championship set the header title stays empty.
		if (gGroupInfo_ChampIn_Count != 0)
			lTitle = PubF.Mid(PubF.DateToStr(gGroupInfo_ChampIn_StartTime), 1, 16);
		PubF.DrawHeader(lTitle, true, PubF.gDefaultColor, lCurChampInPage, lMaxChampInPage);

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr("", 80);
		PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
		PubF.SetHeaderArr("", 60);
		if (lCurChampInPage == 1)
		{
			PubF.SetHeaderArr(TxtF.Group_CurPoint, 120);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII, 120, 50, 34);
		}
		else
		{
			PubF.SetHeaderArr(PubF.TexPT_icon_First, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Second, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Third, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Fourth, 120, 50, 34);
			PubF.SetHeaderArr(PubF.TexPT_icon_Lost, 120, 50, 34);
		}
		PubF.Draw_New_Bar_Heading(3, 80, 130);

		lUserGroupScrollArea.height = (gGroupChampIn_UserID.length - 1) * RecordF.gColHeight;
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lUserGroupScrollPos = GUI.BeginScrollView(lUserGroupScrollDispArea, this.lUserGroupScrollPos, lUserGroupScrollArea);
		// Every row is drawn with no culling and no buttons, and there is no sort map.
		for (lNo = 1; lNo < gGroupChampIn_UserID.length; lNo++)
		{
			PubF.SetDetailArr(0, PubF.CStr(lNo), 3);
			PubF.SetDetailArr(1, (string)gGroupChampIn_UserName[lNo], 1, Color.white, 3);
			PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)gGroupChampIn_FBID[lNo]), 58, 58);
			if (lCurChampInPage == 1)
			{
				PubF.SetDetailArr(3, PubF.CStr(gGroupChampIn_Point[lNo]), 3, Color.yellow, 4);
				PubF.SetDetailArr(4, PubF.CStr(gGroupChampIn_INT[lNo]), 3);
				PubF.SetDetailArr(5, PubF.CStr(gGroupChampIn_G1[lNo]), 3);
				PubF.SetDetailArr(6, PubF.CStr(gGroupChampIn_G2[lNo]), 3);
				PubF.SetDetailArr(7, PubF.CStr(gGroupChampIn_G3[lNo]), 3);
			}
			else
			{
				PubF.SetDetailArr(3, PubF.CStr(gGroupChampIn_First[lNo]), 3);
				PubF.SetDetailArr(4, PubF.CStr(gGroupChampIn_Second[lNo]), 3);
				PubF.SetDetailArr(5, PubF.CStr(gGroupChampIn_Third[lNo]), 3);
				PubF.SetDetailArr(6, PubF.CStr(gGroupChampIn_Fourth[lNo]), 3);
				PubF.SetDetailArr(7, PubF.CStr(gGroupChampIn_Lost[lNo]), 3);
			}
			PubF.Draw_New_Bar_Detail(3, lNo, (Convert.ToInt64(gGroupChampIn_UserID[lNo]) == PubF.gUserID), 0, RecordF.gColHeight * (lNo - 1));
		}
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
	}
	
	/// <summary>
	/// Modal picker with no title. It draws one button per choice from 1 to 6, and the close
	/// rectangle takes the box's corner.
	/// </summary>
	public virtual void Draw_ChampSelectTime()
	{
		DrawF.Draw_Dark_BG();
		Vector4 v4 = DrawF.Draw_NewBox(1, 340, 60, 600, 600, true, "");
		ButChampClose = PubF.ARect((int)v4.z, (int)v4.w, 46, 46);
		for (int lNo = 1; lNo < ButChampSelectTime.Length; lNo++)
			Draw_ChampSelectTime_Detail(lNo);
	}
	/// <summary>
	/// Choice lNo is the lNo-th 4-hour block after the current one, shown with its start time.
	/// </summary>
	public virtual void Draw_ChampSelectTime_Detail(int lNo)
	{
		// Rows stand 85 px apart: choice 1 at y 125 and choice 6 at y 550, with the start time 10
		// px lower beside each.
		ButChampSelectTime[lNo] = DrawF.DrawButtonDown(TexUG_btn_civil_war_timer, 380, 40 + lNo * 85, lMDChampSelectStart[lNo]);
		DrawF.DrawText(lChampSelectTimeStr[lNo], 500, 50 + lNo * 85, 400, 46, new Vector3(1f, 1f, 0), Color.white, PubF.gDefaultColor, 3);
	}

	/// <summary>
	/// The challenges of the groups (page 8): time, group, stake. A leader whose group has no
	/// fight set takes up another group's challenge with the button of its row.
	/// </summary>
	public virtual void Draw_ChampFightList()
	{
		int lNo = 0;
		string lTitle = "";
		if (gGroupInfo_ChampFight_Count != 0)
			lTitle = PubF.Mid(PubF.DateToStr(gGroupInfo_ChampFight_StartTime), 1, 16);
		// The title is the fight's start time when one is set; there is no page counter.
		PubF.DrawHeader(lTitle, true, PubF.gDefaultColor, 0, 0);

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr("", 80);
		PubF.SetHeaderArr("", 250);
		PubF.SetHeaderArr(PubF.TexPT_UserGroup_icon, 300);
		PubF.SetHeaderArr(PubF.TexPT_Credits_icon, 150);
		PubF.SetHeaderArr(PubF.TexPT_Coin_icon, 150);
		PubF.SetHeaderArr("", 100);
		PubF.Draw_New_Bar_Heading(3, 80, 130);

		lUserGroupScrollArea.height = (gGroupChampFight_RaceCount.length - 1) * RecordF.gColHeight;
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lUserGroupScrollPos = GUI.BeginScrollView(lUserGroupScrollDispArea, this.lUserGroupScrollPos, lUserGroupScrollArea);
		for (lNo = 1; lNo < gGroupChampFight_RaceCount.length; lNo++)
		{
			ButGroupChampFight_Fight[lNo] = PubF.ARect(0, 0, 0, 0);
			PubF.SetDetailArr(0, PubF.CStr(lNo), 3);
			PubF.SetDetailArr(1, (string)gGroupChampFight_RaceCountStr[lNo], 3);
			PubF.SetDetailArr(2, (string)gGroupChampFight_GRP_Name1[lNo], 1, Color.white, 3);
			PubF.SetDetailArr(3, PubF.CStr(gGroupChampFight_Credits[lNo]), 3, Color.yellow, 4);
			PubF.SetDetailArr(4, PubF.CStr(gGroupChampFight_Coin[lNo]), 3, Color.yellow, 4);
			PubF.SetDetailArr(5, "");
			// Highlights rows whose first group is the player's own group.
			PubF.Draw_New_Bar_Detail(3, lNo, (Convert.ToInt64(gGroupChampFight_GRP_ID1[lNo]) == PubF.gGRPID), 0, RecordF.gColHeight * (lNo - 1));
			// Rows of other groups get a take-up button, only for position 9 and only while the
			// group's own fight is below gRAICount. The hit rectangle again adds 80 to x.
			if (PubF.gGRPPosition == 9 && gGroupInfo_ChampFight_Count < RaceF.gRAICount && Convert.ToInt64(gGroupChampFight_GRP_ID1[lNo]) != PubF.gGRPID)
			{
				DrawF.DrawButtonDown(PubF.TexPT_btn_yes, 883, 4 + RecordF.gColHeight * (lNo - 1), (bool)gMDGroupChampFight_Fight[lNo], true);
				ButGroupChampFight_Fight[lNo] = new Rect(PubF.ALeft(963), PubF.ATop(190 + RecordF.gColHeight * (lNo - 1) - lUserGroupScrollPos.y), PubF.AWidth(78), PubF.AHeight(53));
			}
		}
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
	}
	
	/// <summary>
	/// The stake of a challenge: the group's credits and coin the winner takes.
	/// </summary>
	public virtual void Draw_ChampFightCreditCoin()
	{
		// Second step of a challenge. The close rectangle takes the box's corner, and the confirm
		// button is checked in MouseUp.
		DrawF.Draw_Dark_BG();
		Vector4 v4 = DrawF.Draw_NewBox(1, 340, 100, 600, 280, true, "");
		ButChampClose = PubF.ARect((int)v4.z, (int)v4.w, 46, 46);

		PubF.Draw_New_HeaderDetail(2, (int)(v4.x + 30), (int)(v4.y + 80), 200, 340, false);
		DrawF.DrawText(TxtF.Group_Credits, (int)(v4.x + 30), (int)(v4.y + 80), 200, 46, new Vector3(1f, 1f, 0), Color.white, PubF.gDefaultColor, 4);
		// Credits may have 5 characters and coin 4, so the stake is capped by input length.
		gInputChampFight_Credits = DrawF.InputText(gInputChampFight_Credits, (int)(v4.x + 240), (int)(v4.y + 80), 320, 46, new Vector3(1f, 1f, 0), 5, Color.black, PubF.gDefaultColor, 3);

		PubF.Draw_New_HeaderDetail(2, (int)(v4.x + 30), (int)(v4.y + 140), 200, 340, false);
		DrawF.DrawText(TxtF.Group_Coin, (int)(v4.x + 30), (int)(v4.y + 140), 200, 46, new Vector3(1f, 1f, 0), Color.white, PubF.gDefaultColor, 4);
		gInputChampFight_Coin = DrawF.InputText(gInputChampFight_Coin, (int)(v4.x + 240), (int)(v4.y + 140), 320, 46, new Vector3(1f, 1f, 0), 4, Color.black, PubF.gDefaultColor, 3);

		ButChampFightCreditsCoin_Confirm = DrawF.DrawButtonDown(PubF.TexPT_btn_yes, (int)(v4.x + 490), (int)(v4.y + 210), lMDChampFightCreditsCoin_Confirm);
	}
	/// <summary>
	/// The members who race for the group in a fight: a row toggles its member (highlighted when
	/// chosen), the button confirms.
	/// </summary>
	public virtual void Draw_ChampFightSelectMember()
	{
		// Lists the members in the current sort order with the confirm button in the gLButton2
		// slot. It uses the picker's own scroll position but writes the shared
		// ButGroupMember_Select rectangles.
		int lNo = 0;
		int lMemberNo = 0;
		int lTop = 0;
		DrawF.Draw_Dark_BG();
		Vector4 v4 = DrawF.Draw_NewBox(1, 60, 70, 1050, 620, true, TxtF.getMsg("Group_ChampFightRegister6Member"));
		ButChampClose = PubF.ARect((int)v4.z, (int)v4.w, 46, 46);
		ButChampFightSelectMember_Confirm = DrawF.DrawButtonDown(PubF.TexPT_btn_yes, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDChampFightSelectMember_Confirm);
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr("", 80);
		PubF.SetHeaderArr(PubF.TexPT_User_icon, 300);
		PubF.SetHeaderArr("", 60);

		// Sized from the member arrays, like the member list, but kept in a separate scroll area.
		lSelectMemberScrollArea.height = (gGroupMember_UserID.length - 1) * RecordF.gColHeight;
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lSelectMemberScrollPos = GUI.BeginScrollView(lSelectMemberScrollDispArea, this.lSelectMemberScrollPos, lSelectMemberScrollArea);
		for (lNo = 1; lNo < gGroupMember_UserID.length; lNo++)
		{
			lMemberNo = (int)gGroupMember_SortNo[lNo];
			PubF.SetDetailArr(0, PubF.CStr(lNo), 3);
			PubF.SetDetailArr(1, (string)gGroupMember_UserName[lMemberNo], 1, Color.white, 3);
			PubF.SetDetailArr(2, FacebookF.getFacebookPic((string)gGroupMember_FBID[lMemberNo]), 58, 58);
			lTop = PubF.Draw_New_Bar_Detail(3, lNo, (Convert.ToInt64(gGroupMember_UserID[lMemberNo]) == PubF.gUserID), 0, RecordF.gColHeight * (lNo - 1));
			// Row rectangles use lSelectMemberScrollPos, so they match this overlay rather than
			// the member page under it.
			ButGroupMember_Select[lNo] = PubF.ARect(80, (int)(190 + RecordF.gColHeight * (lNo - 1) - lSelectMemberScrollPos.y), 1030, 60);
			// Picked state is read at the member slot, so it follows the member when the sort
			// order changes.
			if ((bool)gGroupMember_Select[lMemberNo] == true)
				DrawF.Draw_HighLight(0, RecordF.gColHeight * (lNo - 1), lTop, RecordF.gColHeight, true);
		}
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
	}
	
	/// <summary>
	/// The group's fight (page 9): the stake, then each side's group and its members with their
	/// points.
	/// </summary>
	public virtual void Draw_ChampFightDetail()
	{
		// Header with the start time and no counter, the stake, then the two sides in columns at x
		// 100 and x 600.
		int lNo = 0;
		PubF.DrawHeader(PubF.Mid(PubF.DateToStr(gGroupInfo_ChampFight_StartTime), 1, 16), false, PubF.gDefaultColor, 0, 0);
		DrawF.DrawSimpleTexture(PubF.TexPT_Credits_icon, 100, 140);
		PubF.DrawNumber(PubF.CStr(gChampFightDetail_Credits), 160, 140, 200, 46, 3, Color.white);
		DrawF.DrawSimpleTexture(PubF.TexPT_Coin_icon, 400, 140);
		PubF.DrawNumber(PubF.CStr(gChampFightDetail_Coin), 460, 140, 200, 46, 3, Color.white);

		DrawF.DrawText(gChampFightDetail_GRP_Name_1, 100, 200, 450, 46, new Vector3(1f, 1f, 0), Color.white, PubF.gDefaultColor, 3);
		DrawF.DrawText(gChampFightDetail_GRP_Name_2, 600, 200, 450, 46, new Vector3(1f, 1f, 0), Color.white, PubF.gDefaultColor, 3);
		// Slots 1 to 6 sit 60 px apart starting at y 260; an empty slot on one side leaves a gap
		// there but the other side still draws.
		for (lNo = 1; lNo < gChampFightDetail_USR_ID_1.Length; lNo++)
		{
			if (gChampFightDetail_USR_ID_1[lNo] != 0)
			{
				DrawF.DrawText(gChampFightDetail_USR_Name_1[lNo], 100, 200 + lNo * 60, 330, 46, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 3);
				PubF.DrawNumber(PubF.CStr(gChampFightDetail_Point_1[lNo]), 430, 200 + lNo * 60, 120, 46, 4, Color.yellow);
			}
			if (gChampFightDetail_USR_ID_2[lNo] != 0)
			{
				DrawF.DrawText(gChampFightDetail_USR_Name_2[lNo], 600, 200 + lNo * 60, 330, 46, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 3);
				PubF.DrawNumber(PubF.CStr(gChampFightDetail_Point_2[lNo]), 930, 200 + lNo * 60, 120, 46, 4, Color.yellow);
			}
		}
	}
	
	/// <summary>
	/// Each overlay takes all releases while it is open. Otherwise the top-bar buttons, then the
	/// open page, are tested, and the water effect runs last for a release nothing else used.
	/// </summary>
	public virtual void MouseUp()
	{
		int lNo = 0;

		// lPressPos now holds the release position, in the coordinates ControlF returns.
		lPressPos= ControlF.MouseUpEvent();
		isPress = false; // reset
		
		// The close button is tested first, and isPress then keeps the choice buttons from also
		// firing.
		if (gGroupChampSelectTime > 0)
		{
			if (ControlF.isMouseUp(ButChampClose, lPressPos.x, lPressPos.y))
			{
				gGroupChampSelectTime = 0;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			for (lNo = 1; lNo < ButChampSelectTime.Length; lNo++)
				if (isPress == false)
					if (ControlF.isMouseUp(ButChampSelectTime[lNo], lPressPos.x, lPressPos.y))
					{
						// 1: the time of the group's championship; 2: of a challenge, whose stake
						// comes next.
						if (gGroupChampSelectTime == 1)
						{
							// Example: gRAICount 500 and choice 3 give 503, and the request goes
							// out at once through PrepareChampInAdd.
							gGroupTempChampIn_Count = RaceF.gRAICount + lNo;
							PrepareChampInAdd();
						}
						else
						{
							// For a challenge, the time is only stored; the stake box opens next.
							gGroupTempChampFight_Count = RaceF.gRAICount + lNo;
							gGroupChampFightCreditsCoin = true;
						}
						gGroupChampSelectTime = 0;
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
		}
		else if (gGroupChampFightCreditsCoin)
		{
			if (ControlF.isMouseUp(ButChampClose, lPressPos.x, lPressPos.y))
			{
				gGroupChampFightCreditsCoin = false;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (isPress == false)
				if (ControlF.isMouseUp(ButChampFightCreditsCoin_Confirm, lPressPos.x, lPressPos.y))
				{
					// Empty fields and any value failing PubF.CheckMemberID show the same message,
					// and the overlay stays open.
					if (gInputChampFight_Credits == "" || gInputChampFight_Coin == "" || PubF.CheckMemberID(gInputChampFight_Credits) == false || PubF.CheckMemberID(gInputChampFight_Coin) == false)
						MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_InputCreditsorCoin"), 1);
					else
					{
						gGroupChampFightCreditsCoin = false;
						// Closing the stake box before opening the picker keeps only one overlay
						// flag set.
						PrepareChampSelectMember();
					}
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
		}
		else if (gGroupChampFightSelectMember)
		{
			if (ControlF.isMouseUp(ButChampClose, lPressPos.x, lPressPos.y))
			{
				gGroupChampFightSelectMember = false;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			// Confirming asks once more: to take up the chosen group's challenge, or to challenge
			// with the stake set before.
			if (isPress == false)
				if (ControlF.isMouseUp(ButChampFightSelectMember_Confirm, lPressPos.x, lPressPos.y))
				{
					// CheckSelectMember also rebuilds gGroupTempChampFight_MemberList, so the list
					// that gets sent matches the picks confirmed here.
					if (CheckSelectMember() == 0)
						MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_ChampFightSelectMember"), 1);
					else
					{
						gGroupChampFightSelectMember = false;
						if (gGroupChampFightAcceptMode == true)
						{
							lConfirmAcceptChampFight = true;
							MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_ChampFightAccept", lTempSelectGroupName), 2);
						}
						else
						{
							lConfirmRegisterChampFight = true;
							MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_ChampFightAdd", gInputChampFight_Credits, gInputChampFight_Coin), 2);
						}
					}
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
			// Otherwise only row toggles are handled; the page buttons underneath are deliberately
			// unreachable.
			if (isPress == false)
			if (PubF.CheckInArea(lPressPos, lSelectMemberScrollDispArea))
            {

                // A hit row toggles its member: unpicking is always allowed, picking is refused at
                // six. Example: with five picked the sixth is allowed, and a seventh shows the
                // message.
                for (lNo = 1; lNo < gGroupMember_UserID.length; lNo++)
                {

                    if (ControlF.isMouseUp((Rect)ButGroupMember_Select[lNo], lPressPos.x, lPressPos.y))
                    {
                    	UnityEngine.Debug.Log("gGroupMember_UserID=" + gGroupMember_UserID[(int)gGroupMember_SortNo[lNo]].ToString());
                        if ((bool)gGroupMember_Select[(int)gGroupMember_SortNo[lNo]] == true)
                            gGroupMember_Select[(int)gGroupMember_SortNo[lNo]] = false;
                        else
                            if (CheckSelectMember() < 6)
                            gGroupMember_Select[(int)gGroupMember_SortNo[lNo]] = true;
                        else MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_ChampFightRegister6Member"), 1);

                        SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                        isPress = true;
                        break;
                    }
                }
            }
		}
		else
		{
		// The top-bar buttons and back respond only while gUserGroupScreen is 0, so an open box
		// blocks them.
		if (isPress == false)
			if (gUserGroupScreen == 0)
			if (ControlF.isMouseUp(PubF.ButAddActionPoint, lPressPos.x, lPressPos.y))
			{
				RecoverAPF.Start_RecoverAP();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
		
		if (isPress == false)
			if (gUserGroupScreen == 0)
			if (ControlF.isMouseUp(PubF.ButAddCredits, lPressPos.x, lPressPos.y))
			{
				// The credits and coin buttons both show Shop_FunctionNotAvailable; only credits
				// plays a sound.
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
		
		if (isPress == false)
			if (gUserGroupScreen == 0)
			if (ControlF.isMouseUp(PubF.ButAddCoin, lPressPos.x, lPressPos.y))
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
				isPress = true;
			}

		if (isPress == false)
			if (gUserGroupScreen == 0)			
			if (ControlF.isMouseUp(ButBack, lPressPos.x, lPressPos.y))
			{
				Back_Process();
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
        if (gUserGroupInfo == 0)
        {
            if (gUserGroupScreen == 0)
            {
 				if (isPress == false)
					if (lMaxInvitePage > 1)
						if (ControlF.isMouseUp(ButInvitePage, lPressPos.x, lPressPos.y))
						{
							// Wraps back to 1 after lMaxInvitePage, so with 2 pages, page 2 goes
							// to 1.
							lCurInvitePage += 1;
							if (lCurInvitePage > lMaxInvitePage)
								lCurInvitePage = 1;
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
							isPress = true;
						}

                if (isPress == false)
                    if (ControlF.isMouseUp(ButCreate, lPressPos.x, lPressPos.y))
                    {
                        PrepareInputGroupName();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;

                    }
                // Join buttons are live only on page 1 and only for releases inside the list
                // window.
                if (isPress == false)
					if (lCurInvitePage == 1)
						if (PubF.CheckInArea(lPressPos, lUserGroupScrollDispArea))
						{
                			for (lNo = 1; lNo < gGroupList_ID.length; lNo++)
                    		{
								if (ControlF.isMouseUp((Rect)ButGroupList_Invite[lNo], lPressPos.x, lPressPos.y))
								{
									// Group IDs are read by row with no sort map, since the group
									// list is drawn in array order.
									gGroupAddRequestID = Convert.ToInt64(gGroupList_ID[lNo]);
									PrepareAddRequest();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
							}
						}
            }
            else if (gUserGroupScreen == 1)
            {
                if (isPress == false)
                    if (ControlF.isMouseUp(ButInputNameYes, lPressPos.x, lPressPos.y))
                    {
                        // PrepareCreate closes the box only when the name passes its checks.
                        PrepareCreate();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                if (isPress == false)
                    if (ControlF.isMouseUp(ButInputNameNo, lPressPos.x, lPressPos.y))
                    {
                        gUserGroupScreen = 0;
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
            }
        }
		else if (gUserGroupInfo == 1)
		{
			if (isPress == false)
				if (ControlF.isMouseUp(ButQuitMember, lPressPos.x, lPressPos.y))
				{
                    // The leader cannot leave while other members remain; once alone, or as a
                    // non-leader, a confirmation opens and CheckMsgBoxResult calls
                    // PrepareQuitGroup on yes.
                    if (PubF.gGRPPosition == 9)
                        if (gGroupInfo_Member > 1)
                            MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_LeaderQuitMemberFirst"), 1);
                        else
                        {
                            lConfirmQuitGroup = true;
                            MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_LeaderQuit"), 2);
                        }
                    else
                    {
                        lConfirmQuitGroup = true;
					    MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_MemberQuit"), 2);
                    }
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
				}
				// Request list for position 9 only; it opens page 2 from the cache or by asking
				// for N04.
				if (isPress == false)
					if (PubF.gGRPPosition == 9) 
						if (ControlF.isMouseUp(ButRequestList, lPressPos.x, lPressPos.y))
					   {
							PrepareGroupRequestList();
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
							isPress = true;
					   }
						   
				// The write rectangle is zero unless Draw_GroupInfo drew the edit button, so
				// non-editors cannot hit it.
				if (isPress == false)
						if (ControlF.isMouseUp(ButPrivateNoticeWrite, lPressPos.x, lPressPos.y))
							{
							   // The input box opens with the current notice as its text.
							   gGroupChangeInfo_Type = 1;
							   MsgBoxF.Start_InputBox(2,0,gGroupInfo_PrivateNotice);
							   SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
							   isPress = true;
							}

				if (isPress == false)
						if (ControlF.isMouseUp(ButPrivateNoticeRead, lPressPos.x, lPressPos.y))
						{
							MsgBoxF.Start_MsgBox(MsgBoxF.StrAddEnter(gGroupInfo_PrivateNotice),1);
							
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
							isPress = true;
						}
						
				if (isPress == false)
					if (ControlF.isMouseUp(ButGroupMember, lPressPos.x, lPressPos.y))
					{
						PrepareMemberList();
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
					}
					
				if (isPress == false)
					if (ControlF.isMouseUp(ButTopCup, lPressPos.x, lPressPos.y))
					{
						gUserGroupInfo = 5;
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
					}
					
				if (isPress == false)
					if (ControlF.isMouseUp(ButWorldRank, lPressPos.x, lPressPos.y))
					{
						// RecordF's globals are set before loading the Record scene, so it opens
						// straight onto the chosen group ranking.
						RecordF.gAutoLoad=true;
						RecordF.gRecordType=3;
						RecordF.gRecordSubType="GroupNoofG1";
						LoadingBoxF.GoScene("Record");
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
					}
				if (isPress == false)
					if (ControlF.isMouseUp(ButTopGroup, lPressPos.x, lPressPos.y))
					{
						RecordF.gAutoLoad=true;
						RecordF.gRecordType=3;
						RecordF.gRecordSubType="GroupTopGroupCur";
						LoadingBoxF.GoScene("Record");
						
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
					}
				if (isPress == false)
					if (ControlF.isMouseUp(ButChampIn, lPressPos.x, lPressPos.y))
					{
						PrepareChampInList();
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
				if (isPress == false)
					if (ControlF.isMouseUp(ButChampFight, lPressPos.x, lPressPos.y))
					{
						PrepareChampFightList();
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
				if (isPress == false)
					if (ControlF.isMouseUp(ButChat, lPressPos.x, lPressPos.y))
					{
						// The page switches to 4 before the fetch, so the cached ring shows even
						// when PrepareMessageGet decides not to ask again.
						gUserGroupInfo = 4;
						PrepareMessageGet();
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
					
		}//gUserGroupInfo == 1
        else if (gUserGroupInfo == 2)
        {
            // While the invite box is open, only its yes and close buttons respond on page 2.
            if (gUserGroupScreen == 2)
            {
                if (isPress == false)
                    if (ControlF.isMouseUp(ButInputUserIDYes, lPressPos.x, lPressPos.y))
                    {
                        PrepareInviteFromGRPID();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
                if (isPress == false)
                    if (ControlF.isMouseUp(ButInputUserIDNo, lPressPos.x, lPressPos.y))
                    {
                        gUserGroupScreen = 0;
                        SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
            }
			else
			{
				if (isPress == false)
					if (PubF.CheckInArea(lPressPos, lUserGroupScrollDispArea))
                	for (lNo = 1; lNo < gGroupRequest_UserID.length; lNo++)
                    {
						if (ControlF.isMouseUp((Rect)ButGroupRequest_Accept[lNo], lPressPos.x, lPressPos.y))
						{
							// ID and name are copied before PrepareRequestAccept, which may still
							// refuse when the group is full.
							gGroupRequestAccept_UserID = Convert.ToInt64(gGroupRequest_UserID[lNo]);
							gGroupRequestAccept_UserName = (string)gGroupRequest_UserName[lNo];
							PrepareRequestAccept();
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
							break;
						}
					}

				if (isPress == false)
					if (PubF.CheckInArea(lPressPos, lUserGroupScrollDispArea))
					for (lNo = 1; lNo < gGroupRequest_UserID.length; lNo++)
                    {
						if (ControlF.isMouseUp((Rect)ButGroupRequest_Delete[lNo], lPressPos.x, lPressPos.y))
						{
							gGroupRequestDelete_UserID = Convert.ToInt64(gGroupRequest_UserID[lNo]);
							PrepareRequestDelete();
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
							break;
						}
					}
					
				if (isPress == false)
					if (ControlF.isMouseUp(ButInviteFromGRPID, lPressPos.x, lPressPos.y))
					{
						// The full check runs before the box opens, and the box always opens with
						// an empty ID.
						if (gGroupInfo_Member >=PubF.gMaxMember)
							MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_MemberFull", PubF.CStr(PubF.gMaxMember)),1);
						else
						{
							gInputUserID="";
							gUserGroupScreen = 2;
						}
						
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
					}
			}
		}
		else if (gUserGroupInfo == 3)
		{
            if (gUserGroupScreen == 3)
            {
                if (isPress == false)
                    if (ControlF.isMouseUp(ButMemberPaidConfirm, lPressPos.x, lPressPos.y))
                    {
                        PrepareMemberPaid();
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }

                if (isPress == false)
                    if (ControlF.isMouseUp(ButMemberPaidClose, lPressPos.x, lPressPos.y))
                    {
                        gUserGroupScreen = 0;
                        SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                        isPress = true;
                    }
            }
			else
			{
			    // With lMaxPage 5, page 5 wraps back to 1.
			    if (isPress == false)
					if (lMaxPage > 1)
						if (ControlF.isMouseUp(ButPage, lPressPos.x, lPressPos.y))
						{
							lCurPage +=1;
							if (lCurPage > lMaxPage)
								lCurPage = 1;
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						}
			    // Leader actions on the member page. Each delete button opens a confirmation, and
			    // CheckMsgBoxResult calls PrepareDeleteRecord with the type stored here.
			    if (isPress == false)
				    if (PubF.gGRPPosition == 9)
				    {
					    if (lCurPage ==1)
				        {
						    if (ControlF.isMouseUp(ButDeleteG1Record, lPressPos.x, lPressPos.y))
						    {
							    gGroupDeleteRecordType =1;
								lConfirmDeleteRecord=true;
							    MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_DeleteRecordG1"),2);
							    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						    }
				        }
					    else if (lCurPage ==3 || lCurPage==4)
				        {
						    if (ControlF.isMouseUp(ButDeleteTotalRecord, lPressPos.x, lPressPos.y))
						    {
							    gGroupDeleteRecordType =2;
								lConfirmDeleteRecord=true;
							    MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_DeleteTotalRecord"),2);
							    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						    }
				        }
					    else if (lCurPage ==5)
				        {
						    if (ControlF.isMouseUp(ButDeleteCupRecord, lPressPos.x, lPressPos.y))
						    {
							    gGroupDeleteRecordType =3;
								lConfirmDeleteRecord=true;
							    MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_DeleteCupRecord"),2);
							    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						    }
				        }

						if (isPress == false)
							if (ControlF.isMouseUp(ButChangeLeader, lPressPos.x, lPressPos.y))
							{
						        // The target is the highlighted row, mapped through
						        // gGroupMember_SortNo; picking one's own row shows a message
						        // instead.
						        if (Convert.ToInt64(gGroupMember_UserID[(int)gGroupMember_SortNo[lSelectLineNo]]) == PubF.gUserID)
								{
									MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_ChangeLeaderToOther"), 1);
								}
								else
								{
							   		lConfirmChangeLeader=true;
									gGroupChangeLeader_UserID=Convert.ToInt64(gGroupMember_UserID[(int)gGroupMember_SortNo[lSelectLineNo]]);
									gGroupChangeLeader_UserName=(string)gGroupMember_UserName[(int)gGroupMember_SortNo[lSelectLineNo]];
							   		MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_ConfirmChangeLeader",(string)gGroupMember_UserName[(int)gGroupMember_SortNo[lSelectLineNo]]),2);
								}
							   SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
							}

				    }

					
				// Each arrow toggles between its two codes: from its first code it goes to the
				// second, and from anything else it goes to the first. Example: code 2, press
				// arrow 1, gives 1; press again, gives 2. The list is then sorted again.
				if (isPress == false)
				if (lCurPage == 1)
				{
						if (ControlF.isMouseUp(ButSorting[1], lPressPos.x, lPressPos.y))
						{
							if (gGroupMember_SortBy == 1)
								gGroupMember_SortBy = 2;
							else gGroupMember_SortBy = 1;
								
							SortGroupMemberList(gGroupMember_SortBy);
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						}
							
						if (ControlF.isMouseUp(ButSorting[2], lPressPos.x, lPressPos.y))
						{
							if (gGroupMember_SortBy == 3)
								gGroupMember_SortBy = 4;
							else gGroupMember_SortBy = 3;
								
							SortGroupMemberList(gGroupMember_SortBy);
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						}
				}
				else if (lCurPage == 2)
				{
						if (ControlF.isMouseUp(ButSorting[3], lPressPos.x, lPressPos.y))
						{
							if (gGroupMember_SortBy == 5)
								gGroupMember_SortBy = 6;
							else gGroupMember_SortBy = 5;
								
							SortGroupMemberList(gGroupMember_SortBy);
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						}
				}
				else if (lCurPage == 3)
				{
						if (ControlF.isMouseUp(ButSorting[4], lPressPos.x, lPressPos.y))
						{
							if (gGroupMember_SortBy == 7)
								gGroupMember_SortBy = 8;
							else gGroupMember_SortBy = 7;
								
							SortGroupMemberList(gGroupMember_SortBy);
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						}
				}
				else if (lCurPage == 4)
				{
						if (ControlF.isMouseUp(ButSorting[6], lPressPos.x, lPressPos.y))
						{
							if (gGroupMember_SortBy == 11)
								gGroupMember_SortBy = 12;
							else gGroupMember_SortBy = 11;
								
							SortGroupMemberList(gGroupMember_SortBy);
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						}
						if (ControlF.isMouseUp(ButSorting[7], lPressPos.x, lPressPos.y))
						{
							if (gGroupMember_SortBy == 13)
								gGroupMember_SortBy = 14;
							else gGroupMember_SortBy = 13;
								
							SortGroupMemberList(gGroupMember_SortBy);
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						}
						if (ControlF.isMouseUp(ButSorting[8], lPressPos.x, lPressPos.y))
						{
							if (gGroupMember_SortBy == 15)
								gGroupMember_SortBy = 16;
							else gGroupMember_SortBy = 15;
								
							SortGroupMemberList(gGroupMember_SortBy);
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						}
				}
				else if (lCurPage == 5)
				{
						if (ControlF.isMouseUp(ButSorting[9], lPressPos.x, lPressPos.y))
						{
							if (gGroupMember_SortBy == 17)
								gGroupMember_SortBy = 18;
							else gGroupMember_SortBy = 17;
								
							SortGroupMemberList(gGroupMember_SortBy);
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						}
						if (ControlF.isMouseUp(ButSorting[10], lPressPos.x, lPressPos.y))
						{
							if (gGroupMember_SortBy == 19)
								gGroupMember_SortBy = 20;
							else gGroupMember_SortBy = 19;
								
							SortGroupMemberList(gGroupMember_SortBy);
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						}
						if (ControlF.isMouseUp(ButSorting[11], lPressPos.x, lPressPos.y))
						{
							if (gGroupMember_SortBy == 21)
								gGroupMember_SortBy = 22;
							else gGroupMember_SortBy = 21;
								
							SortGroupMemberList(gGroupMember_SortBy);
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						}
						if (ControlF.isMouseUp(ButSorting[12], lPressPos.x, lPressPos.y))
						{
							if (gGroupMember_SortBy == 23)
								gGroupMember_SortBy = 24;
							else gGroupMember_SortBy = 23;
								
							SortGroupMemberList(gGroupMember_SortBy);
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
						}
						if (isPress == false)
                        if (PubF.CheckInArea(lPressPos, lUserGroupScrollDispArea))
                        {
            			for (lNo = 1; lNo < gGroupMember_UserID.length; lNo++)
                    	{
							// Gift rows are per display row; the member comes through
							// gGroupMember_SortNo.
							if (ControlF.isMouseUp((Rect)ButGroupMember_Paid[lNo], lPressPos.x, lPressPos.y))
							{
								UnityEngine.Debug.Log("Paid-" + (string)gGroupMember_UserName[(int)gGroupMember_SortNo[lNo]]);
								gGroupLeaderPaidMember_UserID=Convert.ToInt64(gGroupMember_UserID[(int)gGroupMember_SortNo[lNo]]);
								gGroupLeaderPaidMember_UserName=(string)gGroupMember_UserName[(int)gGroupMember_SortNo[lNo]];
								// Amounts start at "0" each time, so a cancelled payment leaves
								// nothing behind.
								gGroupLeaderPaidMember_Credits="0";
								gGroupLeaderPaidMember_Coin="0";
								
								gUserGroupScreen = 3;
								
								SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
								break;
							}
						}
						}
				}
				
				if (isPress == false)
                if (PubF.CheckInArea(lPressPos, lUserGroupScrollDispArea))
                {
            		// Within each row the mail, delete and select rectangles are tested in that
            		// order, and break stops at the first hit. Since the select rectangle covers
            		// the whole row, pressing mail or delete does not also select the row.
            		for (lNo = 1; lNo < gGroupMember_UserID.length; lNo++)
                    {
						if (ControlF.isMouseUp((Rect)ButGroupMember_Mail[lNo], lPressPos.x, lPressPos.y))
						{
						   	UnityEngine.Debug.Log("gGroupMember_UserName=" + ((string)gGroupMember_UserName[(int)gGroupMember_SortNo[lNo]]).ToString());
							// Opens the input box with type 1, the member's user ID and the
							// member's name.
							MsgBoxF.Start_InputBox(1,Convert.ToInt64(gGroupMember_UserID[(int)gGroupMember_SortNo[lNo]]), (string)gGroupMember_UserName[(int)gGroupMember_SortNo[lNo]]);
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
							break;
						}
						
						// The delete rectangle exists only on page 1, and only for rows that
						// Draw_GroupMemberList gave one.
						if (isPress == false)
						if (lCurPage == 1)
						if (ControlF.isMouseUp((Rect)ButGroupMember_Delete[lNo], lPressPos.x, lPressPos.y))
						{
								lConfirmLeaderDeleteMember=true;
								gGroupLeaderQuitMember_UserID=Convert.ToInt64(gGroupMember_UserID[(int)gGroupMember_SortNo[lNo]]);
								gGroupLeaderQuitMember_UserName=(string)gGroupMember_UserName[(int)gGroupMember_SortNo[lNo]];
						   		MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_LeaderQuitMember",(string)gGroupMember_UserName[(int)gGroupMember_SortNo[lNo]]),2);
								SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
							break;
						}

						if (isPress == false)
						if (ControlF.isMouseUp((Rect)ButGroupMember_Select[lNo], lPressPos.x, lPressPos.y))
						{
							// Stores the display row, not the member slot, so the highlight stays
							// on the row after a new sort.
							lSelectLineNo = lNo;
							
							SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
							isPress = true;
							break;
						}
					}
				}

			}//Not Screen 3
		}
		else if (gUserGroupInfo == 4)
		{
			if (isPress == false)
				if (ControlF.isMouseUp(ButChatRefresh, lPressPos.x, lPressPos.y))
				{
					PrepareMessageGet();
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
				}
				
			if (isPress == false)
					if (ControlF.isMouseUp(ButChatSend, lPressPos.x, lPressPos.y))
					{
						PrepareMessageSend();
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
					}
		}
		else if (gUserGroupInfo == 5)
		{
			if (isPress == false)
				if (ControlF.isMouseUp(ButTopCupClose, lPressPos.x, lPressPos.y))
				{
					// Closing the cup box goes back to the info page.
					gUserGroupInfo = 1;
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
				}
		}
		else if (gUserGroupInfo == 6)
		{
			// On page 6 the shared ButPage rectangle steps the championship page, wrapping back to
			// 1 after lMaxChampInPage.
			if (isPress == false)
				if (ControlF.isMouseUp(ButPage, lPressPos.x, lPressPos.y))
				{
					lCurChampInPage += 1;
					if (lCurChampInPage > lMaxChampInPage)
						lCurChampInPage = 1;
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
			// The leader withdraws a championship still to come, or chooses the time of a new one.
			if (isPress == false)
				if (PubF.gGRPPosition == 9 && gGroupInfo_ChampIn_Count != RaceF.gRAICount)
					if (ControlF.isMouseUp(ButChampInAdd, lPressPos.x, lPressPos.y))
					{
						// The same count test Draw_Main uses to choose the button image decides
						// the action here.
						if (gGroupInfo_ChampIn_Count > RaceF.gRAICount)
						{
							lConfirmChampInDelete = true;
							MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_ChampInDelete"), 2);
						}
						else
							PrepareChampSelectTime(1);
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
		}
		else if (gUserGroupInfo == 8)
		{
			if (isPress == false)
				if (gGroupInfo_ChampFight_Count != 0)
					if (ControlF.isMouseUp(ButChampFightDetail, lPressPos.x, lPressPos.y))
					{
						PrepareChampFightDetail();
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
			// A leader whose group has no fight set challenges the other groups, or takes up the
			// challenge of a row.
			if (isPress == false)
				if (gGroupInfo_ChampFight_Count < RaceF.gRAICount && PubF.gGRPPosition == 9)
				{
					if (ControlF.isMouseUp(ButChampFightAdd, lPressPos.x, lPressPos.y))
					{
						// Challenging starts with the time picker in mode 2, then goes to the
						// stake box and then to the member picker.
						gGroupChampFightAcceptMode = false;
						PrepareChampSelectTime(2);
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
					if (isPress == false)
						if (PubF.CheckInArea(lPressPos, lUserGroupScrollDispArea))
							for (lNo = 1; lNo < gGroupChampFight_RaceCount.length; lNo++)
							{
								if (ControlF.isMouseUp((Rect)ButGroupChampFight_Fight[lNo], lPressPos.x, lPressPos.y))
								{
									// Taking up a challenge copies the row's group, race count and
									// name, then goes straight to member picking; time and stake
									// come from the row.
									gGroupTempChampFight_GRP_ID = Convert.ToInt64(gGroupChampFight_GRP_ID1[lNo]);
									gGroupTempChampFight_Count = Convert.ToInt64(gGroupChampFight_RaceCount[lNo]);
									lTempSelectGroupName = (string)gGroupChampFight_GRP_Name1[lNo];
									gGroupChampFightAcceptMode = true;
									PrepareChampSelectMember();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
							}
				}
		}
		}
		
		// A release that nothing else used and that lands in PubF.ButWater sets PubF's water
		// fields to the release point with an interval of 250.
		if (isPress == false)
			if (ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
			{
				PubF.gWaterInterval=250;
				PubF.gWaterLeft=(int)lPressPos.x;
				PubF.gWaterTop=(int)lPressPos.y;
					isPress = true;
			}
	}
	
	/// <summary>
	/// Empties every group-list array, including button rectangles and pressed states, so all of
	/// them stay the same length.
	/// </summary>
	public static void ClearUserGroupList()
	{
		gGroupList_ID.Clear();
		gGroupList_UserID.Clear();
		gGroupList_FBID.Clear();
		gGroupList_Name.Clear();
		gGroupList_UserName.Clear();
		gGroupList_Member.Clear();
		
		gGroupList_INT.Clear();
		gGroupList_G1.Clear();
		gGroupList_G2.Clear();
		gGroupList_G3.Clear();
			   
		ButGroupList_Invite.Clear();
		gMDGroupList_Invite.Clear();
		
	}
	
	/// <summary>
	/// Adds one default slot to every group-list array so all of them keep the same length.
	/// </summary>
	public static void PushUserGroupList()
	{
		gGroupList_ID.Push(0);
		gGroupList_UserID.Push(0);
		gGroupList_FBID.Push("");
		gGroupList_Name.Push("");
		gGroupList_UserName.Push("");
		gGroupList_Member.Push(0);
		
		gGroupList_INT.Push(0);
		gGroupList_G1.Push(0);
		gGroupList_G2.Push(0);
		gGroupList_G3.Push(0);
			   
		ButGroupList_Invite.Push(new Rect(0,0,0,0));
		gMDGroupList_Invite.Push(false);
	}

	/// <summary>
	/// Removes the slot whose group ID matches from every array at the same index, keeping the
	/// arrays aligned.
	/// </summary>
	public static void DeleteUserGroupList(long lGRPID)
	{
		for (int lNo=1; lNo < gGroupList_ID.length; lNo++)
		if (Convert.ToInt64(gGroupList_ID[lNo]) == lGRPID)
		{
			gGroupList_ID.RemoveAt(lNo);
			gGroupList_UserID.RemoveAt(lNo);
			gGroupList_FBID.RemoveAt(lNo);
			gGroupList_Name.RemoveAt(lNo);
			gGroupList_UserName.RemoveAt(lNo);
			gGroupList_Member.RemoveAt(lNo);
		
			gGroupList_INT.RemoveAt(lNo);
			gGroupList_G1.RemoveAt(lNo);
			gGroupList_G2.RemoveAt(lNo);
			gGroupList_G3.RemoveAt(lNo);

			ButGroupList_Invite.RemoveAt(lNo);
			gMDGroupList_Invite.RemoveAt(lNo);
		}
	}
	
	/// <summary>
	/// Empties every request array together.
	/// </summary>
	public static void ClearUserGroupRequest()
	{
		gGroupRequest_UserID.Clear();
		gGroupRequest_FBID.Clear();
		gGroupRequest_UserName.Clear();
		gGroupRequest_INT.Clear();
		gGroupRequest_G1.Clear();
		gGroupRequest_G2.Clear();
			   
		ButGroupRequest_Accept.Clear();
		ButGroupRequest_Delete.Clear();
		gMDGroupRequest_Accept.Clear();
		gMDGroupRequest_Delete.Clear();
	}
	
	/// <summary>
	/// Adds one default slot to each request array.
	/// </summary>
	public static void PushUserGroupRequest()
	{
		gGroupRequest_UserID.Push(0);
		gGroupRequest_FBID.Push("");
		gGroupRequest_UserName.Push("");
		gGroupRequest_INT.Push(0);
		gGroupRequest_G1.Push(0);
		gGroupRequest_G2.Push(0);
			   
		ButGroupRequest_Accept.Push(new Rect(0,0,0,0));
		ButGroupRequest_Delete.Push(new Rect(0,0,0,0));
		gMDGroupRequest_Accept.Push(false);
		gMDGroupRequest_Delete.Push(false);
	}

	/// <summary>
	/// Removes the slot of the matching user from every request array, then recomputes the pending
	/// count.
	/// </summary>
	public static void DeleteUserGroupRequest(long lUserID)
	{
		for (int lNo=1; lNo < gGroupRequest_UserID.length; lNo++)
		if (Convert.ToInt64(gGroupRequest_UserID[lNo]) == lUserID)
		{
			gGroupRequest_UserID.RemoveAt(lNo);
			gGroupRequest_FBID.RemoveAt(lNo);
			gGroupRequest_UserName.RemoveAt(lNo);
			gGroupRequest_INT.RemoveAt(lNo);
			gGroupRequest_G1.RemoveAt(lNo);
			gGroupRequest_G2.RemoveAt(lNo);

			ButGroupRequest_Accept.RemoveAt(lNo);
			ButGroupRequest_Delete.RemoveAt(lNo);
			gMDGroupRequest_Accept.RemoveAt(lNo);
			gMDGroupRequest_Delete.RemoveAt(lNo);
		}
		
		// Length minus the slot-0 placeholder, with an empty array clamped to 0: length 0 would
		// otherwise give −1.
		gGroupInfo_InviteMember = gGroupRequest_UserID.length - 1;
		if (gGroupInfo_InviteMember < 0)
			gGroupInfo_InviteMember = 0;
	}
	
	/// <summary>
	/// Adds one default member slot to each member array; gGroupMember_SortNo gets 0 and the select
	/// state false.
	/// </summary>
	public static void PushGroupMemberList()
	{
		gGroupMember_SortNo.Push(0);
		gGroupMember_UserID.Push(0);
		gGroupMember_FBID.Push("");
		gGroupMember_UserName.Push("");
		gGroupMember_Position.Push(0);
		
		gGroupMember_BodyStyle.Push(0);
		gGroupMember_BodyColour0.Push(0);
		gGroupMember_BodyColour1.Push(0);
		gGroupMember_BodyColour2.Push(0);
		gGroupMember_SleeveStyle.Push(0);
		gGroupMember_SleeveColour0.Push(0);
		gGroupMember_SleeveColour1.Push(0);
		gGroupMember_SleeveColour2.Push(0);
		gGroupMember_CapStyle.Push(0);
		gGroupMember_CapColour0.Push(0);
		gGroupMember_CapColour1.Push(0);
		gGroupMember_CapColour2.Push(0);

		gGroupMember_SortRecord.Push("");
		gGroupMember_INT.Push(0);
		gGroupMember_G1.Push(0);
		gGroupMember_G2.Push(0);
		gGroupMember_G3.Push(0);
		gGroupMember_First.Push(0);
		gGroupMember_Second.Push(0);
		gGroupMember_Third.Push(0);
		gGroupMember_Fourth.Push(0);
		gGroupMember_Lost.Push(0);

		gGroupMember_SortCupRecord.Push("");
		gGroupMember_CupINT.Push(0);
		gGroupMember_CupG1.Push(0);
		gGroupMember_CupG2.Push(0);
		gGroupMember_CupG3.Push(0);
		gGroupMember_NoofFullWin.Push(0);
		gGroupMember_NoofTopTrainer.Push(0);
		gGroupMember_NoofTopHorse.Push(0);
	
		gGroupMember_SortCurRecord.Push("");
		gGroupMember_CurPoint.Push(0);
		gGroupMember_CurINT.Push(0);
		gGroupMember_CurG1.Push(0);
		gGroupMember_CurG2.Push(0);
		gGroupMember_CurG3.Push(0);
		gGroupMember_CurFirst.Push(0);
		gGroupMember_CurSecond.Push(0);
		gGroupMember_CurThird.Push(0);
		gGroupMember_CurFourth.Push(0);
		gGroupMember_CurLost.Push(0);

	
		gGroupMember_SortG1Record.Push("");
		gGroupMember_INT_G1.Push(0);
		gGroupMember_G1_G1.Push(0);
		gGroupMember_G2_G1.Push(0);
		gGroupMember_G3_G1.Push(0);
		gGroupMember_First_G1.Push(0);
		gGroupMember_Second_G1.Push(0);
		gGroupMember_Third_G1.Push(0);
		gGroupMember_Fourth_G1.Push(0);
		gGroupMember_Lost_G1.Push(0);

	
		gGroupMember_CreditsIn.Push(0);
		gGroupMember_CreditsOut.Push(0);
		gGroupMember_CoinIn.Push(0);
		gGroupMember_CoinOut.Push(0);
		
		gGroupMember_Select.Push(false);
		ButGroupMember_Mail.Push(new Rect(0,0,0,0));
		ButGroupMember_Paid.Push(new Rect(0,0,0,0));
		ButGroupMember_Delete.Push(new Rect(0,0,0,0));
		gMDGroupMember_Mail.Push(false);
		gMDGroupMember_Paid.Push(false);
		gMDGroupMember_Delete.Push(false);
		ButGroupMember_Select.Push(new Rect(0,0,0,0));
		gMDGroupMember_Select.Push(false);
	}

	/// <summary>
	/// Removes the matching member's slot from every member array, then recounts, sorts again and
	/// flags the shirts for rebuilding. The rebuild is needed because slot indices after the
	/// removed one shift down by one.
	/// </summary>
	public static void DeleteGroupMemberList(long lUserID)
	{
		for (int lNo=1; lNo < gGroupMember_UserID.length; lNo++)
		if (Convert.ToInt64(gGroupMember_UserID[lNo]) == lUserID)
		{
			gGroupMember_SortNo.RemoveAt(lNo);
			gGroupMember_UserID.RemoveAt(lNo);
			gGroupMember_FBID.RemoveAt(lNo);
			gGroupMember_UserName.RemoveAt(lNo);
			gGroupMember_Position.RemoveAt(lNo);
		
			gGroupMember_BodyStyle.RemoveAt(lNo);
			gGroupMember_BodyColour0.RemoveAt(lNo);
			gGroupMember_BodyColour1.RemoveAt(lNo);
			gGroupMember_BodyColour2.RemoveAt(lNo);
			gGroupMember_SleeveStyle.RemoveAt(lNo);
			gGroupMember_SleeveColour0.RemoveAt(lNo);
			gGroupMember_SleeveColour1.RemoveAt(lNo);
			gGroupMember_SleeveColour2.RemoveAt(lNo);
			gGroupMember_CapStyle.RemoveAt(lNo);
			gGroupMember_CapColour0.RemoveAt(lNo);
			gGroupMember_CapColour1.RemoveAt(lNo);
			gGroupMember_CapColour2.RemoveAt(lNo);
		
			gGroupMember_SortRecord.RemoveAt(lNo);
			gGroupMember_INT.RemoveAt(lNo);
			gGroupMember_G1.RemoveAt(lNo);
			gGroupMember_G2.RemoveAt(lNo);
			gGroupMember_G3.RemoveAt(lNo);
			gGroupMember_First.RemoveAt(lNo);
			gGroupMember_Second.RemoveAt(lNo);
			gGroupMember_Third.RemoveAt(lNo);
			gGroupMember_Fourth.RemoveAt(lNo);
			gGroupMember_Lost.RemoveAt(lNo);
		
			gGroupMember_SortCupRecord.RemoveAt(lNo);
			gGroupMember_CupINT.RemoveAt(lNo);
			gGroupMember_CupG1.RemoveAt(lNo);
			gGroupMember_CupG2.RemoveAt(lNo);
			gGroupMember_CupG3.RemoveAt(lNo);
			gGroupMember_NoofFullWin.RemoveAt(lNo);
			gGroupMember_NoofTopTrainer.RemoveAt(lNo);
			gGroupMember_NoofTopHorse.RemoveAt(lNo);
		
			gGroupMember_SortCurRecord.RemoveAt(lNo);
			gGroupMember_CurPoint.RemoveAt(lNo);
			gGroupMember_CurINT.RemoveAt(lNo);
			gGroupMember_CurG1.RemoveAt(lNo);
			gGroupMember_CurG2.RemoveAt(lNo);
			gGroupMember_CurG3.RemoveAt(lNo);
			gGroupMember_CurFirst.RemoveAt(lNo);
			gGroupMember_CurSecond.RemoveAt(lNo);
			gGroupMember_CurThird.RemoveAt(lNo);
			gGroupMember_CurFourth.RemoveAt(lNo);
			gGroupMember_CurLost.RemoveAt(lNo);
		
			gGroupMember_SortG1Record.RemoveAt(lNo);
			gGroupMember_INT_G1.RemoveAt(lNo);
			gGroupMember_G1_G1.RemoveAt(lNo);
			gGroupMember_G2_G1.RemoveAt(lNo);
			gGroupMember_G3_G1.RemoveAt(lNo);
			gGroupMember_First_G1.RemoveAt(lNo);
			gGroupMember_Second_G1.RemoveAt(lNo);
			gGroupMember_Third_G1.RemoveAt(lNo);
			gGroupMember_Fourth_G1.RemoveAt(lNo);
			gGroupMember_Lost_G1.RemoveAt(lNo);
		
			gGroupMember_CreditsIn.RemoveAt(lNo);
			gGroupMember_CreditsOut.RemoveAt(lNo);
			gGroupMember_CoinIn.RemoveAt(lNo);
			gGroupMember_CoinOut.RemoveAt(lNo);
		
			gGroupMember_Select.RemoveAt(lNo);
			ButGroupMember_Mail.RemoveAt(lNo);
			ButGroupMember_Paid.RemoveAt(lNo);
			ButGroupMember_Delete.RemoveAt(lNo);
			gMDGroupMember_Mail.RemoveAt(lNo);
			gMDGroupMember_Paid.RemoveAt(lNo);
			gMDGroupMember_Delete.RemoveAt(lNo);
			ButGroupMember_Select.RemoveAt(lNo);
			gMDGroupMember_Select.RemoveAt(lNo);
		}
		
		// Count is length minus one, clamped at 0 like the request count.
		gGroupInfo_Member = gGroupMember_UserID.length - 1;
		if (gGroupInfo_Member < 0)
			gGroupInfo_Member = 0;
		
		// Sorting again rebuilds gGroupMember_SortNo for the shorter arrays.
		SortGroupMemberList(gGroupMember_SortBy);
		gGroupMember_ReloadTex=true;
	}
	
	/// <summary>
	/// Empties every member array, including the row rectangles and pressed states.
	/// </summary>
	public static void ClearGroupMemberList()
	{
		gGroupMember_SortNo.Clear();
		gGroupMember_UserID.Clear();
		gGroupMember_FBID.Clear();
		gGroupMember_UserName.Clear();
		gGroupMember_Position.Clear();
		
		gGroupMember_BodyStyle.Clear();
		gGroupMember_BodyColour0.Clear();
		gGroupMember_BodyColour1.Clear();
		gGroupMember_BodyColour2.Clear();
		gGroupMember_SleeveStyle.Clear();
		gGroupMember_SleeveColour0.Clear();
		gGroupMember_SleeveColour1.Clear();
		gGroupMember_SleeveColour2.Clear();
		gGroupMember_CapStyle.Clear();
		gGroupMember_CapColour0.Clear();
		gGroupMember_CapColour1.Clear();
		gGroupMember_CapColour2.Clear();

		gGroupMember_SortRecord.Clear();
		gGroupMember_INT.Clear();
		gGroupMember_G1.Clear();
		gGroupMember_G2.Clear();
		gGroupMember_G3.Clear();
		gGroupMember_First.Clear();
		gGroupMember_Second.Clear();
		gGroupMember_Third.Clear();
		gGroupMember_Fourth.Clear();
		gGroupMember_Lost.Clear();

		gGroupMember_SortCupRecord.Clear();
		gGroupMember_CupINT.Clear();
		gGroupMember_CupG1.Clear();
		gGroupMember_CupG2.Clear();
		gGroupMember_CupG3.Clear();
		gGroupMember_NoofFullWin.Clear();
		gGroupMember_NoofTopTrainer.Clear();
		gGroupMember_NoofTopHorse.Clear();
	
		gGroupMember_SortCurRecord.Clear();
		gGroupMember_CurPoint.Clear();
		gGroupMember_CurINT.Clear();
		gGroupMember_CurG1.Clear();
		gGroupMember_CurG2.Clear();
		gGroupMember_CurG3.Clear();
		gGroupMember_CurFirst.Clear();
		gGroupMember_CurSecond.Clear();
		gGroupMember_CurThird.Clear();
		gGroupMember_CurFourth.Clear();
		gGroupMember_CurLost.Clear();

	
		gGroupMember_SortG1Record.Clear();
		gGroupMember_INT_G1.Clear();
		gGroupMember_G1_G1.Clear();
		gGroupMember_G2_G1.Clear();
		gGroupMember_G3_G1.Clear();
		gGroupMember_First_G1.Clear();
		gGroupMember_Second_G1.Clear();
		gGroupMember_Third_G1.Clear();
		gGroupMember_Fourth_G1.Clear();
		gGroupMember_Lost_G1.Clear();
	
		gGroupMember_CreditsIn.Clear();
		gGroupMember_CreditsOut.Clear();
		gGroupMember_CoinIn.Clear();
		gGroupMember_CoinOut.Clear();
		
		gGroupMember_Select.Clear();
		ButGroupMember_Mail.Clear();
		ButGroupMember_Paid.Clear();
		ButGroupMember_Delete.Clear();
		gMDGroupMember_Mail.Clear();
		gMDGroupMember_Paid.Clear();
		gMDGroupMember_Delete.Clear();
		ButGroupMember_Select.Clear();
		gMDGroupMember_Select.Clear();
		
	}
	
	
	/// <summary>
	/// Adds one default slot to each championship array.
	/// </summary>
	public static void PushGroupChampInList()
	{
		gGroupChampIn_UserID.Push(0);
		gGroupChampIn_FBID.Push("");
		gGroupChampIn_UserName.Push("");
		gGroupChampIn_Point.Push(0);

		gGroupChampIn_INT.Push(0);
		gGroupChampIn_G1.Push(0);
		gGroupChampIn_G2.Push(0);
		gGroupChampIn_G3.Push(0);
		gGroupChampIn_First.Push(0);
		gGroupChampIn_Second.Push(0);
		gGroupChampIn_Third.Push(0);
		gGroupChampIn_Fourth.Push(0);
		gGroupChampIn_Lost.Push(0);
		
	}
	
	
	/// <summary>
	/// Empties every championship array together.
	/// </summary>
	public static void ClearGroupChampInList()
	{
		gGroupChampIn_UserID.Clear();
		gGroupChampIn_FBID.Clear();
		gGroupChampIn_UserName.Clear();
		gGroupChampIn_Point.Clear();

		gGroupChampIn_INT.Clear();
		gGroupChampIn_G1.Clear();
		gGroupChampIn_G2.Clear();
		gGroupChampIn_G3.Clear();
		gGroupChampIn_First.Clear();
		gGroupChampIn_Second.Clear();
		gGroupChampIn_Third.Clear();
		gGroupChampIn_Fourth.Clear();
		gGroupChampIn_Lost.Clear();
		
	}
	
	
	/// <summary>
	/// Adds one default slot to each fight-list array.
	/// </summary>
	public static void PushGroupChampFightList()
	{
		gGroupChampFight_RaceCount.Push(0);
		gGroupChampFight_Credits.Push(0);
		gGroupChampFight_Coin.Push(0);
		gGroupChampFight_RaceCountStr.Push("");
		gGroupChampFight_GRP_ID1.Push(0);
		gGroupChampFight_GRP_Name1.Push("");
		gGroupChampFight_GRP_ID2.Push(0);
		gGroupChampFight_GRP_Name2.Push("");
		ButGroupChampFight_Fight.Push(new Rect(0,0,0,0));
		gMDGroupChampFight_Fight.Push(false);
	}
	
	
	/// <summary>
	/// Drops slot lArrNo from every fight-list array.
	/// </summary>
	public static void RemoveGroupChampFightList(int lArrNo)
	{
		gGroupChampFight_RaceCount.RemoveAt(lArrNo);
		gGroupChampFight_Credits.RemoveAt(lArrNo);
		gGroupChampFight_Coin.RemoveAt(lArrNo);
		gGroupChampFight_RaceCountStr.RemoveAt(lArrNo);
		gGroupChampFight_GRP_ID1.RemoveAt(lArrNo);
		gGroupChampFight_GRP_Name1.RemoveAt(lArrNo);
		gGroupChampFight_GRP_ID2.RemoveAt(lArrNo);
		gGroupChampFight_GRP_Name2.RemoveAt(lArrNo);
		ButGroupChampFight_Fight.RemoveAt(lArrNo);
		gMDGroupChampFight_Fight.RemoveAt(lArrNo);
		
	}
	
	
	/// <summary>
	/// Empties every fight-list array together.
	/// </summary>
	public static void ClearGroupChampFightList()
	{
		gGroupChampFight_Credits.Clear();
		gGroupChampFight_Coin.Clear();
		gGroupChampFight_RaceCount.Clear();
		gGroupChampFight_RaceCountStr.Clear();
		gGroupChampFight_GRP_ID1.Clear();
		gGroupChampFight_GRP_Name1.Clear();
		gGroupChampFight_GRP_ID2.Clear();
		gGroupChampFight_GRP_Name2.Clear();
		ButGroupChampFight_Fight.Clear();
		gMDGroupChampFight_Fight.Clear();
	}
	
	/// <summary>
	/// For each member slot, builds the shirt texture, puts it on the scene's cloth object and
	/// renders Camera.main into RSShirtSmall. It copies the result into a new 128 by 128 image and
	/// makes the background colour transparent.
	/// </summary>
	public virtual void PrepareShirtTexture()
	{
	    int lNo = 0;int  lNo1 = 0;
	    GameObject lCloth = null;

        Texture2D tmp = new Texture2D(128, 128, TextureFormat.ARGB32, false);
		// Sized to the member arrays, so slot 0 stays null and the rows index it by member slot.
		TexMemberShirt=new Texture2D[gGroupMember_UserID.length];
		Debug.Log(TexMemberShirt.Length.ToString());

        // The object named "ridderCloth" must exist in the scene and carry a Renderer, because its
        // material receives each shirt.
        lCloth = GameObject.Find("ridderCloth");

		for (lNo = 1; lNo < TexMemberShirt.Length; lNo++)		
		{
            TexMemberShirt[lNo] = new Texture2D(128, 128, TextureFormat.ARGB32, false);

            tmp = PubF.Prepare_UserShirtTexture((int)gGroupMember_CapStyle[lNo], (int)gGroupMember_CapColour0[lNo],
            										   (int)gGroupMember_CapColour1[lNo], (int)gGroupMember_CapColour2[lNo],
            										   (int)gGroupMember_BodyStyle[lNo], (int)gGroupMember_BodyColour0[lNo],
            										   (int)gGroupMember_BodyColour1[lNo], (int)gGroupMember_BodyColour2[lNo],
            										   (int)gGroupMember_SleeveStyle[lNo], (int)gGroupMember_SleeveColour0[lNo],
            										   (int)gGroupMember_SleeveColour1[lNo], (int)gGroupMember_SleeveColour2[lNo],
            										   128, 128);

            lCloth.GetComponent<Renderer>().material.mainTexture = tmp;

            // Rendering into the target and making it active lets ReadPixels copy the shirt. The
            // target is released again afterwards so the camera draws to the screen.
            Camera.main.targetTexture = RSShirtSmall;
            Camera.main.Render();
            RenderTexture.active = RSShirtSmall;
            TexMemberShirt[lNo].ReadPixels(new Rect(0, 0, 128, 128), 0, 0);
            TexMemberShirt[lNo].Apply();
            Camera.main.targetTexture = null;
			
			// Pixel 0 of GetPixels is the bottom-left corner and is taken as the background
			// colour.
			Color[] c = TexMemberShirt[lNo].GetPixels();
			float lR=c[0].r;
			float lG=c[0].g;
			float lB=c[0].b;
			for (lNo1=0;  lNo1 < c.Length; lNo1++)
			{
				// Every pixel whose red, green and blue exactly equal that corner colour becomes
				// transparent; alpha is not compared.
				if (lR == c[lNo1].r && lG == c[lNo1].g && lB == c[lNo1].b)
					c[lNo1].a = 0;
			}

			// Apply uploads the changed alpha so the drawn shirt shows the keyed background as
			// transparent.
			TexMemberShirt[lNo].SetPixels(c);
			TexMemberShirt[lNo].Apply();
			
			
		}
	}
	
	/// <summary>
	/// Empties slots 1 to 100 and puts the write position back at 1.
	/// </summary>
	public static void ClearMessage()
	{
		for (int lNo=1; lNo < gMessage_Detail.Length; lNo++)
    		gMessage_Detail[lNo] = "";
    		
    	gMessage_CurNo = 1;
	}
	
	
	
	/// <summary>
	/// Recomputes the pressed flags for the release MouseUp will handle. Row flags are cleared,
	/// then set only for presses inside the list window, so a row never stays drawn pressed after
	/// the pointer leaves it.
	/// </summary>
	public virtual void MouseDown()
	{
		int lNo = 0;

        lPressPos = ControlF.MouseDownEvent();

        // Overlays take all presses, in the same order as OnGUI and MouseUp.
        if (gGroupChampSelectTime > 0)
        {
            for (lNo = 1; lNo < lMDChampSelectStart.Length; lNo++)
                lMDChampSelectStart[lNo] = ControlF.isMouseDown(ButChampSelectTime[lNo], lPressPos.x, lPressPos.y);
        }
        else if (gGroupChampFightCreditsCoin)
        {
            lMDChampFightCreditsCoin_Confirm = ControlF.isMouseDown(ButChampFightCreditsCoin_Confirm, lPressPos.x, lPressPos.y);
        }
        else if (gGroupChampFightSelectMember)
        {
            lMDChampFightSelectMember_Confirm = ControlF.isMouseDown(ButChampFightSelectMember_Confirm, lPressPos.x, lPressPos.y);
        }
        else
        {
            // Back shows pressed only while no box is open, matching MouseUp.
            if (gUserGroupScreen == 0)
                lMDBack = ControlF.isMouseDown(ButBack, lPressPos.x, lPressPos.y);

            if (gUserGroupInfo == 0)
            {
                if (gUserGroupScreen == 0)
                {
                    lMDInvitePage = ControlF.isMouseDown(ButInvitePage, lPressPos.x, lPressPos.y);
                    lMDCreate = ControlF.isMouseDown(ButCreate, lPressPos.x, lPressPos.y);
					if (lCurInvitePage == 1)
					{
                		// All join flags are cleared before the area test, so a press outside the
                		// list leaves none set.
                		for (lNo = 1; lNo < gGroupList_ID.length; lNo++)
                    		gMDGroupList_Invite[lNo] = false;

						
						if (PubF.CheckInArea(lPressPos, lUserGroupScrollDispArea))
                   		for (lNo = 1; lNo < gGroupList_ID.length; lNo++)
                    		gMDGroupList_Invite[lNo] = ControlF.isMouseDown((Rect)ButGroupList_Invite[lNo], lPressPos.x, lPressPos.y);
					}
                }
                else if (gUserGroupScreen == 1)
                    lMDInputNameYes = ControlF.isMouseDown(ButInputNameYes, lPressPos.x, lPressPos.y);

            }
            else if (gUserGroupInfo == 1)
            {
                 lMDPrivateNoticeWrite = ControlF.isMouseDown(ButPrivateNoticeWrite, lPressPos.x, lPressPos.y);
                 lMDPrivateNoticeRead = ControlF.isMouseDown(ButPrivateNoticeRead, lPressPos.x, lPressPos.y);
                 lMDGroupMember = ControlF.isMouseDown(ButGroupMember, lPressPos.x, lPressPos.y);
                 lMDWorldRank = ControlF.isMouseDown(ButWorldRank, lPressPos.x, lPressPos.y);
                 lMDTopGroup = ControlF.isMouseDown(ButTopGroup, lPressPos.x, lPressPos.y);
				 lMDQuitMember = ControlF.isMouseDown(ButQuitMember, lPressPos.x, lPressPos.y);
                 lMDRequestList = ControlF.isMouseDown(ButRequestList, lPressPos.x, lPressPos.y);
                 lMDChampIn = ControlF.isMouseDown(ButChampIn, lPressPos.x, lPressPos.y);
                 lMDChampFight = ControlF.isMouseDown(ButChampFight, lPressPos.x, lPressPos.y);
                 lMDChat = ControlF.isMouseDown(ButChat, lPressPos.x, lPressPos.y);
            }
            else if (gUserGroupInfo == 2)
            {
                if (gUserGroupScreen == 2)
                {
                    lMDInputUserIDYes = ControlF.isMouseDown(ButInputUserIDYes, lPressPos.x, lPressPos.y);
                }
                else
                {
				 	lMDInviteFromGRPID = ControlF.isMouseDown(ButInviteFromGRPID, lPressPos.x, lPressPos.y);

                	// Accept and reject flags are cleared first, then recomputed inside the list
                	// window only.
                	for (lNo = 1; lNo < gGroupRequest_UserID.length; lNo++)
                	{
                    	gMDGroupRequest_Accept[lNo] = false;
                    	gMDGroupRequest_Delete[lNo] = false;
                	}

                	if (PubF.CheckInArea(lPressPos, lUserGroupScrollDispArea))
               		 for (lNo = 1; lNo < gGroupRequest_UserID.length; lNo++)
                    {
                    	gMDGroupRequest_Accept[lNo] = ControlF.isMouseDown((Rect)ButGroupRequest_Accept[lNo], lPressPos.x, lPressPos.y);
                    	gMDGroupRequest_Delete[lNo] = ControlF.isMouseDown((Rect)ButGroupRequest_Delete[lNo], lPressPos.x, lPressPos.y);
                    }
                }
            }
            else if (gUserGroupInfo == 3)
            {
                if (gUserGroupScreen == 3)
                {
                    lMDMemberPaidConfirm = ControlF.isMouseDown(ButMemberPaidConfirm, lPressPos.x, lPressPos.y);

                }
                else
                {
                    lMDPage = ControlF.isMouseDown(ButPage, lPressPos.x, lPressPos.y);
                    // Only the delete flag of the current page is updated, the same split
                    // Draw_Main uses.
                    if (PubF.gGRPPosition == 9)
                    {
                        if (lCurPage == 1)
                            lMDDeleteG1Record = ControlF.isMouseDown(ButDeleteG1Record, lPressPos.x, lPressPos.y);
                        else if (lCurPage == 3 || lCurPage == 4)
                            lMDDeleteTotalRecord = ControlF.isMouseDown(ButDeleteTotalRecord, lPressPos.x, lPressPos.y);
                        else if (lCurPage == 5)
                            lMDDeleteCupRecord = ControlF.isMouseDown(ButDeleteCupRecord, lPressPos.x, lPressPos.y);
							
						lMDChangeLeader = ControlF.isMouseDown(ButChangeLeader, lPressPos.x, lPressPos.y);
                    }

                    // Mail, delete, gift and select flags are cleared for every row before the
                    // area test.
                    for (lNo = 1; lNo < gGroupMember_UserID.length; lNo++)
                    {
                        gMDGroupMember_Mail[lNo] = false;
                        gMDGroupMember_Delete[lNo] = false;
						gMDGroupMember_Paid[lNo] = false;
						gMDGroupMember_Select[lNo] = false;
                    }
                    if (PubF.CheckInArea(lPressPos, lUserGroupScrollDispArea))
                    for (lNo = 1; lNo < gGroupMember_UserID.length; lNo++)
                    {
                        gMDGroupMember_Mail[lNo] = ControlF.isMouseDown((Rect)ButGroupMember_Mail[lNo], lPressPos.x, lPressPos.y);
                        gMDGroupMember_Delete[lNo] = ControlF.isMouseDown((Rect)ButGroupMember_Delete[lNo], lPressPos.x, lPressPos.y);
						gMDGroupMember_Paid[lNo] = ControlF.isMouseDown((Rect)ButGroupMember_Paid[lNo], lPressPos.x, lPressPos.y);
						gMDGroupMember_Select[lNo] = ControlF.isMouseDown((Rect)ButGroupMember_Select[lNo], lPressPos.x, lPressPos.y);
                    }
                }

            }
            else if (gUserGroupInfo == 4)
            {               
                    lMDChatRefresh = ControlF.isMouseDown(ButChatRefresh, lPressPos.x, lPressPos.y);
                    lMDChatSend = ControlF.isMouseDown(ButChatSend, lPressPos.x, lPressPos.y);
            }
            else if (gUserGroupInfo == 5)
            {
                    lMDTopCup = ControlF.isMouseDown(ButChatRefresh, lPressPos.x, lPressPos.y);
            }
            else if (gUserGroupInfo == 6)
            {
                    lMDChampInPage = ControlF.isMouseDown(ButPage, lPressPos.x, lPressPos.y);
                    lMDChampInAdd = ControlF.isMouseDown(ButChampInAdd, lPressPos.x, lPressPos.y);
            }
            else if (gUserGroupInfo == 8)
            {
                    lMDChampFightDetail = ControlF.isMouseDown(ButChampFightDetail, lPressPos.x, lPressPos.y);
                    lMDChampFightAdd = ControlF.isMouseDown(ButChampFightAdd, lPressPos.x, lPressPos.y);
                    // Each fight row's pressed state follows its rectangle, which is zero when no
                    // take-up button was drawn.
                    for (lNo = 1; lNo < gGroupChampFight_RaceCount.length; lNo++)
                        gMDGroupChampFight_Fight[lNo] = ControlF.isMouseDown((Rect)ButGroupChampFight_Fight[lNo], lPressPos.x, lPressPos.y);
            }
        }
	}
	
	/// <summary>
	/// Applies the drag delta from ControlF.isMouseMove to one scroll position, chosen by the open
	/// overlay or page, once per Update.
	/// </summary>
	public virtual void MouseMove()
	{

        if (ControlF.gMouseMove)
        {
            lPressPos = ControlF.MouseMoveEvent();
			// The member picker takes the drag first, so its list scrolls while the member page
			// under it stays still.
			if (gGroupChampFightSelectMember)
	            lSelectMemberScrollPos.y = lSelectMemberScrollPos.y + ControlF.isMouseMove(PubF.ARect((int)lSelectMemberScrollDispArea.x, (int)lSelectMemberScrollDispArea.y, (int)lSelectMemberScrollDispArea.width, (int)lSelectMemberScrollDispArea.height), lPressPos.x, lPressPos.y);
			else if (gUserGroupInfo == 0 && gUserGroupScreen == 0)
            	lUserGroupScrollPos.y = lUserGroupScrollPos.y + ControlF.isMouseMove(PubF.ARect((int)lUserGroupScrollDispArea.x, (int)lUserGroupScrollDispArea.y, (int)lUserGroupScrollDispArea.width, (int)lUserGroupScrollDispArea.height), lPressPos.x, lPressPos.y);
         	else if (gUserGroupInfo == 1)
            	lUserGroupRecordScrollPos.y = lUserGroupRecordScrollPos.y + ControlF.isMouseMove(PubF.ARect((int)lUserGroupRecordScrollDispArea.x, (int)lUserGroupRecordScrollDispArea.y, (int)lUserGroupRecordScrollDispArea.width, (int)lUserGroupRecordScrollDispArea.height), lPressPos.x, lPressPos.y);
	       	else if (gUserGroupInfo == 2)
            	lUserGroupScrollPos.y = lUserGroupScrollPos.y + ControlF.isMouseMove(PubF.ARect((int)lUserGroupScrollDispArea.x, (int)lUserGroupScrollDispArea.y, (int)lUserGroupScrollDispArea.width, (int)lUserGroupScrollDispArea.height), lPressPos.x, lPressPos.y);
            else if (gUserGroupInfo == 3)
            	lUserGroupScrollPos.y = lUserGroupScrollPos.y + ControlF.isMouseMove(PubF.ARect((int)lUserGroupScrollDispArea.x, (int)lUserGroupScrollDispArea.y, (int)lUserGroupScrollDispArea.width, (int)lUserGroupScrollDispArea.height), lPressPos.x, lPressPos.y);
            else if (gUserGroupInfo == 4)
            	gMessageScrollPos.y = gMessageScrollPos.y + ControlF.isMouseMove(PubF.ARect((int)gMessageScrollDispArea.x, (int)gMessageScrollDispArea.y, (int)gMessageScrollDispArea.width, (int)gMessageScrollDispArea.height), lPressPos.x, lPressPos.y);
          	
            // Cleared so later OnGUI calls in the same frame do not apply the same drag again.
            ControlF.gMouseMove = false;
        }
	}
	
	/// <summary>
	/// Resets the client to a state with no group: IDs, pages and cached lists are cleared. It sets
	/// gConfirmQuitGroupProcess so CheckMsgBoxResult leaves the scene once no message box is open.
	/// </summary>
	public static void QuitGroupProcess()
	{
		 PubF.gGRPID = 0;
	     PubF.gGRPPosition = 0;
         gUserGroupScreen = 0;
         gUserGroupInfo = 0;

         gGroupInfo_UserID = 0;
         gGroupInfo_UserName = "";
         gGroupInfo_Name = "";
         gGroupInfo_Member = 0;
         ClearUserGroupList();
         ClearUserGroupRequest();
         gGroupInfo_InviteMemberRefresh = false;
         gGroupInfo_GroupMemberRefresh = false;
         // Moves gGroup_UpdateTime 10 hours into the past; the field starts only 10 minutes back.
         gGroup_UpdateTime = DateTime.Now.AddHours((-10));
		
		gConfirmQuitGroupProcess = true;
	}
	
	/// <summary>
	/// Each pair of codes sorts one column, with odd codes passing 1 and even codes passing 2 as
	/// the last argument. Text key arrays pass true, numeric ones false. A code outside 1 to 24
	/// leaves gGroupMember_SortNo as it was.
	/// </summary>
	public static void SortGroupMemberList(int lSortBy)
	{
		 // The result replaces gGroupMember_SortNo, so a reference to the old array taken earlier
		 // no longer reflects the order.
		 if (lSortBy == 1)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_Position, gGroupMember_SortNo, false,1);
		 else if (lSortBy == 2)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_Position, gGroupMember_SortNo, false,2);
		 else if (lSortBy == 3)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_SortG1Record, gGroupMember_SortNo, true, 1);
		 else if (lSortBy == 4)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_SortG1Record, gGroupMember_SortNo, true, 2);
		 else if (lSortBy == 5)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_SortCurRecord, gGroupMember_SortNo, true, 1);
		 else if (lSortBy == 6)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_SortCurRecord, gGroupMember_SortNo, true, 2);
		 else if (lSortBy == 7)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_SortRecord, gGroupMember_SortNo, true, 1);
		 else if (lSortBy == 8)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_SortRecord, gGroupMember_SortNo, true, 2);
		 else if (lSortBy == 9)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_SortCupRecord, gGroupMember_SortNo, true, 1);
		 else if (lSortBy == 10)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_SortCupRecord, gGroupMember_SortNo, true, 2);
		 else if (lSortBy == 11)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_NoofFullWin, gGroupMember_SortNo, false, 1);
		 else if (lSortBy == 12)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_NoofFullWin, gGroupMember_SortNo, false, 2);
		 else if (lSortBy == 13)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_NoofTopTrainer, gGroupMember_SortNo, false, 1);
		 else if (lSortBy == 14)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_NoofTopTrainer, gGroupMember_SortNo, false, 2);
		 else if (lSortBy == 15)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_NoofTopHorse, gGroupMember_SortNo, false, 1);
		 else if (lSortBy == 16)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_NoofTopHorse, gGroupMember_SortNo, false, 2);
		 else if (lSortBy == 17)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_CreditsIn, gGroupMember_SortNo, false, 1);
		 else if (lSortBy == 18)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_CreditsIn, gGroupMember_SortNo, false, 2);
		 else if (lSortBy == 19)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_CreditsOut, gGroupMember_SortNo, false, 1);
		 else if (lSortBy == 20)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_CreditsOut, gGroupMember_SortNo, false, 2);
		 else if (lSortBy == 21)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_CoinIn, gGroupMember_SortNo, false, 1);
		 else if (lSortBy == 22)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_CoinIn, gGroupMember_SortNo, false, 2);
		 else if (lSortBy == 23)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_CoinOut, gGroupMember_SortNo, false, 1);
		 else if (lSortBy == 24)
		 	gGroupMember_SortNo = PubF.SortArray(gGroupMember_CoinOut, gGroupMember_SortNo, false, 2);
	}
	
	/// <summary>
	/// Stores one message in the ring, newest first, and scrolls the chat back to the top.
	/// </summary>
	public static void InsertMessage(string lDateTime, string lDetail, long lUserID, string lUserName)
	{
		String lTemp="";
		// Four fields, each followed by PubF.gSep, so the record ends with a separator;
		// Draw_Message splits it with PubF.getData2.
		lTemp=lTemp+lDateTime+PubF.gSep;
		lTemp=lTemp+lDetail+PubF.gSep;
		lTemp=lTemp+PubF.CStr(lUserID)+PubF.gSep;
		lTemp=lTemp+lUserName+PubF.gSep;

		// Steps back one slot, wrapping from 1 to 100. Example: CurNo 1 becomes 0, then 100, and
		// the oldest message there is overwritten.
		gMessage_CurNo=gMessage_CurNo-1;
		if (gMessage_CurNo <= 0)
			gMessage_CurNo = gMessage_Detail.Length - 1;

		gMessage_Detail [gMessage_CurNo]=lTemp; 

		// Scrolling to the top shows the new message, since it is drawn first.
		gMessageScrollPos.y=0;
	}
	
	/// <summary>
	/// Opens the create box only when PubF.gUserG1 is at least 3. Example: 2 shows Group_Create3G1
	/// and the box stays closed.
	/// </summary>
	public virtual void PrepareInputGroupName()
	{
		bool lSet = true;
		if (PubF.gUserG1 < 3)
		{		
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_Create3G1"),1);
			lSet = false;
		}
		if (lSet == true)
		{
			gInputGroupName = "";
			gUserGroupScreen = 1;
		}
	}
	
	public virtual void PrepareCreate()
	{
		bool lSet = true;

        // Character check first, then LangF.CheckUserNameValid, whose failure is reported with
        // Group_NameTooLong. Only one message is shown.
        if (!PubF.CheckInvalidChar(gInputGroupName))
        {
            MsgBoxF.Start_MsgBox(TxtF.getMsg("InputCode_Invalid"), 1);
            lSet = false;
        }
        else if (!LangF.CheckUserNameValid(gInputGroupName))
        {
            MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_NameTooLong"), 1);
            lSet = false;
        }

        if (lSet == true)
        {
			// The box closes before N02 starts, so no second press can reach its yes button.
			gUserGroupScreen = 0;
            NetProcessF.gNetProcessStart = true;
            NetProcessF.gConnectType = "N02";
        }

	}
	
	/// <summary>
	/// Starts N03 for the group in gGroupAddRequestID, which MouseUp has just set.
	/// </summary>
	public virtual void PrepareAddRequest()
	{
		bool lSet = true;
        if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "N03";
        }
	}
	
	
	/// <summary>
	/// Stores the notice first, then starts N06.
	/// </summary>
	public static void PrepareChangeInfo(string lMessage)
	{
		bool lSet = true;
        if (lSet == true)
        {
			gGroupChangeInfo_PrivateNotice=lMessage;
            NetProcessF.gNetProcessStart = true;
            NetProcessF.gConnectType = "N06";
        }
	}
	
	/// <summary>
	/// With the request list cached, it opens page 2 at once; otherwise it starts N04.
	/// </summary>
	public static void PrepareGroupRequestList()
	{
		bool lSet = true;
		bool lTemp = true;
		
		if (lTemp == lSet)
        if (gGroupInfo_InviteMemberRefresh == true)
            gUserGroupInfo = 2;
        else
        {
	        NetProcessF.gNetProcessStart = true;
	        NetProcessF.gConnectType = "N04";
        }
	}
	
	/// <summary>
	/// Refuses when members have reached PubF.gMaxMember; otherwise it starts N05 for
	/// gGroupRequestAccept_UserID.
	/// </summary>
	public static void PrepareRequestAccept()
	{
		bool lSet = true;
		if (gGroupInfo_Member >=PubF.gMaxMember)
		{
			lSet=false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_MemberFull",PubF.CStr(PubF.gMaxMember)),1);
		}
        if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "N05";
        }
	}

	/// <summary>
	/// Starts N07 for gGroupRequestDelete_UserID.
	/// </summary>
	public static void PrepareRequestDelete()
	{
		bool lSet = true;
        if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "N07";
        }
	}

	/// <summary>
	/// The typed ID must be exactly 9 characters and pass PubF.CheckMemberID. It is then stored as
	/// the accept target and sent with N05, the same request used for accepting a join request.
	/// </summary>
	public static void PrepareInviteFromGRPID()
	{
		bool lSet = true;
		if (PubF.Len(gInputUserID) != 9)
		{
			lSet = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_IDError"),1);
		}
		else if (PubF.CheckMemberID(gInputUserID) == false)
		{
			lSet = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_IDError"),1);
		}

        if (lSet == true)
        {
			// PubF.Val turns the text into a number before the cast to long.
			gGroupRequestAccept_UserID = (long)PubF.Val(gInputUserID);
            NetProcessF.gNetProcessStart = true;
            NetProcessF.gConnectType = "N05";
	
        }
	}
	
	/// <summary>
	/// Shows the cached member list or asks for it with N08. The fight member picker also calls
	/// this to make sure the list is loaded.
	/// </summary>
	public static void PrepareMemberList()
	{
		bool lSet = true;
		bool lTemp = true;		
		
		if (lTemp == lSet)
        if (gGroupInfo_GroupMemberRefresh == true)
        {
            // While the picker is open the page stays where it is, so the picker overlays the page
            // it was opened from.
            if (gGroupChampFightSelectMember==false)
            gUserGroupInfo = 3;
        }
        else
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "N08";
        }

	}
	
	/// <summary>
	/// Starts N10 for gGroupLeaderQuitMember_UserID after a yes in CheckMsgBoxResult.
	/// </summary>
	public static void PrepareLeaderDeleteMember()
	{
		bool lSet = true;
        if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "N10";
        }
	}
	
	/// <summary>
	/// Starts N11 after the quit confirmation returns yes.
	/// </summary>
	public static void PrepareQuitGroup()
	{
		bool lSet = true;
        if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "N11";
        }
	}
	
	/// <summary>
	/// Empty fields count as "0". At least one amount must be positive, both must pass
	/// PubF.CheckMemberID, and neither may exceed the group balance. Only the first failing check
	/// shows a message.
	/// </summary>
	public static void PrepareMemberPaid()
	{
		bool lSet = true;
		if (gGroupLeaderPaidMember_Credits =="")
			gGroupLeaderPaidMember_Credits = "0";
		if (gGroupLeaderPaidMember_Coin =="")
			gGroupLeaderPaidMember_Coin = "0";
		
		if (PubF.Val(gGroupLeaderPaidMember_Credits) <= 0 && PubF.Val(gGroupLeaderPaidMember_Coin) <=0)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_InputCreditsorCoin"),1);
			lSet = false;
		}
		else if (PubF.CheckMemberID(gGroupLeaderPaidMember_Credits) == false)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_InputCreditsorCoin"),1);
			lSet = false;
		}
		else if (PubF.CheckMemberID(gGroupLeaderPaidMember_Coin) == false)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_InputCreditsorCoin"),1);
			lSet = false;
		}
		else if (PubF.Val(gGroupLeaderPaidMember_Credits) > gGroupInfo_Credits)
		{
			// Example: paying "500" credits when gGroupInfo_Credits is 300 shows
			// Group_CreditsNotEnough with 300.
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_CreditsNotEnough", PubF.CStr(gGroupInfo_Credits)),1);
			lSet = false;
		}
		else if (PubF.Val(gGroupLeaderPaidMember_Coin) > gGroupInfo_Coin)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_CoinNotEnough", PubF.CStr(gGroupInfo_Coin)),1);
			lSet = false;
		}

        if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "N12";
        }
	}
	
	/// <summary>
	/// Starts MSG01 only when the input is not empty.
	/// </summary>
	public static void PrepareMessageSend()
	{
		bool lSet = true;
			
        if (gMessageSendStr == "")
    	    lSet = false;
    	    
        if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "MSG01";
        }
	}
	
	public static void PrepareMessageGet()
	{
		bool lSet = false;
		
		// Fetches on the first visit, when the refresh time is empty, or once that time sorts
		// before the current DateToStr text.
		if (gMessage_RefreshDateTime == "")
			lSet = true;
		else if (gMessage_RefreshDateTime.CompareTo(PubF.DateToStr(DateTime.Now)) <0)
			lSet = true;
		
		if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "MSG02";
        }
	}

	/// <summary>
	/// Starts N13 for gGroupChangeLeader_UserID after a yes.
	/// </summary>
	public static void PrepareChangeLeader()
	{
		bool lSet = true;
		if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "N13";
        }
	}
	
	/// <summary>
	/// Starts N14 with the type stored in gGroupDeleteRecordType.
	/// </summary>
	public static void PrepareDeleteRecord()
	{
		bool lSet = false;
		lSet = true;
		if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "N14";
        }
	}

	public static void PrepareChampInAdd()
	{
		bool lSet = true;
		// A championship may not share its race count with the group's fight. Example: fight at
		// 503 and championship choice 503 is refused.
		if (gGroupTempChampIn_Count == gGroupInfo_ChampFight_Count)
		{
    		MsgBoxF.Start_MsgBox(TxtF.getMsg("Group_ChampFightSetAlready"),1);
    		lSet = false;
		}
            
		if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "N15";
			UnityEngine.Debug.Log("N15");
        }
	}
	
	/// <summary>
	/// Starts N17 after the cancel confirmation returns yes.
	/// </summary>
	public static void PrepareChampInDelete()
	{
		bool lSet = true;
		if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "N17";
			UnityEngine.Debug.Log("N17");
        }
	}
	
	/// <summary>
	/// Shows page 6 from the cache or asks for N16. With no championship set it shows the page at
	/// once; with one at the current race count it asks again once the race number has changed.
	/// </summary>
	public static void PrepareChampInList()
	{
		bool lSet = true;
		
		if (gGroupInfo_ChampIn_Count==0)
			gGroupChampIn_Refresh = true;
		else if (gGroupInfo_ChampIn_Count==RaceF.gRAICount)
		{
			if (gGroupChampIn_Refresh_RacNo != RaceF.gRAIRacNo)
				gGroupChampIn_Refresh = false;
		}
		
		// lSet doubles here as the value true, so this reads "cached"; it is then cleared so no
		// request starts.
		if (gGroupChampIn_Refresh == lSet)
        {
			lSet = false;
            gUserGroupInfo = 6;
        }

		if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "N16";
			UnityEngine.Debug.Log("N16");
        }
	}
	
	/// <summary>
	/// Shows page 8 from the cache or asks for N18; the cache is dropped whenever the race number
	/// has changed.
	/// </summary>
	public static void PrepareChampFightList()
	{
		bool lSet = true;

		if (gGroupChampFightList_Refresh_RacNo != RaceF.gRAIRacNo)
			gGroupChampFightList_Refresh = false;
		
		if (gGroupChampFightList_Refresh == lSet)
        {
			lSet = false;
            gUserGroupInfo = 8;
        }

		if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "N18";
			UnityEngine.Debug.Log("N18");
        }
	}
	
	/// <summary>
	/// Called from CheckMsgBoxResult after a yes. By then MouseUp has set
	/// gGroupTempChampFight_Count, the stake inputs and gGroupTempChampFight_MemberList.
	/// </summary>
	public static void PrepareChampFightAdd()
	{
        NetProcessF.gNetProcessStart = true;
        NetProcessF.gConnectType = "N19";
	}
	
	
	/// <summary>
	/// Called after a yes, with gGroupTempChampFight_GRP_ID, the race count and the member list
	/// already set from the chosen row and the picker.
	/// </summary>
	public static void PrepareChampFightAccept()
	{
        NetProcessF.gNetProcessStart = true;
        NetProcessF.gConnectType = "N21";
	}
	
	/// <summary>
	/// Shows page 9 from the cache or asks for N22. The cache is dropped only once the fight's race
	/// count has been reached and the race number differs.
	/// </summary>
	public static void PrepareChampFightDetail()
	{
		bool lSet = true;

		if (gGroupInfo_ChampFight_Count>=RaceF.gRAICount && gGroupChampFightDetail_Refresh_RacNo != RaceF.gRAIRacNo)
			gGroupChampFightDetail_Refresh = false;
		
		if (gGroupChampFightDetail_Refresh == lSet)
        {
			lSet = false;
            gUserGroupInfo = 9;
        }

		if (lSet == true)
        {
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "N22";
        }
	}
	
	/// <summary>
	/// Opens the choice of the time: 1 for the group's championship, 2 for a challenge. The six
	/// choices are the next 4-hour blocks.
	/// </summary>
	public virtual void PrepareChampSelectTime(int lType)
	{
		// Each choice is the date of RaceF.getDateTimeFromRacCount(gRAICount + lNo), shortened by
		// PubF.Mid(…, 1, 16).
		for (int lNo = 1; lNo < lChampSelectTimeStr.Length; lNo++)
			lChampSelectTimeStr[lNo] = PubF.Mid(PubF.DateToStr(RaceF.getDateTimeFromRacCount(RaceF.gRAICount + lNo)), 1, 16);
		gGroupChampSelectTime = lType;
	}

	/// <summary>
	/// Opens the choice of the members who race in a fight, none chosen; the member list is read
	/// first when it is not loaded.
	/// </summary>
	public static void PrepareChampSelectMember()
	{
		// Clears the picks by member slot, over the full length of gGroupMember_Select.
		for (int lNo = 1; lNo < gGroupMember_Select.length; lNo++)
			gGroupMember_Select[lNo] = false;
		gGroupChampFightSelectMember = true;
		// The picker flag is set before PrepareMemberList, so a cached list leaves gUserGroupInfo
		// unchanged.
		PrepareMemberList();
	}
	
	/// <summary>
	/// Counts the picked members and rebuilds the comma-separated ID list in display order.
	/// Example: rows with IDs 101 and 205 picked give "101,205" and return 2.
	/// </summary>
	public virtual int CheckSelectMember()
	{
		int lCount=0;
		// Cleared first, so the list always matches the count returned.
		gGroupTempChampFight_MemberList="";
		
    	for (int lNo = 1; lNo < gGroupMember_UserID.length; lNo++)
    	{
        	if ((bool)gGroupMember_Select[(int)gGroupMember_SortNo[lNo]] == true)
        	{
        		if (gGroupTempChampFight_MemberList != "")
        			gGroupTempChampFight_MemberList+=",";
        		gGroupTempChampFight_MemberList+=PubF.CStr(gGroupMember_UserID[(int)gGroupMember_SortNo[lNo]]);
        		lCount++;
        	}
    	}
    	Debug.Log("gGroupTempChampFight_MemberList=" + gGroupTempChampFight_MemberList);
		return lCount;
	}

    
    /// <summary>
    /// Pages 0 and 1 leave the scene, page 9 returns to 8, and every other page returns to the info
    /// page, or to the group list when the player has no group.
    /// </summary>
    public virtual void Back_Process()
    {
        if (gUserGroupInfo == 0 || gUserGroupInfo == 1)
            LoadingBoxF.BackScene(1);
        else if (gUserGroupInfo == 9)
            gUserGroupInfo = 8;
        else if (PubF.gGRPID == 0)
            gUserGroupInfo = 0;
        else gUserGroupInfo = 1;
    }

	/// <summary>
	/// Calls ClearPublicTexture when Unity destroys the component.
	/// </summary>
	public virtual void OnDestroy()
	{
		this.ClearPublicTexture();
		
	}
}
