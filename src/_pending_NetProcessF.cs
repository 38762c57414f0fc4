using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

public partial class NetProcessF : MonoBehaviour
{
	public static void Result_RaceJockeyGuide(string p0) { }
	public static void Result_WorldRaceList(string p0) { }
	public static void WorldRaceDetail() { }
	public static void WorldRaceList() { }
}
