/*
 * Runs the mail screen, which lists the mails held in a set of static parallel arrays in one
 * scrolling panel, with a tab for each mail type. Each OnGUI pass does four things in order: it
 * draws the background and buttons, draws the rows for the current tab, checks any pending confirm
 * dialog, and then handles move, down and up input. Row i of the parallel arrays is one mail, and
 * scanning starts at slot 1. gMASSortNo maps a display position to a mail index, newest first. The
 * per-row button rects and pressed flags are indexed by display position, and every click goes
 * back through gMASSortNo to reach the mail. Deleting a mail removes its slot from every array,
 * saves, and re-sorts, so positions and indices stay in step.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MailF : MonoBehaviour
{
/// <summary>
/// TexML_box_pic has one slot, so LoadPrivateTexture loads only ML_box_pic_0. The scroll content
/// height is replaced by the row count after the first draw, and the display rect is rebuilt on
/// every draw.
/// </summary>
public MailF() : base()
{
		this.TexML_box_pic = new Texture[1];
		this.lScrollPos = Vector2.zero;
		this.lScrollArea = new Rect(0, 0, 1010, 4200);
		this.lScrollDispArea = new Rect(30, 104, 831, 462);
}

	/// <summary>
	/// MouseMove, MouseDown and MouseUp all write this, so each handler works with its own reading
	/// of the pointer for the current event.
	/// </summary>
	[System.NonSerialized]
	public static Vector2 lPressPos;
	/// <summary>
	/// This is cleared at the start of MouseUp and set by the first action that handles the
	/// release, so each later check is skipped and one release fires at most one action.
	/// </summary>
	[System.NonSerialized]
	public static bool isPress;
	/// <summary>
	/// Holds the mail index, not the display position, of the row last clicked. It is still set
	/// when the "M02" net process starts.
	/// </summary>
	[System.NonSerialized]
	public static int gMailSystemArrNo;
	/// <summary>
	/// Count shown on the screen-1 tab badge. It is zeroed when the user opens that tab, either in
	/// Start or by clicking the tab.
	/// </summary>
	[System.NonSerialized]
	public static int gMailQty;
	/// <summary>
	/// Count shown on the screen-2 tab badge. It is zeroed when the user opens that tab.
	/// </summary>
	[System.NonSerialized]
	public static int gMailUserQty;
	[System.NonSerialized]
	public static int gMailGroupQty;
	
	//Button
	public Rect ButMailSystem;
	public Rect ButMailUser;
	public Rect ButMailSystemDelete;
	public Rect ButMailSystemClose;
	
	public Rect ButBack;
	public Rect ButDeleteAll;
	public Rect ButFacebook;
		
	public bool lMDMailSystemDelete;
	public bool lMDMailSystemClose;
	
	public bool lMDMailSystem;
	public bool lMDMailUser;
	
	public bool lMDBack;
	public bool lMDDeleteAll;
	public bool lMDFacebook;					

	
	//Main Field
	public Texture2D TexPT_BG;
	public Texture2D TexML_new;	
	public Texture[] TexML_box_pic;
	public Texture2D TexPT_btn_delete;	
	public Texture2D TexML_receive_box_btn_1_icon;
	public Texture2D TexML_receive_box_btn_2_icon;
	public Texture2D TexML_reply_btn;

	/// <summary>
	/// Scroll offset. MouseMove adds drag deltas to it, and GUI.BeginScrollView returns it again
	/// each draw.
	/// </summary>
	public Vector2 lScrollPos;
	public Rect lScrollArea;
	public Rect lScrollDispArea;
	
	/// <summary>
	/// Two-step confirm for deleting all mails. The first flag waits for the first dialog and the
	/// second flag waits for the second one, and CheckMsgBoxResult moves from one to the next.
	/// </summary>
	public bool lConfirmDeleteAll;
	public bool lConfirmAgainDeleteAll;
	[System.NonSerialized]
	public static bool gConnectMail;
	
	[System.NonSerialized]
	public static int gMailScreen = 1;
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMASID = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMASSortNo = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMASDateTime = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMASType = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMASTitle = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMASDetail = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMASText = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMASFromUserID = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMASFromUserName = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMASStatus = new UnityScript.Lang.Array();
	
	/// <summary>
	/// Button rects and pressed flags for each display position, not for each mail. The rects are
	/// in screen coordinates, already offset by the scroll position.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array ButMASDelete = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMDMASDelete = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array ButMASDetail = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMDMASDetail = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array ButMASMail = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gMDMASMail = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static int gMailDefaultScreen = 1;
	
	
	
    /*	Utility Zone	*/
	
	public virtual void  Start()
	{
		// Init runs first. A pending screen-2 count takes priority over a pending screen-1 count
		// when picking the opening tab, and the chosen tab's count is cleared. With neither count
		// pending, gMailScreen keeps its current value.
		Init();
		if (gMailUserQty > 0)
		{
			MailF.gMailScreen = 2;
			MailF.gMailUserQty = 0;
		}
		
		else if (gMailQty > 0)
		{
			MailF.gMailScreen = 1;
			MailF.gMailQty = 0;
		}
		
	}
	
    /*	Initial Zone	*/
    
	public virtual void  Init()
	{
		SoundF.Prepare_AudioChannel(1);
		Init_Button();
		LoadPrivateTexture();
	}
	
	public virtual void  Init_Button()
	{
		// Clears any held axis input from the scene before this one. It also turns off multi-touch
		// so that only one pointer drives the press and release logic.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		
		this.ButBack = PubF.ARect(PubF.gLButton1);
		this.ButDeleteAll = PubF.ARect(PubF.gLButton2);	
		this.ButFacebook = PubF.ARect(PubF.gLButton3);				
			
	}
	
	public virtual void  LoadPrivateTexture()
	{
		int Q = 0;
		
		this.TexPT_BG = ((Texture2D)Resources.Load("LC_main_bg"));
		this.TexML_new = ((Texture2D)Resources.Load("ML_new"));
		this.TexPT_btn_delete = ((Texture2D)Resources.Load("PT_btn_delete"));
		this.TexML_receive_box_btn_1_icon = ((Texture2D)Resources.Load("ML_receive_box_btn_1_icon"));
		this.TexML_receive_box_btn_2_icon = ((Texture2D)Resources.Load("ML_receive_box_btn_2_icon"));
		this.TexML_reply_btn = ((Texture2D)Resources.Load("ML_reply_btn"));
		
		// Loads one texture per slot, named ML_box_pic_ followed by the slot number.
		for (Q = 0; Q < TexML_box_pic.Length; Q++)
		{
			this.TexML_box_pic[Q] = ((Texture)Resources.Load((("ML_box_pic_"+PubF.CStr(Q))+"")));
		}
	}
	
	
    /*	Display Zone	*/
	
	public virtual void  Update()
	{
		// Arms MouseMove once per frame. OnGUI can run several times in a frame, and MouseMove
		// clears this flag, so the drag delta is applied only once per frame.
		ControlF.gMouseMove = true;
	}
	
	public virtual void  OnGUI()
	{
		// Frame time in milliseconds, which DrawQty uses for its animation.
		PubF.gTimeElapsed = (Time.deltaTime * 1000);
		
		// Drawing always happens. Input is skipped while PubF.gSystemProcessing is set.
		PubF.CheckSystemProcess();	
		this.Draw_BG();
		this.Draw_Main();
		this.Draw_MailSystem();	
		PubF.Draw_PublicBox(PubF.gDefaultColor);		
		this.CheckMsgBoxResult();			

		// MouseMove runs before MouseDown and MouseUp, so the scroll offset is updated before the
		// row rects are tested.
		if (!(PubF.gSystemProcessing))
		{
			this.MouseMove();
			this.MouseDown();
			this.MouseUp();
		}
	}
    /*  Event Zone  */
    
    public virtual void CheckMsgBoxResult()
    {
		// Keeps a pending connection retry going while the mail screen is open.
		if (NetProcessF.gConnectRetry)
		{
			NetProcessF.ConnectionRetry();
		}
		
		// The dialog result is read only once gMessageMode is back at 0. A result of 1 on the
		// first dialog opens the second dialog. Any other result drops the request.
		if (this.lConfirmDeleteAll)
		{
			if (MsgBoxF.gMessageMode == 0)
			{
				if (MsgBoxF.gMessageResult == 1)
				{
					MsgBoxF.Start_MsgBox(TxtF.getMsg("Mail_ConfirmDelete"), 2);
					this.lConfirmAgainDeleteAll = true;	
				}
				this.lConfirmDeleteAll = false;
			}
		}
		else if (this.lConfirmAgainDeleteAll)
		{
			// Only a result of 1 on the second dialog deletes. Passing 0 to DeleteSystemMessage
			// means "all read mails in the current tab".
			if (MsgBoxF.gMessageMode == 0)
			{
				if (MsgBoxF.gMessageResult == 1)
				{
					DeleteSystemMessage(0);	
				}
				this.lConfirmAgainDeleteAll = false;
			}	
		}
		
    }
	
	/*  Display Zone    */
	
	public virtual void  Draw_BG()
	{
		// The top bar is drawn after the background so that it sits on top.
		DrawF.DrawSimpleTexture(this.TexPT_BG, 0, 0);
		PubF.Draw_TopBar(3, true, 1, RaceF.gRAIGroup, RaceF.gRAIRacNo);
	}
	
	public virtual void  Draw_Main()
	{
			//Change Button:			
			DrawF.DrawButtonDown(PubF.TexPT_backButton2, ((int)PubF.gLButton1.xMin), ((int)PubF.gLButton1.yMin), lMDBack);
                		
				DrawF.DrawButtonDown(this.TexPT_btn_delete, ((int)PubF.gLButton2.xMin), ((int)PubF.gLButton2.yMin), lMDDeleteAll);
				
			// The Facebook button is drawn only when user recovery is allowed. MouseUp tests the
			// same flag, so a hidden button cannot be clicked.
			if (PubF.gAllowUserRecover == true)
			{	
				DrawF.DrawButtonDown(PubF.TexFB_btn_facebook, ((int)PubF.gLButton3.xMin), ((int)PubF.gLButton3.yMin), lMDFacebook);
			}
                	
	}
	
	public virtual void  Draw_MailSystem()
	{
			int RowNum = 0;
			int i = 0;
			
			// The values returned in vPos are used as the origin for both tab buttons and for the
			// scroll panel.
			Vector4 vPos = DrawF.Draw_NewBox(21, 60, 70, 
			1050, 620, false, string.Empty, false);
				
			//Type:
			ButMailUser = DrawF.Draw_NewButtonDown(1, ((int)(vPos.x + 20)), ((int)(vPos.y + 20)), 
			480, lMDMailUser, false, gMailScreen == 2);
			DrawF.DrawButtonDown(TexML_receive_box_btn_1_icon, ((int)(vPos.x + 210)), ((int)(vPos.y + 18)), lMDMailUser);
				
			ButMailSystem = DrawF.Draw_NewButtonDown(3, ((int)(vPos.x + 540)), ((int)(vPos.y + 20)),
			480, lMDMailSystem, false, gMailScreen == 1);
			DrawF.DrawButtonDown(this.TexML_receive_box_btn_2_icon, ((int)(vPos.x + 730)), ((int)(vPos.y + 18)), lMDMailSystem);
				
			// Badge counts for the two tabs. gMailQty belongs to the screen-1 tab and gMailUserQty
			// to the screen-2 tab.
			PubF.DrawQty(gMailQty, 439, 48, PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
			PubF.DrawQty(gMailUserQty, 34, 48, PubF.gDefaultColor, PubF.gTimeElapsed, false, false);				
				
			//Init_LastRect:
			for (i = 1; i <= gMASID.length - 1; i++)
			{
				// All row rects are zeroed every draw, and only rows that are drawn below get real
				// rects. Rows that are culled or in the other tab therefore cannot be clicked.
				ButMASDelete[i] = PubF.ARect(0, 0, 0, 0);
				ButMASDetail[i] = PubF.ARect(0, 0, 0, 0);
				ButMASMail[i] = PubF.ARect(0, 0, 0, 0);	
			}
		
			//===Display Scrollable Area===
			this.lScrollDispArea = new Rect(vPos.x + 20, vPos.y + 90, 1030, 520);			
			GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
			
			// The content rect was sized by the last draw's row count, so a change in the number
			// of rows shows in the scroll range one frame later.
			lScrollPos = GUI.BeginScrollView(this.lScrollDispArea, this.lScrollPos, this.lScrollArea, false, false);
			
			// Walks the display positions. The mail drawn at position i is gMASSortNo[i], so the
			// rows come out newest first.
			for (i = 1; i <= gMASID.length - 1; i++)
			{
				// RowNum counts only the rows in the current tab, so rows are packed 87 px apart
				// with no gaps for mails in the other tab.
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gMASType[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])], gMailScreen))
				{
					RowNum++;
				
					// Culling. A row is skipped when its bottom (RowNum*87) is above the scroll
					// offset, or its top ((RowNum-1)*87) is below the visible height. For example,
					// with offset 200 and height 520, rows 3 to 8 are drawn.
					if ((this.lScrollPos.y > (RowNum * 87)))
					{								
					}
					else if ((this.lScrollPos.y + this.lScrollDispArea.height < ((RowNum - 1) * 87)))
					{								
					}
					else
					{
					// Each row is an 87 px band drawn at y = 87*(RowNum-1). The label is RowNum,
					// not the mail index.
					DrawF.Draw_NewBar(7, 0, 87 * (RowNum - 1), 1000,
					89, string.Empty, 4, true);	
						
					DrawF.DrawSimpleTexture(this.TexML_box_pic[0], 48,
					11 + 87 * (RowNum - 1), true);		
						
					DrawF.DrawTextScroll(PubF.CStr(RowNum), 9, 20 + 87 * (RowNum - 1), 
					34, 50, 1, 21, 
					Color.white, PubF.gDefaultColor, 4, false);	
						
					// Type-1 titles get 750 px of width. Other types get 690 px, which leaves room
					// for the reply button.
					if (((int)System.Convert.ToInt32(gMASType[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])])) == 1)
					{
						DrawF.DrawTextScroll((string)Boo.Lang.Runtime.RuntimeServices.Coerce(gMASTitle[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])], typeof(string)), 
						140, 12 + 87 * (RowNum - 1), 
						750, 45, 0, 25, 
						Color.white, PubF.gDefaultColor, 0, false);
					}
					else
					{							
						DrawF.DrawTextScroll((string)Boo.Lang.Runtime.RuntimeServices.Coerce(gMASTitle[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])], typeof(string)), 
						140, 12 + 87 * (RowNum - 1), 
						690, 45, 0, 25, 
						Color.white, PubF.gDefaultColor, 0, false);
					}
						
					if (((int)System.Convert.ToInt32(gMASType[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])])) == 1)
					{
						DrawF.DrawTextScroll(Boo.Lang.Runtime.RuntimeServices.op_Addition(TxtF.Mail_MailFrom, TxtF.Mail_SystemSend), 140, 
						48 + 87 * (RowNum - 1), 
						500, 50, 0, 22, 
						Color.yellow, PubF.gDefaultColor, 0, false);
						DrawF.DrawTextScroll(PubF.TimeToRemindTime((string)Boo.Lang.Runtime.RuntimeServices.Coerce(gMASDateTime[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])], typeof(string))), 
						686, 
						48 + 87 * (RowNum - 1), 
						200, 50, 0, 22, 
						Color.yellow, PubF.gDefaultColor, 2, false);
					}
					else if (((int)System.Convert.ToInt32(gMASType[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])])) == 2)
					{							
						DrawF.DrawTextScroll(Boo.Lang.Runtime.RuntimeServices.op_Addition(TxtF.Mail_MailFrom, Boo.Lang.Runtime.RuntimeServices.Coerce(gMASFromUserName[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])], typeof(string))), 140,
						48 + 87 * (RowNum - 1), 
						500, 50, 0, 22, 
						Color.yellow, PubF.gDefaultColor, 0, false);
						DrawF.DrawTextScroll(PubF.TimeToRemindTime((string)Boo.Lang.Runtime.RuntimeServices.Coerce(gMASDateTime[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])], typeof(string))), 
						626, 
						48 + 87 * (RowNum - 1), 
						200, 50, 0, 22, 
						Color.yellow, PubF.gDefaultColor, 2, false);		
					}
								
					// Only type-2 rows get a reply button, so for all other rows ButMASMail stays
					// zeroed.
					if (((int)System.Convert.ToInt32(gMASType[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])])) == 2)
						{
							DrawF.DrawButtonDown(TexML_reply_btn, 850, 
							13 + 87 * (RowNum - 1), 
							Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(gMDMASMail[i]), true);
							
							// Converts the button to screen coordinates. The scroll view's content
							// y offset is 173 px below the screen top for this row's button, and
							// the current scroll offset is subtracted. For example, row 2 with
							// offset 50 gives y = 173+87-50 = 210.
							ButMASMail[i] = PubF.ARect(930, 
							((int)(173 + 87 * (RowNum - 1) - lScrollPos.y)), 58, 58);
						}
					
					DrawF.DrawButtonDown(PubF.TexPT_btn_delete2, 920, 
					13 + 87 * (RowNum - 1), 
					Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(gMDMASDelete[i]), true);
						
					// The delete button rect is built the same way as the reply rect, but at x
					// 1000.
					ButMASDelete[i] = PubF.ARect(1000, 
					((int)(173 + 87 * (RowNum - 1) - lScrollPos.y)), 58, 58);
					
					// The detail rect covers most of the row, so it overlaps the delete and reply
					// buttons. MouseDown and MouseUp test those two buttons first.
					ButMASDetail[i] = PubF.ARect(80, 
					((int)(160 + 87 * (RowNum - 1) - lScrollPos.y)), 830, 87);
					
					// Status 0 marks a mail as unread. It gets the "new" badge, and a click on its
					// detail has the unread handling in MouseUp.
					if (((int)System.Convert.ToInt32(gMASStatus[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])])) == 0)
					{
						DrawF.DrawSimpleTexture(this.TexML_new, 44, 
						8 + 87 * (RowNum - 1), true);
					}	
							
					}// 判断是否在滚动区域	
				}
			}
			
			GUI.EndScrollView();
			
			//===Display Scrollable Area===		
			GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
			// Sets the content height for the next frame from the number of rows in the current
			// tab. At 88 px per row it runs slightly taller than the 87 px spacing.
			this.lScrollArea.height = RowNum * 88;
	}
	
	
    /*  Mouse Zone  */
	
	public virtual void  MouseUp()
	{
		int i = default(int);
		
		// isPress is cleared here, so the chain of checks below starts fresh for each release.
		lPressPos = ControlF.MouseUpEvent();
		isPress = false;
		
		//================================Public Area
		
		//Normal Function Blocker:
		if (gMailScreen == 1 || gMailScreen == 2)
		{
			//Public Area:
			if ((!(isPress)) && ControlF.isMouseUp(PubF.ButAddActionPoint, lPressPos.x, lPressPos.y))
			{
				// Action-point button: opens the recovery box.
				RecoverAPF.Start_RecoverAP();	
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;	
			}
			
			if ((!(isPress)) && ControlF.isMouseUp(PubF.ButAddCredits, lPressPos.x, lPressPos.y))
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);	
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			
			if ((!(isPress)) && ControlF.isMouseUp(PubF.ButAddCoin, lPressPos.x, lPressPos.y))
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);	
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			
			// Back leaves the scene through LoadingBoxF.BackScene.
			if ((!(isPress)) && ControlF.isMouseUp(ButBack, lPressPos.x, lPressPos.y))
			{
				this.Back_Process();				
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			
			// Only opens the first confirm dialog. The actual delete happens in CheckMsgBoxResult
			// after two confirmations.
			if ((!(isPress)) && ControlF.isMouseUp(ButDeleteAll, lPressPos.x, lPressPos.y))
			{
				if (gMailScreen == 1 || gMailScreen == 2)
				{
					MsgBoxF.Start_MsgBox(TxtF.getMsg("Mail_DeleteAllReadMail"), 2);
					this.lConfirmDeleteAll = true;
				}
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			
			if ((!(isPress)) && PubF.gAllowUserRecover == true && ControlF.isMouseUp(ButFacebook, lPressPos.x, lPressPos.y))
			{
				FacebookF.OpenFacebook(LangF.gFacebookLink, LangF.gFacebookAppLink);			
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}	
		}
		
		// The tab buttons are tested only when they are not the current tab. Switching tabs clears
		// that tab's badge count.
		if (gMailScreen != 1 && !(isPress) && ControlF.isMouseUp(ButMailSystem, lPressPos.x, lPressPos.y))
		{
			MailF.gMailScreen = 1;
			MailF.gMailQty = 0;
			SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
			isPress = true;
		}
		else if (gMailScreen != 2 && !(isPress) && ControlF.isMouseUp(ButMailUser, lPressPos.x, lPressPos.y))
		{
			MailF.gMailScreen = 2;
			MailF.gMailUserQty = 0;
			SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
			isPress = true;
		}
			
		// Row hits are tested only when the release is inside the visible panel. Rows scrolled
		// partly out of view keep rects that reach outside the panel, and those parts are ignored.
		if (gMailScreen == 1 || gMailScreen == 2)
		{
			if (!(isPress) && PubF.CheckInArea(lPressPos, this.lScrollDispArea))
			{
				// Within one row the order is delete, then reply, then detail, so overlapping
				// rects resolve to the smaller button.
				for (i = 1; i <= gMASID.length - 1; i++)
				{
					if (ControlF.isMouseUp((Rect)ButMASDelete[i], lPressPos.x, lPressPos.y))
					{
						// Maps the clicked display position to the mail index before deleting.
						gMailSystemArrNo = ((int)System.Convert.ToInt32(gMASSortNo[i]));
						DeleteSystemMessage(gMailSystemArrNo);
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
						// Must stop here, because the delete shrank every array and re-sorted
						// them, so later positions no longer match the rects built in this frame.
						break;
					}
					else if (ControlF.isMouseUp((Rect)ButMASMail[i], lPressPos.x, lPressPos.y))
					{
						gMailSystemArrNo = ((int)System.Convert.ToInt32(gMASSortNo[i]));
						
						Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition("gMASFromUserID[x]=", System.Convert.ToString(gMASFromUserID[gMailSystemArrNo])));
						Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition("gMASFromUserName[x]=", System.Convert.ToString(gMASFromUserName[gMailSystemArrNo])));
						
						// Opens the input box with the sender's ID and name from the clicked mail.
						MsgBoxF.Start_InputBox(1, (long)System.Convert.ToInt64(gMASFromUserID[gMailSystemArrNo]), 
						(string)Boo.Lang.Runtime.RuntimeServices.Coerce(gMASFromUserName[gMailSystemArrNo], typeof(string)));
						
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;		
						break;
					}
					else if (!(isPress) && ControlF.isMouseUp((Rect)ButMASDetail[i], lPressPos.x, lPressPos.y))
					{
						// Unread mail. If gMASDetail is 1, the content is requested through net
						// process type "M02", with gMailSystemArrNo naming the mail. Otherwise the
						// mail is marked read and saved locally, and its title is shown.
						if (((int)System.Convert.ToInt32(gMASStatus[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])])) == 0)
						{
                            gMailSystemArrNo = ((int)System.Convert.ToInt32(gMASSortNo[i]));
							if (((int)System.Convert.ToInt32(gMASDetail[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])])) == 1)							
							{
								NetProcessF.gNetProcessStart = true;
								NetProcessF.gConnectType = "M02";
							}
							else
							{
                            	if (((int)System.Convert.ToInt32(gMASStatus[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])])) == 0)
                            	{
                                	// Marks the mail read and saves the detail at once, so the
                                	// "new" badge goes away and the mail becomes eligible for
                                	// delete-all.
                                	gMASStatus[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gMASSortNo[i])] = 1;                            
                                	SaveDataF.SaveMailSystemDetail(gMailSystemArrNo);
                                	SaveDataF.DataSave();
                            	}
                            	
                            	// Both branches show the title with StrAddEnter in message box
                            	// mode 1.
                            	if (((int)System.Convert.ToInt32(gMASType[gMailSystemArrNo])) == 1)
                            	{
                                	MsgBoxF.Start_MsgBox(MsgBoxF.StrAddEnter((string)Boo.Lang.Runtime.RuntimeServices.Coerce(gMASTitle[gMailSystemArrNo], typeof(string))), 
                                	1);
                            	}
                            	else
                            	{
                                	MsgBoxF.Start_MsgBox(MsgBoxF.StrAddEnter((string)Boo.Lang.Runtime.RuntimeServices.Coerce(gMASTitle[gMailSystemArrNo], typeof(string))), 
                                	1);	
                            	}
							}
						}
						else
						{
							// Already-read mail. Type 1 shows its full text, in message box mode
							// 16 when user recovery is allowed and mode 1 otherwise. Other types
							// show the title.
							gMailSystemArrNo = ((int)System.Convert.ToInt32(gMASSortNo[i]));
							
							if (((int)System.Convert.ToInt32(gMASType[gMailSystemArrNo])) == 1)
							{	
								if (PubF.gAllowUserRecover == true)
								{							
									MsgBoxF.Start_MsgBox((string)Boo.Lang.Runtime.RuntimeServices.Coerce(gMASText[gMailSystemArrNo], typeof(string)), 
									16);
								}
								else
								{
									MsgBoxF.Start_MsgBox((string)Boo.Lang.Runtime.RuntimeServices.Coerce(gMASText[gMailSystemArrNo], typeof(string)), 
									1);
								}
							}
							else
							{
								MsgBoxF.Start_MsgBox(MsgBoxF.StrAddEnter((string)Boo.Lang.Runtime.RuntimeServices.Coerce(gMASTitle[gMailSystemArrNo], typeof(string))), 
								1);	
							}
						}
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
						// Stops after the first row hit, so a single release opens at most one
						// row.
						break;
					}
				}
			}
		}
		
		//================================Public Area
		if (!(isPress) && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
		{
			// Records the release point and a 250 interval in the water-related PubF fields. This
			// runs only when no other action took the release.
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = ((int)lPressPos.x);
			PubF.gWaterTop = ((int)lPressPos.y);
			isPress = true;	
		}
	}
	
	public virtual void  MouseDown()
	{
		int i = default(int);

		// Pressed flags are recomputed from scratch on each call. Their only use is to draw
		// buttons in the held-down state.
		lPressPos = ControlF.MouseDownEvent();		
		
		if (gMailScreen == 1 || gMailScreen == 2)
		{
			// The public buttons are tested without checking whether they are visible.
			this.lMDBack = ControlF.isMouseDown(ButBack, lPressPos.x, lPressPos.y);
			this.lMDDeleteAll = ControlF.isMouseDown(ButDeleteAll, lPressPos.x, lPressPos.y);
			this.lMDFacebook = ControlF.isMouseDown(ButFacebook, lPressPos.x, lPressPos.y);		
			
			this.lMDMailUser = ControlF.isMouseDown(ButMailUser, lPressPos.x, lPressPos.y);
			this.lMDMailSystem = ControlF.isMouseDown(ButMailSystem, lPressPos.x, lPressPos.y);
			
			// All row flags are cleared first, so a press outside the panel leaves no row
			// highlighted.
			for (i = 1; i <= gMASID.length - 1; i++)
			{
				gMDMASDetail[i] = false;
				gMDMASDelete[i] = false;
				gMDMASMail[i] = false;	
			}
			
			if (PubF.CheckInArea(lPressPos, this.lScrollDispArea))
			{							
				for (i = 1; i <= gMASID.length - 1; i++)
				{
					gMDMASDelete[i] = ControlF.isMouseDown((Rect)ButMASDelete[i], lPressPos.x, lPressPos.y);
					gMDMASMail[i] = ControlF.isMouseDown((Rect)ButMASMail[i], lPressPos.x, lPressPos.y);	
					
					// The detail highlight is set only when neither small button is pressed, which
					// matches the priority order used in MouseUp.
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gMDMASDelete[i], false)
					&& Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gMDMASMail[i], false))
					{
						gMDMASDetail[i] = ControlF.isMouseDown((Rect)ButMASDetail[i], lPressPos.x, lPressPos.y);	
					}
				}
			}
		}		
		//================================Public Area
	}
	
	public virtual void  MouseMove()
	{
		// Runs at most once per frame, because Update sets this flag and this block clears it.
		if (ControlF.gMouseMove)
		{
			lPressPos = ControlF.MouseMoveEvent();			
				
			if (gMailScreen == 1 || gMailScreen == 2)
			{
				// Adds the drag delta that ControlF reports for the panel rect, which is rebuilt
				// here in integer form. BeginScrollView receives the new offset on the next draw.
				this.lScrollPos.y = lScrollPos.y + ControlF.isMouseMove(PubF.ARect(((int)this.lScrollDispArea.x), ((int)this.lScrollDispArea.y), ((int)this.lScrollDispArea.width), ((int)this.lScrollDispArea.height)), lPressPos.x, lPressPos.y);
			}
			
			ControlF.gMouseMove = false;						
		}
	}
	
	/*  Event Zone  */
	public static void LoadMailFromPP()
	{
		int i = default(int);

		// Loads the list first, so that gMASID has its final length before the per-index detail
		// loads.
		SaveDataF.getMailSystemList();

		// Loads the detail for each slot from 1 upward, matching the indexing used by every other
		// loop.
		for (i = 1; i <= gMASID.length - 1; i++)
		{
			SaveDataF.getMailSystemDetail(i);
		}
		
		// Sorting comes last because it reads the date strings that the detail load filled in.
		MailF.SortMailSystem();		
	}
	
	public static void SortMailSystem()
	{
		int i = 0;
		int j = 0;
		string lString1 = string.Empty;
		string lString2 = string.Empty;
		int InsertNum = 0;		

		//clear sorting first
		for (i = 1; i <= gMASID.length - 1; i++)
		{
			// Position slots must be 0 before placement, because 0 is what marks a position as
			// free in the probe loop below.
			gMASSortNo[i] = 0;
		}

		// Ranks each mail by counting how many other mails have a later date string by CompareTo,
		// then adds 1. For example, dates "B", "A", "C" at indices 1, 2, 3 get ranks 2, 3, 1,
		// which gives gMASSortNo[1..3] = 3, 1, 2.
		for (i = 1; i <= gMASID.length - 1; i++)
		{
			lString1 = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(gMASDateTime[i], typeof(string));
			InsertNum = 1;
			
			for (j = 1; j <= gMASID.length - 1; j++)
			{
				if (i != j)
				{
					lString2 = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(gMASDateTime[j], typeof(string));
					
					// The cap keeps the rank at no more than the last valid position, length-1.
					if (lString1.CompareTo(lString2) < 0 && InsertNum < (gMASID.length - 1))
					{
						InsertNum++;
					}
				}
			}
			
			// Mails with equal dates get the same rank. Each later one moves forward to the next
			// free position, so ties keep index order. The break at the last position stops the
			// probe from going out of range.
			while (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gMASSortNo[InsertNum], 0))
			{					
				if (InsertNum < (gMASID.length - 1))
				{
					InsertNum++;
				}
				else
				{
					break;	
				}
			}										
			
			gMASSortNo[InsertNum] = i;
		}
	}

	public static void ClearMailSystem()
	{
		// Empties every parallel array, including slot 0. Loops that start at 1 then do nothing
		// until new entries are pushed.
		gMASID.Clear();
		gMASSortNo.Clear();
		gMASDateTime.Clear();
		gMASType.Clear();
		gMASTitle.Clear();
		gMASDetail.Clear();
		gMASText.Clear();	
		gMASFromUserID.Clear();
		gMASFromUserName.Clear();
		gMASStatus.Clear();
		
		gMDMASDelete.Clear();
		ButMASDelete.Clear();
		gMDMASDetail.Clear();
		ButMASDetail.Clear();
		gMDMASMail.Clear();
		ButMASMail.Clear();
	}
	
	public static void PushMailSystem()
	{
		//Init
		gMASID.Push(0);
		// Appends one default slot to each of the 16 arrays, which keeps them all the same length.
		// A status of 0 means a new mail shows as unread.
		gMASSortNo.Push(0);
		gMASDateTime.Push(string.Empty);
		gMASType.Push(0);
		gMASTitle.Push(string.Empty);
		gMASDetail.Push(0);
		gMASText.Push(string.Empty);
		gMASFromUserID.Push(0);
		gMASFromUserName.Push(string.Empty);
		gMASStatus.Push(0);
	
		gMDMASDelete.Push(false);
		ButMASDelete.Push(new Rect(0, 0, 0, 0));
		gMDMASDetail.Push(false);
		ButMASDetail.Push(new Rect(0, 0, 0, 0)); 
		gMDMASMail.Push(false);
		ButMASMail.Push(new Rect(0, 0, 0, 0)); 
	}
	
	public static void DeleteSystemMessage(int lArrNo)
	{
        // A positive value is a single mail index. Any other value means "delete the current tab's
        // read mails", and a message is shown when there are none.
        if (lArrNo > 0)
        {
            MailF.DeleteMailSystem(lArrNo);            
            SaveDataF.SaveMailSystemList();
            SaveDataF.DataSave();
            // Re-sorting is needed because RemoveAt shifted every later index down by one, which
            // left gMASSortNo pointing at the wrong mails.
            SortMailSystem();
        }
        else
        {
            if (MailF.DeleteAllMailSystem())
            {
                SaveDataF.SaveMailSystemList();
                SaveDataF.DataSave();
                SortMailSystem();
            }
            else
            {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Mail_NoReadMail"), 1);
            }
        }
	}
	
	public static void DeleteMailSystem(int lArrNo)
	{
		// The saved detail is deleted while lArrNo still refers to this mail, before the arrays
		// shift.
		SaveDataF.DeleteMailSystemDetail(lArrNo);
		// The same index is removed from every array so they stay aligned. gMASSortNo also loses
		// the position slot with that number, but it is stale until SortMailSystem runs.
		gMASID.RemoveAt(lArrNo);
		gMASSortNo.RemoveAt(lArrNo);
		gMASDateTime.RemoveAt(lArrNo);
		gMASType.RemoveAt(lArrNo);
		gMASTitle.RemoveAt(lArrNo);
		gMASDetail.RemoveAt(lArrNo);
		gMASText.RemoveAt(lArrNo);
		gMASFromUserID.RemoveAt(lArrNo);
		gMASFromUserName.RemoveAt(lArrNo);
		gMASStatus.RemoveAt(lArrNo);
		
		gMDMASDelete.RemoveAt(lArrNo);
		ButMASDelete.RemoveAt(lArrNo);
		gMDMASDetail.RemoveAt(lArrNo);
		ButMASDetail.RemoveAt(lArrNo);
		gMDMASMail.RemoveAt(lArrNo);
		ButMASMail.RemoveAt(lArrNo);
	}

	public static bool DeleteAllMailSystem()
	{
		int i = default(int);		
		bool lFlag = false;
		
		// Walks backward so each RemoveAt shifts only indices that have already been visited, and
		// no mail is skipped.
		for (i = gMASID.length - 1; i >= 1; i--)
		{
			// Deletes only mails in the current tab that have status 1 (read). Unread mails are
			// kept.
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gMASType[i], gMailScreen) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gMASStatus[i], 1))
			{				
				MailF.DeleteMailSystem(i);
				lFlag = true;
			}
		}
		return lFlag;
	}
	
	public virtual void  Back_Process()
	{
		// Leaves the mail screen through LoadingBoxF.BackScene with argument 1.
		LoadingBoxF.BackScene(1);		
	}
	
	public virtual void  Main()
	{
	}
}
