/*
 * Places and animates the race each time ShatinScr_RenderAll runs. For every racing horse, it
 * copies computed positions and rotations onto the horse and jockey objects, then updates their
 * animation action and playback speed. It then moves the follow camera behind the user-controlled
 * horse, and destroys the starting gate once the leader passes a threshold that depends on land
 * and distance. ChangeAnimationAction is a per-horse state machine driven by
 * RunV.gRacRunActionStatus. It chooses action numbers, pushes them to the Animator integer
 * parameters "HorseAction" and "JockeyAction", and waits on PubF.CheckAnimationisPlay before
 * advancing. All per-horse state lives in RunV arrays indexed by horse number from 1.
 */
using System;
using UnityEngine;
using Boo.Lang;

using UnityScript.Lang;
public partial class MainF : MonoBehaviour
{
	/// <summary>
	/// Horses are numbered 1 to RunV.gNoofRacingHorse, so index 0 of the per-horse arrays is not
	/// touched by this loop.
	/// </summary>
	public void ShatinScr_RenderAll()
	{
		int lRaceNo = new int();
		// The per-horse update below runs only if lGetOnlineValue is still true after CalHorsePos
		// has run.
		lGetOnlineValue = true;
		CalHorsePos();
		if (lGetOnlineValue)
		{
			lRaceNo = 1;
			while (lRaceNo <= RunV.gNoofRacingHorse)
			{
				// This is called for each horse before that horse's lHorsePos and lHorseRot
				// entries are read.
				CalActualHorPosition_New(lRaceNo, false, 0, 0);
				// transform.position returns a Vector3 copy, so each component is set on a local
				// and written back. The net effect is that the horse's position becomes exactly
				// lHorsePos[lRaceNo].
				Vector3 lNewPos = gRunHorse[lRaceNo].transform.position;
				lNewPos.x = lHorsePos[lRaceNo].x;
				gRunHorse[lRaceNo].transform.position = lNewPos;
				lNewPos = gRunHorse[lRaceNo].transform.position;
				lNewPos.y = lHorsePos[lRaceNo].y;
				gRunHorse[lRaceNo].transform.position = lNewPos;
				lNewPos = gRunHorse[lRaceNo].transform.position;
				lNewPos.z = lHorsePos[lRaceNo].z;
				gRunHorse[lRaceNo].transform.position = lNewPos;
				gRunHorse[lRaceNo].transform.rotation = Quaternion.identity;
				// Setting eulerAngles replaces the whole rotation. The model gets the computed
				// rotation with 90 degrees added to the yaw.
				gRunHorse[lRaceNo].transform.eulerAngles = (new Vector3(lHorseRot[lRaceNo].x, lHorseRot[lRaceNo].y + 90, lHorseRot[lRaceNo].z));
				// The jockey receives the same position and rotation as the horse, so the two
				// objects stay together.
				lNewPos = gRunJockey[lRaceNo].transform.position;
				lNewPos.x = lHorsePos[lRaceNo].x;
				gRunJockey[lRaceNo].transform.position = lNewPos;
				lNewPos = gRunJockey[lRaceNo].transform.position;
				lNewPos.y = lHorsePos[lRaceNo].y;
				gRunJockey[lRaceNo].transform.position = lNewPos;
				lNewPos = gRunJockey[lRaceNo].transform.position;
				lNewPos.z = lHorsePos[lRaceNo].z;
				gRunJockey[lRaceNo].transform.position = lNewPos;
				gRunJockey[lRaceNo].transform.rotation = Quaternion.identity;
				gRunJockey[lRaceNo].transform.eulerAngles = (new Vector3(lHorseRot[lRaceNo].x, lHorseRot[lRaceNo].y + 90, lHorseRot[lRaceNo].z));
				Draw_HorseShadow(lRaceNo);
				// The action must be updated before the speed, because ChangeAnimationSpeed reads
				// the action numbers that ChangeAnimationAction has just set.
				ChangeAnimationAction(lRaceNo);
				ChangeAnimationSpeed(lRaceNo);
				lRaceNo++;
			}
			SoundControl();
		}
		// Follow-camera view of the user-controlled horse.
		if (RunV.gRacControlView)
		{
			// Camera pitch bobs between 7.5 and 8 degrees only while the user horse has run a
			// positive distance. It changes by 2 × gTimeElapsed × 0.001 per frame; for example, a
			// gTimeElapsed of 100 moves it 0.2.
			if (!(RunV.gRacRunHor[RunV.gRacUserControlHorse] <= 0))
			{
				if (lScreenUpDownMove == 1)
				{
					lScreenUpDown += 2 * RunV.gTimeElapsed * 0.001f;
					// Clamping to exactly 8 lets the equality test below flip the direction to
					// downward.
					if (!(lScreenUpDown <= 8))
					{
						lScreenUpDown = 8;
					}
					if (lScreenUpDown == 8)
					{
						lScreenUpDownMove = 2;
					}
				}
				else
				{
					if (lScreenUpDownMove == 2)
					{
						lScreenUpDown -= 2 * RunV.gTimeElapsed * 0.001f;
						// Clamping to exactly 7.5 lets the equality test below flip the direction
						// back to upward.
						if (!(lScreenUpDown >= 7.5f))
						{
							lScreenUpDown = 7.5f;
						}
						if (lScreenUpDown == 7.5f)
						{
							lScreenUpDownMove = 1;
						}
					}
					else
					{
						// Within this method, lScreenUpDownMove is only switched between 1 and 2,
						// so any other value holds the pitch fixed at 8.
						lScreenUpDown = 8;
					}
				}
			}
			// The camera starts at the jockey, rises 3 units, and moves 5 units back along the
			// jockey's own forward axis. It then takes the jockey's rotation plus the bobbing
			// pitch.
			Camera.main.transform.position = gRunJockey[RunV.gRacUserControlHorse].transform.position;
			Camera.main.transform.position = Camera.main.transform.position + Vector3.up * 3;
			Camera.main.transform.Translate(Vector3.forward * (-5), gRunJockey[RunV.gRacUserControlHorse].transform);
			Camera.main.transform.rotation = gRunJockey[RunV.gRacUserControlHorse].transform.rotation;
			Camera.main.transform.eulerAngles = Camera.main.transform.eulerAngles + new Vector3(lScreenUpDown, 0, 0);
			if (PubF.gDisplayLevel == 0)
			{
				Camera.main.fieldOfView = 25;
			}
			else
			{
				// Past gRacRunDistance[4], the field of view widens from 30 toward 40 at 5 ×
				// gTimeElapsed × 0.001 per frame. lScreenLast400FocusMove is not reset here, so
				// the widening does not reverse.
				if (!(RunV.gRacRunHor[RunV.gRacUserControlHorse] < RunV.gRacRunDistance[4]))
				{
					lScreenLast400FocusMove += 5 * RunV.gTimeElapsed * 0.001f;
					if (!(lScreenLast400FocusMove < 10))
					{
						lScreenLast400FocusMove = 10;
					}
					Camera.main.fieldOfView = 30 + lScreenLast400FocusMove;
				}
				else
				{
					Camera.main.fieldOfView = 30;
				}
			}
		}
		else
		{
			// Outside the control view, getViewerCam is called only once gRacStatus exceeds 5.
			if (RunV.gRacStatus > 5)
			{
				getViewerCam();
			}
		}
		// The gate check runs only until lGateHide first becomes true. This method never clears
		// it, so the gate is destroyed at most once.
		if (!lGateHide)
		{
			int lLand = RunV.gRacLand;
			// Each land type picks a threshold from the race distance. The gate is hidden once
			// gGateOpen is set and the leader, gRacRunSortHor[1], has run beyond that threshold.
			// For example, on land 1 a 2200 race uses gRacLastDistance[10] - 60000, while an 1800
			// race uses gRacLastDistance[4].
			switch (lLand)
			{
				case 1:
				{
					if (!(RunV.gRacDistance < 2000) && !(RunV.gRacDistance > 2400))
					{
						if (RunV.gGateOpen && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= RunV.gRacLastDistance[10] - 60000))
						{
							lGateHide = true;
						}
					}
					else
					{
						if (RunV.gGateOpen && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= RunV.gRacLastDistance[4]))
						{
							lGateHide = true;
						}
					}
					break;
				}
				case 2:
				{
					if (!(RunV.gRacDistance < 1650) && !(RunV.gRacDistance > 2400))
					{
						if (RunV.gGateOpen && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= RunV.gRacLastDistance[10] - 20000))
						{
							lGateHide = true;
						}
					}
					else
					{
						if (RunV.gGateOpen && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= RunV.gRacLastDistance[4]))
						{
							lGateHide = true;
						}
					}
					break;
				}
				case 3:
				{
					if (!(RunV.gRacDistance < 1650) && !(RunV.gRacDistance > 2000))
					{
						if (RunV.gGateOpen && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= RunV.gRacLastDistance[10] - 60000))
						{
							lGateHide = true;
						}
					}
					else
					{
						if (RunV.gGateOpen && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= RunV.gRacLastDistance[4]))
						{
							lGateHide = true;
						}
					}
					break;
				}
				case 4:
				{
					// Land 4 races longer than 2000 measure against gRacFirstDistance[10] rather
					// than gRacLastDistance.
					if (!(RunV.gRacDistance <= 2000))
					{
						if (RunV.gGateOpen && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= RunV.gRacFirstDistance[10] - 60000))
						{
							lGateHide = true;
						}
					}
					else
					{
						if (RunV.gGateOpen && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= RunV.gRacLastDistance[4]))
						{
							lGateHide = true;
						}
					}
					break;
				}
				default:
				{
					// Land 6 races shorter than 2400 never set lGateHide. The same is true of any
					// land value not matched by a case or branch here, such as 5.
					if (lLand == 6)
					{
						if (!(RunV.gRacDistance < 2400))
						{
							if (RunV.gGateOpen && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= RunV.gRacFirstDistance[4]))
							{
								lGateHide = true;
							}
						}
					}
					else
					{
						if (lLand == 7)
						{
							if (!(RunV.gRacDistance < 1600))
							{
								if (RunV.gGateOpen && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= RunV.gRacFirstDistance[4]))
								{
									lGateHide = true;
								}
							}
							else
							{
								if (RunV.gGateOpen && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= RunV.gRacLastDistance[4]))
								{
									lGateHide = true;
								}
							}
						}
						else
						{
							if (lLand == 8)
							{
								if (!(RunV.gRacDistance < 1800))
								{
									if (RunV.gGateOpen && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= RunV.gRacFirstDistance[4]))
									{
										lGateHide = true;
									}
								}
								else
								{
									if (RunV.gGateOpen && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= RunV.gRacLastDistance[4]))
									{
										lGateHide = true;
									}
								}
							}
						}
					}
					break;
				}
			}
			if (lGateHide)
			{
				GameObject.Destroy(gGateObject);
			}
		}
	}
	/// <summary>
	/// There are two regimes, switched by gRacRunActionStaring. Before the start, the horse cycles
	/// through idle variants. After it, running actions are chosen from RunV.gRacRunImageNo.
	/// </summary>
	public void ChangeAnimationAction(int lHorseNo)
	{
		// Pre-start cycle: status 0 picks and pushes an action, status 1 waits until the horse
		// plays it, and status 2 waits for horse action 9 to return to status 0.
		if (!RunV.gRacRunActionStaring[lHorseNo])
		{
			if (RunV.gRacRunActionStatus[lHorseNo] == 0)
			{
				// With the gate delay ready and this horse's gRacRunGateDelate below 30, both
				// animators jump straight to the ready state (crossfade time 0). Setting
				// gRacRunActionStaring hands the horse to the running regime on later calls.
				if (lGateDelateOK && RunV.gRacRunGateDelate[lHorseNo] < 30)
				{
					gRunHorseAnimator[lHorseNo].CrossFade("HorseReady", 0, 0);
					gRunJockeyAnimator[lHorseNo].CrossFade("JockeyReady", 0, 0);
					RunV.gRacRunHorseActionNo[lHorseNo] = 1;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 1;
					RunV.gRacRunActionStaring[lHorseNo] = true;
				}
				else
				{
					if (PubF.CheckAnimationisPlay(gRunHorseAnimator[lHorseNo], RunV.gRunHorseAction[9]) && PubF.CheckAnimationisPlay(gRunJockeyAnimator[lHorseNo], RunV.gRunJockeyAction[13]))
					{
						// A variant is chosen only while lGateDelateCount is below 2000 and the
						// horse's accumulated interval exceeds its random interval. The interval
						// is then reset and a new random target is drawn.
						if (!(lGateDelateCount >= 2000) && !(RunV.gRacRunStartingInterval[lHorseNo] <= RunV.gRacRunRandomInterval[lHorseNo]))
						{
							RunV.gRacRunStartingInterval[lHorseNo] = 0;
							RunV.gRacRunRandomInterval[lHorseNo] = PubF.Int(UnityEngine.Random.value * 50) + 10;
							float lTemp = PubF.Int(UnityEngine.Random.value * 10) + 1;
							// lTemp values 2 to 5 each select a specific horse/jockey pair. Any
							// other value keeps the base idle pair 9/13.
							if (lTemp == 2)
							{
								RunV.gRacRunHorseActionNo[lHorseNo] = 10;
								RunV.gRacRunJockeyActionNo[lHorseNo] = 14;
							}
							else
							{
								if (lTemp == 3)
								{
									RunV.gRacRunHorseActionNo[lHorseNo] = 9;
									RunV.gRacRunJockeyActionNo[lHorseNo] = 15;
								}
								else
								{
									if (lTemp == 4)
									{
										RunV.gRacRunHorseActionNo[lHorseNo] = 9;
										RunV.gRacRunJockeyActionNo[lHorseNo] = 16;
									}
									else
									{
										if (lTemp == 5)
										{
											RunV.gRacRunHorseActionNo[lHorseNo] = 11;
											RunV.gRacRunJockeyActionNo[lHorseNo] = 17;
										}
										else
										{
											RunV.gRacRunHorseActionNo[lHorseNo] = 9;
											RunV.gRacRunJockeyActionNo[lHorseNo] = 13;
										}
									}
								}
							}
						}
						else
						{
							RunV.gRacRunHorseActionNo[lHorseNo] = 9;
							RunV.gRacRunJockeyActionNo[lHorseNo] = 13;
							// While waiting, the interval accumulates gTimeElapsed until it passes
							// gRacRunRandomInterval.
							RunV.gRacRunStartingInterval[lHorseNo] = RunV.gRacRunStartingInterval[lHorseNo] + RunV.gTimeElapsed;
						}
					}
					else
					{
						RunV.gRacRunHorseActionNo[lHorseNo] = 9;
						RunV.gRacRunJockeyActionNo[lHorseNo] = 13;
					}
					gRunHorseAnimator[lHorseNo].SetInteger("HorseAction", RunV.gRacRunHorseActionNo[lHorseNo]);
					gRunJockeyAnimator[lHorseNo].SetInteger("JockeyAction", RunV.gRacRunJockeyActionNo[lHorseNo]);
					// The last pushed numbers are stored so that status 1 can test whether the
					// animator has reached them.
					RunV.gRacRunHorseLastActionNo[lHorseNo] = RunV.gRacRunHorseActionNo[lHorseNo];
					RunV.gRacRunJockeyLastActionNo[lHorseNo] = RunV.gRacRunJockeyActionNo[lHorseNo];
					RunV.gRacRunActionStatus[lHorseNo] = 1;
				}
			}
			else
			{
				if (RunV.gRacRunActionStatus[lHorseNo] == 1)
				{
					if (PubF.CheckAnimationisPlay(gRunHorseAnimator[lHorseNo], RunV.gRunHorseAction[RunV.gRacRunHorseLastActionNo[lHorseNo]]))
					{
						RunV.gRacRunActionStatus[lHorseNo] = 2;
					}
				}
				else
				{
					if (RunV.gRacRunActionStatus[lHorseNo] == 2)
					{
						if (PubF.CheckAnimationisPlay(gRunHorseAnimator[lHorseNo], RunV.gRunHorseAction[9]))
						{
							RunV.gRacRunActionStatus[lHorseNo] = 0;
						}
					}
				}
			}
		}
		else
		{
			// Running actions apply only once the horse has run a positive distance. Image numbers
			// 5 to 12 are mirrored by gTrack_LeftRight; for example, image 5 gives action 4 when
			// gTrack_LeftRight is 1 and 6 otherwise, while image 7 gives the reverse. Images 9 to
			// 12 set horse action 8 with jockey actions 9 to 12. Any unmatched image number falls
			// back to action 1.
			if (!(RunV.gRacRunHor[lHorseNo] <= 0))
			{
				if (RunV.gRacRunImageNo[lHorseNo] == 2)
				{
					RunV.gRacRunHorseActionNo[lHorseNo] = 2;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 2;
				}
				else
				{
					if (RunV.gRacRunImageNo[lHorseNo] == 3)
					{
						RunV.gRacRunHorseActionNo[lHorseNo] = 8;
						RunV.gRacRunJockeyActionNo[lHorseNo] = 8;
					}
					else
					{
						if (RunV.gRacRunImageNo[lHorseNo] == 4)
						{
							RunV.gRacRunHorseActionNo[lHorseNo] = 3;
							RunV.gRacRunJockeyActionNo[lHorseNo] = 3;
						}
						else
						{
							if (RunV.gRacRunImageNo[lHorseNo] == 5)
							{
								if (gTrack_LeftRight == 1)
								{
									RunV.gRacRunHorseActionNo[lHorseNo] = 4;
									RunV.gRacRunJockeyActionNo[lHorseNo] = 4;
								}
								else
								{
									RunV.gRacRunHorseActionNo[lHorseNo] = 6;
									RunV.gRacRunJockeyActionNo[lHorseNo] = 6;
								}
							}
							else
							{
								if (RunV.gRacRunImageNo[lHorseNo] == 6)
								{
									if (gTrack_LeftRight == 1)
									{
										RunV.gRacRunHorseActionNo[lHorseNo] = 5;
										RunV.gRacRunJockeyActionNo[lHorseNo] = 5;
									}
									else
									{
										RunV.gRacRunHorseActionNo[lHorseNo] = 7;
										RunV.gRacRunJockeyActionNo[lHorseNo] = 7;
									}
								}
								else
								{
									if (RunV.gRacRunImageNo[lHorseNo] == 7)
									{
										if (gTrack_LeftRight == 1)
										{
											RunV.gRacRunHorseActionNo[lHorseNo] = 6;
											RunV.gRacRunJockeyActionNo[lHorseNo] = 6;
										}
										else
										{
											RunV.gRacRunHorseActionNo[lHorseNo] = 4;
											RunV.gRacRunJockeyActionNo[lHorseNo] = 4;
										}
									}
									else
									{
										if (RunV.gRacRunImageNo[lHorseNo] == 8)
										{
											if (gTrack_LeftRight == 1)
											{
												RunV.gRacRunHorseActionNo[lHorseNo] = 7;
												RunV.gRacRunJockeyActionNo[lHorseNo] = 7;
											}
											else
											{
												RunV.gRacRunHorseActionNo[lHorseNo] = 5;
												RunV.gRacRunJockeyActionNo[lHorseNo] = 5;
											}
										}
										else
										{
											if (RunV.gRacRunImageNo[lHorseNo] == 9)
											{
												if (gTrack_LeftRight == 1)
												{
													RunV.gRacRunHorseActionNo[lHorseNo] = 8;
													RunV.gRacRunJockeyActionNo[lHorseNo] = 12;
												}
												else
												{
													RunV.gRacRunHorseActionNo[lHorseNo] = 8;
													RunV.gRacRunJockeyActionNo[lHorseNo] = 10;
												}
												PlayWhip((object)lHorseNo);
											}
											else
											{
												if (RunV.gRacRunImageNo[lHorseNo] == 10)
												{
													if (gTrack_LeftRight == 1)
													{
														RunV.gRacRunHorseActionNo[lHorseNo] = 8;
														RunV.gRacRunJockeyActionNo[lHorseNo] = 11;
													}
													else
													{
														RunV.gRacRunHorseActionNo[lHorseNo] = 8;
														RunV.gRacRunJockeyActionNo[lHorseNo] = 9;
													}
													PlayWhip((object)lHorseNo);
												}
												else
												{
													if (RunV.gRacRunImageNo[lHorseNo] == 11)
													{
														if (gTrack_LeftRight == 1)
														{
															RunV.gRacRunHorseActionNo[lHorseNo] = 8;
															RunV.gRacRunJockeyActionNo[lHorseNo] = 10;
														}
														else
														{
															RunV.gRacRunHorseActionNo[lHorseNo] = 8;
															RunV.gRacRunJockeyActionNo[lHorseNo] = 12;
														}
														PlayWhip((object)lHorseNo);
													}
													else
													{
														if (RunV.gRacRunImageNo[lHorseNo] == 12)
														{
															if (gTrack_LeftRight == 1)
															{
																RunV.gRacRunHorseActionNo[lHorseNo] = 8;
																RunV.gRacRunJockeyActionNo[lHorseNo] = 9;
															}
															else
															{
																RunV.gRacRunHorseActionNo[lHorseNo] = 8;
																RunV.gRacRunJockeyActionNo[lHorseNo] = 11;
															}
															PlayWhip((object)lHorseNo);
														}
														else
														{
															RunV.gRacRunHorseActionNo[lHorseNo] = 1;
															RunV.gRacRunJockeyActionNo[lHorseNo] = 1;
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
				// Only the horse that is both the AI winner and the current leader can get a
				// finish action. gRacRandomWinAction stops it from being chosen again once it has
				// been set.
				if (!RunV.gRacRandomWinAction && lHorseNo == RunV.gRacRunAIWinner[1] && RunV.gRacRunSortHor[1] == lHorseNo)
				{
					if (RunV.gRacClass == 8)
					{
						// Class 8 requires the leader to be beyond gRacLastDistance[1] + 8000, and
						// both the running lead and the AI-winner lead to be at least 200. It then
						// uses gRacRunActionWinPost.
						if (!(RunV.gRacRunHor[lHorseNo] <= RunV.gRacLastDistance[1] + 8000) && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] - RunV.gRacRunHor[RunV.gRacRunSortHor[2]] < 200) && !(RunV.gRacRunAIWinnerDis[RunV.gRacRunAIWinner[1]] - RunV.gRacRunAIWinnerDis[RunV.gRacRunAIWinner[2]] < 200))
						{
							RunV.gRacRunActionFinishDistance[lHorseNo] = RunV.gRacRunHor[lHorseNo];
							RunV.gRacRunActionFinishNo[lHorseNo] = RunV.gRacRunActionWinPost;
							RunV.gRacRandomWinAction = true;
						}
					}
					else
					{
						if (!(RunV.gRacRunHor[lHorseNo] <= RunV.gRacLastDistance[1]))
						{
							// In other classes, leads of at least 600 pick 9991, and leads of at
							// least 300 pick 9992. For example, a running lead of 450 with an
							// AI-winner lead of 500 gives 9992.
							if (!(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] - RunV.gRacRunHor[RunV.gRacRunSortHor[2]] < 600) && !(RunV.gRacRunAIWinnerDis[RunV.gRacRunAIWinner[1]] - RunV.gRacRunAIWinnerDis[RunV.gRacRunAIWinner[2]] < 600))
							{
								RunV.gRacRunActionFinishDistance[lHorseNo] = RunV.gRacRunHor[lHorseNo];
								RunV.gRacRunActionFinishNo[lHorseNo] = 9991;
								RunV.gRacRandomWinAction = true;
							}
							else
							{
								if (!(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] - RunV.gRacRunHor[RunV.gRacRunSortHor[2]] < 300) && !(RunV.gRacRunAIWinnerDis[RunV.gRacRunAIWinner[1]] - RunV.gRacRunAIWinnerDis[RunV.gRacRunAIWinner[2]] < 300))
								{
									RunV.gRacRunActionFinishDistance[lHorseNo] = RunV.gRacRunHor[lHorseNo];
									RunV.gRacRunActionFinishNo[lHorseNo] = 9992;
									RunV.gRacRandomWinAction = true;
								}
							}
						}
					}
				}
				// Past the recorded finish distance, the finish action is pushed only while the
				// horse plays action 8 and the jockey plays action 9 or 11. Status 5 and
				// gRacRunActionFinish then stop it from being pushed again.
				if (!(RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunActionFinishDistance[lHorseNo]))
				{
					if (RunV.gRacRunActionFinish[lHorseNo] == false && PubF.CheckAnimationisPlay(gRunHorseAnimator[lHorseNo], RunV.gRunHorseAction[8]))
					{
						if (PubF.CheckAnimationisPlay(gRunJockeyAnimator[lHorseNo], RunV.gRunJockeyAction[9]) || PubF.CheckAnimationisPlay(gRunJockeyAnimator[lHorseNo], RunV.gRunJockeyAction[11]))
						{
							gRunHorseAnimator[lHorseNo].SetInteger("HorseAction", RunV.gRacRunActionFinishNo[lHorseNo]);
							gRunJockeyAnimator[lHorseNo].SetInteger("JockeyAction", RunV.gRacRunActionFinishNo[lHorseNo]);
							RunV.gRacRunActionStatus[lHorseNo] = 5;
							RunV.gRacRunActionFinish[lHorseNo] = true;
						}
					}
				}
				else
				{
					// The final-stretch logic handles horses beyond gRacRunDistance[4] that are
					// either already flagged for it or idle at status 0.
					if (!(RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[4]) && (RunV.gRacRunActionLast400[lHorseNo] || RunV.gRacRunActionStatus[lHorseNo] == 0))
					{
						// If the horse is still playing the Finish animation named from its finish
						// number, both animators are cut straight back to action 8 and the status
						// chain restarts.
						if (PubF.CheckAnimationisPlay(gRunHorseAnimator[lHorseNo], "Finish" + PubF.CStr(RunV.gRacRunActionFinishNo[lHorseNo])))
						{
							gRunHorseAnimator[lHorseNo].CrossFade(RunV.gRunHorseAction[8], 0, 0);
							gRunJockeyAnimator[lHorseNo].CrossFade(RunV.gRunJockeyAction[8], 0, 0);
							RunV.gRacRunActionStatus[lHorseNo] = 0;
							RunV.gRacRunHorseActionNo[lHorseNo] = 8;
							RunV.gRacRunJockeyActionNo[lHorseNo] = 8;
							RunV.gRacRunHorseLastActionNo[lHorseNo] = 8;
							RunV.gRacRunJockeyLastActionNo[lHorseNo] = 8;
						}
						else
						{
							// On first entry, the actions are forced to 8 and the flag is set.
							// Both animators cut to action 1 unless both are already playing it.
							if (RunV.gRacRunActionLast400[lHorseNo] == false)
							{
								RunV.gRacRunActionStatus[lHorseNo] = 0;
								RunV.gRacRunHorseActionNo[lHorseNo] = 8;
								RunV.gRacRunJockeyActionNo[lHorseNo] = 8;
								RunV.gRacRunHorseLastActionNo[lHorseNo] = 8;
								RunV.gRacRunJockeyLastActionNo[lHorseNo] = 8;
								RunV.gRacRunActionLast400[lHorseNo] = true;
								if (!PubF.CheckAnimationisPlay(gRunHorseAnimator[lHorseNo], RunV.gRunHorseAction[1]) || !PubF.CheckAnimationisPlay(gRunJockeyAnimator[lHorseNo], RunV.gRunJockeyAction[1]))
								{
									gRunHorseAnimator[lHorseNo].CrossFade(RunV.gRunHorseAction[1], 0, 0);
									gRunJockeyAnimator[lHorseNo].CrossFade(RunV.gRunJockeyAction[1], 0, 0);
								}
							}
							// Action 1 is replaced by 8 during the final stretch.
							if (RunV.gRacRunHorseActionNo[lHorseNo] == 1)
							{
								RunV.gRacRunHorseActionNo[lHorseNo] = 8;
								RunV.gRacRunJockeyActionNo[lHorseNo] = 8;
							}
							// Final-stretch chain: status 0 pushes the action, and 1 waits until
							// both animators play it. Status 2 pushes a second time only for
							// jockey actions 9 to 12 or 18 to 19, and 3 waits for those to play.
							// Status 4 handles the return to action 8.
							if (RunV.gRacRunActionStatus[lHorseNo] == 0)
							{
								gRunHorseAnimator[lHorseNo].SetInteger("HorseAction", RunV.gRacRunHorseActionNo[lHorseNo]);
								gRunJockeyAnimator[lHorseNo].SetInteger("JockeyAction", RunV.gRacRunJockeyActionNo[lHorseNo]);
								RunV.gRacRunHorseLastActionNo[lHorseNo] = RunV.gRacRunHorseActionNo[lHorseNo];
								RunV.gRacRunJockeyLastActionNo[lHorseNo] = RunV.gRacRunJockeyActionNo[lHorseNo];
								RunV.gRacRunActionStatus[lHorseNo] = 1;
							}
							else
							{
								if (RunV.gRacRunActionStatus[lHorseNo] == 1)
								{
									if (PubF.CheckAnimationisPlay(gRunHorseAnimator[lHorseNo], RunV.gRunHorseAction[RunV.gRacRunHorseLastActionNo[lHorseNo]]) && PubF.CheckAnimationisPlay(gRunJockeyAnimator[lHorseNo], RunV.gRunJockeyAction[RunV.gRacRunJockeyLastActionNo[lHorseNo]]))
									{
										RunV.gRacRunActionStatus[lHorseNo] = 2;
									}
								}
								else
								{
									if (RunV.gRacRunActionStatus[lHorseNo] == 2)
									{
										if (RunV.gRacRunJockeyActionNo[lHorseNo] >= 9 && RunV.gRacRunJockeyActionNo[lHorseNo] <= 12 || RunV.gRacRunJockeyActionNo[lHorseNo] >= 18 && RunV.gRacRunJockeyActionNo[lHorseNo] <= 19)
										{
											gRunHorseAnimator[lHorseNo].SetInteger("HorseAction", RunV.gRacRunHorseActionNo[lHorseNo]);
											gRunJockeyAnimator[lHorseNo].SetInteger("JockeyAction", RunV.gRacRunJockeyActionNo[lHorseNo]);
											RunV.gRacRunHorseLastActionNo[lHorseNo] = RunV.gRacRunHorseActionNo[lHorseNo];
											RunV.gRacRunJockeyLastActionNo[lHorseNo] = RunV.gRacRunJockeyActionNo[lHorseNo];
											RunV.gRacRunActionStatus[lHorseNo] = 3;
										}
									}
									else
									{
										if (RunV.gRacRunActionStatus[lHorseNo] == 3)
										{
											if (PubF.CheckAnimationisPlay(gRunHorseAnimator[lHorseNo], RunV.gRunHorseAction[RunV.gRacRunHorseLastActionNo[lHorseNo]]) && PubF.CheckAnimationisPlay(gRunJockeyAnimator[lHorseNo], RunV.gRunJockeyAction[RunV.gRacRunJockeyLastActionNo[lHorseNo]]))
											{
												RunV.gRacRunActionStatus[lHorseNo] = 4;
											}
										}
										else
										{
											if (RunV.gRacRunActionStatus[lHorseNo] == 4)
											{
												// Once the jockey is back to action 8 after jockey
												// action 9 to 12, the jockey parameter becomes the
												// last action × 10 + 8 (for example, 9 gives 98).
												// The last actions are then reset to 8 and the chain
												// returns to status 1.
												if (RunV.gRacRunJockeyActionNo[lHorseNo] == 8)
												{
													if (RunV.gRacRunJockeyLastActionNo[lHorseNo] >= 9 && RunV.gRacRunJockeyLastActionNo[lHorseNo] <= 12 || RunV.gRacRunJockeyActionNo[lHorseNo] >= 18 && RunV.gRacRunJockeyActionNo[lHorseNo] <= 19)
													{
														gRunHorseAnimator[lHorseNo].SetInteger("HorseAction", RunV.gRacRunHorseLastActionNo[lHorseNo]);
														gRunJockeyAnimator[lHorseNo].SetInteger("JockeyAction", RunV.gRacRunJockeyLastActionNo[lHorseNo] * 10 + 8);
														RunV.gRacRunHorseLastActionNo[lHorseNo] = 8;
														RunV.gRacRunJockeyLastActionNo[lHorseNo] = 8;
														RunV.gRacRunActionStatus[lHorseNo] = 1;
													}
												}
											}
										}
									}
								}
							}
						}
					}
					else
					{
						// Chain used before the final stretch: status 0 pushes and 1 waits for
						// both animators to play.
						if (RunV.gRacRunActionStatus[lHorseNo] == 0)
						{
							gRunHorseAnimator[lHorseNo].SetInteger("HorseAction", RunV.gRacRunHorseActionNo[lHorseNo]);
							gRunJockeyAnimator[lHorseNo].SetInteger("JockeyAction", RunV.gRacRunJockeyActionNo[lHorseNo]);
							RunV.gRacRunHorseLastActionNo[lHorseNo] = RunV.gRacRunHorseActionNo[lHorseNo];
							RunV.gRacRunJockeyLastActionNo[lHorseNo] = RunV.gRacRunJockeyActionNo[lHorseNo];
							RunV.gRacRunActionStatus[lHorseNo] = 1;
						}
						else
						{
							if (RunV.gRacRunActionStatus[lHorseNo] == 1)
							{
								if (PubF.CheckAnimationisPlay(gRunHorseAnimator[lHorseNo], RunV.gRunHorseAction[RunV.gRacRunHorseLastActionNo[lHorseNo]]) && PubF.CheckAnimationisPlay(gRunJockeyAnimator[lHorseNo], RunV.gRunJockeyAction[RunV.gRacRunJockeyLastActionNo[lHorseNo]]))
								{
									RunV.gRacRunActionStatus[lHorseNo] = 2;
								}
							}
							else
							{
								if (RunV.gRacRunActionStatus[lHorseNo] == 2)
								{
									// At status 2, if action 1 is requested while both animators
									// still play 8, parameter 81 is pushed and the last action is
									// recorded as 1. Once both play action 1, the status returns
									// to 0 for the next pick.
									if (RunV.gRacRunHorseActionNo[lHorseNo] == 1 && PubF.CheckAnimationisPlay(gRunHorseAnimator[lHorseNo], RunV.gRunHorseAction[8]) && PubF.CheckAnimationisPlay(gRunJockeyAnimator[lHorseNo], RunV.gRunJockeyAction[8]))
									{
										gRunHorseAnimator[lHorseNo].SetInteger("HorseAction", 81);
										gRunJockeyAnimator[lHorseNo].SetInteger("JockeyAction", 81);
										RunV.gRacRunHorseLastActionNo[lHorseNo] = 1;
										RunV.gRacRunJockeyLastActionNo[lHorseNo] = 1;
										RunV.gRacRunActionStatus[lHorseNo] = 1;
									}
									else
									{
										if (PubF.CheckAnimationisPlay(gRunHorseAnimator[lHorseNo], RunV.gRunHorseAction[1]) && PubF.CheckAnimationisPlay(gRunJockeyAnimator[lHorseNo], RunV.gRunJockeyAction[1]))
										{
											RunV.gRacRunActionStatus[lHorseNo] = 0;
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
	public void PlayWhip(object lHorseNo)
	{
	}
	/// <summary>
	/// The user horse gets a fixed speed set by gRacMode. Other horses play at 1 while gRacStatus
	/// is 5 to 7, and otherwise scale with their speed gap to gRacRunTheFastestHorseNo. A horse
	/// whose current speed is 0 or less keeps the initial speed of 0.
	/// </summary>
	public void ChangeAnimationSpeed(int lHorseNo)
	{
		float lSpeed = new float();
		if (lHorseNo == RunV.gRacUserControlHorse)
		{
			if (RunV.gRacMode >= 1)
			{
				lSpeed = 1.15f;
			}
			else
			{
				lSpeed = 1.2f;
			}
		}
		else
		{
			if (RunV.gRacStatus >= 5 && RunV.gRacStatus <= 7)
			{
				lSpeed = 1;
			}
			else
			{
				if (!(RunV.gRacRunCurSpeed[lHorseNo] <= 0))
				{
					if (!(RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[4]))
					{
						// Before gRacRunDistance[4], the result is clamped to 1.05–1.25; for
						// example, a gap of 15 gives 1.25 − 0.5 × 0.2 = 1.15.
						lSpeed = 1.25f - (RunV.gRacRunCurSpeed[RunV.gRacRunTheFastestHorseNo] - RunV.gRacRunCurSpeed[lHorseNo]) / 30f * 0.2f;
						if (!(lSpeed <= 1.25f))
						{
							lSpeed = 1.25f;
						}
						else
						{
							if (!(lSpeed >= 1.05f))
							{
								lSpeed = 1.05f;
							}
						}
					}
					else
					{
						// After gRacRunDistance[4], the gap is divided by 80 and the result
						// clamped to 1.05–1.35; for example, a gap of 40 gives 1.35 − 0.15 = 1.2.
						lSpeed = 1.35f - (RunV.gRacRunCurSpeed[RunV.gRacRunTheFastestHorseNo] - RunV.gRacRunCurSpeed[lHorseNo]) / 80f * 0.3f;
						if (!(lSpeed <= 1.35f))
						{
							lSpeed = 1.35f;
						}
						else
						{
							if (!(lSpeed >= 1.05f))
							{
								lSpeed = 1.05f;
							}
						}
					}
				}
			}
		}
		// An animator whose action number is 0 or less keeps its previous speed.
		if (RunV.gRacRunHorseActionNo[lHorseNo] > 0)
		{
			gRunHorseAnimator[lHorseNo].speed = lSpeed;
		}
		if (RunV.gRacRunJockeyActionNo[lHorseNo] > 0)
		{
			gRunJockeyAnimator[lHorseNo].speed = lSpeed;
		}
	}
}
