/*
 * Runs the ranch screen as a Unity immediate-mode GUI: OnGUI redraws the current sub-screen every
 * frame, then polls pending confirmation boxes and dispatches mouse moves, presses and releases.
 * gRanchScreen picks the view, and the Draw_* methods rebuild the button rects that MouseDown and
 * MouseUp hit-test later in the same frame. The horse list lives in static parallel arrays that
 * share one index, with slot 0 kept as a placeholder and gRanchSortNo mapping each display row to
 * a record. Actions that need the server only set NetProcessF.gNetProcessStart and a gConnectType
 * code. Confirmations set an l-flag that CheckMsgBoxResult clears once the message box closes.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class RanchF : MonoBehaviour
{
	/// <summary>
	/// Pointer position of the latest down, up or move event; MouseDown, MouseUp and MouseMove each
	/// overwrite it before they hit-test.
	/// </summary>
	public Vector2 lPressPos;
	/// <summary>
	/// Set once a release has been handled so every later check in MouseUp skips; MouseUp resets it
	/// at its start.
	/// </summary>
	public bool isPress;
	/// <summary>
	/// Active sub-screen: 0 main buttons (plus the combine list when gRanchCombineMode is set), 2
	/// transfer dialog, 4 name input, 5 horse list. OnGUI, MouseDown, MouseUp and MouseMove all
	/// branch on it.
	/// </summary>
	[NonSerialized]
	public static int gRanchScreen;
	/// <summary>
	/// Plan number stored by PrepareHorseAddSpace just before it starts the H04 request.
	/// </summary>
	[NonSerialized]
	public static int gHorseAddSpacePlan;
	/// <summary>
	/// True while the combine picker is open; PrepareCombineHorseList sets it, and the back, buy,
	/// list-refresh and combine-no buttons clear it.
	/// </summary>
	[NonSerialized]
	public static bool gRanchCombineMode;
	/// <summary>
	/// Column page of the horse list, cycling 1, 2, 1 on the page button; page 1 shows grade,
	/// distance, sex, age and transfer columns, page 2 breeding state, running method and parents.
	/// </summary>
	public int lRanchPage = 1;
	/// <summary>
	/// Hit rects for the buttons; most are overwritten by the Draw_* methods each frame, so a value
	/// set elsewhere lasts only until the next draw of that button.
	/// </summary>
	public Rect ButBack;
	public Rect ButPage;
	public Rect ButBuyHorse;
	public Rect ButBornHorse;
	public Rect ButHorseExchange;
	public Rect ButNewHorse;
	public Rect ButHelp;
	public Rect ButHorseToRace;
	public Rect ButHorseToFriend;
	public Rect ButHorseToDelete;
	public Rect ButSortName;
	public Rect ButSortGrade;
	public Rect ButSortDistance;
	public Rect ButSortSex;
	public Rect ButSortRunningMethod;
	public Rect ButSortFather;
	public Rect ButSortMother;
	public Rect ButSortBorn;
	public Rect ButCombineYes;
	public Rect ButCombineNo;
	public Rect ButTransferYes;
	public Rect ButTransferNo;
	public Rect ButConfirmInputName;
	public Rect ButCloseInputName;
	public Rect ButRanchHorseList;
	public Rect ButRanchHorseListClose;
	/// <summary>
	/// Pressed-state flags set in MouseDown and passed to the draw calls so the button under the
	/// pointer is drawn pressed.
	/// </summary>
	public bool lMDBack;
	public bool lMDPage;
	public bool lMDBuyHorse;
	public bool lMDBornHorse;
	public bool lMDHorseExchange;
	public bool lMDNewHorse;
	public bool lMDHelp;
	public bool lMDHorseToRace;
	public bool lMDHorseToBorn;
	public bool lMDHorseToFriend;
	public bool lMDHorseToDelete;
	public bool lMDCombineYes;
	public bool lMDCombineNo;
	public bool lMDTransferYes;
	public bool lMDConfirmInputName;
	public bool lMDRanchHorseList;
	/// <summary>
	/// Filled by LoadPrivateTexture; the names that end in PubF.gLangStr select the file for the
	/// current language.
	/// </summary>
	public Texture2D TexPT_BG;
	public Texture2D TexRH_bar_selected_light;
	public Texture2D TexRH_btn_buy_horse;
	public Texture2D TexRH_btn_exchange;
	public Texture2D TexRH_btn_mating;
	public Texture2D TexPT_btn_horse_data;
	public Texture2D TexRH_btn_to_horse_room;
	public Texture2D TexRH_btn_to_friend;
	public Texture2D TexBR_arrow_down;
	public Texture2D TexBR_arrow_up;
	public Texture2D TexMA_style_arrow1;
	public Texture2D TexMA_memu_table_btn_2;
	public Texture2D TexBN_btn_blood_relationship;
	public Texture2D TexBN_btn_blood_relationship_2;
	public Texture2D TexBE_bet_bar_4_tick;
	public Texture2D TexBE_bet_bar_4_cross;
	public Texture2D TexMA_style_sign_bg;
	public Texture2D TexRH_btn_horse_data_overseas;
	public Texture2D TexRH_memu_table_btn_9;
	public bool lConnectRanchList = true;
	/// <summary>
	/// Scroll state of the combine list; the content height is set to 60 per candidate in
	/// PrepareCombineHorseList, and the display rect is moved to the drawn box in Draw_CombineList.
	/// </summary>
	public Vector2 lCombineScrollPos = Vector2.zero;
	public Rect lCombineScrollArea = new Rect(0, 0, 810, 0);
	public Rect lCombineScrollDispArea = new Rect(0, 132, 831, 354);
	/// <summary>
	/// Static parallel arrays, one entry per horse record, pushed, removed and cleared together by
	/// PushRanchList, DeleteRanchList and ClearRanchList so one index reaches every field of a
	/// record. Index 0 is a placeholder and every loop starts at 1. Being static, they are not tied
	/// to this component instance.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchID = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchHHCNo = new UnityScript.Lang.Array();
	/// <summary>
	/// Maps display row to record index: row i shows record gRanchSortNo[i]. SortRanchList replaces
	/// this array while the data arrays keep their own order.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchSortNo = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchName = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchGrade = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchGradePer = new UnityScript.Lang.Array();
	/// <summary>
	/// Numeric key for sort codes 4 and 5, pushed as a float; the stars are drawn from gRanchGrade
	/// and gRanchGradePer instead.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchSortGrade = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchSex = new UnityScript.Lang.Array();
	/// <summary>
	/// Numeric sex key for sort codes 8 and 9, while gRanchSex holds the string passed to
	/// getSpecialHorseTex.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchSexInt = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchMinDistance = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchMaxDistance = new UnityScript.Lang.Array();
	/// <summary>
	/// Key for sort codes 6 and 7; the list itself prints gRanchMinDistance and gRanchMaxDistance.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchDistance = new UnityScript.Lang.Array();
	/// <summary>
	/// String of digits; each digit 1 to 4 found in it lights one arrow on list page 2. Sorted as a
	/// string by codes 12 and 13.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchRunningMethod = new UnityScript.Lang.Array();
	/// <summary>
	/// Drives several choices: 1 and 2 both show a breed button, with different textures and page-2
	/// labels. Value 2 also puts a cross in the transfer column and sends the race button to
	/// HorseToBornProcess. Any other value shows the running label.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchBorn = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchNoofMonth = new UnityScript.Lang.Array();
	/// <summary>
	/// A nonzero count blocks sending the horse to a friend, keeps it out of the combine
	/// candidates, and lets HorseToRaceProcess skip the full-stable check.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchCoinChamp_Count = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchHR = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchHair = new UnityScript.Lang.Array();
	/// <summary>
	/// 1 puts a cross in the transfer column on page 1.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchNotTransfer = new UnityScript.Lang.Array();
	/// <summary>
	/// 1 draws the horse name in blue instead of white.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchTransferHorse = new UnityScript.Lang.Array();
	/// <summary>
	/// 1 makes HorseToRaceProcess and DeleteRanchHorseProcess refuse with the Ranch_HorseBid
	/// message.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchStatus = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchFather = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRanchMother = new UnityScript.Lang.Array();
	/// <summary>
	/// Per-row hit rects, indexed by display row rather than record. Draw_RanchList zeroes them all
	/// each frame and refills only visible rows, so a row scrolled out of view cannot be clicked.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array ButRanch = new UnityScript.Lang.Array();
	/// <summary>
	/// Per-row breed-button rects, zeroed like ButRanch and set only for visible rows whose
	/// gRanchBorn is 1 or 2.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array ButBreed = new UnityScript.Lang.Array();
	/// <summary>
	/// Pressed state of each row's breed button, indexed by display row.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gMDBreed = new UnityScript.Lang.Array();
	[NonSerialized]
	public static Vector2 gRanchScrollPos = Vector2.zero;
	/// <summary>
	/// Content rect of the list scroll view; Draw_RanchList sets its height to 60 per entry of
	/// gRanchID, placeholder included.
	/// </summary>
	[NonSerialized]
	public static Rect gRanchScrollArea = new Rect(0, 0, 989, 570);
	[NonSerialized]
	public static Rect gRanchScrollDispArea = new Rect(20, 130, 1010, 570);
	/// <summary>
	/// Selected display row, not record index; 0 means none. Code reads the record as
	/// gRanchSortNo[gRanchSelect].
	/// </summary>
	[NonSerialized]
	public static int gRanchSelect;
	/// <summary>
	/// Current sort code. Each column owns a pair: name 2/3, grade 4/5, distance 6/7, sex 8/9,
	/// running method 12/13, father 20/21, mother 22/23, breeding state 24/25, plus 1 for ID. A
	/// header click switches within its pair.
	/// </summary>
	[NonSerialized]
	public static int gRanchSortBy = 4;
	/// <summary>
	/// Text typed in the transfer dialog; cleared each time the dialog opens from the friend
	/// button.
	/// </summary>
	[NonSerialized]
	public static string gTransferToUserID = string.Empty;
	public Vector3 lTransferHorseVec = new Vector3(0, 0, 0);
	/// <summary>
	/// Each of these confirm flags marks a message box waiting for its answer. CheckMsgBoxResult
	/// acts on gMessageResult and clears the flag once gMessageMode is back at 0.
	/// </summary>
	public bool lConfirmRetire;
	public bool lConfirmHorseToRace;
	public bool lConfirmHorseToBorn;
	public bool lComfirmAddSpace;
	/// <summary>
	/// Fee shown on the combine yes button: PubF.gCombineHorseCoin when any candidate is picked,
	/// otherwise 0. PrepareCombineHorse reads 0 as nothing picked.
	/// </summary>
	public int lCombineTempCoin;
	public int lCombineTempGradePer;
	/// <summary>
	/// IDs of the picked horses for the B09 request, written to slots 1 to 5; PrepareCombineHorse
	/// never writes slot 0.
	/// </summary>
	[NonSerialized]
	public static long[] gRanchCombineURRNo = new long[6];
	public Vector3 linputnameVec = new Vector3(0, 0, 0);
	/// <summary>
	/// Name edited on screen 4, prefilled with the selected horse's name before that screen opens.
	/// </summary>
	[NonSerialized]
	public static string gInputHorseName = string.Empty;
	/// <summary>
	/// Per-instance parallel arrays holding copies of the combine candidates, with the same
	/// placeholder slot 0 as the ranch arrays; PrepareCombineHorseList rebuilds all of them
	/// together.
	/// </summary>
	public UnityScript.Lang.Array lCombineNo = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineID = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineHHCNo  = new UnityScript.Lang.Array();
	/// <summary>
	/// Gives the candidate index shown on each combine display row; SortCombineList replaces it.
	/// </summary>
	public UnityScript.Lang.Array lCombineSortNo = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineName = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineGrade = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineGradePer = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineSortGrade = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineSex = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineSexInt = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineMinDistance = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineMaxDistance = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineDistance = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineRunningMethod = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineFather = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineMother = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineBorn = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineNoofMonth = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineCoinChamp_Count = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineHR = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineHair = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineNotTransfer = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineTransferHorse = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lCombineStatus = new UnityScript.Lang.Array();
	/// <summary>
	/// Pick flag per candidate; CombineHorseSelect stops a sixth pick.
	/// </summary>
	public UnityScript.Lang.Array lCombineSelect = new UnityScript.Lang.Array();
	/// <summary>
	/// Row hit rects of the combine list, rebuilt from scratch in every Draw_CombineList with one
	/// zero rect per row that is replaced only when the row is visible.
	/// </summary>
	public UnityScript.Lang.Array ButCombine = new UnityScript.Lang.Array();
	/// <summary>
	/// ID of the horse the picks are combined into, taken from the selected ranch row.
	/// </summary>
	[NonSerialized]
	public static long gRanchCombineToURRNo;
	public string lRanchCombineToName = string.Empty;
	public int lRanchCombineToGrade = 0;
	public bool lConfirmMixHorse;
	public bool lConfirmAddBornSpace;
	public AudioClip AudBGMusic;
	
	public virtual void Start()
	{
		Init();
	}
	
	public virtual void Init()
	{
		SoundF.Prepare_AudioChannel(2);
		// Loaded here and requested in Update, which asks SoundF to play it on channel 1 with
		// looping every frame.
		AudBGMusic = (AudioClip) Resources.Load("menu02_22050_stereo", typeof(AudioClip));
		Init_Button();
		LoadPrivateTexture();
		LoadPublicTexture();
		// The flag is static, so it is cleared here to keep a combine session from a previous
		// visit out of this one.
		gRanchCombineMode = false;
		// During the tutorial the screen opens directly on the horse list, sorted by grade with
		// code 4.
		if (PubF.gNewUser > 0)
		{
			gRanchSortBy = 4;
			gRanchScreen = 5;
		}
	}
	
	public virtual void Init_Button()
	{
		// Clears held input axes from the previous scene, and turns multi-touch off so a single
		// pointer drives the buttons.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		// Starting rects only; Draw_CombineList and Draw_TransferHorse overwrite these four when
		// they draw.
		ButCombineYes = new Rect(PubF.ALeft(540), PubF.ATop(515), PubF.AWidth(144), PubF.AHeight(53));
		ButCombineNo = new Rect(PubF.ALeft(726), PubF.ATop(515), PubF.AWidth(78), PubF.AHeight(53));
		ButTransferYes = new Rect(PubF.ALeft(572), PubF.ATop(252), PubF.AWidth(144), PubF.AHeight(53));
		ButTransferNo = new Rect(PubF.ALeft(676), PubF.ATop(48), PubF.AWidth(80), PubF.AHeight(80));
	}
	
	public virtual void LoadPrivateTexture()
	{
		// Files with PubF.gLangStr appended come in one version per language; the rest are shared.
		TexPT_BG = (Texture2D) Resources.Load("LC_main_bg");
		TexRH_bar_selected_light = (Texture2D) Resources.Load("RH_bar_selected_light");
		TexRH_btn_buy_horse = (Texture2D) Resources.Load("RH_btn_buy_horse" + PubF.gLangStr);
		TexRH_btn_exchange = (Texture2D) Resources.Load("RH_btn_exchange" + PubF.gLangStr);
		TexRH_btn_mating = (Texture2D) Resources.Load("RH_btn_mating" + PubF.gLangStr);
		TexPT_btn_horse_data = (Texture2D) Resources.Load("PT_btn_horse_data" + PubF.gLangStr);
		TexRH_btn_to_horse_room = (Texture2D) Resources.Load("RH_btn_to_horse_room" + PubF.gLangStr);
		TexRH_btn_to_friend = (Texture2D) Resources.Load("RH_btn_to_friend" + PubF.gLangStr);
		TexBR_arrow_down = (Texture2D) Resources.Load("BR_arrow_down");
		TexBR_arrow_up = (Texture2D) Resources.Load("BR_arrow_up");
		TexMA_style_arrow1 = (Texture2D) Resources.Load("MA_style_arrow1");
		TexMA_memu_table_btn_2 = (Texture2D) Resources.Load("MA_memu_table_btn_2" + PubF.gLangStr);
		TexBN_btn_blood_relationship = (Texture2D) Resources.Load("BN_btn_blood_relationship");
		TexBN_btn_blood_relationship_2 = (Texture2D) Resources.Load("BN_btn_blood_relationship_2");
		TexBE_bet_bar_4_tick = (Texture2D) Resources.Load("BE_bet_bar_4_tick");
		TexBE_bet_bar_4_cross = (Texture2D) Resources.Load("BE_bet_bar_4_cross");
		TexMA_style_sign_bg = (Texture2D) Resources.Load("MA_style_sign_bg");
		TexRH_btn_horse_data_overseas = (Texture2D) Resources.Load("RH_btn_horse_data_overseas" + PubF.gLangStr);
		TexRH_memu_table_btn_9 = (Texture2D) Resources.Load("RH_memu_table_btn_9" + PubF.gLangStr);
	}
	
	public virtual void LoadPublicTexture()
	{
	}
	
	public virtual void ClearPublicTexture()
	{
		// Called from OnDestroy; here it only writes a log line.
		Debug.Log("RanchF.ClearPublicTexture");
	}
	
	public virtual void Update()
	{
		// The background loop is requested every frame. gMouseMove is re-armed here so MouseMove
		// applies at most one drag step per frame, though Unity calls OnGUI several times per
		// frame.
		SoundF.SoundPlay(1, AudBGMusic, SoundF.gBGMusicVolume, true);
		ControlF.gMouseMove = true;
	}
	
	public virtual void OnGUI()
	{
		// Milliseconds since the last frame, passed on to animated draw calls such as DrawQty and
		// the tutorial button highlights.
		PubF.gTimeElapsed = Time.deltaTime * 1000;
		PubF.CheckSystemProcess();
		// Drawn back to front: top bar, main buttons, then the overlay of the current screen, then
		// the shared public box over all of them.
		Draw_BG();
		Draw_Main();
		// Screen 0 without combine mode, and any value not listed, draws only the main buttons.
		if (gRanchScreen == 0 && gRanchCombineMode)
		{
			Draw_CombineList();
		}
		else if (gRanchScreen == 2)
		{
			Draw_TransferHorse();
		}
		else if (gRanchScreen == 4)
		{
			Draw_InputName();
		}
		else if (gRanchScreen == 5)
		{
			Draw_RanchList();
		}
		PubF.Draw_PublicBox(PubF.gDefaultColor);
		// Polled every frame, so a box answer is acted on in the first frame after the box closes.
		CheckMsgBoxResult();
		// Tutorial step 3 shows one hint and advances to step 4, which CheckNewUserButton then
		// limits to the page button.
		if (!PubF.gSystemProcessing && PubF.gNewUser == 3)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_SeeHorse"), 1);
			PubF.gNewUser = 4;
		}
		// Input is ignored while a system process runs. Only presses and releases pass through the
		// tutorial gate; drag scrolling does not.
		if (!PubF.gSystemProcessing)
		{
			MouseMove();
			if (CheckNewUserButton())
			{
				MouseDown();
				MouseUp();
			}
		}
	}
	
	public virtual bool CheckNewUserButton()
	{
		bool read = true;
		// Outside the tutorial every click passes. Step 4 allows only the page button, step 5 only
		// the race or name-confirm button, and any other tutorial step blocks every press and
		// release.
		if (PubF.gNewUser > 0)
		{
			// Uses the position of the current GUI event, so the gate is decided before MouseDown
			// or MouseUp reads its own event.
			float lMouseX = ControlF.gMouseEvent.mousePosition.x;
			float lMouseY = ControlF.gMouseEvent.mousePosition.y;
			bool lAllowed = (PubF.gNewUser == 4 && ControlF.isMouseDown(ButPage, lMouseX, lMouseY))
				|| (PubF.gNewUser == 5 && ControlF.isMouseDown(ButHorseToRace, lMouseX, lMouseY))
				|| (PubF.gNewUser == 5 && ControlF.isMouseDown(ButConfirmInputName, lMouseX, lMouseY));
			if (!lAllowed)
			{
				read = false;
			}
		}
		return read;
	}
	
	public virtual void CheckMsgBoxResult()
	{
		// Connection retry runs every frame it is flagged, independent of the confirmations below.
		if (NetProcessF.gConnectRetry)
		{
			NetProcessF.ConnectionRetry();
		}
		// gMessageMode 0 means the box has closed and result 1 is the accepted answer. The flag is
		// cleared on either answer, so each confirmation is handled exactly once.
		if (lConfirmRetire && MsgBoxF.gMessageMode == 0)
		{
			if (MsgBoxF.gMessageResult == 1)
			{
				NetProcessF.gNetProcessStart = true;
				NetProcessF.gConnectType = "B04";
			}
			lConfirmRetire = false;
		}
		if (lConfirmHorseToRace && MsgBoxF.gMessageMode == 0)
		{
			// Accepting does not send anything yet: it prefills the name and opens screen 4, and
			// PrepareHorseToRace sends B08 later.
			if (MsgBoxF.gMessageResult == 1)
			{
				object read_ = gRanchName[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])];
				if (!(read_ is string))
				{
					read_ = RuntimeServices.Coerce(read_, typeof(string));
				}
				gInputHorseName = (string) read_;
				gRanchScreen = 4;
			}
			lConfirmHorseToRace = false;
		}
		if (lConfirmHorseToBorn && MsgBoxF.gMessageMode == 0)
		{
			if (MsgBoxF.gMessageResult == 1)
			{
				NetProcessF.gNetProcessStart = true;
				NetProcessF.gConnectType = "B13";
			}
			lConfirmHorseToBorn = false;
		}
		if (lComfirmAddSpace && MsgBoxF.gMessageMode == 0)
		{
			// Accepting hands over to AddSpaceF; no request is started from here.
			if (MsgBoxF.gMessageResult == 1)
			{
				AddSpaceF.Start_HorseAddSpace();
			}
			lComfirmAddSpace = false;
		}
		if (lConfirmMixHorse && MsgBoxF.gMessageMode == 0)
		{
			// Builds the candidates for the selected horse; combine mode turns on only if at least
			// one exists.
			if (MsgBoxF.gMessageResult == 1)
			{
				PrepareCombineHorseList();
			}
			lConfirmMixHorse = false;
		}
		if (lConfirmAddBornSpace && MsgBoxF.gMessageMode == 0)
		{
			// This box is opened with type 13 by HorseToBornProcess and its accept answer is 9,
			// not 1. Coins are checked again here before B16 is sent.
			if (MsgBoxF.gMessageResult == 9)
			{
				if (PubF.gCoin < PubF.gRanchAddBornSpaceCoin)
				{
					MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
				}
				else
				{
					NetProcessF.gNetProcessStart = true;
					NetProcessF.gConnectType = "B16";
				}
			}
			lConfirmAddBornSpace = false;
		}
	}
	
	public virtual void Draw_BG()
	{
		PubF.Draw_TopBar(1, true, 1, RaceF.gRAIGroup, RaceF.gRAIRacNo);
	}
	
	public virtual void Draw_Main()
	{
		// Each DrawButtonDown returns the rect it drew at, which becomes that button's hit rect
		// for this frame.
		ButBack = DrawF.DrawButtonDown(PubF.TexPT_backButton2, (int) PubF.gLButton1.xMin, (int) PubF.gLButton1.yMin, lMDBack);
		ButBuyHorse = DrawF.DrawButtonDown(TexRH_btn_buy_horse, (int) PubF.gLButton2.xMin, (int) PubF.gLButton2.yMin, lMDBuyHorse);
		ButBornHorse = DrawF.DrawButtonDown(TexRH_btn_mating, (int) PubF.gLButton3.xMin, (int) PubF.gLButton3.yMin, lMDBornHorse);
		ButRanchHorseList = DrawF.DrawButtonDown(TexRH_btn_horse_data_overseas, (int) PubF.gLButton4.xMin, (int) PubF.gLButton4.yMin, lMDRanchHorseList);
		ButHorseExchange = DrawF.DrawButtonDown(TexRH_btn_exchange, (int) PubF.gLButton5.xMin, (int) PubF.gLButton5.yMin, lMDHorseExchange);
		// Shows the count of new horses on the list button.
		if (PubF.gNewHorse > 0)
		{
			PubF.DrawQty(PubF.gNewHorse, (int) PubF.gLButton4.xMin, (int) (PubF.gLButton4.yMin + 15), PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
		}
	}
	
	public virtual void Draw_RanchList()
	{
		int i = 0;
		float Transferable = 0;
		int w = 0;
		DrawF.Draw_Dark_BG();
		// Draw_NewBox returns the box layout; its z and w give the position of the close button.
		Vector4 lDispBox = DrawF.Draw_NewBox(1, 10, 60, 1010, 650, true, TxtF.User_HorseReady, false);
		ButRanchHorseListClose = PubF.ARect((int) lDispBox.z, (int) lDispBox.w, 46, 46);
		// Rows start 110 below the box top, under the title and the column headings drawn at +50.
		gRanchScrollDispArea = new Rect(lDispBox.x + 10, lDispBox.y + 110, 1010, 530);
		// 60 per entry including the placeholder, e.g. 4 horses make 5 entries and a content
		// height of 300.
		gRanchScrollArea.height = gRanchID.length * 60;
		// The widths set here fill gHeaderLeft and gHeaderWidth, which the sort arrows, row cells
		// and breed buttons read by column index.
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(TxtF.Race_HorseNo, 70);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon, 280);
		if (lRanchPage == 1)
		{
			PubF.SetHeaderArr(TxtF.Horse_Grade, 230);
			PubF.SetHeaderArr(TxtF.Horse_ShortDistance, 170);
			PubF.SetHeaderArr(TxtF.Horse_Sex, 80);
			PubF.SetHeaderArr(TxtF.Horse_Age, 76);
			PubF.SetHeaderArr(TxtF.Horse_AllowTransfer, 84);
		}
		else if (lRanchPage == 2)
		{
			PubF.SetHeaderArr(TxtF.Horse_BreedType, 100);
			PubF.SetHeaderArr(TxtF.Race_RunningMethod, 110);
			PubF.SetHeaderArr(TxtF.Horse_Father, 215);
			PubF.SetHeaderArr(TxtF.Horse_Mother, 215);
		}
		PubF.Draw_New_Bar_Heading(3, (int) (lDispBox.x + 10), (int) (lDispBox.y + 50));
		// The arrow shows which code of the column's pair is active; the returned rect is the
		// column's sort hit area.
		ButSortName = PubF.DrawNewSimpleSortArrow((int) (lDispBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[1])), (int) (lDispBox.y + 50), PubF.ObjVal(PubF.gHeaderWidth[1]), 60, gRanchSortBy == 2, gRanchSortBy == 3);
		if (lRanchPage == 1)
		{
			ButSortGrade = PubF.DrawNewSimpleSortArrow((int) (lDispBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[2])), (int) (lDispBox.y + 50), PubF.ObjVal(PubF.gHeaderWidth[2]), 60, gRanchSortBy == 4, gRanchSortBy == 5);
			ButSortDistance = PubF.DrawNewSimpleSortArrow((int) (lDispBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[3])), (int) (lDispBox.y + 50), PubF.ObjVal(PubF.gHeaderWidth[3]), 60, gRanchSortBy == 6, gRanchSortBy == 7);
			ButSortSex = PubF.DrawNewSimpleSortArrow((int) (lDispBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[4])), (int) (lDispBox.y + 50), PubF.ObjVal(PubF.gHeaderWidth[4]), 60, gRanchSortBy == 8, gRanchSortBy == 9);
		}
		else if (lRanchPage == 2)
		{
			ButSortBorn = PubF.DrawNewSimpleSortArrow((int) (lDispBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[2])), (int) (lDispBox.y + 50), PubF.ObjVal(PubF.gHeaderWidth[2]), 60, gRanchSortBy == 24, gRanchSortBy == 25);
			ButSortRunningMethod = PubF.DrawNewSimpleSortArrow((int) (lDispBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[3])), (int) (lDispBox.y + 50), PubF.ObjVal(PubF.gHeaderWidth[3]), 60, gRanchSortBy == 12, gRanchSortBy == 13);
			ButSortFather = PubF.DrawNewSimpleSortArrow((int) (lDispBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[4])), (int) (lDispBox.y + 50), PubF.ObjVal(PubF.gHeaderWidth[4]), 60, gRanchSortBy == 20, gRanchSortBy == 21);
			ButSortMother = PubF.DrawNewSimpleSortArrow((int) (lDispBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[5])), (int) (lDispBox.y + 50), PubF.ObjVal(PubF.gHeaderWidth[5]), 60, gRanchSortBy == 22, gRanchSortBy == 23);
		}
		// Inside the scroll view, positions are design units scaled by this matrix and row i sits
		// at y 60*(i-1). The hit rects below are built in screen terms instead: box offset added,
		// scroll offset subtracted.
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		gRanchScrollPos = GUI.BeginScrollView(gRanchScrollDispArea, gRanchScrollPos, gRanchScrollArea, false, false);
		i = 1;
		// Every row rect is zeroed first, so a row skipped below keeps no rect from an earlier
		// frame.
		while (i < gRanchID.length)
		{
			ButRanch[i] = PubF.ARect(0, 0, 0, 0);
			ButBreed[i] = PubF.ARect(0, 0, 0, 0);
			i++;
		}
		i = 1;
		while (i < gRanchID.length)
		{
			// Skips rows wholly outside the view; row i spans (i-1)*60 to i*60. With scroll 130
			// and height 530, row 2 (60 to 120) is skipped and row 3 (120 to 180) drawn. Row 12
			// (from 660) is drawn because 660 is not below 660, and row 13 (from 720) is skipped.
			if (gRanchScrollPos.y > i * 60 || gRanchScrollPos.y + gRanchScrollDispArea.height < (i - 1) * 60)
			{
			}
			else
			{
				w = 0;
				// Record index for this display row: field values are read through it, while the
				// row number, highlight and rects use i.
				Transferable = RuntimeServices.UnboxSingle(gRanchSortNo[i]);
				// Column 0 shows the display position, not the record ID.
				PubF.SetDetailArr(0, PubF.CStr(i), 3, Color.white, 4);
				if (RuntimeServices.EqualityOperator(gRanchTransferHorse[(int) Transferable], 1))
				{
					int lTransferNameCol = 1;
					object read = gRanchName[(int) Transferable];
					if (!(read is string))
					{
						read = RuntimeServices.Coerce(read, typeof(string));
					}
					PubF.SetDetailArr(lTransferNameCol, (string) read, 1, Color.blue, 3);
				}
				else
				{
					int lNameCol = 1;
					object read2 = gRanchName[(int) Transferable];
					if (!(read2 is string))
					{
						read2 = RuntimeServices.Coerce(read2, typeof(string));
					}
					PubF.SetDetailArr(lNameCol, (string) read2, 1, Color.white, 3);
				}
				if (lRanchPage == 1)
				{
					int lSexCol = 4;
					object read3 = gRanchSex[(int) Transferable];
					if (!(read3 is string))
					{
						read3 = RuntimeServices.Coerce(read3, typeof(string));
					}
					PubF.SetDetailArr(lSexCol, PubF.getSpecialHorseTex((string) read3, RuntimeServices.UnboxInt32(gRanchHR[(int) Transferable])));
					PubF.SetDetailArr(5, PubF.getHorseAge(RuntimeServices.UnboxInt32(gRanchNoofMonth[(int) Transferable])), 3, Color.yellow, 4);
					// Cross when the breeding state is 2 or the not-transfer flag is 1, tick
					// otherwise.
					if (RuntimeServices.EqualityOperator(gRanchBorn[(int) Transferable], 2) || RuntimeServices.EqualityOperator(gRanchNotTransfer[(int) Transferable], 1))
					{
						PubF.SetDetailArr(6, TexBE_bet_bar_4_cross);
					}
					else
					{
						PubF.SetDetailArr(6, TexBE_bet_bar_4_tick);
					}
				}
				else if (lRanchPage == 2)
				{
					if (RuntimeServices.EqualityOperator(gRanchBorn[(int) Transferable], 1))
					{
						PubF.SetDetailArr(2, TxtF.Horse_Born_1, 1, Color.white, 4);
					}
					else if (RuntimeServices.EqualityOperator(gRanchBorn[(int) Transferable], 2))
					{
						PubF.SetDetailArr(2, TxtF.Horse_Born_2, 1, Color.white, 4);
					}
					else
					{
						PubF.SetDetailArr(2, TxtF.Horse_Run, 1, Color.white, 4);
					}
				}
				// Returns the drawn row width, reused for the row hit rect and the highlight.
				w = PubF.Draw_New_Bar_Detail(3, i, false, 0, 60 * (i - 1));
				// Both breeding states put the button 42 units before the right edge of the name
				// column; its hit rect takes its size from the first texture in both cases.
				if (RuntimeServices.EqualityOperator(gRanchBorn[(int) Transferable], 1) || RuntimeServices.EqualityOperator(gRanchBorn[(int) Transferable], 2))
				{
					if (RuntimeServices.EqualityOperator(gRanchBorn[(int) Transferable], 1))
					{
						DrawF.DrawButtonDown(TexBN_btn_blood_relationship, PubF.ObjVal(PubF.gHeaderLeft[1]) + PubF.ObjVal(PubF.gHeaderWidth[1]) - 42, 10 + 60 * (i - 1), RuntimeServices.UnboxBoolean(gMDBreed[i]), true);
					}
					else if (RuntimeServices.EqualityOperator(gRanchBorn[(int) Transferable], 2))
					{
						DrawF.DrawButtonDown(TexBN_btn_blood_relationship_2, PubF.ObjVal(PubF.gHeaderLeft[1]) + PubF.ObjVal(PubF.gHeaderWidth[1]) - 42, 10 + 60 * (i - 1), RuntimeServices.UnboxBoolean(gMDBreed[i]), true);
					}
					ButBreed[i] = PubF.ARect((int) (lDispBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[1]) + PubF.ObjVal(PubF.gHeaderWidth[1]) - 42), (int) (lDispBox.y + 120 + 60 * (i - 1) - gRanchScrollPos.y), TexBN_btn_blood_relationship.width, TexBN_btn_blood_relationship.height);
				}
				if (lRanchPage == 1)
				{
					PubF.DrawHorseStar(RuntimeServices.UnboxInt32(gRanchBorn[(int) Transferable]), RuntimeServices.UnboxInt32(gRanchGrade[(int) Transferable]), RuntimeServices.UnboxInt32(gRanchGradePer[(int) Transferable]), PubF.ObjVal(PubF.gHeaderLeft[2]) + 20, 60 * (i - 1), true);
					// Prints the range as min-max, e.g. 1000 and 1600 become "1000-1600", with the
					// meter label at a fixed offset of 133 in the column.
					PubF.DrawNumber(PubF.CStr(gRanchMinDistance[(int) Transferable]) + "-" + PubF.CStr(gRanchMaxDistance[(int) Transferable]) + "  ", PubF.ObjVal(PubF.gHeaderLeft[3]), RecordF.gColHeight * (i - 1), PubF.ObjVal(PubF.gHeaderWidth[3]), 60, 4, Color.white, true);
					DrawF.DrawTextScroll(TxtF.Horse_Meter, PubF.ObjVal(PubF.gHeaderLeft[3]) + 133, 60 * (i - 1) - 1, 101, 60, 0, 22, Color.white, PubF.gDefaultColor, 3, false);
				}
				else if (lRanchPage == 2)
				{
					// A background sign, then one arrow for each digit 1 to 4 found in the string,
					// at x offsets 5, 31, 57 and 82; e.g. "13" lights the first and third.
					DrawF.DrawSimpleTexture(TexMA_style_sign_bg, PubF.ObjVal(PubF.gHeaderLeft[3]) + 5, 60 * (i - 1), true);
					object read4 = gRanchRunningMethod[(int) Transferable];
					if (!(read4 is string))
					{
						read4 = RuntimeServices.Coerce(read4, typeof(string));
					}
					if (PubF.inStr((string) read4, "1") > 0)
					{
						DrawF.DrawSimpleTexture(TexMA_style_arrow1, PubF.ObjVal(PubF.gHeaderLeft[3]) + 5, 17 + 60 * (i - 1), true);
					}
					object read5 = gRanchRunningMethod[(int) Transferable];
					if (!(read5 is string))
					{
						read5 = RuntimeServices.Coerce(read5, typeof(string));
					}
					if (PubF.inStr((string) read5, "2") > 0)
					{
						DrawF.DrawSimpleTexture(TexMA_style_arrow1, PubF.ObjVal(PubF.gHeaderLeft[3]) + 31, 17 + 60 * (i - 1), true);
					}
					object read6 = gRanchRunningMethod[(int) Transferable];
					if (!(read6 is string))
					{
						read6 = RuntimeServices.Coerce(read6, typeof(string));
					}
					if (PubF.inStr((string) read6, "3") > 0)
					{
						DrawF.DrawSimpleTexture(TexMA_style_arrow1, PubF.ObjVal(PubF.gHeaderLeft[3]) + 57, 17 + 60 * (i - 1), true);
					}
					object read7 = gRanchRunningMethod[(int) Transferable];
					if (!(read7 is string))
					{
						read7 = RuntimeServices.Coerce(read7, typeof(string));
					}
					if (PubF.inStr((string) read7, "4") > 0)
					{
						DrawF.DrawSimpleTexture(TexMA_style_arrow1, PubF.ObjVal(PubF.gHeaderLeft[3]) + 82, 17 + 60 * (i - 1), true);
					}
					object read8 = gRanchFather[(int) Transferable];
					if (!(read8 is string))
					{
						read8 = RuntimeServices.Coerce(read8, typeof(string));
					}
					DrawF.DrawTextScroll((string) read8, PubF.ObjVal(PubF.gHeaderLeft[4]) + 5, 60 * (i - 1) - 1, PubF.ObjVal(PubF.gHeaderWidth[4]) - 10, 60, 1, 20, Color.white, PubF.gDefaultColor, 3, false);
					object read9 = gRanchMother[(int) Transferable];
					if (!(read9 is string))
					{
						read9 = RuntimeServices.Coerce(read9, typeof(string));
					}
					DrawF.DrawTextScroll((string) read9, PubF.ObjVal(PubF.gHeaderLeft[5]) + 5, 60 * (i - 1) - 1, PubF.ObjVal(PubF.gHeaderWidth[4]) - 10, 60, 1, 20, Color.white, PubF.gDefaultColor, 3, false);
				}
				// Screen-space hit rect: box left plus 10, rows starting 120 below the box top,
				// moved up by the scroll offset.
				ButRanch[i] = PubF.ARect((int) (lDispBox.x + 10), (int) (lDispBox.y + 120 + RecordF.gColHeight * (i - 1) - gRanchScrollPos.y), w, 60);
				if (gRanchSelect == i)
				{
					// The highlight follows the selected display row, so after a re-sort it marks
					// whichever record now sits in that row.
					DrawF.Draw_HighLight(0, 60 * (gRanchSelect - 1), w, 60, true);
				}
			}
			i++;
		}
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		bool lPage = true;
		bool lRace = true;
		bool lBorn = true;
		bool lDelete = true;
		// With only the placeholder left, the race, friend and delete buttons are not drawn.
		if (gRanchID.length <= 1 || RuntimeServices.EqualityOperator(gRanchStatus, 1))
		{
			lPage = false;
			lRace = false;
			lBorn = false;
			lDelete = false;
		}
		Vector4 lToolVec = DrawF.Draw_NewBox(2, 1025, 100, 132, 450, false, string.Empty, false);
		// Shows the current page as n/2 on the page button; the extra flag is true during tutorial
		// step 4.
		ButPage = DrawF.DrawButtonDown(PubF.TexPT_btn_Detail, (int) (lToolVec.x + 10), (int) (lToolVec.y + 20), lMDPage, PubF.gNewUser == 4, PubF.gTimeElapsed);
		PubF.DrawNumber(PubF.CStr(lRanchPage) + "/2", (int) (lToolVec.x + 10), (int) (lToolVec.y + 35), PubF.TexPT_btn_Detail.width, PubF.TexPT_btn_Detail.height, 4, Color.white);
		if (lRace && !gRanchCombineMode)
		{
			// A horse in breeding state 2 gets the alternate texture on the same button; MouseUp
			// sends that button to HorseToBornProcess instead of HorseToRaceProcess.
			if (RuntimeServices.EqualityOperator(gRanchBorn[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])], 2))
			{
				ButHorseToRace = DrawF.DrawButtonDown(TexRH_memu_table_btn_9, (int) (lToolVec.x + 10), (int) (lToolVec.y + 120), lMDHorseToRace, PubF.gNewUser == 5, PubF.gTimeElapsed);
			}
			else
			{
				ButHorseToRace = DrawF.DrawButtonDown(TexRH_btn_to_horse_room, (int) (lToolVec.x + 10), (int) (lToolVec.y + 120), lMDHorseToRace, PubF.gNewUser == 5, PubF.gTimeElapsed);
			}
		}
		if (lBorn && !gRanchCombineMode)
		{
			ButHorseToFriend = DrawF.DrawButtonDown(TexRH_btn_to_friend, (int) (lToolVec.x + 10), (int) (lToolVec.y + 220), lMDHorseToFriend);
		}
		if (lDelete && !gRanchCombineMode)
		{
			ButHorseToDelete = DrawF.DrawButtonDown(TexMA_memu_table_btn_2, (int) (lToolVec.x + 10), (int) (lToolVec.y + 320), lMDHorseToDelete);
		}
	}
	
	/// <summary>
	/// The combine candidates, drawn on screen 0 in combine mode. Rows follow lCombineSortNo and
	/// picked rows are highlighted; the coin button shows the fee of the picks.
	/// </summary>
	public virtual void Draw_CombineList()
	{
		int i = 0;
		int k = 0;
		int w = 0;
		DrawF.Draw_Dark_BG();
		// Titled with the name of the horse the picks are combined into.
		Vector4 lDispBox = DrawF.Draw_NewBox(1, 10, 60, 860, 560, false, lRanchCombineToName, false);
		lCombineScrollDispArea = new Rect(lDispBox.x + 10, lDispBox.y + 110, 831, 354);
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(TxtF.Race_HorseNo, 70);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon, 280);
		PubF.SetHeaderArr(TxtF.Horse_Grade, 230);
		PubF.SetHeaderArr(TxtF.Horse_Sex, 80);
		PubF.SetHeaderArr(TxtF.Horse_Age, 76);
		PubF.Draw_New_Bar_Heading(3, (int) (lDispBox.x + 10), (int) (lDispBox.y + 50));
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lCombineScrollPos = GUI.BeginScrollView(lCombineScrollDispArea, lCombineScrollPos, lCombineScrollArea, false, false);
		ButCombine.Clear();
		// Slot 0 is the placeholder so that ButCombine indices match display rows.
		ButCombine.Push(new Rect(0, 0, 0, 0));
		for (i = 1; i < lCombineID.length; i++)
		{
			ButCombine.Push(new Rect(0, 0, 0, 0));
			// Same 60-unit visibility test as the ranch list; a skipped row keeps its zero rect.
			if (lCombineScrollPos.y > i * 60 || lCombineScrollPos.y + lCombineScrollDispArea.height < (i - 1) * 60)
			{
				continue;
			}
			// k is the candidate shown on display row i; the data, the highlight and the click in
			// MouseUp all go through it.
			k = RuntimeServices.UnboxInt32(lCombineSortNo[i]);
			PubF.SetDetailArr(0, PubF.CStr(i), 3, Color.white, 4);
			PubF.SetDetailArr(1, (string) RuntimeServices.Coerce(lCombineName[k], typeof(string)), 1, Color.white, 3);
			PubF.SetDetailArr(3, PubF.getSpecialHorseTex((string) RuntimeServices.Coerce(lCombineSex[k], typeof(string)), RuntimeServices.UnboxInt32(lCombineHR[k])));
			PubF.SetDetailArr(4, PubF.getHorseAge(RuntimeServices.UnboxInt32(lCombineNoofMonth[k])), 3, Color.yellow, 4);
			w = PubF.Draw_New_Bar_Detail(3, i, false, 0, 60 * (i - 1));
			PubF.DrawHorseStar(RuntimeServices.UnboxInt32(lCombineBorn[k]), RuntimeServices.UnboxInt32(lCombineGrade[k]), RuntimeServices.UnboxInt32(lCombineGradePer[k]), PubF.ObjVal(PubF.gHeaderLeft[2]) + 20, 60 * (i - 1), true);
			// Built from the display rect origin, which already includes the box offset, minus the
			// scroll position.
			ButCombine[i] = PubF.ARect((int) lCombineScrollDispArea.x, (int) (lCombineScrollDispArea.y + 60 * (i - 1) - lCombineScrollPos.y), w, 60);
			if (RuntimeServices.EqualityOperator(lCombineSelect[k], true))
			{
				DrawF.Draw_HighLight(0, 60 * (i - 1), w, 60, true);
			}
		}
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		// The fee in lCombineTempCoin is shown on the yes button; both rects are taken fresh each
		// frame.
		ButCombineYes = DrawF.Draw_NewButtonDown(12, (int) (lDispBox.x + 530), (int) (lDispBox.y + 480), 144, lCombineTempCoin, lMDCombineYes);
		ButCombineNo = DrawF.DrawButtonDown(PubF.TexPT_btn_no, (int) (lDispBox.x + 716), (int) (lDispBox.y + 480), lMDCombineNo);
	}
	
	public virtual void Draw_TransferHorse()
	{
		DrawF.Draw_Dark_BG();
		// Titled with the selected horse's name, read through gRanchSortNo.
		Vector4 lDispBox = DrawF.Draw_NewBox(1, 340, 100, 600, 200, true, (gRanchName[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])]).ToString());
		// The no rect here is the dialog's close box, replacing the one from Init_Button.
		ButTransferNo = PubF.ARect((int) lDispBox.z, (int) lDispBox.w, 46, 46);
		PubF.Draw_New_HeaderDetail(2, (int) (lDispBox.x + 30), (int) (lDispBox.y + 60), 200, 330, false);
		DrawF.DrawText(TxtF.User_TransferID, (int) lDispBox.x + 30, (int) (lDispBox.y + 60), 200, 46, new Vector3(1, 1, 0), Color.white, PubF.gDefaultColor, 4);
		// Typed text goes straight into gTransferToUserID every frame; PrepareTransferHorse later
		// rejects any ID whose length is not 9.
		gTransferToUserID = DrawF.InputText(gTransferToUserID, (int) lDispBox.x + 240, (int) (lDispBox.y + 60), 270, 46, new Vector3(1.1f, 1.1f, 1), 9, Color.black, PubF.gDefaultColor, 3, false);
		// The yes button shows the transfer fee PubF.gTransferHorseCredits.
		ButTransferYes = DrawF.Draw_NewButtonDown(11, (int) lDispBox.x + 410, (int) (lDispBox.y + 130), 150, PubF.gTransferHorseCredits, lMDTransferYes);
	}
	
	public virtual void Draw_InputName()
	{
		DrawF.Draw_Dark_BG();
		Vector4 lDispBox = DrawF.Draw_NewBox(3, 340, 100, 600, 200, true);
		ButCloseInputName = PubF.ARect((int) lDispBox.z, (int) lDispBox.w, 46, 46);
		PubF.Draw_New_HeaderDetail(2, (int) (lDispBox.x + 30), (int) (lDispBox.y + 60), 200, 330, false);
		DrawF.DrawText(TxtF.Horse_InputName, (int) lDispBox.x + 30, (int) (lDispBox.y + 60), 200, 46, new Vector3(1, 1, 0), Color.white, PubF.gDefaultColor, 4);
		// Edits gInputHorseName in place; validation waits for PrepareHorseToRace.
		gInputHorseName = DrawF.InputText(gInputHorseName, (int) lDispBox.x + 240, (int) (lDispBox.y + 60), 270, 46, new Vector3(1, 1, 0), 30, Color.black, PubF.gDefaultColor, 3, false);
		// The extra flag is true during tutorial step 5.
		ButConfirmInputName = DrawF.DrawButtonDown(PubF.TexPT_btn_yes, (int) (lDispBox.x + 490), (int) (lDispBox.y + 130), lMDConfirmInputName, PubF.gNewUser == 5, PubF.gTimeElapsed);
	}
	
	public virtual void MouseUp()
	{
		int lRow = 0;
		// Each check below runs only while isPress is false, so the first matching rect wins and
		// any overlapping rect checked later is ignored.
		lPressPos = ControlF.MouseUpEvent();
		isPress = false;
		if (gRanchScreen == 0)
		{
			// In combine mode a row toggles its pick, yes merges the picks (B09), no leaves the mode.
			if (!isPress && gRanchCombineMode && ControlF.isMouseUp(ButCombineYes, lPressPos.x, lPressPos.y))
			{
				// Checks the fee and coins before the B09 request is started.
				PrepareCombineHorse();
				SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && gRanchCombineMode && ControlF.isMouseUp(ButCombineNo, lPressPos.x, lPressPos.y))
			{
				gRanchCombineMode = false;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			for (lRow = 1; !isPress && gRanchCombineMode && lRow < ButCombine.length; lRow++)
			{
				if (ControlF.isMouseUp((Rect) ButCombine[lRow], lPressPos.x, lPressPos.y))
				{
					// A row click toggles the candidate that row shows, reached through
					// lCombineSortNo.
					CombineHorseSelect(RuntimeServices.UnboxInt32(lCombineSortNo[lRow]));
					SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
			// Shared top-bar buttons; the credits and coin purchase buttons only show a
			// not-available message.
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
			if (!isPress && ControlF.isMouseUp(ButBack, lPressPos.x, lPressPos.y))
			{
				// Leaving also ends combine mode, since the flag is static and would otherwise
				// carry into the next visit.
				gRanchCombineMode = false;
				Back_Process();
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButBuyHorse, lPressPos.x, lPressPos.y))
			{
				gRanchCombineMode = false;
				LoadingBoxF.GoScene("BuyHorse");
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButBornHorse, lPressPos.x, lPressPos.y))
			{
				// The breed scene needs the born list; if it has not been fetched, the C03 request
				// starts instead of the scene change.
				if (!PubF.gBornHorseListConnected)
				{
					NetProcessF.gNetProcessStart = true;
					NetProcessF.gConnectType = "C03";
				}
				else
				{
					LoadingBoxF.GoScene("Breed");
				}
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			// Exchange and help work only when gAllowUserRecover is true. Exchange asks to combine
			// other horses into the selected one (lConfirmMixHorse); help only plays a sound.
			if (!isPress && PubF.gAllowUserRecover && ControlF.isMouseUp(ButHorseExchange, lPressPos.x, lPressPos.y))
			{
				// With no row selected, only the sound plays.
				if (gRanchSelect > 0 && gRanchSelect < gRanchID.length)
				{
					MsgBoxF.Start_MsgBox(TxtF.getMsg("RanchMix_Confirm", (string) RuntimeServices.Coerce(gRanchName[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])], typeof(string))), 2);
					lConfirmMixHorse = true;
				}
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && PubF.gAllowUserRecover && ControlF.isMouseUp(ButHelp, lPressPos.x, lPressPos.y))
			{
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButRanchHorseList, lPressPos.x, lPressPos.y))
			{
				// With new horses pending, the list is re-sorted and refreshed from the server
				// with C02 instead of opening screen 5 directly.
				if (PubF.gNewHorse > 0)
				{
					gRanchCombineMode = false;
					SortRanchList(gRanchSortBy);
					NetProcessF.gNetProcessStart = true;
					NetProcessF.gConnectType = "C02";
				}
				else
				{
					gRanchScreen = 5;
				}
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		else if (gRanchScreen == 2)
		{
			// Both transfer buttons need a selected row.
			if (!isPress && gRanchSelect > 0 && ControlF.isMouseUp(ButTransferYes, lPressPos.x, lPressPos.y))
			{
				// On success PrepareTransferHorse returns to screen 5 and starts B03; on failure
				// the dialog stays open with its message.
				PrepareTransferHorse();
				SoundF.SoundPlay(0, SoundF.AudCredits, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && gRanchSelect > 0 && ControlF.isMouseUp(ButTransferNo, lPressPos.x, lPressPos.y))
			{
				// Cancelling returns to the list, not to screen 0.
				gRanchScreen = 5;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		else if (gRanchScreen == 4)
		{
			if (!isPress && ControlF.isMouseUp(ButConfirmInputName, lPressPos.x, lPressPos.y))
			{
				// On a valid name PrepareHorseToRace returns to screen 5 and starts B08; otherwise
				// the name screen stays.
				PrepareHorseToRace();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButCloseInputName, lPressPos.x, lPressPos.y))
			{
				gRanchScreen = 5;
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		else if (gRanchScreen == 5)
		{
			if (!isPress && ControlF.isMouseUp(ButRanchHorseListClose, lPressPos.x, lPressPos.y))
			{
				// Closing the list returns to the main buttons.
				gRanchScreen = 0;
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButPage, lPressPos.x, lPressPos.y))
			{
				// Wraps 2 back to 1. In tutorial step 4 the page press shows the next hint and
				// advances to step 5.
				lRanchPage++;
				if (lRanchPage > 2)
				{
					lRanchPage = 1;
				}
				if (PubF.gNewUser == 4)
				{
					MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_MoveHorse"), 1);
					PubF.gNewUser = 5;
				}
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButSortName, lPressPos.x, lPressPos.y))
			{
				// A click on a new column picks the first code of its pair, and a repeat click
				// flips to the other, e.g. 4 to 5 and back to 4. Grade, distance and sex headers
				// exist only on page 1 and breeding state, running method and parents only on page
				// 2, hence the page checks. In combine mode the candidate list is sorted instead.
				if (gRanchSortBy == 2)
				{
					gRanchSortBy = 3;
				}
				else
				{
					gRanchSortBy = 2;
				}
				if (gRanchCombineMode)
				{
					SortCombineList(gRanchSortBy);
				}
				else
				{
					SortRanchList(gRanchSortBy);
				}
				Debug.Log("gRanchSortBy=" + gRanchSortBy.ToString());
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && lRanchPage == 1 && ControlF.isMouseUp(ButSortGrade, lPressPos.x, lPressPos.y))
			{
				if (gRanchSortBy == 4)
				{
					gRanchSortBy = 5;
				}
				else
				{
					gRanchSortBy = 4;
				}
				if (gRanchCombineMode)
				{
					SortCombineList(gRanchSortBy);
				}
				else
				{
					SortRanchList(gRanchSortBy);
				}
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && lRanchPage == 1 && ControlF.isMouseUp(ButSortDistance, lPressPos.x, lPressPos.y))
			{
				if (gRanchSortBy == 6)
				{
					gRanchSortBy = 7;
				}
				else
				{
					gRanchSortBy = 6;
				}
				if (gRanchCombineMode)
				{
					SortCombineList(gRanchSortBy);
				}
				else
				{
					SortRanchList(gRanchSortBy);
				}
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && lRanchPage == 1 && ControlF.isMouseUp(ButSortSex, lPressPos.x, lPressPos.y))
			{
				if (gRanchSortBy == 8)
				{
					gRanchSortBy = 9;
				}
				else
				{
					gRanchSortBy = 8;
				}
				if (gRanchCombineMode)
				{
					SortCombineList(gRanchSortBy);
				}
				else
				{
					SortRanchList(gRanchSortBy);
				}
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && lRanchPage == 2 && ControlF.isMouseUp(ButSortBorn, lPressPos.x, lPressPos.y))
			{
				if (gRanchSortBy == 24)
				{
					gRanchSortBy = 25;
				}
				else
				{
					gRanchSortBy = 24;
				}
				if (gRanchCombineMode)
				{
					SortCombineList(gRanchSortBy);
				}
				else
				{
					SortRanchList(gRanchSortBy);
				}
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && lRanchPage == 2 && ControlF.isMouseUp(ButSortRunningMethod, lPressPos.x, lPressPos.y))
			{
				if (gRanchSortBy == 12)
				{
					gRanchSortBy = 13;
				}
				else
				{
					gRanchSortBy = 12;
				}
				if (gRanchCombineMode)
				{
					SortCombineList(gRanchSortBy);
				}
				else
				{
					SortRanchList(gRanchSortBy);
				}
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && lRanchPage == 2 && ControlF.isMouseUp(ButSortFather, lPressPos.x, lPressPos.y))
			{
				if (gRanchSortBy == 20)
				{
					gRanchSortBy = 21;
				}
				else
				{
					gRanchSortBy = 20;
				}
				if (gRanchCombineMode)
				{
					SortCombineList(gRanchSortBy);
				}
				else
				{
					SortRanchList(gRanchSortBy);
				}
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && lRanchPage == 2 && ControlF.isMouseUp(ButSortMother, lPressPos.x, lPressPos.y))
			{
				if (gRanchSortBy == 22)
				{
					gRanchSortBy = 23;
				}
				else
				{
					gRanchSortBy = 22;
				}
				if (gRanchCombineMode)
				{
					SortCombineList(gRanchSortBy);
				}
				else
				{
					SortRanchList(gRanchSortBy);
				}
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && gRanchSelect > 0 && !gRanchCombineMode && ControlF.isMouseUp(ButHorseToRace, lPressPos.x, lPressPos.y))
			{
				// A breeding-state 2 horse goes to the breeding flow, any other to the race flow;
				// both only ask for confirmation here.
				if (RuntimeServices.EqualityOperator(gRanchBorn[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])], 2))
				{
					HorseToBornProcess();
				}
				else
				{
					HorseToRaceProcess();
				}
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && gRanchSelect > 0 && !gRanchCombineMode && ControlF.isMouseUp(ButHorseToFriend, lPressPos.x, lPressPos.y))
			{
				// A horse with a nonzero coin-champ count cannot be sent; otherwise the dialog
				// opens with an empty ID.
				if (!RuntimeServices.EqualityOperator(gRanchCoinChamp_Count[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])], 0))
				{
					MsgBoxF.Start_MsgBox(TxtF.getMsg("RanchTransfer_CoinChamp"), 1);
				}
				else
				{
					gTransferToUserID = string.Empty;
					lTransferHorseVec = new Vector3(0, 0, 0);
					gRanchScreen = 2;
				}
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && gRanchSelect > 0 && !gRanchCombineMode && ControlF.isMouseUp(ButHorseToDelete, lPressPos.x, lPressPos.y))
			{
				DeleteRanchHorseProcess();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			// Row clicks count only inside the visible list area, so parts of a half-visible row's
			// rect outside the view cannot select it.
			if (!isPress && PubF.CheckInArea(lPressPos, gRanchScrollDispArea))
			{
				if (!isPress)
				{
					// Breed buttons lie inside their rows, so they are tested first; a hit selects
					// the row and opens the breeding info for that record.
					lRow = 1;
					while (lRow <= ButBreed.length - 1)
					{
						if (ControlF.isMouseUp((Rect) ButBreed[lRow], lPressPos.x, lPressPos.y))
						{
							gRanchSelect = lRow;
							int func = 1;
							int hhcNo = RuntimeServices.UnboxInt32(gRanchHHCNo[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])]);
							object read = gRanchName[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])];
							if (!(read is string))
							{
								read = RuntimeServices.Coerce(read, typeof(string));
							}
							BreedInfoF.Start_BreedInfo(func, hhcNo, (string) read, 0, string.Empty, 0, 0);
							SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
							isPress = true;
							break;
						}
						lRow++;
					}
				}
				if (!isPress)
				{
					lRow = 1;
					// Otherwise a row click only selects that row.
					while (lRow <= ButRanch.length - 1)
					{
						if (ControlF.isMouseUp((Rect) ButRanch[lRow], lPressPos.x, lPressPos.y))
						{
							gRanchSelect = lRow;
							Debug.Log((gRanchID[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])]).ToString() + "-" + gRanchName[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])]);
							SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
							isPress = true;
							break;
						}
						lRow++;
					}
				}
			}
		}
		// Any release not handled above, on any screen, starts the water effect at the release
		// point.
		if (!isPress && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
		{
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int) lPressPos.x;
			PubF.gWaterTop = (int) lPressPos.y;
			isPress = true;
		}
	}
	
	public virtual void MouseDown()
	{
		int i = 0;
		// Only the buttons of the current screen get their pressed flag updated; flags of other
		// screens keep their last value.
		lPressPos = ControlF.MouseDownEvent();
		if (gRanchScreen == 0)
		{
			lMDBack = ControlF.isMouseDown(ButBack, lPressPos.x, lPressPos.y);
			lMDBuyHorse = ControlF.isMouseDown(ButBuyHorse, lPressPos.x, lPressPos.y);
			lMDBornHorse = ControlF.isMouseDown(ButBornHorse, lPressPos.x, lPressPos.y);
			lMDHorseExchange = ControlF.isMouseDown(ButHorseExchange, lPressPos.x, lPressPos.y);
			lMDNewHorse = ControlF.isMouseDown(ButNewHorse, lPressPos.x, lPressPos.y);
			lMDHelp = ControlF.isMouseDown(ButHelp, lPressPos.x, lPressPos.y);
			lMDRanchHorseList = ControlF.isMouseDown(ButRanchHorseList, lPressPos.x, lPressPos.y);
		}
		else if (gRanchScreen == 2)
		{
			lMDTransferYes = ControlF.isMouseDown(ButTransferYes, lPressPos.x, lPressPos.y);
		}
		else if (gRanchScreen == 4)
		{
			lMDConfirmInputName = ControlF.isMouseDown(ButConfirmInputName, lPressPos.x, lPressPos.y);
		}
		else if (gRanchScreen == 5)
		{
			lMDPage = ControlF.isMouseDown(ButPage, lPressPos.x, lPressPos.y);
			lMDHorseToRace = ControlF.isMouseDown(ButHorseToRace, lPressPos.x, lPressPos.y);
			lMDHorseToFriend = ControlF.isMouseDown(ButHorseToFriend, lPressPos.x, lPressPos.y);
			lMDHorseToDelete = ControlF.isMouseDown(ButHorseToDelete, lPressPos.x, lPressPos.y);
			lMDCombineYes = ControlF.isMouseDown(ButCombineYes, lPressPos.x, lPressPos.y);
			lMDCombineNo = ControlF.isMouseDown(ButCombineNo, lPressPos.x, lPressPos.y);
			// Clears the breed pressed flags of visible rows, then sets the one under the pointer,
			// but only when the press is inside the list area.
			i = 1;
			while (i < gMDBreed.length)
			{
				if (gRanchScrollPos.y > i * 60 || gRanchScrollPos.y + gRanchScrollDispArea.height < (i - 1) * 60)
				{
				}
				else
				{
					gMDBreed[i] = false;
				}
				i++;
			}
			if (PubF.CheckInArea(lPressPos, gRanchScrollDispArea))
			{
				i = 1;
				while (i < gMDBreed.length)
				{
					if (gRanchScrollPos.y > i * 60 || gRanchScrollPos.y + gRanchScrollDispArea.height < (i - 1) * 60)
					{
					}
					else
					{
						gMDBreed[i] = ControlF.isMouseDown((Rect) ButBreed[i], lPressPos.x, lPressPos.y);
					}
					i++;
				}
			}
		}
	}
	
	public virtual void MouseMove()
	{
		// Runs once per Update cycle: Update sets the flag and this method clears it, however many
		// GUI events arrive that frame.
		if (ControlF.gMouseMove)
		{
			lPressPos = ControlF.MouseMoveEvent();
			if (gRanchScreen == 0)
			{
				if (gRanchCombineMode)
				{
					// The result of isMouseMove for the list area is added to the vertical scroll
					// offset.
					lCombineScrollPos.y = lCombineScrollPos.y + ControlF.isMouseMove(PubF.ARect((int) lCombineScrollDispArea.x, (int) lCombineScrollDispArea.y, (int) lCombineScrollDispArea.width, (int) lCombineScrollDispArea.height), lPressPos.x, lPressPos.y);
				}
			}
			else if (gRanchScreen == 5)
			{
				gRanchScrollPos.y = gRanchScrollPos.y + ControlF.isMouseMove(PubF.ARect((int) gRanchScrollDispArea.x, (int) gRanchScrollDispArea.y, (int) gRanchScrollDispArea.width, (int) gRanchScrollDispArea.height), lPressPos.x, lPressPos.y);
			}
			ControlF.gMouseMove = false;
		}
	}
	
	/// <summary>
	/// Appends one default entry (zero, empty string or false) to every parallel array, including
	/// the row rect and pressed arrays, so all lengths stay equal.
	/// </summary>
	public static void PushRanchList()
	{
		gRanchID.Push(0);
		gRanchHHCNo.Push(0);
		gRanchSortNo.Push(0);
		gRanchName.Push(string.Empty);
		gRanchGrade.Push(0);
		gRanchGradePer.Push(0);
		gRanchSortGrade.Push((float) 0);
		gRanchSex.Push(string.Empty);
		gRanchSexInt.Push(0);
		gRanchMinDistance.Push(0);
		gRanchMaxDistance.Push(0);
		gRanchDistance.Push(0);
		gRanchRunningMethod.Push(string.Empty);
		gRanchBorn.Push(0);
		gRanchNoofMonth.Push(0);
		gRanchCoinChamp_Count.Push(0);
		gRanchHR.Push(0);
		gRanchHair.Push(0);
		gRanchNotTransfer.Push(0);
		gRanchTransferHorse.Push(0);
		gRanchStatus.Push(0);
		gRanchFather.Push(string.Empty);
		gRanchMother.Push(string.Empty);
		ButRanch.Push(new Rect(0, 0, 0, 0));
		ButBreed.Push(new Rect(0, 0, 0, 0));
		gMDBreed.Push(false);
	}
	
	public static void DeleteRanchList(int lArrNo, bool lSort)
	{
		// Removes the same index from every array, so lArrNo is a record index; entries above it
		// shift down by one.
		gRanchID.RemoveAt(lArrNo);
		gRanchHHCNo.RemoveAt(lArrNo);
		gRanchSortNo.RemoveAt(lArrNo);
		gRanchName.RemoveAt(lArrNo);
		gRanchGrade.RemoveAt(lArrNo);
		gRanchGradePer.RemoveAt(lArrNo);
		gRanchSortGrade.RemoveAt(lArrNo);
		gRanchSex.RemoveAt(lArrNo);
		gRanchSexInt.RemoveAt(lArrNo);
		gRanchMinDistance.RemoveAt(lArrNo);
		gRanchMaxDistance.RemoveAt(lArrNo);
		gRanchDistance.RemoveAt(lArrNo);
		gRanchRunningMethod.RemoveAt(lArrNo);
		gRanchBorn.RemoveAt(lArrNo);
		gRanchNoofMonth.RemoveAt(lArrNo);
		gRanchCoinChamp_Count.RemoveAt(lArrNo);
		gRanchHR.RemoveAt(lArrNo);
		gRanchHair.RemoveAt(lArrNo);
		gRanchNotTransfer.RemoveAt(lArrNo);
		gRanchTransferHorse.RemoveAt(lArrNo);
		gRanchStatus.RemoveAt(lArrNo);
		gRanchFather.RemoveAt(lArrNo);
		gRanchMother.RemoveAt(lArrNo);
		ButRanch.RemoveAt(lArrNo);
		ButBreed.RemoveAt(lArrNo);
		gMDBreed.RemoveAt(lArrNo);
		// When lSort is set the order is rebuilt and the selection clamped: with 4 horses (length
		// 5) and row 4 selected, deleting one leaves length 4 and moves the selection to row 3.
		if (lSort)
		{
			SortRanchList(gRanchSortBy);
			if (gRanchID.length <= 0)
			{
				gRanchSelect = 0;
			}
			else if (gRanchSelect > gRanchID.length - 1)
			{
				gRanchSelect = gRanchID.length - 1;
			}
		}
	}
	
	public static void ClearRanchList()
	{
		// Empties every array, placeholder slot included, and drops the selection.
		gRanchID.Clear();
		gRanchHHCNo.Clear();
		gRanchSortNo.Clear();
		gRanchName.Clear();
		gRanchGrade.Clear();
		gRanchGradePer.Clear();
		gRanchSortGrade.Clear();
		gRanchSex.Clear();
		gRanchSexInt.Clear();
		gRanchMinDistance.Clear();
		gRanchMaxDistance.Clear();
		gRanchDistance.Clear();
		gRanchRunningMethod.Clear();
		gRanchBorn.Clear();
		gRanchNoofMonth.Clear();
		gRanchCoinChamp_Count.Clear();
		gRanchHR.Clear();
		gRanchHair.Clear();
		gRanchNotTransfer.Clear();
		gRanchTransferHorse.Clear();
		gRanchStatus.Clear();
		gRanchFather.Clear();
		gRanchMother.Clear();
		ButRanch.Clear();
		ButBreed.Clear();
		gMDBreed.Clear();
		gRanchSelect = 0;
	}
	
	public static void HighlightRanchNo(int lNo)
	{
		// Scrolls so row lNo sits at the top and selects it, e.g. row 4 puts the offset at 180; 0
		// or less resets both.
		if (lNo > 0)
		{
			gRanchScrollPos.y = (lNo - 1) * 60;
			gRanchSelect = lNo;
		}
		else
		{
			gRanchScrollPos = Vector2.zero;
			gRanchSelect = 0;
		}
	}
	
	public static void SortRanchList(int lSortBy)
	{
		// Rebuilds gRanchSortNo from one key array. The third argument is true for string keys
		// (name, running method, parents) and false for numeric ones. The fourth is 1 for the
		// first code of a pair and for code 1, and 2 for the second. Codes not listed leave the
		// order unchanged.
		if (lSortBy == 1)
		{
			gRanchSortNo = PubF.SortArray(gRanchID, gRanchSortNo, false, 1);
		}
		else if (lSortBy == 2)
		{
			gRanchSortNo = PubF.SortArray(gRanchName, gRanchSortNo, true, 1);
		}
		else if (lSortBy == 3)
		{
			gRanchSortNo = PubF.SortArray(gRanchName, gRanchSortNo, true, 2);
		}
		else if (lSortBy == 4)
		{
			gRanchSortNo = PubF.SortArray(gRanchSortGrade, gRanchSortNo, false, 1);
		}
		else if (lSortBy == 5)
		{
			gRanchSortNo = PubF.SortArray(gRanchSortGrade, gRanchSortNo, false, 2);
		}
		else if (lSortBy == 6)
		{
			gRanchSortNo = PubF.SortArray(gRanchDistance, gRanchSortNo, false, 1);
		}
		else if (lSortBy == 7)
		{
			gRanchSortNo = PubF.SortArray(gRanchDistance, gRanchSortNo, false, 2);
		}
		else if (lSortBy == 8)
		{
			gRanchSortNo = PubF.SortArray(gRanchSexInt, gRanchSortNo, false, 1);
		}
		else if (lSortBy == 9)
		{
			gRanchSortNo = PubF.SortArray(gRanchSexInt, gRanchSortNo, false, 2);
		}
		else if (lSortBy == 12)
		{
			gRanchSortNo = PubF.SortArray(gRanchRunningMethod, gRanchSortNo, true, 1);
		}
		else if (lSortBy == 13)
		{
			gRanchSortNo = PubF.SortArray(gRanchRunningMethod, gRanchSortNo, true, 2);
		}
		else if (lSortBy == 20)
		{
			gRanchSortNo = PubF.SortArray(gRanchFather, gRanchSortNo, true, 1);
		}
		else if (lSortBy == 21)
		{
			gRanchSortNo = PubF.SortArray(gRanchFather, gRanchSortNo, true, 2);
		}
		else if (lSortBy == 22)
		{
			gRanchSortNo = PubF.SortArray(gRanchMother, gRanchSortNo, true, 1);
		}
		else if (lSortBy == 23)
		{
			gRanchSortNo = PubF.SortArray(gRanchMother, gRanchSortNo, true, 2);
		}
		else if (lSortBy == 24)
		{
			gRanchSortNo = PubF.SortArray(gRanchBorn, gRanchSortNo, false, 1);
		}
		else if (lSortBy == 25)
		{
			gRanchSortNo = PubF.SortArray(gRanchBorn, gRanchSortNo, false, 2);
		}
	}
	
	public virtual void SortCombineList(int lSortBy)
	{
		// Same code table as SortRanchList, applied to the candidate arrays and lCombineSortNo.
		if (lSortBy == 1)
		{
			lCombineSortNo = PubF.SortArray(lCombineID, lCombineSortNo, false, 1);
		}
		else if (lSortBy == 2)
		{
			lCombineSortNo = PubF.SortArray(lCombineName, lCombineSortNo, true, 1);
		}
		else if (lSortBy == 3)
		{
			lCombineSortNo = PubF.SortArray(lCombineName, lCombineSortNo, true, 2);
		}
		else if (lSortBy == 4)
		{
			lCombineSortNo = PubF.SortArray(lCombineSortGrade, lCombineSortNo, false, 1);
		}
		else if (lSortBy == 5)
		{
			lCombineSortNo = PubF.SortArray(lCombineSortGrade, lCombineSortNo, false, 2);
		}
		else if (lSortBy == 6)
		{
			lCombineSortNo = PubF.SortArray(lCombineDistance, lCombineSortNo, false, 1);
		}
		else if (lSortBy == 7)
		{
			lCombineSortNo = PubF.SortArray(lCombineDistance, lCombineSortNo, false, 2);
		}
		else if (lSortBy == 8)
		{
			lCombineSortNo = PubF.SortArray(lCombineSexInt, lCombineSortNo, false, 1);
		}
		else if (lSortBy == 9)
		{
			lCombineSortNo = PubF.SortArray(lCombineSexInt, lCombineSortNo, false, 2);
		}
		else if (lSortBy == 12)
		{
			lCombineSortNo = PubF.SortArray(lCombineRunningMethod, lCombineSortNo, true, 1);
		}
		else if (lSortBy == 13)
		{
			lCombineSortNo = PubF.SortArray(lCombineRunningMethod, lCombineSortNo, true, 2);
		}
		else if (lSortBy == 20)
		{
			lCombineSortNo = PubF.SortArray(lCombineFather, lCombineSortNo, true, 1);
		}
		else if (lSortBy == 21)
		{
			lCombineSortNo = PubF.SortArray(lCombineFather, lCombineSortNo, true, 2);
		}
		else if (lSortBy == 22)
		{
			lCombineSortNo = PubF.SortArray(lCombineMother, lCombineSortNo, true, 1);
		}
		else if (lSortBy == 23)
		{
			lCombineSortNo = PubF.SortArray(lCombineMother, lCombineSortNo, true, 2);
		}
		else if (lSortBy == 24)
		{
			lCombineSortNo = PubF.SortArray(lCombineBorn, lCombineSortNo, false, 1);
		}
		else if (lSortBy == 25)
		{
			lCombineSortNo = PubF.SortArray(lCombineBorn, lCombineSortNo, false, 2);
		}
	}
	
	public virtual void CombineHorseSelect(int x)
	{
		int i = 0;
		int temp = 0;
		// Picks are counted only when x is about to be picked, so unpicking always works. With
		// five picked already, a sixth shows RanchMix_5Horse and nothing changes.
		if (RuntimeServices.EqualityOperator(lCombineSelect[x], false))
		{
			i = 1;
			while (i < lCombineSelect.length)
			{
				if (RuntimeServices.EqualityOperator(lCombineSelect[i], true))
				{
					temp++;
				}
				i++;
			}
		}
		if (temp >= 5)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("RanchMix_5Horse"), 1);
		}
		else
		{
			if (RuntimeServices.EqualityOperator(lCombineSelect[x], true))
			{
				lCombineSelect[x] = false;
			}
			else
			{
				lCombineSelect[x] = true;
			}
			// The fee is a flat PubF.gCombineHorseCoin once anything is picked, not a per-horse
			// sum: one pick or five give the same value.
			lCombineTempCoin = 0;
			i = 1;
			while (i < lCombineSelect.length)
			{
				if (RuntimeServices.EqualityOperator(lCombineSelect[i], true))
				{
					lCombineTempCoin = PubF.gCombineHorseCoin;
				}
				i++;
			}
		}
	}
	
	public virtual void PrepareTransferHorse()
	{
		bool isResult = true;
		bool lPass = true;
		// Checks run in order and only the first failure is shown: enough credits, an ID exactly 9
		// characters long, PubF.CheckMemberID accepting it, and an ID other than the user's own.
		if (PubF.gCredits < PubF.gTransferHorseCredits)
		{
			lPass = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCredits", PubF.CStr(PubF.gCredits)), 1);
		}
		else if (PubF.Len(gTransferToUserID) != 9)
		{
			lPass = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_IDError"), 1);
		}
		else if (!PubF.CheckMemberID(gTransferToUserID))
		{
			lPass = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_IDError"), 1);
		}
		else if (PubF.gUserID == PubF.Val(gTransferToUserID))
		{
			lPass = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_InputTransferUser"), 1);
		}
		// When every check passes, the dialog closes to screen 5 before the B03 request starts.
		if (lPass == isResult)
		{
			gRanchScreen = 5;
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "B03";
		}
	}
	
	public virtual void PrepareCombineHorseList()
	{
		// The target is the selected row's record; its ID is kept locally for the filter below and
		// in gRanchCombineToURRNo for the request.
		long tempRanchID = RuntimeServices.UnboxInt64(gRanchID[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])]);
		gRanchCombineToURRNo = RuntimeServices.UnboxInt64(gRanchID[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])]);
		object read = gRanchName[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])];
		if (!(read is string))
		{
			read = RuntimeServices.Coerce(read, typeof(string));
		}
		lRanchCombineToName = (string) read;
		lRanchCombineToGrade = RuntimeServices.UnboxInt32(gRanchGrade[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])]);
		lCombineTempCoin = 0;
		lCombineTempGradePer = 0;
		// Each candidate array is cleared and then gets the placeholder slot 0.
		lCombineNo.Clear();
		lCombineID.Clear();
		lCombineHHCNo .Clear();
		lCombineSortNo.Clear();
		lCombineName.Clear();
		lCombineGrade.Clear();
		lCombineGradePer.Clear();
		lCombineSortGrade.Clear();
		lCombineSex.Clear();
		lCombineSexInt.Clear();
		lCombineMinDistance.Clear();
		lCombineMaxDistance.Clear();
		lCombineDistance.Clear();
		lCombineRunningMethod.Clear();
		lCombineFather.Clear();
		lCombineMother.Clear();
		lCombineBorn.Clear();
		lCombineNoofMonth.Clear();
		lCombineCoinChamp_Count.Clear();
		lCombineHR.Clear();
		lCombineHair.Clear();
		lCombineNotTransfer.Clear();
		lCombineTransferHorse.Clear();
		lCombineStatus.Clear();
		lCombineSelect.Clear();
		lCombineNo.Push(0);
		lCombineID.Push(0);
		lCombineHHCNo.Push(0);
		lCombineSortNo.Push(0);
		lCombineName.Push(string.Empty);
		lCombineGrade.Push(0);
		lCombineGradePer.Push(0);
		lCombineSortGrade.Push(0);
		lCombineSex.Push(string.Empty);
		lCombineSexInt.Push(0);
		lCombineMinDistance.Push(0);
		lCombineMaxDistance.Push(0);
		lCombineDistance.Push(0);
		lCombineRunningMethod.Push(string.Empty);
		lCombineFather.Push(string.Empty);
		lCombineMother.Push(string.Empty);
		lCombineBorn.Push(0);
		lCombineNoofMonth.Push(0);
		lCombineCoinChamp_Count.Push(0);
		lCombineHR.Push(0);
		lCombineHair.Push(0);
		lCombineNotTransfer.Push(0);
		lCombineTransferHorse.Push(0);
		lCombineStatus.Push(0);
		lCombineSelect.Push(false);
		int i = 1;
		// Walks the ranch list in display order. A horse qualifies when its grade is not 6,
		// gRanchGradePer is 0, its coin-champ count is 0, and its ID differs from the target's.
		while (i < gRanchID.length)
		{
			if (!RuntimeServices.EqualityOperator(gRanchGrade[RuntimeServices.UnboxInt32(gRanchSortNo[i])], 6) && RuntimeServices.EqualityOperator(gRanchGradePer[RuntimeServices.UnboxInt32(gRanchSortNo[i])], 0) && RuntimeServices.EqualityOperator(gRanchCoinChamp_Count[RuntimeServices.UnboxInt32(gRanchSortNo[i])], 0) && !RuntimeServices.EqualityOperator(tempRanchID, gRanchID[RuntimeServices.UnboxInt32(gRanchSortNo[i])]))
			{
				lCombineNo.Push(0);
				lCombineID.Push(0);
				lCombineHHCNo .Push(0);
				lCombineSortNo.Push(0);
				lCombineName.Push(string.Empty);
				lCombineGrade.Push(0);
				lCombineGradePer.Push(0);
				lCombineSortGrade.Push(0);
				lCombineSex.Push(string.Empty);
				lCombineSexInt.Push(0);
				lCombineMinDistance.Push(0);
				lCombineMaxDistance.Push(0);
				lCombineDistance.Push(0);
				lCombineRunningMethod.Push(string.Empty);
				lCombineFather.Push(string.Empty);
				lCombineMother.Push(string.Empty);
				lCombineBorn.Push(0);
				lCombineNoofMonth.Push(0);
				lCombineCoinChamp_Count.Push(0);
				lCombineHR.Push(0);
				lCombineHair.Push(0);
				lCombineNotTransfer.Push(0);
				lCombineTransferHorse.Push(0);
				lCombineStatus.Push(0);
				lCombineSelect.Push(false);
				// lCombineNo keeps the ranch display row the candidate came from.
				lCombineNo[lCombineID.length - 1] = i;
				lCombineID[lCombineID.length - 1] = gRanchID[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineHHCNo[lCombineID.length - 1] = gRanchHHCNo[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineSortNo[lCombineID.length - 1] = gRanchSortNo[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineName[lCombineID.length - 1] = gRanchName[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineGrade[lCombineID.length - 1] = gRanchGrade[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineGradePer[lCombineID.length - 1] = gRanchGradePer[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineSortGrade[lCombineID.length - 1] = gRanchSortGrade[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineSex[lCombineID.length - 1] = gRanchSex[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineSexInt[lCombineID.length - 1] = gRanchSexInt[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineMinDistance[lCombineID.length - 1] = gRanchMinDistance[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineMaxDistance[lCombineID.length - 1] = gRanchMaxDistance[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineDistance[lCombineID.length - 1] = gRanchDistance[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineRunningMethod[lCombineID.length - 1] = gRanchRunningMethod[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineFather[lCombineID.length - 1] = gRanchFather[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineMother[lCombineID.length - 1] = gRanchMother[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineBorn[lCombineID.length - 1] = gRanchBorn[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineNoofMonth[lCombineID.length - 1] = gRanchNoofMonth[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineCoinChamp_Count[lCombineID.length - 1] = gRanchCoinChamp_Count[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineHR[lCombineID.length - 1] = gRanchHR[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineHair[lCombineID.length - 1] = gRanchHair[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineNotTransfer[lCombineID.length - 1] = gRanchNotTransfer[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineTransferHorse[lCombineID.length - 1] = gRanchTransferHorse[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineStatus[lCombineID.length - 1] = gRanchStatus[RuntimeServices.UnboxInt32(gRanchSortNo[i])];
				lCombineSelect[lCombineID.length - 1] = false;
			}
			i++;
		}
		// Sorted with the ranch list's current code, so both lists follow the same sort rule.
		SortCombineList(gRanchSortBy);
		// Only the placeholder means no candidates: RanchMix_NotHorse is shown and combine mode
		// stays off. Otherwise scroll resets, the content is sized at 60 per candidate (3
		// candidates give 180), and combine mode starts.
		if (lCombineID.length <= 1)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("RanchMix_NotHorse"), 1);
		}
		else
		{
			lCombineScrollPos = Vector2.zero;
			lCombineScrollArea.height = (lCombineID.length - 1) * 60;
			gRanchCombineMode = true;
		}
	}
	
	public virtual void PrepareCombineHorse()
	{
		int i = 0;
		int temp = 0;
		bool found = true;
		// A zero fee means nothing is picked; too few coins also refuse.
		if (lCombineTempCoin == 0)
		{
			found = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("RanchMix_SelectHorse"), 1);
		}
		else if (PubF.gCoin < lCombineTempCoin)
		{
			found = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
		}
		if (found == true)
		{
			// Slots 1 to 5 are zeroed first so IDs from an earlier request do not remain.
			for (i = 1; i < gRanchCombineURRNo.Length; i++)
			{
				gRanchCombineURRNo[i] = 0;
			}
			temp = 0;
			i = 1;
			while (i < lCombineSelect.length)
			{
				if (RuntimeServices.EqualityOperator(lCombineSelect[i], true))
				{
					temp++;
					// Picked IDs fill slots in candidate order, e.g. picks at candidates 2 and 5
					// land in slots 1 and 2. The guard keeps writes within the six-slot array.
					if (temp <= 5)
					{
						gRanchCombineURRNo[temp] = RuntimeServices.UnboxInt64(lCombineID[i]);
					}
				}
				i++;
			}
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "B09";
		}
	}
	
	public virtual void PrepareHorseAddSpace(int lPlan)
	{
		bool found = true;
		bool hlPass = true;
		int temp = 0;
		// Plans 1 and 2 have their own price; any other value is priced as plan 3.
		if (lPlan == 1)
		{
			temp = PubF.gHorseAddSpace_Plan1;
		}
		else if (lPlan == 2)
		{
			temp = PubF.gHorseAddSpace_Plan2;
		}
		else
		{
			temp = PubF.gHorseAddSpace_Plan3;
		}
		if (PubF.gCoin < temp)
		{
			hlPass = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
		}
		// found stays true, so the request starts only if the coin check passed; the plan is
		// stored first for the H04 request.
		if (hlPass == found)
		{
			gHorseAddSpacePlan = lPlan;
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "H04";
		}
	}
	
	public virtual void PrepareHorseToRace()
	{
		bool hlPass = true;
		// A name with invalid characters gets InputCode_Invalid; otherwise
		// LangF.CheckHorseNameValid decides. On success the list screen returns and B08 starts
		// with gInputHorseName.
		if (!PubF.CheckInvalidChar(gInputHorseName))
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("InputCode_Invalid"), 1);
			hlPass = false;
		}
		else
		{
			hlPass = LangF.CheckHorseNameValid(gInputHorseName);
		}
		if (hlPass)
		{
			gRanchScreen = 5;
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "B08";
		}
	}
	
	public virtual void HorseToRaceProcess()
	{
		bool transferable = true;
		// A horse with status 1 cannot be moved.
		if (RuntimeServices.EqualityOperator(gRanchStatus[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])], 1))
		{
			transferable = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_HorseBid"), 1);
		}
		else if (PubF.gHorse >= PubF.gMaxHorse && RuntimeServices.EqualityOperator(gRanchCoinChamp_Count[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])], 0))
		{
			transferable = false;
			// At the space cap of 20 the stable is simply full. Below it, more space is offered.
			if (PubF.gMaxHorse >= 20 && RuntimeServices.EqualityOperator(gRanchCoinChamp_Count[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])], 0))
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_Full", PubF.CStr(PubF.gMaxHorse)), 1);
			}
			else
			{
				lComfirmAddSpace = true;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_FullAddSpace", PubF.CStr(PubF.gMaxHorse)), 2);
			}
		}
		if (transferable == true)
		{
			// During the tutorial the confirmation is skipped and the name screen opens at once.
			// Otherwise CheckMsgBoxResult opens it after the box is accepted.
			if (PubF.gNewUser > 0)
			{
				object read = gRanchName[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])];
				if (!(read is string))
				{
					read = RuntimeServices.Coerce(read, typeof(string));
				}
				gInputHorseName = (string) read;
				gRanchScreen = 4;
			}
			else
			{
				string func = "Ranch_ConfirmHorseToRace";
				object read2 = gRanchName[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])];
				if (!(read2 is string))
				{
					read2 = RuntimeServices.Coerce(read2, typeof(string));
				}
				MsgBoxF.Start_MsgBox(TxtF.getMsg(func, (string) read2), 2);
				lConfirmHorseToRace = true;
			}
		}
	}
	
	public virtual void HorseToBornProcess()
	{
		bool transferable = true;
		// With the born list full, the price goes into MsgBoxF.gMessageCoin before box type 13
		// opens. The horse is not moved in this case.
		if (PubF.gBornHorse >= PubF.gMaxBornHorse)
		{
			transferable = false;
			lConfirmAddBornSpace = true;
			MsgBoxF.gMessageCoin = PubF.gRanchAddBornSpaceCoin;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Breed_FullAddSpace", PubF.CStr(PubF.gMaxBornHorse)), 13);
		}
		if (transferable == true)
		{
			string func = "Breed_ConfirmHorseToBorn";
			object read = gRanchName[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])];
			if (!(read is string))
			{
				read = RuntimeServices.Coerce(read, typeof(string));
			}
			MsgBoxF.Start_MsgBox(TxtF.getMsg(func, (string) read), 2);
			lConfirmHorseToBorn = true;
		}
	}
	
	public virtual void DeleteRanchHorseProcess()
	{
		bool transferable = true;
		// Same status 1 block as the race flow; otherwise it asks to retire, and CheckMsgBoxResult
		// sends B04 on acceptance.
		if (RuntimeServices.EqualityOperator(gRanchStatus[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])], 1))
		{
			transferable = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_HorseBid"), 1);
		}
		if (transferable == true)
		{
			string func = "Ranch_ConfirmRetire";
			object read = gRanchName[RuntimeServices.UnboxInt32(gRanchSortNo[gRanchSelect])];
			if (!(read is string))
			{
				read = RuntimeServices.Coerce(read, typeof(string));
			}
			MsgBoxF.Start_MsgBox(TxtF.getMsg(func, (string) read), 2);
			lConfirmRetire = true;
		}
	}
	
	public virtual void Back_Process()
	{
		// Goes back one scene through LoadingBoxF.
		LoadingBoxF.BackScene(1);
	}
	
	public virtual void OnDestroy()
	{
		ClearPublicTexture();
	}
}
