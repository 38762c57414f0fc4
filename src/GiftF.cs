/*
 * Shows the player's list of received gifts and lets them claim a gift, enter an invite code, open
 * the bag or go back. Gift rows live in parallel static arrays shared with other code, which fills
 * them through PushUserGift, DeleteUserGift and ClearUserGift. Index 0 of each array is never
 * shown, so every loop starts at 1. Each OnGUI pass draws the background, the buttons and the
 * scrolling list, then polls the invite-code dialog, then handles move, down and up input unless a
 * system process is running. Claiming a gift or confirming a code only sets flags and a connect
 * type on NetProcessF, which does the network work.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
public class GiftF : MonoBehaviour
{
/// <summary>
/// Last pointer position read by whichever of MouseMove, MouseDown or MouseUp ran most recently.
/// </summary>
public Vector2 lPressPos;
/// <summary>
/// Set when a MouseUp check fires, so the checks after it are skipped and only one action runs per
/// release.
/// </summary>
public bool isPress;

//Gift Data
[NonSerialized]
public static int gGiftScreen;
[NonSerialized]
public static int gCurUGTArrNo;

//Button Area
public Rect ButBack;
public Rect ButBag;
public Rect ButInviteCode;
public Rect ButInviteCodeYes;
public Rect ButInviteCodeNo;

//Mouse Down
public bool lMDBack;
public bool lMDBag;
public bool lMDInviteCode;
public bool lMDInviteCodeYes;

//Private Texture
public Texture2D TexPT_BG;
/// <summary>
/// Slot 0 stays null because LoadPrivateTexture fills only slots 1 to 7.
/// </summary>
public Texture[] TexML_box_pic = new Texture[8];
public Texture2D TexGF_btn_get_light;
public Texture2D TexGF_btn_invitation_code;
public Texture2D TexPT_btn_item_list_pack;
public Texture2D TexPT_into_pack_btn;

//User Gift
[NonSerialized]
public static UnityScript.Lang.Array gUGT_ID = new UnityScript.Lang.Array();
[NonSerialized]
public static UnityScript.Lang.Array gUGT_Date = new UnityScript.Lang.Array();
[NonSerialized]
public static UnityScript.Lang.Array gUGT_ExpiredDate = new UnityScript.Lang.Array();
[NonSerialized]
public static UnityScript.Lang.Array gUGT_Type = new UnityScript.Lang.Array();
[NonSerialized]
public static UnityScript.Lang.Array gUGT_ItemNo = new UnityScript.Lang.Array();
[NonSerialized]
public static UnityScript.Lang.Array gUGT_HHC_No = new UnityScript.Lang.Array();
[NonSerialized]
public static UnityScript.Lang.Array gUGT_Qty = new UnityScript.Lang.Array();
[NonSerialized]
public static UnityScript.Lang.Array gUGT_EVT_No = new UnityScript.Lang.Array();
[NonSerialized]
public static UnityScript.Lang.Array gUGT_Status = new UnityScript.Lang.Array();
[NonSerialized]
public static UnityScript.Lang.Array ButGiftGet = new UnityScript.Lang.Array();
[NonSerialized]
public static UnityScript.Lang.Array gMDGiftGet = new UnityScript.Lang.Array();

public Vector2 lScrollPos = Vector2.zero;
/// <summary>
/// Content size of the scroll view; Draw_GiftList overwrites the height from the gift count on
/// every pass.
/// </summary>
public Rect lScrollArea = new Rect(0f,0f,1010f,4200f);
/// <summary>
/// Visible list area, rebuilt in Draw_GiftList. MouseDown and MouseUp hit-test against the value
/// from the last draw.
/// </summary>
public Rect lScrollDispArea = new Rect(80f,190f,1030f,484f);

public Vector3 linviteCodeVec = new Vector3(0f,0f,0f);

//Confirm Input Code
public bool lConfirmInputCode;


	public virtual void Start()
	{
		Init();
	}

    public virtual void Init()
	{
		SoundF.Prepare_AudioChannel(1);
		Init_Button();
		
		LoadPrivateTexture();
	}

	public virtual void Init_Button()
	{
		// Clears held input so a press from the previous scene does not carry over.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		
		//Back
		ButBack = PubF.ARect(PubF.gLButton1);
		
		//Bag
		ButBag = PubF.ARect(PubF.gLButton2);
		
		//Invite Code
		ButInviteCode = PubF.ARect(PubF.gLButton3);
		
		// Fixed layout coordinates are passed through the PubF scaling helpers to match the
		// current screen size.
		ButInviteCodeYes = new Rect (PubF.ALeft(634),PubF.ATop(252),PubF.AWidth(78),PubF.AHeight(53));
		ButInviteCodeNo = new Rect (PubF.ALeft(676),PubF.ATop(48),PubF.AWidth(80),PubF.AHeight(80));
	}

	/// <summary>
	/// Most textures use the language suffix PubF.gLangStr so the button art matches the UI
	/// language.
	/// </summary>
	public virtual void LoadPrivateTexture()
	{
		int j = 0;
		
		TexPT_BG = (Texture2D)Resources.Load("LC_main_bg");
		
		//Gift Preview Box Pic
		for(j = 1 ; j < TexML_box_pic.Length ; j++)
			TexML_box_pic[j] = (Texture)Resources.Load("ML_box_pic_"+PubF.CStr(j));
		
		TexGF_btn_get_light = (Texture2D)Resources.Load("GF_btn_get_light");
		TexGF_btn_invitation_code = (Texture2D)Resources.Load("GF_btn_invitation_code"+PubF.gLangStr);
		TexPT_btn_item_list_pack = (Texture2D)Resources.Load("PT_btn_item_list_pack"+PubF.gLangStr);
		TexPT_into_pack_btn = (Texture2D)Resources.Load("PT_into_pack_btn");

	}

	/// <summary>
	/// Raises the move flag once per frame. MouseMove clears it, so scrolling is applied at most
	/// once per frame even though OnGUI can run several times per frame.
	/// </summary>
	public virtual void Update()
	{
		//Control Mouse Move Event
		ControlF.gMouseMove = true;
	}

	public virtual void OnGUI()
	{
		PubF.gTimeElapsed = Time.deltaTime * 1000;
		
		PubF.CheckSystemProcess();
		
		//Draw...
		Draw_BG();
		Draw_Main();
		//Draw Gift List
		Draw_GiftList();
		//Draw Public Box
		PubF.Draw_PublicBox(PubF.gDefaultColor);
		
		// Handled before input so a dialog result is acted on before new clicks are read.
		CheckMsgBoxResult();

		// While a system process runs, input is ignored but drawing goes on.
		if(!PubF.gSystemProcessing)
		{
			MouseMove();
			MouseDown();
			MouseUp();
		}
	}

	/// <summary>
	/// A pending connection retry takes priority. Otherwise, once the invite dialog has closed, a
	/// non-empty result is stored in PubF.gInviteCode and sent. The flag is cleared either way, so
	/// the result is read only once.
	/// </summary>
	public virtual void CheckMsgBoxResult()
	{
		if(NetProcessF.gConnectRetry == true)
		{
			NetProcessF.ConnectionRetry();
		}else if(lConfirmInputCode == true && InputCodeF.gShowInputCode == false){
			
			Debug.Log("InputCodeF.gShowInputResult="+InputCodeF.gShowInputResult);
			PubF.gInviteCode = InputCodeF.gShowInputResult;
			if(PubF.gInviteCode != string.Empty)
			{
				ConfirmInviteCode();
			}
			lConfirmInputCode = false;
		}
	}

	public virtual void Draw_BG()
	{
		// The current race group and number are passed on to the shared top bar.
		int RaceMode = RaceF.gRAIGroup;
		int RaceNo = RaceF.gRAIRacNo;
		
		DrawF.DrawSimpleTexture(TexPT_BG,0,0);
		PubF.Draw_TopBar(3,true,1,RaceMode,RaceNo);
	}

	public virtual void Draw_Main()
	{
		//Back
		DrawF.DrawButtonDown(PubF.TexPT_backButton2,(int)PubF.gLButton1.xMin,(int)PubF.gLButton1.yMin,lMDBack);
		
		//Bag
		DrawF.DrawButtonDown(TexPT_btn_item_list_pack,(int)PubF.gLButton2.xMin,(int)PubF.gLButton2.yMin,lMDBag);
		
		//Invite Code
		if(PubF.gAllowUserRecover == true)
			DrawF.DrawButtonDown(TexGF_btn_invitation_code,(int)PubF.gLButton3.xMin,(int)PubF.gLButton3.yMin,lMDInviteCode);
	}

	/// <summary>
	/// Draws one 60-unit row per gift inside a scroll view. Row i sits at y = 60*(i-1), so with
	/// gifts in indices 1 to 3 the content is 180 high.
	/// </summary>
	public virtual void Draw_GiftList()
	{
		int i = 0;
		
		//Box
		Vector4 lBoundary = DrawF.Draw_NewBox(21,60,70,1050,620,false,"",false);
		
		
		// Column widths are set here; PubF.gHeaderLeft and gHeaderWidth are then used below to
		// place the icon, the description and the claim button.
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr("",50);
		PubF.SetHeaderArr(TxtF.Gift_Title,300);
		PubF.SetHeaderArr(TxtF.Gift_Events,220);
		PubF.SetHeaderArr(TxtF.Gift_Date,120);
		PubF.SetHeaderArr(TxtF.Gift_ExpiredDate,210);
		PubF.SetHeaderArr(TxtF.Gift_Get,100);
		
		PubF.Draw_New_Bar_Heading(2,(int)(lBoundary.x+20),(int)(lBoundary.y+20));
		
		lScrollDispArea = new Rect(lBoundary.x+20, lBoundary.y+80, 1030, 520);
		// Index 0 is unused, so length-1 is the number of rows.
		lScrollArea.height = (gUGT_ID.length-1) * 60;
		// Scales the GUI to the screen so fixed coordinates can be used inside the view. The
		// matrix is set back to identity after EndScrollView.
		GUI.matrix = Matrix4x4.Scale (new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));	
		
		lScrollPos = GUI.BeginScrollView(lScrollDispArea,lScrollPos,lScrollArea);

		for(i = 1 ; i < gUGT_ID.length ; i++)
		{
			// Reset first so a row that is skipped below keeps an empty rect and cannot be
			// clicked.
			ButGiftGet[i] = PubF.ARect(0,0,0,0);
			
			// Skips rows fully above the view. For example, with scroll 130, row 2 (60–120) is
			// skipped because 130 > 120, while row 3 (120–180) is drawn.
			if(lScrollPos.y > (i) * 60)
				continue;
			if(lScrollPos.y + lScrollDispArea.height < ((i-1) * 60))
				continue;
			// Rows whose type is outside 1 to 7 are neither drawn nor clickable.
			if(PubF.ObjVal(gUGT_Type[i]) < 1 || PubF.ObjVal(gUGT_Type[i]) > 7)
				continue;
			
			PubF.SetDetailArr(0,PubF.CStr(i),3,Color.white,4);
			PubF.SetDetailArr(1,"",1,Color.white,3);
			PubF.SetDetailArr(3,PubF.TimeToRemindTime(""+gUGT_Date[i]),1,Color.white,4);
			PubF.SetDetailArr(4,PubF.Left(PubF.ServerToClientDate(""+gUGT_ExpiredDate[i]),16),1,Color.white,4);
				
			PubF.Draw_New_Bar_Detail(2,i,false,0,60*(i-1));
			
			//Item Picture
			if(PubF.ObjVal(gUGT_Type[i]) == 1)
			{
				DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_coin,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+5),5+60*(i-1),50,50,true);
				DrawF.DrawTextScroll(TxtF.User_Credits+" x "+gUGT_Qty[i],(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+60),60*(i-1),380,60,0,22,Color.yellow,PubF.gDefaultColor,3,false);
			}else if(PubF.ObjVal(gUGT_Type[i]) == 2){
				DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_diamond,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+5),5+60*(i-1),50,50,true);
				DrawF.DrawTextScroll(TxtF.User_Coin+" x "+gUGT_Qty[i],(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+60),60*(i-1),380,60,0,22,Color.yellow,PubF.gDefaultColor,3,false);
			}else if(PubF.ObjVal(gUGT_Type[i]) == 4){
				
				if(PubF.ObjVal(gUGT_ItemNo[i]) == 1)
				{
					DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_ganoderma,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+5),5+60*(i-1),50,50,true);
					DrawF.DrawTextScroll(TxtF.TrainingNew_Eat[3]+" x "+gUGT_Qty[i],(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+60),60*(i-1),380,60,0,22,Color.yellow,PubF.gDefaultColor,3,false);
				}else if(PubF.ObjVal(gUGT_ItemNo[i]) == 15){
					DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_apple_vinegar,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+5),5+60*(i-1),50,50,true);
					DrawF.DrawTextScroll(TxtF.TrainingNew_Eat[4]+" x "+gUGT_Qty[i],(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+60),60*(i-1),380,60,0,22,Color.yellow,PubF.gDefaultColor,3,false);
				}else if(PubF.ObjVal(gUGT_ItemNo[i]) == 16){
					DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_vitamin,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+5),5+60*(i-1),50,50,true);
					DrawF.DrawTextScroll(TxtF.TrainingNew_Eat[5]+" x "+gUGT_Qty[i],(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+60),60*(i-1),380,60,0,22,Color.yellow,PubF.gDefaultColor,3,false);
				}else if(PubF.ObjVal(gUGT_ItemNo[i]) == 17){
					DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_recover_cure,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+5),5+60*(i-1),50,50,true);
					DrawF.DrawTextScroll(TxtF.TrainingNew_Eat[7]+" x "+gUGT_Qty[i],(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+60),60*(i-1),380,60,0,22,Color.yellow,PubF.gDefaultColor,3,false);
				}
				
			}else if(PubF.ObjVal(gUGT_Type[i]) == 5){
				
				if(PubF.ObjVal(gUGT_ItemNo[i]) == 1)
					DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_calcium,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+5),5+60*(i-1),50,50,true);
				if(PubF.ObjVal(gUGT_ItemNo[i]) == 2)
					DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_electrolyte,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+5),5+60*(i-1),50,50,true);
				if(PubF.ObjVal(gUGT_ItemNo[i]) == 3)
					DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_amino_acid,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+5),5+60*(i-1),50,50,true);
				if(PubF.ObjVal(gUGT_ItemNo[i]) == 4)
					DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_teaser,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+5),5+60*(i-1),50,50,true);
				
				// The label text comes from TxtF.Horse_Item, indexed by the item number.
				DrawF.DrawTextScroll(TxtF.Horse_Item[(int)PubF.ObjVal(gUGT_ItemNo[i])]+" x "+gUGT_Qty[i],(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+60),60*(i-1),380,60,0,22,Color.yellow,PubF.gDefaultColor,3,false);
			}else if(PubF.ObjVal(gUGT_Type[i]) == 6){
				
				DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_rider_ticket,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+5),5+60*(i-1),50,50,true);
				
				DrawF.DrawTextScroll(TxtF.User_JockeyCoupon+" x "+gUGT_Qty[i],(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+60),60*(i-1),380,60,0,22,Color.yellow,PubF.gDefaultColor,3,false);
			}
			
			//Description
			if(PubF.ObjVal(gUGT_EVT_No[i]) != 0)
			{
				string lMsgID = "Events_Desc"+PubF.CStr(gUGT_EVT_No[i]);
				string lMsg = TxtF.getMsg(lMsgID,get_AccValue((int)PubF.ObjVal(gUGT_EVT_No[i])));
				
				DrawF.DrawTextScroll(lMsg,(int)(PubF.ObjVal(PubF.gHeaderLeft[2])+10),60*(i-1),200,60,0,20,Color.white,PubF.gDefaultColor,3,true);
			}
			
			//Into Pack/Get Button
			if(PubF.ObjVal(gUGT_Status[i]) == 0)
			{
				DrawF.DrawButtonDown(TexPT_into_pack_btn,(int)(PubF.ObjVal(PubF.gHeaderLeft[5])+20),1+60*(i-1),(bool)gMDGiftGet[i],true);
			}else{
				DrawF.DrawSimpleTexture(TexGF_btn_get_light,(int)(PubF.ObjVal(PubF.gHeaderLeft[5])+20),1+60*(i-1),true);
			}
			
			// Converts the button cell to screen coordinates by adding the box and header offsets
			// and subtracting the scroll offset, so MouseUp can hit-test it.
			ButGiftGet[i] = PubF.ARect((int)(lBoundary.x+20+PubF.ObjVal(PubF.gHeaderLeft[5])),(int)(lBoundary.y+80+60*(i-1)-lScrollPos.y),(int)PubF.ObjVal(PubF.gHeaderWidth[5]),60);
		}
		
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale (new Vector3(1, 1, 1));
	}

	/// <summary>
	/// Searches PubF.gEVT_No linearly from index 1 and returns the matching accumulated value as a
	/// string. If no event matches, it returns "x".
	/// </summary>
	public virtual string get_AccValue(int lEVT_No)
	{
		string lResult = "x";
		
		for(int i = 1 ; i < PubF.gEVT_No.length ; i++)
		{
			if(PubF.ObjVal(PubF.gEVT_No[i]) == lEVT_No)
			{
				lResult = PubF.CStr(PubF.gEVT_AccValue[i]);
				break;
			}
		}
		
		return lResult;
	}

	public virtual void MouseUp()
	{
		int i = 0;
			
		// Reads the release position; each check below runs only while isPress is still false.
		lPressPos = ControlF.MouseUpEvent();
		
		isPress = false;
		
		if(gGiftScreen == 0)
		{
			//AddActionPoint
			if(isPress == false && ControlF.isMouseUp(PubF.ButAddActionPoint,lPressPos.x,lPressPos.y))
			{
				RecoverAPF.Start_RecoverAP();
				SoundF.SoundPlay(0,SoundF.AudSelect,SoundF.gSoundVolume,false);
				isPress = true;
			}
			
			//AddCredits(Not Available)
			if(isPress == false && ControlF.isMouseUp(PubF.ButAddCredits,lPressPos.x,lPressPos.y))
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"),1);
				SoundF.SoundPlay(0,SoundF.AudSelect,SoundF.gSoundVolume,false);
				isPress = true;
			}
			
			//AddCoin(Not Available)
			if(isPress == false && ControlF.isMouseUp(PubF.ButAddCoin,lPressPos.x,lPressPos.y))
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"),1);
				SoundF.SoundPlay(0,SoundF.AudSelect,SoundF.gSoundVolume,false);
				isPress = true;
			}
			
			//Back
			if(isPress == false && ControlF.isMouseUp(ButBack,lPressPos.x,lPressPos.y))
			{
				Back_Process();
				SoundF.SoundPlay(0,SoundF.AudClose,SoundF.gSoundVolume,false);
				isPress = true;
			}
			
			//Item List
			if(isPress == false && ControlF.isMouseUp(ButBag,lPressPos.x,lPressPos.y))
			{
				ItemListF.Start_ItemList();
				SoundF.SoundPlay(0,SoundF.AudSelect,SoundF.gSoundVolume,false);
				isPress = true;
			}
			
            // Opens the code dialog and sets lConfirmInputCode. The entered code is handled later
            // in CheckMsgBoxResult.
            if (isPress == false && PubF.gAllowUserRecover) {
                if (ControlF.isMouseUp(ButInviteCode, lPressPos.x, lPressPos.y)) {
                    lConfirmInputCode = true;
                    InputCodeF.Start_InputCode(TxtF.Login_InputInviteCode, TxtF.User_InviteCode, PubF.gInviteCode, 4);
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }
            }
            
			// Gift rows are tested only when the release falls inside the visible list area, so
			// button rects under the clipped region cannot fire.
			if(isPress == false && PubF.CheckInArea(lPressPos,lScrollDispArea))
			{
				for(i = 1 ; i <= gUGT_ID.length-1 ; i++)
				{
					if(ControlF.isMouseUp((Rect)ButGiftGet[i],lPressPos.x,lPressPos.y))				
					{
						// Only unclaimed rows start a claim. The row index is saved for the
						// network step, and the loop stops at the first match.
						if(PubF.ObjVal(gUGT_Status[i]) == 0)
						{
							gCurUGTArrNo = i;
							NetProcessF.gNetProcessStart = true;
							NetProcessF.gConnectType= "G02";
							SoundF.SoundPlay(0,SoundF.AudClose,SoundF.gSoundVolume,false);
							isPress = true;
							break;
						}
					}
					
				}
			}
			
		}
		
		//Water Animation
		if(isPress == false && ControlF.isMouseUp(PubF.ButWater,lPressPos.x,lPressPos.y))
		{
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int)lPressPos.x;
			PubF.gWaterTop = (int)lPressPos.y;
			isPress = true;
		}
	}

	public virtual void MouseDown()
	{
		int i = 0;
		
		lPressPos = ControlF.MouseDownEvent();
		
		if(gGiftScreen == 0)
		{
			//Back
			lMDBack = ControlF.isMouseDown(ButBack,lPressPos.x,lPressPos.y);
			
			//Bag
			lMDBag = ControlF.isMouseDown(ButBag,lPressPos.x,lPressPos.y);
			
			//Check Voucher Code
			lMDInviteCode = ControlF.isMouseDown(ButInviteCode,lPressPos.x,lPressPos.y);
			
			// All row press states are cleared first, so only a row under the current press stays
			// highlighted.
			for(i = 1 ; i <= gUGT_ID.length-1 ; i++)
			{
				gMDGiftGet[i] = false;
			}
			
			if(PubF.CheckInArea(lPressPos,lScrollDispArea))
			{
				for(i = 1 ; i <= gUGT_ID.length-1 ; i++)
				{
					if(PubF.ObjVal(gUGT_Status[i]) == 0)
						gMDGiftGet[i] = ControlF.isMouseDown((Rect)ButGiftGet[i],lPressPos.x,lPressPos.y);
				}
			}
			
		}else if(gGiftScreen == 1){
			lMDInviteCodeYes = ControlF.isMouseDown(ButInviteCodeYes,lPressPos.x,lPressPos.y);
		}
	}

	public virtual void MouseMove()
	{
		if(ControlF.gMouseMove)
		{
			lPressPos = ControlF.MouseMoveEvent();
			
			// Scroll deltas are applied only on the list screen and only when the pointer is
			// inside the list area.
			if(gGiftScreen == 0)
				lScrollPos.y += ControlF.isMouseMove(PubF.ARect((int)lScrollDispArea.x,(int)lScrollDispArea.y,(int)lScrollDispArea.width,(int)lScrollDispArea.height),lPressPos.x,lPressPos.y);

			
			// Consumes the per-frame flag set in Update.
			ControlF.gMouseMove = false;
		}
	}


	//Function List
	public static void PushUserGift()
	{
		gUGT_ID.Push(0);
		gUGT_Date.Push("");
		gUGT_ExpiredDate.Push("");
		gUGT_Type.Push(0);
		gUGT_ItemNo.Push(0);
		gUGT_HHC_No.Push(0);
		gUGT_Qty.Push(0);
		gUGT_EVT_No.Push(0);
		gUGT_Status.Push(0);
		ButGiftGet.Push(new Rect(0,0,0,0));
		gMDGiftGet.Push(false);
	}

	/// <summary>
	/// Removes the same index from every array. Rows after it shift down by one, so any saved index
	/// such as gCurUGTArrNo may then point to a different gift.
	/// </summary>
	public static void DeleteUserGift(int lArrNo)
	{
		gUGT_ID.RemoveAt(lArrNo);
		gUGT_Date.RemoveAt(lArrNo);
		gUGT_ExpiredDate.RemoveAt(lArrNo);
		gUGT_Type.RemoveAt(lArrNo);
		gUGT_ItemNo.RemoveAt(lArrNo);
		gUGT_HHC_No.RemoveAt(lArrNo);
		gUGT_Qty.RemoveAt(lArrNo);
		gUGT_EVT_No.RemoveAt(lArrNo);
		gUGT_Status.RemoveAt(lArrNo);
		ButGiftGet.RemoveAt(lArrNo);
		gMDGiftGet.RemoveAt(lArrNo);
	}

	/// <summary>
	/// Empties all arrays, index 0 included. Callers must push a placeholder row again before the
	/// loops, which start at 1, line up.
	/// </summary>
	public static void ClearUserGift()
	{
		gUGT_ID.Clear();
		gUGT_Date.Clear();
		gUGT_ExpiredDate.Clear();
		gUGT_Type.Clear();
		gUGT_ItemNo.Clear();
		gUGT_HHC_No.Clear();
		gUGT_Qty.Clear();
		gUGT_EVT_No.Clear();
		gUGT_Status.Clear();
		ButGiftGet.Clear();
		gMDGiftGet.Clear();
	}

	/// <summary>
	/// Only flags the network layer; the code itself was already stored in PubF.gInviteCode by
	/// CheckMsgBoxResult.
	/// </summary>
	public virtual void ConfirmInviteCode()
	{
		NetProcessF.gNetProcessStart = true;
		NetProcessF.gConnectType= "U07";
	}

	public virtual void Back_Process()
	{
		LoadingBoxF.BackScene(1);
	}

}
