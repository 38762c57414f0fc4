using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

public class AllRankingF : MonoBehaviour
{
	public static void Draw_AllRanking(float p0) { }
	public static bool gReadyShowAllRanking;
	public static bool gShowAllRanking;
}
