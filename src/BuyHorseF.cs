using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

public class BuyHorseF : MonoBehaviour
{
	public static bool CheckBuyHorseEventsStart() => default;
	public static void SortBuyHorseRecord() { }
	public static int[] gBuyHorseBorn;
	public static string[] gBuyHorseFather;
	public static int[] gBuyHorseGrade;
	public static int[] gBuyHorseGradePer;
	public static int[] gBuyHorseHR;
	public static int[] gBuyHorseHair;
	public static int[] gBuyHorseMaxDistance;
	public static int[] gBuyHorseMinDistance;
	public static string[] gBuyHorseMother;
	public static string[] gBuyHorseName;
	public static int[] gBuyHorseNoofMonth;
	public static int[] gBuyHorseNotTransfer;
	public static int gBuyHorseRecord_Born;
	public static string gBuyHorseRecord_GiftList;
	public static int gBuyHorseRecord_Gift_Get;
	public static int gBuyHorseRecord_Grade;
	public static int gBuyHorseRecord_HR;
	public static string gBuyHorseRecord_Name;
	public static string gBuyHorseRecord_RefreshTime;
	public static string gBuyHorseRecord_Sex;
	public static string[] gBuyHorseRunningMethod;
	public static string[] gBuyHorseSex;
	public static string gBuyHorse_LastBuyDate;
	public static long gBuyHorse_TotalCoin;
	public static long gBuyHorse_TotalPoint;
}
