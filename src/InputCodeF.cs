/*
 * Shows a modal text-input dialog and checks its text by kind. Start_InputCode stores the title,
 * description, default text and kind, then Draw_InputCode, called each GUI pass, draws the box,
 * field and OK button and runs the mouse handlers unless another overlay is open. OK calls
 * CheckCodeValid, which either opens an error message box and keeps the dialog up, or closes it;
 * callers read gShowInputResult and, for kinds 3 to 5, gInputChange.
 */
using UnityEngine;

[System.Serializable]
public class InputCodeF : MonoBehaviour {
	public static bool gShowInputCode;
	public static Vector2 lPressPos;
	public static bool isPress;
	public static Rect ButInputCodeOK;
	public static Rect ButInputCodeClose;
	public static bool gMDInputCodeOK;
	public static string gShowInputResult = string.Empty;
	public static Vector3 gInputCodeVec = new Vector3 (0, 0, 0);
	public static string gInputCodeTitle = string.Empty;
	public static string gInputCodeDesc = string.Empty;
	/// <summary>
	/// Chooses both the value passed to the text field and the rule in CheckCodeValid: 1 member ID,
	/// 2 old password, 3 nickname and similar, 4 invite code, 5 public message.
	/// </summary>
	public static int gInputType;
	/// <summary>
	/// Set only when kinds 3, 4 or 5 are accepted; kinds 1 and 2 just close the dialog.
	/// Start_InputCode clears it.
	/// </summary>
	public static bool gInputChange;

	public static void Start_InputCode(string lTitle, string lDesc, string lDefault, int InputType)
	{
		gInputCodeTitle = lTitle;
		gInputCodeDesc = lDesc;
		// The default pre-fills the field; the same field then holds the edited text for the
		// caller after the dialog closes.
		gShowInputResult = lDefault;
		gInputType = InputType;
		gInputCodeVec = new Vector3 (0, 0, 0);
		gShowInputCode = true;
		gInputChange = false;
	}

	public static void Draw_InputCode(float lTimeElapsed)
	{
		if (gShowInputCode == true) {
			Vector4 lVector4;
		
			DrawF.Draw_Dark_BG ();

			lVector4 = DrawF.Draw_NewBox (1, 340, 100, 600, 280, true, gInputCodeTitle);
			
			// The close rect is rebuilt from the corner the box draw returns on every call, so it
			// follows the box layout.
			ButInputCodeClose = PubF.ARect ((int)lVector4.z, (int)lVector4.w, 46, 46);
			
			PubF.Draw_New_HeaderDetail (2, (int)(lVector4.x + 30), (int)(lVector4.y + 110), 200, 340, false);
			DrawF.DrawText (gInputCodeDesc, (int)(lVector4.x + 30), (int)(lVector4.y + 110), 200, 46, new Vector3 (1, 1, 0), Color.white, PubF.gDefaultColor, 4);
			// The value passed to InputText is 15 for kind 3 and 60 for kind 5, matching the upper
			// bounds CheckCodeValid tests, and 10 for every other kind.
			if (gInputType == 3)
				gShowInputResult = DrawF.InputText (gShowInputResult, (int)(lVector4.x + 240), (int)(lVector4.y + 110), 320, 46, new Vector3(1.1f, 1.1f, 1), 15, Color.black, GUI.color, 3, false);
			else if (gInputType == 5)
				gShowInputResult = DrawF.InputText (gShowInputResult, (int)(lVector4.x + 240), (int)(lVector4.y + 110), 320, 46, new Vector3(1.1f, 1.1f, 1), 60, Color.black, GUI.color, 3, false);
			else
				gShowInputResult = DrawF.InputText (gShowInputResult, (int)(lVector4.x + 240), (int)(lVector4.y + 110), 320, 46, new Vector3(1.1f, 1.1f, 1), 10, Color.black, GUI.color, 3, false);

			if (gInputType == 5)
				ButInputCodeOK = DrawF.Draw_NewButtonDown (12, (int)(lVector4.x + 420), (int)(lVector4.y + 210), 150, (long)PubF.gSendPublicMsgCoin, gMDInputCodeOK, false, false);
			else
				ButInputCodeOK = DrawF.DrawButtonDown ((Texture)PubF.TexPT_btn_yes, (int)(lVector4.x + 490), (int)(lVector4.y + 210), gMDInputCodeOK);

			// Input is skipped while a network process, message box or buy dialog is up; this is
			// what freezes the dialog while CheckCodeValid's error box is shown.
			if (NetProcessF.gNetProcessStart == true || MsgBoxF.gShowMsgBox == true || BuyItemF.gShowBuyItem == true) {
				return;
			}
			
			MouseMove ();
			MouseDown ();
			MouseUp ();
		}
	}

	public static void MouseUp () {
		if (gShowInputCode == true) {
			lPressPos = ControlF.MouseUpEvent ();
			
			isPress = false;
			// OK runs validation; on any error the dialog stays open so the text can be edited.
			if (isPress == false && ControlF.isMouseUp(ButInputCodeOK, lPressPos.x, lPressPos.y) == true){
				CheckCodeValid ();
				SoundF.SoundPlay (0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (isPress == false && ControlF.isMouseUp(ButInputCodeClose, lPressPos.x, lPressPos.y) == true){
				// Closing clears the text, so a caller reading gShowInputResult after a cancel
				// gets an empty string.
				gShowInputResult = string.Empty;
				gShowInputCode = false;
				SoundF.SoundPlay (0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}

		// This check sits outside the gShowInputCode test and reuses whatever lPressPos and
		// isPress were last stored.
		if (isPress == false && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y) == true){
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int)lPressPos.x;
			PubF.gWaterTop = (int)lPressPos.y;
			isPress = true;
		} 
	}
	
	public static void MouseDown () {
		if (gShowInputCode == true) {
			lPressPos = ControlF.MouseDownEvent ();
			
			// The OK button is drawn pressed while the pointer is held on it.
			gMDInputCodeOK = ControlF.isMouseDown(ButInputCodeOK, lPressPos.x, lPressPos.y);
		}
	}
	
	public static bool MouseMove () {
		
		return false;
	}

	public static void CheckCodeValid()
	{
		if (gInputType == 1) {	//--input MemberID
			if (gShowInputResult == string.Empty) {
				MsgBoxF.Start_MsgBox(TxtF.getMsg("InputCode_notNull", gInputCodeDesc), 1);
			}else if (PubF.Len(gShowInputResult) != 9) {
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_IDError"), 1);
			}else if (PubF.CheckMemberID(gShowInputResult) == false) {
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_IDError"), 1);
			}else if (PubF.gUserID == PubF.Val(gShowInputResult)) {
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_InputTransferUser"), 1);
			}else{
				gShowInputCode = false;
			}
		} else if (gInputType == 2) {	//--input Old Password
			if (gShowInputResult == string.Empty) {
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_InputPasswordError"), 1);
			}else if (PubF.CheckPassword(gShowInputResult) == false) {
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_InputPasswordError"), 1);
			}else{
				gShowInputCode = false;
			}
		} else if (gInputType == 3) {	//--change nickname	&& others
			if (PubF.CheckisEnglish(gShowInputResult) == false) {
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Comment_EnglishOnly"), 1);
			} else if (PubF.Len(gShowInputResult) > 15) {
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Comment_TooLog"), 1);
			}else{
				gInputChange = true;
				gShowInputCode = false;
			}
		} else if (gInputType == 4) {	//--update new InviteCode in 1. CreateAccount 2. GameInfo
			// The invite code is optional: empty text is accepted, any other text must be exactly
			// 10 characters, so a 9-character code is rejected.
			if (gShowInputResult != string.Empty && PubF.Len(gShowInputResult) != 10) {
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Login_InviteCodeError"), 1);
			} else {
				gInputChange = true;
				gShowInputCode = false;
			}
		} else if (gInputType == 5) {	//--input Public Message
			if (gShowInputResult == string.Empty && PubF.Len(gShowInputResult) != 20) {
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Login_InputPublicMsg"), 1);
			} else if (PubF.CheckisEnglish(gShowInputResult) == true && PubF.Len(gShowInputResult) > 60) {
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Login_InputPublicMsg_English_Error"), 1);
			} else if (PubF.CheckisEnglish(gShowInputResult) == false && PubF.Len(gShowInputResult) > 30) {
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Login_InputPublicMsg_Chinese_Error"), 1);
			} else {
				gInputChange = true;
				gShowInputCode = false;
			}
		}
	}
}
