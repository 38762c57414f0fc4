/*
 * Shows the race card for one race: a scrolling list of runners with several info pages, a preview
 * horse, a riding-style dialog, a race start button and, on the card of the current live
 * real-speed race, win, place, quinella, place-quinella and trio betting. Init reads the race
 * either from RaceF's per-race tables or from index 1 of its gRAW_* arrays, rebuilds the cached
 * silks when the race identity changes, and reloads the saved confirmed bets. Each OnGUI pass
 * draws the screen and rebuilds every button hit rectangle, then runs MouseMove, MouseDown and
 * MouseUp against those rectangles. Clicks add credits to static temporary arrays and push entries
 * onto a string history that Cancel undoes one at a time. Prepare_Bet encodes the temporary bets
 * for the network process, and BetConfirmProcess loads given strings into the confirmed arrays and
 * saves them.
 */
using UnityEngine;
using System;

[Serializable]
public class RaceCardF : MonoBehaviour {
	/// <summary>
	/// Last position returned by ControlF.MouseMoveEvent, which MouseMove passes to
	/// ControlF.isMouseMove to drag-scroll the runner list.
	/// </summary>
	public Vector2 lPressPos;
	public bool isPress;
	/// <summary>
	/// Race count of the card being shown. It is compared with RaceF.gRAICount to tell whether this
	/// is the live race, and it keys both the saved bets and the silk cache.
	/// </summary>
	public static long gRaceCardCount;
	/// <summary>
	/// Group index for RaceF's two-dimensional per-race tables, used with gRaceCardRacNo for
	/// real-speed races.
	/// </summary>
	public static int gRaceCardGroup;
	public static int gRaceCardRacNo;
	/// <summary>
	/// Server number saved with the bets. It is cast to int wherever it is passed on.
	/// </summary>
	public static long gRaceCardServerNo;
	/// <summary>
	/// Only type 1 can take bets. Type 2 reads its race from the gRAW_* arrays and runs locally.
	/// </summary>
	public static int gRaceCardRaceType; // 1=RealSpeed 2=WorldRace
	/// <summary>
	/// Selects the open overlay: 0 none, 1 the multi-bet dialog, 2 the riding guide dialog.
	/// MouseDown and MouseUp test only the buttons that belong to the open one.
	/// </summary>
	public static int gRaceCardScreen;
	/// <summary>
	/// When true, Init opens the card straight on the bet view.
	/// </summary>
	public static bool gRaceCardDefaultBet;
	/// <summary>
	/// Riding style 1 to 4 that is highlighted in the guide dialog. Init seeds it from the player's
	/// runner, and the dialog's style buttons overwrite it.
	/// </summary>
	public static int gRaceCardChangeRM;
	/// <summary>
	/// Selects the upper view, and with it the box size, the column headers and which buttons get
	/// rectangles.
	/// </summary>
	public int lRaceCardInfo;
	/// <summary>
	/// Info page, 1 to 6 on real-speed cards and 1 to 3 on others, advanced by the race card button
	/// and wrapped back to 1.
	/// </summary>
	public int lRaceCardPage;
	/// <summary>
	/// Bet page: 1 win and place, 2 quinella, 3 place-quinella, 4 trio. Undoing a bet switches back
	/// to the page where that bet was made.
	/// </summary>
	public int lRaceCardBetPage;
	/// <summary>
	/// Anchor horse for the quinella and place-quinella pages. Every other row shows the pair
	/// formed by the anchor and that row.
	/// </summary>
	public int lRaceCardBetQ1;
	/// <summary>
	/// Runner shown on the preview model and highlighted in the horse view list.
	/// </summary>
	public int lSelectDispHorseNo;
	public int lButHeight;
	/// <summary>
	/// While true, the riding guide button is drawn and can open the guide dialog. When false, it
	/// gets an empty rectangle.
	/// </summary>
	public static bool gJockeyGuideOpen;
	
	/// <summary>
	/// Hit rectangles returned by the draw calls on each pass. MouseDown and MouseUp test the
	/// pointer against them, so a button that was not drawn must hold an empty Rect to stay inert.
	/// </summary>
	public Rect ButBack;
	public Rect ButScreen;
	public Rect ButRaceCard;
	public Rect ButRaceRun;
	public Rect ButJockeyGuide;
	public Rect ButBet;
	/// <summary>
	/// Indexed 1 to 4 by bet page. Index 0 is never given a rectangle.
	/// </summary>
	public Rect[] ButBetPage;
	/// <summary>
	/// Per-runner rectangles indexed by horse number from 1. Draw_RaceCard resets them every pass
	/// and fills in only the rows that are visible.
	/// </summary>
	public Rect[] ButBetWin;
	public Rect[] ButBetPlace;
	/// <summary>
	/// Anchor buttons on the quinella page. Clicking one moves lRaceCardBetQ1 to that row.
	/// </summary>
	public Rect[] ButBetQ1;
	/// <summary>
	/// Pair buttons on the quinella page. Clicking one adds a unit to the anchor–row pair.
	/// </summary>
	public Rect[] ButBetQ2;
	public Rect[] ButBetPQ1;
	public Rect[] ButBetPQ2;
	/// <summary>
	/// First, second and third trio position buttons per runner, tested by MouseDown and MouseUp on
	/// bet page 4.
	/// </summary>
	public Rect[] ButBetT1;
	public Rect[] ButBetT2;
	public Rect[] ButBetT3;
	public Rect ButConfirmBet;
	public Rect ButCancelBet;
	public Rect ButBetMix;
	public Rect ButBetUnit;
	public Rect ButWinFull;
	public Rect ButPlaceFull;
	public Rect ButQFull;
	public Rect ButPQFull;
	/// <summary>
	/// Horse buttons for slots 1 to 20 in the multi-bet dialog. Slots above the runner count hold
	/// empty rectangles.
	/// </summary>
	public Rect[] ButMultiBetNo;
	public Rect ButMultiBet;
	public Rect ButMultiBetClose;
	/// <summary>
	/// Riding style buttons, indexed 1 to 4 to match gRaceCardChangeRM.
	/// </summary>
	public Rect[] ButJockeyGuide_Set1;
	public Rect ButJockeyGuideOK;
	public Rect ButJockeyGuideClose;
	/// <summary>
	/// Row rectangles used in the horse view to pick the preview runner.
	/// </summary>
	public Rect[] ButSelectHorse;
	
	/// <summary>
	/// Pressed-state flags set by MouseDown and passed to the draw calls, so a button that is held
	/// is drawn pressed.
	/// </summary>
	public bool lMDBack;
	public bool lMDScreen;
	public bool lMDRaceCard;
	public bool lMDRaceRun;
	public bool lMDJockeyGuide;
	public bool lMDBet;
	public bool[] lMDRaceCardPage;
	public bool[] lMDBetPage;
	public bool[] lMDBetWin;
	public bool[] lMDBetPlace;
	public bool[] lMDBetQ1;
	public bool[] lMDBetQ2;
	public bool[] lMDBetPQ1;
	public bool[] lMDBetPQ2;
	public bool[] lMDBetT1;
	public bool[] lMDBetT2;
	public bool[] lMDBetT3;
	public bool lMDConfirmBet;
	public bool lMDCancelBet;
	public bool lMDBetMix;
	public bool lMDBetUnit;
	public bool lMDWinFull;
	public bool lMDPlaceFull;
	public bool lMDQFull;
	public bool lMDPQFull;
	public bool[] lMDMultiBetNo;
	public bool lMDMultiBet;
	public bool[] lMDJockeyGuide_Set1;
	public bool lMDJockeyGuideOK;
	
	/// <summary>
	/// Loaded by LoadPrivateTexture from Resources. Several of them take a language suffix.
	/// </summary>
	public Texture2D TexPT_BG;
	public Texture2D TexRA_btn_tv;
	public Texture2D TexRA_btn_tv_race_card;
	public Texture2D TexRA_btn_race_start;
	public Texture2D TexRA_btn_race_start_off;
	public Texture2D TexRA_btn_riding_guide;
	public Texture2D TexRA_btn_riding_guide_off;
	public Texture2D TexRA_btn_bet;
	public Texture2D TexMA_style_sign_bg;
	public Texture2D TexMA_style_arrow1;
	public Texture2D TexBE_bet_1_btn_1;
	public Texture2D TexBE_bet_1_btn_2;
	public Texture2D TexBE_bet_1_btn_1_dark;
	public Texture2D TexBE_bet_2a_btn_2;
	public Texture2D TexBE_bet_2b_btn_2;
	public Texture2D TexBE_bet_2_btn_2_dark;
	public Texture2D TexBE_bet_1_btn_1_f;
	public Texture2D TexBE_bet_1_btn_2_f;
	public Texture2D TexBE_bet_2a_btn_f;
	public Texture2D TexBE_bet_2b_btn_f;
	public Texture2D TexBE_bet_1_btn_1_f_dark;
	public Texture2D TexPT_horse_room_bar_heading_1_icon_1;
	public Texture2D TexPT_horse_room_bar_heading_1_icon_2;
	public Texture2D Texbox_tv_frame_bottom_1;
	public Texture2D Texbox_tv_frame_bottom_2;
	public Texture2D Texbox_tv_frame_bottom_3;
	public Texture2D Texbox_tv_frame_head_1;
	public Texture2D Texbox_tv_frame_head_2;
	public Texture2D Texbox_tv_frame_head_3;
	public Texture2D Texbox_tv_frame_bottom_2_light;
	public Texture2D TexRA_btn_riding_guide_style_orange;
	public Texture2D TexRA_btn_riding_guide_style_dark;
	public Texture2D TexRA_style_arrow_orange;

	/// <summary>
	/// Preview horse, found by name in Init. ChangeDispHorse swaps its body and hair textures.
	/// </summary>
	public GameObject ObjHorseRenderer;
	/// <summary>
	/// Scroll offset of the runner list. Init, MouseMove's drag and GUI.BeginScrollView all change
	/// its y value.
	/// </summary>
	public Vector2 lRaceScrollPos = Vector2.zero;
	/// <summary>
	/// Row height of the runner list in pixels. Init derives lButHeight and the starting scroll
	/// from it, and the visible-row test uses it.
	/// </summary>
	public static int gHeight = 60;
	/// <summary>
	/// Content rectangle of the scroll view. Init sets its height to runners × gHeight, so 14
	/// runners give 840. Draw_RaceCard sets its width for each view.
	/// </summary>
	public Rect lRaceScrollArea = new Rect(0, 0, 1125, 570);
	/// <summary>
	/// On-screen viewport of the runner list, rebuilt each pass from the box that was drawn. Row
	/// clicks outside it are ignored.
	/// </summary>
	public Rect lRaceScrollDispArea = new Rect(20, 130, 1160, 570);
	
	/// <summary>
	/// Cache key for the race whose silks are now in TexShirtSmall. Init rebuilds the silks only
	/// when the key differs from the current race, and ClearWorldRecord zeroes the key to force a
	/// rebuild.
	/// </summary>
	public static int gTexGroup = 1;
	public static int gTexRaceType;
	public static int gTexCountry;
	public static long gTexCount;
	public static int gTexRacNo;
	public static int gTexHorseNo;
	/// <summary>
	/// Per-runner silk images with a transparent background, built by PrepareShirtTexture and drawn
	/// in the shirt column. Being static, they survive reopening the card.
	/// </summary>
	public static Texture2D[] TexShirtSmall = new Texture2D[RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// Flat silk textures painted onto the shirt model before each render in PrepareShirtTexture.
	/// </summary>
	public static Texture2D[] TexJockey = new Texture2D[RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// Overlays drawn on a runner's number tag, one for the player's own runner and one for other
	/// players' runners.
	/// </summary>
	public static Texture2D TexMM_Mine;
	public static Texture2D TexMM_OtherP;
	/// <summary>
	/// Number images per runner, loaded as MM_No followed by the horse number.
	/// </summary>
	public static Texture[] TexMM_No = new Texture[RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// Copies of the MM_tag texture, one per runner, tinted with that runner's cap colour.
	/// </summary>
	public static Texture2D[] TexMM_tag = new Texture2D[RunV.gMaxRacingHorse + 1];
	
	/// <summary>
	/// Milliseconds elapsed in the current blink cycle of the hot-bet figures.
	/// </summary>
	public float lHotBetShrinkInterval;
	public Color lHotBetColor;
	public bool lLast30SecRemind;
	/// <summary>
	/// Set by Init for world races whose finish time has not yet passed. OnGUI shows the time-up
	/// message once that time passes, and starting the race clears the flag.
	/// </summary>
	public bool lDisplayWorldTimeup;
	/// <summary>
	/// Horses selected in the multi-bet dialog, indexed by horse number. The selection persists
	/// between openings of the dialog.
	/// </summary>
	public bool[] lSelectMultiBet = new bool[RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// Per-pair units added while the multi-bet dialog has been open. The mix button resets it to
	/// 0.
	/// </summary>
	public int lSelectMultiCredits;
	
	/// <summary>
	/// True only on a real-speed card that matches the live race when Init runs, and cleared by
	/// OnGUI once the live race moves on. Every path that adds a bet checks it.
	/// </summary>
	public bool lBetOpen;
	/// <summary>
	/// Credits added per click and per cell. The unit button cycles it.
	/// </summary>
	public static int gBetCreditUnit = 1;
	/// <summary>
	/// Cap for any one cell, counting temporary and confirmed credits together.
	/// </summary>
	public static int gMaxBet = 99;
	/// <summary>
	/// Temporary, unconfirmed win credits per runner. BetConfirmProcess clears them for every
	/// action except 2.
	/// </summary>
	public static int[] gBetWinCredits = new int[RunV.gMaxRacingHorse + 1];
	public static int[] gBetPlaceCredits = new int[RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// Temporary quinella credits per pair. Only [low, high] with low &lt; high is written, so the
	/// diagonal and the lower triangle stay zero.
	/// </summary>
	public static int[,] gBetQCredits = new int[RunV.gMaxRacingHorse + 1, RunV.gMaxRacingHorse + 1];
	public static int[,] gBetPQCredits = new int[RunV.gMaxRacingHorse + 1, RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// Temporary trio selection flags, 0 or 1, per runner for the first position. gBetT2 and gBetT3
	/// hold the second and third positions.
	/// </summary>
	public static int[] gBetT1 = new int[RunV.gMaxRacingHorse + 1];
	public static int[] gBetT2 = new int[RunV.gMaxRacingHorse + 1];
	public static int[] gBetT3 = new int[RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// Trio cost over confirmed and temporary selections together. gTotalConfirmBetT covers
	/// confirmed selections only. CalTotalBetT sets both.
	/// </summary>
	public static long gTotalBetT;
	public static long gTotalConfirmBetT;
	/// <summary>
	/// Confirmed amounts loaded by BetStrToArray. The amount shown for a cell is its temporary
	/// value plus its confirmed value.
	/// </summary>
	public static int[] gBetConfirmWinCredits = new int[RunV.gMaxRacingHorse + 1];
	public static int[] gBetConfirmPlaceCredits = new int[RunV.gMaxRacingHorse + 1];
	public static int[,] gBetConfirmQCredits = new int[RunV.gMaxRacingHorse + 1, RunV.gMaxRacingHorse + 1];
	public static int[,] gBetConfirmPQCredits = new int[RunV.gMaxRacingHorse + 1, RunV.gMaxRacingHorse + 1];
	public static int[] gBetConfirmT1 = new int[RunV.gMaxRacingHorse + 1];
	public static int[] gBetConfirmT2 = new int[RunV.gMaxRacingHorse + 1];
	public static int[] gBetConfirmT3 = new int[RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// Encoded bet strings that Prepare_Bet builds before the network process runs.
	/// BetConfirmProcess empties them.
	/// </summary>
	public static string gBetWinStr = string.Empty;
	public static string gBetPlaceStr = string.Empty;
	public static string gBetQStr = string.Empty;
	public static string gBetPQStr = string.Empty;
	public static string gBetTStr = string.Empty;
	/// <summary>
	/// Undo stack of encoded entries built by AddBetHistory, with the newest at the end. Its length
	/// decides whether the confirm and cancel buttons are drawn and whether they respond.
	/// </summary>
	public static UnityScript.Lang.Array gBetHistory = new UnityScript.Lang.Array();
	/// <summary>
	/// True while a trio entry is in gBetHistory.
	/// </summary>
	public static bool gBetTHistory;
	/// <summary>
	/// Sum of the non-trio temporary credits charged so far. BetConfirmProcess with action 3
	/// refunds this amount, and each undo reduces it.
	/// </summary>
	public static long gBetTotal;
	/// <summary>
	/// Total shown in the side panel, rebuilt by getTotalBetCredits.
	/// </summary>
	public static long gBetTotalCredits;
	/// <summary>
	/// Set while the cancel-bets question from Back_Process is open. CheckMsgBoxResult reads the
	/// answer once the box closes and then clears the flag.
	/// </summary>
	public bool lConfirmCancelBet; //for back button

	public AudioClip AudBGMusic;
	/// <summary>
	/// Snapshot of the current race, taken by Init from whichever source applies. Drawing, the
	/// horse cloth colour, RaceStart and the scene choice all read it.
	/// </summary>
	public static int gCur_RaceInt;
	public static int gCur_RaceClass;
	public static int gCur_RaceSeries;
	public static string gCur_RaceRacecourse = string.Empty;
	public static int gCur_RaceDistance;
	public static int gCur_RaceLand;
	public static int gCur_RaceGround;
	public static int gCur_RaceFirstCredits;
	
	/// <summary>
	/// Parade ring camera, found by name in Init and pointed at RTParadeRing.
	/// </summary>
	public GameObject HorseCamera;
	/// <summary>
	/// Render target of the shirt camera. PrepareShirtTexture reads 128×128 pixels back from it.
	/// </summary>
	public RenderTexture RSShirtSmall;
	/// <summary>
	/// Target of HorseCamera, drawn in the horse view above the runner list.
	/// </summary>
	public RenderTexture RTParadeRing;
	
	
	/// <summary>
	/// Sizes the per-runner arrays to gMaxRacingHorse + 1, so horse numbers index them directly
	/// from 1. Fixed sizes follow the 1-based counts: 5 for four bet pages and four riding styles,
	/// and 7 for six info pages.
	/// </summary>
	public RaceCardF() {
		lRaceCardPage = 1;
		lRaceCardBetPage = 1;
		lRaceCardBetQ1 = 1;
		lSelectDispHorseNo = 1;
		
		ButBetPage = new Rect[5];
		ButBetWin = new Rect[RunV.gMaxRacingHorse + 1];
		ButBetPlace = new Rect[RunV.gMaxRacingHorse + 1];
		ButBetQ1 = new Rect[RunV.gMaxRacingHorse + 1];
		ButBetQ2 = new Rect[RunV.gMaxRacingHorse + 1];
		ButBetPQ1 = new Rect[RunV.gMaxRacingHorse + 1];
		ButBetPQ2 = new Rect[RunV.gMaxRacingHorse + 1];
		ButBetT1 = new Rect[RunV.gMaxRacingHorse + 1];
		ButBetT2 = new Rect[RunV.gMaxRacingHorse + 1];
		ButBetT3 = new Rect[RunV.gMaxRacingHorse + 1];
		ButMultiBetNo = new Rect[RunV.gMaxRacingHorse + 1];
		ButJockeyGuide_Set1 = new Rect[5];
		ButSelectHorse = new Rect[RunV.gMaxRacingHorse + 1];
		
		lMDRaceCardPage = new bool[7];
		lMDBetPage = new bool[5];
		lMDBetWin = new bool[RunV.gMaxRacingHorse + 1];
		lMDBetPlace = new bool[RunV.gMaxRacingHorse + 1];
		lMDBetQ1 = new bool[RunV.gMaxRacingHorse + 1];
		lMDBetQ2 = new bool[RunV.gMaxRacingHorse + 1];
		lMDBetPQ1 = new bool[RunV.gMaxRacingHorse + 1];
		lMDBetPQ2 = new bool[RunV.gMaxRacingHorse + 1];
		lMDBetT1 = new bool[RunV.gMaxRacingHorse + 1];
		lMDBetT2 = new bool[RunV.gMaxRacingHorse + 1];
		lMDBetT3 = new bool[RunV.gMaxRacingHorse + 1];
		lMDMultiBetNo = new bool[RunV.gMaxRacingHorse + 1];
		lMDJockeyGuide_Set1 = new bool[5];
	}
	
	/// <summary>
	/// Switches to quality level 2 with applyExpensiveChanges set to true, and then does all setup
	/// through Init.
	/// </summary>
	public virtual void Start () {
		QualitySettings.SetQualityLevel(2, true);
		Init();
	}
	
	/// <summary>
	/// Order matters here. The race fields come first, because the silk cache key, the bet reload
	/// and ChangeDispHorse read them. Textures, bet state and the preview horse follow.
	/// </summary>
	public virtual void Init () {
		int lR = 0;
		int lC = 0;
		bool lPrepareShirtTexture = false;
		
		// Content height is runners × row height, so 12 runners at 60 px give 720 px to scroll
		// through.
		lRaceScrollArea.height = (RunV.gNoofRacingHorse * gHeight);
		if (gHeight == 60) lButHeight = 53; else lButHeight = 35;
		
		// The cap is set before any bets are loaded or placed.
		getMaxBet();
		
		// Real-speed races read RaceF's tables indexed by [group, race number].
		if (gRaceCardRaceType == 1) {
			gCur_RaceInt = RaceF.gRaceInt[gRaceCardGroup, gRaceCardRacNo];
			gCur_RaceClass = RaceF.gRaceClass[gRaceCardGroup, gRaceCardRacNo];
			gCur_RaceSeries = RaceF.gRaceSeries[gRaceCardGroup, gRaceCardRacNo];
			gCur_RaceDistance = RaceF.gRaceDistance[gRaceCardGroup, gRaceCardRacNo];
			gCur_RaceLand = RaceF.gRaceLand[gRaceCardGroup, gRaceCardRacNo];
			gCur_RaceGround = RaceF.gRaceGround[gRaceCardGroup, gRaceCardRacNo];
			gCur_RaceRacecourse = RaceF.gRaceRacecourse[gRaceCardGroup, gRaceCardRacNo];
			gCur_RaceFirstCredits = RaceF.gRaceFirstCredits[gRaceCardGroup, gRaceCardRacNo];
		} else if (gRaceCardRaceType == 2) {
			// World races read index 1 of the gRAW_* arrays and always use series 0. The weather
			// is written into RaceF.gRaceWeather, which page 2 reads to choose its ground column.
			gCur_RaceInt = Convert.ToInt32(RaceF.gRAW_Int[1]);
			gCur_RaceClass = Convert.ToInt32(RaceF.gRAW_Class[1]);
			gCur_RaceSeries = 0;
			gCur_RaceDistance = Convert.ToInt32(RaceF.gRAW_Distance[1]);
			gCur_RaceLand = Convert.ToInt32(RaceF.gRAW_Land[1]);
			gCur_RaceGround = Convert.ToInt32(RaceF.gRAW_Ground[1]);
			gCur_RaceRacecourse = (string) RaceF.gRAW_Racecourse[1];
			gCur_RaceFirstCredits = Convert.ToInt32(RaceF.gRAW_FirstCredits[1]);
			RaceF.gRaceWeather = Convert.ToInt32(RaceF.gRAW_Weather[1]);
			// If the stored finish time string sorts after the current time string, the time-up
			// message is armed for OnGUI.
			if (string.Compare(PubF.gUserWorldFinishTime, PubF.DateToStr(DateTime.Now)) > 0) lDisplayWorldTimeup = true;
		}
		SoundF.Prepare_AudioChannel(2);
		// Input is reset before the first frame of this screen handles any press.
		Init_Button();
		LoadPrivateTexture();
		if (gRaceCardRaceType == 1) {
			// Silks are rebuilt only when the race identity differs from the one the cached
			// textures were made for. Horse textures are cleared at the same time so that they are
			// regenerated.
			if (gTexRaceType != gRaceCardRaceType || gTexCount != gRaceCardCount || gTexRacNo != gRaceCardRacNo) {
				lPrepareShirtTexture = true;
				gTexRaceType = gRaceCardRaceType;
				gTexCount = gRaceCardCount;
				// The group is derived from the race count, not taken from gRaceCardGroup.
				gTexGroup = RaceF.CheckGroupFromRacCount(gTexCount);
				gTexRacNo = gRaceCardRacNo;
			}
		} else if (gRaceCardRaceType == 2) {
			// For world races the key is the country, the world race number and the horse selected
			// on the main screen, so changing the horse rebuilds the silks.
			if (gTexRaceType != gRaceCardRaceType || gTexCountry != RaceF.gRAW_CurCountry || gTexRacNo != RaceListF.gSelectWorldRacNo || gTexHorseNo != MainScrF.gSelectHorseNo) {
				lPrepareShirtTexture = true;
				gTexRaceType = gRaceCardRaceType;
				gTexCountry = RaceF.gRAW_CurCountry;
				gTexRacNo = RaceListF.gSelectWorldRacNo;
				gTexHorseNo = MainScrF.gSelectHorseNo;
			}
		}
		// This runs only when a rebuild was flagged.
		if (lPrepareShirtTexture) {
			UnityEngine.Debug.Log("PrepareShirtTexture");
			PrepareShirtTexture();
			for (lR = 1; lR <= MainF.TexHorse.Length - 1; lR++) {
				MainF.TexHorse[lR] = null;
			}
		}
		// Requires an object named HorseCamera in the scene. Its output feeds the parade ring
		// picture in the horse view.
		HorseCamera = GameObject.Find("HorseCamera");
		HorseCamera.GetComponent<Camera>().targetTexture = RTParadeRing;
		
		lRaceCardInfo = 0; //0 = Horse info; 1 = Race info; 2 = Bet info
		lRaceCardPage = 1;
		
		// The temporary and confirmed bet state is reset before the saved confirmed bets for this
		// race are reloaded.
		for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
			gBetWinCredits[lR] = 0;
			gBetPlaceCredits[lR] = 0;
			gBetConfirmWinCredits[lR] = 0;
			gBetConfirmPlaceCredits[lR] = 0;
		}
		// Pair arrays are cleared only in the upper triangle, the only cells the bet code writes.
		for (lR = 1; lR <= RunV.gNoofRacingHorse - 1; lR++) {
			for (lC = lR + 1; lC <= RunV.gNoofRacingHorse; lC++) {
				gBetQCredits[lR, lC] = 0;
				gBetPQCredits[lR, lC] = 0;
				gBetConfirmQCredits[lR, lC] = 0;
				gBetConfirmPQCredits[lR, lC] = 0;
			}
		}
		for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
			gBetT1[lR] = 0;
			gBetT2[lR] = 0;
			gBetT3[lR] = 0;
			gBetConfirmT1[lR] = 0;
			gBetConfirmT2[lR] = 0;
			gBetConfirmT3[lR] = 0;
		}
		// Both trio totals and the undo stack start empty. Bets loaded below are confirmed and
		// cannot be cancelled, so only bets placed afterwards can be undone.
		gTotalBetT = 0;
		gTotalConfirmBetT = 0;
		gBetHistory.Clear();
		gBetTotal = 0;
		if (gRaceCardRaceType == 1) {
			// Saved betting for this race and user comes back as one string. Splitting on gSep
			// gives five fields in fixed order: win, place, quinella, place-quinella, trio.
			string lBetting = SaveDataF.getBetting(gRaceCardCount, gRaceCardRacNo, (int) gRaceCardServerNo, (int) PubF.gUserID);
			UnityScript.Lang.Array lArray = PubF.getData2(lBetting, PubF.gSep);
			int lA = 0;
			string lBetWin = (string) PubF.ArrayStr(lArray, lA, false);
			lA++;
			string lBetPlace = (string) PubF.ArrayStr(lArray, lA, false);
			lA++;
			string lBetQ = (string) PubF.ArrayStr(lArray, lA, false);
			lA++;
			string lBetPQ = (string) PubF.ArrayStr(lArray, lA, false);
			lA++;
			string lBetT = (string) PubF.ArrayStr(lArray, lA, false);
			lA++;
			// Empty fields are skipped and leave the zeros set above. The runner count comes from
			// the race's own table entry.
			if (lBetWin != string.Empty) BetStrToArray(1, lBetWin, RaceF.gRaceNoofRacingHorse[gRaceCardGroup, gRaceCardRacNo]);
			if (lBetPlace != string.Empty) BetStrToArray(2, lBetPlace, RaceF.gRaceNoofRacingHorse[gRaceCardGroup, gRaceCardRacNo]);
			if (lBetQ != string.Empty) BetStrToArray(3, lBetQ, RaceF.gRaceNoofRacingHorse[gRaceCardGroup, gRaceCardRacNo]);
			if (lBetPQ != string.Empty) BetStrToArray(4, lBetPQ, RaceF.gRaceNoofRacingHorse[gRaceCardGroup, gRaceCardRacNo]);
			if (lBetT != string.Empty) BetStrToArray(5, lBetT, RaceF.gRaceNoofRacingHorse[gRaceCardGroup, gRaceCardRacNo]);
			// The total now covers the loaded confirmed bets. The trio share comes from the
			// CalTotalBetT call inside BetStrToArray.
			getTotalBetCredits();
			
			// Bets can be placed only on the card of the race currently open for betting.
			if (gRaceCardCount != RaceF.gRAICount || gRaceCardRacNo != RaceF.gRAIRacNo) lBetOpen = false; else lBetOpen = true;
		} else {
			// World race cards never take bets.
			lBetOpen = false;
		}
		
		// The preview horse is found by name and must exist for ChangeDispHorse to work.
		ObjHorseRenderer = GameObject.Find("hpHorse");
		if (gRaceCardRaceType == 1) {
			// For live races the preview starts on the current hot-win runner, not on the player's
			// own runner.
			lSelectDispHorseNo = RaceF.gHotWinHorseNo;
			for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
				// The loop looks for the player's runner only to seed the riding style, and the
				// first match ends it.
				if (RaceF.gRAC_USR_ID[lR] == PubF.gUserID) {
					// A changed running method takes precedence. Otherwise the first character of
					// the base method selects the highlighted riding style.
					if (RaceF.gRAC_HOR_ChangeRunningMethod[lR] == 1) {
						gRaceCardChangeRM = 1;
					} else if (RaceF.gRAC_HOR_ChangeRunningMethod[lR] == 2) {
						gRaceCardChangeRM = 2;
					} else if (RaceF.gRAC_HOR_ChangeRunningMethod[lR] == 3) {
						gRaceCardChangeRM = 3;
					} else if (RaceF.gRAC_HOR_ChangeRunningMethod[lR] == 4) {
						gRaceCardChangeRM = 4;
					} else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[lR], 1) == "1") {
						gRaceCardChangeRM = 1;
					} else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[lR], 1) == "2") {
						gRaceCardChangeRM = 2;
					} else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[lR], 1) == "3") {
						gRaceCardChangeRM = 3;
					} else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[lR], 1) == "4") {
						gRaceCardChangeRM = 4;
					}
					break;
				}
			}
		} else {
			// World races preview the player's runner, falling back to runner 1 when none belongs
			// to the player.
			lSelectDispHorseNo = 1;
			for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
				if (RaceF.gRAC_USR_ID[lR] == PubF.gUserID) {
					lSelectDispHorseNo = lR;
					break;
				}
			}
		}
		// At the 60-pixel row height, the list scrolls so that the shown horse's row is at the
		// top.
		if (gHeight == 60) lRaceScrollPos.y = (lSelectDispHorseNo - 1) * gHeight; else lRaceScrollPos.y = 0;
		// Runs after lSelectDispHorseNo is final, so the model shows the chosen runner from the
		// first frame.
		ChangeDispHorse();
		
		// A card opened from the bet shortcut starts on the bet info view.
		if (gRaceCardDefaultBet) lRaceCardInfo = 2;
		
		//New user
		if (PubF.gNewUser == 27) MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_RaceCardInfo"), 1);
		//End of new user
	}

	/// <summary>
	/// Builds the selected runner's horse texture only on first use, caches it in MainF.TexHorse,
	/// and puts it on the preview model. The cloth colour comes from gCur_RaceInt, gCur_RaceClass
	/// and gCur_RaceSeries, so Init must set those first.
	/// </summary>
	public virtual void ChangeDispHorse() {
		int lClothColor = PubF.getClothColor(gCur_RaceInt, gCur_RaceClass, gCur_RaceSeries);
		// A null slot means the texture has not been built. Init nulls the whole cache when the
		// field of runners changes.
		if (MainF.TexHorse[lSelectDispHorseNo] == null) MainF.TexHorse[lSelectDispHorseNo] = PubF.Prepare_HorseTexture(RaceF.gRAC_HOR_HR[lSelectDispHorseNo], 0, 0, 0, 0, 0, true, lClothColor, lSelectDispHorseNo, RaceF.gRAC_HOR_MarkColor1[lSelectDispHorseNo], RaceF.gRAC_HOR_MarkColor2[lSelectDispHorseNo], RaceF.gRAC_HOR_Pattern[lSelectDispHorseNo], RaceF.gRAC_HOR_PatternColor[lSelectDispHorseNo], RaceF.gRAC_HOR_LineColor[lSelectDispHorseNo], RaceF.gRAC_HOR_HA[lSelectDispHorseNo], RaceF.gRAC_HOR_HD[lSelectDispHorseNo], RaceF.gRAC_HOR_HE[lSelectDispHorseNo], RaceF.gRAC_HOR_HF[lSelectDispHorseNo], RaceF.gRAC_HOR_HG[lSelectDispHorseNo], RaceF.gRAC_HOR_HH[lSelectDispHorseNo], RaceF.gRAC_HOR_HI[lSelectDispHorseNo], RaceF.gRAC_HOR_HJ[lSelectDispHorseNo], RaceF.gRAC_HOR_HK[lSelectDispHorseNo], RaceF.gRAC_HOR_HL[lSelectDispHorseNo], RaceF.gRAC_HOR_HLColor[lSelectDispHorseNo], RaceF.gRAC_HOR_HC[lSelectDispHorseNo]);
		// Material 0 gets the body texture, and material 1 gets the hair texture chosen by the
		// runner's gRAC_HOR_Hair.
		ObjHorseRenderer.GetComponent<Renderer>().material.mainTexture = MainF.TexHorse[lSelectDispHorseNo];
		ObjHorseRenderer.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", PubF.TexIR_HorseHair[RaceF.gRAC_HOR_Hair[lSelectDispHorseNo]]);
		
	}

	/// <summary>
	/// Input.ResetInputAxes zeroes every axis and button for the current frame, so a press still
	/// held from the previous screen does nothing here. Turning multi-touch off leaves one touch to
	/// drive the buttons.
	/// </summary>
	public virtual void Init_Button () {
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
	}

	/// <summary>
	/// Loads each texture by its Resources path. The race start and riding guide buttons add
	/// PubF.gLangStr to pick a language variant. A missing resource leaves its field null.
	/// </summary>
	public virtual void LoadPrivateTexture () {
		TexPT_BG = ((Texture2D)Resources.Load("LC_main_bg"));
		TexRA_btn_tv = ((Texture2D)Resources.Load("RA_btn_tv"));
		TexRA_btn_tv_race_card = ((Texture2D)Resources.Load("RA_btn_tv_race_card"));
		TexRA_btn_race_start = ((Texture2D)Resources.Load("RA_btn_race_start" + PubF.gLangStr));
		TexRA_btn_race_start_off = ((Texture2D)Resources.Load("RA_btn_race_start_off" + PubF.gLangStr));
		TexRA_btn_riding_guide = ((Texture2D)Resources.Load("RA_btn_riding_guide" + PubF.gLangStr));
		TexRA_btn_riding_guide_off = ((Texture2D)Resources.Load("RA_btn_riding_guide_off" + PubF.gLangStr));
		TexRA_btn_bet = ((Texture2D)Resources.Load("RA_btn_bet"));
		TexMA_style_sign_bg = ((Texture2D)Resources.Load("MA_style_sign_bg"));
		TexMA_style_arrow1 = ((Texture2D)Resources.Load("MA_style_arrow1"));
		TexBE_bet_1_btn_1 = ((Texture2D)Resources.Load("BE_bet_1_btn_1"));
		TexBE_bet_1_btn_2 = ((Texture2D)Resources.Load("BE_bet_1_btn_2"));
		TexBE_bet_1_btn_1_dark = ((Texture2D)Resources.Load("BE_bet_1_btn_1_dark"));
		TexBE_bet_2a_btn_2 = ((Texture2D)Resources.Load("BE_bet_2a_btn_2"));
		TexBE_bet_2b_btn_2 = ((Texture2D)Resources.Load("BE_bet_2b_btn_2"));
		TexBE_bet_2_btn_2_dark = ((Texture2D)Resources.Load("BE_bet_2_btn_2_dark"));
		TexBE_bet_1_btn_1_f = ((Texture2D)Resources.Load("BE_bet_1_btn_1_f"));
		TexBE_bet_1_btn_2_f = ((Texture2D)Resources.Load("BE_bet_1_btn_2_f"));
		TexBE_bet_2a_btn_f = ((Texture2D)Resources.Load("BE_bet_2a_btn_f"));
		TexBE_bet_2b_btn_f = ((Texture2D)Resources.Load("BE_bet_2b_btn_f"));
		TexBE_bet_1_btn_1_f_dark = ((Texture2D)Resources.Load("BE_bet_1_btn_1_f_dark"));
		TexPT_horse_room_bar_heading_1_icon_1 = ((Texture2D)Resources.Load("PT_horse_room_bar_heading_1_icon_1"));
		TexPT_horse_room_bar_heading_1_icon_2 = ((Texture2D)Resources.Load("PT_horse_room_bar_heading_1_icon_2"));
		Texbox_tv_frame_bottom_1 = ((Texture2D)Resources.Load("box_tv_frame_bottom_1"));
		Texbox_tv_frame_bottom_2 = ((Texture2D)Resources.Load("box_tv_frame_bottom_2"));
		Texbox_tv_frame_bottom_3 = ((Texture2D)Resources.Load("box_tv_frame_bottom_3"));
		Texbox_tv_frame_head_1 = ((Texture2D)Resources.Load("box_tv_frame_head_1"));
		Texbox_tv_frame_head_2 = ((Texture2D)Resources.Load("box_tv_frame_head_2"));
		Texbox_tv_frame_head_3 = ((Texture2D)Resources.Load("box_tv_frame_head_3"));
		Texbox_tv_frame_bottom_2_light = ((Texture2D)Resources.Load("box_tv_frame_bottom_2_light"));
		TexRA_btn_riding_guide_style_orange = ((Texture2D)Resources.Load("RA_btn_riding_guide_style_orange"));
		TexRA_btn_riding_guide_style_dark = ((Texture2D)Resources.Load("RA_btn_riding_guide_style_dark"));
		TexRA_style_arrow_orange = ((Texture2D)Resources.Load("RA_style_arrow_orange"));
	}

	/// <summary>
	/// Runs once per frame, while OnGUI can run several times per frame. Setting
	/// ControlF.gMouseMove here and clearing it in MouseMove limits drag-scrolling to one step per
	/// frame.
	/// </summary>
	public virtual void Update () {
		// The riding guide closes when a live race is 15 seconds or less from starting.
		if (gRaceCardRaceType == 1 && PubF.gRaceRemindSec <= 15) gJockeyGuideOpen = false;
		FacebookF.PrepareFacebookPhoto();
		ControlF.gMouseMove = true;
	}
	
	/// <summary>
	/// Draws back to front, so the dialogs cover the card. It then checks whether the live race has
	/// moved on, and handles input last so that input tests the rectangles built in this pass.
	/// </summary>
	public virtual void OnGUI () {
		// Frame time in milliseconds, so a deltaTime of 0.02 s gives 20. The blink timer and
		// animated buttons use it.
		PubF.gTimeElapsed = Time.deltaTime * 1000;
		PubF.CheckSystemProcess();
		Draw_BG();
		Draw_Main();
		Draw_RaceCard();
		// The overlay dialogs are drawn after the card so that they sit on top.
		if (gRaceCardScreen == 1) { //Multi Bet Screen
			Draw_MultiBet();
		} else if (gRaceCardScreen == 2) { //Jockey Guide Screen
			Draw_JockeyGuide();
		}
		//Real Speed
		if (gRaceCardRaceType == 1) {
			// Betting is watched only while the card is open for the live race. Once the live race
			// moves on, any unconfirmed bets are refunded and betting is closed.
			if ((gRaceCardScreen <= 1) && (MsgBoxF.gMessageMode == 0) && !PubF.gSystemProcessing && lBetOpen) {
				if (gRaceCardCount != RaceF.gRAICount || gRaceCardRacNo != RaceF.gRAIRacNo) {
					// Action 3 refunds only the temporary bets, and the confirmed bets stay as
					// they were.
					if (gBetHistory.length > 0) {
						BetConfirmProcess(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 3);
						MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_StopCancelTempBet"), 1);
					}
					// Setting the screen to 0 also dismisses the multi-bet dialog, whose close
					// button responds only while betting is open.
					lBetOpen = false;
					gRaceCardScreen = 0;
				} else {
					// The 30-second reminder fires only once per card, and only while there are
					// unconfirmed bets.
					if (!lLast30SecRemind && gBetHistory.length > 0 && PubF.gRaceRemindSec == 30) {
						lLast30SecRemind = true;
						MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_Last30Sec"), 1);
					}
				}
			}
		} else if (gRaceCardRaceType == 2) {
			if (lDisplayWorldTimeup) {
				// Fires once the finish time string no longer sorts after the current time string.
				// Clearing the flag keeps the message from repeating.
				if (string.Compare(PubF.gUserWorldFinishTime, PubF.DateToStr(DateTime.Now)) <= 0) {
					MsgBoxF.Start_MsgBox(TxtF.getMsg("WorldRace_WorldFinishTimeup"), 1);
					lDisplayWorldTimeup = false;
				}
			}
		}
		PubF.Draw_PublicBox(PubF.gDefaultColor);
		// Message box answers are handled before input, so a closed box acts on the same pass.
		CheckMsgBoxResult();
		// No pointer input is handled while a system process runs.
		if (!PubF.gSystemProcessing) {
			MouseMove();
			// MouseMove runs outside the tutorial gate, so the list still scrolls during the
			// tutorial.
			if (CheckNewUserButton()) {
				MouseDown();
				MouseUp();
			}
		}
	}
	
	/// <summary>
	/// While the new-user tutorial is active, only the button for the current tutorial step lets
	/// mouse handling run. Every other press is ignored.
	/// </summary>
	public virtual bool CheckNewUserButton () {
		bool lResult = true;
		
		// When no tutorial step is active (0 or below), every press passes.
		if (PubF.gNewUser > 0) {
			// Tests the raw current event position against the allowed button, so only a press
			// over that button returns true.
			if (PubF.gNewUser == 27 && ControlF.isMouseDown(ButRaceRun, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y)) return lResult;
			if (PubF.gNewUser == 38 && ControlF.isMouseDown(ButBet, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y)) return lResult;
			if (PubF.gNewUser == 40 && ControlF.isMouseDown(ButBack, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y)) return lResult;
			lResult = false;
		}
		return lResult;
	}

	/// <summary>
	/// Polled on every OnGUI pass. Each branch acts only once MsgBoxF.gMessageMode is back at 0,
	/// and clears its own flag so that each answer is handled once.
	/// </summary>
	public virtual void CheckMsgBoxResult () {
		if (NetProcessF.gConnectRetry) NetProcessF.ConnectionRetry();
		if (lConfirmCancelBet) {
			if (MsgBoxF.gMessageMode == 0) {
				// Result 1 refunds all temporary bets through action 3 and leaves the screen. Any
				// other result keeps the card open with its bets.
				if (MsgBoxF.gMessageResult == 1) {
					BetConfirmProcess(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 3);
					LoadingBoxF.BackScene(1);
				}
				lConfirmCancelBet = false;
			}
		} else if (MainScrF.gConfirmNewUser) {
			if (MsgBoxF.gMessageMode == 0) {
				// The step 39 message is the one opened by the bet button. Closing it moves to
				// step 40, where only the back button passes CheckNewUserButton.
				if (PubF.gNewUser == 39) {
					PubF.gNewUser = 40;
					MainScrF.gConfirmNewUser = false;
					MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_Betting3"), 1);
				} else {
					MainScrF.gConfirmNewUser = false;
				}
			}
		}
	}

	/// <summary>
	/// Draws the background and the top bar. For live races, the bar's second argument is true only
	/// when this card's race number equals the live race number.
	/// </summary>
	public virtual void Draw_BG () {
		DrawF.DrawSimpleTexture(TexPT_BG, 0, 0);
		if (gRaceCardRaceType == 1) {
			if (gRaceCardRacNo != RaceF.gRAIRacNo) PubF.Draw_TopBar(3, false, gRaceCardRaceType, gRaceCardGroup, gRaceCardRacNo, false); else PubF.Draw_TopBar(3, true, gRaceCardRaceType, gRaceCardGroup, gRaceCardRacNo, false);
		} else if (gRaceCardRaceType == 2) {
			PubF.Draw_TopBar(3, false, gRaceCardRaceType, 1, 1);
		}
	}

	/// <summary>
	/// Draws the left column of buttons and stores their rectangles. The race start button gets a
	/// rectangle whether it is lit or dimmed, so a click on either reaches RaceStart, which checks
	/// the start time itself.
	/// </summary>
	public virtual void Draw_Main () {
		ButBack = DrawF.DrawButtonDown(PubF.TexPT_backButton2, (int) PubF.gLButton1.xMin, (int) PubF.gLButton1.yMin, lMDBack, PubF.gNewUser == 40, PubF.gTimeElapsed);
		// Lit only when the start time has passed, betting is closed on this card and no tutorial
		// is active. Otherwise the off texture is drawn, with its flag argument true at tutorial
		// step 27.
		if (RaceButtonOn() && !lBetOpen && PubF.gNewUser == 0) ButRaceRun = DrawF.DrawButtonDown(TexRA_btn_race_start, (int) PubF.gLButton2.xMin, (int) PubF.gLButton2.yMin, lMDRaceRun, false, PubF.gTimeElapsed, 1, 1); else ButRaceRun = DrawF.DrawButtonDown(TexRA_btn_race_start_off, (int) PubF.gLButton2.xMin, (int) PubF.gLButton2.yMin, lMDRaceRun, (PubF.gNewUser == 27), PubF.gTimeElapsed);
		// The view button's icon depends on whether the horse view is showing.
		if (lRaceCardInfo == 0) ButScreen = DrawF.DrawButtonDown(TexRA_btn_tv, (int) PubF.gLButton3.xMin, (int) PubF.gLButton3.yMin, lMDScreen);
		else ButScreen = DrawF.DrawButtonDown(TexRA_btn_tv_race_card, (int) PubF.gLButton3.xMin, (int) PubF.gLButton3.yMin, lMDScreen);
		ButRaceCard = DrawF.DrawButtonDown(PubF.TexPT_btn_Detail, (int) PubF.gLButton4.xMin, (int) PubF.gLButton4.yMin, lMDRaceCard);
		// The page counter is drawn over the race card button, for example "3/6" on a real-speed
		// card.
		if (gRaceCardRaceType == 1) PubF.DrawNumber(PubF.CStr(lRaceCardPage) + "/6", (int) PubF.gLButton4.xMin, (int) (PubF.gLButton4.yMin + 15), PubF.TexPT_btn_Detail.width, PubF.TexPT_btn_Detail.height, 4, Color.white); else PubF.DrawNumber(PubF.CStr(lRaceCardPage) + "/3", (int) PubF.gLButton4.xMin, (int) (PubF.gLButton4.yMin + 15), PubF.TexPT_btn_Detail.width, PubF.TexPT_btn_Detail.height, 4, Color.white);
		if (gJockeyGuideOpen) ButJockeyGuide = DrawF.DrawButtonDown(TexRA_btn_riding_guide, (int) PubF.gLButton6.xMin, (int) PubF.gLButton6.yMin, lMDJockeyGuide);
		else ButJockeyGuide = new Rect(0, 0, 0, 0);
		// Drawn only for real-speed cards. Otherwise ButBet keeps its last value, and MouseUp also
		// checks the race type before acting on it.
		if (gRaceCardRaceType == 1) ButBet = DrawF.DrawButtonDown(TexRA_btn_bet, (int) PubF.gLButton5.xMin, (int) PubF.gLButton5.yMin, lMDBet, (PubF.gNewUser == 38), PubF.gTimeElapsed);
	}

	/// <summary>
	/// Draws the upper box for the current view, the column headers, the bet side panel and then
	/// the scrolling runner rows, rebuilding every row and panel hit rectangle as it goes.
	/// SetHeaderArr fills PubF.gHeaderLeft and gHeaderWidth, and the button positions later in the
	/// method read them.
	/// </summary>
	public virtual void Draw_RaceCard () {
		int lBack;
		int lLeft;
		int lR;
		int lWinQ;
		int lPlaceQ;
		string lS;
		Color lColor;
		// Makes the hot bet blink on a 1000 ms cycle, white for the first 300 ms and red for the
		// rest.
		lHotBetShrinkInterval += PubF.gTimeElapsed;
		// With about 16 ms per call, the timer reaches 1000 after some 63 calls and wraps to 0.
		if (!(lHotBetShrinkInterval < 1000)) lHotBetShrinkInterval = 0;
		if (!(lHotBetShrinkInterval <= 300)) lHotBetColor = Color.red; else lHotBetColor = Color.white;
		
		//*** Draw upper window ***
		Vector4 lBox = default(Vector4);
		// The horse view's box starts at 360 and is 350 high, leaving the parade ring picture
		// above it. The bet view is 925 wide, leaving room for the side panel at x 940.
		if (lRaceCardInfo == 0) {
			lBox = DrawF.Draw_NewBox(21, 10, 360, 1155, 350, false, string.Empty, false);
			lRaceScrollDispArea = new Rect(lBox.x + 10, lBox.y + 70, 1145, 270);
			lRaceScrollArea.width = 1125;
		} else if (lRaceCardInfo == 1) {
			lBox = DrawF.Draw_NewBox(21, 10, 60, 1155, 650, false, string.Empty, false);
			lRaceScrollDispArea = new Rect(lBox.x + 10, lBox.y + 70, 1145, 570);
			lRaceScrollArea.width = 1125;
		} else if (lRaceCardInfo == 2) {
			lBox = DrawF.Draw_NewBox(21, 10, 60, 925, 650, false, string.Empty, false);
			lRaceScrollDispArea = new Rect(lBox.x + 10, lBox.y + 70, 915, 570);
			lRaceScrollArea.width = 895;
		}
		//*** Draw heading ***
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(TxtF.Race_HorseNo, 60);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon, 260);
		PubF.SetHeaderArr(TxtF.Race_DrawNo, 60);
		PubF.SetHeaderArr(TxtF.Race_Fit, 60);
		
		if (lRaceCardInfo == 0 || lRaceCardInfo == 1) {	//*** Horse info and Race info ***
			if (lRaceCardPage == 1) {
				PubF.SetHeaderArr(PubF.TexPT_Shirt_icon, 80);
				PubF.SetHeaderArr(PubF.TexPT_Jockey_icon, 200);
				PubF.SetHeaderArr(string.Empty, 60);
				PubF.SetHeaderArr(PubF.TexPT_User_icon, 220);
				PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 50, 50, 34);
				PubF.SetHeaderArr(PubF.TexPT_icon_GI, 70, 50, 34);
			} else if (lRaceCardPage == 2) {
				PubF.SetHeaderArr(PubF.TexPT_Shirt_icon, 90);
				PubF.SetHeaderArr(TxtF.Horse_GoodRM, 110);
				// The land column follows the same rule as the rows: rain for weather 3 or 4, then
				// dirt for ground 2, and green otherwise.
				if (RaceF.gRaceWeather == 3) PubF.SetHeaderArr(TxtF.Pub_Rain3Land, 80);
				else if (RaceF.gRaceWeather == 4) PubF.SetHeaderArr(TxtF.Pub_Rain4Land, 80);
				else if (gCur_RaceGround == 2) PubF.SetHeaderArr(TxtF.Pub_DirtLand, 80);
				else PubF.SetHeaderArr(TxtF.Pub_GreenLand, 80);
				PubF.SetHeaderArr(TxtF.Horse_Age, 60);
				PubF.SetHeaderArr(TxtF.Horse_Point, 60);
				PubF.SetHeaderArr(TxtF.Race_WT, 60);
				PubF.SetHeaderArr(TxtF.Race_HorseWeight, 100);
				PubF.SetHeaderArr(TexPT_horse_room_bar_heading_1_icon_1, 60);
				PubF.SetHeaderArr(TexPT_horse_room_bar_heading_1_icon_2, 60);
			} else if (lRaceCardPage == 3) {
				PubF.SetHeaderArr(TxtF.Horse_Sex, 80);
				PubF.SetHeaderArr(TxtF.Horse_Father, 300);
				PubF.SetHeaderArr(TxtF.Horse_Mother, 300);
			} else if (lRaceCardPage == 4) {
				PubF.SetHeaderArr(TxtF.Race_ResultList, 400);
				PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 140, 50, 34);
				PubF.SetHeaderArr(PubF.TexPT_icon_GI, 140, 50, 34);
			} else if (lRaceCardPage == 5) {
				PubF.SetHeaderArr(PubF.TexPT_UserGroup_icon, 250);
				PubF.SetHeaderArr(TxtF.Group_MemberGrade, 190);
				PubF.SetHeaderArr(PubF.TexPT_icon_GIint, 120, 50, 34);
				PubF.SetHeaderArr(PubF.TexPT_icon_GI, 120, 50, 34);
			} else if (lRaceCardPage == 6) {
				PubF.SetHeaderArr(PubF.TexPT_friend_bar_icon_trainer, 75);
				PubF.SetHeaderArr(PubF.TexPT_friend_bar_icon_horse_king, 75);
				PubF.SetHeaderArr(PubF.TexPT_friend_bar_icon_organization, 75);
				PubF.SetHeaderArr(PubF.TexPT_Cup[1], 65, 55, 55);
				PubF.SetHeaderArr(PubF.TexPT_Cup[2], 65, 55, 55);
				PubF.SetHeaderArr(PubF.TexPT_Cup[10], 65, 55, 55);
				PubF.SetHeaderArr(PubF.TexPT_Cup[13], 65, 55, 55);
				PubF.SetHeaderArr(PubF.TexPT_Cup[5], 65, 55, 55);
				PubF.SetHeaderArr(PubF.TexPT_Cup[6], 65, 55, 55);
				PubF.SetHeaderArr(PubF.TexPT_Cup[12], 65, 55, 55);
			}
		} else if (lRaceCardInfo == 2) { //*** Bet info ***
			// On bet pages 2 to 4, columns 4 and 5 show the win and place odds. On pages 2 and 3,
			// column 6 is the anchor and column 7 the pair.
			if (lRaceCardBetPage == 1) {
				PubF.SetHeaderArr(PubF.TexPT_Shirt_icon, 90);
				PubF.SetHeaderArr(TxtF.Bet_Win, 180);
				PubF.SetHeaderArr(TxtF.Bet_Place, 180);
			} else if (lRaceCardBetPage == 2) {
				PubF.SetHeaderArr(TxtF.Bet_Win, 60);
				PubF.SetHeaderArr(TxtF.Bet_Place, 70);
				PubF.SetHeaderArr(TxtF.Bet_Q1, 70);
				PubF.SetHeaderArr(TxtF.Bet_Q2, 250);
			} else if (lRaceCardBetPage == 3) {
				PubF.SetHeaderArr(TxtF.Bet_Win, 60);
				PubF.SetHeaderArr(TxtF.Bet_Place, 70);
				PubF.SetHeaderArr(TxtF.Bet_Q1, 70);
				PubF.SetHeaderArr(TxtF.Bet_PQ2, 250);
			} else if (lRaceCardBetPage == 4) {
				PubF.SetHeaderArr(TxtF.Bet_Win, 60);
				PubF.SetHeaderArr(TxtF.Bet_Place, 70);
				PubF.SetHeaderArr(TxtF.BetT1, 107);
				PubF.SetHeaderArr(TxtF.BetT2, 107);
				PubF.SetHeaderArr(TxtF.BetT3, 107);
			}
		}
		PubF.Draw_New_Bar_Heading(1, (int) (lBox.x + 10), (int) (lBox.y + 10));
		if (lRaceCardInfo == 0) {
			// The parade ring render texture fills the area above the list, framed by the head and
			// bottom strips drawn after it.
			DrawF.DrawRenderTexture(RTParadeRing, 10, 60, 1155, 290, 430, 150);
			DrawF.DrawSimpleTexture(Texbox_tv_frame_head_1, 10, 60);
			DrawF.DrawSimpleTexture(Texbox_tv_frame_head_2, 160, 60, 855, 12);
			DrawF.DrawSimpleTexture(Texbox_tv_frame_head_3, (1015), 60);
			DrawF.DrawSimpleTexture(Texbox_tv_frame_bottom_1, 10, 200);
			DrawF.DrawSimpleTexture(Texbox_tv_frame_bottom_2, 160, 345, 855, 12);
			DrawF.DrawSimpleTexture(Texbox_tv_frame_bottom_3, 1015, 200);
			DrawF.DrawSimpleTexture(Texbox_tv_frame_bottom_2_light, 560, 337);
		}
		
		if (lRaceCardInfo == 2) {
			if (lRaceCardBetPage == 1) {
				if (lBetOpen) {
					// Each full button sits 54 px inside the right edge of its column header, in
					// the header bar.
					ButWinFull = DrawF.DrawButtonDown(TexBE_bet_1_btn_1_f, 20 + PubF.ObjVal(PubF.gHeaderLeft[5]) + PubF.ObjVal(PubF.gHeaderWidth[5]) - 54, (int) (lBox.y + 15), lMDWinFull);
					ButPlaceFull = DrawF.DrawButtonDown(TexBE_bet_1_btn_2_f, 20 + PubF.ObjVal(PubF.gHeaderLeft[6]) + PubF.ObjVal(PubF.gHeaderWidth[6]) - 54, (int) (lBox.y + 15), lMDPlaceFull);
				} else {
					// When betting is closed, a dark image is drawn and no rectangle is assigned,
					// so ButWinFull keeps its last value. MouseUp checks lBetOpen before testing
					// it.
					DrawF.DrawSimpleTexture(TexBE_bet_1_btn_1_f_dark, 20 + PubF.ObjVal(PubF.gHeaderLeft[5]) + PubF.ObjVal(PubF.gHeaderWidth[5]) - 54, (int) (lBox.y + 15));
					DrawF.DrawSimpleTexture(TexBE_bet_1_btn_1_f_dark, 20 + PubF.ObjVal(PubF.gHeaderLeft[6]) + PubF.ObjVal(PubF.gHeaderWidth[6]) - 54, (int) (lBox.y + 15));
				}
			} else if (lRaceCardBetPage == 2) {
				if (lBetOpen) ButQFull = DrawF.DrawButtonDown(TexBE_bet_2a_btn_f, 20 + PubF.ObjVal(PubF.gHeaderLeft[7]) + PubF.ObjVal(PubF.gHeaderWidth[7]) - 54, (int) (lBox.y + 15), lMDQFull);
				else DrawF.DrawSimpleTexture(TexBE_bet_1_btn_1_f_dark, 20 + PubF.ObjVal(PubF.gHeaderLeft[7]) + PubF.ObjVal(PubF.gHeaderWidth[7]) - 54, (int) (lBox.y + 15));
			} else if (lRaceCardBetPage == 3) {
				if (lBetOpen) ButPQFull = DrawF.DrawButtonDown(TexBE_bet_2b_btn_f, 20 + PubF.ObjVal(PubF.gHeaderLeft[7]) + PubF.ObjVal(PubF.gHeaderWidth[7]) - 54, (int) (lBox.y + 15), lMDPQFull);
				else DrawF.DrawSimpleTexture(TexBE_bet_1_btn_1_f_dark, 20 + PubF.ObjVal(PubF.gHeaderLeft[7]) + PubF.ObjVal(PubF.gHeaderWidth[7]) - 54, (int) (lBox.y + 15));
			}
			// Hit rectangles are cleared every frame, so buttons that were not drawn this frame
			// cannot be clicked.
			for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(ButBetPage) - 1; lR++) {
				ButBetPage[lR] = new Rect(0, 0, 0, 0);
			}
			ButConfirmBet = new Rect(0, 0, 0, 0);
			ButCancelBet = new Rect(0, 0, 0, 0);
			ButBetMix = new Rect(0, 0, 0, 0);
			ButBetUnit = new Rect(0, 0, 0, 0);
			// The side panel shares its position with the multi-bet dialog, so it is skipped while
			// that dialog is open.
			if (gRaceCardScreen != 1) {
				Vector4 lBoxS = DrawF.Draw_NewBox(2, 940, 60, 220, 270, false, string.Empty, false);
				ButBetPage[1] = DrawF.Draw_NewButtonDown(3, (int) (lBoxS.x + 10), (int) (lBoxS.y + 20), 200, lMDBetPage[1], false, (lRaceCardBetPage == 1));
				DrawF.DrawText(TxtF.Bet_Win + "/" + TxtF.Bet_Place, (int) (lBoxS.x + 10), (int) (lBoxS.y + 20), 200, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4);
				
				ButBetPage[2] = DrawF.Draw_NewButtonDown(1, (int) (lBoxS.x + 10), (int) (lBoxS.y + 80), 200, lMDBetPage[2], false, (lRaceCardBetPage == 2));
				DrawF.DrawText(TxtF.Bet_Q, (int) (lBoxS.x + 10), (int) (lBoxS.y + 80), 200, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4);
				
				ButBetPage[3] = DrawF.Draw_NewButtonDown(5, (int) (lBoxS.x + 10), (int) (lBoxS.y + 140), 200, lMDBetPage[3], false, (lRaceCardBetPage == 3));
				DrawF.DrawText(TxtF.Bet_PQ, (int) (lBoxS.x + 10), (int) (lBoxS.y + 140), 200, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4);
				
				// The trio page button uses style 9 when betting and trio are open, and style 4
				// otherwise.
				if (lBetOpen && RaceF.gRaceTierceOpen == 1) {
					ButBetPage[4] = DrawF.Draw_NewButtonDown(9, (int) (lBoxS.x + 10), (int) (lBoxS.y + 200), 200, lMDBetPage[4], false, (lRaceCardBetPage == 4));
				} else {
					ButBetPage[4] = DrawF.Draw_NewButtonDown(4, (int) (lBoxS.x + 10), (int) (lBoxS.y + 200), 200, lMDBetPage[4], false, (lRaceCardBetPage == 4));
				}
				DrawF.DrawText(TxtF.Bet_TRIO, (int) (lBoxS.x + 10), (int) (lBoxS.y + 200), 200, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4);
				
				Vector4 l2ndBox = DrawF.Draw_NewBox(2, 940, 335, 220, 375, false, string.Empty, false);
				// Confirm and cancel appear only when there is something to undo. DrawQty shows
				// the number of history entries.
				if (gBetHistory.length > 0) {
					ButConfirmBet = DrawF.Draw_NewButtonDown(2, (int) (l2ndBox.x + 10), (int) (l2ndBox.y + 20), 200, lMDConfirmBet);
					DrawF.DrawText(TxtF.Bet_ConfirmBet1, (int) (l2ndBox.x + 10), (int) (l2ndBox.y + 20), 200, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4);
					PubF.DrawQty(gBetHistory.length, (int) (l2ndBox.x + 10), (int) (l2ndBox.y + 20), PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
					ButCancelBet = DrawF.Draw_NewButtonDown(4, (int) (l2ndBox.x + 10), (int) (l2ndBox.y + 80), 200, lMDCancelBet);
					DrawF.DrawText(TxtF.Bet_CancelBet1, (int) (l2ndBox.x + 10), (int) (l2ndBox.y + 80), 200, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4);
				}
				// The mix button belongs to pages 2 and 3, and the unit button to pages 1 to 3,
				// and only while betting is open.
				if (lBetOpen) {
					if (lRaceCardBetPage == 2) {
						ButBetMix = DrawF.Draw_NewButtonDown(1, (int) (l2ndBox.x + 10), (int) (l2ndBox.y + 180), 200, lMDBetMix);
						DrawF.DrawText(TxtF.Bet_QMix, (int) (l2ndBox.x + 10), (int) (l2ndBox.y + 180), 200, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4);
					} else if (lRaceCardBetPage == 3) {
						ButBetMix = DrawF.Draw_NewButtonDown(5, (int) (l2ndBox.x + 10), (int) (l2ndBox.y + 180), 200, lMDBetMix);
						DrawF.DrawText(TxtF.Bet_QMix, (int) (l2ndBox.x + 10), (int) (l2ndBox.y + 180), 200, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4);
					}
					if (lRaceCardBetPage < 4) {
						ButBetUnit = DrawF.Draw_NewButtonDown(16, (int) (l2ndBox.x + 10), (int) (l2ndBox.y + 240), 200, lMDBetUnit);
						DrawF.DrawText(TxtF.Bet_ChangeUnit, (int) (l2ndBox.x + 10), (int) (l2ndBox.y + 240), 100, 53, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
						PubF.DrawNumber(PubF.CStr(gBetCreditUnit) + "/" + PubF.CStr(gMaxBet), (int) (l2ndBox.x + 110), (int) (l2ndBox.y + 240), 80, 53, 5, Color.yellow);
					}
				}
				// The total row is drawn with the button style but its rectangle is discarded, so
				// it only displays.
				DrawF.Draw_NewButtonDown(16, (int) (l2ndBox.x + 10), (int) (l2ndBox.y + 300), 200, false);
				DrawF.DrawText(TxtF.Bet_TotalBet, (int) (l2ndBox.x + 10), (int) (l2ndBox.y + 300), 100, 53, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
				PubF.DrawNumber(PubF.CStr(gBetTotalCredits), (int) (l2ndBox.x + 110), (int) (l2ndBox.y + 300), 100, 53, 4, Color.yellow);
				
			}
		}
		//*** Draw horse list ***
		UnityEngine.GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		// BeginScrollView returns the scroll offset after this event. Row positions inside it are
		// content coordinates starting at 0.
		lRaceScrollPos = UnityEngine.GUI.BeginScrollView(lRaceScrollDispArea, lRaceScrollPos, lRaceScrollArea, false, false);
		// Every row's buttons are reset, and only visible rows get new rectangles. This stops
		// hidden rows from receiving clicks.
		for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
			ButSelectHorse[lR] = PubF.ARect(0, 0, 0, 0);
			ButBetWin[lR] = PubF.ARect(0, 0, 0, 0);
			ButBetPlace[lR] = PubF.ARect(0, 0, 0, 0);
			ButBetQ1[lR] = PubF.ARect(0, 0, 0, 0);
			ButBetQ2[lR] = PubF.ARect(0, 0, 0, 0);
			ButBetPQ1[lR] = PubF.ARect(0, 0, 0, 0);
			ButBetPQ2[lR] = PubF.ARect(0, 0, 0, 0);
			ButBetT1[lR] = PubF.ARect(0, 0, 0, 0);
			ButBetT2[lR] = PubF.ARect(0, 0, 0, 0);
			ButBetT3[lR] = PubF.ARect(0, 0, 0, 0);
			// Rows entirely above or below the scroll view are skipped.
			if (!(lRaceScrollPos.y > lR * gHeight) && !(lRaceScrollPos.y + lRaceScrollDispArea.height < (lR - 1) * gHeight)) {
				PubF.SetDetailArr(1, RaceF.gRAC_HOR_Name[lR], 1, Color.white, 3);
				PubF.SetDetailArr(2, PubF.CStr(RaceF.gRAC_DrawNo[lR]), 3, Color.white, 4);
				PubF.SetDetailArr(3, (PubF.getFitTex(RaceF.gRAC_HOR_Condition[lR])), 40, 40);
				if (lRaceCardInfo == 0 || lRaceCardInfo == 1) {	//*** Horse info and Race info ***
					if (lRaceCardPage == 1) {
						PubF.SetDetailArr(4, TexShirtSmall[lR], 85, 70);
						PubF.SetDetailArr(6, FacebookF.getFacebookPic(RaceF.gRAC_FBID[lR]), 58, 57);
						PubF.SetDetailArr(7, RaceF.gRAC_USR_Name[lR], 1, Color.white, 3);
						PubF.SetDetailArr(8, PubF.CStr(RaceF.gRAC_USR_INT[lR]), 3, Color.yellow, 4);
						PubF.SetDetailArr(9, PubF.CStr(RaceF.gRAC_USR_G1[lR]), 3, Color.white, 4);
					} else if (lRaceCardPage == 2) {
						PubF.SetDetailArr(4, TexShirtSmall[lR], 85, 70);
						// The ability column uses the same weather and ground rule as its header.
						if (RaceF.gRaceWeather == 3 || RaceF.gRaceWeather == 4) PubF.SetDetailArr(6, PubF.getAbilityTex(RaceF.gRAC_HOR_Rain[lR], 1));
						else if (gCur_RaceGround == 2) PubF.SetDetailArr(6, PubF.getAbilityTex(RaceF.gRAC_HOR_Dirt[lR], 1));
						else PubF.SetDetailArr(6, PubF.getAbilityTex(RaceF.gRAC_HOR_Green[lR], 1));
						PubF.SetDetailArr(7, PubF.getHorseAge(RaceF.gRAC_HOR_Age[lR]), 3, Color.white, 4);
						PubF.SetDetailArr(8, PubF.CStr(RaceF.gRAC_HOR_Point[lR]), 3, Color.white, 4);
						// A weight of 130 or more is drawn in blue.
						if (!(PubF.ObjVal(RaceF.gRAC_HOR_WT[lR]) < 130)) PubF.SetDetailArr(9, PubF.CStr(RaceF.gRAC_HOR_WT[lR]), 3, Color.blue, 4); else PubF.SetDetailArr(9, PubF.CStr(RaceF.gRAC_HOR_WT[lR]), 3, Color.white, 4);
						PubF.SetDetailArr(10, PubF.CStr(RaceF.gRAC_HOR_Weight[lR]), 3, Color.white, 4);
						PubF.SetDetailArr(11, PubF.CStr(RaceF.gRAC_HOR_NoofTrain1[lR]), 3, Color.yellow, 4);
						PubF.SetDetailArr(12, PubF.CStr(RaceF.gRAC_HOR_NoofTrain2[lR]), 3, Color.yellow, 4);
					} else if (lRaceCardPage == 3) {
						PubF.SetDetailArr(4, (PubF.getSpecialHorseTex(RaceF.gRAC_HOR_Sex[lR], RaceF.gRAC_HOR_HR[lR])));
						PubF.SetDetailArr(5, RaceF.gRAC_HOR_Father[lR], 1, Color.white, 3);
						PubF.SetDetailArr(6, RaceF.gRAC_HOR_Mother[lR], 1, Color.white, 3);
					} else if (lRaceCardPage == 4) {
						PubF.SetDetailArr(5, PubF.CStr(RaceF.gRAC_HOR_INT[lR]), 3, Color.yellow, 4);
						PubF.SetDetailArr(6, PubF.CStr(RaceF.gRAC_HOR_G1[lR]), 3, Color.white, 4);
					} else if (lRaceCardPage == 5) {
						// A runner with no group gets blank cells in all four group columns.
						if (RaceF.gRAC_GRP_ID[lR] != 0) {
							if (RaceF.gRAC_GRP_ID[lR] == PubF.gGRPID) PubF.SetDetailArr(4, RaceF.gRAC_GRP_Name[lR], 1, Color.yellow, 3); else PubF.SetDetailArr(4, RaceF.gRAC_GRP_Name[lR], 1, Color.white, 3);
							// The grade text comes from TxtF.Group_Grade indexed by the position.
							// Position 9 is drawn in yellow.
							if (RaceF.gRAC_GRP_Position[lR] == 9) PubF.SetDetailArr(5, TxtF.Group_Grade[PubF.ObjVal(RaceF.gRAC_GRP_Position[lR])], 1, Color.yellow, 4); else PubF.SetDetailArr(5, TxtF.Group_Grade[PubF.ObjVal(RaceF.gRAC_GRP_Position[lR])], 1, Color.white, 4);
							PubF.SetDetailArr(6, PubF.CStr(RaceF.gRAC_GRP_INT[lR]), 3, Color.yellow, 4);
							PubF.SetDetailArr(7, PubF.CStr(RaceF.gRAC_GRP_G1[lR]), 3, Color.white, 4);
						} else {
							PubF.SetDetailArr(4, string.Empty, 1, Color.yellow, 3);
							PubF.SetDetailArr(5, string.Empty, 1, Color.yellow, 3);
							PubF.SetDetailArr(6, string.Empty, 1, Color.yellow, 3);
							PubF.SetDetailArr(7, string.Empty, 1, Color.yellow, 3);
						}
					} else if (lRaceCardPage == 6) {
						PubF.SetDetailArr(4, PubF.CStr(RaceF.gRAC_USR_NoofTopTrainer[lR]), 3, Color.yellow, 4);
						PubF.SetDetailArr(5, PubF.CStr(RaceF.gRAC_USR_NoofTopHorse[lR]), 3, Color.yellow, 4);
						PubF.SetDetailArr(6, PubF.CStr(RaceF.gRAC_GRP_NoofTopGroup[lR]), 3, Color.yellow, 4);
						PubF.SetDetailArr(7, PubF.CStr(RaceF.gRAC_USR_TopCup1[lR]), 3, Color.yellow, 4);
						PubF.SetDetailArr(8, PubF.CStr(RaceF.gRAC_USR_TopCup2[lR]), 3, Color.yellow, 4);
						PubF.SetDetailArr(9, PubF.CStr(RaceF.gRAC_USR_TopCup10[lR]), 3, Color.yellow, 4);
						PubF.SetDetailArr(10, PubF.CStr(RaceF.gRAC_USR_TopCup13[lR]), 3, Color.yellow, 4);
						PubF.SetDetailArr(11, PubF.CStr(RaceF.gRAC_GRP_TopCup5[lR]), 3, Color.yellow, 4);
						PubF.SetDetailArr(12, PubF.CStr(RaceF.gRAC_GRP_TopCup6[lR]), 3, Color.yellow, 4);
						PubF.SetDetailArr(13, PubF.CStr(RaceF.gRAC_GRP_TopCup12[lR]), 3, Color.yellow, 4);
					}
				} else if (lRaceCardInfo == 2) { //*** Bet info ***
					if (lRaceCardBetPage == 1) {
						PubF.SetDetailArr(4, TexShirtSmall[lR], 85, 70);
					} else if (lRaceCardBetPage == 2 || lRaceCardBetPage == 3 || lRaceCardBetPage == 4) {
						// On pages 2 to 4 the hot win and place odds are tinted light red, without
						// the blink.
						if (lR == RaceF.gHotWinHorseNo) PubF.SetDetailArr(4, PubF.CStr(RaceF.gRAC_BetWin[lR]), 3, new Color(1, 0.5f, 0.5f, 1), 4); else PubF.SetDetailArr(4, PubF.CStr(RaceF.gRAC_BetWin[lR]), 3, Color.white, 4);
						if (lR == RaceF.gHotPlaceHorseNo) PubF.SetDetailArr(5, PubF.CStr(RaceF.gRAC_BetPlace[lR]), 3, new Color(1, 0.5f, 0.5f, 1), 4); else PubF.SetDetailArr(5, PubF.CStr(RaceF.gRAC_BetPlace[lR]), 3, Color.white, 4);
					}
				}
				// The bar style marks the player's own runner, other players' runners and the
				// rest. The returned lLeft is the bar width, which the horse view uses as the
				// row's click width.
				if (RaceF.gRAC_USR_ID[lR] == PubF.gUserID) lLeft = PubF.Draw_New_Bar_Detail(1, 0, false, 0, gHeight * (lR - 1), 3); else if (RaceF.gRAC_USR_ID[lR] != 0) lLeft = PubF.Draw_New_Bar_Detail(1, 0, false, 0, gHeight * (lR - 1), 2); else lLeft = PubF.Draw_New_Bar_Detail(1, 0, false, 0, gHeight * (lR - 1), 1);
				// The 32 px number tag is centred in the row, so at a row height of 60 it sits 14
				// px down.
				Draw_HorseNo(PubF.ObjVal(PubF.gHeaderLeft[0]) + 14, (gHeight - 32) / 2 + gHeight * (lR - 1), lR, true);
				if (RaceF.gRAC_HOR_TopHorse[lR] != 0) DrawF.DrawSimpleTexture(PubF.TexPT_friend_bar_icon_horse_king, PubF.ObjVal(PubF.gHeaderLeft[1]) + PubF.ObjVal(PubF.gHeaderWidth[1]) - 56, (gHeight - 40) / 2 + gHeight * (lR - 1), true);
				if (lRaceCardInfo == 0 || lRaceCardInfo == 1) {	//*** Horse info and Race info ***
					if (lRaceCardPage == 1) {
						// The jockey name is drawn only when the ID is a valid index into
						// JockeyF.gJOCName.
						if (RaceF.gRAC_JOC_ID[lR] >= 1 && RaceF.gRAC_JOC_ID[lR] < UnityScript.Lang.Extensions.get_length(JockeyF.gJOCName)) {
							lS = JockeyF.gJOCName[RaceF.gRAC_JOC_ID[lR]];
							DrawF.DrawTextScroll(lS, PubF.ObjVal(PubF.gHeaderLeft[5]) + 10, 60 * (lR - 1), PubF.ObjVal(PubF.gHeaderWidth[5]) - 10, 60, 0, 23, Color.white, PubF.gDefaultColor, 3, false, true);
							if (JockeyF.gJOCGrade[RaceF.gRAC_JOC_ID[lR]] == 6) DrawF.DrawSimpleTexture(PubF.TexPT_rider_ticket, PubF.ObjVal(PubF.gHeaderLeft[5]) + PubF.ObjVal(PubF.gHeaderWidth[5]) - 45, (gHeight - 32) / 2 + gHeight * (lR - 1), true);
						}
						if (RaceF.gRAC_USR_NoofTopTrainer[lR] != 0) DrawF.DrawSimpleTexture(PubF.TexPT_friend_bar_icon_trainer, PubF.ObjVal(PubF.gHeaderLeft[7]) + PubF.ObjVal(PubF.gHeaderWidth[7]) - 56, (gHeight - 40) / 2 + gHeight * (lR - 1), true);
					} else if (lRaceCardPage == 2) {
						// Arrows for styles 1 to 4 sit 26 px apart. Orange marks a changed running
						// method and the plain arrow marks the base method.
						DrawF.DrawSimpleTexture(TexMA_style_sign_bg, PubF.ObjVal(PubF.gHeaderLeft[5]) + 4, 60 * (lR - 1), true);
						if (RaceF.gRAC_HOR_ChangeRunningMethod[lR] == 1) DrawF.DrawSimpleTexture(TexRA_style_arrow_orange, PubF.ObjVal(PubF.gHeaderLeft[5]) + PubF.ObjVal(PubF.gHeaderWidth[5]) - 106, 17 + 60 * (lR - 1), true);
						else if (RaceF.gRAC_HOR_ChangeRunningMethod[lR] == 2) DrawF.DrawSimpleTexture(TexRA_style_arrow_orange, PubF.ObjVal(PubF.gHeaderLeft[5]) + PubF.ObjVal(PubF.gHeaderWidth[5]) - 80, 17 + 60 * (lR - 1), true);
						else if (RaceF.gRAC_HOR_ChangeRunningMethod[lR] == 3) DrawF.DrawSimpleTexture(TexRA_style_arrow_orange, PubF.ObjVal(PubF.gHeaderLeft[5]) + PubF.ObjVal(PubF.gHeaderWidth[5]) - 54, 17 + 60 * (lR - 1), true);
						else if (RaceF.gRAC_HOR_ChangeRunningMethod[lR] == 4) DrawF.DrawSimpleTexture(TexRA_style_arrow_orange, PubF.ObjVal(PubF.gHeaderLeft[5]) + PubF.ObjVal(PubF.gHeaderWidth[5]) - 28, 17 + 60 * (lR - 1), true);
						else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[lR], 1) == "1") DrawF.DrawSimpleTexture(TexMA_style_arrow1, PubF.ObjVal(PubF.gHeaderLeft[5]) + PubF.ObjVal(PubF.gHeaderWidth[5]) - 106, 17 + 60 * (lR - 1), true);
						else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[lR], 1) == "2") DrawF.DrawSimpleTexture(TexMA_style_arrow1, PubF.ObjVal(PubF.gHeaderLeft[5]) + PubF.ObjVal(PubF.gHeaderWidth[5]) - 80, 17 + 60 * (lR - 1), true);
						else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[lR], 1) == "3") DrawF.DrawSimpleTexture(TexMA_style_arrow1, PubF.ObjVal(PubF.gHeaderLeft[5]) + PubF.ObjVal(PubF.gHeaderWidth[5]) - 54, 17 + 60 * (lR - 1), true);
						else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[lR], 1) == "4") DrawF.DrawSimpleTexture(TexMA_style_arrow1, PubF.ObjVal(PubF.gHeaderLeft[5]) + PubF.ObjVal(PubF.gHeaderWidth[5]) - 28, 17 + 60 * (lR - 1), true);
					} else if (lRaceCardPage == 4) {
						// Up to the last 10 results are shown as one character each. 1, 2 and 3
						// are coloured, and any other character is grey.
						for (lBack = 1; lBack <= 10; lBack++) {	//Show last 10 races
							if (PubF.Mid(RaceF.gRAC_HOR_ResultList[lR], lBack, 1) == "1") lColor = Color.yellow; else if (PubF.Mid(RaceF.gRAC_HOR_ResultList[lR], lBack, 1) == "2") lColor = Color.red; else if (PubF.Mid(RaceF.gRAC_HOR_ResultList[lR], lBack, 1) == "3") lColor = Color.green; else lColor = new Color(0.8f, 0.8f, 0.8f, 1);
							if (PubF.Mid(RaceF.gRAC_HOR_ResultList[lR], lBack, 1) != string.Empty) {
								if (lBack != 1) PubF.DrawNumber("-", 12 + (PubF.ObjVal(PubF.gHeaderLeft[4]) + (lBack - 1) * 35), gHeight * (lR - 1), 35, gHeight, 3, new Color(0.8f, 0.8f, 0.8f, 1), true);
								PubF.DrawNumber(PubF.Mid(RaceF.gRAC_HOR_ResultList[lR], lBack, 1), 30 + (PubF.ObjVal(PubF.gHeaderLeft[4]) + (lBack - 1) * 35), gHeight * (lR - 1), 35, gHeight, 3, lColor, true);
							}
						}
					}
				} else if (lRaceCardInfo == 2) { //*** Bet info ***
					if (lRaceCardBetPage == 1) {
						if (lBetOpen) {
							// The pressed look is drawn in content coordinates, while the stored
							// rectangle below is in screen coordinates.
							DrawF.DrawButtonDown(TexBE_bet_1_btn_1, PubF.ObjVal(PubF.gHeaderLeft[5]), RecordF.gColHeight * (lR - 1), TexBE_bet_1_btn_1.width, TexBE_bet_1_btn_1.height, lMDBetWin[lR], true);
							// The rectangle is converted to screen space using the box offset
							// minus the scroll position, because mouse hit-tests use unscrolled
							// coordinates.
							ButBetWin[lR] = PubF.ARect((int) (lBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[5])), (int) (lBox.y + 70 + RecordF.gColHeight * (lR - 1) - lRaceScrollPos.y), TexBE_bet_1_btn_1.width, TexBE_bet_1_btn_1.height);
						} else {
							DrawF.DrawSimpleTexture(TexBE_bet_1_btn_1_dark, PubF.ObjVal(PubF.gHeaderLeft[5]), RecordF.gColHeight * (lR - 1), TexBE_bet_1_btn_1_dark.width, TexBE_bet_1_btn_1_dark.height, true);
						}
						// Only the hot-win runner's odds blink, using the colour set at the top of
						// this method.
						if (lR == RaceF.gHotWinHorseNo) PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetWin[lR]), PubF.ObjVal(PubF.gHeaderLeft[5]) + 9, RecordF.gColHeight * (lR - 1), 77, TexBE_bet_1_btn_1_dark.height, 4, lHotBetColor, true); else PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetWin[lR]), PubF.ObjVal(PubF.gHeaderLeft[5]) + 9, RecordF.gColHeight * (lR - 1), 77, TexBE_bet_1_btn_1_dark.height, 4, Color.black, true);
						// The yellow amount is temporary plus confirmed credits, shown only when
						// positive.
						if (gBetWinCredits[lR] + gBetConfirmWinCredits[lR] > 0) PubF.DrawNumber(PubF.CStr((gBetWinCredits[lR] + gBetConfirmWinCredits[lR])), PubF.ObjVal(PubF.gHeaderLeft[5]) + 104, RecordF.gColHeight * (lR - 1), 68, TexBE_bet_1_btn_1_dark.height, 4, Color.yellow, true);
						
						if (lBetOpen) {
							DrawF.DrawButtonDown(TexBE_bet_1_btn_2, PubF.ObjVal(PubF.gHeaderLeft[6]), RecordF.gColHeight * (lR - 1), TexBE_bet_1_btn_2.width, TexBE_bet_1_btn_2.height, lMDBetPlace[lR], true);
							ButBetPlace[lR] = PubF.ARect((int) (lBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[6])), (int) (lBox.y + 70 + RecordF.gColHeight * (lR - 1) - lRaceScrollPos.y), TexBE_bet_1_btn_2.width, TexBE_bet_1_btn_2.height);
						} else {
							DrawF.DrawSimpleTexture(TexBE_bet_1_btn_1_dark, PubF.ObjVal(PubF.gHeaderLeft[6]), RecordF.gColHeight * (lR - 1), TexBE_bet_1_btn_1_dark.width, TexBE_bet_1_btn_1_dark.height, true);
						}
						if (lR == RaceF.gHotPlaceHorseNo) PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetPlace[lR]), PubF.ObjVal(PubF.gHeaderLeft[6]) + 9, RecordF.gColHeight * (lR - 1), 77, TexBE_bet_1_btn_1_dark.height, 4, lHotBetColor, true); else PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetPlace[lR]), PubF.ObjVal(PubF.gHeaderLeft[6]) + 9, RecordF.gColHeight * (lR - 1), 77, TexBE_bet_1_btn_1_dark.height, 4, Color.black, true);
						if (gBetPlaceCredits[lR] + gBetConfirmPlaceCredits[lR] > 0) PubF.DrawNumber(PubF.CStr((gBetPlaceCredits[lR] + gBetConfirmPlaceCredits[lR])), PubF.ObjVal(PubF.gHeaderLeft[6]) + 104, RecordF.gColHeight * (lR - 1), 68, TexBE_bet_1_btn_1_dark.height, 4, Color.yellow, true);
					} else if (lRaceCardBetPage == 2) {
						// The anchor row uses button style 6 and other rows use style 8.
						if (lR == lRaceCardBetQ1) DrawF.Draw_NewButtonDown(6, PubF.ObjVal(PubF.gHeaderLeft[6]), RecordF.gColHeight * (lR - 1), PubF.ObjVal(PubF.gHeaderWidth[6]), lMDBetQ1[lR], true);
							else DrawF.Draw_NewButtonDown(8, PubF.ObjVal(PubF.gHeaderLeft[6]), RecordF.gColHeight * (lR - 1), PubF.ObjVal(PubF.gHeaderWidth[6]), lMDBetQ1[lR], true);
						// The anchor rectangle is set even when betting is closed, so the anchor
						// can still be moved to look up pair odds.
						ButBetQ1[lR] = PubF.ARect((int) (lBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[6])), (int) (lBox.y + 70 + RecordF.gColHeight * (lR - 1) - lRaceScrollPos.y), TexBE_bet_1_btn_1.width, TexBE_bet_1_btn_1.height);
						Draw_HorseNo(PubF.ObjVal(PubF.gHeaderLeft[6]) + 17, 13 + RecordF.gColHeight * (lR - 1), lR, false);
						// The anchor's own row has no pair cell, since a horse cannot pair with
						// itself.
						if (lR != lRaceCardBetQ1) {
							if (lBetOpen) {
								DrawF.DrawButtonDown(TexBE_bet_2a_btn_2, PubF.ObjVal(PubF.gHeaderLeft[7]), RecordF.gColHeight * (lR - 1), TexBE_bet_2a_btn_2.width, TexBE_bet_2a_btn_2.height, lMDBetQ2[lR], true);
								ButBetQ2[lR] = PubF.ARect((int) (lBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[7])), (int) (lBox.y + 70 + RecordF.gColHeight * (lR - 1) - lRaceScrollPos.y), TexBE_bet_2a_btn_2.width, TexBE_bet_2a_btn_2.height);
							} else {
								DrawF.DrawSimpleTexture(TexBE_bet_2_btn_2_dark, PubF.ObjVal(PubF.gHeaderLeft[7]), RecordF.gColHeight * (lR - 1), TexBE_bet_2_btn_2_dark.width, TexBE_bet_2_btn_2_dark.height, true);
							}
							Draw_HorseNo(PubF.ObjVal(PubF.gHeaderLeft[7]) + 5, 13 + RecordF.gColHeight * (lR - 1), lRaceCardBetQ1, false);
							PubF.DrawNumber("-", PubF.ObjVal(PubF.gHeaderLeft[7]) + 35, RecordF.gColHeight * (lR - 1), 10, TexBE_bet_2_btn_2_dark.height, 4, Color.white, true);
							Draw_HorseNo(PubF.ObjVal(PubF.gHeaderLeft[7]) + 46, 13 + RecordF.gColHeight * (lR - 1), lR, false);
							// Pairs are looked up smaller number first. With anchor 5 and row 2,
							// the cell is [2, 5].
							if (lR > lRaceCardBetQ1) {
								lWinQ = lRaceCardBetQ1;
								lPlaceQ = lR;
							} else {
								lWinQ = lR;
								lPlaceQ = lRaceCardBetQ1;
							}
							if (lWinQ == RaceF.gHotQHorseNo1 && lPlaceQ == RaceF.gHotQHorseNo2) PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetQ[lWinQ, lPlaceQ]), PubF.ObjVal(PubF.gHeaderLeft[7]) + 89, RecordF.gColHeight * (lR - 1), 77, TexBE_bet_2_btn_2_dark.height, 4, lHotBetColor, true); else PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetQ[lWinQ, lPlaceQ]), PubF.ObjVal(PubF.gHeaderLeft[7]) + 89, RecordF.gColHeight * (lR - 1), 77, TexBE_bet_2_btn_2_dark.height, 4, Color.black, true);
							if (gBetQCredits[lWinQ, lPlaceQ] + gBetConfirmQCredits[lWinQ, lPlaceQ] > 0) PubF.DrawNumber(PubF.CStr((gBetQCredits[lWinQ, lPlaceQ] + gBetConfirmQCredits[lWinQ, lPlaceQ])), PubF.ObjVal(PubF.gHeaderLeft[7]) + 178, RecordF.gColHeight * (lR - 1), 68, TexBE_bet_2_btn_2_dark.height, 4, Color.yellow, true);
						}
					} else if (lRaceCardBetPage == 3) {
						// Place-quinella uses the same layout, with style 7 for the anchor row.
						if (lR == lRaceCardBetQ1) DrawF.Draw_NewButtonDown(7, PubF.ObjVal(PubF.gHeaderLeft[6]), RecordF.gColHeight * (lR - 1), PubF.ObjVal(PubF.gHeaderWidth[6]), lMDBetPQ1[lR], true);
							else DrawF.Draw_NewButtonDown(8, PubF.ObjVal(PubF.gHeaderLeft[6]), RecordF.gColHeight * (lR - 1), PubF.ObjVal(PubF.gHeaderWidth[6]), lMDBetPQ1[lR], true);
						ButBetPQ1[lR] = PubF.ARect((int) (lBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[6])), (int) (lBox.y + 70 + RecordF.gColHeight * (lR - 1) - lRaceScrollPos.y), TexBE_bet_1_btn_1.width, TexBE_bet_1_btn_1.height);
						Draw_HorseNo(PubF.ObjVal(PubF.gHeaderLeft[6]) + 17, 13 + RecordF.gColHeight * (lR - 1), lR, false);
						if (lR != lRaceCardBetQ1) {
							if (lBetOpen) {
								DrawF.DrawButtonDown(TexBE_bet_2b_btn_2, PubF.ObjVal(PubF.gHeaderLeft[7]), RecordF.gColHeight * (lR - 1), TexBE_bet_2b_btn_2.width, TexBE_bet_2b_btn_2.height, lMDBetPQ2[lR], true);
								ButBetPQ2[lR] = PubF.ARect((int) (lBox.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[7])), (int) (lBox.y + 70 + RecordF.gColHeight * (lR - 1) - lRaceScrollPos.y), TexBE_bet_2b_btn_2.width, TexBE_bet_2b_btn_2.height);
							} else {
								DrawF.DrawSimpleTexture(TexBE_bet_2_btn_2_dark, PubF.ObjVal(PubF.gHeaderLeft[7]), RecordF.gColHeight * (lR - 1), TexBE_bet_2_btn_2_dark.width, TexBE_bet_2_btn_2_dark.height, true);
							}
							Draw_HorseNo(PubF.ObjVal(PubF.gHeaderLeft[7]) + 5, 13 + RecordF.gColHeight * (lR - 1), lRaceCardBetQ1, false);
							PubF.DrawNumber("-", PubF.ObjVal(PubF.gHeaderLeft[7]) + 35, RecordF.gColHeight * (lR - 1), 10, TexBE_bet_2_btn_2_dark.height, 4, Color.white, true);
							Draw_HorseNo(PubF.ObjVal(PubF.gHeaderLeft[7]) + 46, 13 + RecordF.gColHeight * (lR - 1), lR, false);
							if (lR > lRaceCardBetQ1) {
								lWinQ = lRaceCardBetQ1;
								lPlaceQ = lR;
							} else {
								lWinQ = lR;
								lPlaceQ = lRaceCardBetQ1;
							}
							if (lWinQ == RaceF.gHotQHorseNo1 && lPlaceQ == RaceF.gHotQHorseNo2) PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetPQ[lWinQ, lPlaceQ]), PubF.ObjVal(PubF.gHeaderLeft[7]) + 89, RecordF.gColHeight * (lR - 1), 77, TexBE_bet_2_btn_2_dark.height, 4, lHotBetColor, true); else PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetPQ[lWinQ, lPlaceQ]), PubF.ObjVal(PubF.gHeaderLeft[7]) + 89, RecordF.gColHeight * (lR - 1), 77, TexBE_bet_2_btn_2_dark.height, 4, Color.black, true);
							if (gBetPQCredits[lWinQ, lPlaceQ] + gBetConfirmPQCredits[lWinQ, lPlaceQ] > 0) PubF.DrawNumber(PubF.CStr((gBetPQCredits[lWinQ, lPlaceQ] + gBetConfirmPQCredits[lWinQ, lPlaceQ])), PubF.ObjVal(PubF.gHeaderLeft[7]) + 178, RecordF.gColHeight * (lR - 1), 68, TexBE_bet_2_btn_2_dark.height, 4, Color.yellow, true);
						}
					}
				}
				// Row selection rectangles exist only in the horse view, where a click changes the
				// preview runner.
				if (lRaceCardInfo == 0) {
					ButSelectHorse[lR] = PubF.ARect((int) (lBox.x + 10), (int) (lBox.y + 70 + RecordF.gColHeight * (lR - 1) - lRaceScrollPos.y), lLeft, RecordF.gColHeight);
					if (lR == lSelectDispHorseNo) DrawF.Draw_HighLight(0, RecordF.gColHeight * (lSelectDispHorseNo - 1), lLeft, RecordF.gColHeight, true);
				}
			}
		}
		UnityEngine.GUI.EndScrollView();
		UnityEngine.GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
	}

	/// <summary>
	/// Draws a dark overlay, a box where the side panel sits, a three-column grid of horse buttons
	/// 75 px apart for slots 1 to 20, and a bet button showing the per-pair units added during this
	/// opening of the dialog.
	/// </summary>
	public virtual void Draw_MultiBet () {
		DrawF.Draw_Dark_BG();
		Vector4 lBox = DrawF.Draw_NewBox(2, 940, 60, 290, 650, true, string.Empty, false);
		// The close button is a 46 px square at the box corner returned in z and w.
		ButMultiBetClose = PubF.ARect((int) lBox.z, (int) lBox.w, 46, 46);
		Draw_MultiBetButton(1, (int) (lBox.x + 37), (int) (lBox.y + 30));
		Draw_MultiBetButton(2, (int) (lBox.x + 112), (int) (lBox.y + 30));
		Draw_MultiBetButton(3, (int) (lBox.x + 187), (int) (lBox.y + 30));
		Draw_MultiBetButton(4, (int) (lBox.x + 37), (int) (lBox.y + 105));
		Draw_MultiBetButton(5, (int) (lBox.x + 112), (int) (lBox.y + 105));
		Draw_MultiBetButton(6, (int) (lBox.x + 187), (int) (lBox.y + 105));
		Draw_MultiBetButton(7, (int) (lBox.x + 37), (int) (lBox.y + 180));
		Draw_MultiBetButton(8, (int) (lBox.x + 112), (int) (lBox.y + 180));
		Draw_MultiBetButton(9, (int) (lBox.x + 187), (int) (lBox.y + 180));
		Draw_MultiBetButton(10, (int) (lBox.x + 37), (int) (lBox.y + 255));
		Draw_MultiBetButton(11, (int) (lBox.x + 112), (int) (lBox.y + 255));
		Draw_MultiBetButton(12, (int) (lBox.x + 187), (int) (lBox.y + 255));
		Draw_MultiBetButton(13, (int) (lBox.x + 37), (int) (lBox.y + 330));
		Draw_MultiBetButton(14, (int) (lBox.x + 112), (int) (lBox.y + 330));
		Draw_MultiBetButton(15, (int) (lBox.x + 187), (int) (lBox.y + 330));
		Draw_MultiBetButton(16, (int) (lBox.x + 37), (int) (lBox.y + 405));
		Draw_MultiBetButton(17, (int) (lBox.x + 112), (int) (lBox.y + 405));
		Draw_MultiBetButton(18, (int) (lBox.x + 187), (int) (lBox.y + 405));
		Draw_MultiBetButton(19, (int) (lBox.x + 37), (int) (lBox.y + 480));
		Draw_MultiBetButton(20, (int) (lBox.x + 112), (int) (lBox.y + 480));
		if (lRaceCardBetPage == 2) ButMultiBet = DrawF.Draw_NewButtonDown(16, (int) (lBox.x + 40), (int) (lBox.y + 570), 210, lMDMultiBet, false, false);
		else ButMultiBet = DrawF.Draw_NewButtonDown(16, (int) (lBox.x + 40), (int) (lBox.y + 570), 210, lMDMultiBet, false, false);
		DrawF.DrawText(TxtF.Bet_Bet, (int) (lBox.x + 40), (int) (lBox.y + 570), 110, 53, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
		PubF.DrawNumber(PubF.CStr(lSelectMultiCredits), (int) (lBox.x + 150), (int) (lBox.y + 570), 100, 53, 4, Color.yellow);
	}

	/// <summary>
	/// Slots numbered above the runner count get an empty rectangle, so they cannot be clicked.
	/// </summary>
	public virtual void Draw_MultiBetButton (int x, int lLeft, int lTop) {
		if (x <= RunV.gNoofRacingHorse) {
			// The button style matches the anchor style of the page: 6 for quinella and 7 for
			// place-quinella. The lit state comes from lSelectMultiBet.
			if (lRaceCardBetPage == 2) {
				ButMultiBetNo[x] = DrawF.Draw_NewButtonDown(6, lLeft, lTop, 60, lMDMultiBetNo[x], false, lSelectMultiBet[x]);
				Draw_HorseNo(lLeft + 12, lTop + 12, x, true, false);
			} else {
				ButMultiBetNo[x] = DrawF.Draw_NewButtonDown(7, lLeft, lTop, 60, lMDMultiBetNo[x], false, lSelectMultiBet[x]);
				Draw_HorseNo(lLeft + 12, lTop + 12, x, true, false);
			}
		} else {
			ButMultiBetNo[x] = new Rect(0, 0, 0, 0);
		}
	}

	/// <summary>
	/// Draws four riding style buttons 100 px apart, with an orange overlay on the style in
	/// gRaceCardChangeRM. The OK button shows PubF.gChangeRMCredits.
	/// </summary>
	public virtual void Draw_JockeyGuide () {
		DrawF.Draw_Dark_BG();
		Vector4 lBox = DrawF.Draw_NewBox(1, 470, 300, true, TxtF.JockeyGuide_Title, false);
		ButJockeyGuideClose = PubF.ARect((int) lBox.z, (int) lBox.w, 46, 46);
		ButJockeyGuide_Set1[1] = DrawF.DrawButtonDown(TexRA_btn_riding_guide_style_dark, (int) (lBox.x + 30), (int) (lBox.y + 80), lMDJockeyGuide_Set1[1]);
		ButJockeyGuide_Set1[2] = DrawF.DrawButtonDown(TexRA_btn_riding_guide_style_dark, (int) (lBox.x + 130), (int) (lBox.y + 80), lMDJockeyGuide_Set1[2]);
		ButJockeyGuide_Set1[3] = DrawF.DrawButtonDown(TexRA_btn_riding_guide_style_dark, (int) (lBox.x + 230), (int) (lBox.y + 80), lMDJockeyGuide_Set1[3]);
		ButJockeyGuide_Set1[4] = DrawF.DrawButtonDown(TexRA_btn_riding_guide_style_dark, (int) (lBox.x + 330), (int) (lBox.y + 80), lMDJockeyGuide_Set1[4]);
		if (gRaceCardChangeRM == 1) DrawF.DrawSimpleTexture(TexRA_btn_riding_guide_style_orange, (int) (lBox.x + 30), (int) (lBox.y + 80));
		else if (gRaceCardChangeRM == 2) DrawF.DrawSimpleTexture(TexRA_btn_riding_guide_style_orange, (int) (lBox.x + 130), (int) (lBox.y + 80));
		else if (gRaceCardChangeRM == 3) DrawF.DrawSimpleTexture(TexRA_btn_riding_guide_style_orange, (int) (lBox.x + 230), (int) (lBox.y + 80));
		else if (gRaceCardChangeRM == 4) DrawF.DrawSimpleTexture(TexRA_btn_riding_guide_style_orange, (int) (lBox.x + 330), (int) (lBox.y + 80));
		ButJockeyGuideOK = DrawF.Draw_NewButtonDown(11, (int) (lBox.x + 160), (int) (lBox.y + 210), 150, PubF.gChangeRMCredits, lMDJockeyGuideOK);
	}

	/// <summary>
	/// Handles one release per pass. clickedOnGUI marks the first button that took it, and every
	/// later test checks the flag, so the order of these blocks decides which button wins. Only
	/// buttons on the open screen are tested, and the PubF.ButWater area at the end takes any
	/// release nothing else claimed.
	/// </summary>
	public virtual void MouseUp () {
		int lR;
		int lWinQ;
		int lPlaceQ;
		Vector2 mouseUpPos = ControlF.MouseUpEvent();
		bool clickedOnGUI = false;

		if (gRaceCardScreen == 0 ) {
			if (!clickedOnGUI && ControlF.isMouseUp(ButBack, mouseUpPos.x, mouseUpPos.y)) {
				Back_Process();
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				clickedOnGUI = true;
			}
			if (!clickedOnGUI && ControlF.isMouseUp(ButScreen, mouseUpPos.x, mouseUpPos.y)) {
				// From the horse view it goes to race info. From race info or the bet view it
				// returns to the horse view.
				if (lRaceCardInfo != 0) lRaceCardInfo = 0; else lRaceCardInfo = 1;
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				clickedOnGUI = true;
			}
			if (!clickedOnGUI && ControlF.isMouseUp(ButRaceCard, mouseUpPos.x, mouseUpPos.y)) {
				// The race card button leaves the bet view. Otherwise it cycles through 6 pages
				// for real-speed races and 3 pages for the others.
				if (lRaceCardInfo == 2) lRaceCardInfo = 1; else {
					lRaceCardPage++;
					if (gRaceCardRaceType == 1) {
						if (lRaceCardPage >= 7) lRaceCardPage = 1;
					} else {
						if (lRaceCardPage >= 4) lRaceCardPage = 1;
					}
				}
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				clickedOnGUI = true;
			}
			if (!clickedOnGUI && ControlF.isMouseUp(ButRaceRun, mouseUpPos.x, mouseUpPos.y)) {
				//New user
				if (PubF.gNewUser == 27) PubF.gNewUser = 28;
				//End of new user
				lDisplayWorldTimeup = false;
				// RaceStart decides for itself whether the race can start, so a dimmed button
				// still reports why.
				RaceStart();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				clickedOnGUI = true;
			}
			if (!clickedOnGUI && gJockeyGuideOpen && ControlF.isMouseUp(ButJockeyGuide, mouseUpPos.x, mouseUpPos.y)) {
				gRaceCardScreen = 2;
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				clickedOnGUI = true;
			}
			if (!clickedOnGUI && gRaceCardRaceType == 1 && ControlF.isMouseUp(ButBet, mouseUpPos.x, mouseUpPos.y)) {
				//New user
				if (PubF.gNewUser == 38) {
					PubF.gNewUser = 39;
					MainScrF.gConfirmNewUser = true;
					MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_Betting2"), 1);
				}
				//End of new user
				if (lRaceCardInfo != 2) lRaceCardInfo = 2;
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				clickedOnGUI = true;
			}
			if (lRaceCardInfo == 0) {
				for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(ButSelectHorse) - 1; lR++) {
					// Clicks must land inside the scroll view, because row rectangles can extend
					// past it while scrolled.
					if (PubF.CheckInArea(mouseUpPos, lRaceScrollDispArea) && ControlF.isMouseUp(ButSelectHorse[lR], mouseUpPos.x, mouseUpPos.y) && lSelectDispHorseNo != lR) {
						// Clicking the row that is already shown does nothing, which avoids a
						// needless texture swap.
						lSelectDispHorseNo = lR;
						ChangeDispHorse();
						SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
						clickedOnGUI = true;
						break;
					}
				}
			} else if (lRaceCardInfo == 2) {
				if (!clickedOnGUI) {
					for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(ButBetPage) - 1; lR++) {
						if (ControlF.isMouseUp(ButBetPage[lR], mouseUpPos.x, mouseUpPos.y)) {
							// The button index is the page number.
							lRaceCardBetPage = lR;
							SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
							clickedOnGUI = true;
							break;
						}
					}
				}
				if (!clickedOnGUI && gBetHistory.length > 0 && ControlF.isMouseUp(ButConfirmBet, mouseUpPos.x, mouseUpPos.y)) {
					// Prepare_Bet refunds instead of sending if betting has closed since the
					// button was drawn.
					Prepare_Bet();
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					clickedOnGUI = true;
				}
				if (!clickedOnGUI && gBetHistory.length > 0 && ControlF.isMouseUp(ButCancelBet, mouseUpPos.x, mouseUpPos.y)) {
					// Only the newest entry is undone, and the total is recomputed because the
					// arrays changed.
					ReduceBetHistory();
					getTotalBetCredits();
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					clickedOnGUI = true;
				}
				if (!clickedOnGUI && lBetOpen) {
					if (lRaceCardBetPage == 2 || lRaceCardBetPage == 3) {
						if (ControlF.isMouseUp(ButBetMix, mouseUpPos.x, mouseUpPos.y)) {
							// Opening the mix dialog resets only the session counter. The horse
							// selection from an earlier opening stays.
							lSelectMultiCredits = 0;
							gRaceCardScreen = 1;
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
							clickedOnGUI = true;
						}
					}
				}
				// The bet unit cycles 1 → 3 → 9 → 10 → 20 … and then caps at gMaxBet before going
				// back to 1. With 99 the sequence is 10, 20, …, 90, then 99, then 1.
				if (!clickedOnGUI && lBetOpen && lRaceCardBetPage < 4 && ControlF.isMouseUp(ButBetUnit, mouseUpPos.x, mouseUpPos.y)) {
					if (gBetCreditUnit == 1) gBetCreditUnit = 3;
					else if (gBetCreditUnit == 3) gBetCreditUnit = 9;
					else if (gBetCreditUnit == 9) gBetCreditUnit = 10;
					else if (gBetCreditUnit == gMaxBet) gBetCreditUnit = 1;
					else if ((gBetCreditUnit + 10) >= gMaxBet) gBetCreditUnit = gMaxBet;
					else gBetCreditUnit += 10;
					SoundF.SoundPlay(0, SoundF.AudCredits, SoundF.gSoundVolume, false);
					clickedOnGUI = true;
				}
				if (!clickedOnGUI) {
					// The win and place cells respond only while betting is open. The full-bet
					// buttons check the same flag again.
					if (lRaceCardBetPage == 1 && lBetOpen) {
						if (!clickedOnGUI && lBetOpen && ControlF.isMouseUp(ButWinFull, mouseUpPos.x, mouseUpPos.y)) {
							BetFullCredits(1, 0);
							SoundF.SoundPlay(0, SoundF.AudCredits, SoundF.gSoundVolume, false);
							clickedOnGUI = true;
						}
						if (!clickedOnGUI && lBetOpen && ControlF.isMouseUp(ButPlaceFull, mouseUpPos.x, mouseUpPos.y)) {
							BetFullCredits(2, 0);
							SoundF.SoundPlay(0, SoundF.AudCredits, SoundF.gSoundVolume, false);
							clickedOnGUI = true;
						}
						if (!clickedOnGUI) {
							for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(ButBetWin) - 1; lR++) {
								if (PubF.CheckInArea(mouseUpPos, lRaceScrollDispArea)) {
									if (ControlF.isMouseUp(ButBetWin[lR], mouseUpPos.x, mouseUpPos.y)) {
										// BetCredits returns the cell's new temporary amount, or
										// the old one when it refuses, and the result is written
										// straight back.
										gBetWinCredits[lR] = BetCredits(1, lR, 0, gBetWinCredits[lR], gBetConfirmWinCredits[lR], 0);
										getTotalBetCredits();
										SoundF.SoundPlay(0, SoundF.AudCredits, SoundF.gSoundVolume, false);
										clickedOnGUI = true;
										break;
									} else if (ControlF.isMouseUp(ButBetPlace[lR], mouseUpPos.x, mouseUpPos.y)) {
										gBetPlaceCredits[lR] = BetCredits(2, lR, 0, gBetPlaceCredits[lR], gBetConfirmPlaceCredits[lR], 0);
										getTotalBetCredits();
										SoundF.SoundPlay(0, SoundF.AudCredits, SoundF.gSoundVolume, false);
										clickedOnGUI = true;
										break;
									}
								}
							}
						}
					} else if (lRaceCardBetPage == 2) {
						if (!clickedOnGUI && lBetOpen && ControlF.isMouseUp(ButQFull, mouseUpPos.x, mouseUpPos.y)) {
							BetFullCredits(3, lRaceCardBetQ1);
							SoundF.SoundPlay(0, SoundF.AudCredits, SoundF.gSoundVolume, false);
							clickedOnGUI = true;
						}
						if (!clickedOnGUI) {
							for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(ButBetQ1) - 1; lR++) {
								if (PubF.CheckInArea(mouseUpPos, lRaceScrollDispArea)) {
									// Moving the anchor does not need betting to be open, unlike
									// adding to a pair.
									if (ControlF.isMouseUp(ButBetQ1[lR], mouseUpPos.x, mouseUpPos.y)) {
										lRaceCardBetQ1 = lR;
										SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
										clickedOnGUI = true;
										break;
									} else if (lRaceCardBetQ1 != lR && lBetOpen && ControlF.isMouseUp(ButBetQ2[lR], mouseUpPos.x, mouseUpPos.y)) {
										// The quinella cell is keyed smaller-number-first,
										// whichever of the two horses was the anchor.
										if (lRaceCardBetQ1 > lR) {
											lWinQ = lR;
											lPlaceQ = lRaceCardBetQ1;
										} else {
											lWinQ = lRaceCardBetQ1;
											lPlaceQ = lR;
										}
										// The anchor is stored in the history entry so that undo
										// can restore the same pair view.
										gBetQCredits[lWinQ, lPlaceQ] = BetCredits(3, lWinQ, lPlaceQ, gBetQCredits[lWinQ, lPlaceQ], gBetConfirmQCredits[lWinQ, lPlaceQ], lRaceCardBetQ1);
										getTotalBetCredits();
										SoundF.SoundPlay(0, SoundF.AudCredits, SoundF.gSoundVolume, false);
										clickedOnGUI = true;
										break;
									}
								}
							}
						}
					} else if (lRaceCardBetPage == 3) {
						if (!clickedOnGUI && lBetOpen && ControlF.isMouseUp(ButPQFull, mouseUpPos.x, mouseUpPos.y)) {
							BetFullCredits(4, lRaceCardBetQ1);
							SoundF.SoundPlay(0, SoundF.AudCredits, SoundF.gSoundVolume, false);
							clickedOnGUI = true;
						}
						if (!clickedOnGUI) {
							for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(ButBetPQ1) - 1; lR++) {
								if (PubF.CheckInArea(mouseUpPos, lRaceScrollDispArea)) {
									if (ControlF.isMouseUp(ButBetPQ1[lR], mouseUpPos.x, mouseUpPos.y)) {
										lRaceCardBetQ1 = lR;
										SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
										clickedOnGUI = true;
										break;
									} else if (lRaceCardBetQ1 != lR && lBetOpen && ControlF.isMouseUp(ButBetPQ2[lR], mouseUpPos.x, mouseUpPos.y)) {
										if (lRaceCardBetQ1 > lR) {
											lWinQ = lR;
											lPlaceQ = lRaceCardBetQ1;
										} else {
											lWinQ = lRaceCardBetQ1;
											lPlaceQ = lR;
										}
										gBetPQCredits[lWinQ, lPlaceQ] = BetCredits(4, lWinQ, lPlaceQ, gBetPQCredits[lWinQ, lPlaceQ], gBetConfirmPQCredits[lWinQ, lPlaceQ], lRaceCardBetQ1);
										getTotalBetCredits();
										SoundF.SoundPlay(0, SoundF.AudCredits, SoundF.gSoundVolume, false);
										clickedOnGUI = true;
										break;
									}
								}
							}
						}
					} else if (lRaceCardBetPage == 4 && !clickedOnGUI && lBetOpen && RaceF.gRaceTierceOpen == 1) {
						for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(ButBetT1) - 1; lR++) {
							if (PubF.CheckInArea(mouseUpPos, lRaceScrollDispArea)) {
								// A horse already confirmed for this trio position cannot be
								// toggled off here.
								if (gBetConfirmT1[lR] == 0 && ControlF.isMouseUp(ButBetT1[lR], mouseUpPos.x, mouseUpPos.y)) {
									// The trio cost is not charged per click. The old total is
									// refunded, the selection is toggled, the total is
									// recalculated, and then the new total is charged. Doing these
									// steps in any other order would charge the wrong difference.
									PubF.AddCredits(gTotalBetT);
									gBetT1[lR] = BetT(lR, 1, gBetT1[lR]);
									CalTotalBetT();
									PubF.ReduceCredits(gTotalBetT);
									UpdateBetTHistory();
									getTotalBetCredits();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									clickedOnGUI = true;
									break;
								} else if (gBetConfirmT2[lR] == 0 && ControlF.isMouseUp(ButBetT2[lR], mouseUpPos.x, mouseUpPos.y)) {
									PubF.AddCredits(gTotalBetT);
									gBetT2[lR] = BetT(lR, 2, gBetT2[lR]);
									CalTotalBetT();
									PubF.ReduceCredits(gTotalBetT);
									UpdateBetTHistory();
									getTotalBetCredits();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									clickedOnGUI = true;
									break;
								} else if (gBetConfirmT3[lR] == 0 && ControlF.isMouseUp(ButBetT3[lR], mouseUpPos.x, mouseUpPos.y)) {
									PubF.AddCredits(gTotalBetT);
									gBetT3[lR] = BetT(lR, 3, gBetT3[lR]);
									CalTotalBetT();
									PubF.ReduceCredits(gTotalBetT);
									UpdateBetTHistory();
									getTotalBetCredits();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									clickedOnGUI = true;
									break;
								}
							}
						}
					}
				}
			}
		} else if (gRaceCardScreen == 1) {
			if (!clickedOnGUI && lBetOpen) {
				if (lRaceCardBetPage == 2 || lRaceCardBetPage == 3) {
					if (ControlF.isMouseUp(ButMultiBet, mouseUpPos.x, mouseUpPos.y)) {
						// Page 2 makes quinella pairs (type 3) and page 3 makes place-quinella
						// pairs (type 4).
						if (lRaceCardBetPage == 2) BetMultiCredits(3); else BetMultiCredits(4);
						getTotalBetCredits();
						SoundF.SoundPlay(0, SoundF.AudCredits, SoundF.gSoundVolume, false);
						clickedOnGUI = true;
					}
				}
			}
			// Closing requires open betting. When betting stops, OnGUI sets the screen back to 0
			// itself, so the dialog cannot be left open.
			if (!clickedOnGUI && lBetOpen && ControlF.isMouseUp(ButMultiBetClose, mouseUpPos.x, mouseUpPos.y)) {
				gRaceCardScreen = 0;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				clickedOnGUI = true;
			}
			if (!clickedOnGUI && lBetOpen) {
				if (lRaceCardBetPage == 2 || lRaceCardBetPage == 3) {
					for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(ButMultiBetNo) - 1; lR++) {
						if (ControlF.isMouseUp(ButMultiBetNo[lR], mouseUpPos.x, mouseUpPos.y)) {
							// Each click toggles one horse's selection. The selection takes effect
							// only when the dialog's bet button is pressed.
							if (lSelectMultiBet[lR]) lSelectMultiBet[lR] = false; else lSelectMultiBet[lR] = true;
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
							clickedOnGUI = true;
							break;
						}
					}
				}
			}
		} else if (gRaceCardScreen == 2) {
			if (!clickedOnGUI) {
				for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(ButJockeyGuide_Set1) - 1; lR++) {
					if (ControlF.isMouseUp(ButJockeyGuide_Set1[lR], mouseUpPos.x, mouseUpPos.y)) {
						// The style index 1 to 4 is taken straight from the button index and sent
						// only when OK is pressed.
						gRaceCardChangeRM = lR;
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						clickedOnGUI = true;
						break;
					}
				}
			}
			if (!clickedOnGUI && ControlF.isMouseUp(ButJockeyGuideOK, mouseUpPos.x, mouseUpPos.y)) {
				// For live races this hands the change to the network process. For other races it
				// just closes the dialog.
				Prepare_SendJockeyGuide();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				clickedOnGUI = true;
			}
			if (!clickedOnGUI && ControlF.isMouseUp(ButJockeyGuideClose, mouseUpPos.x, mouseUpPos.y)) {
				gRaceCardScreen = 0;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				clickedOnGUI = true;
			}
		}
		// A release that no button claimed starts the PubF ripple at the release point with an
		// interval of 250.
		if (!clickedOnGUI && ControlF.isMouseUp(PubF.ButWater, mouseUpPos.x, mouseUpPos.y)) {
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int) mouseUpPos.x;
			PubF.gWaterTop = (int) mouseUpPos.y;
			clickedOnGUI = true;
		}
	}

	/// <summary>
	/// Refreshes the pressed flags for the open screen's buttons from the current press position.
	/// The draw calls use them on the next pass, and no bet state changes here.
	/// </summary>
	public virtual void MouseDown () {
		int lR;
		Vector2 mouseDownPos = ControlF.MouseDownEvent();
		if (gRaceCardScreen == 0) {
			lMDBack = ControlF.isMouseDown(ButBack, mouseDownPos.x, mouseDownPos.y);
			lMDScreen = ControlF.isMouseDown(ButScreen, mouseDownPos.x, mouseDownPos.y);
			lMDRaceCard = ControlF.isMouseDown(ButRaceCard, mouseDownPos.x, mouseDownPos.y);
			lMDRaceRun = ControlF.isMouseDown(ButRaceRun, mouseDownPos.x, mouseDownPos.y);
			if (gJockeyGuideOpen) lMDJockeyGuide = ControlF.isMouseDown(ButJockeyGuide, mouseDownPos.x, mouseDownPos.y);
			// The bet button shows as pressed only when PubF.gAllowBet is set.
			if (PubF.gAllowBet) lMDBet = ControlF.isMouseDown(ButBet, mouseDownPos.x, mouseDownPos.y);
			// The race info view has no row buttons, so nothing beyond the shared buttons is
			// tested for it.
			if (lRaceCardInfo == 1) {
			} else if (lRaceCardInfo == 2) {
				lMDConfirmBet = ControlF.isMouseDown(ButConfirmBet, mouseDownPos.x, mouseDownPos.y);
				lMDCancelBet = ControlF.isMouseDown(ButCancelBet, mouseDownPos.x, mouseDownPos.y);
				lMDBetMix = ControlF.isMouseDown(ButBetMix, mouseDownPos.x, mouseDownPos.y);
				lMDBetUnit = ControlF.isMouseDown(ButBetUnit, mouseDownPos.x, mouseDownPos.y);
				// Every pressed flag is cleared before being set, so that at most the button
				// currently under the press shows as pressed.
				for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(lMDBetPage) - 1; lR++)
					lMDBetPage[lR] = false;
				for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(lMDBetPage) - 1; lR++) {
					lMDBetPage[lR] = ControlF.isMouseDown(ButBetPage[lR], mouseDownPos.x, mouseDownPos.y);
				}
				if (lRaceCardBetPage == 1) {
					// Only the current bet page's buttons are refreshed. Flags on other pages keep
					// their last values until that page is shown again.
					lMDWinFull = ControlF.isMouseDown(ButWinFull, mouseDownPos.x, mouseDownPos.y);
					lMDPlaceFull = ControlF.isMouseDown(ButPlaceFull, mouseDownPos.x, mouseDownPos.y);
					for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(lMDBetWin) - 1; lR++) {
						lMDBetWin[lR] = false;
						lMDBetPlace[lR] = false;
					}
					for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(lMDBetWin) - 1; lR++) {
						lMDBetWin[lR] = ControlF.isMouseDown(ButBetWin[lR], mouseDownPos.x, mouseDownPos.y);
						lMDBetPlace[lR] = ControlF.isMouseDown(ButBetPlace[lR], mouseDownPos.x, mouseDownPos.y);
					}
				} else if (lRaceCardBetPage == 2) {
					lMDQFull = ControlF.isMouseDown(ButQFull, mouseDownPos.x, mouseDownPos.y);
					for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(lMDBetQ1) - 1; lR++) {
						lMDBetQ1[lR] = false;
						lMDBetQ2[lR] = false;
					}
					for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(lMDBetQ1) - 1; lR++) {
						lMDBetQ1[lR] = ControlF.isMouseDown(ButBetQ1[lR], mouseDownPos.x, mouseDownPos.y);
						lMDBetQ2[lR] = ControlF.isMouseDown(ButBetQ2[lR], mouseDownPos.x, mouseDownPos.y);
					}
				} else if (lRaceCardBetPage == 3) {
					lMDPQFull = ControlF.isMouseDown(ButPQFull, mouseDownPos.x, mouseDownPos.y);
					for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(lMDBetPQ1) - 1; lR++) {
						lMDBetPQ1[lR] = false;
						lMDBetPQ2[lR] = false;
					}
					for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(lMDBetPQ1) - 1; lR++) {
						lMDBetPQ1[lR] = ControlF.isMouseDown(ButBetPQ1[lR], mouseDownPos.x, mouseDownPos.y);
						lMDBetPQ2[lR] = ControlF.isMouseDown(ButBetPQ2[lR], mouseDownPos.x, mouseDownPos.y);
					}
				} else if (lRaceCardBetPage == 4) {
					for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(lMDBetT1) - 1; lR++) {
						lMDBetT1[lR] = false;
						lMDBetT2[lR] = false;
						lMDBetT3[lR] = false;
					}
					for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(lMDBetT1) - 1; lR++) {
						lMDBetT1[lR] = ControlF.isMouseDown(ButBetT1[lR], mouseDownPos.x, mouseDownPos.y);
						lMDBetT2[lR] = ControlF.isMouseDown(ButBetT2[lR], mouseDownPos.x, mouseDownPos.y);
						lMDBetT3[lR] = ControlF.isMouseDown(ButBetT3[lR], mouseDownPos.x, mouseDownPos.y);
					}
				}
			}
		} else if (gRaceCardScreen == 1) {
			// In the multi-bet dialog, only the horse buttons and the bet button show pressed
			// states.
			for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(lMDMultiBetNo) - 1; lR++) {
				lMDMultiBetNo[lR] = false;
			}
			for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(lMDMultiBetNo) - 1; lR++) {
				lMDMultiBetNo[lR] = ControlF.isMouseDown(ButMultiBetNo[lR], mouseDownPos.x, mouseDownPos.y);
			}
			lMDMultiBet = ControlF.isMouseDown(ButMultiBet, mouseDownPos.x, mouseDownPos.y);
		} else if (gRaceCardScreen == 2) {
			for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(lMDJockeyGuide_Set1) - 1; lR++) {
				lMDJockeyGuide_Set1[lR] = false;
			}
			for (lR = 1; lR <= UnityScript.Lang.Extensions.get_length(lMDJockeyGuide_Set1) - 1; lR++) {
				lMDJockeyGuide_Set1[lR] = ControlF.isMouseDown(ButJockeyGuide_Set1[lR], mouseDownPos.x, mouseDownPos.y);
			}
			lMDJockeyGuideOK = ControlF.isMouseDown(ButJockeyGuideOK, mouseDownPos.x, mouseDownPos.y);
		}
	}

	public virtual void MouseMove () {
		if (ControlF.gMouseMove) {
			lPressPos = ControlF.MouseMoveEvent();
			// Drag-scrolling applies only on the main screen, not while a dialog is open.
			if (gRaceCardScreen == 0) lRaceScrollPos.y = lRaceScrollPos.y + ControlF.isMouseMove(PubF.ARect((int) lRaceScrollDispArea.x, (int) lRaceScrollDispArea.y, (int) lRaceScrollDispArea.width, (int) lRaceScrollDispArea.height), lPressPos.x, lPressPos.y);
			ControlF.gMouseMove = false;
		}
	}
	
	/// <summary>
	/// Only the current live race is held back until its start time. Every other card reports the
	/// button as available.
	/// </summary>
	public static bool RaceButtonOn() {
		bool lResult = true;
		if (gRaceCardRaceType == 1 && gRaceCardCount == RaceF.gRAICount && gRaceCardRacNo == RaceF.gRAIRacNo) {
			DateTime lCurTime = PubF.getCurDateTime(DateTime.Now);
			// Before the start time the button reports off. At or after it, it reports on.
			if (lCurTime < RaceF.gRaceStartTimeCur) lResult = false;
		}
		return lResult;
	}

	/// <summary>
	/// A real-speed race that has already started, or any race that is not real-speed or world,
	/// falls through to a local single-play run.
	/// </summary>
	public static void RaceStart() {
		// The start-time test comes first, so a live race that has not started only shows a
		// message.
		if (gRaceCardRaceType == 1 && !RaceButtonOn()) {
			MsgBoxF.Start_MsgBox(TxtF.getMsg("RaceCard_NotStart"), 1);
		} else if (gRaceCardRaceType == 1 && !(RaceF.CheckRacingStart())) {
			//Real Speed
			PubF.gRaceCardSelectBak = 0;
			// A live race start is handed to the network process with connect type R03, after
			// gRaceCardSelectBak is reset to 0.
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "R03";
		} else if (gRaceCardRaceType == 2 && !(RaceF.CheckRacingStart())) {
			//World Race
			UnityEngine.Debug.Log("Sinlge race start");
			// An unstarted world race runs locally with the snapshot from Init, and then the
			// matching course scene loads.
			MainF.StartSinglePlayRun(gCur_RaceInt, gCur_RaceClass, gCur_RaceDistance, gCur_RaceLand, gCur_RaceSeries);
			LoadRacecourseScene();
		} else {
			UnityEngine.Debug.Log("gCur_RaceInt="+gCur_RaceInt);
			UnityEngine.Debug.Log("gCur_RaceDistance="+gCur_RaceDistance);
			UnityEngine.Debug.Log("gCur_RaceLand="+gCur_RaceLand);
			UnityEngine.Debug.Log("gCur_RaceSeries="+gCur_RaceSeries);
			//Single Play
			MainF.StartSinglePlayRun(gCur_RaceInt, gCur_RaceClass, gCur_RaceDistance, gCur_RaceLand, gCur_RaceSeries);
			LoadRacecourseScene();
		}
	}

	/// <summary>
	/// Renders each runner's silks to a 128×128 texture with the directional light forced to white
	/// at 1.2, and restores the light afterwards so the scene lighting stays unchanged.
	/// </summary>
	public virtual void PrepareShirtTexture() {
		int lHorse = 0;
		int lPixel = 0;
		GameObject ObjShirtModel = null;
		GameObject ObjShirtCamera = null;
		GameObject ObjLight = null;
		float lPreLightIntensity;
		Color lPreLightColor;
		// Requires an object named Directional light. Its colour and intensity are saved here and
		// restored at the end.
		ObjLight = GameObject.Find("Directional light");
		lPreLightIntensity = ObjLight.GetComponent<Light>().intensity;
		lPreLightColor = ObjLight.GetComponent<Light>().color;
		ObjLight.GetComponent<Light>().color = new Color(1, 1, 1, 1);
		ObjLight.GetComponent<Light>().intensity = 1.2f;
		ObjShirtModel = GameObject.Find("ridderCloth");
		ObjShirtCamera = GameObject.Find("ShirtCamera");
		// Runs over every slot up to gMaxRacingHorse, not only the runners, and reads the silk
		// style and colours from RunV's gRacUser* arrays.
		for (lHorse = 1; lHorse <= UnityScript.Lang.Extensions.get_length(TexShirtSmall) - 1; lHorse++) {
			TexShirtSmall[lHorse] = new Texture2D(128, 128, TextureFormat.ARGB32, false);
			TexJockey[lHorse] = new Texture2D(128, 128, TextureFormat.ARGB32, false);
			TexJockey[lHorse] = PubF.Prepare_UserShirtTexture(RunV.gRacUserCapStyle[lHorse], RunV.gRacUserCapColour0[lHorse], RunV.gRacUserCapColour1[lHorse], RunV.gRacUserCapColour2[lHorse], RunV.gRacUserBodyStyle[lHorse], RunV.gRacUserBodyColour0[lHorse], RunV.gRacUserBodyColour1[lHorse], RunV.gRacUserBodyColour2[lHorse], RunV.gRacUserSleeveStyle[lHorse], RunV.gRacUserSleeveColour0[lHorse], RunV.gRacUserSleeveColour1[lHorse], RunV.gRacUserSleeveColour2[lHorse], 128, 128);
			// The flat silk texture goes onto the shirt model before the camera renders it.
			ObjShirtModel.GetComponent<Renderer>().material.mainTexture = TexJockey[lHorse];
			ObjShirtCamera.GetComponent<Camera>().targetTexture = RSShirtSmall;
			ObjShirtCamera.GetComponent<Camera>().Render();
			RenderTexture.active = RSShirtSmall;
			// ReadPixels copies 128×128 pixels from the active render texture into this texture,
			// and Apply uploads them.
			TexShirtSmall[lHorse].ReadPixels(new Rect(0, 0, 128, 128), 0, 0);
			TexShirtSmall[lHorse].Apply();
			// Detaching the camera from RSShirtSmall stops it rendering into the render texture
			// after this capture.
			ObjShirtCamera.GetComponent<Camera>().targetTexture = null;
			Color[] lPixels;
			lPixels = TexShirtSmall[lHorse].GetPixels();
			// The colour of the first pixel is treated as background, and every pixel with the
			// same RGB becomes transparent.
			float lR = lPixels[0].r;
			float lG = lPixels[0].g;
			float lB = lPixels[0].b;
			for (lPixel = 0; lPixel < (lPixels).Length; lPixel++) {
				// The comparison is exact, so only pixels identical in RGB to the first pixel
				// become transparent.
				if (lR == lPixels[lPixel].r && lG == lPixels[lPixel].g && lB == lPixels[lPixel].b) lPixels[lPixel].a = 0;
			}
			TexShirtSmall[lHorse].SetPixels(lPixels);
			TexShirtSmall[lHorse].Apply();
		}
		TexMM_Mine = ((Texture2D)Resources.Load("MM_Mine"));
		TexMM_OtherP = ((Texture2D)Resources.Load("MM_OtherP"));
		// The map tag for each runner is tinted with that jockey's cap colour.
		for (lHorse = 1; lHorse <= TexMM_No.Length - 1; lHorse++) {
			TexMM_No[lHorse] = ((Texture)Resources.Load("MM_No" + lHorse.ToString()));
			TexMM_tag[lHorse] = new Texture2D(32, 32, TextureFormat.RGBA32, true);
			PubF.CopyTex(TexMM_tag[lHorse], ((Texture2D)Resources.Load("MM_tag")));
			TexMM_tag[lHorse] = PubF.TexAddcolor(TexMM_tag[lHorse], ComHorseF.getJockeyColor(RaceF.gRAC_USR_CapColour0[lHorse]));
		}
		// Restoring the light leaves the parade ring and the rest of the scene lit as before.
		ObjLight.GetComponent<Light>().intensity = lPreLightIntensity;
		ObjLight.GetComponent<Light>().color = lPreLightColor;
	}

	/// <summary>
	/// Adds one bet unit to a single win, place, quinella or place-quinella cell and returns the
	/// new temporary amount. When the temporary plus confirmed amount would go over gMaxBet,
	/// nothing changes and no message is shown. For example, with 90 confirmed, 5 temporary and a
	/// unit of 9, the total would be 104, which exceeds 99, so 5 comes back unchanged.
	/// </summary>
	public virtual int BetCredits(int lBetType, int lBetNo1, int lBetNo2, int lBet, int lConfirmBet, int lDefaultQBetNo) {
		if (!lBetOpen) {
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_Stop"), 1);
		} else if (PubF.gCredits < gBetCreditUnit) {
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_CreditsNotEnough"), 1);
		} else if (lBet + lConfirmBet + gBetCreditUnit <= gMaxBet) {
			lBet += gBetCreditUnit;
			PubF.ReduceCredits(gBetCreditUnit);
			// Each accepted click becomes its own history entry, so Cancel undoes one unit at a
			// time in reverse order.
			AddBetHistory(lBetType, lBetNo1, lBetNo2, gBetCreditUnit, lDefaultQBetNo, string.Empty);
			// gBetTotal keeps the refundable non-trio amount in step with every charge.
			gBetTotal += gBetCreditUnit;
		}
		return lBet;
	}

	/// <summary>
	/// Bets one unit on every runner for win or place, or on every pair that contains lBetNo1 for
	/// the quinella types. Either the whole set is placed or none of it is. If any cell would
	/// exceed gMaxBet, nothing is charged.
	/// </summary>
	public virtual void BetFullCredits(int lBetType, int lBetNo1) {
		int lBet = 0;
		int lR;
		bool lBet10Pass = false;
		int lWinQ;
		int lPlaceQ;
		// Example: with 12 runners and a unit of 3, a full win costs 36 credits and a full
		// quinella on one horse costs 33, because the horse cannot pair with itself.
		if (lBetType == 1 || lBetType == 2) lBet = gBetCreditUnit * RunV.gNoofRacingHorse; else if (lBetType == 3 || lBetType == 4) lBet = gBetCreditUnit * (RunV.gNoofRacingHorse - 1);
		if (!lBetOpen) {
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_Stop"), 1);
		} else if (PubF.gCredits < lBet) {
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_CreditsNotEnough"), 1);
		} else {
			if (lBetType == 1) {
				lBet10Pass = true;
				for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
					// A single cell that is already near the cap blocks the whole set. With 99 as
					// the cap and a unit of 3, a horse at 97 refuses the full win.
					if (gBetWinCredits[lR] + gBetConfirmWinCredits[lR] + gBetCreditUnit > gMaxBet) {
						lBet10Pass = false;
						break;
					}
				}
				if (lBet10Pass) {
					for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
						gBetWinCredits[lR] = gBetWinCredits[lR] + gBetCreditUnit;
					}
					PubF.ReduceCredits(lBet);
					// The whole set becomes one history entry carrying the unit, so one Cancel
					// takes it all back.
					AddBetHistory(6, 0, 0, gBetCreditUnit, 0, string.Empty);
					gBetTotal += lBet;
				}
			} else if (lBetType == 2) {
				lBet10Pass = true;
				for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
					if (gBetPlaceCredits[lR] + gBetConfirmPlaceCredits[lR] + gBetCreditUnit > gMaxBet) {
						lBet10Pass = false;
						break;
					}
				}
				if (lBet10Pass) {
					for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
						gBetPlaceCredits[lR] = gBetPlaceCredits[lR] + gBetCreditUnit;
					}
					PubF.ReduceCredits(lBet);
					AddBetHistory(7, 0, 0, gBetCreditUnit, 0, string.Empty);
					gBetTotal += lBet;
				}
			} else if (lBetType == 3) {
				lBet10Pass = true;
				for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
					// Pair indexes are always stored with the lower horse number first, to match
					// the upper-triangle layout used everywhere else.
					if (lBetNo1 > lR) {
						lWinQ = lR;
						lPlaceQ = lBetNo1;
					} else {
						lWinQ = lBetNo1;
						lPlaceQ = lR;
					}
					// When lR equals the anchor, the cell is on the diagonal, which no code
					// writes, so it never blocks.
					if (gBetQCredits[lWinQ, lPlaceQ] + gBetConfirmQCredits[lWinQ, lPlaceQ] + gBetCreditUnit > gMaxBet) {
						lBet10Pass = false;
						break;
					}
				}
				if (lBet10Pass) {
					for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
						if (lR != lBetNo1) {
							if (lBetNo1 > lR) {
								lWinQ = lR;
								lPlaceQ = lBetNo1;
							} else {
								lWinQ = lBetNo1;
								lPlaceQ = lR;
							}
							gBetQCredits[lWinQ, lPlaceQ] = gBetQCredits[lWinQ, lPlaceQ] + gBetCreditUnit;
						}
					}
					PubF.ReduceCredits(lBet);
					// The anchor is stored both as the first horse and as the default anchor, and
					// undo restores it as lRaceCardBetQ1.
					AddBetHistory(8, lBetNo1, 0, gBetCreditUnit, lBetNo1, string.Empty);
					gBetTotal += lBet;
				}
			} else if (lBetType == 4) {
				lBet10Pass = true;
				for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
					if (lBetNo1 > lR) {
						lWinQ = lR;
						lPlaceQ = lBetNo1;
					} else {
						lWinQ = lBetNo1;
						lPlaceQ = lR;
					}
					if (gBetPQCredits[lWinQ, lPlaceQ] + gBetConfirmPQCredits[lWinQ, lPlaceQ] + gBetCreditUnit > gMaxBet) {
						lBet10Pass = false;
						break;
					}
				}
				if (lBet10Pass) {
					for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
						if (lR != lBetNo1) {
							if (lBetNo1 > lR) {
								lWinQ = lR;
								lPlaceQ = lBetNo1;
							} else {
								lWinQ = lBetNo1;
								lPlaceQ = lR;
							}
							gBetPQCredits[lWinQ, lPlaceQ] = gBetPQCredits[lWinQ, lPlaceQ] + gBetCreditUnit;
						}
					}
					PubF.ReduceCredits(lBet);
					AddBetHistory(9, lBetNo1, 0, gBetCreditUnit, lBetNo1, string.Empty);
					gBetTotal += lBet;
				}
			}
			// The displayed total is refreshed on every path that passes the open and credit
			// checks, even when the cap check refused the bet.
			getTotalBetCredits();
		}
	}

	/// <summary>
	/// Bets one unit on every pair among the selected horses. The cost is the unit × k(k-1)/2. For
	/// example, 4 selected horses with a unit of 3 make 6 pairs, for 18 credits. With fewer than
	/// two horses selected, the cost is 0 and nothing happens.
	/// </summary>
	public virtual void BetMultiCredits(int lBetType) {
		int lBet = 0;
		int lR;
		int lC;
		bool lBet10Pass = false;
		string lMultiBetStr = string.Empty;
		int lDefaultQBetNo = 0;
		if (lBetType == 3 || lBetType == 4) {
			// Counts selected pairs in upper-triangle order. With horses 1, 3 and 4 selected and a
			// unit of 3, the pairs are (1,3), (1,4) and (3,4), costing 9.
			for (lR = 1; lR <= RunV.gNoofRacingHorse - 1; lR++) {
				for (lC = lR + 1; lC <= RunV.gNoofRacingHorse; lC++) {
					if (lSelectMultiBet[lR] && lSelectMultiBet[lC]) lBet += gBetCreditUnit;
				}
			}
			// Builds one flag character per runner. Selecting horses 2 and 4 of five gives
			// "01010", with anchor 2.
			for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
				if (lSelectMultiBet[lR]) {
					lMultiBetStr += "1";
					// The lowest selected horse is recorded as the default quinella anchor for
					// undo.
					if (lDefaultQBetNo == 0) lDefaultQBetNo = lR;
				} else {
					lMultiBetStr += "0";
				}
			}
		}
		if (!lBetOpen) {
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_Stop"), 1);
		} else if (PubF.gCredits < lBet) {
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_CreditsNotEnough"), 1);
		} else if (lBet > 0) {
			if (lBetType == 3) {
				lBet10Pass = true;
				for (lR = 1; lR <= RunV.gNoofRacingHorse - 1; lR++) {
					for (lC = lR + 1; lC <= RunV.gNoofRacingHorse; lC++) {
						if (lSelectMultiBet[lR] && lSelectMultiBet[lC]) {
							if (gBetQCredits[lR, lC] + gBetConfirmQCredits[lR, lC] + gBetCreditUnit > gMaxBet) {
								lBet10Pass = false;
								// The break leaves only the inner loop, but the flag stays false,
								// so the bet is still refused.
								break;
							}
						}
					}
				}
				if (lBet10Pass) {
					for (lR = 1; lR <= RunV.gNoofRacingHorse - 1; lR++) {
						for (lC = lR + 1; lC <= RunV.gNoofRacingHorse; lC++) {
							if (lSelectMultiBet[lR] && lSelectMultiBet[lC]) gBetQCredits[lR, lC] = gBetQCredits[lR, lC] + gBetCreditUnit;
						}
					}
					PubF.ReduceCredits(lBet);
					// The flag string is saved with the entry so that undo can find the same pairs
					// later.
					AddBetHistory(10, 0, 0, gBetCreditUnit, lDefaultQBetNo, lMultiBetStr);
					gBetTotal += lBet;
					// This tracks the per-pair units added during this dialog session. It is reset
					// each time the mix screen is opened.
					lSelectMultiCredits += gBetCreditUnit;
				}
			} else if (lBetType == 4) {
				lBet10Pass = true;
				for (lR = 1; lR <= RunV.gNoofRacingHorse - 1; lR++) {
					for (lC = lR + 1; lC <= RunV.gNoofRacingHorse; lC++) {
						if (lSelectMultiBet[lR] && lSelectMultiBet[lC]) {
							if (gBetPQCredits[lR, lC] + gBetConfirmPQCredits[lR, lC] + gBetCreditUnit > gMaxBet) {
								lBet10Pass = false;
								break;
							}
						}
					}
				}
				if (lBet10Pass) {
					for (lR = 1; lR <= RunV.gNoofRacingHorse - 1; lR++) {
						for (lC = lR + 1; lC <= RunV.gNoofRacingHorse; lC++) {
							if (lSelectMultiBet[lR] && lSelectMultiBet[lC]) gBetPQCredits[lR, lC] = gBetPQCredits[lR, lC] + gBetCreditUnit;
						}
					}
					PubF.ReduceCredits(lBet);
					AddBetHistory(11, 0, 0, gBetCreditUnit, lDefaultQBetNo, lMultiBetStr);
					gBetTotal += lBet;
					lSelectMultiCredits += gBetCreditUnit;
				}
			}
		}
	}

	/// <summary>
	/// Toggles a trio selection between 0 and 1. When trio is closed or betting has stopped, the
	/// old value is returned unchanged after a message.
	/// </summary>
	public virtual int BetT(int lNo, int lTNo, int lBetT) {
		int lResult = lBetT;
		if (RaceF.gRaceTierceOpen == 0) {
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_TClose"), 1);
		} else if (!lBetOpen) {
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_Stop"), 1);
		} else if (lBetT == 1) {
			lResult = 0;
		} else {
			lResult = 1;
		}
		return lResult;
	}

	/// <summary>
	/// Counts trio combinations as ordered triples of three different horses, one drawn from each
	/// position's selection, at 10 credits per triple. For example, with first {1}, second {2} and
	/// third {3,4}, there are 2 triples, so the total is 20. gTotalConfirmBetT counts confirmed
	/// selections only. gTotalBetT counts confirmed and temporary selections together.
	/// </summary>
	public static void CalTotalBetT() {
		int lR;
		int lC;
		int lD;
		gTotalBetT = 0;
		gTotalConfirmBetT = 0;
		for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
			// First pass: confirmed selections only, giving gTotalConfirmBetT.
			if (gBetConfirmT1[lR] >= 1) {
				for (lC = 1; lC <= RunV.gNoofRacingHorse; lC++) {
					if (lC != lR && gBetConfirmT2[lC] >= 1) {
						for (lD = 1; lD <= RunV.gNoofRacingHorse; lD++) {
							if (lD != lR && lD != lC && gBetConfirmT3[lD] >= 1) gTotalConfirmBetT += 10;
						}
					}
				}
			}
		}
		for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
			// Second pass: a horse counts for a position when it is selected there in either the
			// temporary or the confirmed array.
			if (gBetT1[lR] + gBetConfirmT1[lR] >= 1) {
				for (lC = 1; lC <= RunV.gNoofRacingHorse; lC++) {
					if (lC != lR && gBetT2[lC] + gBetConfirmT2[lC] >= 1) {
						for (lD = 1; lD <= RunV.gNoofRacingHorse; lD++) {
							if (lD != lR && lD != lC && gBetT3[lD] + gBetConfirmT3[lD] >= 1) gTotalBetT += 10;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Keeps at most one type-5 history entry while any trio cost is pending, and removes it once
	/// that cost drops to zero.
	/// </summary>
	public static void UpdateBetTHistory() {
		int lR;
		if (gTotalBetT > 0) {
			if (!gBetTHistory) {
				// The trio entry carries no credits, because its undo recomputes the charge from
				// the arrays.
				AddBetHistory(5, 0, 0, 0, 0, string.Empty);
				gBetTHistory = true;
			}
		} else if (gBetTHistory) {
			for (lR = 0; lR < gBetHistory.length; lR++) {
				// This matches entries that begin with "5" followed by the separator. It relies on
				// PubF.gSep being a single character, because only the first two characters are
				// compared.
				if (PubF.Left((string) (gBetHistory[lR]), 2) == "5" + PubF.gSep) gBetHistory.RemoveAt(lR);
			}
			gBetTHistory = false;
		}
	}

	/// <summary>
	/// A history entry is type, no1, no2, credits per unit, default quinella horse and multi-bet
	/// flags, each followed by gSep. Types 1 to 4 are single clicks, 5 is trio, 6 and 7 are full
	/// win and place, 8 and 9 are full quinella and place-quinella for one horse, and 10 and 11 are
	/// the multi-selections.
	/// </summary>
	public static void AddBetHistory(int lBetType, int lBetNo1, int lBetNo2, int lBetCredits, int lDefaultQBetNo, string lMultiBetNoStr) {
		// With gSep written as S, a quinella click on horses 2 and 5 with unit 3 and anchor 5
		// gives "3S2S5S3S5SS". The empty last field is the multi-bet flag string.
		gBetHistory.Push((PubF.CStr(lBetType)) + PubF.gSep + (PubF.CStr(lBetNo1)) + PubF.gSep + (PubF.CStr(lBetNo2)) + PubF.gSep + (PubF.CStr(lBetCredits)) + PubF.gSep + (PubF.CStr(lDefaultQBetNo)) + PubF.gSep + lMultiBetNoStr + PubF.gSep);
	}

	/// <summary>
	/// Undoes only the newest history entry. It refunds that entry's credits and switches the bet
	/// page, and the quinella anchor where relevant, back to where the bet was made.
	/// </summary>
	public virtual void ReduceBetHistory() {
		int lR;
		int lC;
		int lReduceBetCredits = 0;
		int lReduceBetNo1 = 0;
		int lReduceBetNo2 = 0;
		int lReduceDefaultQBetNo = 0;
		int lReduceBetType = 0;
		string lReduceBetStr = string.Empty;
		bool[] lReduceMultiBetNoAry = new bool[RunV.gMaxRacingHorse + 1];
		string lBetStr;
		int lArrayPagePos = 0;
		int lWinQ;
		int lPlaceQ;
		if (gBetHistory.length > 0) {
			// The newest entry is the last element.
			lBetStr = (string) gBetHistory[gBetHistory.length - 1];
			// The entry is split again for each field. Positions 0 to 4 are type, first horse,
			// second horse, unit and anchor, and position 5 is the flag string.
			lReduceBetType = (int) PubF.ArrayNum(PubF.getData2(lBetStr, PubF.gSep), lArrayPagePos);
			lArrayPagePos++;
			lReduceBetNo1 = (int) PubF.ArrayNum(PubF.getData2(lBetStr, PubF.gSep), lArrayPagePos);
			lArrayPagePos++;
			lReduceBetNo2 = (int) PubF.ArrayNum(PubF.getData2(lBetStr, PubF.gSep), lArrayPagePos);
			lArrayPagePos++;
			lReduceBetCredits = (int) PubF.ArrayNum(PubF.getData2(lBetStr, PubF.gSep), lArrayPagePos);
			lArrayPagePos++;
			lReduceDefaultQBetNo = (int) PubF.ArrayNum(PubF.getData2(lBetStr, PubF.gSep), lArrayPagePos);
			lArrayPagePos++;
			// Only multi-bet entries carry flags. They are turned into per-horse booleans for the
			// pair loops below.
			if (lReduceBetType == 10 || lReduceBetType == 11) {
				lReduceBetStr = (string) PubF.ArrayStr(PubF.getData2(lBetStr, PubF.gSep), lArrayPagePos, false);
				lArrayPagePos++;
				for (lC = 1; lC <= RunV.gNoofRacingHorse; lC++) {
					if (PubF.Mid(lReduceBetStr, lC, 1) == "1") lReduceMultiBetNoAry[lC] = true; else lReduceMultiBetNoAry[lC] = false;
				}
			}
			if (lReduceBetType == 1) {
				// Single-bet undo happens only when the index is in range and the cell still holds
				// at least the amount being refunded.
				if (lReduceBetNo1 >= 1 && lReduceBetNo1 <= RunV.gNoofRacingHorse && PubF.ObjVal(gBetWinCredits[lReduceBetNo1]) >= lReduceBetCredits) {
					gBetWinCredits[lReduceBetNo1] = gBetWinCredits[lReduceBetNo1] - lReduceBetCredits;
					PubF.AddCredits(lReduceBetCredits);
					gBetTotal -= lReduceBetCredits;
					// Undo switches to the page where the bet was placed, so the change is
					// visible.
					lRaceCardBetPage = 1;
				}
			} else if (lReduceBetType == 2) {
				if (lReduceBetNo1 >= 1 && lReduceBetNo1 <= RunV.gNoofRacingHorse && PubF.ObjVal(gBetPlaceCredits[lReduceBetNo1]) >= lReduceBetCredits) {
					gBetPlaceCredits[lReduceBetNo1] = gBetPlaceCredits[lReduceBetNo1] - lReduceBetCredits;
					PubF.AddCredits(lReduceBetCredits);
					gBetTotal -= lReduceBetCredits;
					lRaceCardBetPage = 1;
				}
			} else if (lReduceBetType == 3) {
				if (lReduceBetNo1 >= 1 && lReduceBetNo1 <= RunV.gNoofRacingHorse && lReduceBetNo2 >= 1 && lReduceBetNo2 <= RunV.gNoofRacingHorse && PubF.ObjVal(gBetQCredits[lReduceBetNo1, lReduceBetNo2]) >= lReduceBetCredits) {
					gBetQCredits[lReduceBetNo1, lReduceBetNo2] = gBetQCredits[lReduceBetNo1, lReduceBetNo2] - lReduceBetCredits;
					PubF.AddCredits(lReduceBetCredits);
					gBetTotal -= lReduceBetCredits;
					lRaceCardBetPage = 2;
					// The anchor is restored so that the undone pair shows on the quinella page.
					lRaceCardBetQ1 = lReduceDefaultQBetNo;
				}
			} else if (lReduceBetType == 4) {
				if (lReduceBetNo1 >= 1 && lReduceBetNo1 <= RunV.gNoofRacingHorse && lReduceBetNo2 >= 1 && lReduceBetNo2 <= RunV.gNoofRacingHorse && PubF.ObjVal(gBetPQCredits[lReduceBetNo1, lReduceBetNo2]) >= lReduceBetCredits) {
					gBetPQCredits[lReduceBetNo1, lReduceBetNo2] = gBetPQCredits[lReduceBetNo1, lReduceBetNo2] - lReduceBetCredits;
					PubF.AddCredits(lReduceBetCredits);
					gBetTotal -= lReduceBetCredits;
					lRaceCardBetPage = 3;
					lRaceCardBetQ1 = lReduceDefaultQBetNo;
				}
			} else if (lReduceBetType == 5) {
				// Trio undo clears every temporary trio selection, not just the last toggle. The
				// charge is then recalculated so that only confirmed combinations remain paid.
				PubF.AddCredits(gTotalBetT);
				for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
					gBetT1[lR] = 0;
					gBetT2[lR] = 0;
					gBetT3[lR] = 0;
				}
				CalTotalBetT();
				PubF.ReduceCredits(gTotalBetT);
				// The flag is cleared here because the entry itself is removed at the end of the
				// method.
				gBetTHistory = false;
				lRaceCardBetPage = 4;
			} else if (lReduceBetType == 6) {
				for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
					// Full-bet undo refunds one unit for each runner, mirroring the unit ×
					// runner-count charge in BetFullCredits.
					gBetWinCredits[lR] = gBetWinCredits[lR] - lReduceBetCredits;
					PubF.AddCredits(lReduceBetCredits);
					gBetTotal -= lReduceBetCredits;
				}
				lRaceCardBetPage = 1;
			} else if (lReduceBetType == 7) {
				for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
					gBetPlaceCredits[lR] = gBetPlaceCredits[lR] - lReduceBetCredits;
					PubF.AddCredits(lReduceBetCredits);
					gBetTotal -= lReduceBetCredits;
				}
				lRaceCardBetPage = 1;
			} else if (lReduceBetType == 8) {
				for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
					// The anchor horse's own pair was never charged in BetFullCredits, so it is
					// skipped here as well.
					if (lR != lReduceBetNo1) {
						if (lReduceBetNo1 > lR) {
							lWinQ = lR;
							lPlaceQ = lReduceBetNo1;
						} else {
							lWinQ = lReduceBetNo1;
							lPlaceQ = lR;
						}
						gBetQCredits[lWinQ, lPlaceQ] = gBetQCredits[lWinQ, lPlaceQ] - lReduceBetCredits;
						PubF.AddCredits(lReduceBetCredits);
						gBetTotal -= lReduceBetCredits;
					}
				}
				lRaceCardBetPage = 2;
				lRaceCardBetQ1 = lReduceDefaultQBetNo;
			} else if (lReduceBetType == 9) {
				for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
					if (lR != lReduceBetNo1) {
						if (lReduceBetNo1 > lR) {
							lWinQ = lR;
							lPlaceQ = lReduceBetNo1;
						} else {
							lWinQ = lReduceBetNo1;
							lPlaceQ = lR;
						}
						gBetPQCredits[lWinQ, lPlaceQ] = gBetPQCredits[lWinQ, lPlaceQ] - lReduceBetCredits;
						PubF.AddCredits(lReduceBetCredits);
						gBetTotal -= lReduceBetCredits;
					}
				}
				lRaceCardBetPage = 3;
				lRaceCardBetQ1 = lReduceDefaultQBetNo;
			} else if (lReduceBetType == 10) {
				// The multi-bet undo rebuilds the selected horses from the saved flag string, not
				// from the current selection. The current selection may have changed since the bet
				// was placed.
				for (lR = 1; lR <= RunV.gNoofRacingHorse - 1; lR++) {
					for (lC = lR + 1; lC <= RunV.gNoofRacingHorse; lC++) {
						if (lReduceMultiBetNoAry[lR] && lReduceMultiBetNoAry[lC]) {
							gBetQCredits[lR, lC] = gBetQCredits[lR, lC] - lReduceBetCredits;
							PubF.AddCredits(lReduceBetCredits);
							gBetTotal -= lReduceBetCredits;
						}
					}
				}
				lRaceCardBetPage = 2;
				lRaceCardBetQ1 = lReduceDefaultQBetNo;
			} else if (lReduceBetType == 11) {
				for (lR = 1; lR <= RunV.gNoofRacingHorse - 1; lR++) {
					for (lC = lR + 1; lC <= RunV.gNoofRacingHorse; lC++) {
						if (lReduceMultiBetNoAry[lR] && lReduceMultiBetNoAry[lC]) {
							gBetPQCredits[lR, lC] = gBetPQCredits[lR, lC] - lReduceBetCredits;
							PubF.AddCredits(lReduceBetCredits);
							gBetTotal -= lReduceBetCredits;
						}
					}
				}
				lRaceCardBetPage = 3;
				lRaceCardBetQ1 = lReduceDefaultQBetNo;
			}
			// The newest entry is removed whichever branch ran, including when a single-bet guard
			// refused the refund.
			gBetHistory.RemoveAt(gBetHistory.length - 1);
		}
	}

	public static void Draw_HorseNo(int lLeft, int lTop, int lHorseNo, bool lDrawBall) => Draw_HorseNo(lLeft, lTop, lHorseNo, lDrawBall, true);

	public static void Draw_HorseNo(int lLeft, int lTop, int lHorseNo, bool lDrawBall, bool lScroll) {
		if (lDrawBall) {
			DrawF.DrawSimpleTexture(TexMM_tag[lHorseNo], lLeft, lTop, lScroll);
			if (RaceF.gRAC_USR_ID[lHorseNo] == PubF.gUserID) DrawF.DrawSimpleTexture(TexMM_Mine, lLeft, lTop, lScroll);
			else if (RaceF.gRAC_USR_ID[lHorseNo] != 0) DrawF.DrawSimpleTexture(TexMM_OtherP, lLeft, lTop, lScroll);
		}
		DrawF.DrawSimpleTexture(TexMM_No[lHorseNo], lLeft + 2, lTop - 1, lScroll);
	}

	/// <summary>
	/// Sends only the bet types that have a positive temporary amount. When betting has already
	/// closed, any temporary bets are refunded instead.
	/// </summary>
	public virtual void Prepare_Bet() {
		bool lPrepareBet = true;
		int lR;
		int lC;
		int lD;
		bool lBetWin = false;
		bool lBetPlace = false;
		bool lBetQ = false;
		bool lBetPQ = false;
		bool lBetT = false;
		// If betting closed after the confirm button was drawn, temporary bets are refunded
		// instead of sent.
		if (!lBetOpen) {
			if (gBetHistory.length > 0) {
				BetConfirmProcess(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 3);
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_StopCancelTempBet"), 1);
			}
			lPrepareBet = false;
		}
		if (lPrepareBet) {
			for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
				// A bet type is sent only when at least one temporary cell of that type is
				// positive.
				if (gBetWinCredits[lR] > 0) lBetWin = true; if (gBetPlaceCredits[lR] > 0) lBetPlace = true;
			}
			for (lR = 1; lR <= RunV.gNoofRacingHorse - 1; lR++) {
				for (lC = lR + 1; lC <= RunV.gNoofRacingHorse; lC++) {
					if (gBetQCredits[lR, lC] > 0) lBetQ = true; if (gBetPQCredits[lR, lC] > 0) lBetPQ = true;
				}
			}
			// Trio is sent only when at least one valid ordered triple of different horses exists,
			// counting confirmed selections too.
			for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
				if (gBetT1[lR] + gBetConfirmT1[lR] >= 1) {
					for (lC = 1; lC <= RunV.gNoofRacingHorse; lC++) {
						if (lC != lR && gBetT2[lC] + gBetConfirmT2[lC] >= 1) {
							for (lD = 1; lD <= RunV.gNoofRacingHorse; lD++) {
								if (lD != lR && lD != lC && gBetT3[lD] + gBetConfirmT3[lD] >= 1) lBetT = true;
							}
						}
					}
				}
			}
			gBetWinStr = string.Empty;
			gBetPlaceStr = string.Empty;
			gBetQStr = string.Empty;
			gBetPQStr = string.Empty;
			// The win, place and pair strings carry temporary amounts only, while the trio string
			// merges temporary and confirmed selections.
			if (lBetWin) gBetWinStr = BetArrayToStr(1, RunV.gNoofRacingHorse);
			if (lBetPlace) gBetPlaceStr = BetArrayToStr(2, RunV.gNoofRacingHorse);
			if (lBetQ) gBetQStr = BetArrayToStr(3, RunV.gNoofRacingHorse);
			if (lBetPQ) gBetPQStr = BetArrayToStr(4, RunV.gNoofRacingHorse);
			if (lBetT) gBetTStr = BetArrayToStr(5, RunV.gNoofRacingHorse);
			UnityEngine.Debug.Log("gBetWinStr="+gBetWinStr);
			UnityEngine.Debug.Log("gBetPlaceStr="+gBetPlaceStr);
			UnityEngine.Debug.Log("gBetQStr="+gBetQStr);
			UnityEngine.Debug.Log("gBetPQStr="+gBetPQStr);
			UnityEngine.Debug.Log("gBetTStr="+gBetTStr);
			// The actual send is done by the network process, driven by the connect type.
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "E01";
		}
	}

	/// <summary>
	/// lAction 3 drops the temporary bets and refunds them, and leaves the confirmed bets alone.
	/// lAction 2 keeps the temporary bets and the history, and only replaces the confirmed bets.
	/// Any other value clears both. Every action except 3 then loads the given strings as the new
	/// confirmed state and saves it.
	/// </summary>
	public static void BetConfirmProcess(string lWinStr, string lPlaceStr, string lQStr, string lPQStr, string lTStr, int lAction) {
		int lR;
		int lC;
		// The outgoing strings are cleared whatever the action.
		gBetWinStr = string.Empty;
		gBetPlaceStr = string.Empty;
		gBetQStr = string.Empty;
		gBetPQStr = string.Empty;
		gBetTStr = string.Empty;
		for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
			// Action 2 keeps the temporary amounts, and action 3 keeps the confirmed ones.
			if (lAction != 2) {
				gBetWinCredits[lR] = 0;
				gBetPlaceCredits[lR] = 0;
			}
			if (lAction != 3) {
				gBetConfirmWinCredits[lR] = 0;
				gBetConfirmPlaceCredits[lR] = 0;
			}
		}
		for (lR = 1; lR <= RunV.gNoofRacingHorse - 1; lR++) {
			for (lC = lR + 1; lC <= RunV.gNoofRacingHorse; lC++) {
				if (lAction != 2) {
					gBetQCredits[lR, lC] = 0;
					gBetPQCredits[lR, lC] = 0;
				}
				if (lAction != 3) {
					gBetConfirmQCredits[lR, lC] = 0;
					gBetConfirmPQCredits[lR, lC] = 0;
				}
			}
		}
		// The trio refund happens in steps. The full trio cost is added back, the temporary trio
		// is cleared, and then the trio cost that still remains from confirmed selections only is
		// charged again.
		if (lAction == 3) PubF.AddCredits(gTotalBetT);
		for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
			if (lAction != 2) {
				gBetT1[lR] = 0;
				gBetT2[lR] = 0;
				gBetT3[lR] = 0;
			}
			if (lAction != 3) {
				gBetConfirmT1[lR] = 0;
				gBetConfirmT2[lR] = 0;
				gBetConfirmT3[lR] = 0;
			}
		}
		// Recomputes both trio totals from the arrays as they now stand.
		CalTotalBetT();
		if (lAction == 3) PubF.ReduceCredits(gTotalBetT);
		// Adds or removes the trio history entry to match the new total.
		UpdateBetTHistory();
		// gBetTotal holds the non-trio temporary credits, so this refunds them before the history
		// is cleared.
		if (lAction == 3) PubF.AddCredits(gBetTotal);
		if (lAction != 2) {
			gBetHistory.Clear();
			gBetTotal = 0;
			gBetTHistory = false;
		}
		if (lAction != 3) {
			// Loads the given strings as the confirmed state, using the current runner count.
			// Empty strings leave the zeros set above.
			if (lWinStr != string.Empty) BetStrToArray(1, lWinStr, RunV.gNoofRacingHorse);
			if (lPlaceStr != string.Empty) BetStrToArray(2, lPlaceStr, RunV.gNoofRacingHorse);
			if (lQStr != string.Empty) BetStrToArray(3, lQStr, RunV.gNoofRacingHorse);
			if (lPQStr != string.Empty) BetStrToArray(4, lPQStr, RunV.gNoofRacingHorse);
			if (lTStr != string.Empty) BetStrToArray(5, lTStr, RunV.gNoofRacingHorse);
			// The betting is saved under the race count, race number and server number, so Init
			// can reload it when the same race card is reopened.
			SaveDataF.SaveBetting(gRaceCardCount, gRaceCardRacNo, (int) gRaceCardServerNo, PubF.gUserID, lWinStr, lPlaceStr, lQStr, lPQStr, lTStr);
			SaveDataF.DataSave();
			// The race is registered in the saved-bet index only once, whatever the number of
			// confirmations.
			PushBettingHeader(gRaceCardCount, gRaceCardRacNo, (int) gRaceCardServerNo);
		}
		// Called on every path so that the side panel total matches the arrays.
		getTotalBetCredits();
	}

	/// <summary>
	/// Decodes a string built by BetArrayToStr into the confirmed arrays. An "N", or running out of
	/// text, uses up one character and stores 0. Anything else uses up two characters as the
	/// amount. Because the cursor moves by the slot width, a malformed slot shifts all later slots.
	/// </summary>
	public static void BetStrToArray(int lBetType, string lStr, int lNoofRacingHorse) {
		int lR;
		string lTempStr = null;
		lTempStr = lStr;
		if (lBetType == 1) {
			for (lR = 1; lR <= lNoofRacingHorse; lR++) {
				// Example for three runners: "N0712" gives 0, then "07" gives 7, then "12" gives
				// 12.
				if (PubF.Left(lTempStr, 1) == "N" || PubF.Left(lTempStr, 1) == string.Empty) {
					gBetConfirmWinCredits[lR] = 0;
					lTempStr = PubF.Right(lTempStr, PubF.Len(lTempStr) - 1);
				} else {
					gBetConfirmWinCredits[lR] = (int) PubF.Val(PubF.Left(lTempStr, 2));
					lTempStr = PubF.Right(lTempStr, PubF.Len(lTempStr) - 2);
				}
			}
		}
		if (lBetType == 2) {
			for (lR = 1; lR <= lNoofRacingHorse; lR++) {
				if (PubF.Left(lTempStr, 1) == "N" || PubF.Left(lTempStr, 1) == string.Empty) {
					gBetConfirmPlaceCredits[lR] = 0;
					lTempStr = PubF.Right(lTempStr, PubF.Len(lTempStr) - 1);
				} else {
					gBetConfirmPlaceCredits[lR] = (int) PubF.Val(PubF.Left(lTempStr, 2));
					lTempStr = PubF.Right(lTempStr, PubF.Len(lTempStr) - 2);
				}
			}
		} else if (lBetType == 3) {
			int lQ = 1;
			int lB = 2;
			// Walks the pairs in the same upper-triangle order the encoder uses: lQ is always less
			// than lB, so only cells [low, high] are ever filled.
			while (lQ <= lNoofRacingHorse - 1) {
				if (PubF.Left(lTempStr, 1) == "N" || PubF.Left(lTempStr, 1) == string.Empty) {
					gBetConfirmQCredits[lQ, lB] = 0;
					lTempStr = PubF.Right(lTempStr, PubF.Len(lTempStr) - 1);
				} else {
					gBetConfirmQCredits[lQ, lB] = (int) PubF.Val(PubF.Left(lTempStr, 2));
					lTempStr = PubF.Right(lTempStr, PubF.Len(lTempStr) - 2);
				}
				lB++;
				if (lB > lNoofRacingHorse) {
					lQ++;
					lB = lQ + 1;
				}
			}
		} else if (lBetType == 4) {
			int lQ = 1;
			int lB = 2;
			while (lQ <= lNoofRacingHorse - 1) {
				if (PubF.Left(lTempStr, 1) == "N" || PubF.Left(lTempStr, 1) == string.Empty) {
					gBetConfirmPQCredits[lQ, lB] = 0;
					lTempStr = PubF.Right(lTempStr, PubF.Len(lTempStr) - 1);
				} else {
					gBetConfirmPQCredits[lQ, lB] = (int) PubF.Val(PubF.Left(lTempStr, 2));
					lTempStr = PubF.Right(lTempStr, PubF.Len(lTempStr) - 2);
				}
				lB++;
				if (lB > lNoofRacingHorse) {
					lQ++;
					lB = lQ + 1;
				}
			}
		} else if (lBetType == 5) {
			string lTStr1;
			string lTStr2;
			string lTStr3;
			// Reads the trio selections as three consecutive blocks of one character per runner,
			// one digit per horse.
			if (lTempStr != string.Empty) {	//讀取已下緒的數值, 1是已下注, 0是沒有
				lTStr1 = PubF.Mid(lTempStr, 1, lNoofRacingHorse);
				lTStr2 = PubF.Mid(lTempStr, 1 + lNoofRacingHorse, lNoofRacingHorse);
				lTStr3 = PubF.Mid(lTempStr, 1 + 2 * lNoofRacingHorse, lNoofRacingHorse);
				for (lR = 1; lR <= lNoofRacingHorse; lR++) {
					// Each character is read with Val, so CalTotalBetT's >= 1 test counts any
					// nonzero digit as selected.
					gBetConfirmT1[lR] = (int) PubF.Val(PubF.Mid(lTStr1, lR, 1));
					gBetConfirmT2[lR] = (int) PubF.Val(PubF.Mid(lTStr2, lR, 1));
					gBetConfirmT3[lR] = (int) PubF.Val(PubF.Mid(lTStr3, lR, 1));
				}
			} else {
				for (lR = 1; lR <= lNoofRacingHorse; lR++) {
					gBetConfirmT1[lR] = 0;
					gBetConfirmT2[lR] = 0;
					gBetConfirmT3[lR] = 0;
				}
			}
			// Recomputes the trio totals so that gTotalBetT matches the trio just loaded.
			CalTotalBetT();
		}
	}

	/// <summary>
	/// Encodes the temporary bets for sending. Win and place use one slot per horse. Quinella and
	/// place-quinella use one slot per pair in the order (1,2),(1,3)…(1,n),(2,3)…(n-1,n). A slot is
	/// "N" when empty, or else the amount as exactly two digits. Example for three horses with win
	/// credits 0, 7 and 12: "N0712".
	/// </summary>
	public static string BetArrayToStr(int lBetType, int lNoofRacingHorse) {
		int lR;
		int lC;
		string lStr = null;
		lStr = string.Empty;
		if (lBetType == 1) {
			for (lR = 1; lR <= lNoofRacingHorse; lR++) {
				// The two-digit slot only works because gMaxBet keeps every amount at 99 or below.
				// A three-digit amount would shift every slot that follows it.
				if (gBetWinCredits[lR] == 0) lStr += "N"; else lStr += PubF.Right("0" + PubF.CStr(gBetWinCredits[lR]), 2);
			}
		} else if (lBetType == 2) {
			for (lR = 1; lR <= lNoofRacingHorse; lR++) {
				if (gBetPlaceCredits[lR] == 0) lStr += "N"; else lStr += PubF.Right("0" + PubF.CStr(gBetPlaceCredits[lR]), 2);
			}
		} else if (lBetType == 3) {
			// There is one slot per pair, n(n-1)/2 in all, so 14 runners give 91 slots.
			for (lR = 1; lR <= lNoofRacingHorse - 1; lR++) {
				for (lC = lR + 1; lC <= lNoofRacingHorse; lC++) {
					if (gBetQCredits[lR, lC] == 0) lStr += "N"; else lStr += PubF.Right("0" + PubF.CStr(gBetQCredits[lR, lC]), 2);
				}
			}
		} else if (lBetType == 4) {
			for (lR = 1; lR <= lNoofRacingHorse - 1; lR++) {
				for (lC = lR + 1; lC <= lNoofRacingHorse; lC++) {
					if (gBetPQCredits[lR, lC] == 0) lStr += "N"; else lStr += PubF.Right("0" + PubF.CStr(gBetPQCredits[lR, lC]), 2);
				}
			}
		} else if (lBetType == 5) {
			// Trio is encoded as three runs of n characters, one run per position (first, second,
			// third), with "1" for a selected horse and "0" otherwise. Temporary and confirmed
			// selections are merged here.
			lStr = string.Empty;
			for (lR = 1; lR <= lNoofRacingHorse; lR++) {
				// Example with four runners, first {1}, second {2} and third {3,4}: "1000" "0100"
				// "0011", joined into one 12-character string.
				if (gBetT1[lR] + gBetConfirmT1[lR] >= 1) lStr += "1"; else lStr += "0";
			}
			for (lR = 1; lR <= lNoofRacingHorse; lR++) {
				if (gBetT2[lR] + gBetConfirmT2[lR] >= 1) lStr += "1"; else lStr += "0";
			}
			for (lR = 1; lR <= lNoofRacingHorse; lR++) {
				if (gBetT3[lR] + gBetConfirmT3[lR] >= 1) lStr += "1"; else lStr += "0";
			}
		}
		return lStr;
	}

	/// <summary>
	/// Registers the race once in the saved-bet index. A repeat save for the same race count and
	/// race number adds nothing.
	/// </summary>
	public static void PushBettingHeader(long lRacCount, int lRacNo, int lServerNo) {
		bool lNewBetting = true;
		int lR = 0;
		for (lR = 0; lR < SaveDataF.gSaveBetRaceCount.length; lR++) {
			// SaveDataF's lists hold objects, so Boo's runtime equality compares the stored values
			// with the long and the int. The server number is not part of the match.
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(SaveDataF.gSaveBetRaceCount[lR], lRacCount) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(SaveDataF.gSaveBetRacNo[lR], lRacNo)) lNewBetting = false;
		}
		if (lNewBetting) {
			// The three lists are pushed together, so one index refers to the same race in each.
			SaveDataF.gSaveBetRaceCount.Push(lRacCount);
			SaveDataF.gSaveBetRacNo.Push(lRacNo);
			SaveDataF.gSaveBetServerNo.Push(lServerNo);
		}
	}

	/// <summary>
	/// Live races hand the style change to the network process with connect type R05. Other races
	/// only close the dialog.
	/// </summary>
	public virtual void Prepare_SendJockeyGuide() {
		bool lSend = true;
		if (lSend) {
			if (gRaceCardRaceType == 1) {
				NetProcessF.gNetProcessStart = true;
				NetProcessF.gConnectType = "R05";
			} else {
				gRaceCardScreen = 0;
			}
		}
	}

	/// <summary>
	/// Copies the player's selected horse and profile into a runner slot. The last block mirrors
	/// the silks into RunV, which PrepareShirtTexture reads.
	/// </summary>
	public static void WorldRaceUserHorse(int lHorseNo) {
		RaceF.gRAC_HOR_ID[lHorseNo] = Convert.ToInt64(PubF.gHORID[ MainScrF.gSelectHorseNo]);
		// Setting the player's user ID makes Init and the row drawing treat this slot as the
		// player's runner.
		RaceF.gRAC_USR_ID[lHorseNo] = PubF.gUserID;
		RaceF.gRAC_JOC_ID[lHorseNo] = RaceListF.gSelectJockeyID;
		RaceF.gRAC_BetPoint[lHorseNo] = 0;
		RaceF.gRAC_Result[lHorseNo] = 0;
		RaceF.gRAC_WinDistance[lHorseNo] = 0;
		UnityEngine.Debug.Log("WorldRaceUserHorse 1");
		RaceF.gRAC_HOR_Adj1[lHorseNo] = 0;
		RaceF.gRAC_HOR_Adj2[lHorseNo] = 0;
		RaceF.gRAC_HOR_Adj3[lHorseNo] = 0;
		RaceF.gRAC_HOR_Adj4[lHorseNo] = 0;
		UnityEngine.Debug.Log("WorldRaceUserHorse 2");
		RaceF.gRAC_USR_Name[lHorseNo] = PubF.gUserName;
		RaceF.gRAC_USR_BodyStyle[lHorseNo] = PubF.gBodyStyle;
		RaceF.gRAC_USR_BodyColour0[lHorseNo] = PubF.gBodyColour0;
		RaceF.gRAC_USR_BodyColour1[lHorseNo] = PubF.gBodyColour1;
		RaceF.gRAC_USR_BodyColour2[lHorseNo] = PubF.gBodyColour2;
		RaceF.gRAC_USR_SleeveStyle[lHorseNo] = PubF.gSleeveStyle;
		RaceF.gRAC_USR_SleeveColour0[lHorseNo] = PubF.gSleeveColour0;
		RaceF.gRAC_USR_SleeveColour1[lHorseNo] = PubF.gSleeveColour1;
		RaceF.gRAC_USR_SleeveColour2[lHorseNo] = PubF.gSleeveColour2;
		RaceF.gRAC_USR_CapStyle[lHorseNo] = PubF.gCapStyle;
		RaceF.gRAC_USR_CapColour0[lHorseNo] = PubF.gCapColour0;
		RaceF.gRAC_USR_CapColour1[lHorseNo] = PubF.gCapColour1;
		RaceF.gRAC_USR_CapColour2[lHorseNo] = PubF.gCapColour2;
		UnityEngine.Debug.Log("WorldRaceUserHorse 3");
		RaceF.gRAC_USR_INT[lHorseNo] = PubF.gUserINT;
		RaceF.gRAC_USR_G1[lHorseNo] = PubF.gUserG1;
		RaceF.gRAC_USR_First[lHorseNo] = PubF.gUserFirst;
		RaceF.gRAC_USR_NoofRace[lHorseNo] = PubF.gUserNoofRace;
		RaceF.gRAC_USR_NoofTopTrainer[lHorseNo] = PubF.gUserNoofTopTrainer;
		RaceF.gRAC_USR_NoofTopHorse[lHorseNo] = PubF.gUserNoofTopHorse;
		UnityEngine.Debug.Log("WorldRaceUserHorse 4");
		RaceF.gRAC_HOR_Name[lHorseNo] = (string) PubF.gHORName[MainScrF.gSelectHorseNo];
		RaceF.gRAC_HOR_Point[lHorseNo] = Convert.ToInt32(PubF.gHORPoint[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_Age[lHorseNo] = Convert.ToInt32(PubF.gHORAge[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_NoofRace[lHorseNo] = Convert.ToInt32(PubF.gHORNoofRace[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_Sex[lHorseNo] = (string) PubF.gHORSex[MainScrF.gSelectHorseNo];
		RaceF.gRAC_HOR_Weight[lHorseNo] = Convert.ToInt32(PubF.gHORWeight[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_Starting[lHorseNo] = Convert.ToInt32(PubF.gHORStarting[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_Control[lHorseNo] = Convert.ToInt32(PubF.gHORControl[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_TurnRound[lHorseNo] = Convert.ToInt32(PubF.gHORTurnRound[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_MaxSpeed[lHorseNo] = Convert.ToInt32(PubF.gHORMaxSpeed[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_MinSpeed[lHorseNo] = Convert.ToInt32(PubF.gHORMinSpeed[MainScrF.gSelectHorseNo]);
		UnityEngine.Debug.Log("WorldRaceUserHorse 5");
		RaceF.gRAC_HOR_Condition[lHorseNo] = Convert.ToInt32(PubF.gHORFit[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_TopSpeed[lHorseNo] = (string) PubF.gHORTopSpeed[MainScrF.gSelectHorseNo];
		RaceF.gRAC_HOR_Distance[lHorseNo] = Convert.ToInt32(PubF.gHORDistance[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_RunningMethod[lHorseNo] = (string) PubF.gHORRunningMethod[MainScrF.gSelectHorseNo];
		// A change method of 0 makes Init and the style column fall back to the base running
		// method.
		RaceF.gRAC_HOR_ChangeRunningMethod[lHorseNo] = 0;
		RaceF.gRAC_HOR_RMPos[lHorseNo] = Convert.ToInt32(PubF.gHORRMPos[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_Green[lHorseNo] = Convert.ToInt32(PubF.gHORGreen[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_Dirt[lHorseNo] = Convert.ToInt32(PubF.gHORDirt[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_Rain[lHorseNo] = Convert.ToInt32(PubF.gHORRain[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_HR[lHorseNo] = Convert.ToInt32(PubF.gHORHR[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_Hair[lHorseNo] = Convert.ToInt32(PubF.gHORHair[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_HA[lHorseNo] = Convert.ToInt32(PubF.gHORHA[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_HB[lHorseNo] = Convert.ToInt32(PubF.gHORHB[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_HC[lHorseNo] = Convert.ToInt32(PubF.gHORHC[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_HD[lHorseNo] = Convert.ToInt32(PubF.gHORHD[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_HE[lHorseNo] = Convert.ToInt32(PubF.gHORHE[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_HF[lHorseNo] = Convert.ToInt32(PubF.gHORHF[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_HG[lHorseNo] = Convert.ToInt32(PubF.gHORHG[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_HH[lHorseNo] = Convert.ToInt32(PubF.gHORHH[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_HI[lHorseNo] = Convert.ToInt32(PubF.gHORHI[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_HJ[lHorseNo] = Convert.ToInt32(PubF.gHORHJ[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_HK[lHorseNo] = Convert.ToInt32(PubF.gHORHK[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_HL[lHorseNo] = Convert.ToInt32(PubF.gHORHL[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_HLColor[lHorseNo] = Convert.ToInt32(PubF.gHORHLColor[MainScrF.gSelectHorseNo]);
		UnityEngine.Debug.Log("WorldRaceUserHorse 6");
		RaceF.gRAC_HOR_BodyMark[lHorseNo] = (string) PubF.gHORBodyMark[ MainScrF.gSelectHorseNo];
		RaceF.gRAC_HOR_MarkColor1[lHorseNo] = Convert.ToInt32(PubF.gHORMarkColor1[ MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_MarkColor2[lHorseNo] = Convert.ToInt32(PubF.gHORMarkColor2[ MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_Pattern[lHorseNo] = Convert.ToInt32(PubF.gHORPattern[ MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_PatternColor[lHorseNo] = Convert.ToInt32(PubF.gHORPatternColor[ MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_LineColor[lHorseNo] = Convert.ToInt32(PubF.gHORLineColor[ MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_Father[lHorseNo] = (string) PubF.gHORFather[MainScrF.gSelectHorseNo];
		RaceF.gRAC_HOR_Mother[lHorseNo] = (string) PubF.gHORMother[MainScrF.gSelectHorseNo];
		RaceF.gRAC_HOR_NoofTrain1[lHorseNo] = Convert.ToInt32(PubF.gHORNoofTrain1[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_NoofTrain2[lHorseNo] = Convert.ToInt32(PubF.gHORNoofTrain2[MainScrF.gSelectHorseNo]);
		UnityEngine.Debug.Log("WorldRaceUserHorse 7");
		RaceF.gRAC_HOR_Fire[lHorseNo] = 0;
		RaceF.gRAC_HOR_TopHorse[lHorseNo] = 0;
		RaceF.gRAC_HOR_INT[lHorseNo] = Convert.ToInt32(PubF.gHORINT[ MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_G1[lHorseNo] = Convert.ToInt32(PubF.gHORG1[ MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_First[lHorseNo] = Convert.ToInt32(PubF.gHORFirst[MainScrF.gSelectHorseNo]);
		RaceF.gRAC_HOR_ResultList[lHorseNo] = (string) PubF.gHORResultList[MainScrF.gSelectHorseNo];
		// The group and cup fields are zeroed, so the group and cup pages show blanks or zeros for
		// this runner.
		RaceF.gRAC_GRP_ID[lHorseNo] = 0;
		RaceF.gRAC_GRP_Position[lHorseNo] = 0;
		RaceF.gRAC_GRP_Name[lHorseNo] = string.Empty;
		RaceF.gRAC_GRP_NoofTopGroup[lHorseNo] = 0;
		RaceF.gRAC_GRP_INT[lHorseNo] = 0;
		RaceF.gRAC_GRP_G1[lHorseNo] = 0;
		RaceF.gRAC_USR_TopCup1[lHorseNo] = 0;
		RaceF.gRAC_USR_TopCup2[lHorseNo] = 0;
		RaceF.gRAC_USR_TopCup3[lHorseNo] = 0;
		RaceF.gRAC_USR_TopCup10[lHorseNo] = 0;
		RaceF.gRAC_USR_TopCup13[lHorseNo] = 0;
		RaceF.gRAC_GRP_TopCup5[lHorseNo] = 0;
		RaceF.gRAC_GRP_TopCup6[lHorseNo] = 0;
		RaceF.gRAC_GRP_TopCup12[lHorseNo] = 0;
		UnityEngine.Debug.Log("WorldRaceUserHorse 8");
		RunV.gRacUserBodyStyle[lHorseNo] =RaceF.gRAC_USR_BodyStyle[lHorseNo];
		RunV.gRacUserBodyColour0[lHorseNo] = RaceF.gRAC_USR_BodyColour0[lHorseNo];
		RunV.gRacUserBodyColour1[lHorseNo] =RaceF.gRAC_USR_BodyColour1[lHorseNo];
		RunV.gRacUserBodyColour2[lHorseNo] =RaceF.gRAC_USR_BodyColour2[lHorseNo];
		RunV.gRacUserSleeveStyle[lHorseNo] =RaceF.gRAC_USR_SleeveStyle[lHorseNo];
		RunV.gRacUserSleeveColour0[lHorseNo] =RaceF.gRAC_USR_SleeveColour0[lHorseNo];
		RunV.gRacUserSleeveColour1[lHorseNo] =RaceF.gRAC_USR_SleeveColour1[lHorseNo];
		RunV.gRacUserSleeveColour2[lHorseNo] =RaceF.gRAC_USR_SleeveColour2[lHorseNo];
		RunV.gRacUserCapStyle[lHorseNo] = RaceF.gRAC_USR_CapStyle[lHorseNo];
		RunV.gRacUserCapColour0[lHorseNo] = RaceF.gRAC_USR_CapColour0[lHorseNo];
		RunV.gRacUserCapColour1[lHorseNo] =RaceF.gRAC_USR_CapColour1[lHorseNo];
		RunV.gRacUserCapColour2[lHorseNo] =RaceF.gRAC_USR_CapColour2[lHorseNo];
	}

	/// <summary>
	/// Resetting the texture cache keys forces the next Init to rebuild the silks.
	/// </summary>
	public virtual void ClearWorldRecord() {
		if (gRaceCardRaceType == 2) {
			// A finish flag of 1 also clears the stored world record, finish time and gift horse
			// strings.
			if (PubF.gUserWorldFinishRace == 1) {
				PubF.gUserWorldFinishRace = 0;
				PubF.gUserWorldCurRecord = string.Empty;
				PubF.gUserWorldFinishTime = string.Empty;
				PubF.gUserWorldGiftHorse = string.Empty;
			}
			gTexRaceType = 0;
			gTexCountry = 0;
			gTexRacNo = 0;
			gTexHorseNo = 0;
		}
	}
	
	/// <summary>
	/// The displayed total is temporary plus confirmed credits over all bet types, plus the full
	/// trio cost.
	/// </summary>
	public static void getTotalBetCredits() {
		int lR;
		int lC;
		gBetTotalCredits = 0;
		// Example: 3 temporary and 6 confirmed win credits on one horse, plus a trio cost of 20,
		// give 29.
		for (lR = 1; lR <= RunV.gNoofRacingHorse; lR++) {
			gBetTotalCredits += gBetWinCredits[ lR];
			gBetTotalCredits += gBetConfirmWinCredits[ lR];
			gBetTotalCredits += gBetPlaceCredits[ lR];
			gBetTotalCredits += gBetConfirmPlaceCredits[ lR];
		}
		for (lR = 1; lR <= RunV.gNoofRacingHorse - 1; lR++) {
			for (lC = lR + 1; lC <= RunV.gNoofRacingHorse; lC++) {
				gBetTotalCredits += gBetQCredits[  lR,  lC];
				gBetTotalCredits += gBetPQCredits[  lR,  lC];
				gBetTotalCredits += gBetConfirmQCredits[  lR,  lC];
				gBetTotalCredits += gBetConfirmPQCredits[  lR,  lC];
			}
		}
		gBetTotalCredits += gTotalBetT;
	}

	/// <summary>
	/// Real-speed races with unconfirmed bets ask first. On confirmation, CheckMsgBoxResult refunds
	/// the bets and leaves the screen.
	/// </summary>
	public virtual void Back_Process () {
		// At tutorial step 40, back moves the tutorial to 41 and calls BackScene with 2 instead of
		// 1.
		if (PubF.gNewUser == 40) {
			PubF.gNewUser = 41;
			LoadingBoxF.BackScene(2);
		} else {
			if (gRaceCardRaceType == 1) {
				if (gBetHistory.length > 0) {
					// A two-button box asks first, and lConfirmCancelBet routes the answer to
					// CheckMsgBoxResult.
					MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_CancelBet"), 2);
					lConfirmCancelBet = true;
				} else {
					LoadingBoxF.BackScene(1);
				}
			} else if (gRaceCardRaceType == 2) {
				LoadingBoxF.BackScene(1);
			}
		}
	}
	
	/// <summary>
	/// gMaxBet must stay at 99 or below, because BetArrayToStr stores amounts in two digits.
	/// </summary>
	public static void getMaxBet() {
		gMaxBet = 99;
	}

	/// <summary>
	/// Several land codes share a scene. Any land code not listed here loads no scene.
	/// </summary>
	public static void LoadRacecourseScene() {
		// gCur_RaceLand is set by Init, so this must run after Init on the same card.
		if (gCur_RaceLand == 1 || gCur_RaceLand == 3) {
			LoadingBoxF.GoScene("PlayGround_HK_SaiTin");
		} else if (gCur_RaceLand == 2) {
			LoadingBoxF.GoScene("PlayGround_HK_HappyValley");
		} else if (gCur_RaceLand == 4 || gCur_RaceLand == 5) {
			LoadingBoxF.GoScene("PlayGround_Tokyo");
		} else if (gCur_RaceLand == 6) {
			LoadingBoxF.GoScene("PlayGround_RoseHill");
		} else if (gCur_RaceLand == 7 || gCur_RaceLand == 8) {
			LoadingBoxF.GoScene("PlayGround_ChurchillDowns");
		} else if (gCur_RaceLand == 9) {
			LoadingBoxF.GoScene("PlayGround_Longchamp");
		}
	}
}
