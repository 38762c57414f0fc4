using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

/// <summary>
/// The race itself. Run distances (gRacRunHor along the course, gRacRunVer across it from the inner
/// rail) are in hundredths of a metre. The race moves in ticks of 45 ms; a horse's speed is worked
/// out once a cycle of gRacRunCount ticks, and a cycle is one second on the race clock, so speeds are
/// hundredths of a metre a second (about 1700 for a racehorse). Every random number comes from
/// PubF.Rnd, which MainF.Start seeds from the server's seed, so one seed runs one race.
/// </summary>
public class RunF : MonoBehaviour
{
	/*'*************************************************************************
	'*   Race setting                                                          *
	'*************************************************************************/

	/// <summary>
	/// Sets the course marks for RunV.gRacLand and gRacDistance: 100 m marks from the start
	/// (gRacFirstDistance[n]) and before the finish (gRacLastDistance[n]), the first and the last
	/// bend (gRacRoundDistance[1..2] and [3..4]), the stages of the run (gRacRunDistance[1..4],
	/// [4] being the last 400 m), the controlled section on the last bend and the Happy Valley
	/// parts. The straights and bends are the course's own, as Init_TrackPoint lays them out.
	/// </summary>
	public static void PrepareDistance() {
		int i;
		float lDistance = RunV.gRacDistance * 100;
		float lStraight = 0, lBend = 0, lBack = 0, lFirstBend = 0;
		float lPart;

		RunV.gRunGrassHalfRoundLenght = 47500;
		RunV.gRunDirtHalfRoundLenght = 30250;

		for (i = 0; i <= 11; i++) {
			RunV.gRacFirstDistance[i] = i * 10000;
			RunV.gRacLastDistance[i] = lDistance - i * 10000;
		}

		// Home straight, last bend, back straight and first bend, counted back from the finish.
		switch (RunV.gRacLand) {
		case 1:
			lStraight = 45000; lBend = RunV.gRunGrassHalfRoundLenght; lBack = 50000; lFirstBend = RunV.gRunGrassHalfRoundLenght;
			// The 1000 is run on the straight course.
			if (RunV.gRacDistance == 1000) lStraight = lDistance;
			break;
		case 2:
			lStraight = 30306.4f; lBend = 26439.65f; lBack = 34517.27f; lFirstBend = 8910.081f + 3983.33f;
			break;
		case 3:
			lStraight = 44500; lBend = RunV.gRunDirtHalfRoundLenght; lBack = 49000; lFirstBend = RunV.gRunDirtHalfRoundLenght;
			break;
		case 4:
			lStraight = 46999.99f; lBend = 54820.84f; lBack = 52000; lFirstBend = 54820.8f;
			break;
		case 5:
			lStraight = 47000; lBend = 44924.83f; lBack = 51999.99f; lFirstBend = 44924.77f;
			break;
		case 6:
			lStraight = 40800; lBend = 24105.79f; lBack = 11580; lFirstBend = 30283.54f;
			break;
		case 7:
			lStraight = 36901.75f; lBend = 30316.38f; lBack = 40398.25f; lFirstBend = 30316.33f;
			break;
		case 8:
			lStraight = 36700; lBend = 39898.24f; lBack = 40000; lFirstBend = 39898.22f;
			break;
		case 9:
			lStraight = 53300; lBend = 7665.282f; lBack = 21592.83f; lFirstBend = 18179.35f + 16231.56f + 15978.03f + 5710.728f + 14938.27f;
			break;
		}
		RunV.gRacRoundDistance[4] = lDistance - lStraight;
		RunV.gRacRoundDistance[3] = RunV.gRacRoundDistance[4] - lBend;
		RunV.gRacRoundDistance[2] = RunV.gRacRoundDistance[3] - lBack;
		RunV.gRacRoundDistance[1] = RunV.gRacRoundDistance[2] - lFirstBend;
		// A mark before the start is at the start; a first bend that ends before the start, or
		// that the course leaves out (Sha Tin below 2000, the 2000 and shorter on land 4), is none.
		for (i = 1; i <= 4; i++) {
			if (RunV.gRacRoundDistance[i] < 0) RunV.gRacRoundDistance[i] = 0;
		}
		if ((RunV.gRacLand == 1 && RunV.gRacDistance < 2000) || (RunV.gRacLand == 4 && RunV.gRacDistance <= 2000)) {
			RunV.gRacRoundDistance[1] = 0;
			RunV.gRacRoundDistance[2] = 0;
		}
		RunV.gRacControlLFStart = RunV.gRacRoundDistance[3];
		RunV.gRacControlLFEnd = RunV.gRacRoundDistance[4];

		// The run to the last 400 m in quarters.
		RunV.gRacRunDistance[4] = RunV.gRacLastDistance[4];
		for (i = 1; i <= 3; i++) {
			RunV.gRacRunDistance[i] = RunV.gRacRunDistance[4] * i / 4;
		}

		// Happy Valley: the ends of its parts from the start on, found walking back from the finish
		// round its lap.
		for (i = 0; i <= 14; i++) {
			RunV.gRunHVPartDistance[i] = 0;
		}
		if (RunV.gRacLand == 2) {
			lPart = lDistance - HVPartLength[0];
			i = 0;
			while (lPart > 0) {
				i++;
				lPart = lPart - HVPartLength[(i - 1) % 9 + 1];
			}
			// i parts end before the finish; the nearest to the start is part 1.
			lPart = lDistance - HVPartLength[0];
			for (int k = i; k >= 1; k--) {
				if (k <= 14) RunV.gRunHVPartDistance[k] = lPart;
				lPart = lPart - HVPartLength[(i - k) % 9 + 1];
			}
			if (i + 1 <= 14) RunV.gRunHVPartDistance[i + 1] = lDistance;
		}
	}

	// Happy Valley's parts walking back from the finish: the home straight, then its lap of nine
	// parts (the track centre of each bend, 0 on a straight), as Init_TrackPoint lays them out.
	static readonly float[] HVPartLength = { 30306.4f, 26439.65f, 34517.27f, 8910.081f, 3983.33f, 6283.312f, 12076.56f, 12512.93f, 8950.887f, 31394.605f };
	static readonly int[] HVPartCenter = { 0, 1, 0, 2, 3, 0, 4, 5, 6, 0 };

	/// <summary>
	/// The going's allowance on the standard time, in hundredths: nothing on fast ground, a tenth of
	/// a second for each 100 m more for each step softer.
	/// </summary>
	public static long getRacLastTime(int lDistance, int lWeather) {
		if (lWeather <= 1) return 0;
		return (long)(lDistance / 100 * 10 * (lWeather - 1));
	}

	/// <summary>
	/// The stamina a horse starts with: enough for the distance and a tenth more. Running takes it
	/// away (ReduceCurPower).
	/// </summary>
	public static int getDefaultMaxPower(int lDistance) {
		return lDistance * 110;
	}

	/// <summary>
	/// A computer horse for the class and distance: one that runs the standard time on this going,
	/// of middling stats. StartSinglePlayRun then copies the race card's own stats over it. The fire
	/// of the race card (gRAC_HOR_Fire) shows as the horse's flame on the minimap (gRacRunWind 2..4).
	/// </summary>
	public static void getComputerHorse(int lHorseNo, int lClass, int lDistance) {
		long lTime = MainF.getRacStandTime(lClass, lDistance, RunV.gRacLand) + getRacLastTime(lDistance, RunV.gRacWeather);

		if (lTime > 0) RunV.gRacHORMaxSpeed[lHorseNo] = (int)(lDistance * 10000L / lTime);
		RunV.gRacHORTopPower[lHorseNo] = 50;
		RunV.gRacHORStarting[lHorseNo] = 50;
		RunV.gRacHORControl[lHorseNo] = 50;
		RunV.gRacHORTurnRound[lHorseNo] = 50;
		RunV.gRacHORRunningMethod[lHorseNo] = 2;
		RunV.gRacHORMaxPower[lHorseNo] = getDefaultMaxPower(lDistance);
		RunV.gRacComputerDefaultHitLR[lHorseNo] = 0;
		RunV.gRacRunWind[lHorseNo] = RaceF.gRAC_HOR_Fire[lHorseNo] + 1;
	}

	/// <summary>
	/// Clears the running state for a new race: every runner at the start in its stall's lane, the
	/// clocks, places and replay empty.
	/// </summary>
	public static void InitRunVariable() {
		int i;

		RunV.gPI = (float)Math.PI;
		// A horse is 2.4 m long and takes a lane of 60 cm.
		RunV.gRunHorseActualWidth = 240;
		RunV.gRunHorseActualHeight = 60;
		RunV.gRacRunCount = 20;

		RunV.gRacTotalTime = 0;
		RunV.gRacRunUserTime = 0;
		RunV.gRacRunTheFastestHorseNo = 1;
		for (i = 0; i <= 6; i++) {
			RunV.gRacTime[i] = 0;
			RunV.gRacTimeStr[i] = string.Empty;
		}
		RunV.gRacRunTimeStr1 = string.Empty;
		RunV.gRacRunTimeStr2 = string.Empty;
		RunV.gRacRunTimeStr3 = string.Empty;
		RunV.gRacRunTimeStr4 = string.Empty;
		RunV.gRacRunTimeStr5 = string.Empty;
		RunV.gRacRunTimeStr6 = string.Empty;

		RunV.gRacReplayHorArr = new Array();
		RunV.gRacReplayVerArr = new Array();
		RunV.gRacReplayImageNoArr = new Array();
		RunV.gRacReplayCurSpeedArr = new Array();
		RunV.gRacReplayHorCount = 0;
		RunV.gRacReplayVerCount = 0;
		RunV.gRacReplayImageNoCount = 0;
		RunV.gRacReplayCurSpeedCount = 0;

		for (i = 0; i <= RunV.gMaxRacingHorse; i++) {
			RunV.gRacRunResult[i] = 0;
			RunV.gRacRunTime[i] = 0;
			RunV.gRacRunTime1[i] = 0;
			RunV.gRacRunTime2[i] = 0;
			RunV.gRacRunTime3[i] = 0;
			RunV.gRacRunTime4[i] = 0;
			RunV.gRacRunTime5[i] = 0;
			RunV.gRacRunTime6[i] = 0;

			RunV.gRacRunHor[i] = 0;
			RunV.gRacRunVer[i] = 0;
			if (i >= 1 && i <= RunV.gNoofRacingHorse && RunV.gRacRunStandNo[i] > 0) RunV.gRacRunVer[i] = (RunV.gRacRunStandNo[i] - 1) * RunV.gRunHorseActualHeight;
			RunV.gRacRunTempHor[i] = RunV.gRacRunHor[i];
			RunV.gRacRunTempVer[i] = RunV.gRacRunVer[i];
			RunV.gRacRunSortHor[i] = i;
			RunV.gRacRunSortVer[i] = i;

			RunV.gRacRunCurSpeed[i] = 0;
			RunV.gRacRunLastAddSpeed[i] = 0;
			RunV.gRacRunImageNo[i] = 0;
			RunV.gRacRunLeftBoom[i] = 0;
			RunV.gRacRunRightBoom[i] = 0;
			RunV.gRacRunRemindCount[i] = 0;
			RunV.gRacRunRemindSpeed[i] = 0;
			RunV.gRacRunRemindSpeedFlag[i] = 0;
			RunV.gRacRunRemindSpeedMod[i] = 0;
			RunV.gRacRunRemindLeft[i] = 0;
			RunV.gRacRunRemindLeftFlag[i] = 0;
			RunV.gRacRunRemindLeftMod[i] = 0;
			RunV.gRacRunRemindLeftNext[i] = 0;
			RunV.gRacRunRemindRight[i] = 0;
			RunV.gRacRunRemindRightFlag[i] = 0;
			RunV.gRacRunRemindRightMod[i] = 0;
			RunV.gRacRunRemindRightNext[i] = 0;
			RunV.gRacRunRemindFrontNext[i] = 0;
			RunV.gRacRunGateDelate[i] = 0;

			RunV.gRacUserAction[i] = string.Empty;
			RunV.gRacUserActionPrev[i] = string.Empty;
			RunV.gRacUserActionClick[i] = string.Empty;
			RunV.gRacUserActionClickFlag[i] = 0;
			RunV.gRacUserActionLRClick[i] = 0;
			RunV.gRacUserActionStopLR[i] = 0;
			RunV.gRacUserImagePrev[i] = 0;
			RunV.gRacUserLeftImageCount[i] = 0;
		}
	}

	/// <summary>
	/// A runner's values at the start: its speed a little under its best, its top power and stamina
	/// full, and how late it leaves the stall, which a poor starter draws longer (up to half a second).
	/// </summary>
	public static void CalHorseRunningValue(int lHorseNo) {
		RunV.gRacRunCurMaxSpeed[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo];
		RunV.gRacRunCurSpeed[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo] - 100;
		RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunTopPower[lHorseNo];
		RunV.gRacRunCurPower[lHorseNo] = RunV.gRacHORMaxPower[lHorseNo];
		RunV.gRacRunGateDelate[lHorseNo] = (int)PubF.Int(PubF.Rnd() * (100 - RunV.gRacHORStarting[lHorseNo]) * 5);
		if (RunV.gRacRunGateDelate[lHorseNo] < 0) RunV.gRacRunGateDelate[lHorseNo] = 0;
	}

	/*'*************************************************************************
	'*   Speed and power                                                       *
	'*************************************************************************/

	/// <summary>Adds lAdd to the speed, not past lLimit (a speed already past it is kept).</summary>
	public static void AddSpeed(int lHorseNo, float lAdd, int lLimit) {
		if (RunV.gRacRunCurSpeed[lHorseNo] >= lLimit) return;
		RunV.gRacRunCurSpeed[lHorseNo] = RunV.gRacRunCurSpeed[lHorseNo] + lAdd;
		if (RunV.gRacRunCurSpeed[lHorseNo] > lLimit) RunV.gRacRunCurSpeed[lHorseNo] = lLimit;
	}

	/// <summary>Takes lReduce off the speed (a negative amount adds), not below lMin.</summary>
	public static void ReduceSpeed(int lHorseNo, float lReduce, int lMin) {
		RunV.gRacRunCurSpeed[lHorseNo] = RunV.gRacRunCurSpeed[lHorseNo] - lReduce;
		if (RunV.gRacRunCurSpeed[lHorseNo] < lMin) RunV.gRacRunCurSpeed[lHorseNo] = lMin;
	}

	/// <summary>Whip, hands and steering use up top power; it does not go below 0.</summary>
	public static void ReduceTopPower(int lHorseNo, int lReduce) {
		RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] - lReduce;
		if (RunV.gRacRunCurTopPower[lHorseNo] < 0) RunV.gRacRunCurTopPower[lHorseNo] = 0;
	}

	/// <summary>Running uses up stamina: the distance of this cycle.</summary>
	public static void ReduceCurPower(int lHorseNo, float lSpeed) {
		RunV.gRacRunCurPower[lHorseNo] = RunV.gRacRunCurPower[lHorseNo] - (int)lSpeed;
	}

	/// <summary>A horse that is let run 50 below its best gets a point of top power back a cycle.</summary>
	public static void ChangeTopPowerDependonSpeed(int lHorseNo) {
		if (RunV.gRacRunCurSpeed[lHorseNo] <= RunV.gRacRunCurMaxSpeed[lHorseNo] - 50 && RunV.gRacRunCurTopPower[lHorseNo] < RunV.gRacRunTopPower[lHorseNo]) {
			RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 1;
		}
	}

	/// <summary>
	/// The best speed holds while a quarter of the top power is left, and falls with the last
	/// quarter: none left costs 500. getHorsePosition keeps the result between HORMaxSpeed - 500
	/// and HORMaxSpeed.
	/// </summary>
	public static void ChangeMaxSpeedDependonTopPower(int lHorseNo) {
		int lQuarter = RunV.gRacRunTopPower[lHorseNo] / 4;

		RunV.gRacRunCurMaxSpeed[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo];
		if (lQuarter > 0 && RunV.gRacRunCurTopPower[lHorseNo] < lQuarter) {
			RunV.gRacRunCurMaxSpeed[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo] - (lQuarter - RunV.gRacRunCurTopPower[lHorseNo]) * 500 / lQuarter;
		}
	}

	/// <summary>
	/// On a bend a horse covers less of the course: up to 5 % less for the worst turner (turn
	/// round 0), nothing for turn round 100.
	/// </summary>
	public static float ReduceSpeedRound(int lHorseNo, float lSpeed) {
		float lHor = RunV.gRacRunHor[lHorseNo];
		bool lRound;

		if (RunV.gRacLand == 2) {
			lRound = CheckisRound(lHor) > 0;
		} else {
			lRound = (lHor > RunV.gRacRoundDistance[1] && lHor <= RunV.gRacRoundDistance[2]) || (lHor > RunV.gRacRoundDistance[3] && lHor <= RunV.gRacRoundDistance[4]);
		}
		if (lRound) lSpeed = lSpeed - lSpeed * (100 - RunV.gRacHORTurnRound[lHorseNo]) / 100f * 0.05f;
		return lSpeed;
	}

	/// <summary>
	/// The hands (clicks): a push of a quarter of the click's strength for each hand, up to 30 under
	/// the best speed. lHand (2 left, 1 right) is recorded for the cycle.
	/// </summary>
	public static void HorseClick(int lHorseNo, float lFlag, int lHand, int lCount) {
		RunV.gRacUserActionLRClick[lHorseNo] = lHand;
		AddSpeed(lHorseNo, lFlag * lCount / 4f, RunV.gRacRunCurMaxSpeed[lHorseNo] - 30);
	}

	/// <summary>The horse on fire burns out when its top power is gone or it is past the post.</summary>
	public static void BallOut(int lHorseNo) {
		if (RunV.gRacRunWind[lHorseNo] >= 2 && (RunV.gRacRunCurTopPower[lHorseNo] <= 0 || RunV.gRacRunHor[lHorseNo] >= RunV.gRacDistance * 100)) {
			RunV.gRacRunWind[lHorseNo] = 1;
		}
	}

	/// <summary>The runner with the highest speed now (the lowest number among equals).</summary>
	public static int FindTheFastestHorseNo() {
		int i;
		int lFast = 1;
		for (i = 2; i <= RunV.gNoofRacingHorse; i++) {
			if (RunV.gRacRunCurSpeed[i] > RunV.gRacRunCurSpeed[lFast]) lFast = i;
		}
		return lFast;
	}

	/*'*************************************************************************
	'*   Bends                                                                 *
	'*************************************************************************/

	/// <summary>On Happy Valley, the track centre of the bend at lHor; 0 on a straight.</summary>
	public static int CheckisRound(float lHor) {
		float lPart = RunV.gRacDistance * 100 - HVPartLength[0];
		int i = 0;

		if (lHor < 0 || lHor > RunV.gRacDistance * 100) return 0;
		if (lHor >= lPart) return HVPartCenter[0];
		while (true) {
			i = i % 9 + 1;
			if (lHor >= lPart - HVPartLength[i]) return HVPartCenter[i];
			lPart = lPart - HVPartLength[i];
		}
	}

	// Happy Valley's rise and fall by distance to the finish (scene units): the heights at which
	// SetGatePos stands the gate for the 2200, 2400, 1000 and 1200, flat at the finish.
	static readonly float[] HVHeightToGo = { 0, 74900, 94900, 100000, 120000, 145068.6f };
	static readonly float[] HVHeight = { 0, 0.0232383f, 2.5733f, 2.585528f, 2.633779f, 0 };

	/// <summary>The height of the Happy Valley course at lHor, read off its lap between the gate heights.</summary>
	public static float CalHVActualUpDown(float lHor) {
		float lToGo = (RunV.gRacDistance * 100 - lHor) % HVHeightToGo[5];
		int i;

		if (lToGo < 0) return 0;
		for (i = 1; i <= 5; i++) {
			if (lToGo <= HVHeightToGo[i]) {
				return HVHeight[i - 1] + (HVHeight[i] - HVHeight[i - 1]) * (lToGo - HVHeightToGo[i - 1]) / (HVHeightToGo[i] - HVHeightToGo[i - 1]);
			}
		}
		return 0;
	}

	/*'*************************************************************************
	'*   Lanes                                                                *
	'*************************************************************************/

	/// <summary>
	/// How far (up to lMove) the horse can move left, towards the inner rail, before it meets the
	/// rail or a horse alongside (one less than a length ahead or behind). gCLHRetHorseNo is that
	/// horse, 0 when nothing is in the way.
	/// </summary>
	public static int CheckLeftHorse(int lHorseNo, int lMove) {
		int i;
		float lRoom = RunV.gRacRunVer[lHorseNo];

		RunV.gCLHRetHorseNo = 0;
		if (lHorseNo < 1) return 0;
		for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
			if (i != lHorseNo && Math.Abs(RunV.gRacRunHor[i] - RunV.gRacRunHor[lHorseNo]) < RunV.gRunHorseActualWidth && RunV.gRacRunVer[i] <= RunV.gRacRunVer[lHorseNo]) {
				if (RunV.gRacRunVer[lHorseNo] - RunV.gRacRunVer[i] - RunV.gRunHorseActualHeight < lRoom) {
					lRoom = RunV.gRacRunVer[lHorseNo] - RunV.gRacRunVer[i] - RunV.gRunHorseActualHeight;
					if (lRoom < lMove) RunV.gCLHRetHorseNo = i;
				}
			}
		}
		if (lRoom < 0) lRoom = 0;
		if (lRoom > lMove) return lMove;
		return (int)lRoom;
	}

	/// <summary>
	/// How far (up to lMove) the horse can move right, out from the rail, before it meets the
	/// outside of the course (as wide as every stall) or a horse alongside. gCRHRetHorseNo is that
	/// horse, 0 when nothing is in the way.
	/// </summary>
	public static int CheckRightHorse(int lHorseNo, int lMove) {
		int i;
		float lRoom = (RunV.gMaxRacingHorse - 1) * RunV.gRunHorseActualHeight - RunV.gRacRunVer[lHorseNo];

		RunV.gCRHRetHorseNo = 0;
		if (lHorseNo < 1) return 0;
		for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
			if (i != lHorseNo && Math.Abs(RunV.gRacRunHor[i] - RunV.gRacRunHor[lHorseNo]) < RunV.gRunHorseActualWidth && RunV.gRacRunVer[i] >= RunV.gRacRunVer[lHorseNo]) {
				if (RunV.gRacRunVer[i] - RunV.gRacRunVer[lHorseNo] - RunV.gRunHorseActualHeight < lRoom) {
					lRoom = RunV.gRacRunVer[i] - RunV.gRacRunVer[lHorseNo] - RunV.gRunHorseActualHeight;
					if (lRoom < lMove) RunV.gCRHRetHorseNo = i;
				}
			}
		}
		if (lRoom < 0) lRoom = 0;
		if (lRoom > lMove) return lMove;
		return (int)lRoom;
	}

	/// <summary>
	/// The clear run in front of the horse: from its nose to the tail of the nearest horse ahead in
	/// its lane; 99999 when the way is clear.
	/// </summary>
	public static int CheckFrontHorseDistance(int lHorseNo) {
		int i;
		float lGap = 99999;

		for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
			if (i != lHorseNo && Math.Abs(RunV.gRacRunVer[i] - RunV.gRacRunVer[lHorseNo]) < RunV.gRunHorseActualHeight && RunV.gRacRunHor[i] > RunV.gRacRunHor[lHorseNo]) {
				if (RunV.gRacRunHor[i] - RunV.gRacRunHor[lHorseNo] - RunV.gRunHorseActualWidth < lGap) lGap = RunV.gRacRunHor[i] - RunV.gRacRunHor[lHorseNo] - RunV.gRunHorseActualWidth;
			}
		}
		if (lGap < 0) lGap = 0;
		return (int)lGap;
	}

	/// <summary>
	/// This cycle's move to the left, cut to the room there is now (unless lIgnoreHorse). With
	/// lNext it is queued for the next cycle instead.
	/// </summary>
	public static void CalLeftMove(int lHorseNo, int lMove, bool lIgnoreHorse, bool lNext) {
		if (!lIgnoreHorse) lMove = CheckLeftHorse(lHorseNo, lMove);
		if (lNext) RunV.gRacRunRemindLeftNext[lHorseNo] = lMove;
		else RunV.gRacRunRemindLeft[lHorseNo] = lMove;
	}

	/// <summary>The same as CalLeftMove, to the right.</summary>
	public static void CalRightMove(int lHorseNo, int lMove, bool lIgnoreHorse, bool lNext) {
		if (!lIgnoreHorse) lMove = CheckRightHorse(lHorseNo, lMove);
		if (lNext) RunV.gRacRunRemindRightNext[lHorseNo] = lMove;
		else RunV.gRacRunRemindRight[lHorseNo] = lMove;
	}

	/// <summary>Moves the horse left by lMove, as far as the rail and the horse alongside let it (unless lIgnoreHorse).</summary>
	public static void HorseLeftMove(int lHorseNo, int lMove, bool lIgnoreHorse) {
		if (lHorseNo < 1) return;
		if (!lIgnoreHorse) lMove = CheckLeftHorse(lHorseNo, lMove);
		RunV.gRacRunVer[lHorseNo] = RunV.gRacRunVer[lHorseNo] - lMove;
		if (RunV.gRacRunVer[lHorseNo] < 0) RunV.gRacRunVer[lHorseNo] = 0;
	}

	/// <summary>Moves the horse right by lMove, as far as the outside and the horse alongside let it (unless lIgnoreHorse).</summary>
	public static void HorseRightMove(int lHorseNo, int lMove, bool lIgnoreHorse) {
		if (lHorseNo < 1) return;
		if (!lIgnoreHorse) lMove = CheckRightHorse(lHorseNo, lMove);
		RunV.gRacRunVer[lHorseNo] = RunV.gRacRunVer[lHorseNo] + lMove;
	}

	/// <summary>Moves the horse lMove along the course.</summary>
	public static void HorseFrontMove(int lHorseNo, int lMove) {
		RunV.gRacRunHor[lHorseNo] = RunV.gRacRunHor[lHorseNo] + lMove;
	}

	/// <summary>
	/// At the end of a cycle the horse looks ahead. Shut in behind a horse it cannot pass in the
	/// next cycle, it is pulled out round it (inside on a bend) for the next cycle, or checked when
	/// there is no way round; close behind one, it runs in its slipstream (a little more ground).
	/// </summary>
	public static void CalFrontMove(int lHorseNo, int lFrontMove, bool lisRound) {
		int lGap = CheckFrontHorseDistance(lHorseNo);
		int lLane = (int)RunV.gRunHorseActualHeight;

		if (lGap >= 99999 || RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[4]) return;
		if (lGap < lFrontMove * 2) {
			if (!lisRound && CheckRightHorse(lHorseNo, lLane) == lLane) {
				RunV.gRacRunRemindRightNext[lHorseNo] = lLane;
			} else if (CheckLeftHorse(lHorseNo, lLane) == lLane) {
				RunV.gRacRunRemindLeftNext[lHorseNo] = lLane;
			} else {
				ReduceSpeed(lHorseNo, 10, 0);
			}
		} else if (lGap < RunV.gRunHorseActualWidth * 2) {
			RunV.gRacRunRemindFrontNext[lHorseNo] = 10;
		}
	}

	/*'*************************************************************************
	'*   Computer control                                                      *
	'*************************************************************************/

	/// <summary>
	/// The jockey's action for this cycle, as the player's buttons would give it (gRacUserAction:
	/// "1" whip, "11" two, "2" left, "3" right, "4" hold, "5"/"6" hands). Out of the stall the
	/// front runners (running method 1 hard, 2 once) are pushed; then each keeps to its place in
	/// the field (method 1 the first quarter … 4 the last), pushed when behind it, held when well
	/// ahead, and steered to the rail or out round a horse in the way; in the last 400 m it is ridden
	/// out while top power lasts, then kept straight against its drift. 15 top power is kept back
	/// for the whip, 5 for steering.
	/// </summary>
	public static void ComputerControl(int lHorseNo, bool lisRound, bool lComputer) {
		string lAction = string.Empty;
		float lHor = RunV.gRacRunHor[lHorseNo];
		int lLane = (int)RunV.gRunHorseActualHeight;
		int lPlace;
		bool lPower = RunV.gRacRunCurTopPower[lHorseNo] > 15;

		if (!lComputer) return;
		RunV.gRacUserActionClickFlag[lHorseNo] = 10 + PubF.Int(PubF.Rnd() * 10);
		if (lHor < RunV.gRacFirstDistance[1]) {
			if (RunV.gRacHORRunningMethod[lHorseNo] == 1 && lPower) lAction = "11";
			else if (RunV.gRacHORRunningMethod[lHorseNo] == 2 && lPower) lAction = "1";
		} else if (lHor < RunV.gRacRunDistance[4]) {
			lPlace = (RunV.gNoofRacingHorse * RunV.gRacHORRunningMethod[lHorseNo] + 3) / 4;
			if (SortHorseHOR(lHorseNo) > lPlace && lPower && PubF.Rnd() < 0.3f) {
				lAction = "1";
			} else if (SortHorseHOR(lHorseNo) < lPlace - 1 && PubF.Rnd() < 0.2f) {
				lAction = "4";
			} else if (RunV.gRacUserActionStopLR[lHorseNo] == 0 && RunV.gRacRunCurTopPower[lHorseNo] > 5) {
				if (CheckFrontHorseDistance(lHorseNo) < RunV.gRunHorseActualWidth && !lisRound && CheckRightHorse(lHorseNo, lLane) == lLane) {
					lAction = "3";
					RunV.gRacUserActionStopLR[lHorseNo] = 3;
				} else if (RunV.gRacRunVer[lHorseNo] > 0 && CheckLeftHorse(lHorseNo, lLane) == lLane && PubF.Rnd() < 0.5f) {
					lAction = "2";
					RunV.gRacUserActionStopLR[lHorseNo] = 3;
				}
			}
		} else if (lPower) {
			if (PubF.Rnd() < 0.7f) lAction = "1";
			else if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "5") lAction = "6";
			else lAction = "5";
		} else if (RunV.gRacComputerDefaultHitLR[lHorseNo] == 1) {
			lAction = "2";
		} else if (RunV.gRacComputerDefaultHitLR[lHorseNo] == 2) {
			lAction = "3";
		}
		RunV.gRacUserAction[lHorseNo] = lAction;
	}

	/// <summary>Happy Valley is tight: the same riding, but no horse is pulled out on its bends.</summary>
	public static void ComputerControl_HV(int lHorseNo, bool lisRound, bool lComputer) {
		ComputerControl(lHorseNo, lisRound, lComputer);
		if (lComputer && lisRound && RunV.gRacUserAction[lHorseNo] == "3") RunV.gRacUserAction[lHorseNo] = string.Empty;
	}

	/*'*************************************************************************
	'*   Camera moves                                                          *
	'*************************************************************************/

	/// <summary>The rate (per millisecond) that takes lCur to lTarget in lSecond seconds; 0 for no time.</summary>
	public static float CalFlagBySecond(float lTarget, float lCur, float lSecond) {
		if (lSecond <= 0) return 0;
		return (lTarget - lCur) / (lSecond * 1000);
	}

	/// <summary>
	/// lCur moved at the rate lFlag over lTimeElapsed milliseconds, stopping at lTarget; with no
	/// time set (lSecond 0) it is at the target at once.
	/// </summary>
	public static float CalNewCur(float lTarget, float lCur, float lFlag, float lSecond, float lTimeElapsed) {
		if (lSecond <= 0 || lFlag == 0) return lTarget;
		lCur = lCur + lFlag * lTimeElapsed;
		if ((lFlag > 0 && lCur > lTarget) || (lFlag < 0 && lCur < lTarget)) lCur = lTarget;
		return lCur;
	}

	/*'*************************************************************************
	'*   Places and times                                                      *
	'*************************************************************************/

	/// <summary>The horse's place by distance run now: 1 for the leader, the lower number first among equals.</summary>
	public static int SortHorseHOR(int lHorseNo) {
		int i;
		int lPlace = 1;
		for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
			if (RunV.gRacRunHor[i] > RunV.gRacRunHor[lHorseNo] || (RunV.gRacRunHor[i] == RunV.gRacRunHor[lHorseNo] && i < lHorseNo)) lPlace++;
		}
		return lPlace;
	}

	/// <summary>
	/// gRacRunSortHor[1..N]: the runners by distance run, the leader first; gRacRunSortVer[1..N]:
	/// by lane, the rail first.
	/// </summary>
	public static void SortHorse() {
		int i, k, lTemp;

		for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
			RunV.gRacRunSortHor[SortHorseHOR(i)] = i;
			RunV.gRacRunSortVer[i] = i;
		}
		for (i = 2; i <= RunV.gNoofRacingHorse; i++) {
			for (k = i; k >= 2 && RunV.gRacRunVer[RunV.gRacRunSortVer[k]] < RunV.gRacRunVer[RunV.gRacRunSortVer[k - 1]]; k--) {
				lTemp = RunV.gRacRunSortVer[k];
				RunV.gRacRunSortVer[k] = RunV.gRacRunSortVer[k - 1];
				RunV.gRacRunSortVer[k - 1] = lTemp;
			}
		}
	}

	/// <summary>
	/// One tick on the race clock (5 hundredths). Sectionals every 400 m are taken for the leader
	/// (gRacTime/gRacTimeStr) and the player's horse (gRacRunTime1..6/gRacRunTimeStr1..6), whose own
	/// clock (gRacRunUserTime) stops at the post. Runners reaching the post get their time and their
	/// place in gRacRunResult, the one furthest past it first. lHorseNo 0 checks every runner.
	/// </summary>
	public static void CalRacTime(int lHorseNo) {
		int i, k, lUser, lFirst, lLead;
		float lPost = RunV.gRacDistance * 100;

		RunV.gRacTotalTime = RunV.gRacTotalTime + 5;

		lLead = 1;
		for (i = 2; i <= RunV.gNoofRacingHorse; i++) {
			if (RunV.gRacRunHor[i] > RunV.gRacRunHor[lLead]) lLead = i;
		}
		for (k = 1; k <= 6; k++) {
			if (RunV.gRacTime[k] == 0 && RunV.gRacRunHor[lLead] >= k * 40000 && RunV.gRacRunHor[lLead] < lPost) {
				RunV.gRacTime[k] = RunV.gRacTotalTime;
				RunV.gRacTimeStr[k] = DispRacTime(RunV.gRacTime[k] - RunV.gRacTime[k - 1], 2);
			}
		}

		lUser = RunV.gRacUserControlHorse;
		if (lUser > 0 && RunV.gRacRunTime[lUser] == 0) {
			RunV.gRacRunUserTime = RunV.gRacTotalTime;
			int[][] lSectional = { null, RunV.gRacRunTime1, RunV.gRacRunTime2, RunV.gRacRunTime3, RunV.gRacRunTime4, RunV.gRacRunTime5, RunV.gRacRunTime6 };
			for (k = 1; k <= 6; k++) {
				if (lSectional[k][lUser] == 0 && RunV.gRacRunHor[lUser] >= k * 40000 && RunV.gRacRunHor[lUser] < lPost) {
					lSectional[k][lUser] = RunV.gRacTotalTime;
					string lStr = DispRacTime(RunV.gRacTotalTime - (k == 1 ? 0 : lSectional[k - 1][lUser]), 2);
					switch (k) {
					case 1: RunV.gRacRunTimeStr1 = lStr; break;
					case 2: RunV.gRacRunTimeStr2 = lStr; break;
					case 3: RunV.gRacRunTimeStr3 = lStr; break;
					case 4: RunV.gRacRunTimeStr4 = lStr; break;
					case 5: RunV.gRacRunTimeStr5 = lStr; break;
					case 6: RunV.gRacRunTimeStr6 = lStr; break;
					}
				}
			}
		}

		while (true) {
			lFirst = 0;
			for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
				if ((lHorseNo == 0 || lHorseNo == i) && RunV.gRacRunTime[i] == 0 && RunV.gRacRunHor[i] >= lPost) {
					if (lFirst == 0 || RunV.gRacRunHor[i] > RunV.gRacRunHor[lFirst]) lFirst = i;
				}
			}
			if (lFirst == 0) break;
			RunV.gRacRunTime[lFirst] = RunV.gRacTotalTime;
			for (k = 1; RunV.gRacRunResult[k] != 0; k++) { }
			RunV.gRacRunResult[k] = lFirst;
		}
	}

	/// <summary>A time in hundredths as "m:ss.ff", with lDecimal (0 to 2) figures after the point.</summary>
	public static string DispRacTime(int lTime, int lDecimal) {
		string lStr = PubF.CStr(lTime / 6000) + ":" + PubF.Right("0" + PubF.CStr((lTime / 100) % 60), 2);
		if (lDecimal > 0) lStr = lStr + "." + PubF.Left(PubF.Right("0" + PubF.CStr(lTime % 100), 2), lDecimal);
		return lStr;
	}

	/// <summary>
	/// A margin in run units as the race card says it: level, nose, short head, head, neck, a
	/// quarter, half or three quarters of a length, a length, or so many lengths.
	/// </summary>
	public static string getWinDistance(float lDistance) {
		float lBody = lDistance / RunV.gRunHorseActualWidth;

		if (lDistance < 0) return TxtF.WinDistance_Nil;
		if (lBody == 0) return TxtF.WinDistance_Level;
		if (lBody < 0.05f) return TxtF.WinDistance_Nose;
		if (lBody < 0.1f) return TxtF.WinDistance_ShortHead;
		if (lBody < 0.2f) return TxtF.WinDistance_Head;
		if (lBody < 0.3f) return TxtF.WinDistance_Neck;
		if (lBody < 0.375f) return TxtF.WinDistance_1Over4;
		if (lBody < 0.625f) return TxtF.WinDistance_1Over2;
		if (lBody < 0.875f) return TxtF.WinDistance_3Over4;
		if (lBody < 1.5f) return TxtF.WinDistance_1Body;
		if (lBody > 99) return TxtF.WinDistance_Lost;
		return PubF.CStr((int)Math.Round(lBody)) + TxtF.WinDistance_Body;
	}

	/// <summary>Records this tick of every runner for the replay: distance, lane, image and speed.</summary>
	public static void StoreReplayStr() {
		int i;
		for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
			RunV.gRacReplayHorArr.Push(RunV.gRacRunHor[i]);
			RunV.gRacReplayVerArr.Push(RunV.gRacRunVer[i]);
			RunV.gRacReplayImageNoArr.Push(RunV.gRacRunImageNo[i]);
			RunV.gRacReplayCurSpeedArr.Push(RunV.gRacRunCurSpeed[i]);
		}
	}
}
