/*
 * Handles part of the main ranch screen: it limits clicks during the new-user tutorial, acts on
 * closed message and input boxes, and draws the calendar and horse action buttons. Draw_Main
 * stores each button's screen Rect in a field such as ButHorseDetail, and CheckNewUserButton tests
 * the mouse against those stored Rects. CheckMsgBoxResult reads lConfirm-style flags set elsewhere
 * and waits until MsgBoxF.gMessageMode is back to 0. It then either starts a network request by
 * setting NetProcessF.gConnectType and gNetProcessStart, or moves the tutorial step in
 * PubF.gNewUser on to its next value.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class MainScrF : MonoBehaviour
{
	/// <summary>
	/// Returns whether a click may go ahead. Outside the tutorial (gNewUser 0 or below) every click
	/// passes. Inside it, only a press over the one button for the current step passes: step 8 or
	/// 16 accepts only ButHorseTraining. A step with no branch here, such as 14, returns false, so
	/// all clicks are blocked.
	/// </summary>
	public virtual  bool CheckNewUserButton()
	{
		bool rTmpBL = false;
		if (PubF.gNewUser > 0)
		{
			if (PubF.gNewUser == 7)
			{
				// These Rects are the ones Draw_Main stored on its last pass, so a button it hid
				// with a zero Rect cannot match.
				if (ControlF.isMouseDown(ButHorseDetail, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			if ((PubF.gNewUser == 8) || (PubF.gNewUser == 16))
			{
				if (ControlF.isMouseDown(ButHorseTraining, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			if ((PubF.gNewUser == 9) || (PubF.gNewUser == 17))
			{
				if (ControlF.isMouseDown(ButNewTrain_Hints, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			if ((PubF.gNewUser == 10) || (PubF.gNewUser == 18))
			{
				if (ControlF.isMouseDown(ButNewTrain_Confirm, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			if ((PubF.gNewUser == 11) || (PubF.gNewUser == 19))
			{
				if (ControlF.isMouseDown(ButHorseEat, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			if ((PubF.gNewUser == 12) || (PubF.gNewUser == 20))
			{
				if (ControlF.isMouseDown(ButNewEat_Hints, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			if ((PubF.gNewUser == 13) || (PubF.gNewUser == 21))
			{
				if (ControlF.isMouseDown(ButNewEat_Confirm, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			// Step 15 asks for the right arrow, which Draw_Main only makes clickable while
			// gSelectHorseNo is above 1.
			if (PubF.gNewUser == 15)
			{
				if (ControlF.isMouseDown(ButHorseNameRight, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			// 221 is a separate step code from 21; the 222–225 steps that follow it are advanced
			// in CheckMsgBoxResult, not here.
			if (PubF.gNewUser == 221)
			{
				if (ControlF.isMouseDown(ButNews_Hospital, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			if (PubF.gNewUser == 23)
			{
				if (ControlF.isMouseDown(ButHorseRace, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			if (PubF.gNewUser == 24)
			{
				if (ControlF.isMouseDown(ButWorldRace, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			if (PubF.gNewUser == 25)
			{
				if (ControlF.isMouseDown(ButRegisterWorldRaceConfirm, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			if (PubF.gNewUser == 30)
			{
				if (ControlF.isMouseDown(ButResultClose, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			if (PubF.gNewUser == 31)
			{
				if (ControlF.isMouseDown(ButHorseItem, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			if (PubF.gNewUser == 33)
			{
				if (ControlF.isMouseDown(ButRun, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
			if (PubF.gNewUser == 43)
			{
				if (ControlF.isMouseDown(ButNextMonth, ControlF.gMouseEvent.mousePosition.x, ControlF.gMouseEvent.mousePosition.y))
				{
					rTmpBL = true;
				}
			}
		}
		else
		{
			rTmpBL = true;
		}
		return rTmpBL;
	}
	
	/// <summary>
	/// Runs once per poll. Retire is checked on its own, but the rest form an else-chain, so only
	/// the first set flag among them is handled per call. Each flag is cleared once its box has
	/// closed, so its action fires only once.
	/// </summary>
	public virtual  void CheckMsgBoxResult()
	{
		// The retry runs before any flag is looked at, on every call while gConnectRetry stays
		// set.
		if (NetProcessF.gConnectRetry)
		{
			NetProcessF.ConnectionRetry();
		}
		if (lConfirmRetire)
		{
			if (MsgBoxF.gMessageMode == 0)
			{
				// Result 1 is the confirming choice for retire, born and quit; any other result
				// just drops the flag.
				if (MsgBoxF.gMessageResult == 1)
				{
					NetProcessF.gNetProcessStart = true;
					NetProcessF.gConnectType = "H03";
				}
				lConfirmRetire = false;
			}
		}
		if (lConfirmBorn)
		{
			if (MsgBoxF.gMessageMode == 0)
			{
				if (MsgBoxF.gMessageResult == 1)
				{
					NetProcessF.gNetProcessStart = true;
					NetProcessF.gConnectType = "H07";
				}
				lConfirmBorn = false;
			}
		}
		else
		{
			// Returning a horse and checking bets start their requests whatever button was chosen,
			// because gMessageResult is not read.
			if (lConfirmReturnHorse)
			{
				if (MsgBoxF.gMessageMode == 0)
				{
					NetProcessF.gNetProcessStart = true;
					NetProcessF.gConnectType = "R04";
					lConfirmReturnHorse = false;
				}
			}
			else
			{
				if (lConfirmCheckBetting)
				{
					if (MsgBoxF.gMessageMode == 0)
					{
						NetProcessF.gNetProcessStart = true;
						NetProcessF.gConnectType = "E02";
						lConfirmCheckBetting = false;
					}
				}
				else
				{
					if (lConfirmRestart)
					{
						if (MsgBoxF.gMessageMode == 0)
						{
							// Variables are reset before the jump back to scene 0, so the new
							// scene starts from fresh state.
							SettingF.Reset_Variable();
							LoadingBoxF.BackScene(0);
							lConfirmRestart = false;
						}
					}
					else
					{
						if (lConfirmQuit)
						{
							if (MsgBoxF.gMessageMode == 0)
							{
								if (MsgBoxF.gMessageResult == 1)
								{
									Application.Quit();
								}
								lConfirmQuit = false;
							}
						}
						else
						{
							if (gChangeColorConfirm)
							{
								if (MsgBoxF.gMessageMode == 0)
								{
									gChangeColorConfirm = false;
								}
							}
							else
							{
								if (lConfirmInputComment)
								{
									// The input box is tracked through gShowInputCode rather than
									// gMessageMode, so this waits for that box to close.
									if (!(InputCodeF.gShowInputCode))
									{
										// The comment is only sent when the input changed and
										// differs from the selected horse's stored comment. The
										// boxed gHORComment entry is compared through
										// RuntimeServices.
										if ((InputCodeF.gInputChange) && (!RuntimeServices.EqualityOperator(InputCodeF.gShowInputResult, PubF.gHORComment[gSelectHorseNo])))
										{
											gHorseComment = InputCodeF.gShowInputResult;
											PrepareHorseComment();
										}
										lConfirmInputComment = false;
									}
								}
								else
								{
									if (lConfirmAddBornSpace)
									{
										if (MsgBoxF.gMessageMode == 0)
										{
											// This box uses result 9 as its confirm value, unlike
											// the others.
											if (MsgBoxF.gMessageResult == 9)
											{
												// Buying a born space needs gRanchAddBornSpaceCoin
												// coins; with fewer the player sees the current coin
												// count instead of a request.
												if (PubF.gCoin < PubF.gRanchAddBornSpaceCoin)
												{
													// The coin shortfall is shown as a new message box,
													// with the current coin count converted to text.
													MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
												}
												else
												{
													NetProcessF.gNetProcessStart = true;
													NetProcessF.gConnectType = "B16";
												}
											}
											lConfirmAddBornSpace = false;
										}
									}
									else
									{
										if (lConfirmInputPublicMsg)
										{
											if (!(InputCodeF.gShowInputCode))
											{
												// An empty message sends nothing but still clears
												// the flag below.
												if (!(InputCodeF.gShowInputResult == ""))
												{
													gMsgSend = InputCodeF.gShowInputResult;
													PrepareSendPublicMsg();
												}
												lConfirmInputPublicMsg = false;
											}
										}
										else
										{
											// Advances the stable intro one box per close:
											// 222→223→224→225→23. Each of these keeps
											// gConfirmNewUser true so the next close moves on
											// again. Steps 32 and 42 show one last box, clear the
											// flag and set 33 or 43, which CheckNewUserButton then
											// gates. Any other step just clears the flag.
											if ((gConfirmNewUser) && (MsgBoxF.gMessageMode == 0))
											{
												if (PubF.gNewUser == 222)
												{
													MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_StableIntro5"), 1);
													gConfirmNewUser = true;
													PubF.gNewUser = 223;
												}
												else
												{
													if (PubF.gNewUser == 223)
													{
														MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_StableIntro6"), 1);
														gConfirmNewUser = true;
														PubF.gNewUser = 224;
													}
													else
													{
														if (PubF.gNewUser == 224)
														{
															MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_StableIntro7"), 1);
															gConfirmNewUser = true;
															PubF.gNewUser = 225;
														}
														else
														{
															if (PubF.gNewUser == 225)
															{
																MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_RegisterHorse1"), 1);
																gConfirmNewUser = true;
																PubF.gNewUser = 23;
															}
															else
															{
																if (PubF.gNewUser == 32)
																{
																	MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_ChampRace1"), 1);
																	gConfirmNewUser = false;
																	PubF.gNewUser = 33;
																}
																else
																{
																	if (PubF.gNewUser == 42)
																	{
																		MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_ChangeMonth2"), 1);
																		gConfirmNewUser = false;
																		PubF.gNewUser = 43;
																	}
																	else
																	{
																		gConfirmNewUser = false;
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Draws the top bar, the calendar while no training is in progress, and the horse controls
	/// when there is at least one horse entry. Hidden or disabled buttons get a zero Rect, so the
	/// hit tests in CheckNewUserButton find nothing there. The bool passed to DrawButtonDown is
	/// true when the current tutorial step targets that button.
	/// </summary>
	public virtual  void Draw_Main()
	{
		PubF.Draw_TopBar(2, true, 1, RaceF.gRAIGroup, RaceF.gRAIRacNo);
		if (!(lTrainingProcess))
		{
			int sPASS = 0;
			// While at 1000 or more, the interval drops by eight times the elapsed time, and sPASS
			// is its whole thousands. For example 3500 gives sPASS 3 and shows frame 3 on a dark
			// background. Below 1000 the countdown stops and sPASS stays 0, so the normal calendar
			// is drawn. A value of 6000 or more also shows the normal calendar while it counts
			// down.
			if (!(gNextMonthInterval < 1000f))
			{
				gNextMonthInterval -= (PubF.gTimeElapsed * 8f);
				sPASS = (int) (PubF.Int(gNextMonthInterval / 1000f));
			}
			if ((sPASS >= 1) && (sPASS <= 5))
			{
				DrawF.Draw_Dark_BG();
				DrawF.DrawSimpleTexture(TexMA_btn_calendar_pass[sPASS], 10, 50);
			}
			else
			{
				DrawF.DrawSimpleTexture(TexMA_btn_calendar_pass_bg, 10, 50);
				DrawF.DrawText(PubF.CStr(PubF.getUserYear()) + TxtF.User_Year, 10, 88, 110, 28, new Vector3(0.8f, 0.85f, 0f), Color.black, PubF.gDefaultColor, 4);
				// getUserMonth's result is cast to index the month names.
				DrawF.DrawText(TxtF.User_MonthStr[(int) PubF.getUserMonth()], 10, 118, 110, 28, new Vector3(0.8f, 0.85f, 0f), Color.red, PubF.gDefaultColor, 4);
			}
			ButNextMonth = DrawF.DrawButtonDown(TexMA_btn_calendar_pass_Next, 18, 160, lMDNextMonth, PubF.gNewUser == 43, PubF.gTimeElapsed);
			DrawF.DrawText(TxtF.User_NextMonth, 18, 163, 96, 36, new Vector3(0.75f, 0.8f, 0f), Color.yellow, PubF.gDefaultColor, 4);
			DrawF.DrawSimpleTexture(PubF.TexPT_ActionPoint_icon, 38, 197, 25, 25);
			DrawF.DrawText(PubF.CStr(PubF.gNextMonthActionPoint), 66, 191, 96, 36, new Vector3(1f, 1f, 0f), Color.yellow, PubF.gDefaultColor, 3);
		}
		// Index 0 of the horse arrays is not shown as a horse, so selection runs from 1 to
		// length−1. With length 4, horse 3 greys the left arrow and horse 1 greys the right.
		if (PubF.gHORID.length > 1)
		{
			ButHorseList = DrawF.DrawButtonDown(TexPT_btn_horse_data, 1090, 50, 80, 80, lMDHorseList);
			if (gSelectHorseNo < (PubF.gHORID.length - 1))
			{
				ButHorseNameLeft = DrawF.DrawButtonDown(TexMA_horse_name_box_arrow_L, 80, 655, lMDHorseNameLeft);
			}
			else
			{
				// The dark tint is put back to gDefaultColor right after, so later draws are not
				// greyed.
				GUI.color = new Color(0.2f, 0.2f, 0.2f);
				DrawF.DrawSimpleTexture(TexMA_horse_name_box_arrow_L, 80, 655);
				GUI.color = PubF.gDefaultColor;
				ButHorseNameLeft = new Rect(0f, 0f, 0f, 0f);
			}
			if (gSelectHorseNo > 1)
			{
				ButHorseNameRight = DrawF.DrawButtonDown(TexMA_horse_name_box_arrow_R, 1040, 655, lMDHorseNameRight, PubF.gNewUser == 15, PubF.gTimeElapsed);
			}
			else
			{
				GUI.color = new Color(0.2f, 0.2f, 0.2f);
				DrawF.DrawSimpleTexture(TexMA_horse_name_box_arrow_R, 1040, 655);
				GUI.color = PubF.gDefaultColor;
				ButHorseNameRight = new Rect(0f, 0f, 0f, 0f);
			}
			// Runs before the lRegisterButtonOn, lTrainButtonOn, lEatButtonOn and
			// lRegisterButtonTick checks that follow.
			getButtonOnOff();
			int vHOR_AgeStatus = PubF.CheckHorseStatus(RuntimeServices.Coerce(PubF.gHORPeriod[gSelectHorseNo] , typeof(string)) as string, RuntimeServices.UnboxInt32(PubF.gHORAge[gSelectHorseNo]));
			// With registration off, or an age status of 3, all four action buttons are drawn dark
			// and given zero Rects.
			if ((!(lRegisterButtonOn)) || (vHOR_AgeStatus == 3))
			{
				DrawF.DrawButtonDown(TexMA_menu_btn_5_dark, 237, 650, lMDHorseItem);
				DrawF.DrawButtonDown(TexMA_menu_btn_1_dark, 397, 650, lMDHorseTraining);
				DrawF.DrawButtonDown(TexMA_menu_btn_4_dark, 557, 650, lMDHorseEat);
				DrawF.DrawButtonDown(TexMA_menu_btn_2_dark, 717, 650, lMDHorseRace);
				ButHorseItem = new Rect(0f, 0f, 0f, 0f);
				ButHorseTraining = new Rect(0f, 0f, 0f, 0f);
				ButHorseEat = new Rect(0f, 0f, 0f, 0f);
				ButHorseRace = new Rect(0f, 0f, 0f, 0f);
			}
			else
			{
				ButHorseItem = DrawF.DrawButtonDown(TexMA_menu_btn_5, 237, 650, lMDHorseItem, PubF.gNewUser == 31, PubF.gTimeElapsed);
				ButHorseTraining = DrawF.DrawButtonDown(TexMA_menu_btn_1, 397, 650, lMDHorseTraining, (PubF.gNewUser == 8) || (PubF.gNewUser == 16), PubF.gTimeElapsed);
				if (!(lTrainButtonOn))
				{
					// The tick overlay sits on the right part of the training button when
					// lTrainButtonOn is false; the button itself stays clickable.
					DrawF.DrawButtonDown(PubF.TexMA_menu_btn_tick, 447, 650, 60, 60, lMDHorseTraining);
				}
				ButHorseEat = DrawF.DrawButtonDown(TexMA_menu_btn_4, 557, 650, lMDHorseEat, (PubF.gNewUser == 11) || (PubF.gNewUser == 19), PubF.gTimeElapsed);
				if (!(lEatButtonOn))
				{
					DrawF.DrawButtonDown(PubF.TexMA_menu_btn_tick, 607, 650, 60, 60, lMDHorseEat);
				}
				// Racing is disabled only when both hold: the horse's train-month value is at
				// least gNoofWeek, and its gHORTrain1 entry equals 8.
				if ((!(PubF.ObjVal(PubF.gHORTrainMonth[gSelectHorseNo]) < PubF.gNoofWeek)) && RuntimeServices.EqualityOperator(PubF.gHORTrain1[gSelectHorseNo], 8))
				{
					DrawF.DrawButtonDown(TexMA_menu_btn_2_dark, 717, 650, lMDHorseRace);
					ButHorseRace = new Rect(0f, 0f, 0f, 0f);
				}
				else
				{
					ButHorseRace = DrawF.DrawButtonDown(TexMA_menu_btn_2, 717, 650, lMDHorseRace, PubF.gNewUser == 23, PubF.gTimeElapsed);
					if (lRegisterButtonTick)
					{
						DrawF.DrawButtonDown(PubF.TexMA_menu_btn_tick, 767, 650, 60, 60, lMDHorseRace);
					}
				}
			}
			// The detail button is drawn, and clickable, whenever the horse controls are shown,
			// whatever the flags above.
			ButHorseDetail = DrawF.DrawButtonDown(TexMA_menu_btn_3, 877, 650, lMDHorseDetail, PubF.gNewUser == 7, PubF.gTimeElapsed);
		}
	}
}
