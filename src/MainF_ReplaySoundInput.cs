using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class MainF : MonoBehaviour
{
	/// <summary>
	/// Plays back one recorded frame per call: the four flat replay arrays store one entry per
	/// horse per frame, so each call takes gNoofRacingHorse values from each array, in horse order
	/// 1..N, and advances each array's read counter.
	/// </summary>
	public virtual void getReplayRunningValue()
	{
		int lHorseNo = 0;
		// Only the horizontal array's counter is checked, so the code assumes all four arrays hold
		// the same number of entries.
		if (RunV.gRacReplayHorCount <= RunV.gRacReplayHorArr.length - 1)
		{
			lHorseNo = 1;
			while (lHorseNo <= RunV.gNoofRacingHorse)
			{
				RunV.gRacRunHor[lHorseNo] = RuntimeServices.UnboxSingle(RunV.gRacReplayHorArr[RunV.gRacReplayHorCount]);
				RunV.gRacReplayHorCount++;
				RunV.gRacRunVer[lHorseNo] = RuntimeServices.UnboxSingle(RunV.gRacReplayVerArr[RunV.gRacReplayVerCount]);
				RunV.gRacReplayVerCount++;
				RunV.gRacRunImageNo[lHorseNo] = RuntimeServices.UnboxInt32(RunV.gRacReplayImageNoArr[RunV.gRacReplayImageNoCount]);
				RunV.gRacReplayImageNoCount++;
				RunV.gRacRunCurSpeed[lHorseNo] = RuntimeServices.UnboxSingle(RunV.gRacReplayCurSpeedArr[RunV.gRacReplayCurSpeedCount]);
				RunV.gRacReplayCurSpeedCount++;
				lHorseNo++;
			}
			// The photo is drawn once the third-placed horse is 20 distance units past the finish
			// (positions are scaled by 100). For example, distance 1200 gives a threshold of
			// 122000.
			RunV.gRacRunTheFastestHorseNo = RunF.FindTheFastestHorseNo();
			if (!(RunV.gRacRunHor[RunV.gRacRunSortHor[3]] < (RunV.gRacDistance + 20) * 100) && !lRacingFinish)
			{
				Draw_Photo();
			}
		}
		else
		{
			// When the recording is used up, the arrays are replaced with empty ones and the photo
			// is drawn if the race has not been marked finished.
			RunV.gRacReplayHorArr = new Array();
			RunV.gRacReplayVerArr = new Array();
			RunV.gRacReplayImageNoArr = new Array();
			RunV.gRacReplayCurSpeedArr = new Array();
			if (!lRacingFinish)
			{
				Draw_Photo();
			}
		}
	}

	/// <summary>
	/// Sound follows one horse: the user-controlled horse in control view, otherwise the leader
	/// when no viewer focus is set, otherwise the focused horse.
	/// </summary>
	public virtual void SoundControl()
	{
		if (RunV.gRacControlView)
		{
			lLastPeopleSoundHorNo = RunV.gRacUserControlHorse;
		}
		else if (lRunViewerFocusHorse == 0)
		{
			lLastPeopleSoundHorNo = RunV.gRacRunSortHor[1];
		}
		else
		{
			lLastPeopleSoundHorNo = lRunViewerFocusHorse;
		}
		// Mode 1 with status 8 or more plays the running loop on channel 1. Crowd sound on
		// channels 2 and 3 plays only while that horse is between 5000 units before
		// gRacRunDistance[4] and the finish.
		if (RunV.gRacMode == 1 && RunV.gRacStatus >= 8)
		{
			SoundF.SoundPlay(1, AudHorseRun, 0.2f, true);
			if (!(RunV.gRacRunHor[lLastPeopleSoundHorNo] < RunV.gRacRunDistance[4] - 5000) && !(RunV.gRacRunHor[lLastPeopleSoundHorNo] > RunV.gRacDistance * 100))
			{
				if (PubF.gDisplayLevel == 1)
				{
					if (!(lLastPeopleSoundVolume2 >= 0.2f))
					{
						// gTimeElapsed is in milliseconds, so this ramps the volume at 0.1 per
						// second. At 20 ms per call it adds 0.002, which reaches the 0.2 cap after
						// about 100 calls.
						lLastPeopleSoundVolume2 += 0.1f * RunV.gTimeElapsed * 0.001f;
						if (!(lLastPeopleSoundVolume2 <= 0.2f))
						{
							lLastPeopleSoundVolume2 = 0.2f;
						}
					}
					SoundF.SoundPlay(2, AudPeopleBG, lLastPeopleSoundVolume2, true);
					// Channel 3 starts only after one second has built up in
					// lLastPeopleRandomInterval. It then swings between 0.2 and 0.3, with
					// lLastPeopleSoundUpDown giving the direction (0 rising, 1 falling).
					if (!(lLastPeopleRandomInterval < 1f))
					{
						if (lLastPeopleSoundUpDown == 0f)
						{
							if (!(lLastPeopleSoundVolume < 0.3f))
							{
								lLastPeopleSoundVolume = 0.3f;
								lLastPeopleSoundUpDown = 1f;
							}
							else
							{
								lLastPeopleSoundVolume += 0.1f * RunV.gTimeElapsed * 0.001f;
							}
						}
						else if (!(lLastPeopleSoundVolume > 0.2f))
						{
							lLastPeopleSoundVolume = 0.2f;
							lLastPeopleSoundUpDown = 0f;
						}
						else
						{
							lLastPeopleSoundVolume -= 0.1f * RunV.gTimeElapsed * 0.001f;
						}
						SoundF.SoundPlay(3, AudPeopleBG, lLastPeopleSoundVolume, true);
					}
					else
					{
						lLastPeopleRandomInterval += RunV.gTimeElapsed * 0.001f;
					}
				}
			}
			else if (!(RunV.gRacRunHor[lLastPeopleSoundHorNo] <= RunV.gRacDistance * 100) && PubF.gDisplayLevel == 1)
			{
				// Past the finish both crowd channels fade at 0.1 per second. Once the volume
				// drops to zero or below, they are no longer refreshed.
				lLastPeopleSoundVolume -= 0.1f * RunV.gTimeElapsed * 0.001f;
				if (!(lLastPeopleSoundVolume <= 0f))
				{
					SoundF.SoundPlay(2, AudPeopleBG, lLastPeopleSoundVolume, true);
					SoundF.SoundPlay(3, AudPeopleBG, lLastPeopleSoundVolume, true);
				}
			}
		}
		else if (RunV.gRacMode == 2)
		{
			// In mode 2 the replay music on channel 0 stays at 0.4 before the finish, or 0.8 for
			// classes 7 and 8. Past the finish it fades at 0.4 per second, so 0.4 reaches zero in
			// one second.
			if (!(RunV.gRacRunHor[lLastPeopleSoundHorNo] <= RunV.gRacDistance * 100))
			{
				lRunningSoundVolume -= 0.4f * RunV.gTimeElapsed * 0.001f;
				if (!(lRunningSoundVolume < 0f))
				{
					int lFinishClass = RunV.gRacClass;
					if (lFinishClass == 7 || lFinishClass == 8)
					{
						SoundF.SoundPlay(0, AudRunningBG, lRunningSoundVolume + 0.4f, true);
					}
					else
					{
						SoundF.SoundPlay(0, AudRunningBG, lRunningSoundVolume, true);
					}
				}
			}
			else
			{
				lRunningSoundVolume = 0.4f;
				int lRunClass = RunV.gRacClass;
				if (lRunClass == 7 || lRunClass == 8)
				{
					SoundF.SoundPlay(0, AudRunningBG, lRunningSoundVolume + 0.4f, true);
				}
				else
				{
					SoundF.SoundPlay(0, AudRunningBG, lRunningSoundVolume, true);
				}
			}
		}
	}

	/// <summary>
	/// Chooses the clip that SoundControl plays in mode 2. gRacINT == 1 takes priority over the
	/// class checks.
	/// </summary>
	public virtual void PrepareReplayMusic()
	{
		if (RunV.gRacINT == 1)
		{
			AudRunningBG = (AudioClip)Resources.Load("replay01_22050_stereo", typeof(AudioClip));
		}
		else if (RunV.gRacClass == 8)
		{
			AudRunningBG = (AudioClip)Resources.Load("replay04_22050_stereo", typeof(AudioClip));
		}
		else if (RunV.gRacClass == 7)
		{
			AudRunningBG = (AudioClip)Resources.Load("replay03_22050_stereo", typeof(AudioClip));
		}
		else
		{
			AudRunningBG = (AudioClip)Resources.Load("replay02_22050_stereo", typeof(AudioClip));
		}
	}

	public virtual void Draw_HorseShadow(int lHorseNo)
	{
		float x = gRunHorse[lHorseNo].transform.position.x;
		Vector3 position = ObjHorseShadow[lHorseNo].transform.position;
		position.x = x;
		ObjHorseShadow[lHorseNo].transform.position = position;
		// The shadow is raised 0.01 above the horse so that it sits just over the horse's position
		// instead of sharing its exact height.
		float y = gRunHorse[lHorseNo].transform.position.y + 0.01f;
		position = ObjHorseShadow[lHorseNo].transform.position;
		position.y = y;
		ObjHorseShadow[lHorseNo].transform.position = position;
		float z = gRunHorse[lHorseNo].transform.position.z;
		position = ObjHorseShadow[lHorseNo].transform.position;
		position.z = z;
		ObjHorseShadow[lHorseNo].transform.position = position;
		ObjHorseShadow[lHorseNo].transform.rotation = Quaternion.identity;
		ObjHorseShadow[lHorseNo].transform.rotation = gRunHorse[lHorseNo].transform.rotation;
	}

	public virtual void Draw_FootHole(int lHorseNo)
	{
	}

	public virtual void MouseUp()
	{
		lPressPos = ControlF.MouseUpEvent();
		isPress = false;
		if (!isPress)
		{
			// Last400 can be set only once, outside control view, and only while the leader is
			// past 0 but short of gRacLastDistance[4].
			if (!RunV.gRacControlView && !lLast400 && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= 0f) && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] >= RunV.gRacLastDistance[4]))
			{
				if (ControlF.isMouseUp(ButLast400, lPressPos.x, lPressPos.y))
				{
					lLast400 = true;
					SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
			else if (RunV.gRacMode == 2 && ControlF.isMouseUp(ButLast400, lPressPos.x, lPressPos.y))
			{
				Draw_Photo();
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		// The water effect fires only when no button has already handled the release. It starts a
		// 250 interval at the release point.
		if (!isPress && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
		{
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int)lPressPos.x;
			PubF.gWaterTop = (int)lPressPos.y;
			isPress = true;
		}
	}

	/// <summary>
	/// Returns the arc length between two markers on a circle around lCenter. The radius is the
	/// start marker's distance from the center, and the angle comes from the markers' Y rotations,
	/// wrapped according to gTrack_LeftRight. For example, with gTrack_LeftRight 1, a start at 350°
	/// and an end at 10° give 360 - 350 + 10 = 20°. With radius 50 the result is 2 * 50 * gPI *
	/// 20/360.
	/// </summary>
	public virtual float CalDistanceCircle(GameObject lCenter, GameObject lStart, GameObject lEnd)
	{
		float lRadius = Vector3.Distance(lStart.transform.position, lCenter.transform.position);
		float lAngle = 0f;
		float lArcLength = 0f;
		if (!(lStart.transform.eulerAngles.y <= lEnd.transform.eulerAngles.y))
		{
			if (gTrack_LeftRight == 1)
			{
				lAngle = 360f - lStart.transform.eulerAngles.y + lEnd.transform.eulerAngles.y;
			}
			else
			{
				lAngle = lStart.transform.eulerAngles.y - lEnd.transform.eulerAngles.y;
			}
		}
		else if (gTrack_LeftRight == 1 || lStart.transform.eulerAngles.y == lEnd.transform.eulerAngles.y)
		{
			lAngle = lEnd.transform.eulerAngles.y - lStart.transform.eulerAngles.y;
		}
		else
		{
			lAngle = 360f - lEnd.transform.eulerAngles.y + lStart.transform.eulerAngles.y;
		}
		// Equal angles, or any result that is not positive, return 0.
		if (!(lAngle <= 0f))
		{
			lArcLength = lRadius * 2f * RunV.gPI * (lAngle / 360f);
		}
		return lArcLength;
	}

	public virtual void MouseDown()
	{
		lPressPos = ControlF.MouseDownEvent();
		// Records whether the press began on the Last400 button.
		lMDLast400 = ControlF.isMouseDown(ButLast400, lPressPos.x, lPressPos.y);
	}

	public virtual void MouseMove()
	{
	}

	public virtual void Main()
	{
	}
}
