using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

public partial class NetProcessF : MonoBehaviour
{
	public static void BornHorseProcess() { }
	public static void HorseEat() { }
	public static void HorseItem() { }
	public static void HorseToBorn() { }
	public static void RaceEvents() { }
	public static void RanchAddBornSpace() { }
	public static void RanchAddSpace() { }
	public static void RanchBornRecover() { }
	public static void RanchBornRetire() { }
	public static void RanchBreedInfo() { }
	public static void RanchCombine() { }
	public static void RanchRetire() { }
	public static void RanchToBorn() { }
	public static void RanchTransfer() { }
	public static void RecordAllRanking() { }
	public static void RecordCurBet() { }
	public static void RecordUserAccBet() { }
	public static void RecordUserAccBetHistory() { }
	public static void RecordUserBet() { }
	public static void RecordUserBetHistory() { }
	public static void RecordUserG1Champ() { }
	public static void RecordUserG2Champ() { }
	public static void RecordUserG2ChampHistory() { }
	public static void RecordUserNoofG1() { }
	public static void Result_BornHorseList(string p0) { }
	public static void Result_BornHorseProcess(string p0) { }
	public static void Result_HorseEat(string p0) { }
	public static void Result_HorseToBorn(string p0) { }
	public static void Result_RaceEvents(string p0) { }
	public static void Result_RaceJockeyGuide(string p0) { }
	public static void Result_RanchAddBornSpace(string p0) { }
	public static void Result_RanchAddSpace(string p0) { }
	public static void Result_RanchBornRecover(string p0) { }
	public static void Result_RanchBornRetire(string p0) { }
	public static void Result_RanchBreedInfo(string p0) { }
	public static void Result_RanchCombine(string p0) { }
	public static void Result_RanchRetire(string p0) { }
	public static void Result_RanchToBorn(string p0) { }
	public static void Result_RanchTransfer(string p0) { }
	public static void Result_RecordAllRanking(string p0) { }
	public static void Result_RecordCurBet(string p0) { }
	public static void Result_RecordGroupNoofG1(string p0) { }
	public static void Result_RecordUserAccBet(string p0) { }
	public static void Result_RecordUserAccBetHistory(string p0) { }
	public static void Result_RecordUserBet(string p0) { }
	public static void Result_RecordUserBetHistory(string p0) { }
	public static void Result_RecordUserG2Champ(string p0) { }
	public static void Result_RecordUserG2ChampHistory(string p0) { }
	public static void Result_RecordUserNoofG1(string p0) { }
	public static void Result_WorldRaceList(string p0) { }
	public static void WorldRaceDetail() { }
	public static void WorldRaceList() { }
}
