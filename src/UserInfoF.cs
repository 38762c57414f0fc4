/*
 * Each OnGUI pass draws the owner's details, the silks editor and, when opened, the password
 * popup, then handles one tap. Init copies the owner's current silks from PubF into the static
 * gSend* fields, and all edits change only those copies. Any silks edit sets lShirtChange, so the
 * next Draw_Shirt rebuilds the preview texture. The confirm actions set NetProcessF.gConnectType
 * and gNetProcessStart to start a U05, U03 or U15 request. Draw methods store button Rects each
 * pass, and MouseDown and MouseUp hit-test those same Rects afterwards.
 */
using System;
using UnityEngine;

// The owner's screen (scene UserInfo): owner ID and name, jockey silks (U05), password (U03) and the Facebook link (FacebookF, U15).
// A new owner comes here first and chooses the silks, which are free then.
[Serializable]
public class UserInfoF : MonoBehaviour
{
	/// <summary>
	/// 0 shows the main screen; 1 also draws the password popup and limits MouseUp to that popup's
	/// buttons. Init resets it to 0.
	/// </summary>
	[NonSerialized]
	public static int gUserInfoScreen;

	/// <summary>
	/// The three password fields are bound to InputText by Draw_Password on every pass. Closing the
	/// popup empties them, so it reopens blank.
	/// </summary>
	[NonSerialized]
	public static string gUserOldPassword = string.Empty;

	[NonSerialized]
	public static string gUserNewPassword = string.Empty;

	[NonSerialized]
	public static string gUserNewPassword2 = string.Empty;

	// The silks being chosen; U05 sends them and, on success, they become the owner's.
	[NonSerialized]
	public static int gSendCapStyle, gSendCapColour0, gSendCapColour1, gSendCapColour2;

	[NonSerialized]
	public static int gSendBodyStyle, gSendBodyColour0, gSendBodyColour1, gSendBodyColour2;

	[NonSerialized]
	public static int gSendSleeveStyle, gSendSleeveColour0, gSendSleeveColour1, gSendSleeveColour2;

	// Set when an owner changes the silks: the confirm button then costs PubF.gChangeShirtCoin diamonds.
	[NonSerialized]
	public static bool gDiamondButton;

	/// <summary>
	/// Styles run from 1 to this value, and ChangeStyle wraps around within that range.
	/// </summary>
	public const int gNoofShirtStyle = 5;

	/// <summary>
	/// The last pointer position, overwritten in turn by MouseMove, MouseDown and MouseUp in the
	/// same OnGUI pass.
	/// </summary>
	public Vector2 lPressPos;
	/// <summary>
	/// Set once MouseUp has acted on a tap, so later checks in the same pass skip and a tap
	/// triggers at most one action.
	/// </summary>
	public bool isPress;
	/// <summary>
	/// Button Rects are refreshed by the draw methods and hit-tested by the input methods. A Rect
	/// whose button is not drawn keeps its old value.
	/// </summary>
	public Rect ButBack;
	public Rect ButPassword;
	public Rect ButFacebook;
	public Rect ButShirtConfirm;
	public Rect ButPasswordConfirm;
	public Rect ButPasswordClose;
	public Rect[] ButStylePrev = new Rect[3];
	public Rect[] ButStyleNext = new Rect[3];
	public Rect[] ButColour = new Rect[9];
	/// <summary>
	/// Pressed flags written by MouseDown and passed to the draw calls for the pressed look.
	/// </summary>
	public bool lMDBack;
	public bool lMDPassword;
	public bool lMDFacebook;
	public bool lMDShirtConfirm;
	public bool lMDPasswordConfirm;
	public Texture2D TexPT_BG;
	public Texture2D TexShirt;
	public Texture2D Texclothes_color;
	/// <summary>
	/// When true, the next Draw_Shirt rebuilds TexShirt. Init sets it so the first draw builds the
	/// preview.
	/// </summary>
	public bool lShirtChange;

	public virtual void Start()
	{
		Init();
	}

	public virtual void Init()
	{
		// Stops any playing sound and creates channels 0 and 1 for this scene.
		SoundF.Prepare_AudioChannel(1);
		Init_Button();
		LoadPrivateTexture();
		gUserInfoScreen = 0;
		gDiamondButton = false;
		// Working copies of the current silks. The PubF values stay untouched while the owner
		// edits.
		gSendCapStyle = PubF.gCapStyle; gSendCapColour0 = PubF.gCapColour0; gSendCapColour1 = PubF.gCapColour1; gSendCapColour2 = PubF.gCapColour2;
		gSendBodyStyle = PubF.gBodyStyle; gSendBodyColour0 = PubF.gBodyColour0; gSendBodyColour1 = PubF.gBodyColour1; gSendBodyColour2 = PubF.gBodyColour2;
		gSendSleeveStyle = PubF.gSleeveStyle; gSendSleeveColour0 = PubF.gSleeveColour0; gSendSleeveColour1 = PubF.gSleeveColour1; gSendSleeveColour2 = PubF.gSleeveColour2;
		lShirtChange = true;
		if (PubF.gNewUser == 1)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_ChooseShirt"), 1);
		}
	}

	public virtual void Init_Button()
	{
		// Clears input held over from the previous scene and allows one touch only, which the
		// single lPressPos relies on.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
	}

	public virtual void LoadPrivateTexture()
	{
		TexPT_BG = (Texture2D)Resources.Load("LC_main_bg");
		Texclothes_color = (Texture2D)Resources.Load("clothes_color");
	}

	public virtual void Update()
	{
		// Re-armed every frame; MouseMove consumes it once, so a move is read at most once per
		// frame, even though OnGUI can run several times.
		ControlF.gMouseMove = true;
		// Polled every frame to advance a Facebook sign-in started by FacebookProcess.
		FacebookF.FacebookRegister_Process();
	}

	public virtual void OnGUI()
	{
		// Milliseconds since the last frame, e.g. 0.016 s gives 16. The animated confirm button in
		// Draw_Shirt uses it.
		PubF.gTimeElapsed = Time.deltaTime * 1000f;
		PubF.CheckSystemProcess();
		Draw_BG();
		Draw_Main();
		if (gUserInfoScreen == 1)
		{
			// Drawn after the main panel so the popup sits on top of it.
			Draw_Password();
		}
		PubF.Draw_PublicBox(PubF.gDefaultColor);
		CheckMsgBoxResult();
		// No input is handled while a request is running.
		if (!PubF.gSystemProcessing)
		{
			MouseMove();
			MouseDown();
			MouseUp();
		}
	}

	public virtual void CheckMsgBoxResult()
	{
		if (NetProcessF.gConnectRetry == true)
		{
			NetProcessF.ConnectionRetry();
		}
	}

	public virtual void Draw_BG()
	{
		DrawF.DrawSimpleTexture(TexPT_BG, 0, 0);
		PubF.Draw_TopBar(3, true, 1, RaceF.gRAIGroup, RaceF.gRAIRacNo);
		// A new owner has nowhere to go back to before the silks are chosen.
		if (PubF.gNewUser == 0)
		{
			ButBack = DrawF.DrawButtonDown(PubF.TexPT_backButton2, (int)PubF.gLButton1.xMin, (int)PubF.gLButton1.yMin, lMDBack);
		}
	}

	public virtual void Draw_Main()
	{
		Vector4 v4 = DrawF.Draw_NewBox(21, 30, 80, 520, 330, false, string.Empty, false);
		int x = (int)(v4.x + 20);
		int y = (int)(v4.y + 20);
		// The ID is shown as three pieces taken with PubF.Left, Mid and Right, separated by
		// spaces.
		string lID = PubF.CStr(PubF.gUserID);
		PubF.Draw_New_HeaderDetail(2, x, y, 200, 280, false);
		DrawF.DrawText(TxtF.User_ID, x, y, 200, 46, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawText(PubF.Left(lID, 3) + " " + PubF.Mid(lID, 4, 3) + " " + PubF.Right(lID, 3), x + 200, y, 280, 46, new Vector3(1f, 1f, 0f), Color.black, PubF.gDefaultColor, 4);
		y += 55;
		PubF.Draw_New_HeaderDetail(2, x, y, 200, 280, false);
		DrawF.DrawText(TxtF.User_Name, x, y, 200, 46, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawText(PubF.gUserName, x + 200, y, 280, 46, new Vector3(1f, 1f, 0f), Color.black, PubF.gDefaultColor, 4);
		y += 70;
		// Password and Facebook are offered once the owner has chosen the first silks.
		if (PubF.gNewUser == 0)
		{
			ButPassword = DrawF.Draw_NewButtonDown(2, x, y, 260, lMDPassword);
			DrawF.DrawText(PubF.gUserSetPassword == 1 ? TxtF.User_ChangePassword : TxtF.User_SetPassword, x, y, 260, 53, new Vector3(1f, 1f, 0f), new Color(0.3f, 0.3f, 0.3f), PubF.gDefaultColor, 4);
			y += 70;
			ButFacebook = DrawF.DrawButtonDown(PubF.TexFB_btn_facebook, x, y, lMDFacebook);
			// An empty FBF.gFBMeID offers linking, otherwise unlinking; FacebookProcess makes the
			// same test.
			DrawF.DrawText(FBF.gFBMeID == string.Empty ? TxtF.getMsg("User_FacebookLink") : TxtF.getMsg("User_FacebookUnlink"), x + 90, y, 300, 53, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 3);
		}
		Draw_Shirt();
	}

	// The silks: a preview and, for cap, body and sleeves, the style (arrows) and three colours (a tap takes the next colour).
	public virtual void Draw_Shirt()
	{
		Vector4 v4 = DrawF.Draw_NewBox(1, 580, 80, 560, 600, false, TxtF.User_ChangeShirtTitle, false);
		int x = (int)(v4.x + 20);
		int y = (int)(v4.y + 60);
		if (lShirtChange)
		{
			// Rebuilt only after a change rather than on every OnGUI pass.
			TexShirt = PubF.Prepare_UserShirtTexture(gSendCapStyle, gSendCapColour0, gSendCapColour1, gSendCapColour2, gSendBodyStyle, gSendBodyColour0, gSendBodyColour1, gSendBodyColour2, gSendSleeveStyle, gSendSleeveColour0, gSendSleeveColour1, gSendSleeveColour2, 128, 128);
			lShirtChange = false;
		}
		DrawF.DrawSimpleTexture(TexShirt, x + 196, y, 128, 128);
		y += 150;
		string[] lPart = { TxtF.getMsg("User_Cap"), TxtF.getMsg("User_Body"), TxtF.getMsg("User_Sleeve") };
		int[] lStyle = { gSendCapStyle, gSendBodyStyle, gSendSleeveStyle };
		// Indexed as part * 3 + colour. For example, body (i 1) colour 2 is index 5,
		// gSendBodyColour2, matching ChangeColour's lNo.
		int[] lColour = getSendColour();
		for (int i = 0; i < 3; i++)
		{
			PubF.Draw_New_HeaderDetail(2, x, y, 140, 370, false);
			DrawF.DrawText(lPart[i], x, y, 140, 46, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 4);
			ButStylePrev[i] = DrawF.DrawButtonDown(PubF.TexPT_btn_left, x + 145, y, 46, 46, false);
			DrawF.DrawText(PubF.CStr(lStyle[i]), x + 190, y, 40, 46, new Vector3(1f, 1f, 0f), Color.black, PubF.gDefaultColor, 4);
			ButStyleNext[i] = DrawF.DrawButtonDown(PubF.TexPT_btn_right, x + 230, y, 46, 46, false);
			for (int j = 0; j < 3; j++)
			{
				// Tints the swatch with the jockey colour. Restoring the default afterwards keeps
				// later draws untinted.
				GUI.color = ComHorseF.getJockeyColor(lColour[i * 3 + j]);
				ButColour[i * 3 + j] = DrawF.DrawButtonDown(Texclothes_color, x + 290 + j * 75, y, 60, 46, false);
				GUI.color = PubF.gDefaultColor;
			}
			y += 70;
		}
		if (PubF.gNewUser == 1)
		{
			ButShirtConfirm = DrawF.DrawButtonDown(PubF.TexPT_btn_yes, x + 420, y + 10, lMDShirtConfirm, true, PubF.gTimeElapsed);
		}
		else if (gDiamondButton)
		{
			ButShirtConfirm = DrawF.Draw_NewButtonDown(12, x + 360, y + 10, 150, PubF.gChangeShirtCoin, lMDShirtConfirm);
		}
		else
		{
			// With no confirm button shown, the Rect is given zero size.
			ButShirtConfirm = new Rect(0, 0, 0, 0);
		}
	}

	public virtual void Draw_Password()
	{
		DrawF.Draw_Dark_BG();
		Vector4 vLC = DrawF.Draw_NewBox(1, 340, 100, 600, 340, true, PubF.gUserSetPassword == 1 ? TxtF.User_ChangePassword : TxtF.User_SetPassword);
		// The close button is placed at the box's z and w coordinates.
		ButPasswordClose = PubF.ARect((int)vLC.z, (int)vLC.w, 46, 46);
		int x = (int)(vLC.x + 30);
		int y = (int)(vLC.y + 80);
		// The current password is asked only once one has been set.
		if (PubF.gUserSetPassword == 1)
		{
			PubF.Draw_New_HeaderDetail(2, x, y, 220, 320, false);
			DrawF.DrawText(TxtF.User_InputOldPassword, x, y, 220, 46, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 4);
			gUserOldPassword = DrawF.InputText(gUserOldPassword, x + 230, y, 300, 46, new Vector3(1f, 1f, 0f), 10, Color.black, PubF.gDefaultColor, 3, false);
		}
		y += 60;
		PubF.Draw_New_HeaderDetail(2, x, y, 220, 320, false);
		DrawF.DrawText(TxtF.User_InputNewPassword, x, y, 220, 46, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 4);
		gUserNewPassword = DrawF.InputText(gUserNewPassword, x + 230, y, 300, 46, new Vector3(1f, 1f, 0f), 10, Color.black, PubF.gDefaultColor, 3, false);
		y += 60;
		PubF.Draw_New_HeaderDetail(2, x, y, 220, 320, false);
		DrawF.DrawText(TxtF.User_InputNewPassword2, x, y, 220, 46, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 4);
		gUserNewPassword2 = DrawF.InputText(gUserNewPassword2, x + 230, y, 300, 46, new Vector3(1f, 1f, 0f), 10, Color.black, PubF.gDefaultColor, 3, false);
		ButPasswordConfirm = DrawF.DrawButtonDown(PubF.TexPT_btn_yes, (int)(vLC.x + 490), y + 70, lMDPasswordConfirm);
	}

	public int[] getSendColour()
	{
		// Order: cap, body, sleeves, each with colours 0, 1 and 2.
		return new int[] { gSendCapColour0, gSendCapColour1, gSendCapColour2, gSendBodyColour0, gSendBodyColour1, gSendBodyColour2, gSendSleeveColour0, gSendSleeveColour1, gSendSleeveColour2 };
	}

	// Style lPart (0 cap, 1 body, 2 sleeves) moves by lStep within 1..gNoofShirtStyle.
	public virtual void ChangeStyle(int lPart, int lStep)
	{
		// Adding gNoofShirtStyle keeps the sum non-negative for a step of -1. Style 5 with +1
		// gives (5+1+4)%5+1 = 1; style 1 with -1 gives (1-1+4)%5+1 = 5.
		if (lPart == 0) gSendCapStyle = (gSendCapStyle + lStep + gNoofShirtStyle - 1) % gNoofShirtStyle + 1;
		else if (lPart == 1) gSendBodyStyle = (gSendBodyStyle + lStep + gNoofShirtStyle - 1) % gNoofShirtStyle + 1;
		else gSendSleeveStyle = (gSendSleeveStyle + lStep + gNoofShirtStyle - 1) % gNoofShirtStyle + 1;
		ShirtChanged();
	}

	// Colour lNo (part * 3 + colour) takes the next colour of the silks palette ComHorseF.gShirtColour.
	public virtual void ChangeColour(int lNo)
	{
		int lColour = getSendColour()[lNo];
		// The search starts at index 1, so palette entry 0 is never picked. A colour that is
		// missing (-1) or in the last slot wraps to index 1. For example, a colour found at 3
		// becomes the one at 4.
		int i = Array.IndexOf(ComHorseF.gShirtColour, lColour, 1);
		lColour = ComHorseF.gShirtColour[i < 1 || i >= ComHorseF.gShirtColour.Length - 1 ? 1 : i + 1];
		// Any lNo above 7 sets the sleeve's third colour.
		if (lNo == 0) gSendCapColour0 = lColour; else if (lNo == 1) gSendCapColour1 = lColour; else if (lNo == 2) gSendCapColour2 = lColour;
		else if (lNo == 3) gSendBodyColour0 = lColour; else if (lNo == 4) gSendBodyColour1 = lColour; else if (lNo == 5) gSendBodyColour2 = lColour;
		else if (lNo == 6) gSendSleeveColour0 = lColour; else if (lNo == 7) gSendSleeveColour1 = lColour; else gSendSleeveColour2 = lColour;
		ShirtChanged();
	}

	public virtual void ShirtChanged()
	{
		lShirtChange = true;
		// Only an existing owner pays for a change; a new owner's first choice stays on the free
		// confirm button.
		gDiamondButton = PubF.gNewUser == 0;
	}

	// A new owner's first silks are sent with gNewUser 101, which takes the game on to the auction.
	public virtual void ShirtConfirm()
	{
		if (PubF.gNewUser == 1)
		{
			PubF.gNewUser = 101;
		}
		// The request is only flagged here; NetProcessF picks it up.
		NetProcessF.gNetProcessStart = true;
		NetProcessF.gConnectType = "U05";
	}

	public virtual void PasswordConfirm()
	{
		// The format of the new password is checked first, then that both entries match. The old
		// password is not checked here.
		if (!PubF.CheckPassword(gUserNewPassword))
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_InputPasswordError"), 1);
		}
		else if (gUserNewPassword != gUserNewPassword2)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NewPasswordNotSame"), 1);
		}
		else
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "U03";
		}
	}

	// Linking signs in to Facebook first (FacebookF, then U14); unlinking is U15.
	public virtual void FacebookProcess()
	{
		if (FBF.gFBMeID == string.Empty)
		{
			// The retry count is reset before each new sign-in attempt.
			FacebookF.gRegisterRetry = 0;
			FacebookF.FacebookRegister_Start();
		}
		else
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "U15";
		}
	}

	public virtual void MouseUp()
	{
		lPressPos = ControlF.MouseUpEvent();
		isPress = false;
		// While the popup is open, only its two buttons respond, and the return keeps the screen
		// under it from reacting.
		if (gUserInfoScreen == 1)
		{
			if (!isPress && ControlF.isMouseUp(ButPasswordConfirm, lPressPos.x, lPressPos.y))
			{
				PasswordConfirm();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButPasswordClose, lPressPos.x, lPressPos.y))
			{
				gUserOldPassword = string.Empty;
				gUserNewPassword = string.Empty;
				gUserNewPassword2 = string.Empty;
				gUserInfoScreen = 0;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			return;
		}
		// Back, password and Facebook are tested only for existing owners, since their buttons are
		// not drawn for a new owner.
		if (!isPress && PubF.gNewUser == 0 && ControlF.isMouseUp(ButBack, lPressPos.x, lPressPos.y))
		{
			LoadingBoxF.BackScene(1);
			SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
			isPress = true;
		}
		if (!isPress && PubF.gNewUser == 0 && ControlF.isMouseUp(ButPassword, lPressPos.x, lPressPos.y))
		{
			gUserInfoScreen = 1;
			SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
			isPress = true;
		}
		if (!isPress && PubF.gNewUser == 0 && ControlF.isMouseUp(ButFacebook, lPressPos.x, lPressPos.y))
		{
			FacebookProcess();
			SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
			isPress = true;
		}
		if (!isPress && ControlF.isMouseUp(ButShirtConfirm, lPressPos.x, lPressPos.y))
		{
			ShirtConfirm();
			SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
			isPress = true;
		}
		// Index i covers the nine swatches, and for i below 3 also the style arrows of part i,
		// which are tested before the swatch. A miss continues without a sound; a hit sets isPress
		// and ends the loop.
		for (int i = 0; i < 9 && !isPress; i++)
		{
			if (i < 3 && ControlF.isMouseUp(ButStylePrev[i], lPressPos.x, lPressPos.y))
			{
				ChangeStyle(i, -1);
			}
			else if (i < 3 && ControlF.isMouseUp(ButStyleNext[i], lPressPos.x, lPressPos.y))
			{
				ChangeStyle(i, 1);
			}
			else if (ControlF.isMouseUp(ButColour[i], lPressPos.x, lPressPos.y))
			{
				ChangeColour(i);
			}
			else
			{
				continue;
			}
			SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
			isPress = true;
		}
	}

	public virtual void MouseDown()
	{
		// Recomputed on every pass, so a flag holds only while the press is over its button. The
		// style and colour buttons have no pressed state.
		lPressPos = ControlF.MouseDownEvent();
		lMDBack = ControlF.isMouseDown(ButBack, lPressPos.x, lPressPos.y);
		lMDPassword = ControlF.isMouseDown(ButPassword, lPressPos.x, lPressPos.y);
		lMDFacebook = ControlF.isMouseDown(ButFacebook, lPressPos.x, lPressPos.y);
		lMDShirtConfirm = ControlF.isMouseDown(ButShirtConfirm, lPressPos.x, lPressPos.y);
		lMDPasswordConfirm = ControlF.isMouseDown(ButPasswordConfirm, lPressPos.x, lPressPos.y);
	}

	public virtual void MouseMove()
	{
		if (ControlF.gMouseMove == true)
		{
			lPressPos = ControlF.MouseMoveEvent();
			ControlF.gMouseMove = false;
		}
	}
}
