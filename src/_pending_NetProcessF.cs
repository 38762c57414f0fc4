using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

public partial class NetProcessF : MonoBehaviour
{
	public static void BornHorseProcess() { }
	public static void RanchAddSpace() { }
	public static void RanchBornRecover() { }
	public static void RanchBornRetire() { }
	public static void RanchBreedInfo() { }
	public static void RanchCombine() { }
	public static void RanchRetire() { }
	public static void RanchToBorn() { }
	public static void RanchTransfer() { }
	public static void Result_BornHorseList(string p0) { }
	public static void Result_BornHorseProcess(string p0) { }
	public static void Result_RaceJockeyGuide(string p0) { }
	public static void Result_RanchAddSpace(string p0) { }
	public static void Result_RanchBornRecover(string p0) { }
	public static void Result_RanchBornRetire(string p0) { }
	public static void Result_RanchBreedInfo(string p0) { }
	public static void Result_RanchCombine(string p0) { }
	public static void Result_RanchRetire(string p0) { }
	public static void Result_RanchToBorn(string p0) { }
	public static void Result_RanchTransfer(string p0) { }
	public static void Result_WorldRaceList(string p0) { }
	public static void WorldRaceDetail() { }
	public static void WorldRaceList() { }
}
