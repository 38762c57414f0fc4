	/*
	 * Places the start gate, steps the race and its replay each frame, turns each runner's track
	 * distance and lane into a scene pose, and drives the main camera from those poses.
	 * CalHorsePos moves the live race through statuses 6 to 9: a countdown, a short delay that
	 * opens the gate, fixed 45-unit steps of StartCalRunning followed by CalRacTime and SortHorse,
	 * and then ReadyReplay, which switches to mode 2 so that getReplayRunningValue supplies the
	 * positions. CalActualHorPosition_New and SetGatePos both work on the shared scratch transform
	 * ObjTempPoint, so its result must be read before the next call moves it. Track and camera
	 * values are in units 100 times the scene's, and they are divided by 100 before they reach a
	 * transform. getViewerCam reads lHorsePos as CalActualHorPosition_New last wrote it.
	 */
	using UnityEngine;

	public partial class MainF : MonoBehaviour
	{
		/*'*************************************************************************
		'*   Start Gate                                                            *
		'*************************************************************************/
		public virtual void SetGatePos()
		{
			float lHorRadius;
			float lZ;
			int lCenter;
			int lHorseSeq;
			// lHeight is set only when gRacLand is 2 and the distance is one of the four listed;
			// any other case keeps the gate at height 0.
			float lHeight = 0.0F;
			
			// The scene must hold an object with exactly this name. Find returns null otherwise,
			// and the next line then throws.
			gGateObject = GameObject.Find("PlayGround_HK_StartPointGate");
			// The idle clip loops until CalHorsePos, in status 7, stops it and plays OpenGate
			// once.
			gGateObject.GetComponent<Animation>()["idle"].wrapMode = WrapMode.Loop;
			gGateObject.GetComponent<Animation>()["OpenGate"].wrapMode = WrapMode.Once;
			gGateObject.GetComponent<Animation>().Play("idle");
			
			// Arrays here are 1-based, so lTrackSeq[1] is the first track point. ObjTempPoint
			// takes that point's position and rotation so that the Translate below is made in the
			// point's local axes.
			ObjTempPoint.transform.position = ObjTrackPoint[lTrackSeq[1]].transform.position;
			ObjTempPoint.transform.rotation = Quaternion.identity;
			ObjTempPoint.transform.eulerAngles = new Vector3((float)ObjTrackPoint[lTrackSeq[1]].transform.eulerAngles.x, (float)ObjTrackPoint[lTrackSeq[1]].transform.eulerAngles.y, (float)ObjTrackPoint[lTrackSeq[1]].transform.eulerAngles.z);
			
			// This is the scene length of the first segment. It scales the fraction computed below
			// into a local x offset.
			lHorRadius = Vector3.Distance(ObjTrackPoint[lTrackSeq[1]].transform.position, ObjTrackPoint[lTrackSeq[2]].transform.position);
			
			// The gate's lateral place follows the runner drawn 7. If no runner has that draw,
			// lCenter stays 0 and slot 0 of gRacRunVer is read.
			lCenter = 0;
			 for (	lHorseSeq = 1;(lHorseSeq <= RunV.gNoofRacingHorse); lHorseSeq++)
			{
				if (RaceF.gRAC_DrawNo[lHorseSeq] == 7)
				{
					lCenter = lHorseSeq;
					break;
				}
			}
			
			// The lane plus half the horse height matches the lateral value
			// CalActualHorPosition_New uses for runners, so the gate lines up with them.
			lZ = ((float)RunV.gRacRunVer[lCenter] + RunV.gRunHorseActualHeight / 2.0F);
			// When gTrack_LeftRight is 2 the track is mirrored, and lateral offsets change sign.
			if (gTrack_LeftRight == 2)
			{
				lZ = lZ * (-1);
			}
			
			if (RunV.gRacLand == 2)
			{
				if (RunV.gRacDistance == 1000)
				{
					lHeight = 258.5528F;
				}
				else if (RunV.gRacDistance == 1200)
				{
					lHeight = 263.3779F;
				}
				else if (RunV.gRacDistance == 2200)
				{
					lHeight = 2.32383F;
				}
				else if (RunV.gRacDistance == 2400)
				{
					lHeight = 257.33F;
				}
			}
			
			// Every branch uses the same x: -1.42 plus the fraction of the first segment at which
			// distance 0 falls. For example, with distances -200 and 800 and a segment of 10, the
			// fraction is 0.2 and x is -1.42 + 2 = 0.58. lTrackPointDistance[1] and [2] must
			// differ. The branches differ only in the constant added to z.
			if ((RunV.gRacLand == 1) || (RunV.gRacLand == 2) || (RunV.gRacLand == 3))
			{
				ObjTempPoint.transform.Translate(-1.42F + lHorRadius * ((float)(0 - lTrackPointDistance[1])) / (lTrackPointDistance[2] - lTrackPointDistance[1]), lHeight / 100.0F, lZ / 100.0F - 0.64F);
			}
			else if (RunV.gRacLand == 6)
			{
				ObjTempPoint.transform.Translate(-1.42F + lHorRadius * ((float)(0 - lTrackPointDistance[1])) / (lTrackPointDistance[2] - lTrackPointDistance[1]), lHeight / 100.0F, lZ / 100.0F - 0.64F);
			}
			else  if ((RunV.gRacLand == 7) || (RunV.gRacLand == 8))
			{
				ObjTempPoint.transform.Translate(-1.42F + lHorRadius * ((float)(0 - lTrackPointDistance[1])) / (lTrackPointDistance[2] - lTrackPointDistance[1]), lHeight / 100.0F, lZ / 100.0F - 1.6F);
			}
			else if (RunV.gRacLand == 9)
			{
				ObjTempPoint.transform.Translate(-1.42F + lHorRadius * ((float)(0 - lTrackPointDistance[1])) / (lTrackPointDistance[2] - lTrackPointDistance[1]), lHeight / 100.0F, lZ / 100.0F + 2.56F);
			}
			else
			{
				ObjTempPoint.transform.Translate(-1.42F + lHorRadius * ((float)(0 - lTrackPointDistance[1])) / (lTrackPointDistance[2] - lTrackPointDistance[1]), lHeight / 100.0F, lZ / 100.0F - 2.56F);
			}
			// Only the position is copied from ObjTempPoint. The rotation is rebuilt below from
			// Euler angles.
			gGateObject.transform.position = ObjTempPoint.transform.position;
			gGateObject.transform.rotation = Quaternion.identity;
			
			// lZ is reused here as an angle. Land values 1 to 3 give the gate an x tilt of 270,
			// and all others give 0.
			if ((RunV.gRacLand == 1) || (RunV.gRacLand == 2) || (RunV.gRacLand == 3))
			{
				lZ = 270;
				gGateObject.transform.eulerAngles = new Vector3(lZ, gGateObject.transform.eulerAngles.y, gGateObject.transform.eulerAngles.z);
			}
			else
			{
				lZ = 0;
				gGateObject.transform.eulerAngles = new Vector3(lZ, gGateObject.transform.eulerAngles.y, gGateObject.transform.eulerAngles.z);
			}
			// The gate takes the track point's yaw. For land 9 it is turned a further 180 so that
			// it faces the other way.
			if (RunV.gRacLand == 9)
			{
				lZ = ObjTempPoint.transform.eulerAngles.y + 180;
				gGateObject.transform.eulerAngles = new Vector3(gGateObject.transform.eulerAngles.x, lZ, gGateObject.transform.eulerAngles.z);
			}
			else
			{
				lZ = ObjTempPoint.transform.eulerAngles.y;
				gGateObject.transform.eulerAngles = new Vector3(gGateObject.transform.eulerAngles.x, lZ, gGateObject.transform.eulerAngles.z);
			}
		}

		/*'*************************************************************************
		'*   Calculate Horse Position                                              *
		'*************************************************************************/
		public virtual void CalHorsePos()
		{
			// Mode 1 runs the live race and mode 2 plays the replay. Other modes, and status
			// values without a case, do nothing here.
			if (RunV.gRacMode == 1)
			{
				switch (RunV.gRacStatus)
				{
					  // lGateDelateCount only grows while the status stays 6; it is not reset in
					  // this method.
					  case 6:
						lGateDelateCount += (float)RunV.gTimeElapsed;
						// With gRacControlView, each call tests just the current countdown value,
						// so at most one step happens per call. The chain goes 0→5 at 5000, 5→4 at
						// 6000, 4→3 at 7000, 3→2 at 8000 and 2→1 at 9000, each with a ding. At
						// 10000 the gate opens.
						if (RunV.gRacControlView)
						{
							if (RunV.gRacCountDown == 1)
							{
								if (lGateDelateCount >= 10000)
								{
									if (PubF.gDisplayLevel == 1)
									{
										// Play Aud RACING Start
										SoundF.SoundPlay(2, AudRacingStart, 0.5F, false);
									}
									// Play Gate Open
									SoundF.SoundPlay(0, AudStandOpen, 1, false);
									// The countdown is cleared so that the next race begins again
									// from 0.
									RunV.gRacStatus = 7;
									RunV.gRacCountDown = 0;
								}
							}
							else if (RunV.gRacCountDown == 2)
							{
								if (lGateDelateCount >= 9000)
								{
									// Play Sound DING
									SoundF.SoundPlay(1, AudDing, 1, false);
									RunV.gRacCountDown = 1;
								}
							}
							else if (RunV.gRacCountDown == 3)
							{
								if (lGateDelateCount >= 8000)
								{
									// Play Sound DING
									SoundF.SoundPlay(1, AudDing, 1, false);
									RunV.gRacCountDown = 2;
								}
							}
							else if (RunV.gRacCountDown == 4)
							{
								if (lGateDelateCount >= 7000)
								{
									// Play Sound DING
									SoundF.SoundPlay(1, AudDing, 1, false);
									RunV.gRacCountDown = 3;
								}
							}
							else if (RunV.gRacCountDown == 5)
							{
								if (lGateDelateCount >= 6000)
								{
									// Play Sound DING
									SoundF.SoundPlay(1, AudDing, 1, false);
									RunV.gRacCountDown = 4;
								}
							}
							else if (RunV.gRacCountDown == 0)
							{
								if (lGateDelateCount >= 5000)
								{
									// Play Sound DING
									SoundF.SoundPlay(1, AudDing, 1, false);
									RunV.gRacCountDown = 5;
								}
							}
						}
						else
						{
							// Without gRacControlView there are no dings, and the gate opens after
							// 3000.
							if (lGateDelateCount >= 3000)
							{
								if (PubF.gDisplayLevel == 1)
								{
									// Play Aud RACING Start
									SoundF.SoundPlay(2, AudRacingStart, 0.5F, false);
								}
								// Play Gate Open
								SoundF.SoundPlay(0, AudStandOpen, 1, false);
								RunV.gRacStatus = 7;
							}
						}
						break;
					  case 7:
						// The (int) cast drops the fraction of each elapsed value. Once the total
						// reaches 500, the gate animation plays and the running phase begins.
						lRunCountDownFlag += (int)RunV.gTimeElapsed;
						if (lRunCountDownFlag >= 500)
						{
							lGateDelateOK = true;
							gGateObject.GetComponent<Animation>().Stop();
							gGateObject.GetComponent<Animation>().Play("OpenGate");
							RunV.gRacStatus = 8;
						}
						break;
					  case 8:
						if (!RunV.gGateOpen)
						{
							RunV.gGateOpen = true;
						}
						// This is cleared on every call and set true only when a race step
						// actually runs during the call.
						lGetOnlineValue = false;
						
						// The catch-up path runs when lLast400 is set and the leader,
						// gRacRunSortHor[1], is past 0 but short of gRacRunDistance[4]. Steps then
						// run back to back within this one call. The for-iterator recomputes times
						// and re-sorts after every step, so each check of the condition reads the
						// new leader. The loop ends only when that leader reaches
						// gRacRunDistance[4]. These steps do not call StoreReplayStr.
						if (lLast400 && (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > 0) && (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacRunDistance[4]))
						{
							for (;RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacRunDistance[4]; lGetOnlineValue = true, RunF.CalRacTime(0), RunF.SortHorse())
							{
								StartCalRunning();
							}
						}
						else
						{
							// lRunInterval keeps its remainder, so steps stay on a 45-unit grid.
							// For example, an elapsed value of 100 runs one step and leaves 55, so
							// the next call steps again even with little elapsed time. No more
							// than one step runs per call.
							lRunInterval += (float)RunV.gTimeElapsed;
							if (lRunInterval >= 45)
							{
								lRunInterval -= 45;
								// Replay data is stored only once the leader has passed
								// gRacLastDistance[2].
								if (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > RunV.gRacLastDistance[2])
								{
									RunF.StoreReplayStr();
								}
								// The order matters: positions advance first, and times and
								// sorting then work on the new distances.
								StartCalRunning();
								lGetOnlineValue = true;
								RunF.CalRacTime(0);
								RunF.SortHorse();
							}
						}
						break;
					  case 9:
						// StartCalRunning sets status 9. ReadyReplay then moves to mode 2 status
						// 8, so this case runs only once.
						SoundF.StopAllSound();
						ReadyReplay();
						break;
				}
			}
			else if (RunV.gRacMode == 2)
			{
				switch (RunV.gRacStatus)
				{
					  case 8:
						lRunInterval += (float)RunV.gTimeElapsed;
						// Right after ReadyReplay, lRunReplyInterval is 0, so the first replay
						// tick fires on the first call. Later ticks come every 45.
						if (lRunInterval >= lRunReplyInterval)
						{
							lRunInterval -= lRunReplyInterval;
							getReplayRunningValue();
							lRunReplyInterval = 45;
							RunF.SortHorse();
						}
						break;
				}
			}
		}

		/*'*************************************************************************
		'*   Calculate Horse Position                                              *
		'*************************************************************************/
		public virtual void CalActualHorPosition_New(int lHorseNo, bool lCalPosOnly, float lPosHor, float lPosVer)
		{
		    float lHor = 0F;
		    float lVer = 0F;
		    float lHorVStraight = 0F;
		    int lTrackStatus = 0;
		    float lHorDifference = 0F;
		    int i;
		    float lHVUpDown = 0F;
		    float lHorseLRRotUpside = 0F;

		    // In position-only mode the given distance and lane are used as they are, without the
		    // half-height, the mirroring or the -2.15 x offset. The result goes to lCCNewLookAt
		    // for the camera.
		    if (lCalPosOnly == true)
		    {
		        lHor = lPosHor;
		        lVer = lPosVer;
		        lHorseLRRotUpside = 0;
		    }
		    else
		    {
		        lHor = RunV.gRacRunHor[lHorseNo];
		        lVer = RunV.gRacRunVer[lHorseNo] + RunV.gRunHorseActualHeight / 2.0F;
		        if (gTrack_LeftRight == 2)
		        {
		            lVer = lVer * (-1);
		        }
		        lHorseLRRotUpside = -2.15F;
		    }

		    // Slots where lTrackSeq[i + 1] is 0 are skipped. The first segment whose distance
		    // range holds lHor wins. If none does, lTrackStatus stays 0 and ObjTempPoint keeps the
		    // position from its previous use.
		    for (i = 1;(i <= (lTrackSeq.Length - 2)); i++)
		    {
		        if (lTrackSeq[i + 1] == 0) continue;
		        if ((lHor >= lTrackPointDistance[i]) && (lHor <= lTrackPointDistance[i + 1]))
		        {
		            // Only land 2 gets a vertical offset, and it comes from the distance.
		            // Elsewhere the height stays 0.
		            if (RunV.gRacLand == 2)
		            {
		                lHVUpDown = RunF.CalHVActualUpDown(lHor);
		            }

		            // The start point's height is dropped to 0, so the only height comes from
		            // lHVUpDown.
		            ObjTempPoint.transform.position = new Vector3(ObjTrackPoint[lTrackSeq[i]].transform.position.x, 0F, ObjTrackPoint[lTrackSeq[i]].transform.position.z);
		            ObjTempPoint.transform.rotation = Quaternion.identity;
		            ObjTempPoint.transform.eulerAngles = new Vector3((float)ObjTrackPoint[lTrackSeq[i]].transform.eulerAngles.x, (float)ObjTrackPoint[lTrackSeq[i]].transform.eulerAngles.y, (float)ObjTrackPoint[lTrackSeq[i]].transform.eulerAngles.z);

		            // A zero centre index marks a straight segment, where the runner moves along
		            // local x in proportion to distance. For example, with distances 1000 and
		            // 3000, lHor 1500 and a segment of 20, the fraction is 0.25 and x is 5 plus
		            // lHorseLRRotUpside. A negative index matches neither branch, so the search
		            // goes on.
		            if (lTrackCenter[i] == 0)
		            {
		                lHorVStraight = Vector3.Distance(ObjTrackPoint[lTrackSeq[i]].transform.position, ObjTrackPoint[lTrackSeq[i + 1]].transform.position);
		                ObjTempPoint.transform.Translate(lHorseLRRotUpside + (float)lHorVStraight * (((float)lHor - (float)lTrackPointDistance[i]) / (float)(lTrackPointDistance[i + 1] - lTrackPointDistance[i])), lHVUpDown, (lVer / 100));
		                if (gTrack_LeftRight == 2)
		                {
		                    lTrackStatus = 4;
		                }
		                else
		                {
		                    lTrackStatus = 2;
		                }
		                break;
		            }
		            else if (lTrackCenter[i] > 0)
		            {
		                // On a curve the lateral shift includes lRoundVerAdj[i]. The rotation is
		                // then cut down to yaw alone, so the RotateAround below turns the runner
		                // in the ground plane only.
		                ObjTempPoint.transform.Translate(lHorseLRRotUpside, lHVUpDown, (lVer + lRoundVerAdj[i]) / 100);
		                ObjTempPoint.transform.rotation = Quaternion.identity;
		                ObjTempPoint.transform.eulerAngles = new Vector3(0F, (float)ObjTrackPoint[lTrackSeq[i]].transform.eulerAngles.y, 0F);
		                if (gTrack_LeftRight == 2)
		                {
		                    // This is the yaw swept by the curve, allowing for wrap at 360. For
		                    // example, in the unmirrored case yaws of 350 and 20 give 360 + 20 -
		                    // 350 = 30. In the mirrored case yaws of 20 and 350 also give 30.
		                    if (ObjTrackPoint[lTrackSeq[i]].transform.eulerAngles.y > ObjTrackPoint[lTrackSeq[i + 1]].transform.eulerAngles.y)
		                    {
		                        lHorDifference = ObjTrackPoint[lTrackSeq[i]].transform.eulerAngles.y - ObjTrackPoint[lTrackSeq[i + 1]].transform.eulerAngles.y;
		                    }
		                    else
		                    {
		                        lHorDifference = (360 + ObjTrackPoint[lTrackSeq[i]].transform.eulerAngles.y - ObjTrackPoint[lTrackSeq[i + 1]].transform.eulerAngles.y) % 360;
		                    }
		                }
		                else
		                {
		                    if (ObjTrackPoint[lTrackSeq[i]].transform.eulerAngles.y > ObjTrackPoint[lTrackSeq[i + 1]].transform.eulerAngles.y)
		                    {
		                        lHorDifference = (360 + ObjTrackPoint[lTrackSeq[i + 1]].transform.eulerAngles.y) - ObjTrackPoint[lTrackSeq[i]].transform.eulerAngles.y;
		                    }
		                    else
		                    {
		                        lHorDifference = ObjTrackPoint[lTrackSeq[i + 1]].transform.eulerAngles.y - ObjTrackPoint[lTrackSeq[i]].transform.eulerAngles.y;
		                    }
		                }
		                // The swept yaw is scaled by how far lHor lies along the segment; halfway
		                // through a 30-degree curve gives 15. When mirrored the sign is flipped,
		                // so the runner turns the other way around the centre.
		                lHorDifference = (float)(lHorDifference * (((float)lHor - (float)lTrackPointDistance[i]) / (float)(lTrackPointDistance[i + 1] - lTrackPointDistance[i])));
		                if (gTrack_LeftRight == 2)
		                {
		                    lHorDifference = lHorDifference * (-1);
		                }
		                ObjTempPoint.transform.RotateAround(ObjTrackCenter[lTrackCenter[i]].transform.position, Vector3.up, lHorDifference);
		                if (gTrack_LeftRight == 2)
		                {
		                    lTrackStatus = 3;
		                }
		                else
		                {
		                    lTrackStatus = 1;
		                }
		                break;
		            }
		        }
		    }
		    // Statuses 1 and 3 lean the runner toward +4 or -4 on curves, and statuses 2 and 4
		    // ease it back toward 0 on straights. The rate is 10 per 1000 elapsed: at 45 per call
		    // that is 0.45 a call, so the 4 cap is reached in 9 calls. This lean state is updated
		    // for lHorseNo in both modes.
		    if (lTrackStatus == 1)
		    {
		        if (lHorseLRRotZ[lHorseNo] < 4)
		        {
		            lHorseLRRotZ[lHorseNo] = (float)(lHorseLRRotZ[lHorseNo] + (10 * RunV.gTimeElapsed * 0.001F));
		            if (lHorseLRRotZ[lHorseNo] > 4) lHorseLRRotZ[lHorseNo] = 4;
		        }
		    }
		    else if (lTrackStatus == 2)
		    {
		        if (lHorseLRRotZ[lHorseNo] > 0)
		        {
		            lHorseLRRotZ[lHorseNo] = (float)(lHorseLRRotZ[lHorseNo] - (10 * RunV.gTimeElapsed * 0.001F));
		            if (lHorseLRRotZ[lHorseNo] < 0) lHorseLRRotZ[lHorseNo] = 0;
		        }
		    }
		    else if (lTrackStatus == 3)
		    {
		        if (lHorseLRRotZ[lHorseNo] > -4)
		        {
		            lHorseLRRotZ[lHorseNo] = (float)(lHorseLRRotZ[lHorseNo] - (10 * RunV.gTimeElapsed * 0.001F));
		            if (lHorseLRRotZ[lHorseNo] < -4) lHorseLRRotZ[lHorseNo] = -4;
		        }
		    }
		    else if (lTrackStatus == 4)
		    {
		        if (lHorseLRRotZ[lHorseNo] < 0)
		        {
		            lHorseLRRotZ[lHorseNo] = (float)(lHorseLRRotZ[lHorseNo] + (10 * RunV.gTimeElapsed * 0.001F));
		            if (lHorseLRRotZ[lHorseNo] > 0) lHorseLRRotZ[lHorseNo] = 0;
		        }
		    }
		    else
		    {
		        // When no segment matched, the lean snaps to 0 instead of easing.
		        lHorseLRRotZ[lHorseNo] = 0;
		    }

		    // The two counters give the number of sway strokes. Each stroke moves 40 per 1000
		    // elapsed, out to ±1 or back to 0, and takes one off the counter when it reaches its
		    // end, so a count of 2 is one full out-and-back. Left is checked before right.
		    if (RunV.gRacRunLeftBoom[lHorseNo] > 0)
		    {
		        if (lHorseLRBoomMoveZ[lHorseNo] == 0)
		        {
		            lHorseLRBoomZ[lHorseNo] = (float)(lHorseLRBoomZ[lHorseNo] + (40 * RunV.gTimeElapsed * 0.001F));
		            if (lHorseLRBoomZ[lHorseNo] > 1.0F)
		            {
		                lHorseLRBoomZ[lHorseNo] = 1;
		                lHorseLRBoomMoveZ[lHorseNo] = 1;
		                RunV.gRacRunLeftBoom[lHorseNo] = RunV.gRacRunLeftBoom[lHorseNo] - 1;
		            }
		        }
		        else if (lHorseLRBoomMoveZ[lHorseNo] == 1)
		        {
		            lHorseLRBoomZ[lHorseNo] = (float)(lHorseLRBoomZ[lHorseNo] - (40 * RunV.gTimeElapsed * 0.001F));
		            if (lHorseLRBoomZ[lHorseNo] < 0)
		            {
		                lHorseLRBoomZ[lHorseNo] = 0;
		                lHorseLRBoomMoveZ[lHorseNo] = 0;
		                RunV.gRacRunLeftBoom[lHorseNo] = RunV.gRacRunLeftBoom[lHorseNo] - 1;
		            }
		        }
		    }
		    else if (RunV.gRacRunRightBoom[lHorseNo] > 0)
		    {
		        if (lHorseLRBoomMoveZ[lHorseNo] == 0)
		        {
		            lHorseLRBoomZ[lHorseNo] = (float)(lHorseLRBoomZ[lHorseNo] - (40 * RunV.gTimeElapsed * 0.001F));
		            if (lHorseLRBoomZ[lHorseNo] < -1.0F)
		            {
		                lHorseLRBoomZ[lHorseNo] = -1;
		                lHorseLRBoomMoveZ[lHorseNo] = 1;
		                RunV.gRacRunRightBoom[lHorseNo] = RunV.gRacRunRightBoom[lHorseNo] - 1;
		            }
		        }
		        else if (lHorseLRBoomMoveZ[lHorseNo] == 1)
		        {
		            lHorseLRBoomZ[lHorseNo] = (float)(lHorseLRBoomZ[lHorseNo] + (40 * RunV.gTimeElapsed * 0.001F));
		            if (lHorseLRBoomZ[lHorseNo] > 0)
		            {
		                lHorseLRBoomZ[lHorseNo] = 0;
		                lHorseLRBoomMoveZ[lHorseNo] = 0;
		                RunV.gRacRunRightBoom[lHorseNo] = RunV.gRacRunRightBoom[lHorseNo] - 1;
		            }
		        }
		    }
		    else
		    {
		        // When both counters are 0 the offset snaps to 0, but lHorseLRBoomMoveZ keeps its
		        // phase. A count that ran out on the outward stroke therefore leaves the next sway
		        // starting in its return phase.
		        lHorseLRBoomZ[lHorseNo] = 0;
		    }

		    // Lean and sway are added and applied together as a roll about the local back axis.
		    ObjTempPoint.transform.Rotate(Vector3.back * (lHorseLRRotZ[lHorseNo] + lHorseLRBoomZ[lHorseNo]));

		    // gRacRunTempVer holds the lane seen on the last change. A move to a higher or lower
		    // lane turns the yaw toward +2 or -2 at 20 per 1000 elapsed. If the lane is unchanged
		    // but the distance moved, the yaw eases back to 0. If neither changed, the yaw is
		    // kept. gRacRunTempHor is updated only in that third branch.
		    if (RunV.gRacRunTempVer[lHorseNo] > RunV.gRacRunVer[lHorseNo])
		    {
		        lHorseLRRotY[lHorseNo] = lHorseLRRotY[lHorseNo] + (20 * RunV.gTimeElapsed * 0.001F);
		        if (lHorseLRRotY[lHorseNo] > 2.0F) lHorseLRRotY[lHorseNo] = 2.0F;
		        RunV.gRacRunTempVer[lHorseNo] = RunV.gRacRunVer[lHorseNo];
		    }
		    else if (RunV.gRacRunTempVer[lHorseNo] < RunV.gRacRunVer[lHorseNo])
		    {
		        lHorseLRRotY[lHorseNo] = lHorseLRRotY[lHorseNo] - (20 * RunV.gTimeElapsed * 0.001F);
		        if (lHorseLRRotY[lHorseNo] < -2.0F) lHorseLRRotY[lHorseNo] = -2.0F;
		        RunV.gRacRunTempVer[lHorseNo] = RunV.gRacRunVer[lHorseNo];
		    }
		    else if (RunV.gRacRunTempHor[lHorseNo] != RunV.gRacRunHor[lHorseNo])
		    {
		        if (lHorseLRRotY[lHorseNo] > 0)
		        {
		            lHorseLRRotY[lHorseNo] = lHorseLRRotY[lHorseNo] - (20 * RunV.gTimeElapsed * 0.001F);
		            if (lHorseLRRotY[lHorseNo] < 0) lHorseLRRotY[lHorseNo] = 0;
		        }
		        else if (lHorseLRRotY[lHorseNo] < 0)
		        {
		            lHorseLRRotY[lHorseNo] = lHorseLRRotY[lHorseNo] + (20 * RunV.gTimeElapsed * 0.001F);
		            if (lHorseLRRotY[lHorseNo] > 0) lHorseLRRotY[lHorseNo] = 0;
		        }

		        RunV.gRacRunTempHor[lHorseNo] = RunV.gRacRunHor[lHorseNo];
		    }

		    ObjTempPoint.transform.Rotate(Vector3.up * lHorseLRRotY[lHorseNo]);

		    // The look-at point is scaled by 100 into camera units. Runner poses stay in scene
		    // units for lHorsePos and lHorseRot.
		    if (lCalPosOnly == true)
		    {
		        lCCNewLookAt.x = ObjTempPoint.transform.position.x * 100;
		        lCCNewLookAt.y = ObjTempPoint.transform.position.y * 100;
		        lCCNewLookAt.z = ObjTempPoint.transform.position.z * 100;
		    }
		    else
		    {
		        lHorsePos[lHorseNo] = new Vector3(ObjTempPoint.transform.position.x, ObjTempPoint.transform.position.y, ObjTempPoint.transform.position.z);
		        lHorseRot[lHorseNo] = new Vector3(ObjTempPoint.transform.eulerAngles.x, ObjTempPoint.transform.eulerAngles.y, ObjTempPoint.transform.eulerAngles.z);
		    }
		}

		/*'*************************************************************************
		'*   Get Viewer Cam                                                        *
		'*************************************************************************/
		public virtual void getViewerCam()
		{
		    // These flags and lCCSecond are cleared before the per-venue method runs, so each
		    // stays at its default unless that method sets it. Land values outside 1 to 9 call no
		    // method.
		    lCCCamStop = false;
		    lCCSpecialCam = false;
		    lCCCenterPos = false;

		    lCCSecond = 0;

		    if ((RunV.gRacLand == 1) || (RunV.gRacLand == 3))
		    {
		        getViewerCam_ST();
		    }
		    else  if (RunV.gRacLand == 2)
		    {
		        getViewerCam_HV();
		    }
		    else if ((RunV.gRacLand == 4) || (RunV.gRacLand == 5))
		    {
		        getViewerCam_Tokyo();
		    }
		    else if (RunV.gRacLand == 6)
		    {
		        getViewerCam_RoseHill();
		    }
		    else if ((RunV.gRacLand == 7) || (RunV.gRacLand == 8))
		    {
		        getViewerCam_Churchill();
		    }
		    else if (RunV.gRacLand == 9)
		    {
		        getViewerCam_LongChamp();
		    }

		    if (!lCCCamStop)
		    {
		        // Step flags are recomputed only when lCCStatus changes, so they stay fixed for
		        // one shot. After that, each frame CalNewCur moves every current value toward its
		        // target using its flag, lCCSecond and the elapsed time. ReadyReplay clears
		        // lCCOldStatus, which forces this recompute on the first replay frame whenever
		        // lCCStatus is non-zero.
		        if (lCCOldStatus != lCCStatus)
		        {
		            lCCFlagDistance = RunF.CalFlagBySecond(lCCDistance, lCCCurDistance, lCCSecond);
		            lCCFlagViewFrustum = RunF.CalFlagBySecond(lCCViewFrustum, lCCCurViewFrustum, lCCSecond);
		            lCCFlagAdj.x = RunF.CalFlagBySecond(lCCAdj.x, lCCCurAdj.x, lCCSecond);
		            lCCFlagAdj.y = RunF.CalFlagBySecond(lCCAdj.y, lCCCurAdj.y, lCCSecond);
		            lCCCamPosFlagAdj.x = RunF.CalFlagBySecond((float)lCCCamPos.x, (float)lCCCamPosCurAdj.x, lCCSecond);
		            lCCCamPosFlagAdj.y = RunF.CalFlagBySecond((float)lCCCamPos.y, (float)lCCCamPosCurAdj.y, lCCSecond);
		            lCCCamPosFlagAdj.z = RunF.CalFlagBySecond((float)lCCCamPos.z, (float)lCCCamPosCurAdj.z, lCCSecond);

		            lCCOldStatus = lCCStatus;
		        }

		        lCCCurDistance = RunF.CalNewCur(lCCDistance, lCCCurDistance, lCCFlagDistance, lCCSecond, RunV.gTimeElapsed);
		        lCCCurViewFrustum = RunF.CalNewCur(lCCViewFrustum, lCCCurViewFrustum, lCCFlagViewFrustum, lCCSecond, RunV.gTimeElapsed);
		        lCCCurAdj.x = RunF.CalNewCur(lCCAdj.x, lCCCurAdj.x, lCCFlagAdj.x, lCCSecond, RunV.gTimeElapsed);
		        lCCCurAdj.y = RunF.CalNewCur(lCCAdj.y, lCCCurAdj.y, lCCFlagAdj.y, lCCSecond, RunV.gTimeElapsed);
		        lCCCamPosCurAdj.x = RunF.CalNewCur((float)lCCCamPos.x, (float)lCCCamPosCurAdj.x, lCCCamPosFlagAdj.x, lCCSecond, RunV.gTimeElapsed);
		        lCCCamPosCurAdj.y = RunF.CalNewCur((float)lCCCamPos.y, (float)lCCCamPosCurAdj.y, lCCCamPosFlagAdj.y, lCCSecond, RunV.gTimeElapsed);
		        lCCCamPosCurAdj.z = RunF.CalNewCur((float)lCCCamPos.z, (float)lCCCamPosCurAdj.z, lCCCamPosFlagAdj.z, lCCSecond, RunV.gTimeElapsed);

		        // The look-at is either the runner chosen in lCCHorSortNo at lane lCCHorVer, as
		        // FindHorVerFrontHorse sets them, or the middle of the field. Both are in x100
		        // units.
		        if (!lCCCenterPos)
		        {
		            CalActualHorPosition_New(lCCHorSortNo, true, RunV.gRacRunHor[lCCHorSortNo], lCCHorVer);
		        }
		        else
		        {
		            lCCNewLookAt = CalAllHorsePos();
		        }

		        // The (long) cast drops the fractional part of the current distance.
		        lCCNewPos = PubF.MovePointBetweenVector(lCCCamPosCurAdj, lCCNewLookAt, (long)lCCCurDistance);

		        // Camera values are in x100 units and are divided down to scene units here.
		        RunV.gMainCamPos.x = (float)lCCNewPos.x / 100.0F;
		        RunV.gMainCamPos.y = (float)lCCNewPos.y / 100.0F;
		        RunV.gMainCamPos.z = (float)lCCNewPos.z / 100.0F;
		        RunV.gMainCamLookAt.x = (float)lCCNewLookAt.x / 100.0F;
		        RunV.gMainCamLookAt.y = (float)lCCNewLookAt.y / 100.0F;
		        RunV.gMainCamLookAt.z = (float)lCCNewLookAt.z / 100.0F;

		        Camera.main.transform.position = RunV.gMainCamPos;
		        Camera.main.transform.LookAt(RunV.gMainCamLookAt);
		        Camera.main.fieldOfView = lCCCurViewFrustum;

		        // LookAt fixes the orientation first, and the pitch and yaw offsets from lCCCurAdj
		        // are then added on top of it.
		        Camera.main.transform.eulerAngles = Camera.main.transform.eulerAngles + new Vector3((float)lCCCurAdj.x, (float)lCCCurAdj.y, 0);

                // The last pose is kept so that a stopped camera can hold it.
                lCCOldPos.x = lCCNewPos.x;
                lCCOldPos.y = lCCNewPos.y;
                lCCOldPos.z = lCCNewPos.z;

                lCCOldLookAt.x = lCCNewLookAt.x;
                lCCOldLookAt.y = lCCNewLookAt.y;
                lCCOldLookAt.z = lCCNewLookAt.z;

		    }
		    else
		    {
		        // When stopped, the camera holds the last pose. The field of view and the offsets
		        // keep their current values and are not advanced.
		        RunV.gMainCamPos.x = (float)lCCOldPos.x / 100.0F;
		        RunV.gMainCamPos.y = (float)lCCOldPos.y / 100.0F;
		        RunV.gMainCamPos.z = (float)lCCOldPos.z / 100.0F;
		        RunV.gMainCamLookAt.x = (float)lCCOldLookAt.x / 100.0F;
		        RunV.gMainCamLookAt.y = (float)lCCOldLookAt.y / 100.0F;
		        RunV.gMainCamLookAt.z = (float)lCCOldLookAt.z / 100.0F;

		        Camera.main.transform.position = RunV.gMainCamPos;
		        Camera.main.transform.LookAt(RunV.gMainCamLookAt);
		        Camera.main.fieldOfView = lCCCurViewFrustum;

		        Camera.main.transform.eulerAngles = Camera.main.transform.eulerAngles + new Vector3((float)lCCCurAdj.x, (float)lCCCurAdj.y, 0);
		    }
		}

		/// <summary>
		/// One tick of the run: every runner moves (getHorsePosition), except one still standing in
		/// its stall until its gate delay (milliseconds) has run out. Once every runner is past the
		/// post the race is over (status 9) and the replay follows.
		/// </summary>
		public virtual void StartCalRunning()
		{
			int lHorseNo;

			for (lHorseNo = 1; lHorseNo <= RunV.gNoofRacingHorse; lHorseNo++)
			{
				if (RunV.gRacRunGateDelate[lHorseNo] > 0)
				{
					// The delay drops by the same 45 as the step interval and is clamped at 0. The
					// step that brings it to 0 does not move the runner; it starts moving on the
					// next step. For example, 100 goes to 55, then 10, then 0, and the runner
					// moves on the fourth step.
					RunV.gRacRunGateDelate[lHorseNo] = RunV.gRacRunGateDelate[lHorseNo] - 45;
					if (RunV.gRacRunGateDelate[lHorseNo] < 0) RunV.gRacRunGateDelate[lHorseNo] = 0;
				}
				else
				{
					getHorsePosition(lHorseNo);
				}
			}
			// The finish test reads only the last slot of gRacRunResult.
			if (RunV.gRacRunResult[RunV.gNoofRacingHorse] > 0)
			{
				RunV.gRacStatus = 9;
			}
		}

		/// <summary>
		/// Turns the finished race into its replay (mode 2): the recorded ticks are played from the
		/// first, the first at once, and the camera picks its shot anew.
		/// </summary>
		public virtual void ReadyReplay()
		{
			RunV.gRacReplayHorCount = 0;
			RunV.gRacReplayVerCount = 0;
			RunV.gRacReplayImageNoCount = 0;
			RunV.gRacReplayCurSpeedCount = 0;
			lRunInterval = 0;
			lRunReplyInterval = 0;
			// Clearing lCCOldStatus makes getViewerCam recompute its transition flags on the first
			// replay frame.
			lCCOldStatus = 0;
			RunV.gRacMode = 2;
			RunV.gRacStatus = 8;
		}

		/// <summary>
		/// The camera follows the leader: lCCHorSortNo is the runner in front, looked at from lane
		/// lVer (gRacRunVer units).
		/// </summary>
		public virtual void FindHorVerFrontHorse(int lVer)
		{
			lCCHorSortNo = RunV.gRacRunSortHor[1];
			// A 0 in the first sort slot means nothing is sorted yet, so runner 1 is used instead.
			if (lCCHorSortNo == 0)
			{
				lCCHorSortNo = 1;
			}
			lCCHorVer = lVer;
		}

		/// <summary>
		/// The middle of the field, in the x100 units of the camera, for the wide shots that look at
		/// every runner.
		/// </summary>
		public virtual Vector3 CalAllHorsePos()
		{
			Vector3 lPos = Vector3.zero;
			int lHorseNo;

			for (lHorseNo = 1; lHorseNo <= RunV.gNoofRacingHorse; lHorseNo++)
			{
				// lHorsePos is in scene units, as CalActualHorPosition_New last wrote it.
				lPos = lPos + lHorsePos[lHorseNo];
			}
			// The average and the x100 scaling happen in one multiply; for 4 runners the factor is
			// 25. With no runners the zero vector is returned.
			if (RunV.gNoofRacingHorse > 0)
			{
				lPos = lPos * (100.0F / RunV.gNoofRacingHorse);
			}
			return lPos;
		}
	}
