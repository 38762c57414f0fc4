/*
 * Drives the breeding farm screen with Unity's immediate-mode GUI. Each OnGUI pass draws the
 * farm's buttons, then the overlay chosen by the static gBreedScreen, gBornMode and gRecoverMode,
 * then the shared boxes, then reads pending message-box answers, and finally handles input. Horse
 * data sits in the static parallel gBHO_* arrays, indexed by data slot, while gBHO_SortNo, rebuilt
 * by SortBornHorseList, maps each displayed row to its slot, so every row step goes row to slot
 * before reading a field. The recovery list keeps its own lRecover_* arrays in the same layout.
 * Button and row hit rectangles are rebuilt while drawing, and zeroed where a button must not
 * respond, so they always match the last frame drawn.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

/// <summary>
/// Breeding screen controller. The horses of the breeding farm live in the static parallel gBHO_*
/// arrays (slot 0 a placeholder, gBHO_SortNo maps a displayed row to its data slot), as the ranch
/// keeps its horses in RanchF. gBreedScreen 0 is the farm with its buttons (gBornMode 1/2 picks the
/// sire and then the dam), 2 the list of its horses (gRecoverMode the list of recovery horses).
/// </summary>
[Serializable]
public partial class BreedF : MonoBehaviour
{
	public Vector2 lPressPos;
	public bool isPress;
	[NonSerialized]
	public static int gBreedScreen;
	[NonSerialized]
	public static int gBornMode;
	[NonSerialized]
	public static bool gRecoverMode;
	[NonSerialized]
	public static int gFinishBreedStatus;
	/// <summary>
	/// Page of columns shown in the horse list, from 1 to 4, as the "n/4" label next to the page
	/// button shows.
	/// </summary>
	public int lBreedPage = 1;
	/// <summary>
	/// Hit rectangles of the screen's buttons, reassigned from the draw calls each frame; a zero
	/// rectangle means the button is not live this frame.
	/// </summary>
	public Rect ButBack;
	public Rect ButBornHorseList;
	public Rect ButHorseBorn;
	public Rect ButHorseDetailClose;
	public Rect ButHorseListClose;
	public Rect ButHorseRecover;
	public Rect ButHorseToDelete;
	public Rect ButPage;
	public Rect ButSortName;
	public Rect ButSortGrade;
	public Rect ButSortBorn;
	public Rect ButSortSex;
	public Rect ButSortDistance;
	public Rect ButSortRunningMethod;
	public Rect ButSortGreen;
	public Rect ButSortDirt;
	public Rect ButSortRain;
	public Rect ButSelectBornNo;
	public Rect ButRecoverYes;
	public Rect ButRecoverNo;
	public Rect ButCoinToRecover;
	/// <summary>
	/// Pressed flags passed to DrawButtonDown so each button is drawn in its pressed state.
	/// </summary>
	public bool lMDBack;
	public bool lMDBornHorseList;
	public bool lMDHorseBorn;
	public bool lMDHorseRecover;
	public bool lMDHorseToDelete;
	public bool lMDPage;
	public bool lMDRecoverYes;
	public bool lMDCoinToRecover;
	/// <summary>
	/// Pending confirmations; each stays raised across frames until CheckMsgBoxResult sees the
	/// message box closed.
	/// </summary>
	public bool lConfirmRetire;
	public bool lConfirmRecover;
	public bool lConfirmCoinToRecover;
	public Texture2D TexPT_btn_horse_data;
	public Texture2D TexRH_btn_mating;
	public Texture2D TexBN_btn_blood_relationship;
	public Texture2D TexBN_btn_blood_relationship_2;
	public Texture2D TexBN_memu_table_btn_8;
	public Texture2D TexMA_memu_table_btn_2;
	public Texture2D TexMA_style_arrow1;
	public Texture2D TexMA_style_sign_bg;
	public GameObject ObjHorseMHPmodel;
	public GameObject ObjHorseFHPmodel;
	public AudioClip AudBGMusic;
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_ID = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_SortNo = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Name = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Age = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Sex = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_BornFlag = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_MinDistance = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_MaxDistance = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Distance = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_BRunningMethod = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_SpeedPer = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Power = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Green = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Dirt = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Rain = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Starting = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Control = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_TurnRound = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Heart = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Clockwise = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_CounterClock = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Oblique = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_HR = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Hair = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_HHC_No = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_HOR_ID = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Grade = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_GradePer = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_SortGrade = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_INT = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_G1 = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_G2 = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_G3 = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_SpecialList = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_SpecialList2 = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_SpecialList3 = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_SpecialList4 = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Born = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_BreedPoint = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Recover = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Father = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Mother = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gBHO_Texture = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array ButBreedLine = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array ButBreed = new UnityScript.Lang.Array();
	/// <summary>
	/// Pressed state of each row's bloodline button, indexed by row like ButBreed.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gMDBreed = new UnityScript.Lang.Array();
	/// <summary>
	/// Selected row number in display order (1-based), not a data slot; 0 or less means nothing is
	/// selected, and gBHO_SortNo turns it into a slot.
	/// </summary>
	[NonSerialized]
	public static int gBHO_Select;
	/// <summary>
	/// Sort code, in even/odd pairs as in the ranch (see MouseUp); 4 = grade.
	/// </summary>
	[NonSerialized]
	public static int gBHO_SortBy = 4;
	[NonSerialized]
	public static Vector2 gBreedScrollPos = Vector2.zero;
	[NonSerialized]
	public static Rect gBreedScrollArea = new Rect(0, 0, 989, 570);
	[NonSerialized]
	public static Rect gBreedScrollDispArea = new Rect(20, 130, 1010, 570);
	public Vector2 lHorseDetailScrollPos = Vector2.zero;
	public Rect lHorseDetailScrollDispArea = new Rect(0, 0, 0, 0);
	/// <summary>
	/// The sire's and the dam's data slots in the gBHO_* arrays, set by SelectBornFMID.
	/// </summary>
	[NonSerialized]
	public static int gBorn_Father_ArrNo;
	[NonSerialized]
	public static int gBorn_Mother_ArrNo;
	/// <summary>
	/// The horse whose readiness is recovered (U10, B15), and the recovery horses picked for it (B15).
	/// </summary>
	[NonSerialized]
	public static long gRecoverToBHO_ID;
	[NonSerialized]
	public static string gRecoverToBHO_Name = string.Empty;
	[NonSerialized]
	public static int gRecoverToBHO_BornFlag;
	[NonSerialized]
	public static UnityScript.Lang.Array gRecoverHorseID = new UnityScript.Lang.Array();
	/// <summary>
	/// Readiness shown in the recovery footer; while lRecover_TempCoin is 0 the footer text is
	/// white and the yes button is disabled.
	/// </summary>
	public int lRecover_TempBornFlag;
	public int lRecover_TempCoin;
	public Vector2 lRecoverScrollPos = Vector2.zero;
	/// <summary>
	/// Content height is set every frame from the number of recovery entries.
	/// </summary>
	public Rect lRecoverScrollArea = new Rect(0, 0, 989, 0);
	public Rect lRecoverScrollDispArea = new Rect(146, 160, 1010, 460);
	/// <summary>
	/// Recovery horses, built by PrepareRecoverList in the layout of the gBHO_* arrays.
	/// </summary>
	public UnityScript.Lang.Array lRecover_No = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_ID = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_SortNo = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Name = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Age = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Sex = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_BornFlag = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_MinDistance = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_MaxDistance = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Distance = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_BRunningMethod = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_SpeedPer = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Power = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Green = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Dirt = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Rain = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Starting = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Control = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_TurnRound = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Heart = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Clockwise = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_CounterClock = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Oblique = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_HR = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Hair = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_HHC_No = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_HOR_ID = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Grade = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_GradePer = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_SortGrade = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_INT = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_G1 = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_G2 = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_G3 = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_SpecialList = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_SpecialList2 = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_SpecialList3 = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_SpecialList4 = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Born = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_BreedPoint = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Recover = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lRecover_Select = new UnityScript.Lang.Array();
	/// <summary>
	/// Screen-space hit rectangles of the recovery list rows, indexed by row.
	/// </summary>
	public UnityScript.Lang.Array ButRecover = new UnityScript.Lang.Array();
	public Vector2 lSelectBornScrollPos = Vector2.zero;
	public Rect lSelectBornScrollArea = new Rect(0, 0, 989, 0);
	public Rect lSelectBornScrollDispArea = new Rect(20, 170, 1010, 530);
	public int lSelectBornSelectNo;
	/// <summary>
	/// Sire or dam candidates, built by PrepareSelectBornList in display order (slot 0 a placeholder).
	/// </summary>
	public UnityScript.Lang.Array lSelectBorn_ID = new UnityScript.Lang.Array();
	public object[] lSelectBorn_SortNo = new object[0];
	public object[] lSelectBorn_Name = new object[0];
	public object[] lSelectBorn_Born = new object[0];
	public object[] lSelectBorn_BornFlag = new object[0];
	public object[] lSelectBorn_Recover = new object[0];
	public object[] lSelectBorn_Sex = new object[0];
	public object[] lSelectBorn_HR = new object[0];
	public object[] lSelectBorn_SpeedPer = new object[0];
	public object[] lSelectBorn_Power = new object[0];
	public object[] lSelectBorn_Green = new object[0];
	public object[] lSelectBorn_Dirt = new object[0];
	public object[] lSelectBorn_Rain = new object[0];
	public object[] lSelectBorn_Starting = new object[0];
	public object[] lSelectBorn_TurnRound = new object[0];
	public object[] lSelectBorn_Control = new object[0];
	public object[] lSelectBorn_Heart = new object[0];
	public object[] lSelectBorn_Oblique = new object[0];
	public object[] lSelectBorn_Clockwise = new object[0];
	public object[] lSelectBorn_CounterClock = new object[0];
	public object[] lSelectBorn_INT = new object[0];
	public object[] lSelectBorn_G1 = new object[0];
	public object[] lSelectBorn_G2 = new object[0];
	public object[] lSelectBorn_G3 = new object[0];
	public object[] lSelectBorn_Grade = new object[0];
	public object[] lSelectBorn_GradePer = new object[0];
	public object[] lSelectBorn_MinDistance = new object[0];
	public object[] lSelectBorn_MaxDistance = new object[0];
	public object[] lSelectBorn_BRunningMethod = new object[0];
	public object[] lSelectBorn_SpecialList = new object[0];
	public object[] lSelectBorn_SpecialList2 = new object[0];
	public object[] lSelectBorn_SpecialList3 = new object[0];
	public object[] lSelectBorn_SpecialList4 = new object[0];
	public UnityScript.Lang.Array ButSelectBorn = new UnityScript.Lang.Array();
	
	/// <summary>
	/// Unity calls Start once when the component starts; all setup is in Init.
	/// </summary>
	public virtual void Start()
	{
		Init();
	}

	/// <summary>
	/// The farm opens on its main screen with the list sorted and its selected horse shown.
	/// </summary>
	public virtual void Init()
	{
		SoundF.Prepare_AudioChannel(2);
		// The clip is only loaded here; Update requests it on channel 1 every frame with looping
		// on.
		AudBGMusic = (AudioClip) Resources.Load("menu02_22050_stereo", typeof(AudioClip));
		// Clears any input that is still held when the screen starts, and single touch is
		// enforced, before any button is read.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		LoadPrivateTexture();
		// The two horse models are looked up by object name once and then only toggled by
		// ChangeSelectHorse.
		ObjHorseMHPmodel = GameObject.Find("HorseMHPmodel");
		ObjHorseFHPmodel = GameObject.Find("HorseFHPmodel");
		// Static fields keep their values between visits, so the mode fields are reset here to
		// always open on the main farm view.
		gBreedScreen = 0;
		gBornMode = 0;
		gRecoverMode = false;
		// The list is sorted before a selection is checked, because gBHO_Select is a row number
		// that only means a horse through gBHO_SortNo.
		SortBornHorseList(gBHO_SortBy);
		// Selects the first row by default when nothing is selected and at least one real horse
		// exists; length 1 is only the placeholder.
		if (gBHO_Select <= 0 && gBHO_ID.length > 1)
		{
			gBHO_Select = 1;
		}
		ChangeSelectHorse();
	}

	public virtual void LoadPrivateTexture()
	{
		TexPT_btn_horse_data = (Texture2D) Resources.Load("PT_btn_horse_data" + PubF.gLangStr);
		TexRH_btn_mating = (Texture2D) Resources.Load("RH_btn_mating" + PubF.gLangStr);
		TexBN_btn_blood_relationship = (Texture2D) Resources.Load("BN_btn_blood_relationship");
		TexBN_btn_blood_relationship_2 = (Texture2D) Resources.Load("BN_btn_blood_relationship_2");
		TexBN_memu_table_btn_8 = (Texture2D) Resources.Load("BN_memu_table_btn_8" + PubF.gLangStr);
		TexMA_memu_table_btn_2 = (Texture2D) Resources.Load("MA_memu_table_btn_2" + PubF.gLangStr);
		TexMA_style_arrow1 = (Texture2D) Resources.Load("MA_style_arrow1");
		TexMA_style_sign_bg = (Texture2D) Resources.Load("MA_style_sign_bg");
	}

	public virtual void Update()
	{
		// Requested every frame on channel 1, with looping on.
		SoundF.SoundPlay(1, AudBGMusic, SoundF.gBGMusicVolume, true);
		ControlF.gMouseMove = true;
	}

	/// <summary>
	/// Per-frame order as in the ranch: the base, the overlay of gBreedScreen, the shared boxes, the
	/// message-box results, then input while nothing is processing.
	/// </summary>
	public virtual void OnGUI()
	{
		// Frame time in milliseconds; a 0.016 s frame gives 16.
		PubF.gTimeElapsed = Time.deltaTime * 1000;
		PubF.CheckSystemProcess();
		Draw_BG();
		Draw_Main();
		// The sire/dam picker shows only on the main screen during a breeding pick, while the
		// recovery list is drawn on top of the horse list only in screen 2.
		if (gBreedScreen == 0 && (gBornMode == 1 || gBornMode == 2))
		{
			Draw_SelectBorn();
		}
		else if (gBreedScreen == 2)
		{
			Draw_BornHorseList();
			if (gRecoverMode)
			{
				Draw_HorseRecover();
			}
		}
		PubF.Draw_PublicBox(PubF.gDefaultColor);
		CheckMsgBoxResult();
		// Drawing still happens while a system process runs, but input is read only when none is
		// running, so no button fires during one.
		if (!PubF.gSystemProcessing)
		{
			MouseMove();
			MouseDown();
			MouseUp();
		}
	}

	/// <summary>
	/// Each confirm flag waits until the message box is closed, reads the result once (1 = yes) and
	/// clears itself.
	/// </summary>
	public virtual void CheckMsgBoxResult()
	{
		// A pending connection retry is handled before any confirmation is read.
		if (NetProcessF.gConnectRetry == true)
		{
			NetProcessF.ConnectionRetry();
		}
		// Confirming the retire prompt starts the B14 request; any other answer just drops the
		// flag.
		if (lConfirmRetire && MsgBoxF.gMessageMode == 0)
		{
			if (MsgBoxF.gMessageResult == 1)
			{
				NetProcessF.gNetProcessStart = true;
				NetProcessF.gConnectType = "B14";
			}
			lConfirmRetire = false;
		}
		// A yes answer only builds the recovery list; PrepareRecoverList runs once, in the frame
		// the box is seen closed.
		if (lConfirmRecover && MsgBoxF.gMessageMode == 0)
		{
			if (MsgBoxF.gMessageResult == 1)
			{
				PrepareRecoverList();
			}
			lConfirmRecover = false;
		}
		if (lConfirmCoinToRecover && MsgBoxF.gMessageMode == 0)
		{
			// The coin button's price: one coin for each point of readiness still missing.
			if (MsgBoxF.gMessageResult == 1)
			{
				// For example, with gRecoverToBHO_BornFlag at 65 the price is 35; with 30 coins
				// the no-coin message shows the current coin count and no request starts.
				if (PubF.gCoin < 100 - gRecoverToBHO_BornFlag)
				{
					MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
				}
				else
				{
					NetProcessF.gNetProcessStart = true;
					NetProcessF.gConnectType = "U10";
				}
			}
			lConfirmCoinToRecover = false;
		}
	}

	public virtual void Draw_BG()
	{
		PubF.Draw_TopBar(4, true, 1, RaceF.gRAIGroup, RaceF.gRAIRacNo);
	}

	/// <summary>
	/// The farm's buttons, and the selected horse with its readiness.
	/// </summary>
	public virtual void Draw_Main()
	{
		// DrawButtonDown returns the button's rectangle, which becomes its hit area for this
		// frame.
		ButBack = DrawF.DrawButtonDown(PubF.TexPT_backButton2, (int) PubF.gLButton1.xMin, (int) PubF.gLButton1.yMin, lMDBack);
		ButBornHorseList = DrawF.DrawButtonDown(TexPT_btn_horse_data, (int) PubF.gLButton2.xMin, (int) PubF.gLButton2.yMin, lMDBornHorseList);
		ButHorseBorn = DrawF.DrawButtonDown(TexRH_btn_mating, (int) PubF.gLButton3.xMin, (int) PubF.gLButton3.yMin, lMDHorseBorn);
		// The range check keeps the row lookup inside the arrays; k is the data slot of the
		// selected row.
		if (gBHO_Select > 0 && gBHO_Select < gBHO_ID.length)
		{
			int k = RuntimeServices.UnboxInt32(gBHO_SortNo[gBHO_Select]);
			// The line reads as name, readiness label, then the readiness value with a percent
			// sign.
			DrawF.DrawText((string) gBHO_Name[k] + "  " + TxtF.Horse_BornFigure + " " + PubF.CStr(gBHO_BornFlag[k]) + "%", 40, 620, 800, 60, new Vector3(1, 1, 0), Color.white, PubF.gDefaultColor, 3);
		}
	}

	public virtual void Back_Process()
	{
		LoadingBoxF.BackScene(1);
	}

	/// <summary>
	/// Shows the model of the selected horse's sex, or none when nothing is selected.
	/// </summary>
	public virtual void ChangeSelectHorse()
	{
		// A selection out of range hides both models; otherwise sex "M" shows the male model and
		// any other value the female one.
		bool lShow = gBHO_Select > 0 && gBHO_Select < gBHO_ID.length;
		bool lMale = lShow && (string) gBHO_Sex[RuntimeServices.UnboxInt32(gBHO_SortNo[gBHO_Select])] == "M";
		ObjHorseMHPmodel.SetActive(lShow && lMale);
		ObjHorseFHPmodel.SetActive(lShow && !lMale);
	}

	/// <summary>
	/// Breeding needs a stallion (Born 2) and a mare (Born 1) on the farm. The sire is picked first
	/// (gBornMode 1), then the dam (gBornMode 2).
	/// </summary>
	public virtual void CheckHaveBornHorse()
	{
		bool lFather = false;
		bool lMother = false;
		// Slot 0 is the placeholder, so the scan starts at 1; the flags only ever turn on, so one
		// horse of each kind is enough.
		for (int i = 1; i < gBHO_ID.length; i++)
		{
			lFather = lFather || RuntimeServices.EqualityOperator(gBHO_Born[i], 2);
			lMother = lMother || RuntimeServices.EqualityOperator(gBHO_Born[i], 1);
		}
		if (!lFather || !lMother)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Breed_NoHorse"), 1);
		}
		else
		{
			// The pick starts on page 1 in sire mode, and the candidate list is built for Born 2
			// horses, matching the sire being picked first.
			lBreedPage = 1;
			gBornMode = 1;
			PrepareSelectBornList(2);
		}
	}

	/// <summary>
	/// The readiness a recovery horse adds, from its wins: 20 for each international G1, 10 for each
	/// G1 and 5 for each completed series in its special lists (one character each), at most 100.
	/// </summary>
	public virtual int getAddBornFlag(int lINT, int lG1, string lSpecialList, string lSpecialList2, string lSpecialList3, string lSpecialList4)
	{
		// Example: 1 international win, 2 G1 wins and special lists of lengths 1, 0, 2, 0 give 20
		// + 20 + 15 = 55; 3 and 5 wins with empty lists give 110, capped to 100.
		int lAdd = lINT * 20 + lG1 * 10 + (PubF.Len(lSpecialList) + PubF.Len(lSpecialList2) + PubF.Len(lSpecialList3) + PubF.Len(lSpecialList4)) * 5;
		return Math.Min(lAdd, 100);
	}

	/// <summary>
	/// Rebuilds the order map from one key, as RanchF.SortRanchList does: each column has an
	/// even/odd pair of codes (even ascending, odd descending). Unknown codes keep the order.
	/// </summary>
	public static void SortBornHorseList(int lSortBy)
	{
		UnityScript.Lang.Array lKey = null;
		bool lText = false;
		// Integer halving maps each pair of codes to one column: 4 and 5 both pick grade, 7 picks
		// Born. Codes 0, 1 or 20 and above match no case, so lKey stays null and the order is
		// kept.
		switch (lSortBy / 2)
		{
			case 1: lKey = gBHO_Name; lText = true; break;
			case 2: lKey = gBHO_SortGrade; break;
			case 3: lKey = gBHO_Born; break;
			case 4: lKey = gBHO_Sex; lText = true; break;
			case 5: lKey = gBHO_Distance; break;
			case 6: lKey = gBHO_BRunningMethod; lText = true; break;
			case 7: lKey = gBHO_Green; break;
			case 8: lKey = gBHO_Dirt; break;
			case 9: lKey = gBHO_Rain; break;
		}
		if (lKey != null)
		{
			// lSortBy % 2 + 1 passes 1 for an even code and 2 for an odd one; the result replaces
			// gBHO_SortNo, which every row lookup reads.
			gBHO_SortNo = PubF.SortArray(lKey, gBHO_SortNo, lText, lSortBy % 2 + 1);
		}
	}

	public void Draw_BornHorseList()
	{
		int i, k, l;
		DrawF.Draw_Dark_BG();
		// The returned vector gives the box origin in x and y and the close button position in z
		// and w.
		Vector4 b = DrawF.Draw_NewBox(1, 10, 60, 1010, 650, true, TxtF.RanchBornHorse, false);

		ButHorseListClose = PubF.ARect((int)b.z, (int)b.w, 46, 46);
		gBreedScrollDispArea = new Rect(b.x+10, b.y+110, 1010, 530);
		// Each row is 60 pixels tall; the length includes the placeholder slot, so 5 horses give a
		// 360-pixel content height.
		gBreedScrollArea.height = gBHO_ID.length*60;

		// Header columns are numbered in the order added: 0 number, 1 name, then the columns of
		// the current page from 2. SetDetailArr below writes into those same indexes.
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(TxtF.Race_HorseNo,70);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon,280);
		if (lBreedPage == 1)
		{
			PubF.SetHeaderArr(TxtF.Horse_Grade,230);
			PubF.SetHeaderArr(TxtF.Horse_BreedType,110);
			PubF.SetHeaderArr(TxtF.Horse_BornFigure,100);
			PubF.SetHeaderArr(TxtF.Horse_Recover,120);
			PubF.SetHeaderArr(TxtF.Horse_Sex,70);
		}
		else if (lBreedPage == 2)
		{
			PubF.SetHeaderArr(TxtF.Horse_ShortDistance,200);
			PubF.SetHeaderArr(TxtF.Race_RunningMethod,110);
			PubF.SetHeaderArr(TxtF.Horse_Speed,80);
			PubF.SetHeaderArr(TxtF.Horse_Power,80);
			PubF.SetHeaderArr(TxtF.Horse_Green,80);
			PubF.SetHeaderArr(TxtF.Horse_Dirt,80);
		}
		else if (lBreedPage == 3)
		{
			PubF.SetHeaderArr(TxtF.Horse_Rain,80);
			PubF.SetHeaderArr(TxtF.Horse_Starting,80);
			PubF.SetHeaderArr(TxtF.Horse_TurnRound,80);
			PubF.SetHeaderArr(TxtF.Horse_Control,80);
			PubF.SetHeaderArr(TxtF.Horse_Heart,80);
			PubF.SetHeaderArr(TxtF.Horse_Oblique,80);
			PubF.SetHeaderArr(TxtF.Horse_Clockwise,80);
			PubF.SetHeaderArr(TxtF.Horse_CounterClock,80);
		}
		else if (lBreedPage == 4)
		{
			PubF.SetHeaderArr(PubF.TexPT_icon_GIint,160,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI,160,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII,160,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII,160,50,34);
		}

		PubF.Draw_New_Bar_Heading(2,(int)(b.x+10),(int)(b.y+50));
		// The name column sorts on every page; each arrow is lit by the even code (first flag) or
		// the odd code (second flag) of its column pair.
		ButSortName = PubF.DrawNewSimpleSortArrow((int)(b.x+10+PubF.ObjVal(PubF.gHeaderLeft[1])),(int)(b.y+50),(int)PubF.ObjVal(PubF.gHeaderWidth[1]),60,
		                                          gBHO_SortBy==2,gBHO_SortBy==3);

		// Page 1 sorts by grade, breed type and sex, the last at header column 6; page 2 by
		// distance and running method; pages 3 and 4 by name only.
		if (lBreedPage == 1)
		{
			ButSortGrade = PubF.DrawNewSimpleSortArrow((int)(b.x+10+PubF.ObjVal(PubF.gHeaderLeft[2])),(int)(b.y+50),(int)PubF.ObjVal(PubF.gHeaderWidth[2]),60,
			                                           gBHO_SortBy==4,gBHO_SortBy==5);
			ButSortBorn = PubF.DrawNewSimpleSortArrow((int)(b.x+10+PubF.ObjVal(PubF.gHeaderLeft[3])),(int)(b.y+50),(int)PubF.ObjVal(PubF.gHeaderWidth[3]),60,
			                                          gBHO_SortBy==6,gBHO_SortBy==7);
			ButSortSex = PubF.DrawNewSimpleSortArrow((int)(b.x+10+PubF.ObjVal(PubF.gHeaderLeft[6])),(int)(b.y+50),(int)PubF.ObjVal(PubF.gHeaderWidth[6]),60,
			                                         gBHO_SortBy==8,gBHO_SortBy==9);
		}
		else if (lBreedPage == 2)
		{
			ButSortDistance = PubF.DrawNewSimpleSortArrow((int)(b.x+10+PubF.ObjVal(PubF.gHeaderLeft[2])),(int)(b.y+50),(int)PubF.ObjVal(PubF.gHeaderWidth[2]),60,
			                                              gBHO_SortBy==10,gBHO_SortBy==11);
			ButSortRunningMethod = PubF.DrawNewSimpleSortArrow((int)(b.x+10+PubF.ObjVal(PubF.gHeaderLeft[3])),(int)(b.y+50),(int)PubF.ObjVal(PubF.gHeaderWidth[3]),60,
			                                                   gBHO_SortBy==12,gBHO_SortBy==13);
		}

		// The scroll view is drawn under a scale matrix from PubF.ALeft/ATop, which is reset to
		// identity after EndScrollView so later boxes are drawn unscaled.
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		gBreedScrollPos = GUI.BeginScrollView(gBreedScrollDispArea,gBreedScrollPos,gBreedScrollArea,false,false);
		int ii;
		for(ii=1;ii < gBHO_ID.length ;ii++)
		{
			// Every row rectangle is zeroed first so a row skipped by the culling below keeps no
			// hit area from an earlier frame.
			ButBreedLine[ii] = PubF.ARect(0,0,0,0);
			ButBreed[ii] = PubF.ARect(0,0,0,0);
		}
		for(i=1;i < gBHO_ID.length ;i++)
		{
			// Rows wholly outside the visible band are skipped. Row i spans 60*(i-1) to 60*i; with
			// scroll 300 and height 530, rows 1 to 4 are above and rows from 15 on are below, so
			// rows 5 to 14 are drawn.
			if (gBreedScrollPos.y > i*60) continue;
			if (gBreedScrollPos.y+gBreedScrollDispArea.height < (i-1)*60) continue;
			// From here on k is the data slot, and i is used only for position, numbering and
			// selection.
			k = Convert.ToInt32(gBHO_SortNo[i]);
			PubF.SetDetailArr(0,PubF.CStr(i),3,Color.white,4);
			PubF.SetDetailArr(1,(string)gBHO_Name[k],1,Color.white,3);
			if (lBreedPage == 1)
			{
				// Born 1 and 2 horses show their own readiness; any other horse shows, in yellow,
				// the readiness it would add as a recovery horse.
				if (Convert.ToInt32(gBHO_Born[k]) == 1)
				{
					PubF.SetDetailArr(3,TxtF.Horse_Born_1,1,Color.white,4);
					PubF.SetDetailArr(4,PubF.CStr(gBHO_BornFlag[k])+"%",3,Color.white,4);
				}
				else if (Convert.ToInt32(gBHO_Born[k]) == 2)
				{
					PubF.SetDetailArr(3,TxtF.Horse_Born_2,1,Color.white,4);
					PubF.SetDetailArr(4,PubF.CStr(gBHO_BornFlag[k])+"%",3,Color.white,4);
				}
				else
				{
					PubF.SetDetailArr(3,TxtF.Horse_Born_0,1,Color.white,4);
					PubF.SetDetailArr(4,"+"+PubF.CStr(getAddBornFlag(Convert.ToInt32(gBHO_INT[k]),
					                                                 Convert.ToInt32(gBHO_G1[k]),
					                                                 (string)gBHO_SpecialList[k],
					                                                 (string)gBHO_SpecialList2[k],
					                                                 (string)gBHO_SpecialList3[k],
					                                                 (string)gBHO_SpecialList4[k]))+"%",3,Color.yellow,4);
				}

				// Column 2 gets no detail on page 1 because the grade stars are drawn there
				// separately after the bar.
				PubF.SetDetailArr(5, PubF.CStr(gBHO_Recover[k]),3,Color.white,4);
				PubF.SetDetailArr(6,(Texture)PubF.getSpecialHorseTex((string)gBHO_Sex[k],Convert.ToInt32(gBHO_HR[k])));
			}
			else if (lBreedPage == 2)
			{
				// Page 2 fills columns 4 to 7 only; columns 2 and 3 are drawn after the bar as the
				// distance range and the running-method arrows.
				PubF.SetDetailArr(4, PubF.getAbilityTex(Convert.ToInt32(gBHO_SpeedPer[k]),1),60,40);
				PubF.SetDetailArr(5, PubF.getAbilityTex(Convert.ToInt32(gBHO_Power[k]),1),60,40);
				PubF.SetDetailArr(6, PubF.getAbilityTex(Convert.ToInt32(gBHO_Green[k]),1),60,40);
				PubF.SetDetailArr(7, PubF.getAbilityTex(Convert.ToInt32(gBHO_Dirt[k]),1),60,40);
			}
			else if (lBreedPage == 3)
			{
				PubF.SetDetailArr(2, PubF.getAbilityTex(Convert.ToInt32(gBHO_Rain[k]),1),60,40);
				PubF.SetDetailArr(3, PubF.getAbilityTex(Convert.ToInt32(gBHO_Starting[k]),1),60,40);
				PubF.SetDetailArr(4, PubF.getAbilityTex(Convert.ToInt32(gBHO_TurnRound[k]),1),60,40);
				PubF.SetDetailArr(5, PubF.getAbilityTex(Convert.ToInt32(gBHO_Control[k]),1),60,40);
				PubF.SetDetailArr(6, PubF.getAbilityTex(Convert.ToInt32(gBHO_Heart[k]),1),60,40);
				PubF.SetDetailArr(7, PubF.getAbilityTex(Convert.ToInt32(gBHO_Oblique[k]),1),60,40);
				PubF.SetDetailArr(8, PubF.getAbilityTex(Convert.ToInt32(gBHO_Clockwise[k]),1),60,40);
				PubF.SetDetailArr(9, PubF.getAbilityTex(Convert.ToInt32(gBHO_CounterClock[k]),1),60,40);
			}
			else if (lBreedPage == 4)
			{
				PubF.SetDetailArr(2, PubF.CStr(gBHO_INT[k]),3,Color.yellow,4);
				PubF.SetDetailArr(3, PubF.CStr(gBHO_G1[k]),3,Color.yellow,4);
				PubF.SetDetailArr(4, PubF.CStr(gBHO_G2[k]),3,Color.white,4);
				PubF.SetDetailArr(5, PubF.CStr(gBHO_G3[k]),3,Color.white,4);
			}
			// The returned value is the row width, reused for the row hit rectangle and the
			// highlight.
			l = PubF.Draw_New_Bar_Detail(2,i,false,0,60*(i-1));

			// Only Born 1 and 2 horses get a bloodline button, with a different texture for each;
			// the hit rectangle takes its size from the first texture in both cases.
			if (Convert.ToInt32(gBHO_Born[k]) == 1 || Convert.ToInt32(gBHO_Born[k]) == 2)
			{
				if (Convert.ToInt32(gBHO_Born[k]) == 1)
					DrawF.DrawButtonDown(TexBN_btn_blood_relationship,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+PubF.ObjVal(PubF.gHeaderWidth[1])-42),10+60*(i-1),(bool)gMDBreed[i],true);

				else if (Convert.ToInt32(gBHO_Born[k]) == 2)
					DrawF.DrawButtonDown(TexBN_btn_blood_relationship_2,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+PubF.ObjVal(PubF.gHeaderWidth[1])-42),10+60*(i-1),(bool)gMDBreed[i],true);
				// Drawing inside the scroll view uses local coordinates, but the hit rectangle is
				// built in screen space: box origin plus list offset plus row position minus the
				// scroll offset.
				ButBreed[i] = PubF.ARect((int)(b.x+10+PubF.ObjVal(PubF.gHeaderLeft[1])+PubF.ObjVal(PubF.gHeaderWidth[1])-42),(int)(b.y+120+60*(i-1)-gBreedScrollPos.y),TexBN_btn_blood_relationship.width,TexBN_btn_blood_relationship.height);

			}
			if (lBreedPage == 1)
				PubF.DrawHorseStar(Convert.ToInt32(gBHO_Born[k]),Convert.ToInt32(gBHO_Grade[k]),Convert.ToInt32(gBHO_GradePer[k]),(int)(PubF.ObjVal(PubF.gHeaderLeft[2])+20),60*(i-1),true);
			else if (lBreedPage == 2)
			{
				// The distance shows as "min-max", followed by the meter label 145 pixels to the
				// right.
				PubF.DrawNumber(PubF.CStr(gBHO_MinDistance[k])+"-"+
				                PubF.CStr(gBHO_MaxDistance[k])+"  ",
				                (int)PubF.ObjVal(PubF.gHeaderLeft[2]),
				                RecordF.gColHeight*(i-1),
				                (int)PubF.ObjVal(PubF.gHeaderWidth[2]),
				                60,
				                4,Color.white,true);
				DrawF.DrawTextScroll(TxtF.Horse_Meter,(int)(PubF.ObjVal(PubF.gHeaderLeft[2])+145),60*(i-1)-1,
				                     101,60,0,22,Color.white,PubF.gDefaultColor,3,false);

				DrawF.DrawSimpleTexture(TexMA_style_sign_bg,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+5),60*(i-1),true);
				// Each digit 1 to 4 found in the running-method string (inStr above 0) adds an
				// arrow at its own offset: 5, 31, 57 or 82 pixels into the column.
				if (PubF.inStr((string)gBHO_BRunningMethod[k], "1")>0)
					DrawF.DrawSimpleTexture(TexMA_style_arrow1,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+5),17+60*(i-1),true);
				if (PubF.inStr((string)gBHO_BRunningMethod[k], "2")>0)
					DrawF.DrawSimpleTexture(TexMA_style_arrow1,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+31),17+60*(i-1),true);
				if (PubF.inStr((string)gBHO_BRunningMethod[k], "3")>0)
					DrawF.DrawSimpleTexture(TexMA_style_arrow1,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+57),17+60*(i-1),true);
				if (PubF.inStr((string)gBHO_BRunningMethod[k], "4")>0)
					DrawF.DrawSimpleTexture(TexMA_style_arrow1,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+82),17+60*(i-1),true);
			}

			// The row's screen-space rectangle is built like the bloodline button's, with
			// RecordF.gColHeight as the row step.
			ButBreedLine[i] = PubF.ARect((int)(b.x+10),(int)(b.y+120+RecordF.gColHeight*(i-1)-gBreedScrollPos.y),l,60);
			// The highlight compares the row number, so after a re-sort it stays on the same row,
			// not on the same horse.
			if (gBHO_Select==i)
				DrawF.Draw_HighLight(0,60*(gBHO_Select-1),l,60,true);

		} // for
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		Vector4 c = DrawF.Draw_NewBox(2, 1025, 100,132, 450, false, "", false);
		// The page button sits in a side box, with the current page drawn over it as "n/4".
		ButPage = DrawF.DrawButtonDown(PubF.TexPT_btn_Detail,(int)(c.x+10),(int)(c.y+20),lMDPage);
		PubF.DrawNumber(PubF.CStr(lBreedPage)+"/4",(int)(c.x+10),(int)(c.y+35),PubF.TexPT_btn_Detail.width,PubF.TexPT_btn_Detail.height,4,Color.white);

		if (gBHO_ID.length > 1)
		{
			// Recovery is live only outside the recovery and breeding modes and only for a
			// selected horse whose Born value is not 0. Otherwise its texture is drawn inert and
			// its rectangle is zeroed.
			if (!gRecoverMode && gBornMode == 0 && Convert.ToInt32(gBHO_Born[Convert.ToInt32(gBHO_SortNo[gBHO_Select])]) != 0)
			{
				ButHorseRecover = DrawF.DrawButtonDown(TexBN_memu_table_btn_8,(int)(c.x+10),(int)(c.y+120),lMDHorseRecover);
			}
			else
			{
				DrawF.DrawSimpleTexture(TexBN_memu_table_btn_8,(int)(c.x+10),(int)(c.y+120));
				ButHorseRecover = new Rect(0,0,0,0);
			}
			// The second side button follows the same mode rule but does not depend on the
			// selected horse.
			if (!gRecoverMode && gBornMode == 0)
				ButHorseToDelete = DrawF.DrawButtonDown(TexMA_memu_table_btn_2,(int)(c.x+10),(int)(c.y+220),lMDHorseToDelete);
			else
				ButHorseToDelete = new Rect(0,0,0,0);
		}
		else
		{
			ButHorseRecover = new Rect(0,0,0,0);
			ButHorseToDelete = new Rect(0,0,0,0);

		}
	}

	public void Draw_HorseRecover()
	{
		int i, k, l;

		DrawF.Draw_Dark_BG();
		Vector4 b = DrawF.Draw_NewBox(1, 136, 50,1010, 580, true, TxtF.RanchSelectRecoverHorse,false);

		// The box's close button doubles as the "no" of the recovery choice.
		ButRecoverNo = PubF.ARect((int)b.z, (int)b.w, 46, 46);
		lRecoverScrollDispArea = new Rect(b.x+10,b.y+110,1010,460);
		// Content height is 60 pixels per entry, counting slot 0 the same way as the main list.
		lRecoverScrollArea.height = lRecover_ID.length*60;

		PubF.ClearHeaderArr();

		PubF.SetHeaderArr(TxtF.Race_HorseNo,70);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon,280);
		PubF.SetHeaderArr(TxtF.Horse_Grade,230);
		PubF.SetHeaderArr(TxtF.Horse_BornFigure,100);
		// Columns: 0 number, 1 name, 2 grade (stars drawn after the bar), 3 readiness added, 4
		// international G1 wins, 5 G1 wins.
		PubF.SetHeaderArr(PubF.TexPT_icon_GIint,155,50,34);
		PubF.SetHeaderArr(PubF.TexPT_icon_GI,155,50,34);

		PubF.Draw_New_Bar_Heading(1,(int)(b.x+10),(int)(b.y+50));

		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lRecoverScrollPos = GUI.BeginScrollView(lRecoverScrollDispArea,lRecoverScrollPos,lRecoverScrollArea,false,false);
		int ii;
		for(ii=1;ii < lRecover_ID.length ;ii++)
		{
			ButRecover[ii] = PubF.ARect(0,0,0,0);
		}
		for(i=1;i < lRecover_ID.length ;i++)
		{
			// The same visible-band culling as the main list, against the recovery scroll position
			// and its 460-pixel height.
			if (lRecoverScrollPos.y > i*60) continue;
			if (lRecoverScrollPos.y+lRecoverScrollDispArea.height < (i-1)*60) continue;
			k = Convert.ToInt32(lRecover_SortNo[i]);
			PubF.SetDetailArr(0,PubF.CStr(i),3,Color.white,4);
			PubF.SetDetailArr(1,(string)lRecover_Name[k],1,Color.white,3);
			// Each entry shows, in yellow, the readiness it would add, from getAddBornFlag.
			PubF.SetDetailArr(3,"+"+PubF.CStr(getAddBornFlag(Convert.ToInt32(lRecover_INT[k]),
			                                                 Convert.ToInt32(lRecover_G1[k]),
			                                                 (string)lRecover_SpecialList[k],
			                                                 (string)lRecover_SpecialList2[k],
			                                                 (string)lRecover_SpecialList3[k],
			                                                 (string)lRecover_SpecialList4[k]))+"%",3,Color.yellow,4);

			PubF.SetDetailArr(4, PubF.CStr(lRecover_INT[k]),3,Color.yellow,4);
			PubF.SetDetailArr(5, PubF.CStr(lRecover_G1[k]),3,Color.yellow,4);
			l = PubF.Draw_New_Bar_Detail(1,i,false,0,60*(i-1));

			PubF.DrawHorseStar(Convert.ToInt32(lRecover_Born[k]),Convert.ToInt32(lRecover_Grade[k]),Convert.ToInt32(lRecover_GradePer[k]),(int)(PubF.ObjVal(PubF.gHeaderLeft[2])+20),60*(i-1),true);
			ButRecover[i] = PubF.ARect((int)(b.x+10),(int)(b.y+120+RecordF.gColHeight*(i-1)-lRecoverScrollPos.y),l,60);
			// The selection is stored per data slot k, not per row, so a highlighted horse stays
			// highlighted wherever its row is drawn.
			if (object.Equals(lRecover_Select[k], true))
				DrawF.Draw_HighLight(0,60*(i-1),l,60,true);

		} // for


		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));

		Vector4 c = DrawF.Draw_NewBox(2, 136,632, 1010, 70, false, "", false);

		// With lRecover_TempCoin at 0 the yes button gets a zero rectangle and cannot be pressed;
		// otherwise the readiness text turns yellow and the button is drawn.
		if (lRecover_TempCoin == 0)
		{
			DrawF.DrawText(gRecoverToBHO_Name+" ("+TxtF.Horse_BornFigure+" "+
			               PubF.CStr(lRecover_TempBornFlag)+"%)",(int)(c.x+20),(int)c.y,380,70,new Vector3(0.9f,0.9f,0),Color.white,PubF.gDefaultColor,3);
			ButRecoverYes = new Rect(0,0,0,0);

		}
		else
		{
			DrawF.DrawText(gRecoverToBHO_Name+" ("+TxtF.Horse_BornFigure+" "+
			               PubF.CStr(lRecover_TempBornFlag)+"%)",(int)(c.x+20),(int)c.y,380,70,new Vector3(0.9f,0.9f,0),Color.yellow,PubF.gDefaultColor,3);
			ButRecoverYes = DrawF.DrawButtonDown(PubF.TexPT_btn_yes ,(int)(c.x+400),(int)(c.y+10) , lMDRecoverYes);
		}
		// Two separators 3 pixels apart divide the horse-based recovery from the coin option.
		DrawF.Draw_New_Separate(2,(int)(c.x+490),(int)(c.y-7),65,false);
		DrawF.Draw_New_Separate(2,(int)(c.x+493),(int)(c.y-7),65,false);

		DrawF.DrawText(TxtF.Horse_CoinToRecover,(int)(c.x+520),(int)c.y,400,70,new Vector3(0.9f,0.9f,0),Color.white,PubF.gDefaultColor,3);
		// The coin button shows 100 minus the target's readiness, the same price CheckMsgBoxResult
		// checks against the coin balance.
		ButCoinToRecover = DrawF.Draw_NewButtonDown(12,(int)(c.x+850),(int)(c.y+8),140,100-gRecoverToBHO_BornFlag,lMDCoinToRecover,false,false);

	}

}
