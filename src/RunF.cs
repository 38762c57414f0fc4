using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

public class RunF : MonoBehaviour
{
	public static void AddSpeed(int p0, float p1, int p2) { }
	public static void BallOut(int p0) { }
	public static float CalFlagBySecond(float p0, float p1, float p2) => default;
	public static void CalFrontMove(int p0, int p1, bool p2) { }
	public static float CalHVActualUpDown(float p0) => default;
	public static void CalHorseRunningValue(int p0) { }
	public static void CalLeftMove(int p0, int p1, bool p2, bool p3) { }
	public static float CalNewCur(float p0, float p1, float p2, float p3, float p4) => default;
	public static void CalRacTime(int p0) { }
	public static void CalRightMove(int p0, int p1, bool p2, bool p3) { }
	public static void ChangeMaxSpeedDependonTopPower(int p0) { }
	public static void ChangeTopPowerDependonSpeed(int p0) { }
	public static int CheckFrontHorseDistance(int p0) => default;
	public static int CheckLeftHorse(int p0, int p1) => default;
	public static int CheckRightHorse(int p0, int p1) => default;
	public static int CheckisRound(float p0) => default;
	public static void ComputerControl(int p0, bool p1, bool p2) { }
	public static void ComputerControl_HV(int p0, bool p1, bool p2) { }
	public static string DispRacTime(int p0, int p1) => default;
	public static int FindTheFastestHorseNo() => default;
	public static void HorseClick(int p0, float p1, int p2, int p3) { }
	public static void HorseFrontMove(int p0, int p1) { }
	public static void HorseLeftMove(int p0, int p1, bool p2) { }
	public static void HorseRightMove(int p0, int p1, bool p2) { }
	public static void InitRunVariable() { }
	public static void PrepareDistance() { }
	public static void ReduceCurPower(int p0, float p1) { }
	public static void ReduceSpeed(int p0, float p1, int p2) { }
	public static float ReduceSpeedRound(int p0, float p1) => default;
	public static void ReduceTopPower(int p0, int p1) { }
	public static void SortHorse() { }
	public static int SortHorseHOR(int p0) => default;
	public static void StoreReplayStr() { }
	public static void getComputerHorse(int p0, int p1, int p2) { }
	public static object getDefaultMaxPower(int p0) => default;
	public static object getRacLastTime(int p0, int p1) => default;
	public static string getWinDistance(float p0) => default;
}
