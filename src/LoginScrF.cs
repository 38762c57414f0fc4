/*
 * Runs the login scene as a small state machine keyed on the static gLoginScreen: 0 is the start
 * screen, 1 language choice, 2 account recovery, 3 name entry, 4 girl choice and 5 region choice.
 * Each OnGUI pass draws the background and the active panel, which refreshes the button
 * rectangles, and then handles message-box results and input. MouseDown records which button is
 * held so the next draw shows it pressed, and MouseUp moves between screens. A new player goes 1,
 * 5, 4, 3 and then confirms a name; a saved account logs in straight from screen 0. LoginProc and
 * PrepareRecover both end by raising NetProcessF's start flag with connect type "L01", and
 * gRecoverProcess tells the two cases apart.
 */
using System;
using UnityEngine;

[Serializable]
	
public class LoginScrF
	: MonoBehaviour
{
	/// <summary>
	/// Pointer position from the latest ControlF event; MouseMove, MouseDown and MouseUp each
	/// overwrite it in that order during a GUI pass.
	/// </summary>
	public Vector2 lPressPos;
	
	/// <summary>
	/// Set once a release has been handled in MouseUp, so each later button test in that pass is
	/// skipped and one release triggers at most one action.
	/// </summary>
	public bool isPress;
	
	/// <summary>
	/// Current login panel, 0 to 5 as listed at the top; OnGUI, MouseDown and MouseUp branch on it.
	/// </summary>
	[NonSerialized]
	public static int gLoginScreen;
	
	/// <summary>
	/// True while the player is recovering an existing account, so SelectLang returns to the
	/// recovery panel instead of the new-player region choice.
	/// </summary>
	[NonSerialized]
	public static bool gRecoverProcess;
	
	/// <summary>
	/// Hit rectangles are rebuilt by the Draw_ methods each pass and then tested by the mouse
	/// handlers, so drawing must come before input handling.
	/// </summary>
	public Rect ButStart;
	
	public Rect ButChinese;
	
	public Rect ButEnglish;
	
	public Rect ButSimChinese;
	
	public Rect ButLanguageClose;
	
	public Rect ButConfirmInputName;
	
	public Rect ButCloseInputName;
	
	public Rect ButRandomName;
	
	public Rect ButRecover;
	
	public Rect ButRecoverConfirm;
	
	public Rect ButRecoverCancel;
	
	public Rect ButSelectGirlClose;
	
	public Rect ButSelectGirlPrev;
	
	public Rect ButSelectGirlNext;
	
	public Rect ButSelectGirlOK;
	
	public Rect ButRegion_North;
	
	public Rect ButRegion_South;
	
	public Rect ButRegion_Confirm;
	
	public Rect ButRegion_Close;
	
	/// <summary>
	/// Pressed-state flags set in MouseDown and handed to the button draw calls, so a held button
	/// is drawn pressed until the pointer moves off or is released.
	/// </summary>
	public bool lMDChinese;
	
	public bool lMDEnglish;
	
	public bool lMDSimChinese;
	
	public bool lMDConfirmInputName;
	
	public bool lMDRandomName;
	
	public bool lMDRecover;
	
	public bool lMDRecoverConfirm;
	
	public bool lMDSelectGirlPrev;
	
	public bool lMDSelectGirlNext;
	
	public bool lMDSelectGirlOK;
	
	public bool lMDRegion_North;
	
	public bool lMDRegion_South;
	
	public bool lMDRegion_Confirm;
	
	public Texture2D TexLC_start;
	
	public Texture2D TexLG_btn_random_dice;
	
	public Texture2D TexLC_btn_data_input;
	
	public Texture2D TexLC_main_bg;
	
	public Texture2D TexLG_main_logotype;
	
	public Texture2D[] TexGirl;
	
	public Texture2D Texhemisphere_north;
	
	public Texture2D Texhemisphere_south;
	
	/// <summary>
	/// Marks that the yes/no box now open asks to confirm the entered name; CheckMsgBoxResult acts
	/// on its answer once the box closes.
	/// </summary>
	public bool lConfirmInputName;
	
	public AudioClip AudBGMusic;
	
	/// <summary>
	/// Text typed into the recovery panel's ID and password boxes; Init, Cancel and the panel's
	/// input calls keep them current.
	/// </summary>
	[NonSerialized]
	public static string gRecoverUserID = string.Empty;
	
	[NonSerialized]
	public static string gRecoverUserPWD = string.Empty;
	
	/// <summary>
	/// Static request flag, raised outside this file, that makes CheckMsgBoxResult open the
	/// reset-all confirmation once no box is showing.
	/// </summary>
	[NonSerialized]
	public static bool gConfirmDeleteReady;
	
	[NonSerialized]
	public static string gRecoverFBID = string.Empty;
	
	/// <summary>
	/// Pending-confirmation flags for the delete-all and quit yes/no boxes, consumed by
	/// CheckMsgBoxResult.
	/// </summary>
	public bool lConfirmDeleteAll;
	
	public bool lConfirmQuit;
	
	/// <summary>
	/// Sizes TexGirl to seven slots; LoadPrivateTexture fills slots 1 to 6, and the girl panel's
	/// paging and counter read its Length.
	/// </summary>
	public LoginScrF() : base()
	{
		this.TexGirl = new Texture2D[7];
		this.lConfirmDeleteAll = false;
		this.lConfirmQuit = false;
		this.lConfirmInputName = false;
		this.lPressPos = new Vector2(0, 0);
		this.isPress = false;
		this.lMDChinese = false;
		this.lMDEnglish = false;
		this.lMDSimChinese = false;
		this.lMDConfirmInputName = false;
		this.lMDRandomName = false;
		this.lMDRecover = false;
		this.lMDRecoverConfirm = false;
		this.lMDSelectGirlPrev = false;
		this.lMDSelectGirlNext = false;
		this.lMDSelectGirlOK = false;
		this.lMDRegion_North = false;
		this.lMDRegion_South = false;
		this.lMDRegion_Confirm = false;
	}
	
	/// <summary>
	/// Unity calls Start once before the first Update, and the whole scene setup lives in Init.
	/// </summary>
	public virtual void Start()
	{
		this.Init();
	}
	
	/// <summary>
	/// Prepares the scene. It reads the saved settings first, so a saved language is applied before
	/// LoadPrivateTexture builds resource names from PubF.gLangStr. It then clears every overlay
	/// flag so no dialog carried over from another scene is drawn, and it builds the start button
	/// and loads textures last.
	/// </summary>
	public virtual void Init()
	{
		Debug.Log("啹喀兵="+PubF.gStrToUTF8("啹喀兵"));
		Debug.Log("背後發功="+PubF.gStrToUTF8("背後發功"));
		Debug.Log("立功者="+PubF.gStrToUTF8("立功者"));
		Debug.Log("馬上成功="+PubF.gStrToUTF8("馬上成功"));
		FlurryF.Flurry_Init();
		this.getUserIDFromText();
		SoundF.Prepare_AudioChannel(2);
		this.AudBGMusic = (AudioClip)Resources.Load("menu03_22050_stereo", typeof(AudioClip));
		// gFirstLoad is a static that is cleared here, so platform setup, the FBF initialisation
		// and the shared sounds run only on the first visit to this scene.
		if (PubF.gFirstLoad)
		{
			PubF.gFirstLoad = false;
			PubF.PlatformSetup();
			FBF.FacebookInit(LangF.gFBAppID);
			SoundF.Prepare_PubSound();
		}
		PubF.LoadPublicTexture();
		PubF.gLastNewsDate = SaveDataF.getKey("NDTE");
		// A 1280 by 720 rectangle, so the ripple fallback at the end of MouseUp catches a release
		// anywhere on screen.
		PubF.ButWater = PubF.ARect(0, 0, 1280, 720);
		PubF.gInviteCode = string.Empty;
		gRecoverUserID = string.Empty;
		gRecoverUserPWD = string.Empty;
		// These overlay flags belong to other screens; clearing them keeps their panels from being
		// drawn or taking input here.
		DailyGiftF.gShowDailyGift = false;
		AddSpaceF.gShowAddSpace = false;
		FacebookF.gShowFacebook = false;
		InputCodeF.gShowInputCode = false;
		MsgBoxF.gShowMsgBox = false;
		MsgBoxF.gShowInputBox = false;
		RaceSeriesF.gShowSeries = false;
		SelectJockeyF.gShowSelectJockey = false;
		BuyItemF.gShowBuyItem = false;
		ItemListF.gShowItemList = false;
		// Resets the transaction sequence before any login request is sent from this scene.
		NetProcessF.gTranReset = true;
		NetProcessF.getNewTranNo();
		PubF.gRanchListConnected = false;
		PubF.gEventRacCount = 0;
		RecordF.InitRaceEvents();
		MainScrF.gMainScreen = 0;
		SoundF.Prepare_AudioChannel(1);
		// Buttons are built after the audio and state resets so that the input reset in
		// Init_Button applies to the fresh scene.
		this.Init_Button();
		this.LoadPrivateTexture();
	}
	
	public virtual void Init_Button()
	{
		sbyte Idx = 0;
		// Clears any input still held from the previous scene and limits input to one touch, since
		// the handlers follow a single pointer.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		// The start button spans the whole screen from offset 0, so a tap anywhere on screen 0
		// starts; MouseUp tests ButRecover first and sets isPress, so a tap on that button does
		// not also start.
		this.ButStart = new Rect(PubF.ALeft((int)Idx), PubF.ATop((int)Idx), PubF.AWidth(PubF.gScreenWidth), PubF.AHeight(PubF.gScreenHeight));
	}
	
	/// <summary>
	/// Language-dependent art (logo and hemisphere maps) appends PubF.gLangStr to the resource
	/// name; SelectLang reloads the hemisphere maps after a language change.
	/// </summary>
	public virtual void LoadPrivateTexture()
	{
		this.TexLC_main_bg = (Texture2D)Resources.Load("LC_main_bg");
		this.TexLG_main_logotype = (Texture2D)Resources.Load("LG_main_logotype"+PubF.gLangStr);
		this.TexLG_btn_random_dice = (Texture2D)Resources.Load("LG_btn_random_dice");
		this.TexLC_btn_data_input = (Texture2D)Resources.Load("LC_btn_data_input");
		this.TexLC_start = (Texture2D)Resources.Load("LC_start");
		// Starts at 1, so girl textures fill slots 1 to 6 of the seven-slot array, named "Girl1"
		// to "Girl6".
		int i = 1;
		while (i < this.TexGirl.Length)
		{
			this.TexGirl[i] = (Texture2D)Resources.Load("Girl"+i.ToString());
			i++;
		}
		this.Texhemisphere_north = (Texture2D)Resources.Load("hemisphere_north"+PubF.gLangStr);
		this.Texhemisphere_south = (Texture2D)Resources.Load("hemisphere_south"+PubF.gLangStr);
	}
	
	/// <summary>
	/// Requests the looping menu music on channel 1 every frame and re-arms the pointer-move flag
	/// that MouseMove consumes.
	/// </summary>
	public virtual void Update()
	{
		SoundF.SoundPlay(1, this.AudBGMusic, SoundF.gBGMusicVolume, true);
		// OnGUI can run several times per frame; this flag lets MouseMove read the move event at
		// most once between Updates.
		ControlF.gMouseMove = true;
	}
	
	/// <summary>
	/// Order matters: the panels are drawn first, so button rectangles match what is on screen,
	/// then message results are checked, and pointer input is taken only while no system process is
	/// running.
	/// </summary>
	public virtual void OnGUI()
	{
		// Frame time in milliseconds, for example 0.016 seconds becomes 16, which Draw_Main passes
		// to the start-prompt draw.
		PubF.gTimeElapsed = Time.deltaTime * 1000;
		PubF.CheckSystemProcess();
		this.Draw_BG();
		this.Draw_Main();
		if (gLoginScreen == 1)
		{
			this.Draw_SelectLang();
		}
		else
		{
			if (gLoginScreen == 2)
			{
				this.Draw_Recover();
			}
			else
			{
				if (gLoginScreen == 3)
				{
					this.Draw_InputName();
				}
				else
				{
					if (gLoginScreen == 4)
					{
						this.Draw_SelectGirl();
					}
					else
					{
						if (gLoginScreen == 5)
						{
							this.Draw_SelectRegion();
						}
					}
				}
			}
		}
		// The shared box layer is drawn over the login panels.
		PubF.Draw_PublicBox(PubF.gDefaultColor);
		this.CheckMsgBoxResult();
		// While a system process runs, no pointer events are read, so buttons cannot change state
		// mid-request.
		if (!PubF.gSystemProcessing)
		{
			this.MouseMove();
			this.MouseDown();
			this.MouseUp();
		}
	}
	
	/// <summary>
	/// Resolves at most one pending confirmation per pass, in a fixed priority order: name confirm,
	/// the delete request, delete confirm, then quit. Each waits until MsgBoxF.gMessageMode is 0,
	/// meaning no box is open, and reads gMessageResult, where 1 means yes.
	/// </summary>
	public virtual void CheckMsgBoxResult()
	{
		// Connection retries are serviced on every pass, whatever confirmation is pending.
		if (NetProcessF.gConnectRetry)
		{
			NetProcessF.ConnectionRetry();
		}
		// A yes on the name box starts the login request; any other answer drops back to the start
		// screen and the name must be entered again.
		if (this.lConfirmInputName)
		{
			if (MsgBoxF.gMessageMode == 0)
			{
				if (MsgBoxF.gMessageResult == 1)
				{
					this.LoginProc();
				}
				else
				{
					gLoginScreen = 0;
				}
				this.lConfirmInputName = false;
			}
		}
		else
		{
			// The request only opens the yes/no box (style 2) and hands over to lConfirmDeleteAll,
			// so the data is deleted only after a second, explicit yes.
			if (gConfirmDeleteReady)
			{
				if (MsgBoxF.gMessageMode == 0)
				{
					this.lConfirmDeleteAll = true;
					MsgBoxF.Start_MsgBox(TxtF.getMsg("Setting_SelectReset"), 2);
					gConfirmDeleteReady = false;
				}
			}
			else
			{
				// On yes, the settings are reset and all saved data erased, and a one-button box
				// (style 1) reports success; on no, nothing is changed.
				if (this.lConfirmDeleteAll)
				{
					if (MsgBoxF.gMessageMode == 0)
					{
						if (MsgBoxF.gMessageResult == 1)
						{
							SettingF.Reset_Variable();
							SaveDataF.DeleteAll();
							MsgBoxF.Start_MsgBox(TxtF.getMsg("Setting_DeleteAllSuccess"), 1);
						}
						this.lConfirmDeleteAll = false;
					}
				}
				else
				{
					if (this.lConfirmQuit)
					{
						if (MsgBoxF.gMessageMode == 0)
						{
							if (MsgBoxF.gMessageResult == 1)
							{
								Application.Quit();
							}
							this.lConfirmQuit = false;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Draws the background, logo, player ID, version and recovery button on every screen, so the
	/// recovery button rectangle is always current.
	/// </summary>
	public virtual void Draw_BG()
	{
		DrawF.DrawSimpleTexture(this.TexLC_main_bg, 0, 0);
		DrawF.DrawSimpleTexture(this.TexLG_main_logotype, (PubF.gScreenWidth - this.TexLG_main_logotype.width) / 2, 50);
		// A zero ID means no account is saved, so the ID line is drawn only for a stored account.
		if (PubF.gUserID > 0)
		{
			string UserIDstr = PubF.CStr(PubF.gUserID);
			// Splits the ID into three-character pieces joined by spaces, from its left three
			// characters, three from position 4 and its right three; recovery IDs are checked to
			// be nine characters long.
			UserIDstr = PubF.Left(UserIDstr, 3)+" "+PubF.Mid(UserIDstr, 4, 3)+" "+PubF.Right(UserIDstr, 3);
			DrawF.DrawText("ID : "+UserIDstr, 30, 670, 200, 40, new Vector3((float) 0.9, (float) 0.9, 1), Color.white, PubF.gDefaultColor, 0);
		}
		DrawF.DrawText("Ver "+PubF.CStr(PubF.gVersion), 1050, 670, 200, 40, new Vector3((float) 0.9, (float) 0.9, 1), Color.white, PubF.gDefaultColor, 2);
		// The button is drawn pressed while lMDRecover is set by MouseDown.
		this.ButRecover = DrawF.DrawButtonDown(this.TexLC_btn_data_input, 1200, 18, this.lMDRecover);
	}
	
	/// <summary>
	/// The start prompt shows only on screen 0 and is hidden while a system process runs, when taps
	/// are ignored anyway.
	/// </summary>
	public virtual void Draw_Main()
	{
		if (!PubF.gSystemProcessing && gLoginScreen == 0)
		{
			DrawF.DrawSimpleTexture(this.TexLC_start, 552, 455, false, PubF.gTimeElapsed, 1);
		}
	}
	
	/// <summary>
	/// Draw_NewBox returns the box origin in x and y and the close button position in z and w,
	/// which is why each panel's close rectangle is built from vLC.z and vLC.w.
	/// </summary>
	public virtual void Draw_SelectLang()
	{
		DrawF.Draw_Dark_BG();
		Vector4 vLC = DrawF.Draw_NewBox(3, 400, 300, true);
		this.ButLanguageClose = PubF.ARect((int) vLC.z, (int) vLC.w, 46, 46);
		// Buttons sit 80 pixels apart: English at +43, Traditional Chinese at +123, Simplified
		// Chinese at +203, and MouseUp maps them to gLang 2, 1 and 3.
		this.ButEnglish = DrawF.Draw_NewButtonDown(1, (int) (vLC.x + 50), (int) (vLC.y + 43), 300, this.lMDEnglish);
		DrawF.DrawText("English", (int) (vLC.x + 50), (int) (vLC.y + 43), 300, 53, new Vector3(1, 1, 1), Color.black, PubF.gDefaultColor, 4);
		this.ButChinese = DrawF.Draw_NewButtonDown(1, (int) (vLC.x + 50), (int) (vLC.y + 123), 300, this.lMDChinese);
		DrawF.DrawText("繁體中文", (int) (vLC.x + 50), (int) (vLC.y + 123), 300, 53, new Vector3(1, 1, 2), Color.black, PubF.gDefaultColor, 4);
		this.ButSimChinese = DrawF.Draw_NewButtonDown(1, (int) (vLC.x + 50), (int) (vLC.y + 203), 300, this.lMDSimChinese);
		DrawF.DrawText("简体中文", (int) (vLC.x + 50), (int) (vLC.y + 203), 300, 53, new Vector3(1, 1, 2), Color.black, PubF.gDefaultColor, 4);
	}
	
	/// <summary>
	/// Shows the girl at PubF.gGirlNo with her profile text and the Prev, Next and OK buttons.
	/// </summary>
	public virtual void Draw_SelectGirl()
	{
		string GirlName = string.Empty;
		string GirlNation = string.Empty;
		string GirlBirth = string.Empty;
		string GirlConstellation = string.Empty;
		string GirlBloodType = string.Empty;
		int girlIdx = 0;
		// The profile is one "/"-separated string; fields 0 to 4 are read in order as name,
		// nation, birth, constellation and blood type.
		UnityScript.Lang.Array strGirl = PubF.getData2(TxtF.Login_GirlInfo[PubF.gGirlNo], "/");
		object tempVar = PubF.ArrayStr(strGirl, girlIdx, false);
		// ArrayStr returns an object, so a value that is not already a string is coerced through
		// the Boo runtime before it is shown.
		GirlName = (string) (!(tempVar is string) ? ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(tempVar, typeof(string))) : ((string) tempVar));
		girlIdx++;
		object tempVar_ = PubF.ArrayStr(strGirl, girlIdx, false);
		GirlNation = (string) (!(tempVar_ is string) ? ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(tempVar_, typeof(string))) : ((string) tempVar_));
		girlIdx++;
		object tempVar_2 = PubF.ArrayStr(strGirl, girlIdx, false);
		GirlBirth = (string) (!(tempVar_2 is string) ? ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(tempVar_2, typeof(string))) : ((string) tempVar_2));
		girlIdx++;
		object tempVar_3 = PubF.ArrayStr(strGirl, girlIdx, false);
		GirlConstellation = (string) (!(tempVar_3 is string) ? ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(tempVar_3, typeof(string))) : ((string) tempVar_3));
		girlIdx++;
		object tempVar_4 = PubF.ArrayStr(strGirl, girlIdx, false);
		GirlBloodType = (string) (!(tempVar_4 is string) ? ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(tempVar_4, typeof(string))) : ((string) tempVar_4));
		girlIdx++;
		DrawF.Draw_Dark_BG();
		Vector4 vLC = DrawF.Draw_NewBox(1, 800, 450, true, TxtF.Login_SelectGirl);
		this.ButSelectGirlClose = PubF.ARect((int) vLC.z, (int) vLC.w, 46, 46);
		DrawF.Draw_NewBox(2, (int) (vLC.x + 30), (int) (vLC.y + 70), 260, 270, false);
		DrawF.DrawSimpleTexture(this.TexGirl[PubF.gGirlNo], (int) (vLC.x + 40), (int) (vLC.y + 98), 240, 240);
		PubF.Draw_New_HeaderDetail(2, (int) (vLC.x + 310), (int) (vLC.y + 77), 160, 300, false);
		DrawF.DrawText(TxtF.Login_GirlName, (int) (vLC.x + 310), (int) (vLC.y + 77), 160, 46, new Vector3(1, 1, 0), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawText(GirlName, (int) (vLC.x + 470), (int) (vLC.y + 77), 300, 46, new Vector3(1, 1, 0), Color.black, PubF.gDefaultColor, 4);
		PubF.Draw_New_HeaderDetail(2, (int) (vLC.x + 310), (int) (vLC.y + 129), 160, 300, false);
		DrawF.DrawText(TxtF.Login_GirlNation, (int) (vLC.x + 310), (int) (vLC.y + 129), 160, 46, new Vector3(1, 1, 0), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawText(GirlNation, (int) (vLC.x + 470), (int) (vLC.y + 129), 300, 46, new Vector3(1, 1, 0), Color.black, PubF.gDefaultColor, 4);
		PubF.Draw_New_HeaderDetail(2, (int) (vLC.x + 310), (int) (vLC.y + 181), 160, 300, false);
		DrawF.DrawText(TxtF.Login_GirlBirth, (int) (vLC.x + 310), (int) (vLC.y + 181), 160, 46, new Vector3(1, 1, 0), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawText(GirlBirth, (int) (vLC.x + 470), (int) (vLC.y + 181), 300, 46, new Vector3(1, 1, 0), Color.black, PubF.gDefaultColor, 4);
		PubF.Draw_New_HeaderDetail(2, (int) (vLC.x + 310), (int) (vLC.y + 233), 160, 300, false);
		DrawF.DrawText(TxtF.Login_GirlConstellation, (int) (vLC.x + 310), (int) (vLC.y + 233), 160, 46, new Vector3(1, 1, 0), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawText(GirlConstellation, (int) (vLC.x + 470), (int) (vLC.y + 233), 300, 46, new Vector3(1, 1, 0), Color.black, PubF.gDefaultColor, 4);
		PubF.Draw_New_HeaderDetail(2, (int) (vLC.x + 310), (int) (vLC.y + 285), 160, 300, false);
		DrawF.DrawText(TxtF.Login_Girlblood, (int) (vLC.x + 310), (int) (vLC.y + 285), 160, 46, new Vector3(1, 1, 0), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawText(GirlBloodType, (int) (vLC.x + 470), (int) (vLC.y + 285), 300, 46, new Vector3(1, 1, 0), Color.black, PubF.gDefaultColor, 4);
		// The counter shows the position within girls 2 to 6: gGirlNo 2 shows "1/5" and gGirlNo 6
		// shows "5/5", since Length 7 minus 2 gives 5.
		DrawF.Draw_NewBar(2, (int) (vLC.x + 90), (int) (vLC.y + 350), 140, 46, (PubF.CStr(PubF.gGirlNo - 1)+"/")+PubF.CStr(this.TexGirl.Length - 2), 4);
		this.ButSelectGirlPrev = DrawF.DrawButtonDown(PubF.TexPT_btn_left, (int) (vLC.x + 40), (int) (vLC.y + 352), this.lMDSelectGirlPrev);
		this.ButSelectGirlNext = DrawF.DrawButtonDown(PubF.TexPT_btn_right, (int) (vLC.x + 238), (int) (vLC.y + 352), this.lMDSelectGirlNext);
		this.ButSelectGirlOK = DrawF.DrawButtonDown(PubF.TexPT_btn_yes, (int) (vLC.x + 690), (int) (vLC.y + 380), this.lMDSelectGirlOK);
	}
	
	/// <summary>
	/// Name entry panel; the text box writes straight into PubF.gUserName on each pass, and the
	/// confirm handler validates it.
	/// </summary>
	public virtual void Draw_InputName()
	{
		DrawF.Draw_Dark_BG();
		Vector4 vLC = DrawF.Draw_NewBox(3, 340, 100, 600, 200, true);
		this.ButCloseInputName = PubF.ARect((int) vLC.z, (int) vLC.w, 46, 46);
		PubF.Draw_New_HeaderDetail(2, (int) (vLC.x + 30), (int) (vLC.y + 60), 200, 330, false);
		DrawF.DrawText(TxtF.User_Name, (int) (vLC.x + 30), (int) (vLC.y + 60), 200, 46, new Vector3(1, 1, 0), Color.white, PubF.gDefaultColor, 4);
		PubF.gUserName = DrawF.InputText(PubF.gUserName, (int) (vLC.x + 240), (int) (vLC.y + 60), 270, 46, new Vector3(1, 1, 0), 30, Color.black, PubF.gDefaultColor, 3, false);
		this.ButConfirmInputName = DrawF.DrawButtonDown(PubF.TexPT_btn_yes, (int) (vLC.x + 490), (int) (vLC.y + 130), this.lMDConfirmInputName);
		// The random-name dice appears only for gLang 1 or 3, the two Chinese options, and the
		// same test guards its release handler.
		if (PubF.gLang == 1 || PubF.gLang == 3)
		{
			this.ButRandomName = DrawF.DrawButtonDown(this.TexLG_btn_random_dice, (int) (vLC.x + 515), (int) (vLC.y + 64), this.lMDRandomName);
		}
	}
	
	/// <summary>
	/// Recovery panel; its close button doubles as Cancel, and the two text boxes feed
	/// gRecoverUserID and gRecoverUserPWD for PrepareRecover.
	/// </summary>
	public virtual void Draw_Recover()
	{
		DrawF.Draw_Dark_BG();
		Vector4 vLC = DrawF.Draw_NewBox(1, 340, 100, 600, 280, true, TxtF.User_Recover);
		this.ButRecoverCancel = PubF.ARect((int) vLC.z, (int) vLC.w, 46, 46);
		PubF.Draw_New_HeaderDetail(2, (int) (vLC.x + 30), (int) (vLC.y + 80), 200, 340, false);
		DrawF.DrawText(TxtF.User_ID, (int) (vLC.x + 30), (int) (vLC.y + 80), 200, 46, new Vector3(1, 1, 0), Color.white, PubF.gDefaultColor, 4);
		gRecoverUserID = DrawF.InputText(gRecoverUserID, (int) (vLC.x + 240), (int) (vLC.y + 80), 320, 46, new Vector3(1, 1, 0), 30, Color.black, PubF.gDefaultColor, 3, false);
		PubF.Draw_New_HeaderDetail(2, (int) (vLC.x + 30), (int) (vLC.y + 140), 200, 340, false);
		DrawF.DrawText(TxtF.User_Password, (int) (vLC.x + 30), (int) (vLC.y + 140), 200, 46, new Vector3(1, 1, 0), Color.white, PubF.gDefaultColor, 4);
		gRecoverUserPWD = DrawF.InputText(gRecoverUserPWD, (int) (vLC.x + 240), (int) (vLC.y + 140), 320, 46, new Vector3(1, 1, 0), 30, Color.black, PubF.gDefaultColor, 3, false);
		this.ButRecoverConfirm = DrawF.DrawButtonDown(PubF.TexPT_btn_yes, (int) (vLC.x + 490), (int) (vLC.y + 210), this.lMDRecoverConfirm);
	}
	
	/// <summary>
	/// One hemisphere image shows the current region, chosen by PubF.gUserRegion, and taps on its
	/// upper or lower half pick north or south.
	/// </summary>
	public virtual void Draw_SelectRegion()
	{
		DrawF.Draw_Dark_BG();
		Vector4 vLC = DrawF.Draw_NewBox(2, 615, 400, true);
		this.ButRegion_Close = PubF.ARect((int) vLC.z, (int) vLC.w, 46, 46);
		if (PubF.gUserRegion == 1)
		{
			DrawF.DrawButtonDown(this.Texhemisphere_north, (int) (vLC.x + 10), (int) (vLC.y + 10), this.lMDRegion_North);
		}
		else
		{
			DrawF.DrawButtonDown(this.Texhemisphere_south, (int) (vLC.x + 10), (int) (vLC.y + 10), this.lMDRegion_South);
		}
		// The two rectangles split the 595-wide image at y + 166, so the upper 156 pixels pick
		// north (region 1) and the lower 156 pick south (region 2).
		this.ButRegion_North = PubF.ARect((int) (vLC.x + 10), (int) (vLC.y + 10), 595, 156);
		this.ButRegion_South = PubF.ARect((int) (vLC.x + 10), (int) (vLC.y + 166), 595, 156);
		this.ButRegion_Confirm = DrawF.DrawButtonDown(PubF.TexPT_btn_yes, (int) (vLC.x + 515), (int) (vLC.y + 335), this.lMDRegion_Confirm);
	}
	
	/// <summary>
	/// Handles a release on the active panel; every branch that acts sets isPress, so later tests
	/// in the same pass are skipped.
	/// </summary>
	public virtual void MouseUp()
	{
		this.lPressPos = ControlF.MouseUpEvent();
		this.isPress = false;
		if (gLoginScreen == 0)
		{
			// Recovery needs a language, so with gLang still 0 the player goes to language choice
			// first, and SelectLang then sends them on to screen 2 because gRecoverProcess is set.
			if (!this.isPress && ControlF.isMouseUp(this.ButRecover, this.lPressPos.x, this.lPressPos.y))
			{
				gRecoverProcess = true;
				if (PubF.gLang == 0)
				{
					gLoginScreen = 1;
				}
				else
				{
					gLoginScreen = 2;
				}
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				this.isPress = true;
			}
			// Start reloads the saved settings: with no saved ID or password it opens language
			// choice, otherwise getSetting logs in at once.
			if (!this.isPress && ControlF.isMouseUp(this.ButStart, this.lPressPos.x, this.lPressPos.y))
			{
				gRecoverProcess = false;
				this.getSetting();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				this.isPress = true;
			}
		}
		else
		{
			// Each language choice stores its gLang code before SelectLang, which reloads the text
			// for that code.
			if (gLoginScreen == 1)
			{
				if (!this.isPress && ControlF.isMouseUp(this.ButChinese, this.lPressPos.x, this.lPressPos.y))
				{
					PubF.gLang = 1;
					this.SelectLang();
					SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
					this.isPress = true;
				}
				if (!this.isPress && ControlF.isMouseUp(this.ButEnglish, this.lPressPos.x, this.lPressPos.y))
				{
					PubF.gLang = 2;
					this.SelectLang();
					SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
					this.isPress = true;
				}
				if (!this.isPress && ControlF.isMouseUp(this.ButSimChinese, this.lPressPos.x, this.lPressPos.y))
				{
					PubF.gLang = 3;
					this.SelectLang();
					SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
					this.isPress = true;
				}
				if (!this.isPress && ControlF.isMouseUp(this.ButLanguageClose, this.lPressPos.x, this.lPressPos.y))
				{
					gLoginScreen = 0;
					SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
					this.isPress = true;
				}
			}
			else
			{
				if (gLoginScreen == 2)
				{
					// Confirm only sends the request if PrepareRecover's checks pass; Cancel
					// clears both fields so they start empty next time.
					if (!this.isPress && ControlF.isMouseUp(this.ButRecoverConfirm, this.lPressPos.x, this.lPressPos.y))
					{
						this.PrepareRecover();
						SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
						this.isPress = true;
					}
					if (!this.isPress && ControlF.isMouseUp(this.ButRecoverCancel, this.lPressPos.x, this.lPressPos.y))
					{
						gRecoverUserID = string.Empty;
						gRecoverUserPWD = string.Empty;
						gLoginScreen = 0;
						SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
						this.isPress = true;
					}
				}
				else
				{
					if (gLoginScreen == 3)
					{
						if (!this.isPress && ControlF.isMouseUp(this.ButConfirmInputName, this.lPressPos.x, this.lPressPos.y))
						{
							// Validation runs in order, length first and then characters; only a
							// name passing both opens the yes/no box, whose answer
							// CheckMsgBoxResult handles.
							if (!LangF.CheckUserNameValid(PubF.gUserName))
							{
								MsgBoxF.Start_MsgBox(TxtF.getMsg("Login_UserNameTooLong"), 1);
							}
							else
							{
								if (!PubF.CheckInvalidChar(PubF.gUserName))
								{
									MsgBoxF.Start_MsgBox(TxtF.getMsg("InputCode_Invalid"), 1);
								}
								else
								{
									this.lConfirmInputName = true;
									MsgBoxF.Start_MsgBox(TxtF.getMsg("Sys_ConfirmInputName"), 2);
								}
							}
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
							this.isPress = true;
						}
						if (!this.isPress && ControlF.isMouseUp(this.ButCloseInputName, this.lPressPos.x, this.lPressPos.y))
						{
							gLoginScreen = 0;
							SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
							this.isPress = true;
						}
						// Guarded by the same language test as Draw_InputName, so a stale
						// ButRandomName rectangle is ignored when the dice is hidden.
						if (!this.isPress)
						{
							if (PubF.gLang == 1 || PubF.gLang == 3)
							{
								if (ControlF.isMouseUp(this.ButRandomName, this.lPressPos.x, this.lPressPos.y))
								{
									this.RandomName();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									this.isPress = true;
								}
							}
						}
					}
					else
					{
						if (gLoginScreen == 4)
						{
							if (!this.isPress && ControlF.isMouseUp(this.ButSelectGirlClose, this.lPressPos.x, this.lPressPos.y))
							{
								gLoginScreen = 0;
								SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
								this.isPress = true;
							}
							if (!this.isPress && ControlF.isMouseUp(this.ButSelectGirlOK, this.lPressPos.x, this.lPressPos.y))
							{
								// OK loads the chosen girl and moves on to name entry.
								PubF.LoadGirl();
								gLoginScreen = 3;
								SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
								this.isPress = true;
							}
							if (!this.isPress)
							{
								// Paging keeps gGirlNo between 2 and TexGirl.Length - 1, so 2 to 6
								// with seven slots; Prev is ignored at 2 and Next at 6.
								if (PubF.gGirlNo > 2)
								{
									if (ControlF.isMouseUp(this.ButSelectGirlPrev, this.lPressPos.x, this.lPressPos.y))
									{
										PubF.gGirlNo--;
										SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
										this.isPress = true;
									}
								}
							}
							if (!this.isPress)
							{
								if (PubF.gGirlNo < this.TexGirl.Length - 1)
								{
									if (ControlF.isMouseUp(this.ButSelectGirlNext, this.lPressPos.x, this.lPressPos.y))
									{
										PubF.gGirlNo++;
										SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
										this.isPress = true;
									}
								}
							}
						}
						else
						{
							if (gLoginScreen == 5)
							{
								// Confirm goes on to girl choice, and north or south only change
								// PubF.gUserRegion, which the next draw reflects.
								if (!this.isPress && ControlF.isMouseUp(this.ButRegion_Confirm, this.lPressPos.x, this.lPressPos.y))
								{
									gLoginScreen = 4;
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									this.isPress = true;
								}
								if (!this.isPress && ControlF.isMouseUp(this.ButRegion_Close, this.lPressPos.x, this.lPressPos.y))
								{
									gLoginScreen = 0;
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									this.isPress = true;
								}
								if (!this.isPress && ControlF.isMouseUp(this.ButRegion_North, this.lPressPos.x, this.lPressPos.y))
								{
									PubF.gUserRegion = 1;
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									this.isPress = true;
								}
								if (!this.isPress && ControlF.isMouseUp(this.ButRegion_South, this.lPressPos.x, this.lPressPos.y))
								{
									PubF.gUserRegion = 2;
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									this.isPress = true;
								}
							}
						}
					}
				}
			}
		}
		// A release not taken by any button starts the ripple effect at the release point with an
		// interval of 250.
		if (!this.isPress && ControlF.isMouseUp(PubF.ButWater, this.lPressPos.x, this.lPressPos.y))
		{
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int) this.lPressPos.x;
			PubF.gWaterTop = (int) this.lPressPos.y;
			this.isPress = true;
		}
	}
	
	/// <summary>
	/// Refreshes the pressed flags for the active screen's buttons from the current pointer
	/// position; the next draw uses them to show the pressed image.
	/// </summary>
	public virtual void MouseDown()
	{
		this.lPressPos = ControlF.MouseDownEvent();
		if (gLoginScreen == 0)
		{
			this.lMDRecover = ControlF.isMouseDown(this.ButRecover, this.lPressPos.x, this.lPressPos.y);
		}
		else
		{
			if (gLoginScreen == 1)
			{
				this.lMDChinese = ControlF.isMouseDown(this.ButChinese, this.lPressPos.x, this.lPressPos.y);
				this.lMDEnglish = ControlF.isMouseDown(this.ButEnglish, this.lPressPos.x, this.lPressPos.y);
				this.lMDSimChinese = ControlF.isMouseDown(this.ButSimChinese, this.lPressPos.x, this.lPressPos.y);
			}
			else
			{
				if (gLoginScreen == 2)
				{
					this.lMDRecoverConfirm = ControlF.isMouseDown(this.ButRecoverConfirm, this.lPressPos.x, this.lPressPos.y);
				}
				else
				{
					if (gLoginScreen == 3)
					{
						this.lMDConfirmInputName = ControlF.isMouseDown(this.ButConfirmInputName, this.lPressPos.x, this.lPressPos.y);
						this.lMDRandomName = ControlF.isMouseDown(this.ButRandomName, this.lPressPos.x, this.lPressPos.y);
					}
					else
					{
						if (gLoginScreen == 4)
						{
							this.lMDSelectGirlPrev = ControlF.isMouseDown(this.ButSelectGirlPrev, this.lPressPos.x, this.lPressPos.y);
							this.lMDSelectGirlNext = ControlF.isMouseDown(this.ButSelectGirlNext, this.lPressPos.x, this.lPressPos.y);
							this.lMDSelectGirlOK = ControlF.isMouseDown(this.ButSelectGirlOK, this.lPressPos.x, this.lPressPos.y);
						}
						else
						{
							if (gLoginScreen == 5)
							{
								this.lMDRegion_Confirm = ControlF.isMouseDown(this.ButRegion_Confirm, this.lPressPos.x, this.lPressPos.y);
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Reads the pointer-move event once per Update, using the flag that Update sets and this
	/// method clears.
	/// </summary>
	public virtual void MouseMove()
	{
		if (ControlF.gMouseMove)
		{
			this.lPressPos = ControlF.MouseMoveEvent();
			ControlF.gMouseMove = false;
		}
	}
	
	/// <summary>
	/// Applies the chosen gLang, reloads texts and the jockey list, then moves to recovery or, for
	/// a new player, to region choice with a prompt box.
	/// </summary>
	public virtual void SelectLang()
	{
		LangF.ChangeLang();
		TxtF.Init_Language();
		JockeyF.getJockeyList();
		gLoginScreen = 5;
		if (gRecoverProcess)
		{
			gLoginScreen = 2;
		}
		else
		{
			gLoginScreen = 5;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_SelectRegion"), 1);
		}
		// Hemisphere art carries language-specific text, so both images are reloaded after the
		// language changes.
		this.Texhemisphere_north = null;
		this.Texhemisphere_south = null;
		this.Texhemisphere_north = (Texture2D)Resources.Load("hemisphere_north"+PubF.gLangStr);
		this.Texhemisphere_south = (Texture2D)Resources.Load("hemisphere_south"+PubF.gLangStr);
	}
	
	/// <summary>
	/// Marks a normal login and raises the start flag with connect type "L01"; the request itself
	/// is sent by NetProcessF.
	/// </summary>
	public virtual void LoginProc()
	{
		gRecoverProcess = false;
		NetProcessF.gNetProcessStart = true;
		NetProcessF.gConnectType = "L01";
	}
	
	/// <summary>
	/// Loads saved preferences early in Init, so the saved language, sound and ID are in place
	/// before the first draw.
	/// </summary>
	public virtual void getUserIDFromText()
	{
		// Settings are read by fixed index: 0 language, 2 display level, 3 music, 4 sound, 6 user
		// ID and 9 girl number.
		UnityScript.Lang.Array strSettings = SaveDataF.CheckNewSave();
		PubF.gLang = (int) PubF.ArrayNum(strSettings, 0);
		PubF.gDisplayLevel = (int) PubF.ArrayNum(strSettings, 2);
		SoundF.gBGMusic = (int) PubF.ArrayNum(strSettings, 3);
		SoundF.gSoundOpen = (int) PubF.ArrayNum(strSettings, 4);
		PubF.gUserID = (long) PubF.ArrayNum(strSettings, 6);
		PubF.gGirlNo = (int) PubF.ArrayNum(strSettings, 9);
		// Language 0 means none chosen yet, so the text is reloaded only when a language has been
		// saved.
		if (PubF.gLang != 0)
		{
			LangF.ChangeLang();
			TxtF.Init_Language();
			JockeyF.getJockeyList();
		}
	}
	
	/// <summary>
	/// Reloads settings when Start is tapped and decides between the new-player flow and an
	/// immediate login.
	/// </summary>
	public virtual void getSetting()
	{
		bool gLogonFB = false;
		// Index 8 holds the password, 10 to 14 fill EtceteraF.gSchID slots 1 to 5, and 15 holds
		// the message update time.
		UnityScript.Lang.Array strSettings = SaveDataF.CheckNewSave();
		PubF.gLang = (int) PubF.ArrayNum(strSettings, 0);
		PubF.gUserID = (long) PubF.ArrayNum(strSettings, 6);
		object tempVar = PubF.ArrayStr(strSettings, 8, false);
		PubF.gPWD = (string) (!(tempVar is string) ? ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(tempVar, typeof(string))) : ((string) tempVar));
		EtceteraF.gSchID[1] = (int) PubF.ArrayNum(strSettings, 10);
		EtceteraF.gSchID[2] = (int) PubF.ArrayNum(strSettings, 11);
		EtceteraF.gSchID[3] = (int) PubF.ArrayNum(strSettings, 12);
		EtceteraF.gSchID[4] = (int) PubF.ArrayNum(strSettings, 13);
		EtceteraF.gSchID[5] = (int) PubF.ArrayNum(strSettings, 14);
		object tempVar_ = PubF.ArrayStr(strSettings, 15, false);
		PubF.gMsgUpdateTime = (string) (!(tempVar_ is string) ? ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(tempVar_, typeof(string))) : ((string) tempVar_));
		Debug.Log("PubF.gLang="+PubF.gLang.ToString());
		Debug.Log("PubF.gUserID="+PubF.gUserID.ToString());
		// A zero ID or empty password counts as no account: music and sound are switched on, girl
		// 2 is preselected and language choice opens.
		if ((int) PubF.gUserID == 0 || PubF.gPWD == string.Empty)
		{
			SoundF.gBGMusic = 1;
			SoundF.gSoundOpen = 1;
			PubF.gUserID = 0;
			PubF.gPWD = string.Empty;
			PubF.gGirlNo = 2;
			gLoginScreen = 1;
		}
		else
		{
			// For a saved account, the remaining fields are reloaded and the language, jockey list
			// and girl are applied before LoginProc runs.
			PubF.gDisplayLevel = (int) PubF.ArrayNum(strSettings, 2);
			SoundF.gBGMusic = (int) PubF.ArrayNum(strSettings, 3);
			SoundF.gSoundOpen = (int) PubF.ArrayNum(strSettings, 4);
			PubF.gUserID = (long) PubF.ArrayNum(strSettings, 6);
			object tempVar_2 = PubF.ArrayStr(strSettings, 8, false);
			PubF.gPWD = (string) (!(tempVar_2 is string) ? ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(tempVar_2, typeof(string))) : ((string) tempVar_2));
			PubF.gGirlNo = (int) PubF.ArrayNum(strSettings, 9);
			LangF.ChangeLang();
			TxtF.Init_Language();
			JockeyF.getJockeyList();
			PubF.LoadGirl();
			gLogonFB = true;
		}
		if (gLogonFB)
		{
			this.LoginProc();
		}
	}
	
	/// <summary>
	/// Builds a three-character name from the jockey list for the Chinese languages and clears the
	/// name otherwise.
	/// </summary>
	public virtual void RandomName()
	{
		Debug.Log("PubF.gLang="+PubF.gLang.ToString());
		if (PubF.gLang == 1 || PubF.gLang == 3)
		{
			int JockeyIndex = 0;
			// The +1 keeps index 0 out of the picks; with 11 names, Int(10 * Rnd()) + 1 gives an
			// index from 1 to 10 for Rnd values from 0 up to but not including 1.
			JockeyIndex = (int) (PubF.Int((JockeyF.gJOCName.Length - 1) * PubF.Rnd()) + 1);
			// The name joins the first character of one pick, the second character of another and
			// the last character of a third.
			PubF.gUserName = PubF.Left(JockeyF.gJOCName[JockeyIndex], 1);
			JockeyIndex = (int) (PubF.Int((JockeyF.gJOCName.Length - 1) * PubF.Rnd()) + 1);
			PubF.gUserName = PubF.gUserName+PubF.Mid(JockeyF.gJOCName[JockeyIndex], 2, 1);
			JockeyIndex = (int) (PubF.Int((JockeyF.gJOCName.Length - 1) * PubF.Rnd()) + 1);
			PubF.gUserName = PubF.gUserName+PubF.Right(JockeyF.gJOCName[JockeyIndex], 1);
		}
		else
		{
			PubF.gUserName = string.Empty;
		}
	}
	
	/// <summary>
	/// Checks run in order, ID length, ID format, then password; the first failure shows its
	/// message and the later checks are skipped.
	/// </summary>
	public virtual void PrepareRecover()
	{
		bool OrigVal = true;
		if (PubF.Len(gRecoverUserID) != 9)
		{
			OrigVal = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_IDError"), 1);
		}
		else
		{
			if (!PubF.CheckMemberID(gRecoverUserID))
			{
				OrigVal = false;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_IDError"), 1);
			}
			else
			{
				if (!PubF.CheckPassword(gRecoverUserPWD))
				{
					OrigVal = false;
					MsgBoxF.Start_MsgBox(TxtF.getMsg("User_InputPasswordError"), 1);
				}
			}
		}
		// On success, recovery sends the same "L01" request as a normal login, with
		// gRecoverProcess left true to mark it as recovery.
		if (OrigVal == true)
		{
			gRecoverProcess = true;
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "L01";
		}
	}
}
