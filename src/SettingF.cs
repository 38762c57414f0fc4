/*
 * Runs the settings screen: each OnGUI pass draws the background and panel, acts on finished
 * message boxes, and then handles pointer input, which stops while a system process is running.
 * Button rectangles are written by Draw_Main and read by MouseDown and MouseUp in the same pass,
 * so drawing has to happen before input is checked. Toggles change shared sound and display
 * globals at once, and Back_Process saves them on leaving. Account reset goes through two message
 * boxes in turn, tracked by the lResetAccount and lResetConfirm flags and read in
 * CheckMsgBoxResult. Reset_Variable is static and clears cached data held by many other classes.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class SettingF : MonoBehaviour
{
	/// <summary>
	/// Last pointer position from the most recent move, down or up event; each input handler
	/// overwrites it.
	/// </summary>
	public Vector2 lPressPos;
	/// <summary>
	/// Cleared at the start of MouseUp and set by the first button that matches, so at most one
	/// button acts per release.
	/// </summary>
	public bool isPress;
	/// <summary>
	/// Sub-screen index; only screen 0 exists here, and it gates every button except the shared
	/// ButWater area.
	/// </summary>
	public int lSettingScreen;
	/// <summary>
	/// Set by any toggle so that Back_Process knows whether to persist settings.
	/// </summary>
	public bool lSettingChange;
	public Rect ButBack;
	public Rect ButExit;
	public Rect ButHelp;
	public Rect ButService;
	public Rect ButReset;
	public Rect ButBGMusic;
	public Rect ButSound;
	public Rect ButGraphic;
	/// <summary>
	/// Pressed-state flags set in MouseDown; Draw_Main passes them to DrawButtonDown to draw the
	/// pressed look.
	/// </summary>
	public bool lMDBack;
	public bool lMDExit;
	public bool lMDHelp;
	public bool lMDService;
	public bool lMDReset;
	public Texture2D TexPT_BG;
	public Texture2D TexST_btn_exit;
	public Texture2D TexST_btn_hd_sd;
	public Texture2D TexST_btn_hd_dark;
	public Texture2D TexST_btn_sd_dark;
	public Texture2D TexST_btn_off_on;
	public Texture2D TexST_btn_off_dark;
	public Texture2D TexST_btn_on_dark;
	/// <summary>
	/// Set when the first reset prompt opens; CheckMsgBoxResult reads it once that dialog closes.
	/// </summary>
	public bool lResetAccount;
	/// <summary>
	/// Set when the second reset prompt opens; the account is wiped only if this prompt is answered
	/// with result 1 too.
	/// </summary>
	public bool lResetConfirm;
	/// <summary>
	/// Set by Back_Process when the display level changed; once the notice closes, the scene
	/// returns to index 0.
	/// </summary>
	public bool lConfirmRestart;
	/// <summary>
	/// Display level captured in Init, compared in Back_Process to decide whether a restart notice
	/// is needed.
	/// </summary>
	public int lOldDisplayLevel;
	/// <summary>
	/// Quit countdown in milliseconds, starting at 1000 from the constructor.
	/// </summary>
	public int lQuitGameSec;
	public bool lQuitGame;
	public virtual void Start()
	{
		Init();
	}

	public virtual void Init()
	{
		// Also loads the textures and snapshots the display level; that snapshot must be taken
		// before any toggle changes PubF.gDisplayLevel.
		SoundF.Prepare_AudioChannel(1);
		Init_Button();
		LoadPrivateTexture();
		lOldDisplayLevel = PubF.gDisplayLevel;
	}

	public virtual void Init_Button()
	{
		// Clears leftover input state from the previous scene and allows a single pointer only, so
		// only one touch drives the buttons.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
	}

	public virtual void LoadPrivateTexture()
	{
		TexPT_BG = (Texture2D)Resources.Load("LC_main_bg");
		// The exit button image is language-specific: its resource name is "ST_btn_exit" followed
		// by PubF.gLangStr.
		TexST_btn_exit = (Texture2D)Resources.Load(RuntimeServices.op_Addition("ST_btn_exit", PubF.gLangStr));
		TexST_btn_hd_sd = (Texture2D)Resources.Load("ST_btn_hd_sd");
		TexST_btn_hd_dark = (Texture2D)Resources.Load("ST_btn_hd_dark");
		TexST_btn_sd_dark = (Texture2D)Resources.Load("ST_btn_sd_dark");
		TexST_btn_off_on = (Texture2D)Resources.Load("ST_btn_off_on");
		TexST_btn_off_dark = (Texture2D)Resources.Load("ST_btn_off_dark");
		TexST_btn_on_dark = (Texture2D)Resources.Load("ST_btn_on_dark");
	}

	public virtual void Update()
	{
		// Re-armed every frame; MouseMove consumes it, so the move position is read at most once
		// between Update calls.
		ControlF.gMouseMove = true;
	}

	public virtual void OnGUI()
	{
		// Milliseconds since the last frame, stored globally for the countdown below and for other
		// shared code.
		PubF.gTimeElapsed = Time.deltaTime * 1000f;
		PubF.CheckSystemProcess();
		Draw_BG();
		Draw_Main();
		PubF.Draw_PublicBox(PubF.gDefaultColor);
		CheckMsgBoxResult();
		if(!PubF.gSystemProcessing && lQuitGame)
		{
			// Counts down by the elapsed time, truncated to int; for example 1000 - 16.7 becomes
			// 983. The app quits once it reaches zero or below.
			lQuitGameSec = (int)(lQuitGameSec - PubF.gTimeElapsed);
			if(lQuitGameSec <= 0)
			{
				Application.Quit();
			}
		}
		// Input is ignored while a system process runs, so button flags and prompts cannot change
		// underneath it.
		if(!PubF.gSystemProcessing)
		{
			MouseMove();
			MouseDown();
			MouseUp();
		}
	}

	public virtual void CheckMsgBoxResult()
	{
		// A pending connection retry is run every GUI pass, whatever this screen's state.
		if(NetProcessF.gConnectRetry)
		{
			NetProcessF.ConnectionRetry();
		}
		// A mode of 0 is taken as the dialog having closed; the flag is cleared whatever the
		// answer, so a result other than 1 ends the reset.
		if(lResetAccount && MsgBoxF.gMessageMode == 0)
		{
			if(MsgBoxF.gMessageResult == 1)
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Setting_ConfirmReset"), 2);
				lResetConfirm = true;
			}
			lResetAccount = false;
		}
		if(lResetConfirm && MsgBoxF.gMessageMode == 0)
		{
			if(MsgBoxF.gMessageResult == 1)
			{
				// Clears in-memory caches, deletes all saved data, then returns to scene 0.
				Reset_Variable();
				SaveDataF.DeleteAll();
				LoadingBoxF.BackScene(0);
			}
			lResetConfirm = false;
		}
		if(lConfirmRestart && MsgBoxF.gMessageMode == 0)
		{
			LoadingBoxF.BackScene(0);
			lConfirmRestart = false;
		}
	}

	public virtual void Draw_BG()
	{
		DrawF.DrawSimpleTexture(TexPT_BG, 0, 0);
		PubF.Draw_TopBar(3, true, 1, RaceF.gRAIGroup, RaceF.gRAIRacNo);
	}

	public virtual void Draw_Main()
	{
		ButBack = DrawF.DrawButtonDown(PubF.TexPT_backButton2, (int)PubF.gLButton1.xMin, (int)PubF.gLButton1.yMin, lMDBack);
		ButExit = DrawF.DrawButtonDown(TexST_btn_exit, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDExit);
		// Panel origin comes back in v4. Rows start 20 px inside it and are spaced 55 px apart,
		// with a 70 px gap before the button row; for example y0, y0+55, y0+110, y0+165, then the
		// buttons at y0+235.
		Vector4 v4 = DrawF.Draw_NewBox(21, 594, 330, false, string.Empty, false);
		int x = (int)(v4.x + 20);
		int y = (int)(v4.y + 20);
		PubF.Draw_New_HeaderDetail(2, x, y, 200, 350, false);
		DrawF.DrawText(TxtF.Setting_SysTime, x, y, 200, 46, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 4);
		// Local time plus the server offset in seconds, formatted by DateToStr; only its rightmost
		// 14 characters are kept.
		DrawF.DrawText(RuntimeServices.op_Addition("HKT : ", PubF.Right(PubF.DateToStr(DateTime.Now.AddSeconds((double)NetProcessF.gServerDiffSec)), 14)), x + 200, y, 350, 46, new Vector3(1f, 1f, 0f), new Color(0.3f, 0.3f, 0.3f), PubF.gDefaultColor, 4);
		y = y + 55;
		PubF.Draw_New_HeaderDetail(2, x, y, 200, 350, false);
		DrawF.DrawText(TxtF.Setting_BackMusic, x, y, 200, 46, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawSimpleTexture(TexST_btn_off_on, x + 305, y + 2);
		// The hit area is the whole two-state image. A dark overlay on the left half (x+305) marks
		// value 1, and on the right half (x+375) any other value.
		ButBGMusic = PubF.ARect(x + 305, y + 2, TexST_btn_off_on.width, TexST_btn_off_on.height);
		if(SoundF.gBGMusic == 1)
		{
			DrawF.DrawSimpleTexture(TexST_btn_off_dark, x + 305, y + 2);
		}
		else
		{
			DrawF.DrawSimpleTexture(TexST_btn_on_dark, x + 375, y + 2);
		}
		y = y + 55;
		PubF.Draw_New_HeaderDetail(2, x, y, 200, 350, false);
		DrawF.DrawText(TxtF.Setting_Sound, x, y, 200, 46, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawSimpleTexture(TexST_btn_off_on, x + 305, y + 2);
		ButSound = PubF.ARect(x + 305, y + 2, TexST_btn_off_on.width, TexST_btn_off_on.height);
		if(SoundF.gSoundOpen == 1)
		{
			DrawF.DrawSimpleTexture(TexST_btn_off_dark, x + 305, y + 2);
		}
		else
		{
			DrawF.DrawSimpleTexture(TexST_btn_on_dark, x + 375, y + 2);
		}
		y = y + 55;
		PubF.Draw_New_HeaderDetail(2, x, y, 200, 350, false);
		DrawF.DrawText(TxtF.Setting_Graphic, x, y, 200, 46, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawSimpleTexture(TexST_btn_hd_sd, x + 305, y + 2);
		ButGraphic = PubF.ARect(x + 305, y + 2, TexST_btn_off_on.width, TexST_btn_off_on.height);
		if(PubF.gDisplayLevel == 1)
		{
			DrawF.DrawSimpleTexture(TexST_btn_sd_dark, x + 375, y + 2);
		}
		else
		{
			DrawF.DrawSimpleTexture(TexST_btn_hd_dark, x + 305, y + 2);
		}
		y = y + 70;
		// Draw_NewButtonDown returns the rectangle it drew, and MouseDown and MouseUp test the
		// pointer against it.
		ButService = DrawF.Draw_NewButtonDown(2, x, y, 260, lMDService);
		DrawF.DrawText(TxtF.Setting_ServiceAgree, x, y, 260, 53, new Vector3(1f, 1f, 0f), new Color(0.3f, 0.3f, 0.3f), PubF.gDefaultColor, 4);
		ButReset = DrawF.Draw_NewButtonDown(2, x + 290, y, 260, lMDReset);
		DrawF.DrawText(TxtF.Setting_ResetAccount, x + 290, y, 260, 53, new Vector3(1f, 1f, 0f), new Color(0.3f, 0.3f, 0.3f), PubF.gDefaultColor, 4);
	}

	public virtual void MouseUp()
	{
		// Position of the release event. isPress is reset so that the chain of checks below can
		// pick one handler, with earlier checks taking priority.
		lPressPos = ControlF.MouseUpEvent();
		isPress = false;
		if(lSettingScreen == 0)
		{
			if(isPress == false && ControlF.isMouseUp(PubF.ButAddActionPoint, lPressPos.x, lPressPos.y))
			{
				RecoverAPF.Start_RecoverAP();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if(isPress == false && ControlF.isMouseUp(PubF.ButAddCredits, lPressPos.x, lPressPos.y))
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if(isPress == false && ControlF.isMouseUp(PubF.ButAddCoin, lPressPos.x, lPressPos.y))
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if(isPress == false && ControlF.isMouseUp(ButBack, lPressPos.x, lPressPos.y))
			{
				Back_Process();
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if(isPress == false && ControlF.isMouseUp(ButExit, lPressPos.x, lPressPos.y))
			{
				Application.Quit();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			// Only works when PubF.gAllowUserRecover is set; it plays a sound and marks the
			// release as handled.
			if(isPress == false && PubF.gAllowUserRecover && ControlF.isMouseUp(ButHelp, lPressPos.x, lPressPos.y))
			{
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if(isPress == false && ControlF.isMouseUp(ButService, lPressPos.x, lPressPos.y))
			{
				EtceteraF.ShowWeb(LangF.gServerAgreementLink);
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if(isPress == false && ControlF.isMouseUp(ButReset, lPressPos.x, lPressPos.y))
			{
				// Opens the first confirmation; the rest of the reset flow continues in
				// CheckMsgBoxResult.
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Setting_Reset"), 2);
				lResetAccount = true;
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if(isPress == false && ControlF.isMouseUp(ButBGMusic, lPressPos.x, lPressPos.y))
			{
				lSettingChange = true;
				// Flips between 1 and anything else; a value other than 1 becomes 1.
				if(SoundF.gBGMusic == 1)
				{
					SoundF.gBGMusic = 0;
				}
				else
				{
					SoundF.gBGMusic = 1;
				}
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if(isPress == false && ControlF.isMouseUp(ButSound, lPressPos.x, lPressPos.y))
			{
				lSettingChange = true;
				if(SoundF.gSoundOpen == 1)
				{
					SoundF.gSoundOpen = 0;
				}
				else
				{
					SoundF.gSoundOpen = 1;
				}
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if(isPress == false && ControlF.isMouseUp(ButGraphic, lPressPos.x, lPressPos.y))
			{
				lSettingChange = true;
				// Switching to level 1 also sets the horse texture size to 256x256; switching to 0
				// leaves those sizes as they were.
				if(PubF.gDisplayLevel == 1)
				{
					PubF.gDisplayLevel = 0;
				}
				else
				{
					PubF.gDisplayLevel = 1;
					PubF.gHorseTexWidth = 256;
					PubF.gHorseTexHeight = 256;
				}
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		// Checked on every sub-screen; it records where the release happened and sets a 250
		// interval for the shared effect state.
		if(isPress == false && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
		{
			PubF.gWaterInterval = 250f;
			PubF.gWaterLeft = (int)lPressPos.x;
			PubF.gWaterTop = (int)lPressPos.y;
			isPress = true;
		}
	}

	public virtual void MouseDown()
	{
		// Each flag is recomputed on every call, so releasing or moving off a button clears its
		// pressed look.
		lPressPos = ControlF.MouseDownEvent();
		if(lSettingScreen == 0)
		{
			lMDBack = ControlF.isMouseDown(ButBack, lPressPos.x, lPressPos.y);
			lMDExit = ControlF.isMouseDown(ButExit, lPressPos.x, lPressPos.y);
			lMDHelp = ControlF.isMouseDown(ButHelp, lPressPos.x, lPressPos.y);
			lMDService = ControlF.isMouseDown(ButService, lPressPos.x, lPressPos.y);
			lMDReset = ControlF.isMouseDown(ButReset, lPressPos.x, lPressPos.y);
		}
	}

	public virtual void MouseMove()
	{
		// Reads the move position only once per Update, because the flag is cleared here.
		if(ControlF.gMouseMove)
		{
			lPressPos = ControlF.MouseMoveEvent();
			ControlF.gMouseMove = false;
		}
	}

	/// <summary>
	/// Static so that it can run without an instance. It clears cached lists, counters and refresh
	/// markers in other classes and ends by zeroing PubF.gUserID.
	/// </summary>
	public static void Reset_Variable()
	{
		MainScrF.ClearHorseInfo();
		PubF.gHorseInfoLastNo = 0;
		PubF.Reset_Texture();
		RanchF.ClearRanchList();
		PubF.gRanchListLastNo = 0;
		BreedF.ClearBornHorseList();
		PubF.gBornHorseListLastNo = 0;
		PubF.gBornHorseListConnected = false;
		FriendF.ClearFriendList();
		// Update times are pushed ten minutes into the past rather than cleared.
		FriendF.gFriendListUpdateTime = DateTime.Now.AddMinutes((double)-10);
		UserGroupF.gGroup_UpdateTime = DateTime.Now.AddMinutes((double)-10);
		UserGroupF.gGroupInfo_InviteMemberRefresh = false;
		UserGroupF.gGroupInfo_GroupMemberRefresh = false;
		MailF.gConnectMail = false;
		BuyHorseF.gBuyHorseRecord_RefreshTime = string.Empty;
		BuyHorseF.gBuyHorseRecord_Gift_Get = 0;
		BuyHorseF.gBuyHorseRecord_GiftList = string.Empty;
		BuyHorseF.gBuyHorseRecord_Name = string.Empty;
		BuyHorseF.gBuyHorseRecord_Grade = 0;
		BuyHorseF.gBuyHorseRecord_Born = 0;
		BuyHorseF.gBuyHorseRecord_HR = 0;
		BuyHorseF.gBuyHorseRecord_Sex = string.Empty;
		BuyHorseF.gBuyHorse_TotalPoint = -1L;
		BuyHorseF.gBuyHorse_TotalCoin = -1L;
		BuyHorseF.gBuyHorse_LastBuyDate = string.Empty;
		RecordF.gRaceEvents_RefreshTime = string.Empty;
		RecordF.gRecordUserNoofG1_RefreshCount = 0L;
		RecordF.gRecordUserG1Champ_RefreshRacNo = 0;
		RecordF.gRecordUserG1ChampHistory_RefreshTime = string.Empty;
		RecordF.gRecordUserG2Champ_Start = 0;
		RecordF.gRecordUserG2Champ_RefreshRacNo = 0;
		// Only the entry at the current group index of each array is reset; the other groups keep
		// their values.
		RecordF.gRecordUserChamp_RefreshRacNo[RecordF.gRecordUserChamp_RacGroup] = 0;
		RecordF.gRecordUserChampHistory_RefreshTime[RecordF.gRecordUserChampHistory_RacGroup] = string.Empty;
		RecordF.gRecordUserTopTrainer_RefreshCount = 0L;
		RecordF.gRecordGroupNoofG1_RefreshCount = 0L;
		RecordF.gRecordUserTopTrainerCur_RefreshRacNo = 0;
		RecordF.gRecordUserNoofTopTrainer_RefreshCount = 0L;
		RecordF.gRecordHorseChamp_RefreshRacNo = 0;
		RecordF.gRecordHorseChampHistory_RefreshTime = string.Empty;
		RecordF.gRecordHorseTopHorse_RefreshCount = 0L;
		RecordF.gRecordHorseTopHorseCur_RefreshRacNo = 0;
		RecordF.gRecordHorseNoofTopHorse_RefreshCount = 0L;
		RecordF.gRecordGroupG1Champ_RefreshRacNo = 0;
		RecordF.gRecordGroupG1ChampHistory_Start = 0;
		RecordF.gRecordGroupG1ChampHistory_RefreshTime = string.Empty;
		RecordF.gRecordGroupChamp_RefreshRacNo = 0;
		RecordF.gRecordGroupChampHistory_RefreshTime = string.Empty;
		RecordF.gRecordGroupTopGroup_RefreshCount = 0L;
		RecordF.gRecordGroupTopGroupCur_RefreshRacNo = 0;
		RecordF.gRecordUserFullWin_RefreshCount = 0L;
		int i = 0;
		// Starts at index 1, so element 0 of the array is left unchanged.
		for(i = 1; i < Extensions.get_length(RecordF.gRecordRaceSeries_RefreshCount); i++)
		{
			RecordF.gRecordRaceSeries_RefreshCount[i] = 0L;
		}
		RecordF.gRecordUserBet_RefreshTime = string.Empty;
		RecordF.gRecordUserBetHistory_RefreshTime = string.Empty;
		RecordF.gRecordUserAccBet_RefreshTime = string.Empty;
		RecordF.gRecordUserAccBetHistory_RefreshTime = string.Empty;
		RaceF.gRAW_RefreshTime = string.Empty;
		PubF.gUserWorldCurRecord = string.Empty;
		PubF.gUserWorldFinishTime = string.Empty;
		ChatF.ClearRoomList();
		ChatF.gMsgDateTime.Clear();
		ChatF.gMsgUSR_ID.Clear();
		ChatF.gMsgGroupID.Clear();
		ChatF.gMsgUSR_Name.Clear();
		ChatF.gMsgNoofTopTrainer.Clear();
		ChatF.gMsgNoofTopHorse.Clear();
		ChatF.gMsgNoofG1.Clear();
		ChatF.gMsgText.Clear();
		ChatF.gMsgHeight.Clear();
		ChatF.gUserRoomNo = 0;
		ChatF.gOldRoomNo = 0;
		GiftF.ClearUserGift();
		PubF.gUserGiftConnected = false;
		PubF.gNewMail = 0;
		PubF.gNewUserMail = 0;
		PubF.gNewGroupMail = 0;
		MailF.gConnectMail = false;
		PubF.gUserID = 0L;
	}

	public virtual void Back_Process()
	{
		// Persists settings only if a toggle was used; SaveSetting runs before DataSave.
		if(lSettingChange)
		{
			SaveDataF.SaveSetting();
			SaveDataF.DataSave();
		}
		// A changed display level clears caches and shows a notice, and the scene then goes to
		// index 0 instead of index 1.
		if(PubF.gDisplayLevel != lOldDisplayLevel)
		{
			Reset_Variable();
			lConfirmRestart = true;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Setting_ChangeDisplayRestart"), 1);
		}
		else
		{
			LoadingBoxF.BackScene(1);
		}
	}

	public virtual void Main()
	{
	}

	public SettingF()
	{
		// One second of delay, in milliseconds, before Application.Quit once lQuitGame is set.
		lQuitGameSec = 1000;
	}
}
