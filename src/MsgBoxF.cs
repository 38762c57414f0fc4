/*
 * Draws and handles a modal message box and a text input box with Unity's immediate-mode GUI,
 * keeping all state in static fields. Start_MsgBox or Start_InputBox sets the content and the show
 * flag, and Draw_MessageBox is then called on each GUI pass. Each draw finishes by running
 * MouseMove, MouseDown and MouseUp, which record pressed states and act on releases. The message
 * box lays text out one character at a time using a proportional width table, wraps at a right
 * margin and shows five lines per page. Outcomes are left in static fields such as gMessageResult
 * for callers to read.
 */
using UnityEngine;
using Prime31;

[System.Serializable]
public class MsgBoxF : MonoBehaviour
{
	[System.NonSerialized]
	public static EtceteraAndroid EtceteraAccess;

	[System.NonSerialized]
	public static bool gShowMsgBox;

	[System.NonSerialized]
	public static bool gShowInputBox;

	/// <summary>
	/// Last pointer position, written by MouseDown from ControlF.MouseDownEvent and by MouseUp from
	/// ControlF.MouseUpEvent.
	/// </summary>
	[System.NonSerialized]
	public static Vector2 lPressPos;

	/// <summary>
	/// Set once MouseUp has handled a release, so the remaining button checks in that call are
	/// skipped and one release triggers at most one action.
	/// </summary>
	[System.NonSerialized]
	public static bool isPress;

	/// <summary>
	/// Hit rectangles are rebuilt on every message-box draw. Draw_MsgBox zeroes its own set first,
	/// so a button that is not drawn in the current mode has an empty rectangle.
	/// </summary>
	[System.NonSerialized]
	public static Rect ButYes;

	[System.NonSerialized]
	public static Rect ButNo;

	[System.NonSerialized]
	public static Rect ButGo;

	[System.NonSerialized]
	public static Rect ButClose;

	[System.NonSerialized]
	public static Rect ButSend;

	[System.NonSerialized]
	public static Rect ButCancel;

	[System.NonSerialized]
	public static Rect ButCoin;

	[System.NonSerialized]
	public static Rect ButUp;

	[System.NonSerialized]
	public static Rect ButDown;

	/// <summary>
	/// Selects the message-box buttons: 1 is close, 2 is yes/no, 3 and 16 add a Go button, 4 is an
	/// exit that also returns a scene, and 13 is coin plus close. Every path that closes the box
	/// sets it back to 0.
	/// </summary>
	[System.NonSerialized]
	public static int gMessageMode;

	[System.NonSerialized]
	public static string gMessage;

	/// <summary>
	/// Stays 0 while the box is open, then becomes 1 for yes, 2 for no or 9 for the coin button.
	/// </summary>
	[System.NonSerialized]
	public static int gMessageResult;

	[System.NonSerialized]
	public static Texture2D gMessageTexture1;

	[System.NonSerialized]
	public static Texture2D gMessageTexture2;

	[System.NonSerialized]
	public static int gNoofGirl_H = 4;

	[System.NonSerialized]
	public static int gNoofGirl_N = 3;

	[System.NonSerialized]
	public static int gNoofGirl_S = 3;

	/// <summary>
	/// When true, the next Draw_MsgBox resets the result, splits gMessage into lines and picks the
	/// margin. Each close path sets it back to true, so the next message is prepared fresh.
	/// </summary>
	[System.NonSerialized]
	public static bool gMessageRestart = true;

	/// <summary>
	/// Lines of gMessage split at Chr(13).
	/// </summary>
	[System.NonSerialized]
	public static string[] gMessageArr = new string[0];

	[System.NonSerialized]
	public static long gMessageCredits;

	[System.NonSerialized]
	public static int gMessageCoin;

	[System.NonSerialized]
	public static int gMessageQty;

	[System.NonSerialized]
	public static string gMessageLink = string.Empty;

	[System.NonSerialized]
	public static bool gMDYes;

	[System.NonSerialized]
	public static bool gMDNo;

	[System.NonSerialized]
	public static bool gMDGo;

	[System.NonSerialized]
	public static bool gMDSend;

	[System.NonSerialized]
	public static bool gMDCoin;

	[System.NonSerialized]
	public static bool gMDUp;

	[System.NonSerialized]
	public static bool gMDDown;

	[System.NonSerialized]
	public static bool gMDClose;

	[System.NonSerialized]
	public static int gInputBoxType;

	[System.NonSerialized]
	public static long gInputBoxToUserID;

	/// <summary>
	/// When true, the next Draw_InputBox clears the text for type 1. Send for type 2 and cancel
	/// both set it back to true.
	/// </summary>
	[System.NonSerialized]
	public static bool gInputBoxRestart = true;

	[System.NonSerialized]
	public static string gInputBoxMessage = string.Empty;

	[System.NonSerialized]
	public static string gInputBoxToUserName = string.Empty;

	[System.NonSerialized]
	public static int gDisplayCount;

	/// <summary>
	/// Count of visual lines, wrapped lines included, measured during the last draw. Paging
	/// compares against it.
	/// </summary>
	[System.NonSerialized]
	public static int gNoofLine;

	[System.NonSerialized]
	public static int gRightMargin;

	/// <summary>
	/// The 1-based first visual line shown. It moves by five per page.
	/// </summary>
	[System.NonSerialized]
	public static int gCurStartLine = 1;

	public static void  Start_MsgBox (string lMessage, int lMode){
		MsgBoxF.gMessage = lMessage;
		MsgBoxF.gMessageMode = lMode;
		MsgBoxF.gShowMsgBox = true;
		MsgBoxF.gDisplayCount = 0;
		MsgBoxF.gCurStartLine = 1;
	}

	/// <summary>
	/// Type 1 addresses a user, and its text is cleared on first draw. Type 2 uses the third
	/// argument as the initial text to edit. Any other type only shows the box.
	/// </summary>
	public static void  Start_InputBox (int lType, long lToUserID, string lToUserName){
		MsgBoxF.gInputBoxType = lType;
		if ((lType == 1)) {
			MsgBoxF.gInputBoxToUserID = lToUserID;
			MsgBoxF.gInputBoxToUserName = lToUserName;
		} else if ((lType == 2)) {
			MsgBoxF.gInputBoxMessage = lToUserName;
		}
		MsgBoxF.gShowInputBox = true;
	}

	/// <summary>
	/// The input box is drawn first, so a message box shown at the same time is drawn over it.
	/// </summary>
	public static void  Draw_MessageBox (float lTimeElapsed){
		MsgBoxF.Draw_InputBox (lTimeElapsed);
		MsgBoxF.Draw_MsgBox (lTimeElapsed);
	}

	public static void  Draw_MsgBox (float lTimeElapsed){
		if (MsgBoxF.gShowMsgBox == true) {
			System.Int32 i;
			System.Int32 j;
			string lChar = string.Empty;
			System.Int32 lLeft = 0;
			System.Int32 lCharWidth = 0;
			int lCharHeight = 0;
			int lBaseY = 480;
			Color lChaCol = Color.black;
			MsgBoxF.ButClose = new Rect(0, 0, 0, 0);
			MsgBoxF.ButYes = new Rect(0, 0, 0, 0);
			MsgBoxF.ButNo = new Rect(0, 0, 0, 0);
			MsgBoxF.ButGo = new Rect(0, 0, 0, 0);
			MsgBoxF.ButCoin = new Rect(0, 0, 0, 0);
			MsgBoxF.ButUp = new Rect(0, 0, 0, 0);
			MsgBoxF.ButDown = new Rect(0, 0, 0, 0);
			if (MsgBoxF.gMessageRestart == true) {
				MsgBoxF.gMessageRestart = false;
				MsgBoxF.gMessageResult = 0;
				MsgBoxF.gMessageArr = (System.String[])MsgBoxF.StrToArr (MsgBoxF.gMessage).ToBuiltin (typeof(System.String));
				if (MsgBoxF.gMessageMode == 2) {
					// Mode 2 reserves 120 px on the right for the yes/no buttons instead of 15.
					// For example, with a screen width of 1280 the margin is 1160 rather than
					// 1265.
					MsgBoxF.gRightMargin = PubF.gScreenWidth - 120;
				} else {
					MsgBoxF.gRightMargin = PubF.gScreenWidth - 15;
				}
			}
			if (PubF.TexMD_Girl != null) {
				// The portrait is drawn at 80% scale, ending near lBaseY + 15, with its right edge
				// 120 px from the screen's right.
				GUI.DrawTexture (new Rect(PubF.ALeft ((float)(PubF.gScreenWidth - (120 + ((Texture2D)PubF.TexMD_Girl).width * 0.8f))), PubF.ATop ((float)(lBaseY + 15 - ((Texture2D)PubF.TexMD_Girl).height * 0.8f)), PubF.AHeight ((float)((Texture2D)PubF.TexMD_Girl).width * 0.8f), PubF.AHeight ((float)((Texture2D)PubF.TexMD_Girl).height * 0.8f)), PubF.TexMD_Girl);
				DrawF.Draw_NewBar (5, PubF.gScreenWidth - 230, lBaseY - 32, 180, 32, PubF.gGirlName, 4);
			}
			DrawF.Draw_NewBox (7, 50, lBaseY, PubF.gScreenWidth - 100, 240, false, null);
			DrawF.Draw_NewBox (4, 60, lBaseY + 10, PubF.gScreenWidth - 120, 220, false, null);
			// The line count is rebuilt on every pass from the same text.
			MsgBoxF.gNoofLine = 0;
			lBaseY += 35;
			// Each stored line starts at x = 130 and counts as a new visual line.
			for (i = 0; i < ((System.Array)MsgBoxF.gMessageArr).Length; i++) {
				lLeft = 130;
				MsgBoxF.gNoofLine++;
				for (j = 1; j <= PubF.Len (MsgBoxF.gMessageArr [i]); j++) {
					lChar = PubF.Mid (MsgBoxF.gMessageArr [i], j, 1);
					// A gSep character begins a color code. The next character picks the color (2
					// blue, 3 red, 4 green, anything else black), and the character after that is
					// drawn. The color persists through later characters and lines in this pass.
					if (lChar == PubF.gSep) {
						j++;
						lChar = PubF.Mid (MsgBoxF.gMessageArr [i], j, 1);
						if ((lChar == "2")) {
							lChaCol = Color.blue;
						} else if ((lChar == "3")) {
							lChaCol = Color.red;
						} else if ((lChar == "4")) {
							lChaCol = new Color(0, 0.5f, 0);
						} else {
							lChaCol = Color.black;
						}
						j++;
						lChar = PubF.Mid (MsgBoxF.gMessageArr [i], j, 1);
					}
					// CheckisEnglish characters advance by their table width minus 2; for example,
					// "m" is 25 in the table and advances 23 px. Other characters advance a fixed
					// 29 px.
					if (PubF.CheckisEnglish (lChar) == true) {
						lCharWidth = MsgBoxF.getCharWidth (lChar);
						lCharWidth -= 2;
						lCharHeight = lCharWidth;
						// Only the five lines from gCurStartLine onward are drawn. Hidden lines
						// still advance lLeft and gNoofLine, so wrapping and the total line count
						// come out the same on every page.
						if (MsgBoxF.gNoofLine >= MsgBoxF.gCurStartLine && MsgBoxF.gNoofLine < MsgBoxF.gCurStartLine + 5)
							DrawF.DrawText (lChar, lLeft, lBaseY, lCharWidth, 34, new Vector3(0.8f, 0.85f, 2), lChaCol, GUI.color, 4);
						lLeft += lCharHeight;
					} else {
						if (MsgBoxF.gNoofLine >= MsgBoxF.gCurStartLine && MsgBoxF.gNoofLine < MsgBoxF.gCurStartLine + 5)
							DrawF.DrawText (lChar, lLeft, lBaseY, 29, 34, new Vector3(1, 1), lChaCol, GUI.color, 4);
						lLeft += 29;
					}
					// Wrapping happens when x reaches the margin. lBaseY only moves for visible
					// lines, so the current page always starts at the top of the box.
					if ((lLeft >= MsgBoxF.gRightMargin)) {
						if (MsgBoxF.gNoofLine >= MsgBoxF.gCurStartLine && MsgBoxF.gNoofLine < MsgBoxF.gCurStartLine + 5)
							lBaseY += 34;
						MsgBoxF.gNoofLine++;
						lLeft = 130;
					}
				}
				if (MsgBoxF.gNoofLine >= MsgBoxF.gCurStartLine && MsgBoxF.gNoofLine < MsgBoxF.gCurStartLine + 5)
					lBaseY += 34;
			}
			if ((MsgBoxF.gCurStartLine > 1)) {
				MsgBoxF.ButUp = new Rect(1155, 505, 46, 46);
				DrawF.DrawButtonDown (PubF.TexPT_btn_up, 1155, 505, MsgBoxF.gMDUp);
			}
			if ((MsgBoxF.gCurStartLine + 5 <= MsgBoxF.gNoofLine)) {
				// The hit area is the whole screen, so a release anywhere pages down. The up check
				// runs earlier in MouseUp and still wins.
				MsgBoxF.ButDown = new Rect(0, 0, PubF.gScreenWidth, PubF.gScreenHeight);
				DrawF.DrawButtonDown (PubF.TexPT_btn_down, 1155, 650, MsgBoxF.gMDDown);
			} else if ((MsgBoxF.gMessageMode == 1)) {
				// For mode 1 on the last page, a release anywhere closes the box.
				MsgBoxF.ButClose = new Rect(0, 0, PubF.gScreenWidth, PubF.gScreenHeight);
				DrawF.DrawButtonDown (PubF.TexPT_Box_Exit, 1155, 650, MsgBoxF.gMDClose);
			} else if ((MsgBoxF.gMessageMode == 2)) {
				MsgBoxF.ButYes = new Rect(1000, 640, 78, 53);
				MsgBoxF.ButNo = new Rect(1120, 640, 78, 53);
				DrawF.DrawButtonDown (PubF.TexPT_btn_yes, 1000, 640, MsgBoxF.gMDYes);
				DrawF.DrawButtonDown (PubF.TexPT_btn_no, 1120, 640, MsgBoxF.gMDNo);
			} else if ((MsgBoxF.gMessageMode == 3)) {
				MsgBoxF.ButGo = new Rect(1020, 643, 78, 53);
				DrawF.DrawButtonDown (PubF.TexPT_btn_fb, 1020, 643, MsgBoxF.gMDGo);
			} else if ((MsgBoxF.gMessageMode == 4)) {
				MsgBoxF.ButGo = new Rect(1155, 650, 46, 46);
				DrawF.DrawButtonDown (PubF.TexPT_Box_Exit, 1155, 650, MsgBoxF.gMDGo);
			} else if ((MsgBoxF.gMessageMode == 13)) {
				// Draw_NewButtonDown returns the rectangle it drew, which becomes the coin hit
				// area.
				MsgBoxF.ButCoin = DrawF.Draw_NewButtonDown (12, 970, 647, 150, MsgBoxF.gMessageCoin, MsgBoxF.gMDCoin);
				MsgBoxF.ButClose = new Rect(1155, 650, 46, 46);
				DrawF.DrawButtonDown (PubF.TexPT_Box_Exit, 1155, 650, MsgBoxF.gMDClose);
			} else if ((MsgBoxF.gMessageMode == 16)) {
				MsgBoxF.ButGo = new Rect(1020, 643, 78, 53);
				DrawF.DrawButtonDown (PubF.TexPT_btn_fb, 1020, 643, MsgBoxF.gMDGo);			
				MsgBoxF.ButClose = new Rect(1155, 650, 46, 46);
				DrawF.DrawButtonDown (PubF.TexPT_Box_Exit, 1155, 650, MsgBoxF.gMDClose);				
			}
			// MouseDown stores the pressed states that the next pass uses to draw buttons pressed.
			// MouseUp acts on the release.
			MsgBoxF.MouseMove ();
			MsgBoxF.MouseDown ();
			MsgBoxF.MouseUp ();
		}
	}

	/// <summary>
	/// Proportional width table for message text. The first group containing the character wins,
	/// and a space or any unlisted character keeps the default of 9; for example, "W" gives 23 and
	/// "." gives 5.
	/// </summary>
	public static System.Int32 getCharWidth (string lChar){
		System.Int32 lCharWidth = 9;
		if ((lChar == " ")) {
		} else if ((lChar == PubF.Chr (34))) {
			lCharWidth = 8;
		} else if ((lChar == PubF.Chr (92))) {
			lCharWidth = 14;
		} else if (PubF.inStr ("\'’,.:ij", lChar) > 0) {
			lCharWidth = 5;
		} else if (PubF.inStr (";", lChar) > 0) {
			lCharWidth = 6;
		} else if (PubF.inStr ("1I`l|", lChar) > 0) {
			lCharWidth = 7;
		} else if (PubF.inStr ("![]f", lChar) > 0) {
			lCharWidth = 8;
		} else if (PubF.inStr ("/", lChar) > 0) {
			lCharWidth = 9;
		} else if (PubF.inStr ("()<>Lrt{}", lChar) > 0) {
			lCharWidth = 10;
		} else if (PubF.inStr ("*", lChar) > 0) {
			lCharWidth = 11;
		} else if (PubF.inStr ("-z~", lChar) > 0) {
			lCharWidth = 12;
		} else if (PubF.inStr ("7?EFJTZksx", lChar) > 0) {
			lCharWidth = 13;
		} else if (PubF.inStr ("$+3=PRSXYcvy", lChar) > 0) {
			lCharWidth = 14;
		} else if (PubF.inStr ("0245689KUV^_heu", lChar) > 0) {
			lCharWidth = 15;
		} else if (PubF.inStr ("%BHNabdgno", lChar) > 0) {
			lCharWidth = 16;
		} else if (PubF.inStr ("&ADpq", lChar) > 0) {
			lCharWidth = 17;
		} else if (PubF.inStr ("CG", lChar) > 0) {
			lCharWidth = 18;
		} else if (PubF.inStr ("#OQ", lChar) > 0) {
			lCharWidth = 19;
		} else if (PubF.inStr ("", lChar) > 0) {
			lCharWidth = 20;
		} else if (PubF.inStr ("Mw", lChar) > 0) {
			lCharWidth = 21;
		} else if (PubF.inStr ("", lChar) > 0) {
			lCharWidth = 22;
		} else if (PubF.inStr ("W", lChar) > 0) {
			lCharWidth = 23;
		} else if (PubF.inStr ("", lChar) > 0) {
			lCharWidth = 24;
		} else if (PubF.inStr ("m", lChar) > 0) {
			lCharWidth = 25;
		} else if (PubF.inStr ("", lChar) > 0) {
			lCharWidth = 26;
		} else if (PubF.inStr ("@", lChar) > 0) {
			lCharWidth = 27;
		}
		return lCharWidth;
	}

	public static void  Draw_InputBox (float lTimeElapsed){
		if (MsgBoxF.gShowInputBox == true) {
			if (MsgBoxF.gInputBoxRestart == true) {
				MsgBoxF.gInputBoxRestart = false;
				if ((MsgBoxF.gInputBoxType == 1)) {
					MsgBoxF.gInputBoxMessage = string.Empty;
				}
			}
			DrawF.Draw_Dark_BG ();
			UnityEngine.Vector4 lBoxPos = new UnityEngine.Vector4();
			if ((MsgBoxF.gInputBoxType == 1)) {
				// x and y of the returned box position are the box origin for every element below.
				// z and w place the cancel button.
				lBoxPos = DrawF.Draw_NewBox (1, 860, 520, true, TxtF.Mail_Title);
			} else if ((MsgBoxF.gInputBoxType == 2)) {
				lBoxPos = DrawF.Draw_NewBox (1, 860, 520, true, TxtF.Group_PrivateNotice);				
			}
			MsgBoxF.ButCancel = PubF.ARect((int)lBoxPos.z, (int)lBoxPos.w, 46, 46);
			DrawF.Draw_NewBox (4, (int)(lBoxPos.x + 10), (int)(lBoxPos.y + 90), 840, 350, false);
			if ((MsgBoxF.gInputBoxType == 1)) {
				DrawF.DrawText (TxtF.Mail_MailTo + MsgBoxF.gInputBoxToUserName, (int)(lBoxPos.x + 20), (int)(lBoxPos.y + 37), 620, 60, new Vector3(1, 1), Color.white, GUI.color, 3);
			} else if ((MsgBoxF.gInputBoxType == 2)) {
				DrawF.DrawText (TxtF.Group_InputNotice, (int)(lBoxPos.x + 20), (int)(lBoxPos.y + 37), 620, 60, new Vector3(1, 1), Color.white, GUI.color, 3);
			}
			// InputText returns the edited text on each pass, so assigning it back is what keeps
			// typed characters.
			MsgBoxF.gInputBoxMessage = DrawF.InputText (MsgBoxF.gInputBoxMessage, (int)(lBoxPos.x + 30), (int)(lBoxPos.y + 110), 770, 300, new UnityEngine.Vector3(1, 1), 102, Color.black, GUI.color, 0, true);
			MsgBoxF.ButSend = DrawF.Draw_NewButtonDown (3, (int)(lBoxPos.x + 370), (int)(lBoxPos.y + 455), 120, MsgBoxF.gMDSend);
			DrawF.DrawButtonDown (PubF.TexPT_icon_email, (int)(lBoxPos.x + 408), (int)(lBoxPos.y + 465), MsgBoxF.gMDSend);
			MsgBoxF.MouseMove ();
			MsgBoxF.MouseDown ();
			MsgBoxF.MouseUp ();
		}
	}

	/// <summary>
	/// Resets the message box the same way its close button does, but without sound and without
	/// touching gMessageResult.
	/// </summary>
	public static void  CloseMsgBox (){
		MsgBoxF.gMessageMode = 0;
		MsgBoxF.gShowMsgBox = false;
		MsgBoxF.gMessageRestart = true;
	}

	/// <summary>
	/// Message-box buttons are checked in order: up, down, close, yes, no, go, coin, then the mode
	/// 16 button. The first hit sets isPress and stops the rest. The input box is only checked when
	/// no message box is shown.
	/// </summary>
	public static void  MouseUp (){
		lPressPos = ControlF.MouseUpEvent ();
		isPress = false;
		if (MsgBoxF.gShowMsgBox == true) {
			if (isPress == false) {
				if ((MsgBoxF.gCurStartLine > 1 && ControlF.isMouseUp (MsgBoxF.ButUp, lPressPos.x, lPressPos.y ) == true)) {
					// Goes back one page of five lines.
					MsgBoxF.gCurStartLine -= 5;
					SoundF.SoundPlay (0, SoundF.AudClose, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
			if (isPress == false) {
				if ((MsgBoxF.gCurStartLine + 5 <= MsgBoxF.gNoofLine && ControlF.isMouseUp (MsgBoxF.ButDown, lPressPos.x, lPressPos.y ) == true)) {
					MsgBoxF.gCurStartLine += 5;
					SoundF.SoundPlay (0, SoundF.AudClose, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
			if (isPress == false) {
				if ((ControlF.isMouseUp (MsgBoxF.ButClose, lPressPos.x, lPressPos.y ) == true)) {
					MsgBoxF.gShowMsgBox = false;
					MsgBoxF.gMessageRestart = true;
					// Closing a mode 4 box also goes back a scene.
					if ((MsgBoxF.gMessageMode == 4)) {
						LoadingBoxF.BackScene (0);
					}
					MsgBoxF.gMessageMode = 0;
					SoundF.SoundPlay (0, SoundF.AudClose, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
			if (isPress == false) {
				if ((ControlF.isMouseUp (MsgBoxF.ButYes, lPressPos.x, lPressPos.y ) == true)) {
					MsgBoxF.gMessageMode = 0;
					MsgBoxF.gShowMsgBox = false;
					MsgBoxF.gMessageResult = 1;
					MsgBoxF.gMessageRestart = true;
					SoundF.SoundPlay (0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
			if (isPress == false) {
				if ((ControlF.isMouseUp (MsgBoxF.ButNo, lPressPos.x, lPressPos.y ) == true)) {
					MsgBoxF.gMessageMode = 0;
					MsgBoxF.gShowMsgBox = false;
					MsgBoxF.gMessageResult = 2;
					MsgBoxF.gMessageRestart = true;
					SoundF.SoundPlay (0, SoundF.AudClose, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
			if (isPress == false) {
				if ((MsgBoxF.gMessageMode == 3 || MsgBoxF.gMessageMode == 4)) {
					if (isPress == false) {
						if ((ControlF.isMouseUp (MsgBoxF.ButGo, lPressPos.x, lPressPos.y ) == true)) {
							MsgBoxF.gShowMsgBox = false;
							MsgBoxF.gMessageRestart = true;
							// Mode 3 opens gMessageLink in a web view, and mode 4 goes back a
							// scene like its close path.
							if ((MsgBoxF.gMessageMode == 3)) {
								MsgBoxF.gMessageMode = 0;
								EtceteraAndroid.showWebView (MsgBoxF.gMessageLink);
								SoundF.SoundPlay (0, SoundF.AudSelect, SoundF.gSoundVolume, false);
							} else {
								LoadingBoxF.BackScene (0);
								MsgBoxF.gMessageMode = 0;
								SoundF.SoundPlay (0, SoundF.AudClose, SoundF.gSoundVolume, false);
							}
							isPress = true;
						}
					}
				}
			}
			if (isPress == false) {
				if ((MsgBoxF.gMessageMode == 13)) {
					if (isPress == false) {
						if ((ControlF.isMouseUp (MsgBoxF.ButCoin, lPressPos.x, lPressPos.y ) == true)) {
							MsgBoxF.gMessageResult = 9;
							MsgBoxF.gMessageMode = 0;
							MsgBoxF.gShowMsgBox = false;
							MsgBoxF.gMessageRestart = true;
							SoundF.SoundPlay (0, SoundF.AudCoin, SoundF.gSoundVolume, false);
							isPress = true;
						}
					}
				}
			}
			if (isPress == false) {
				if ((MsgBoxF.gMessageMode == 16)) {
					// The mode 16 button opens the social link but leaves the box open; only close
					// dismisses it.
					if ((ControlF.isMouseUp (MsgBoxF.ButGo, lPressPos.x, lPressPos.y ) == true)) {
						FacebookF.OpenFacebook(LangF.gFacebookLink,LangF.gFacebookAppLink);
						SoundF.SoundPlay (0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
				}
			}
		} else if (MsgBoxF.gShowInputBox == true) {
			if (isPress == false) {
				if ((ControlF.isMouseUp (MsgBoxF.ButSend, lPressPos.x, lPressPos.y ) == true)) {
					// Type 1 only starts the "M03" network request when the text is non-empty, and
					// it leaves the box open. Type 2 closes the box and hands the text to
					// PrepareChangeInfo.
					if ((MsgBoxF.gInputBoxType == 1)) {
						if (MsgBoxF.gInputBoxMessage != string.Empty) {
							NetProcessF.gNetProcessStart = true;
							NetProcessF.gConnectType = "M03";
						}
					} else if ((MsgBoxF.gInputBoxType == 2)) {
						MsgBoxF.gShowInputBox = false;
						MsgBoxF.gInputBoxRestart = true;
						UserGroupF.PrepareChangeInfo (MsgBoxF.gInputBoxMessage);
					}
					SoundF.SoundPlay (0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
			if (isPress == false) {
				if ((ControlF.isMouseUp (MsgBoxF.ButCancel, lPressPos.x, lPressPos.y ) == true)) {
					MsgBoxF.gShowInputBox = false;
					MsgBoxF.gInputBoxRestart = true;
					SoundF.SoundPlay (0, SoundF.AudClose, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
		}
		// The water effect is placed at the release point only when no box button took the
		// release.
		if (isPress == false) {
			if ((ControlF.isMouseUp (PubF.ButWater, lPressPos.x, lPressPos.y ) == true)) {
				PubF.gWaterInterval = 250;
				PubF.gWaterLeft = (int)lPressPos.x;
				PubF.gWaterTop = (int)lPressPos.y;
				isPress = true;
			}
		}
	}

	/// <summary>
	/// Pressed states are only refreshed while a box is shown. Otherwise the last values stay.
	/// </summary>
	public static void  MouseDown (){
		if ((MsgBoxF.gShowMsgBox == true || MsgBoxF.gShowInputBox == true)) {
			lPressPos = ControlF.MouseDownEvent ();
			MsgBoxF.gMDYes = ControlF.isMouseDown (MsgBoxF.ButYes, lPressPos.x, lPressPos.y );
			MsgBoxF.gMDNo = ControlF.isMouseDown (MsgBoxF.ButNo, lPressPos.x, lPressPos.y );
			MsgBoxF.gMDGo = ControlF.isMouseDown (MsgBoxF.ButGo, lPressPos.x, lPressPos.y );
			MsgBoxF.gMDSend = ControlF.isMouseDown (MsgBoxF.ButSend, lPressPos.x, lPressPos.y );
			MsgBoxF.gMDCoin = ControlF.isMouseDown (MsgBoxF.ButCoin, lPressPos.x, lPressPos.y );
			MsgBoxF.gMDUp = ControlF.isMouseDown (MsgBoxF.ButUp, lPressPos.x, lPressPos.y );
			MsgBoxF.gMDDown = ControlF.isMouseDown (MsgBoxF.ButDown, lPressPos.x, lPressPos.y );
			MsgBoxF.gMDClose = ControlF.isMouseDown (MsgBoxF.ButClose, lPressPos.x, lPressPos.y );
		}
	}

	public static bool  MouseMove (){
		return false;
	}

	public static void  Update (){
		ControlF.gMouseMove = true;
	}

	/// <summary>
	/// Inserts Chr(13) breaks so each line stays within about 480 units, counting 16 per English
	/// character and 29 for any other. For example, the 31st English character reaches 496, so a
	/// break goes before it, giving 30 per line. A trailing break is always added. A string that
	/// already starts with Chr(13) is returned unchanged.
	/// </summary>
	public static string StrAddEnter (string lStr){
		System.Int32 i = 0;
		string gString = string.Empty;
		System.Int32 lCurWidth = 0;
		if (PubF.Mid (lStr, 1, 1) == PubF.Chr (13)) {
			gString = lStr;
		} else {
			for (i = 1; i <= PubF.Len (lStr); i++) {
				if (PubF.CheckisEnglish (PubF.Mid (lStr, i, 1)) == true) {
					lCurWidth += 16;
				} else {
					lCurWidth += 29;
				}                
				if ((lCurWidth > 480)) {
					gString += PubF.Chr (13) ;
					lCurWidth = 0;
				}                    
				gString += PubF.Mid (lStr, i, 1);
			}
			gString += PubF.Chr (13);
		}
		return gString;
	}

	/// <summary>
	/// Splits at Chr(13) and replaces each element with its ArrayStr string, ready for Draw_MsgBox
	/// to convert to a string array.
	/// </summary>
	public static UnityScript.Lang.Array StrToArr (string lStr){
		System.Int32 i;
		UnityScript.Lang.Array lCheckData = PubF.getData2 (lStr, PubF.Chr(13));
		for (i = 0; i < lCheckData.length; i++) {
			lCheckData [i] = PubF.ArrayStr (lCheckData, i, false);
		}
		return lCheckData;
	}

	public virtual void  Main ()
	{
	}
}
