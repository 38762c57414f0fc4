/*
 * Shows a finished race's results as a paged, scrollable table and, for GrandPrix races, a popup
 * of bet dividends. Init makes finish times non-decreasing down the finishing order and loads
 * textures. Each OnGUI event then draws the background, buttons, table and optional popup, and
 * feeds mouse move, down and up to the handlers while no system process runs. The draw methods
 * store button rectangles that MouseUp hit-tests. MouseDown stores pressed flags that the next
 * draw uses. Race data is read from static arrays in RunV, RaceF and RaceCardF, indexed by
 * finishing position or horse number.
 */
using UnityEngine;

[System.Serializable]
public class RaceResultF: MonoBehaviour
{
	/// <summary>
	/// Last pointer position returned by ControlF; MouseDown, MouseUp and MouseMove each overwrite
	/// it.
	/// </summary>
	public Vector2 lPressPos;
	/// <summary>
	/// Set once MouseUp has handled a release, so the remaining checks in that call are skipped;
	/// reset at the start of each MouseUp.
	/// </summary>
	public bool isPress;

	/// <summary>
	/// Table and popup input is handled only while this is 0.
	/// </summary>
	public int lRaceResultScreen;
	public int lRaceResultInfo;
	/// <summary>
	/// Current column page: 1 to 3 for GrandPrix (type 1), 1 to 2 otherwise, advanced by the detail
	/// button.
	/// </summary>
	public int lRaceResultPage;
	/// <summary>
	/// Turned on by the WorldRace horse-update button; ButResultBack or the detail button turns it
	/// off.
	/// </summary>
	public bool lRaceResultHorseUpdate;

	[System.NonSerialized]
	public static long	gResult_TPay;	

	/// <summary>
	/// Draw_Main rewrites these from the layout each pass, while ButHorseUpdate and ButResultBack
	/// are fixed in Init_Button, so MouseUp tests the positions last drawn.
	/// </summary>
	public Rect ButBack;
	public Rect ButRaceResult;
	public Rect ButBet;
	/// <summary>
	/// Sized one past the maximum so slots 1..N map to finishing positions; the loops start at 1.
	/// </summary>
	public Rect[] ButAddFriend = new Rect[RunV.gMaxRacingHorse+1];
	public Rect ButHorseUpdate;
	public Rect ButResultBack;
	public Rect ButBetResultClose;
	
	/// <summary>
	/// Pressed states from MouseDown, passed to DrawButtonDown so a held button is drawn pressed.
	/// </summary>
	public bool lMDBack;
	public bool lMDRaceResult;
	public bool lMDBet;
	public bool[] lMDAddFriend = new bool[RunV.gMaxRacingHorse+1];
	public bool lMDHorseUpdate;

	public Texture2D TexPT_BG;
	public Texture2D TexRA_btn_bet;
	public Texture2D TexPT_btn_horse_data;

	public Texture2D TexRR_result_icon_credit;
	public Texture2D TexRR_result_icon_diamond;
	
	public Vector2 lRaceScrollPos = Vector2.zero;
	/// <summary>
	/// Scroll content size; Init sets its height to 60 per horse.
	/// </summary>
	public Rect lRaceScrollArea = new Rect(0, 0, 1125, 570);
	/// <summary>
	/// Replaced on every Draw_RaceResult from the box position; MouseMove and the add-friend hit
	/// test also read it.
	/// </summary>
	public Rect lRaceScrollDispArea = new Rect(20, 130, 1160, 570);
	
	/// <summary>
	/// Set when the add-friend confirmation opens; CheckMsgBoxResult consumes it once the box is
	/// done.
	/// </summary>
	public bool lConfirmAddFriend;
	
	/// <summary>
	/// When set, OnGUI shows the WorldRace success message once no system process is running.
	/// </summary>
	public bool lDisplayWinMsg;
	
	public float lResultInterval;

	public bool lStartFacebook;
	public bool lStartAdv;
	
public RaceResultF()
{
	lRaceResultInfo   = 1;		// 1: Front Info,  2: Bet Rsult Popup
	// The table opens on its first column page.
	lRaceResultPage   = 1;
}	
	
	public virtual void Start()
	{
		// Setup lives in Init so subclasses can override it.
		Init();
	}
	
	public virtual void Init()
	{
		SoundF.Prepare_AudioChannel(2);
		Init_Button();
		LoadPrivateTexture();

		// Rows are 60 high, so e.g. 14 horses give 840, letting the 570-high view scroll by 270.
		lRaceScrollArea.height = RunV.gNoofRacingHorse * 60;
		
		// Walks consecutive finishing positions. If the later finisher has a positive time below
		// the one ahead, it becomes that time plus 1, e.g. 2nd 7350 and 3rd 7340 make 3rd 7351.
		// Going forward carries a raised time into the next comparison. Times of 0 or less are
		// left as they are.
		for (int wCount=1; wCount <= RunV.gNoofRacingHorse - 1; wCount++)
		{
			if (RunV.gRacRunTime[RunV.gRacRunAIWinner[wCount + 1]] > 0 && RunV.gRacRunTime[RunV.gRacRunAIWinner[wCount]] > RunV.gRacRunTime[RunV.gRacRunAIWinner[wCount + 1]])
			{
				RunV.gRacRunTime[RunV.gRacRunAIWinner[wCount + 1]] = RunV.gRacRunTime[RunV.gRacRunAIWinner[wCount]] + 1;
			}
		}
		// Tutorial step 28 shows the horse-win message; CheckNewUserButton restricts input during
		// that step.
		if (PubF.gNewUser == 28) MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_HorseFinishWin"), 1);
	}
	
	public virtual void Init_Button()
	{
		int		wCount;

		// Clears current input for a frame so a press already held when the screen opens is not
		// read; only one touch is tracked.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		
		// Uses the third layout slot, the same one Draw_Main uses for the bet button; MouseUp
		// tests only one of them per race type.
		ButHorseUpdate = PubF.ARect(PubF.gLButton3);

		ButResultBack = PubF.ARect(820, 0, 140, 100);
	}
	
	public virtual void LoadPrivateTexture()
	{
		int		wCount = 0;
		
		TexPT_BG = (Texture2D)Resources.Load("LC_main_bg");
		TexRA_btn_bet = (Texture2D)Resources.Load("RA_btn_bet");
		// The language suffix selects the localized texture.
		TexPT_btn_horse_data = (Texture2D)Resources.Load("PT_btn_horse_data" + PubF.gLangStr);

		TexRR_result_icon_credit = (Texture2D)Resources.Load("RR_result_icon_credit");
		TexRR_result_icon_diamond = (Texture2D)Resources.Load("RR_result_icon_diamond");
	}
	
	public virtual void Update()
	{
		// Raising gMouseMove once per frame lets MouseMove apply the drag scroll once, although
		// OnGUI runs for several events per frame.
		FacebookF.PrepareFacebookPhoto();
		ControlF.gMouseMove = true;
	}

	public virtual void OnGUI()
	{
		// Milliseconds since the last frame, also passed to the back-button draw.
		PubF.gTimeElapsed = Time.deltaTime * 1000;
		PubF.CheckSystemProcess();

		// Later draws cover earlier ones, so the bet popup overlays the table and the public box
		// is drawn last.
		Draw_BG();
		Draw_Main();
		Draw_RaceResult();
		if (lRaceResultInfo == 2) Draw_BetResult();
		PubF.Draw_PublicBox(PubF.gDefaultColor);

		CheckMsgBoxResult();
		// The flag is cleared before the message opens, so it shows only once.
		if (!PubF.gSystemProcessing && lDisplayWinMsg)
		{
			lDisplayWinMsg = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("WorldRace_SuccessFinish"), 1);
		}

		// No input is processed while a system process runs.
		if (!PubF.gSystemProcessing)
		{
			MouseMove();

			// During tutorial steps, this gate decides whether the button handlers run at all.
			if (CheckNewUserButton())
			{
				MouseDown();
				MouseUp();
			}
		}
	}

	/// <summary>
	/// Returns true when no tutorial step is active (gNewUser 0 or less). At step 28 it returns
	/// true only while the current event's pointer is down on ButBack, so only Back works. Any
	/// other positive step blocks every button here.
	/// </summary>
	public virtual bool CheckNewUserButton()
	{
		bool wResult = true;

		if (PubF.gNewUser > 0)
		{
			if (PubF.gNewUser == 28)	// Step: Horse Win
			{
				if (ControlF.isMouseDown(ButBack, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y)) {}
				else wResult = false;
			}
			else
			{
				wResult = false;
			}
		}
		return wResult;
	}

	public virtual void CheckMsgBoxResult()
	{
		if (NetProcessF.gConnectRetry)
		{
			NetProcessF.ConnectionRetry();
		}

		// Waits until MsgBoxF.gMessageMode returns to 0, then sends the request only for result 1.
		// The flag is cleared either way, so each confirmation is handled once.
		if (lConfirmAddFriend && MsgBoxF.gMessageMode == 0)
		{
			if (MsgBoxF.gMessageResult == 1)
			{
				FriendF.Prepare_FriendRequest();
			}
			lConfirmAddFriend = false;
		}
	}
	
	public virtual void Draw_BG()
	{
		DrawF.DrawSimpleTexture(TexPT_BG, 0, 0);
		
		// The second argument is true only when the shown race card is the player's own race,
		// gRAIRacNo.
		if (RaceCardF.gRaceCardRaceType == 1) // GrandPrix Race
		{
			if (RaceCardF.gRaceCardRacNo != RaceF.gRAIRacNo)	// Player's Race No
			{
				PubF.Draw_TopBar(3, false, 1, RaceCardF.gRaceCardGroup, RaceCardF.gRaceCardRacNo, false);
			}
			else
			{
				PubF.Draw_TopBar(3, true, 1, RaceCardF.gRaceCardGroup, RaceCardF.gRaceCardRacNo, false);
			}
		}
		else if (RaceCardF.gRaceCardRaceType == 2) // WorldRace
		{
			PubF.Draw_TopBar(3, false, RaceCardF.gRaceCardRaceType, 1, 1);
		}
	}
	
	public virtual void Draw_Main() 
	{
		// The extra flag is true during tutorial step 28, when Back is the only usable button.
		ButBack = DrawF.DrawButtonDown(PubF.TexPT_backButton2, (int)PubF.gLButton1.xMin, (int)PubF.gLButton1.yMin, lMDBack, (PubF.gNewUser == 28), PubF.gTimeElapsed );

		ButRaceResult = DrawF.DrawButtonDown(PubF.TexPT_btn_Detail, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDRaceResult );
		// The page total shown matches the wrap in MouseUp: 3 for GrandPrix, 2 otherwise.
		if (RaceCardF.gRaceCardRaceType == 1)	// GrandPrix Race
			PubF.DrawNumber(PubF.CStr(lRaceResultPage) + "/3", (int)PubF.gLButton2.xMin, (int)(PubF.gLButton2.yMin + 15), PubF.TexPT_btn_Detail.width, PubF.TexPT_btn_Detail.height, 4, Color.white);
		else
			PubF.DrawNumber(PubF.CStr(lRaceResultPage) + "/2", (int)PubF.gLButton2.xMin, (int)(PubF.gLButton2.yMin + 15), PubF.TexPT_btn_Detail.width, PubF.TexPT_btn_Detail.height, 4, Color.white);
		
		// The bet button is drawn only for GrandPrix races with betting allowed.
		if (PubF.gAllowBet && RaceCardF.gRaceCardRaceType == 1)	// GrandPrix Race, Bet
		{
			ButBet = DrawF.DrawButtonDown(TexRA_btn_bet, (int)PubF.gLButton3.xMin, (int)PubF.gLButton3.yMin, lMDBet );				
		}
	}

	public virtual void Draw_RaceResult()
	{
		int wHNo, wDistHNo;
		int wRecY, wRecX, wRecWidth, wRecHeight;
		string wStr = string.Empty;
		Color wC;
		int wResultPt = 0;
		int wRecNo = 0;
		
		Vector4 wRectPt = new Vector4();

		// The scroll view sits 10 right of and 70 below the box origin, under the heading drawn at
		// +10,+10.
		wRectPt = DrawF.Draw_NewBox(21, 10, 60, 1155, 650, false);
		lRaceScrollDispArea = new Rect(wRectPt.x+10, wRectPt.y+70, 1145, 570);
		
		// Columns 0 to 5 are common and 6 to 8 depend on the page. The SetDetailArr indexes below
		// and the gHeaderLeft/gHeaderWidth reads use these column positions.
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(TxtF.Race_ResultNo, 80);
		PubF.SetHeaderArr(TxtF.Race_HorseNo, 60);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon, 260);
		PubF.SetHeaderArr(TxtF.Race_DrawNo, 60);
		PubF.SetHeaderArr(TxtF.Race_Fit, 60);
		PubF.SetHeaderArr(PubF.TexPT_Shirt_icon, 80);
		if (lRaceResultPage == 1) // Page 1
		{
			PubF.SetHeaderArr(PubF.TexPT_Jockey_icon, 220);
			PubF.SetHeaderArr(TxtF.Race_LBW, 150);
			PubF.SetHeaderArr(TxtF.Race_FinishTime, 150);
		}
		else if (lRaceResultPage == 2) // Page 2
		{
			PubF.SetHeaderArr(PubF.TexPT_Jockey_icon, 220);
			PubF.SetHeaderArr("", 60);
			PubF.SetHeaderArr(PubF.TexPT_User_icon, 240);
		}
		else if (lRaceResultPage == 3) // Page 3
		{
			PubF.SetHeaderArr(PubF.TexPT_UserGroup_icon, 260);
			PubF.SetHeaderArr(TxtF.Group_MemberGrade, 260);
		}
		PubF.Draw_New_Bar_Heading(1, (int)wRectPt.x+10, (int)wRectPt.y+10);
		
		
		// Rows are drawn under a scale matrix from PubF.ALeft(1) and PubF.ATop(1); it is reset to
		// unit scale after EndScrollView.
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));

		lRaceScrollPos = GUI.BeginScrollView(lRaceScrollDispArea, lRaceScrollPos, lRaceScrollArea);
		
		wHNo = 1;
		for (int wRCount = 1; wRCount <= RunV.gNoofRacingHorse; wRCount++)
		{
			// Only rows meeting the visible window are built; row n spans (n-1)*60 to n*60. With
			// scroll 300 and height 570, rows 5 (240–300) through 15 (840–900) are drawn, and row
			// 16, starting at 900 > 870, is skipped.
			if (lRaceScrollPos.y <= (wRCount * 60) && lRaceScrollPos.y + lRaceScrollDispArea.height >= (wRCount - 1) * 60)
			{
				// wRCount is the finishing position; gRacRunAIWinner maps it to the horse number
				// that indexes the RaceF arrays.
				wHNo = RunV.gRacRunAIWinner[wRCount];
				// Places 1 to 4 get icons, later places a number.
				if (wRCount == 1) PubF.SetDetailArr(0, PubF.TexPT_icon_First, 62, 44);
				else if (wRCount == 2) PubF.SetDetailArr(0, PubF.TexPT_icon_Second, 62, 44);
				else if (wRCount == 3) PubF.SetDetailArr(0, PubF.TexPT_icon_Third, 62, 44);
				else if (wRCount == 4) PubF.SetDetailArr(0, PubF.TexPT_icon_Fourth, 62, 44);
				else PubF.SetDetailArr(0, PubF.CStr(wRCount), 3, Color.white, 4);
				
				PubF.SetDetailArr(2, RaceF.gRAC_HOR_Name[wHNo], 1, Color.white, 3);
				PubF.SetDetailArr(3, PubF.CStr(RaceF.gRAC_DrawNo[wHNo]), 3, Color.white, 4);
				PubF.SetDetailArr(4, PubF.getFitTex(RaceF.gRAC_HOR_Condition[wHNo]), 40, 40);
				PubF.SetDetailArr(5, RaceCardF.TexShirtSmall[wHNo], 85, 70);

				if (lRaceResultPage == 1)	// Page 1
				{
					// The win distance is looked up by finishing position, not horse number, and
					// the winner has none.
					if (wRCount >= 2) 
					{
						wDistHNo = RunV.gNoofRacingHorse - (wRCount - 1);
						PubF.SetDetailArr(7, RunF.getWinDistance(RunV.gRacHORWinDistance[wRCount]), 1, Color.white, 4);
					}
					// Finish time is looked up by horse number.
					PubF.SetDetailArr(8, RunF.DispRacTime(RunV.gRacRunTime[wHNo], 2), 3, Color.yellow, 4);
				}
				else if (lRaceResultPage == 2) // Page 2
				{
					PubF.SetDetailArr(7, FacebookF.getFacebookPic(RaceF.gRAC_FBID[wHNo]), 58, 57);
					PubF.SetDetailArr(8, RaceF.gRAC_USR_Name[wHNo], 1, Color.white, 3);
				}
				else if (lRaceResultPage == 3) // Page 3
				{
					if (RaceF.gRAC_GRP_ID[wHNo] != 0)
					{
						// Group name and grade turn yellow when they match the player's own group
						// or position; horses with group id 0 get empty cells.
						if (RaceF.gRAC_GRP_ID[wHNo] == PubF.gGRPID)
						PubF.SetDetailArr(6, RaceF.gRAC_GRP_Name[wHNo], 1, Color.yellow, 3);
						else
						PubF.SetDetailArr(6, RaceF.gRAC_GRP_Name[wHNo], 1, Color.white, 3);
						if (RaceF.gRAC_GRP_Position[wHNo] == PubF.gGRPPosition)
						PubF.SetDetailArr(7, TxtF.Group_Grade[PubF.ObjVal(RaceF.gRAC_GRP_Position[wHNo])], 1, Color.yellow, 4);
						else
						PubF.SetDetailArr(7, TxtF.Group_Grade[PubF.ObjVal(RaceF.gRAC_GRP_Position[wHNo])], 1, Color.white, 4);
						
					}
					else
					{
						PubF.SetDetailArr(6, "", 1, Color.yellow, 3);
						PubF.SetDetailArr(7, "", 1, Color.yellow, 3);
					}
				}
				
				// Row style 3 marks the player's own horse, 2 another user's, 1 a horse with user
				// id 0; row n is drawn at y = 60*(n-1).
				if (RaceF.gRAC_USR_ID[wHNo] == PubF.gUserID)	wResultPt = PubF.Draw_New_Bar_Detail(1, 0, false, 0, 60 * (wRCount - 1), 3);
				else if (RaceF.gRAC_USR_ID[wHNo] != 0)			wResultPt = PubF.Draw_New_Bar_Detail(1, 0, false, 0, 60 * (wRCount - 1), 2);
				else											wResultPt = PubF.Draw_New_Bar_Detail(1, 0, false, 0, 60 * (wRCount - 1), 1);

				// The horse number is drawn over column 1, 14 in from its left edge.
				if( RaceCardF.gRaceCardRaceType == 1 ) RaceCardF.Draw_HorseNo((int)PubF.gHeaderLeft[1] + 14, (14+ 60 * (wRCount - 1)), wHNo, true);	// GrandPrix Race
				else RaceCardF.Draw_HorseNo((int)PubF.gHeaderLeft[1] + 14, (14+ 60 * (wRCount - 1)), wHNo, true, true );
				
				if (lRaceResultPage == 1 || lRaceResultPage == 2)
				{
					// The name is shown only for ids 1 to length-1, keeping the lookup in range;
					// grade-6 jockeys also get an icon at the column's right end.
					if (RaceF.gRAC_JOC_ID[wHNo] >=1 && RaceF.gRAC_JOC_ID[wHNo] < JockeyF.gJOCName.Length) 
					{
						wStr = JockeyF.gJOCName[RaceF.gRAC_JOC_ID[wHNo]];
						DrawF.DrawTextScroll(wStr,  (int)PubF.gHeaderLeft[6] + 10, (60 * (wRCount - 1)), (int)PubF.gHeaderWidth[6] - 10, 60, 0, 23, Color.white, PubF.gDefaultColor, 3);
						if (JockeyF.gJOCGrade[RaceF.gRAC_JOC_ID[wHNo]] == 6)
							DrawF.DrawSimpleTexture(PubF.TexPT_rider_ticket, (int)PubF.gHeaderLeft[6] + (int)PubF.gHeaderWidth[6] - 45, 14 + 60 * (wRCount - 1), true);
					} 
				}
				if (lRaceResultPage == 2)
				{
					// A nonzero top-trainer count adds an icon near the right end of column 8.
					if ( RaceF.gRAC_USR_NoofTopTrainer[wHNo] != 0 )
						DrawF.DrawSimpleTexture(PubF.TexPT_friend_bar_icon_trainer, (int)PubF.gHeaderLeft[8] + (int)PubF.gHeaderWidth[8] - 56, 10 + 60 * (wRCount - 1), true);
				}
			} 
		}//for
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
	}
	
	/// <summary>
	/// Dark backdrop, then a box whose z,w corner holds the 46-square close button, then rows Win,
	/// Place, Q, PQ and Tierce, moving wTop down after each.
	/// </summary>
	public virtual void Draw_BetResult()
	{
		int hN1 = 0;
		int hN2 = 0;
		int wLeft, wTop;
		
		DrawF.Draw_Dark_BG();
		
		Vector4 wRect = DrawF.Draw_NewBox(9, 530, 490, true);
		ButBetResultClose = PubF.ARect((int)wRect.z, (int)wRect.w, 46, 46);
		
		wLeft = (int)(wRect.x + 10);
		wTop = (int)(wRect.y + 25);
		DrawF.Draw_New_Separate(2, 547, 190, 395, false);
		DrawF.Draw_New_Separate(2, 737, 190, 395, false);
		
		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(TxtF.Bet_Type, 170);
		PubF.SetHeaderArr(TxtF.Bet_ResultNo, 190);
		PubF.SetHeaderArr(TxtF.Bet_Pay, 146);
		PubF.Draw_New_Bar_Heading(1, wLeft + 2, wTop + 2);
		wTop += 70;
		DrawF.DrawText(TxtF.Bet_Win, wLeft + 2, wTop + 2, 170, 40, new Vector3(0.9f,0.9f,0.0f), Color.white, PubF.gDefaultColor, 4);
		// Win dividend of the first-placed horse.
		RaceCardF.Draw_HorseNo(wLeft + 250, wTop + 2, RunV.gRacRunAIWinner[1], true, false);
		PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetWin[RunV.gRacRunAIWinner[1]]), wLeft + 362, wTop + 2, 146, 40, 4, Color.yellow, false);
		
		DrawF.Draw_New_Separate(1, (int)wRect.x, wTop + 35, 530, false);
		wTop += 50;
		DrawF.DrawText(TxtF.Bet_Place, wLeft, wTop + 36, 170, 40, new Vector3(0.9f,0.9f,0.0f), Color.white, PubF.gDefaultColor, 4);
		RaceCardF.Draw_HorseNo(wLeft + 250, wTop + 2, RunV.gRacRunAIWinner[1], true, false);
		RaceCardF.Draw_HorseNo(wLeft + 250, wTop + 36, RunV.gRacRunAIWinner[2], true, false);
		RaceCardF.Draw_HorseNo(wLeft + 250, wTop + 74, RunV.gRacRunAIWinner[3], true, false);
		// Each of the top three shows its own place dividend.
		PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetPlace[RunV.gRacRunAIWinner[1]]), wLeft + 362, wTop + 2, 146, 40, 4, Color.yellow, false);
		PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetPlace[RunV.gRacRunAIWinner[2]]), wLeft + 362, wTop + 36, 146, 40, 4, Color.yellow, false);
		PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetPlace[RunV.gRacRunAIWinner[3]]), wLeft + 362, wTop + 74, 146, 40, 4, Color.yellow, false);
		
		DrawF.Draw_New_Separate(1, (int)wRect.x, wTop + 104, 530, false);
		wTop += 120;
		DrawF.DrawText(TxtF.Bet_Q, wLeft + 2, wTop + 2, 170, 40, new Vector3(0.9f,0.9f,0.0f), Color.white, PubF.gDefaultColor, 4);
		// Q and PQ dividends are indexed [lower horse number, higher horse number], so the pair is
		// sorted before lookup while the icons keep finishing order, e.g. 1st horse 7 and 2nd
		// horse 3 read gRAC_BetQ[3,7].
		if (RunV.gRacRunAIWinner[1] > RunV.gRacRunAIWinner[2])
		{
			hN1 = RunV.gRacRunAIWinner[2];
			hN2 = RunV.gRacRunAIWinner[1];
		}
		else
		{
			hN1 = RunV.gRacRunAIWinner[1];
			hN2 = RunV.gRacRunAIWinner[2];
		}
		RaceCardF.Draw_HorseNo(wLeft + 220, wTop + 2, RunV.gRacRunAIWinner[1], true, false);
		RaceCardF.Draw_HorseNo(wLeft + 280, wTop + 2, RunV.gRacRunAIWinner[2], true, false);
		PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetQ[hN1, hN2]), wLeft + 362, wTop + 2, 146, 40, 4, Color.yellow, false);
		
		DrawF.Draw_New_Separate(1, (int)wRect.x, wTop + 35, 530, false);
		wTop += 50;
		// PQ covers three pairs: 1st–2nd reuses the sorted Q pair, then 1st–3rd and 2nd–3rd are
		// sorted the same way.
		DrawF.DrawText(TxtF.Bet_PQ, wLeft + 2, wTop + 36, 170, 40, new Vector3(0.9f,0.9f,0.0f), Color.white, PubF.gDefaultColor, 4);
		RaceCardF.Draw_HorseNo(wLeft + 220, wTop + 2, RunV.gRacRunAIWinner[1], true, false);
		RaceCardF.Draw_HorseNo(wLeft + 280, wTop + 2, RunV.gRacRunAIWinner[2], true, false);
		PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetPQ[hN1, hN2]), wLeft + 362, wTop + 2, 146, 40, 4, Color.yellow, false);
		if (RunV.gRacRunAIWinner[1] > RunV.gRacRunAIWinner[3])
		{
			hN1 = RunV.gRacRunAIWinner[3];
			hN2 = RunV.gRacRunAIWinner[1];
		}
		else
		{
			hN1 = RunV.gRacRunAIWinner[1];
			hN2 = RunV.gRacRunAIWinner[3];
		}
		RaceCardF.Draw_HorseNo(wLeft + 220, wTop + 36, RunV.gRacRunAIWinner[1], true, false);
		RaceCardF.Draw_HorseNo(wLeft + 280, wTop + 36, RunV.gRacRunAIWinner[3], true, false);
		PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetPQ[hN1, hN2]), wLeft + 362, wTop + 36, 146, 40, 4, Color.yellow, false);
		
		if (RunV.gRacRunAIWinner[2] > RunV.gRacRunAIWinner[3])
		{
			hN1 = RunV.gRacRunAIWinner[3];
			hN2 = RunV.gRacRunAIWinner[2];
		}
		else
		{
			hN1 = RunV.gRacRunAIWinner[2];
			hN2 = RunV.gRacRunAIWinner[3];
		}
		RaceCardF.Draw_HorseNo(wLeft + 220, wTop + 74, RunV.gRacRunAIWinner[2], true, false);
		RaceCardF.Draw_HorseNo(wLeft + 280, wTop + 74, RunV.gRacRunAIWinner[3], true, false);
		PubF.DrawNumber(PubF.CStr(RaceF.gRAC_BetPQ[hN1, hN2]), wLeft + 362, wTop + 74, 146, 40, 4, Color.yellow, false);
		
		DrawF.Draw_New_Separate(1, (int)wRect.x, wTop + 104, 530, false);
		wTop += 120;
		// The tierce row appears only when tierce betting is open.
		if (RaceF.gRaceTierceOpen == 1) 
		{
			DrawF.DrawText(TxtF.Bet_T, wLeft + 2, wTop + 2, 170, 40, new Vector3(0.9f,0.9f,0.0f), Color.white, PubF.gDefaultColor, 4);
			RaceCardF.Draw_HorseNo(wLeft + 200, wTop + 2, RunV.gRacRunAIWinner[1], true, false);
			RaceCardF.Draw_HorseNo(wLeft + 250, wTop + 2, RunV.gRacRunAIWinner[2], true, false);
			RaceCardF.Draw_HorseNo(wLeft + 300, wTop + 2, RunV.gRacRunAIWinner[3], true, false);
			if ((int)gResult_TPay == 0)
				DrawF.DrawText(TxtF.Bet_NoBodyWinT, wLeft + 362, wTop + 2, 146, 40, new Vector3(0.9f,0.9f,1.0f), Color.white, PubF.gDefaultColor, 4);
			else
				DrawF.DrawText(PubF.CStr(gResult_TPay), wLeft + 362, wTop + 2, 146, 40, new Vector3(0.9f,0.9f,1.0f), Color.yellow, PubF.gDefaultColor, 4);
		}
	}
	
	public virtual void Draw_HorseResult()
	{
		int wLeft = 0;
		int wSecondWidth = 42;
		Color wColor;
		bool wIsGrp = false;
		int wGrpNo = 0;
	}
	

	/// <summary>
	/// Handles a release in priority order; the first match sets isPress and later checks are
	/// skipped.
	/// </summary>
	public virtual void MouseUp()
	{
		int wCount;

		lPressPos = ControlF.MouseUpEvent();
		isPress = false;
		if (lRaceResultScreen == 0)
		{
			if (lRaceResultInfo == 1)
			{
				// Tested first so that, while horse-update is on, a release on ButResultBack only
				// turns it off.
				if (isPress == false && RaceCardF.gRaceCardRaceType == 2 && lRaceResultHorseUpdate)
				{
					if (ControlF.isMouseUp(ButResultBack, lPressPos.x, lPressPos.y))
					{
						lRaceResultHorseUpdate = false;
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume);
						isPress = true;
					}
				}

				if (isPress == false && ControlF.isMouseUp(ButBack, lPressPos.x, lPressPos.y))
				{
					// Step 28 becomes 29 before Back_Process, which reads 29 and goes to the main
					// scene.
					if (PubF.gNewUser == 28) PubF.gNewUser = 29;
					Back_Process();
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume);
					isPress = true;
				}
				else if (isPress == false && ControlF.isMouseUp(ButRaceResult, lPressPos.x, lPressPos.y))
				{
					// While horse-update is on, the detail button only closes it. Otherwise the
					// page advances and wraps: GrandPrix 3 goes to 1, others 2 goes to 1.
					if (lRaceResultHorseUpdate)
						lRaceResultHorseUpdate = false;
					else
					{
						lRaceResultPage += 1;
						if (RaceCardF.gRaceCardRaceType == 1)	// GrandPrix Race
						{
							if (lRaceResultPage > 3) lRaceResultPage = 1;
						}
						else
						{
							if (lRaceResultPage > 2) lRaceResultPage = 1;
						}
					}
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume);
					isPress = true;
				}
				else if (isPress == false && RaceCardF.gRaceCardRaceType == 1)	// GrandPrix Race
				{
					// Opens the bet popup by switching to info mode 2.
					if (ControlF.isMouseUp(ButBet, lPressPos.x, lPressPos.y))
					{
						lRaceResultInfo = 2;
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume);
						isPress = true;
					}
				}
				else if (isPress == false && RaceCardF.gRaceCardRaceType == 2)	// WorldRace
				{
					if (ControlF.isMouseUp(ButHorseUpdate, lPressPos.x, lPressPos.y))
					{
						lRaceResultHorseUpdate = true;
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume);
						isPress = true;
					}
				}
				else if (isPress == false)
				{
					// The release must be inside the scroll area and on a row's add button. It
					// stores the user id of the horse at that position, opens a two-button
					// confirmation, and stops at the first match. CheckMsgBoxResult handles the
					// answer.
					for (wCount = 1; wCount <= RunV.gNoofRacingHorse; wCount++)
					{
						if (PubF.CheckInArea(lPressPos, lRaceScrollDispArea) && ControlF.isMouseUp(ButAddFriend[wCount], lPressPos.x, lPressPos.y))
						{
							FriendF.gAddFriend_UserID = PubF.CStr(RaceF.gRAC_USR_ID[RunV.gRacRunAIWinner[wCount]]);
							lConfirmAddFriend = true;
							MsgBoxF.Start_MsgBox(TxtF.getMsg("RaceResult_AddFriend", RaceF.gRAC_USR_Name[RunV.gRacRunAIWinner[wCount]]), 2);

							SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume);
							isPress = true;
							break;
						}
					}
				}
			}//if (lRaceResultInfo == 1)
			else if (lRaceResultInfo == 2)
			{
				// While the popup is open, only its close button is checked.
				if (isPress == false && ControlF.isMouseUp(ButBetResultClose, lPressPos.x, lPressPos.y))
				{
					lRaceResultInfo = 1;
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume);
					isPress = true;
				}
			}
		}
		
		// A release no handler consumed that lands on PubF.ButWater sets gWaterInterval to 250 and
		// records the tap position.
		if (isPress == false && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y)) 
		{
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int)lPressPos.x;
			PubF.gWaterTop = (int)lPressPos.y;
			isPress = true; 
		} 		
	}
	
	/// <summary>
	/// Pressed flags are recomputed on every call, so a press away from a button clears them all.
	/// </summary>
	public virtual void MouseDown()
	{
		int wCount = 0;

		lPressPos = ControlF.MouseDownEvent();

		if (lRaceResultScreen == 0)
		{
			lMDBack = ControlF.isMouseDown(ButBack, lPressPos.x, lPressPos.y);
			lMDRaceResult = ControlF.isMouseDown(ButRaceResult, lPressPos.x, lPressPos.y);
			lMDBet = ControlF.isMouseDown(ButBet, lPressPos.x, lPressPos.y);
			lMDHorseUpdate = ControlF.isMouseDown(ButHorseUpdate, lPressPos.x, lPressPos.y);
			for (wCount = 1; wCount < lMDAddFriend.Length; wCount++) lMDAddFriend[wCount] = false;
			for (wCount = 1; wCount < lMDAddFriend.Length; wCount++) lMDAddFriend[wCount] = ControlF.isMouseDown(ButAddFriend[wCount], lPressPos.x, lPressPos.y);
		}
	}

	public virtual void MouseMove()
	{
		// The flag is cleared after use and Update raises it again. The drag amount from
		// ControlF.isMouseMove over the display area is added to the vertical scroll.
		if (ControlF.gMouseMove)
		{
			lPressPos = ControlF.MouseMoveEvent();
			if (lRaceResultScreen == 0) 
				lRaceScrollPos.y += ControlF.isMouseMove(PubF.ARect((int)lRaceScrollDispArea.x, (int)lRaceScrollDispArea.y, (int)lRaceScrollDispArea.width, (int)lRaceScrollDispArea.height), lPressPos.x, lPressPos.y);
			ControlF.gMouseMove = false;
		}
	}

	/// <summary>
	/// Tutorial step 29 loads "MainScr"; both race types otherwise call BackScene(3).
	/// </summary>
	public virtual void Back_Process()
	{
		if (PubF.gNewUser == 29)
			LoadingBoxF.GoScene("MainScr");
		else if (RaceCardF.gRaceCardRaceType == 1)	// GrandPrix Race
			LoadingBoxF.BackScene(3);
		else if (RaceCardF.gRaceCardRaceType == 2) 	// WorldRace
			LoadingBoxF.BackScene(3);		
	}
}
