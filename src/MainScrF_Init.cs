/*
 * Sets up a horse stable screen: static selection and scroll state shared by every instance, array
 * sizing in the constructor, and a Unity startup chain. Start sets the quality level and calls
 * Init. Init runs loading, audio, button, texture, scene-object and training-runner setup in a
 * fixed order, then restores race and betting state. It then places the stable camera and advances
 * the new-user tutorial. Init_Object and Init_TrainingObject look up scene objects by name and
 * store them in fields that other parts of the class read later.
 */
using UnityEngine;
using System;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Array = UnityScript.Lang.Array;

public partial class MainScrF : MonoBehaviour {

	/// <summary>
	/// These fields are static, so their values are shared by all instances and last beyond any one
	/// MonoBehaviour; NonSerialized keeps Unity from saving them with the scene. The selection
	/// indexes start at 1, not 0.
	/// </summary>
	[NonSerialized]
	public new static int gSelectHorseNo = 1;

	[NonSerialized]
	public new static int gTrainingNew_SingleDouble = 1;

	[NonSerialized]
	public new static int gTrainingNew_NormalHard = 1;

	[NonSerialized]
	public new static bool gFirstDispNews = true;

	[NonSerialized]
	public new static int gSelectTrainingNo = 1;

	[NonSerialized]
	public new static int gBetGroup = 1;

	[NonSerialized]
	public new static int gSelectEventType = 1;

	[NonSerialized]
	public new static bool gFirstLoad = true;

	/// <summary>
	/// Only slots 1 and 2 are written by Init_TrainingObject; slot 0 is not set here.
	/// </summary>
	[NonSerialized]
	public new static Texture[] TexTrainHorse = new Texture[3];

	/// <summary>
	/// Holds an earlier value as text; both strings start empty.
	/// </summary>
	[NonSerialized]
	public new static string gOld_HORTopSpeed = string.Empty;

	[NonSerialized]
	public new static string gOld_HORRunningMethod = string.Empty;

	[NonSerialized]
	public new static int gResult_Group = 1;

	[NonSerialized]
	public new static Vector2 gHorseDetailScrollPos = Vector2.zero;

	/// <summary>
	/// Each scroll view has three parts: a scroll position, a fixed viewport rectangle (here 590 by
	/// 520) and a display rectangle that starts at zero size. The same pattern repeats for the
	/// record, cup, item and training views.
	/// </summary>
	[NonSerialized]
	public new static Rect gHorseDetailScrollArea = new Rect(0f, 0f, 590f, 520f);

	[NonSerialized]
	public new static Rect gHorseDetailScrollDispArea = new Rect(0f, 0f, 0f, 0f);

	[NonSerialized]
	public new static Vector2 gHorseDetailRecordScrollPos = Vector2.zero;

	[NonSerialized]
	public new static Rect gHorseDetailRecordScrollArea = new Rect(0f, 0f, 590f, 520f);

	[NonSerialized]
	public new static Rect gHorseDetailRecordScrollDispArea = new Rect(0f, 0f, 0f, 0f);

	[NonSerialized]
	public new static Vector2 gHorseDetailCupScrollPos = Vector2.zero;

	[NonSerialized]
	public new static Rect gHorseDetailCupScrollArea = new Rect(0f, 0f, 590f, 520f);

	[NonSerialized]
	public new static Rect gHorseDetailCupScrollDispArea = new Rect(0f, 0f, 0f, 0f);

	[NonSerialized]
	public new static Vector2 gHorseItemScrollPos = Vector2.zero;

	[NonSerialized]
	public new static Rect gHorseItemScrollArea = new Rect(0f, 0f, 300f, 520f);

	[NonSerialized]
	public new static Rect gHorseItemScrollDispArea = new Rect(0f, 0f, 0f, 0f);

	[NonSerialized]
	public new static Vector2 gHorseTrainingScrollPos = Vector2.zero;

	[NonSerialized]
	public new static Rect gHorseTrainingScrollArea = new Rect(0f, 0f, 330f, 330f);

	[NonSerialized]
	public new static Rect gHorseTrainingScrollDispArea = new Rect(0f, 0f, 0f, 0f);

	[NonSerialized]
	public new static string gHorseComment = string.Empty;

	[NonSerialized]
	public new static string gMsgSend = string.Empty;

	[NonSerialized]
	public new static int gSelectItemHA = 1;

	[NonSerialized]
	public new static int gSelectItemHB = 1;

	[NonSerialized]
	public new static int gSelectItemHC = 1;

	[NonSerialized]
	public new static int gSelectItemHD = 1;

	[NonSerialized]
	public new static int gSelectItemHE = 1;

	[NonSerialized]
	public new static int gSelectItemHF = 1;

	[NonSerialized]
	public new static int gSelectItemHG = 1;

	[NonSerialized]
	public new static int gSelectItemHH = 1;

	[NonSerialized]
	public new static int gSelectItemHI = 1;

	[NonSerialized]
	public new static int gSelectItemHJ = 1;

	[NonSerialized]
	public new static int gSelectItemHK = 1;

	[NonSerialized]
	public new static int gSelectItemHL = 1;

	[NonSerialized]
	public new static int gSelectLineColour = 1;

	[NonSerialized]
	public new static int gSelectFaceColour1 = 1;

	[NonSerialized]
	public new static int gSelectFaceColour2 = 1;

	[NonSerialized]
	public new static int gSelectLegColour = 1;


	/// <summary>
	/// Many arrays are one slot longer than the items they hold because the code uses 1-based
	/// indexes. For example, ObjHorseNo has length 4 but Init_Object fills only slots 1 to 3. The
	/// run-horse arrays of length 3 are 0-based and use slots 0 to 2.
	/// </summary>
	public MainScrF()
	{
		lStableHorseAnimator = new Animator[4];
		ObjHorseNo = new GameObject[4];
		ObjHorseName = new GameObject[4];
		gAnimatorActionNo = new int[4];
		gAnimatorNextActionNo = new int[4];
		gAnimatorPlay = new int[4];
		// All five camera positions, 0 to 4, are filled in Init.
		lStableCamPos = new Vector3[5];
		lStableCamPrevFoucs = 1;
		lStableCamFoucs = 1;
		// Each button Rect array has a bool array of the same length (for example ButLineItem and
		// lMDLineItem, both 17). Resizing one without the other would let an index valid in one
		// overrun the other.
		ButLineItem = new Rect[17];
		ButMask1Item = new Rect[17];
		ButMask2Item = new Rect[17];
		ButNewTrain_Train = new Rect[9];
		ButNewEat = new Rect[7];
		ButNewHospital = new Rect[6];
		ButSelectItem = new Rect[13];
		ButSelectItemHA = new Rect[6];
		ButSelectItemHC = new Rect[4];
		ButSelectItemHD = new Rect[13];
		ButSelectItemHE = new Rect[11];
		ButSelectItemHF = new Rect[5];
		ButSelectItemHG = new Rect[5];
		ButSelectItemHH = new Rect[6];
		ButSelectItemHI = new Rect[5];
		ButSelectItemHJ = new Rect[5];
		ButSelectItemHK = new Rect[11];
		ButSelectItemHL = new Rect[4];
		ButShirtColour = new Rect[21];
		lMDShirtColour = new bool[21];
		lMDNewTrain_Train = new bool[9];
		lMDNewEat = new bool[7];
		lMDNewHospital = new bool[6];
		lMDLineItem = new bool[17];
		lMDMask1Item = new bool[17];
		lMDMask2Item = new bool[17];
		lMDSelectItem = new bool[13];
		lMDSelectItemHA = new bool[6];
		lMDSelectItemHC = new bool[4];
		lMDSelectItemHD = new bool[13];
		lMDSelectItemHE = new bool[11];
		lMDSelectItemHF = new bool[5];
		lMDSelectItemHG = new bool[5];
		lMDSelectItemHH = new bool[6];
		lMDSelectItemHI = new bool[5];
		lMDSelectItemHJ = new bool[5];
		lMDSelectItemHK = new bool[11];
		lMDSelectItemHL = new bool[4];
		TexMA_btn_calendar_pass = new Texture2D[6];
		TexRR_tag_result_no = new Texture2D[11];
		TexTR_btn_training = new Texture2D[9];
		Texequipment_body = new Texture2D[6];
		Texequipment_head = new Texture2D[4];
		Texequipment_foot = new Texture2D[13];
		Texequipment_eye = new Texture2D[11];
		Texequipment_wool = new Texture2D[5];
		Texequipment_ear = new Texture2D[5];
		Texequipment_noisewool = new Texture2D[6];
		Texequipment_mouth_iron = new Texture2D[11];
		Texequipment_tongue_belt = new Texture2D[5];
		Texequipment_other = new Texture2D[5];
		TexTempLeg = new Texture2D[4];
		TexTempHead1 = new Texture2D[4];
		TexTempHead2 = new Texture2D[4];
		TexTempFace1 = new Texture2D[4];
		TexTempFace2 = new Texture2D[4];
		TexTempEye = new Texture2D[4];
		Texevent_banner = new Texture2D[9];
		TexMA_mission_box_achievement = new Texture2D[4];
		// Sized one past RunV.gMaxRacingHorse so that index gMaxRacingHorse itself is valid.
		lRunTexHorse = new Texture2D[RunV.gMaxRacingHorse + 1];
		lRunHorse = new GameObject[3];
		lRunHorseRenderer = new GameObject[3];
		lRunJockey = new GameObject[3];
		lRunJockeyRenderer1 = new GameObject[3];
		lRunHorseAnimator = new Animator[3];
		lRunJockeyAnimator = new Animator[3];
		lRunShadow = new GameObject[3];
		// lRaceCount and lRaceNo are parallel arrays of the same length, 7.
		lRaceCount = new long[7];
		lRaceNo = new int[7];
		lEventScrollPos = Vector2.zero;
		lEventScrollArea = new Rect(0f, 0f, 700f, 310f);
		lEventScrollDispArea = new Rect(0f, 0f, 0f, 0f);
		lShirtScrollPos = Vector2.zero;
		lShirtScrollArea = new Rect(0f, 0f, 285f, 420f);
		lShirtScrollDispArea = new Rect(0f, 0f, 0f, 0f);
		lHorseZoomStatus = 1;
		lHorseChange_Period = string.Empty;
		lPubMsgLeft = 400f;
		lMsgPos = Vector2.zero;
		lMsgScrollArea = new Rect(0f, 0f, 200f, 50f);
		// Unlike the other display rectangles, this one starts with a fixed position and size.
		lMsgScrollDispArea = new Rect(201f, 45f, 400f, 46f);
		lSelectFacePart = 1;
		// Six UnityScript dynamic Arrays start empty and grow at run time; they are used as
		// parallel lists.
		lCupList_Group = new Array();
		lCupList_RacCount = new Array();
		lCupList_RacNo = new Array();
		lCupList_ServerNo = new Array();
		ButCupList_StartRace = new Array();
		lMDCupList_StartRace = new Array();
	}

	public virtual void Start()
	{
		// Sets quality level index 2; the second argument tells Unity to apply the expensive
		// changes too. This runs before any scene setup.
		QualitySettings.SetQualityLevel(2, true);
		Init();
	}

	public virtual void Init()
	{
		// Runs first in Init, before any asset or scene object is touched.
		LoadingBoxF.GoMainScene();
		if (gFirstLoad)
		{
			// Cleared on the first pass, and since the field is static it stays false for later
			// loads in the same session.
			gFirstLoad = false;
		}
		SoundF.Prepare_AudioChannel(2);
		// Resources.Load gives null when no asset of that name exists, and the cast lets null
		// through.
		AudBGMusic = (AudioClip)Resources.Load("menu01_22050_stereo", typeof(AudioClip));
		Init_Button();
		LoadPrivateTexture();
		Init_Object();
		Init_TrainingObject();
		// Takes the current race count and race number from RaceF before the saved bet race is
		// read.
		lCurRacCount = RaceF.gRAICount;
		lCurRacNo = RaceF.gRAIRacNo;
		// Both flags are cleared before getSaveBetRace and the two cleanup calls run.
		gResult_Process = false;
		gCheckBetting = false;
		getSaveBetRace();
		DeleteOldRaceRecord();
		DeleteOldServerNo();
		// Three top-bar buttons laid out left to right at x = 770, 930 and 1070.
		PubF.ButAddActionPoint = PubF.ARect(770, 0, 130, 40);
		PubF.ButAddCredits = PubF.ARect(930, 0, 110, 40);
		PubF.ButAddCoin = PubF.ARect(1070, 0, 110, 40);
		// The five stable camera stops differ only in x (5.35, 15.45, 20.82, 26, 36) and share y =
		// 1.51 and z = 572.88. gUpdateStableCam is raised only after all five are filled.
		lStableCamPos[0] = new Vector3(5.35f, 1.51f, 572.88f);
		lStableCamPos[1] = new Vector3(15.45f, 1.51f, 572.88f);
		lStableCamPos[2] = new Vector3(20.82f, 1.51f, 572.88f);
		lStableCamPos[3] = new Vector3(26f, 1.51f, 572.88f);
		lStableCamPos[4] = new Vector3(36f, 1.51f, 572.88f);
		gUpdateStableCam = true;
		PrepareEyeTex();
		// Tutorial step 6 becomes 7 and step 41 becomes 42 before the message box opens. A second
		// call to Init therefore does not show the same box again. Any other step leaves gNewUser
		// unchanged.
		if (PubF.gNewUser == 6)
		{
			PubF.gNewUser = 7;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_StableIntro1"), 1);
		}
		else if (PubF.gNewUser == 41)
		{
			PubF.gNewUser = 42;
			gConfirmNewUser = true;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_ChangeMonth1"), 1);
		}
		// Resets the chosen old horse, its info and the detail screen to 0, meaning nothing is
		// selected.
		gSelectOldHorseNo = 0;
		gSelectOldHorseID = 0L;
		gSelectOldHorseInfo = 0;
		gHorseDetailScreen = 0;
		// The close button covers the whole screen.
		ButTrainingClose = PubF.ARect(0, 0, PubF.gScreenWidth, PubF.gScreenHeight);
		Debug.Log("ButTrainingClose=" + ButTrainingClose.ToString());
	}

	public virtual void Init_Object()
	{
		// GameObject.Find returns null for a missing or inactive object. Any missing name here
		// makes the GetComponent or SetActive calls below throw.
		lLightObject = GameObject.Find("Directional light");
		ObjHorseHPmodel = GameObject.Find("HorseHPmodel");
		ObjHorseHPmodel2 = GameObject.Find("HorseHPmodel2");
		ObjHorseHPmodel3 = GameObject.Find("HorseHPmodel3");
		ObjHorseHPmodelRanch = GameObject.Find("HorseHPmodelRanch");
		ObjHorseRenderer = GameObject.Find("hpHorse");
		ObjHorseRenderer2 = GameObject.Find("hpHorse2");
		ObjHorseRenderer3 = GameObject.Find("hpHorse3");
		ObjHorseRanchRenderer = GameObject.Find("hpHorseranch");
		// Each stable horse, slots 1 to 3 plus the ranch horse, jumps straight to the StablesIdleA
		// state on layer 0 with a zero-length fade. Its StableHorse parameter is set to 0.
		lStableHorseAnimator[1] = (Animator)ObjHorseHPmodel.GetComponent("Animator");
		lStableHorseAnimator[1].CrossFade("StablesIdleA", 0f, 0);
		lStableHorseAnimator[1].SetInteger("StableHorse", 0);
		lStableHorseAnimator[2] = (Animator)ObjHorseHPmodel2.GetComponent("Animator");
		lStableHorseAnimator[2].CrossFade("StablesIdleA", 0f, 0);
		lStableHorseAnimator[2].SetInteger("StableHorse", 0);
		lStableHorseAnimator[3] = (Animator)ObjHorseHPmodel3.GetComponent("Animator");
		lStableHorseAnimator[3].CrossFade("StablesIdleA", 0f, 0);
		lStableHorseAnimator[3].SetInteger("StableHorse", 0);
		lStableHorseRanchAnimator = (Animator)ObjHorseHPmodelRanch.GetComponent("Animator");
		lStableHorseRanchAnimator.CrossFade("StablesIdleA", 0f, 0);
		lStableHorseRanchAnimator.SetInteger("StableHorse", 0);
		ObjHorseNo[1] = GameObject.Find("HorseNo1");
		ObjHorseNo[2] = GameObject.Find("HorseNo2");
		ObjHorseNo[3] = GameObject.Find("HorseNo3");
		ObjHorseName[1] = GameObject.Find("HorseName1");
		ObjHorseName[2] = GameObject.Find("HorseName2");
		ObjHorseName[3] = GameObject.Find("HorseName3");
		ObjStableCamera = GameObject.Find("StableCamera");
		ObjRaceCamera = GameObject.Find("RaceCamera");
		ObjRanchCamera = GameObject.Find("RanchCamera");
		ObjWalkCamera = GameObject.Find("WalkingCam");
		ObjSwimCamera = GameObject.Find("SwimCamera");
		// All cameras are found before any is turned off, because Find cannot locate them once
		// they are inactive. Only the stable camera stays active.
		ObjStableCamera.SetActive(true);
		ObjRaceCamera.SetActive(false);
		ObjWalkCamera.SetActive(false);
		ObjSwimCamera.SetActive(false);
		ObjRanchCamera.SetActive(false);
		gGateObject = GameObject.Find("PlayGround_HK_StartPointGate");
		// The idle clip loops and OpenGate plays once; idle starts right away.
		gGateObject.GetComponent<Animation>()["idle"].wrapMode = WrapMode.Loop;
		gGateObject.GetComponent<Animation>()["OpenGate"].wrapMode = WrapMode.Once;
		gGateObject.GetComponent<Animation>().Play("idle");
	}

	public virtual void Init_TrainingObject()
	{
		int i = 0;
		int firstHorse = 0;
		int secondHorse = 0;
		// All run-horse, jockey and walk/swim lookups are skipped when the horse list is empty.
		// The climbing objects below are still set up in that case.
		if (PubF.gHORHR.length > 0)
		{
			i = 0;
			while (i <= 2)
			{
				lRunHorse[i] = GameObject.Find("RaceHorse" + i.ToString());
				// Each runner is parked at (0, 0, -30). Its rotation is reset before the +90 yaw,
				// so the horse always ends facing yaw 90. The shadow and jockey add 90 to whatever
				// yaw they already had.
				lRunHorse[i].transform.position = new Vector3(0f, 0f, -30f);
				lRunHorse[i].transform.rotation = Quaternion.identity;
				float horseYaw = lRunHorse[i].transform.eulerAngles.y + 90f;
				Vector3 horseAngles = lRunHorse[i].transform.eulerAngles;
				horseAngles.y = horseYaw;
				lRunHorse[i].transform.eulerAngles = horseAngles;
				lRunHorseAnimator[i] = (Animator)lRunHorse[i].GetComponent("Animator");
				lRunShadow[i] = GameObject.Find("HorseShadow" + i.ToString());
				lRunShadow[i].transform.localScale = new Vector3(0.13f, 1f, 0.6f);
				if (i != 0)
				{
					// Slots 1 and 2 take slot 0's material array, so all three start with the same
					// materials.
					lRunShadow[i].GetComponent<Renderer>().sharedMaterials = lRunShadow[0].GetComponent<Renderer>().materials;
				}
				float shadowYaw = lRunShadow[i].transform.eulerAngles.y + 90f;
				Vector3 shadowAngles = lRunShadow[i].transform.eulerAngles;
				shadowAngles.y = shadowYaw;
				lRunShadow[i].transform.eulerAngles = shadowAngles;
				lRunJockey[i] = GameObject.Find("Ridder" + i.ToString());
				lRunJockey[i].transform.position = new Vector3(0f, 0f, -30f);
				float jockeyYaw = lRunJockey[i].transform.eulerAngles.y + 90f;
				Vector3 jockeyAngles = lRunJockey[i].transform.eulerAngles;
				jockeyAngles.y = jockeyYaw;
				lRunJockey[i].transform.eulerAngles = jockeyAngles;
				lRunJockeyAnimator[i] = (Animator)lRunJockey[i].GetComponent("Animator");
				i++;
			}
			i = 0;
			while (i <= 2)
			{
				lRunHorseRenderer[i] = GameObject.Find("Horse_Model" + i.ToString());
				if (i != 0)
				{
					lRunHorseRenderer[i].GetComponent<Renderer>().sharedMaterials = lRunHorseRenderer[0].GetComponent<Renderer>().materials;
				}
				lRunShadow[i].GetComponent<Renderer>().material.mainTexture = (Texture)PubF.TexHorse_Shadow;
				i++;
			}
			// Picks which list entries feed the two training horses. With 4 or more horses the
			// picks are entries 2 and 3; with 3, both use 2; with 2, both use 1; with 1, both are
			// 0 and the texture block below is skipped.
			if (PubF.gHORHR.length > 3)
			{
				firstHorse = 2;
				secondHorse = 3;
			}
			else if (PubF.gHORHR.length > 2)
			{
				firstHorse = 2;
				secondHorse = 2;
			}
			else if (PubF.gHORHR.length > 1)
			{
				firstHorse = 1;
				secondHorse = 1;
			}
			else
			{
				firstHorse = 0;
				secondHorse = 0;
			}
			if (firstHorse > 0 && secondHorse > 0)
			{
				// The shirt is built once at 128 by 128. While gInitTrainingShirt stays true,
				// later calls reuse TexUserShirt.
				if (!gInitTrainingShirt)
				{
					TexUserShirt = PubF.Prepare_UserShirtTexture(PubF.gCapStyle, PubF.gCapColour0, PubF.gCapColour1, PubF.gCapColour2, PubF.gBodyStyle, PubF.gBodyColour0, PubF.gBodyColour1, PubF.gBodyColour2, PubF.gSleeveStyle, PubF.gSleeveColour0, PubF.gSleeveColour1, PubF.gSleeveColour2, 128, 128);
					gInitTrainingShirt = true;
				}
				// Horse textures are built once per set flag. Face, gender and similar options are
				// fixed at 0 and the mask at 1. The colours, pattern and equipment values come
				// from the chosen list entry and are unboxed from the dynamic lists.
				if (!gInitTraingObject)
				{
					int gender = 0;
					int faceNo = 0;
					int socks = 0;
					int topset = 0;
					int hat = 0;
					int trimming = 0;
					int horseLineNo = 0;
					int horseMaskNo = 1;
					int horseMarkColor = RuntimeServices.UnboxInt32(PubF.gHORMarkColor1[firstHorse]);
					int horseMarkPatternColor = RuntimeServices.UnboxInt32(PubF.gHORMarkColor2[firstHorse]);
					int horseMarkling = RuntimeServices.UnboxInt32(PubF.gHORPattern[firstHorse]);
					int horseMarklingColor = RuntimeServices.UnboxInt32(PubF.gHORPatternColor[firstHorse]);
					int horseNoseColor = RuntimeServices.UnboxInt32(PubF.gHORLineColor[firstHorse]);
					int equipment_a = RuntimeServices.UnboxInt32(PubF.gHORHA[firstHorse]);
					int equipment_d = RuntimeServices.UnboxInt32(PubF.gHORHD[firstHorse]);
					object baseTexture = PubF.gHORTexture[firstHorse];
					// The stored base texture is converted to Texture2D only when it is held as
					// some other type, so the cast below succeeds.
					if (!(baseTexture is Texture2D))
					{
						baseTexture = RuntimeServices.Coerce(baseTexture, typeof(Texture2D));
					}
					TexTrainHorse[1] = PubF.Prepare_HorseTexture(gender, faceNo, socks, topset, hat, trimming, true, horseLineNo, horseMaskNo, horseMarkColor, horseMarkPatternColor, horseMarkling, horseMarklingColor, horseNoseColor, equipment_a, equipment_d, true, (Texture2D)baseTexture, RuntimeServices.UnboxInt32(PubF.gHORHE[firstHorse]), RuntimeServices.UnboxInt32(PubF.gHORHF[firstHorse]), RuntimeServices.UnboxInt32(PubF.gHORHG[firstHorse]), RuntimeServices.UnboxInt32(PubF.gHORHH[firstHorse]), RuntimeServices.UnboxInt32(PubF.gHORHI[firstHorse]), RuntimeServices.UnboxInt32(PubF.gHORHJ[firstHorse]), RuntimeServices.UnboxInt32(PubF.gHORHK[firstHorse]), RuntimeServices.UnboxInt32(PubF.gHORHL[firstHorse]), RuntimeServices.UnboxInt32(PubF.gHORHLColor[firstHorse]), RuntimeServices.UnboxInt32(PubF.gHORHC[firstHorse]));
					int gender2 = 0;
					int faceNo2 = 0;
					int socks2 = 0;
					int topset2 = 0;
					int hat2 = 0;
					int trimming2 = 0;
					int horseLineNo2 = 0;
					int horseMaskNo2 = 1;
					int horseMarkColor2 = RuntimeServices.UnboxInt32(PubF.gHORMarkColor1[secondHorse]);
					int horseMarkPatternColor2 = RuntimeServices.UnboxInt32(PubF.gHORMarkColor2[secondHorse]);
					int horseMarkling2 = RuntimeServices.UnboxInt32(PubF.gHORPattern[secondHorse]);
					int horseMarklingColor2 = RuntimeServices.UnboxInt32(PubF.gHORPatternColor[secondHorse]);
					int horseNoseColor2 = RuntimeServices.UnboxInt32(PubF.gHORLineColor[secondHorse]);
					int equipment_a2 = RuntimeServices.UnboxInt32(PubF.gHORHA[secondHorse]);
					int equipment_d2 = RuntimeServices.UnboxInt32(PubF.gHORHD[secondHorse]);
					object baseTexture2 = PubF.gHORTexture[secondHorse];
					if (!(baseTexture2 is Texture2D))
					{
						baseTexture2 = RuntimeServices.Coerce(baseTexture2, typeof(Texture2D));
					}
					TexTrainHorse[2] = PubF.Prepare_HorseTexture(gender2, faceNo2, socks2, topset2, hat2, trimming2, true, horseLineNo2, horseMaskNo2, horseMarkColor2, horseMarkPatternColor2, horseMarkling2, horseMarklingColor2, horseNoseColor2, equipment_a2, equipment_d2, true, (Texture2D)baseTexture2, RuntimeServices.UnboxInt32(PubF.gHORHE[secondHorse]), RuntimeServices.UnboxInt32(PubF.gHORHF[secondHorse]), RuntimeServices.UnboxInt32(PubF.gHORHG[secondHorse]), RuntimeServices.UnboxInt32(PubF.gHORHH[secondHorse]), RuntimeServices.UnboxInt32(PubF.gHORHI[secondHorse]), RuntimeServices.UnboxInt32(PubF.gHORHJ[secondHorse]), RuntimeServices.UnboxInt32(PubF.gHORHK[secondHorse]), RuntimeServices.UnboxInt32(PubF.gHORHL[secondHorse]), RuntimeServices.UnboxInt32(PubF.gHORHLColor[secondHorse]), RuntimeServices.UnboxInt32(PubF.gHORHC[secondHorse]));
					gInitTraingObject = true;
				}
				// Renderer.material gives each renderer its own material instance, so horses 1 and
				// 2 can show different textures. Material slot 1 gets the hair texture chosen by
				// the horse's gHORHair value.
				lRunHorseRenderer[1].GetComponent<Renderer>().material.mainTexture = TexTrainHorse[1];
				lRunHorseRenderer[1].GetComponent<Renderer>().materials[1].SetTexture("_MainTex", (Texture)PubF.TexIR_HorseHair[RuntimeServices.UnboxInt32(PubF.gHORHair[firstHorse])]);
				lRunHorseRenderer[2].GetComponent<Renderer>().material.mainTexture = TexTrainHorse[2];
				lRunHorseRenderer[2].GetComponent<Renderer>().materials[1].SetTexture("_MainTex", (Texture)PubF.TexIR_HorseHair[RuntimeServices.UnboxInt32(PubF.gHORHair[secondHorse])]);
				i = 0;
				while (i <= 2)
				{
					// Jockey 0 wears the player's shirt texture. Jockeys 1 and 2 take a material
					// from horse renderer 0 and then show the Textrainer texture.
					lRunJockeyRenderer1[i] = GameObject.Find("Ridder_Model" + i.ToString());
					if (i != 0)
					{
						lRunJockeyRenderer1[i].GetComponent<Renderer>().sharedMaterial = lRunHorseRenderer[0].GetComponent<Renderer>().material;
						lRunJockeyRenderer1[i].GetComponent<Renderer>().material.mainTexture = (Texture)Textrainer;
					}
					else
					{
						lRunJockeyRenderer1[i].GetComponent<Renderer>().material.mainTexture = (Texture)TexUserShirt;
					}
					i++;
				}
			}
			ObjWalkMachine = GameObject.Find("MachineCenterPt");
			ObjWalkHorseRenderer = GameObject.Find("WalkhpHorse");
			ObjSwimHorseRenderer = GameObject.Find("SwimhpHorse");
		}
		// The climbing prefab is switched on so Find can reach the horse and jockey inside it,
		// then switched off again once the references and shirt texture are set.
		ObjClimbUpHill_Prefabs = GameObject.Find("ClimbUpHill_Prefabs");
		ObjClimbUpHill_Prefabs.SetActive(true);
		ObjClimbUpHill_Horse = GameObject.Find("RaceHorse4");
		ObjClimbUpHill_HorseRenderer = GameObject.Find("Horse_Model4");
		ObjClimbUpHill_HorseAnimator = (Animator)ObjClimbUpHill_Horse.GetComponent("Animator");
		ObjClimbUpHill_Jockey = GameObject.Find("Ridder4");
		ObjClimbUpHill_JockeyRenderer = GameObject.Find("Ridder_Model4");
		ObjClimbUpHill_JockeyAnimator = (Animator)ObjClimbUpHill_Jockey.GetComponent("Animator");
		ObjClimbUpHill_JockeyRenderer.GetComponent<Renderer>().material.mainTexture = (Texture)TexUserShirt;
		ObjClimbUpHill_Prefabs.SetActive(false);
	}

	public virtual void Init_Button()
	{
		// Clears any pending input so a press from before this screen carries no state over.
		// Multi-touch is turned off so only one touch is reported.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		ButTouchHorse = PubF.ARect(470, 240, 110, 110);
	}
}
