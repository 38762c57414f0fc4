/*
 * Turns each pointer release into at most one UI action for the main stable screen. MouseUp reads
 * the release point, clears isPress and picks a branch by gMainScreen. Each button test is guarded
 * by !isPress and sets it to true when it matches, so the first match in source order wins and
 * every later test is skipped. Handlers change screen and panel state (gMainScreen,
 * gSelectHorseInfo, gHorseDetailScreen, lSelectItem), fill other components' static fields and
 * then open a scene, message box or network request. They also move the tutorial counter
 * PubF.gNewUser forward one step when the expected button is pressed.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class MainScrF : MonoBehaviour
{
	/// <summary>
	/// Called once per release. Because of the isPress chain, reordering the if blocks changes
	/// which button wins when rects overlap.
	/// </summary>
	public virtual void MouseUp()
	{
		// One shared loop index for every list scan below. Each scan sets its own start value, so
		// no scan relies on a value left over from another.
		int i = default(int);
		// The release position is stored in a field, so other methods of the class can also read
		// the last release point after this returns.
		lPressPos = ControlF.MouseUpEvent();
		// Cleared before any test, so a flag set by the previous release cannot block this one.
		isPress = false;
		// Only screens 0, 4, 6, 10 and 12 to 16 have their own branch. On any other value the only
		// live button is the water effect at the end.
		if (gMainScreen == 0)
		{
			// While a training run is in progress, this close button is the only stable control
			// checked before the horse panels. Setting lRanchFinishTime to 0 is the whole action
			// here.
			if (!isPress && lTrainingProcess && ControlF.isMouseUp(ButTrainingClose, lPressPos.x, lPressPos.y))
			{
				lRanchFinishTime = 0;
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			// Top-up buttons for action points, credits and coins are live only when no training
			// is running. Credits and coins just report that the function is unavailable.
			if (!lTrainingProcess)
			{
				if (!isPress && ControlF.isMouseUp(PubF.ButAddActionPoint, lPressPos.x, lPressPos.y))
				{
					RecoverAPF.Start_RecoverAP();
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				if (!isPress && ControlF.isMouseUp(PubF.ButAddCredits, lPressPos.x, lPressPos.y))
				{
					MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				if (!isPress && ControlF.isMouseUp(PubF.ButAddCoin, lPressPos.x, lPressPos.y))
				{
					MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
			// The next-month button is blocked during training. Tutorial step 43 is the point
			// where pressing it ends the tutorial: the counter drops to 0 and a "Tutorial Finish"
			// analytics event is logged once.
			if (!lTrainingProcess && !isPress && ControlF.isMouseUp(ButNextMonth, lPressPos.x, lPressPos.y))
			{
				if (PubF.gNewUser == 43)
				{
					PubF.gNewUser = 0;
					FlurryF.Flurry_logEvent("Tutorial Finish");
				}
				PrepareNextMonth();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			// Sending a public message and touching the horse need no info panel open
			// (gSelectHorseInfo 0) as well as no training run.
			if (!lTrainingProcess && gSelectHorseInfo == 0 && !isPress && ControlF.isMouseUp(ButSendPublicMsg, lPressPos.x, lPressPos.y))
			{
				// gMsgSend is cleared and lConfirmInputPublicMsg raised before the input box
				// opens, so the text entered in this box is told apart from the comment input
				// further down.
				gMsgSend = string.Empty;
				lConfirmInputPublicMsg = true;
				InputCodeF.Start_InputCode(TxtF.User_InputPublicMsg, TxtF.User_PublicMsg, string.Empty, 5);
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!lTrainingProcess && gSelectHorseInfo == 0 && !isPress && ControlF.isMouseUp(ButTouchHorse, lPressPos.x, lPressPos.y))
			{
				// gAnimatorTounch is only raised here. PubF.Int(PubF.Rnd() * 2) picks one of the
				// two horse sounds, both played at a fixed 0.3 volume instead of the user volume.
				gAnimatorTounch = true;
				if (PubF.Int(PubF.Rnd() * 2) == 0)
				{
					SoundF.SoundPlay(0, SoundF.AudHorseSound1, 0.3f, false);
				}
				else
				{
					SoundF.SoundPlay(0, SoundF.AudHorseSound2, 0.3f, false);
				}
				isPress = true;
			}
			// Chat and the small-events view are reachable even during training. Opening events
			// saves the current screen in lOldMainScreen, so the events close button on screen 12
			// can return here.
			if (!isPress && ControlF.isMouseUp(ButChat, lPressPos.x, lPressPos.y))
			{
				ChatF.Start_Chat();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButSmallEvents, lPressPos.x, lPressPos.y))
			{
				lOldMainScreen = gMainScreen;
				gMainScreen = 12;
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			// Horse navigation and every horse panel need gHORID to have more than one entry.
			// gSelectHorseNo runs from 1 to length - 1, so index 0 never names a horse.
			if (PubF.gHORID.length > 1)
			{
				// Moves to the next horse index. The request is accepted only while
				// lStableCamPrevFoucs equals lStableCamFoucs. This handler breaks that equality
				// itself by saving the old focus and then stepping it, so a second tap is ignored
				// until the two match again. Example: gHORID.length 4 gives horses 1 to 3, and at
				// horse 3 the guard blocks the step.
				if (!isPress && lStableCamPrevFoucs == lStableCamFoucs && gSelectHorseNo < PubF.gHORID.length - 1 && ControlF.isMouseUp(ButHorseNameLeft, lPressPos.x, lPressPos.y))
				{
					gSelectHorseNo++;
					if (gSelectHorseNo > PubF.gHORID.length - 1)
					{
						gSelectHorseNo = 1;
						gUpdateStableCam = true;
					}
					else
					{
						// The camera position at the old focus slot is kept in lStableTempCamPos
						// before the focus index moves. The focus is capped at 4 even when there
						// are more horses, so from the fifth horse on the camera slot stops
						// moving.
						lStableTempCamPos = lStableCamPos[lStableCamFoucs];
						lStableCamPrevFoucs = lStableCamFoucs;
						lStableCamFoucs++;
						if (lStableCamFoucs > 4)
						{
							lStableCamFoucs = 4;
						}
					}
					Debug.Log("gSelectHorseNo=" + gSelectHorseNo);
					// Any horse change drops the pending drill and food choices and ends the
					// training run. Otherwise a choice made for one horse would carry over to the
					// next, and ChangeMonitor refreshes the display for the new horse.
					gTrainingNew_Train = 0;
					gTrainingNew_Eat = 0;
					lTrainingProcess = false;
					ChangeMonitor();
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				// The mirror of the block above: it steps down to a lower horse index, with the
				// focus index held at 0 or above. Tutorial step 15 advances to 16 on this button.
				if (!isPress && lStableCamPrevFoucs == lStableCamFoucs && gSelectHorseNo > 1 && ControlF.isMouseUp(ButHorseNameRight, lPressPos.x, lPressPos.y))
				{
					if (PubF.gNewUser == 15)
					{
						PubF.gNewUser = 16;
					}
					gSelectHorseNo--;
					if (gSelectHorseNo < 1)
					{
						gSelectHorseNo = PubF.gHORID.length - 1;
						gUpdateStableCam = true;
					}
					else
					{
						lStableTempCamPos = lStableCamPos[lStableCamFoucs];
						lStableCamPrevFoucs = lStableCamFoucs;
						lStableCamFoucs--;
						if (lStableCamFoucs < 0)
						{
							lStableCamFoucs = 0;
						}
					}
					Debug.Log("gSelectHorseNo=" + gSelectHorseNo);
					gTrainingNew_Train = 0;
					gTrainingNew_Eat = 0;
					lTrainingProcess = false;
					ChangeMonitor();
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				// Only one info panel is live at a time: 1 shows the detail cup list, 3 training,
				// 4 items, 5 feeding and 6 hospital. None of them reacts while training runs.
				if (gSelectHorseInfo == 1 && !lTrainingProcess)
				{
					if (gHorseDetailScreen == 2 && !isPress)
					{
						i = 1;
						// Cup rows start at index 1. The press must also lie inside the visible
						// cup scroll area, so a row scrolled out of view cannot be hit through its
						// stale rect.
						while (i < ButCupList_StartRace.length)
						{
							if (PubF.CheckInArea(lPressPos, gHorseDetailCupScrollDispArea) && ControlF.isMouseUp((Rect)ButCupList_StartRace[i], lPressPos.x, lPressPos.y))
							{
								Debug.Log("ButCupList_StartRace=" + i);
								// The list fields hold boxed values. Group and race number unbox
								// as int, while race count and server number unbox as long. All
								// four are copied into RaceCardF before the network step is
								// started with connect type "R02".
								RaceCardF.gRaceCardGroup = RuntimeServices.UnboxInt32(lCupList_Group[i]);
								RaceCardF.gRaceCardCount = RuntimeServices.UnboxInt64(lCupList_RacCount[i]);
								RaceCardF.gRaceCardRacNo = RuntimeServices.UnboxInt32(lCupList_RacNo[i]);
								RaceCardF.gRaceCardServerNo = RuntimeServices.UnboxInt64(lCupList_ServerNo[i]);
								NetProcessF.gNetProcessStart = true;
								NetProcessF.gConnectType = "R02";
								SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
								isPress = true;
								break;
							}
							i++;
						}
					}
				}
				else if (gSelectHorseInfo == 3 && !lTrainingProcess)
				{
					// Drill buttons count only inside the training scroll area. A tap on a drill
					// selects it, and a second tap on the same drill clears the choice. Example:
					// gTrainingNew_Train 2 and tap 2 gives 0, then tap 4 gives 4.
					if (!isPress && PubF.CheckInArea(lPressPos, gHorseTrainingScrollDispArea))
					{
						i = 1;
						while (i < ButNewTrain_Train.Length)
						{
							if (ControlF.isMouseUp(ButNewTrain_Train[i], lPressPos.x, lPressPos.y))
							{
								if (gTrainingNew_Train != i)
								{
									gTrainingNew_Train = i;
								}
								else
								{
									gTrainingNew_Train = 0;
								}
								SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
								isPress = true;
								break;
							}
							i++;
						}
					}
					// Single/double and normal/hard are plain set-to-value choices (1 or 2), not
					// toggles, so tapping the active option keeps it.
					if (!isPress && ControlF.isMouseUp(ButNewTrain_Single, lPressPos.x, lPressPos.y))
					{
						gTrainingNew_SingleDouble = 1;
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
					if (!isPress && ControlF.isMouseUp(ButNewTrain_Double, lPressPos.x, lPressPos.y))
					{
						gTrainingNew_SingleDouble = 2;
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
					if (!isPress && ControlF.isMouseUp(ButNewTrain_Normal, lPressPos.x, lPressPos.y))
					{
						gTrainingNew_NormalHard = 1;
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
					if (!isPress && ControlF.isMouseUp(ButNewTrain_Hard, lPressPos.x, lPressPos.y))
					{
						gTrainingNew_NormalHard = 2;
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
					// Confirm needs a drill chosen (gTrainingNew_Train not 0). Without one, the
					// release falls through to later buttons.
					if (!isPress && gTrainingNew_Train != 0 && ControlF.isMouseUp(ButNewTrain_Confirm, lPressPos.x, lPressPos.y))
					{
						PrepareTraining();
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
					// The hint button moves two separate tutorial steps, 9 to 10 and 17 to 18.
					// Both tests run, but 10 never equals 17, so at most one fires per press.
					if (!isPress && ControlF.isMouseUp(ButNewTrain_Hints, lPressPos.x, lPressPos.y))
					{
						if (PubF.gNewUser == 9)
						{
							PubF.gNewUser = 10;
						}
						if (PubF.gNewUser == 17)
						{
							PubF.gNewUser = 18;
						}
						TrainingTips();
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
				}
				else if (gSelectHorseInfo == 4 && !lTrainingProcess)
				{
					// The item-slot tabs start at 1, and choosing one sets lSelectItem and
					// re-initialises the item view via InitHorseItem(false) before any option list
					// for that slot is checked.
					if (!isPress)
					{
						i = 1;
						while (i < ButSelectItem.Length)
						{
							if (ControlF.isMouseUp(ButSelectItem[i], lPressPos.x, lPressPos.y))
							{
								lSelectItem = i;
								InitHorseItem(false);
								SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
								isPress = true;
								break;
							}
							i++;
						}
					}
					// Confirm is offered in every slot and is tested before the slot's own option
					// list, so it wins if its rect overlaps an option.
					if (!isPress && ControlF.isMouseUp(ButNewItem_Confirm, lPressPos.x, lPressPos.y))
					{
						PrepareItemUpgrade();
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
					// lSelectItem picks which slot's option buttons are live. For most slots,
					// picking an option sets gChangeItem to the slot number when it differs from
					// the horse's stored value in the matching PubF.gHOR array, or to 0 when it
					// equals it. Example: slot 4, option 3 picked, gHORHD 3 gives gChangeItem 0.
					if (lSelectItem == 1)
					{
						if (!isPress)
						{
							i = 1;
							while (i < ButSelectItemHA.Length)
							{
								// Slot 1 options start at index 1, so index 0 is never a pickable
								// choice. Slots 3, 5 to 10 and 12 start at 0 instead.
								if (ControlF.isMouseUp(ButSelectItemHA[i], lPressPos.x, lPressPos.y))
								{
									gSelectItemHA = i;
									gChangeItem = 0;
									if (!RuntimeServices.EqualityOperator(gSelectItemHA, PubF.gHORHA[gSelectHorseNo]))
									{
										gChangeItem = 1;
									}
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
					}
					else if (lSelectItem == 2)
					{
						// Slot 2 has no option list, only colour swatches inside the shirt scroll
						// area. A swatch sets gSelectItemHB to 1, takes the colour from
						// ComHorseF.gShirtColour by the same index and rebuilds the rope texture
						// before the preview.
						if (!isPress && PubF.CheckInArea(lPressPos, lShirtScrollDispArea))
						{
							i = 1;
							while (i < ButShirtColour.Length)
							{
								if (ControlF.isMouseUp(ButShirtColour[i], lPressPos.x, lPressPos.y))
								{
									// gChangeItem is not touched on this path, so it keeps
									// whatever an earlier pick in another slot left there.
									gSelectItemHB = 1;
									gSelectLineColour = ComHorseF.gShirtColour[i];
									PrepareRopeTex(gSelectLineColour);
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
					}
					else if (lSelectItem == 3)
					{
						if (!isPress)
						{
							// Slot 3 scans its options from index 0, then, if no option matched,
							// the colour swatches.
							i = 0;
							while (i < ButSelectItemHC.Length)
							{
								if (ControlF.isMouseUp(ButSelectItemHC[i], lPressPos.x, lPressPos.y))
								{
									gSelectItemHC = i;
									gChangeItem = 0;
									if (!RuntimeServices.EqualityOperator(gSelectItemHC, PubF.gHORHC[gSelectHorseNo]))
									{
										gChangeItem = 3;
									}
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
						if (!isPress && PubF.CheckInArea(lPressPos, lShirtScrollDispArea))
						{
							i = 1;
							while (i < ButShirtColour.Length)
							{
								if (ControlF.isMouseUp(ButShirtColour[i], lPressPos.x, lPressPos.y))
								{
									// A swatch here sets the face colour. Head and face textures
									// are rebuilt from that colour and the current line colour, so
									// a line colour chosen in slot 2 carries into them.
									gSelectFaceColour1 = ComHorseF.gShirtColour[i];
									PrepareHeadTex(gSelectFaceColour1, gSelectLineColour);
									PrepareFaceTex(gSelectFaceColour1, gSelectLineColour);
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
					}
					else if (lSelectItem == 4)
					{
						if (!isPress)
						{
							i = 1;
							while (i < ButSelectItemHD.Length)
							{
								if (ControlF.isMouseUp(ButSelectItemHD[i], lPressPos.x, lPressPos.y))
								{
									gSelectItemHD = i;
									gChangeItem = 0;
									if (!RuntimeServices.EqualityOperator(gSelectItemHD, PubF.gHORHD[gSelectHorseNo]))
									{
										gChangeItem = 4;
									}
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
					}
					else if (lSelectItem == 5)
					{
						if (!isPress)
						{
							// Slot 5 follows the same option-then-swatch pattern as slot 3 and
							// shares gSelectFaceColour1 with it, so a colour picked in either slot
							// shows in both.
							i = 0;
							while (i < ButSelectItemHE.Length)
							{
								if (ControlF.isMouseUp(ButSelectItemHE[i], lPressPos.x, lPressPos.y))
								{
									gSelectItemHE = i;
									gChangeItem = 0;
									if (!RuntimeServices.EqualityOperator(gSelectItemHE, PubF.gHORHE[gSelectHorseNo]))
									{
										gChangeItem = 5;
									}
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
						if (!isPress && PubF.CheckInArea(lPressPos, lShirtScrollDispArea))
						{
							i = 1;
							while (i < ButShirtColour.Length)
							{
								if (ControlF.isMouseUp(ButShirtColour[i], lPressPos.x, lPressPos.y))
								{
									gSelectFaceColour1 = ComHorseF.gShirtColour[i];
									PrepareHeadTex(gSelectFaceColour1, gSelectLineColour);
									PrepareFaceTex(gSelectFaceColour1, gSelectLineColour);
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
					}
					else if (lSelectItem == 6)
					{
						// Slots 6 to 10 have only an option list. Each writes its own gSelectItemH
						// field and compares it with the matching gHOR array for the selected
						// horse.
						if (!isPress)
						{
							i = 0;
							while (i < ButSelectItemHF.Length)
							{
								if (ControlF.isMouseUp(ButSelectItemHF[i], lPressPos.x, lPressPos.y))
								{
									gSelectItemHF = i;
									gChangeItem = 0;
									if (!RuntimeServices.EqualityOperator(gSelectItemHF, PubF.gHORHF[gSelectHorseNo]))
									{
										gChangeItem = 6;
									}
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
					}
					else if (lSelectItem == 7)
					{
						if (!isPress)
						{
							i = 0;
							while (i < ButSelectItemHG.Length)
							{
								if (ControlF.isMouseUp(ButSelectItemHG[i], lPressPos.x, lPressPos.y))
								{
									gSelectItemHG = i;
									gChangeItem = 0;
									if (!RuntimeServices.EqualityOperator(gSelectItemHG, PubF.gHORHG[gSelectHorseNo]))
									{
										gChangeItem = 7;
									}
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
					}
					else if (lSelectItem == 8)
					{
						if (!isPress)
						{
							i = 0;
							while (i < ButSelectItemHH.Length)
							{
								if (ControlF.isMouseUp(ButSelectItemHH[i], lPressPos.x, lPressPos.y))
								{
									gSelectItemHH = i;
									gChangeItem = 0;
									if (!RuntimeServices.EqualityOperator(gSelectItemHH, PubF.gHORHH[gSelectHorseNo]))
									{
										gChangeItem = 8;
									}
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
					}
					else if (lSelectItem == 9)
					{
						if (!isPress)
						{
							i = 0;
							while (i < ButSelectItemHI.Length)
							{
								if (ControlF.isMouseUp(ButSelectItemHI[i], lPressPos.x, lPressPos.y))
								{
									gSelectItemHI = i;
									gChangeItem = 0;
									if (!RuntimeServices.EqualityOperator(gSelectItemHI, PubF.gHORHI[gSelectHorseNo]))
									{
										gChangeItem = 9;
									}
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
					}
					else if (lSelectItem == 10)
					{
						if (!isPress)
						{
							i = 0;
							while (i < ButSelectItemHJ.Length)
							{
								if (ControlF.isMouseUp(ButSelectItemHJ[i], lPressPos.x, lPressPos.y))
								{
									gSelectItemHJ = i;
									gChangeItem = 0;
									if (!RuntimeServices.EqualityOperator(gSelectItemHJ, PubF.gHORHJ[gSelectHorseNo]))
									{
										gChangeItem = 10;
									}
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
					}
					else if (lSelectItem == 11)
					{
						if (!isPress)
						{
							// Slot 11 options start at index 1, like slot 1.
							i = 1;
							while (i < ButSelectItemHK.Length)
							{
								if (ControlF.isMouseUp(ButSelectItemHK[i], lPressPos.x, lPressPos.y))
								{
									gSelectItemHK = i;
									gChangeItem = 0;
									if (!RuntimeServices.EqualityOperator(gSelectItemHK, PubF.gHORHK[gSelectHorseNo]))
									{
										gChangeItem = 11;
									}
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
					}
					else if (lSelectItem == 12)
					{
						if (!isPress)
						{
							// Slot 12 adds leg-colour swatches after its option list. These set
							// gSelectLegColour and rebuild only the leg texture.
							i = 0;
							while (i < ButSelectItemHL.Length)
							{
								if (ControlF.isMouseUp(ButSelectItemHL[i], lPressPos.x, lPressPos.y))
								{
									gSelectItemHL = i;
									gChangeItem = 0;
									if (!RuntimeServices.EqualityOperator(gSelectItemHL, PubF.gHORHL[gSelectHorseNo]))
									{
										gChangeItem = 12;
									}
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
						if (!isPress && PubF.CheckInArea(lPressPos, lShirtScrollDispArea))
						{
							i = 1;
							while (i < ButShirtColour.Length)
							{
								if (ControlF.isMouseUp(ButShirtColour[i], lPressPos.x, lPressPos.y))
								{
									gSelectLegColour = ComHorseF.gShirtColour[i];
									PrepareLegTex(gSelectLegColour);
									PrepareTempHorseItemTexture();
									SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
									isPress = true;
									break;
								}
								i++;
							}
						}
					}
				}
				else if (gSelectHorseInfo == 5 && !lTrainingProcess)
				{
					// Food choices start at 1 and skip index 3 completely, so its button never
					// reacts. Every other food toggles like the drills, apart from food 6.
					if (!isPress)
					{
						i = 1;
						while (i < ButNewEat.Length)
						{
							if (i != 3 && ControlF.isMouseUp(ButNewEat[i], lPressPos.x, lPressPos.y))
							{
								// Food 6 is a toggle only when the horse's gHORSpecialTrain1 value
								// is 6. Otherwise, with at least 100 special points, it calls
								// PrepareHorseSpecialItem. Below 100 nothing changes, but the
								// sound still plays and the press is still used up.
								if (i == 6)
								{
									if (PubF.ObjVal(PubF.gHORSpecialTrain1[gSelectHorseNo]) == 6)
									{
										if (gTrainingNew_Eat != i)
										{
											gTrainingNew_Eat = i;
										}
										else
										{
											gTrainingNew_Eat = 0;
										}
									}
									else if (PubF.gSpecialPoint >= 100)
									{
										PrepareHorseSpecialItem();
									}
								}
								else if (gTrainingNew_Eat != i)
								{
									gTrainingNew_Eat = i;
								}
								else
								{
									gTrainingNew_Eat = 0;
								}
								SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
								isPress = true;
								break;
							}
							i++;
						}
					}
					// The hospital button switches this panel to 6 and sets gMainScreen to 0. At
					// tutorial step 221 it also moves to 222 and raises gConfirmNewUser.
					if (!isPress && ControlF.isMouseUp(ButNews_Hospital, lPressPos.x, lPressPos.y))
					{
						if (PubF.gNewUser == 221)
						{
							PubF.gNewUser = 222;
							gConfirmNewUser = true;
						}
						gMainScreen = 0;
						gSelectHorseInfo = 6;
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
					// Feeding needs a food chosen. Tutorial steps 13 and 21 each advance one step
					// here, and 14 is not 21, so at most one fires.
					if (!isPress && gTrainingNew_Eat != 0 && ControlF.isMouseUp(ButNewEat_Confirm, lPressPos.x, lPressPos.y))
					{
						if (PubF.gNewUser == 13)
						{
							PubF.gNewUser = 14;
						}
						if (PubF.gNewUser == 21)
						{
							PubF.gNewUser = 22;
						}
						PrepareEat();
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
					if (!isPress && ControlF.isMouseUp(ButNewEat_Hints, lPressPos.x, lPressPos.y))
					{
						if (PubF.gNewUser == 12)
						{
							PubF.gNewUser = 13;
						}
						if (PubF.gNewUser == 20)
						{
							PubF.gNewUser = 21;
						}
						EatTips();
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
				}
				else if (gSelectHorseInfo == 6 && !lTrainingProcess)
				{
					// Treatments start at 1 and toggle like drills. Confirm needs
					// gTrainingNew_Hospital not 0 before PrepareHospital is called.
					if (!isPress)
					{
						i = 1;
						while (i < ButNewHospital.Length)
						{
							if (ControlF.isMouseUp(ButNewHospital[i], lPressPos.x, lPressPos.y))
							{
								if (gTrainingNew_Hospital != i)
								{
									gTrainingNew_Hospital = i;
								}
								else
								{
									gTrainingNew_Hospital = 0;
								}
								SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
								isPress = true;
								break;
							}
							i++;
						}
					}
					if (!isPress && gTrainingNew_Hospital != 0 && ControlF.isMouseUp(ButNewHospital_Confirm, lPressPos.x, lPressPos.y))
					{
						PrepareHospital();
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
					}
				}
				// Close, comment and the detail tabs are shared by panels 1, 3, 5 and 6. The item
				// panel (4) is left out and is closed only by its own flow.
				if (gSelectHorseInfo == 1 || gSelectHorseInfo == 3 || gSelectHorseInfo == 5 || gSelectHorseInfo == 6)
				{
					if (!lTrainingProcess)
					{
						if (ControlF.isMouseUp(ButHorseDetailClose, lPressPos.x, lPressPos.y))
						{
							// Closing sets the zoom status to 4 and restarts its move counter
							// while clearing the panel.
							lHorseZoomStatus = 4;
							lHorseZoomMove = 0;
							gSelectHorseInfo = 0;
							SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
							isPress = true;
						}
						// The comment is typed in the input box (type 3: English, up to 15
						// characters) and sent by CheckMsgBoxResult once the box closes.
						if (!isPress && ControlF.isMouseUp(ButHorseComment, lPressPos.x, lPressPos.y))
						{
							lConfirmInputComment = true;
							InputCodeF.Start_InputCode(AsString(PubF.gHORName[gSelectHorseNo]), TxtF.Horse_Info, AsString(PubF.gHORComment[gSelectHorseNo]), 3);
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
							isPress = true;
						}
						if (gHorseDetailScreen == 0 || gHorseDetailScreen == 1 || gHorseDetailScreen == 2)
						{
							// The three tests combine as follows. On detail screen 0 the press
							// must lie in gHorseDetailScrollDispArea, on screen 1 in the record
							// area and on screen 2 in the cup area. Example: screen 1 with a press
							// outside the record area fails the second test, so no tab or action
							// below reacts.
							if ((gHorseDetailScreen != 0 || PubF.CheckInArea(lPressPos, gHorseDetailScrollDispArea)) &&
							    !(gHorseDetailScreen == 1 && !PubF.CheckInArea(lPressPos, gHorseDetailRecordScrollDispArea)) &&
							    !(gHorseDetailScreen == 2 && !PubF.CheckInArea(lPressPos, gHorseDetailCupScrollDispArea)))
							{
								if (!isPress && ControlF.isMouseUp(ButHorseInfo, lPressPos.x, lPressPos.y))
								{
									gHorseDetailScreen = 0;
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
								}
								if (!isPress && ControlF.isMouseUp(ButHorseRecord, lPressPos.x, lPressPos.y))
								{
									gHorseDetailScreen = 1;
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
								}
								if (!isPress && ControlF.isMouseUp(ButHorseCup, lPressPos.x, lPressPos.y))
								{
									// The cup tab does not set gHorseDetailScreen here.
									// PrepareHorseHistory is called instead.
									PrepareHorseHistory();
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
								}
								if (!isPress && ControlF.isMouseUp(ButBreed, lPressPos.x, lPressPos.y))
								{
									// Opens breed info with type 1, the horse's gHORHHCNo and its
									// name. The name is stored as object, so non-strings are
									// coerced to string first. The remaining arguments are zero or
									// empty.
									int breedType = 1;
									int hhcNo = RuntimeServices.UnboxInt32(PubF.gHORHHCNo[gSelectHorseNo]);
									object horseName = PubF.gHORName[gSelectHorseNo];
									if (!(horseName is string))
									{
										horseName = RuntimeServices.Coerce(horseName, typeof(string));
									}
									BreedInfoF.Start_BreedInfo(breedType, hhcNo, (string)horseName, 0, string.Empty, 0L, 0L);
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
								}
								if (!isPress && ControlF.isMouseUp(ButHorseRetire, lPressPos.x, lPressPos.y))
								{
									// A horse counts as registered for a race when either its
									// registered race count or its race number is non-zero. Such a
									// horse gets only an info box (type 1), while an unregistered
									// one gets a type-2 question, and only then is lConfirmRetire
									// raised.
									if (!RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceCount[gSelectHorseNo], 0) || !RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceNo[gSelectHorseNo], 0))
									{
										string msgKey = "Horse_RetireRegistered";
										object retireName = PubF.gHORName[gSelectHorseNo];
										if (!(retireName is string))
										{
											retireName = RuntimeServices.Coerce(retireName, typeof(string));
										}
										MsgBoxF.Start_MsgBox(TxtF.getMsg(msgKey, (string)retireName), 1);
									}
									else
									{
										string confirmKey = "Horse_ConfirmRetire";
										object confirmName = PubF.gHORName[gSelectHorseNo];
										if (!(confirmName is string))
										{
											confirmName = RuntimeServices.Coerce(confirmName, typeof(string));
										}
										MsgBoxF.Start_MsgBox(TxtF.getMsg(confirmKey, (string)confirmName), 2);
										lConfirmRetire = true;
									}
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
								}
								// The born button is live only for a horse with
								// gHORCoinChamp_Count 0 that either has gHORBorn 1 with
								// gHORBornFlag 100, or gHORBorn 0 with a non-zero gHORG1. Example:
								// born 0, G1 2, champ count 0 passes. Born 1 with flag 50 fails.
								if (!isPress && RuntimeServices.EqualityOperator(PubF.gHORCoinChamp_Count[gSelectHorseNo], 0) && ((RuntimeServices.EqualityOperator(PubF.gHORBorn[gSelectHorseNo], 1) && RuntimeServices.EqualityOperator(PubF.gHORBornFlag[gSelectHorseNo], 100)) ||
								                                                                                                 (RuntimeServices.EqualityOperator(PubF.gHORBorn[gSelectHorseNo], 0) && !RuntimeServices.EqualityOperator(PubF.gHORG1[gSelectHorseNo], 0))) &&
								    ControlF.isMouseUp(ButHorseBorn, lPressPos.x, lPressPos.y))
								{
									// The capacity check comes first. When gBornHorse has reached
									// gMaxBornHorse, a type-13 box offers more space at
									// gRanchAddBornSpaceCoin coins, and lConfirmAddBornSpace marks
									// that offer.
									if (PubF.gBornHorse >= PubF.gMaxBornHorse)
									{
										lConfirmAddBornSpace = true;
										MsgBoxF.gMessageCoin = PubF.gRanchAddBornSpaceCoin;
										MsgBoxF.Start_MsgBox(TxtF.getMsg("Breed_FullAddSpace", PubF.CStr(PubF.gMaxBornHorse)), 13);
									}
									else if (!RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceCount[gSelectHorseNo], 0) || !RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceNo[gSelectHorseNo], 0))
									{
										string registeredKey = "Horse_RetireRegistered";
										object registeredName = PubF.gHORName[gSelectHorseNo];
										if (!(registeredName is string))
										{
											registeredName = RuntimeServices.Coerce(registeredName, typeof(string));
										}
										MsgBoxF.Start_MsgBox(TxtF.getMsg(registeredKey, (string)registeredName), 1);
									}
									else
									{
										// With gHORBorn 1 the question is about breeding,
										// otherwise about recovering the horse. Both ask with a
										// type-2 box and raise lConfirmBorn, while the
										// registered-horse path raises nothing.
										if (RuntimeServices.EqualityOperator(PubF.gHORBorn[gSelectHorseNo], 1))
										{
											string breedKey = "Horse_ConfirmToBreed";
											object breedName = PubF.gHORName[gSelectHorseNo];
											if (!(breedName is string))
											{
												breedName = RuntimeServices.Coerce(breedName, typeof(string));
											}
											MsgBoxF.Start_MsgBox(TxtF.getMsg(breedKey, (string)breedName), 2);
										}
										else
										{
											string recoverKey = "Horse_ConfirmToRecoverHorse";
											object recoverName = PubF.gHORName[gSelectHorseNo];
											if (!(recoverName is string))
											{
												recoverName = RuntimeServices.Coerce(recoverName, typeof(string));
											}
											MsgBoxF.Start_MsgBox(TxtF.getMsg(recoverKey, (string)recoverName), 2);
										}
										lConfirmBorn = true;
									}
									SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
									isPress = true;
								}
							}
						}
					}
				}
				if (!isPress && ControlF.isMouseUp(ButHorseList, lPressPos.x, lPressPos.y))
				{
					// gUpdateStableCam is cleared before the horse list opens.
					gUpdateStableCam = false;
					HorseListF.Start_HorseList();
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				// Opens item panel 4 and calls ChangeMonitor. At tutorial step 31 it also shows
				// the second item hint, raises gConfirmNewUser and moves to step 32.
				if (!isPress && ControlF.isMouseUp(ButHorseItem, lPressPos.x, lPressPos.y))
				{
					if (PubF.gNewUser == 31)
					{
						gConfirmNewUser = true;
						MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_HorseItem2"), 1);
						PubF.gNewUser = 32;
					}
					gSelectHorseInfo = 4;
					ChangeMonitor();
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				if (!isPress && ControlF.isMouseUp(ButHorseTraining, lPressPos.x, lPressPos.y))
				{
					if (PubF.gNewUser == 8)
					{
						MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_StableIntro2_1"), 1);
						PubF.gNewUser = 9;
					}
					if (PubF.gNewUser == 16)
					{
						PubF.gNewUser = 17;
					}
					// Opening training, feeding or detail from zoom status 1 switches it to 3 and
					// restarts the move counter. Each of these also resets the detail screen to 0,
					// so the info tab shows first next time.
					if (lHorseZoomStatus == 1)
					{
						lHorseZoomStatus = 3;
						lHorseZoomMove = 0;
					}
					gSelectHorseInfo = 3;
					gHorseDetailScreen = 0;
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				if (!isPress && ControlF.isMouseUp(ButHorseEat, lPressPos.x, lPressPos.y))
				{
					if (PubF.gNewUser == 11)
					{
						PubF.gNewUser = 12;
					}
					else if (PubF.gNewUser == 19)
					{
						PubF.gNewUser = 20;
					}
					if (lHorseZoomStatus == 1)
					{
						lHorseZoomStatus = 3;
						lHorseZoomMove = 0;
					}
					gSelectHorseInfo = 5;
					gHorseDetailScreen = 0;
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				if (!isPress && ControlF.isMouseUp(ButHorseRace, lPressPos.x, lPressPos.y))
				{
					if (PubF.gNewUser == 23)
					{
						PubF.gNewUser = 24;
					}
					// A horse with a positive gHORRegisterMonth gets a wait message. Only 0 or
					// below opens the race type screen (15). Tutorial step 23 advances on either
					// path.
					if (!(PubF.ObjVal(PubF.gHORRegisterMonth[gSelectHorseNo]) <= 0))
					{
						MsgBoxF.Start_MsgBox(TxtF.getMsg("Register_HorseWaitNextMonth"), 1);
					}
					else
					{
						gMainScreen = 15;
					}
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				if (!isPress && ControlF.isMouseUp(ButHorseDetail, lPressPos.x, lPressPos.y))
				{
					if (PubF.gNewUser == 7)
					{
						MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_StableIntro2"), 1);
						PubF.gNewUser = 8;
					}
					if (lHorseZoomStatus == 1)
					{
						lHorseZoomStatus = 3;
						lHorseZoomMove = 0;
					}
					gSelectHorseInfo = 1;
					gHorseDetailScreen = 0;
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
			// The first visit sends connect type "C01" over the network. Once gRanchListConnected
			// is set elsewhere, the Ranch scene loads directly.
			if (!isPress && ControlF.isMouseUp(ButStable, lPressPos.x, lPressPos.y))
			{
				Debug.Log("Ranch");
				if (!PubF.gRanchListConnected)
				{
					NetProcessF.gNetProcessStart = true;
					NetProcessF.gConnectType = "C01";
				}
				else
				{
					LoadingBoxF.GoScene("Ranch");
				}
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			// The race list always opens on timetable 1. Step 33 of the tutorial advances on this
			// button.
			if (!isPress && ControlF.isMouseUp(ButRun, lPressPos.x, lPressPos.y))
			{
				if (PubF.gNewUser == 33)
				{
					PubF.gNewUser = 34;
				}
				RaceListF.gSelectTimeTable = 1;
				LoadingBoxF.GoScene("RaceList");
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButBuyHorse, lPressPos.x, lPressPos.y))
			{
				LoadingBoxF.GoScene("BuyHorse");
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButCup, lPressPos.x, lPressPos.y))
			{
				// gAutoLoad is cleared before the Record scene loads.
				RecordF.gAutoLoad = false;
				LoadingBoxF.GoScene("Record");
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButNews, lPressPos.x, lPressPos.y))
			{
				gMainScreen = 10;
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButShop, lPressPos.x, lPressPos.y))
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		else if (gMainScreen == 4)
		{
			// The series button is live only when gRaceSeries has a positive entry for the current
			// result's group and race number, and that entry is handed to the series view.
			if (!isPress && RaceF.gRaceSeries[gResult_Group, gResult_RacNo] > 0 && ControlF.isMouseUp(ButRaceSeries, lPressPos.x, lPressPos.y))
			{
				RaceSeriesF.Start_Series(RaceF.gRaceSeries[gResult_Group, gResult_RacNo]);
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButRaceStart, lPressPos.x, lPressPos.y))
			{
				PrepareRaceCard(gResult_RacCount, gResult_RacNo);
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			// Closing the result returns to screen 0 and refreshes the overall ranking. At
			// tutorial step 30 it moves to 31 and shows the first item hint.
			if (!isPress && ControlF.isMouseUp(ButResultClose, lPressPos.x, lPressPos.y))
			{
				if (PubF.gNewUser == 30)
				{
					PubF.gNewUser = 31;
					MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_HorseItem1"), 1);
				}
				gMainScreen = 0;
				AllRankingF.Prepare_AllRanking();
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		else if (gMainScreen == 6)
		{
			// The bet-result screen mirrors the result screen. It uses gBetRaceCount and
			// gBetRaceNo for the race card and also refreshes the ranking on close.
			if (!isPress && ControlF.isMouseUp(ButBetResultRaceStart, lPressPos.x, lPressPos.y))
			{
				PrepareRaceCard(gBetRaceCount, gBetRaceNo);
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButBetResultClose, lPressPos.x, lPressPos.y))
			{
				gMainScreen = 0;
				AllRankingF.Prepare_AllRanking();
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		else if (gMainScreen == 10)
		{
			if (!isPress && ControlF.isMouseUp(ButNews_News, lPressPos.x, lPressPos.y))
			{
				// The news date is stored under key "NDTE" only when it changed, so repeated taps
				// do not write again. The link from LangF is opened either way.
				if (PubF.gNewsDate != PubF.gLastNewsDate)
				{
					PubF.gLastNewsDate = PubF.gNewsDate;
					SaveDataF.SaveKey("NDTE", PubF.gLastNewsDate);
				}
				EtceteraF.ShowWeb(LangF.gFacebookLink);
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButNews_User, lPressPos.x, lPressPos.y))
			{
				LoadingBoxF.GoScene("UserInfo");
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButNews_Friend, lPressPos.x, lPressPos.y))
			{
				// The friend list is fetched again when its update time has passed or friend
				// requests are pending. Otherwise the cached list is shown in the Friend scene.
				// The group button below uses the same rule with gGroupAction.
				if (FriendF.gFriendListUpdateTime < DateTime.Now || PubF.gFriendRequest > 0)
				{
					NetProcessF.gNetProcessStart = true;
					NetProcessF.gConnectType = "F01";
				}
				else
				{
					LoadingBoxF.GoScene("Friend");
				}
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButNews_Group, lPressPos.x, lPressPos.y))
			{
				if (UserGroupF.gGroup_UpdateTime < DateTime.Now || PubF.gGroupAction > 0)
				{
					NetProcessF.gNetProcessStart = true;
					NetProcessF.gConnectType = "N01";
				}
				else
				{
					LoadingBoxF.GoScene("UserGroup");
				}
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			// Events opened from the news screen also save the screen number, so closing events
			// returns to news and not to the stable.
			if (!isPress && ControlF.isMouseUp(ButNews_Events, lPressPos.x, lPressPos.y))
			{
				lOldMainScreen = gMainScreen;
				gMainScreen = 12;
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButNews_LoginGift, lPressPos.x, lPressPos.y))
			{
				DailyGiftF.Start_DailyGift(false);
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButNews_Setting, lPressPos.x, lPressPos.y))
			{
				LoadingBoxF.GoScene("Setting");
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButNews_Help, lPressPos.x, lPressPos.y))
			{
				EtceteraF.ShowWeb(LangF.gFacebookLink);
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButNews_Gift, lPressPos.x, lPressPos.y))
			{
				// Gifts are fetched once via "G01" until gUserGiftConnected is set, and after that
				// the scene loads directly.
				if (!PubF.gUserGiftConnected)
				{
					NetProcessF.gNetProcessStart = true;
					NetProcessF.gConnectType = "G01";
				}
				else
				{
					LoadingBoxF.GoScene("Gift");
				}
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButNews_Mail, lPressPos.x, lPressPos.y))
			{
				// The mail inbox is fetched when any new-mail count is positive or mail was never
				// loaded. The default tab follows the order system, user, group. Example: gNewMail
				// 0 and gNewUserMail 2 give tab 2. Otherwise the Mail scene opens on screen 1.
				if (PubF.gNewMail + PubF.gNewUserMail + PubF.gNewGroupMail > 0 || !MailF.gConnectMail)
				{
					if (PubF.gNewMail > 0)
					{
						MailF.gMailDefaultScreen = 1;
					}
					else if (PubF.gNewUserMail > 0)
					{
						MailF.gMailDefaultScreen = 2;
					}
					else if (PubF.gNewGroupMail > 0)
					{
						MailF.gMailDefaultScreen = 3;
					}
					NetProcessF.gNetProcessStart = true;
					NetProcessF.gConnectType = "M01";
				}
				else
				{
					MailF.gMailScreen = 1;
					LoadingBoxF.GoScene("Mail");
				}
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButNews_Bag, lPressPos.x, lPressPos.y))
			{
				ItemListF.Start_ItemList();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButNews_Close, lPressPos.x, lPressPos.y))
			{
				gMainScreen = 0;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		else if (gMainScreen == 12)
		{
			// The three event tabs only set gSelectEventType and use the close sound.
			if (!isPress && ControlF.isMouseUp(ButEvents1, lPressPos.x, lPressPos.y))
			{
				gSelectEventType = 1;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButEvents2, lPressPos.x, lPressPos.y))
			{
				gSelectEventType = 2;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButEvents3, lPressPos.x, lPressPos.y))
			{
				gSelectEventType = 3;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
			// Gift buttons count only inside the event scroll area. The same index i is used for
			// ButEVT_GiftGet and gEVT_No, with the loop bound taken from gMDEVT_GiftGet, so the
			// three must stay the same length and in the same order.
			if (!isPress && PubF.CheckInArea(lPressPos, lEventScrollDispArea))
			{
				i = 1;
				while (i < PubF.gMDEVT_GiftGet.length)
				{
					if (ControlF.isMouseUp((Rect)PubF.ButEVT_GiftGet[i], lPressPos.x, lPressPos.y))
					{
						gSelectEventNo = RuntimeServices.UnboxInt32(PubF.gEVT_No[i]);
						PrepareUserGetEventsGift();
						SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
						isPress = true;
						break;
					}
					i++;
				}
			}
			if (!isPress && ControlF.isMouseUp(ButEventsClose, lPressPos.x, lPressPos.y))
			{
				// Returns to the screen saved when events were opened (0 or 10).
				gMainScreen = lOldMainScreen;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		else if (gMainScreen == 13)
		{
			// Both buttons on screens 13 and 14 return to screen 0. The buy button then reports
			// that the function is unavailable.
			if (!isPress && ControlF.isMouseUp(ButFirstBuyHorseClose, lPressPos.x, lPressPos.y))
			{
				gMainScreen = 0;
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButFirstBuyHorseBuy, lPressPos.x, lPressPos.y))
			{
				gMainScreen = 0;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		else if (gMainScreen == 14)
		{
			if (!isPress && ControlF.isMouseUp(ButSecondBuyItemClose, lPressPos.x, lPressPos.y))
			{
				gMainScreen = 0;
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButSecondBuyItemBuy, lPressPos.x, lPressPos.y))
			{
				gMainScreen = 0;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		else if (gMainScreen == 15)
		{
			// On the race type screen, ButSelectRaceType only returns to 0. World race advances
			// tutorial step 24 and calls PrepareWorldRace, and the championship button opens the
			// race list on timetable 1.
			if (!isPress && ControlF.isMouseUp(ButSelectRaceType, lPressPos.x, lPressPos.y))
			{
				gMainScreen = 0;
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButWorldRace, lPressPos.x, lPressPos.y))
			{
				if (PubF.gNewUser == 24)
				{
					PubF.gNewUser = 25;
				}
				PrepareWorldRace();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButChampionRace, lPressPos.x, lPressPos.y))
			{
				RaceListF.gSelectTimeTable = 1;
				gMainScreen = 0;
				LoadingBoxF.GoScene("RaceList");
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		else if (gMainScreen == 16)
		{
			// Confirming world-race registration returns to screen 0 and opens jockey selection in
			// mode 2. Tutorial step 25 advances here.
			if (!isPress && ControlF.isMouseUp(ButRegisterWorldRaceConfirm, lPressPos.x, lPressPos.y))
			{
				if (PubF.gNewUser == 25)
				{
					PubF.gNewUser = 26;
				}
				gMainScreen = 0;
				SelectJockeyF.Start_SelectJockey(2);
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButRegisterWorldRaceClose, lPressPos.x, lPressPos.y))
			{
				gMainScreen = 0;
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		// Checked on every screen and last of all, so it reacts only when no other button took the
		// release. It starts the water effect at the release point, with coordinates truncated to
		// int and an interval of 250.
		if (!isPress && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
		{
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int)lPressPos.x;
			PubF.gWaterTop = (int)lPressPos.y;
			isPress = true;
		}
	}
}
