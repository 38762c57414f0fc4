using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

public partial class NetProcessF : MonoBehaviour
{
	public static void GroupAddRequest() { }
	public static void GroupChampFightAccept() { }
	public static void GroupChampFightAdd() { }
	public static void GroupChampFightDetail() { }
	public static void GroupChampFightList() { }
	public static void GroupChampInAdd() { }
	public static void GroupChampInDelete() { }
	public static void GroupChampInList() { }
	public static void GroupChangeInfo() { }
	public static void GroupChangeLeader() { }
	public static void GroupDeleteRecord() { }
	public static void GroupLeaderMemberPaid() { }
	public static void GroupLeaderQuitMember() { }
	public static void GroupMemberList() { }
	public static void GroupMemberQuit() { }
	public static void GroupRequestAccept() { }
	public static void GroupRequestDelete() { }
	public static void GroupRequestList() { }
	public static void Result_GroupAddRequest(string p0) { }
	public static void Result_GroupChampFightAccept(string p0) { }
	public static void Result_GroupChampFightAdd(string p0) { }
	public static void Result_GroupChampFightList(string p0) { }
	public static void Result_GroupChampInAdd(string p0) { }
	public static void Result_GroupChampInDelete(string p0) { }
	public static void Result_GroupChampInList(string p0) { }
	public static void Result_GroupChangeInfo(string p0) { }
	public static void Result_GroupChangeLeader(string p0) { }
	public static void Result_GroupCreate(string p0) { }
	public static void Result_GroupDeleteRecord(string p0) { }
	public static void Result_GroupLeaderMemberPaid(string p0) { }
	public static void Result_GroupLeaderQuitMember(string p0) { }
	public static void Result_GroupMemberList(string p0) { }
	public static void Result_GroupMemberQuit(string p0) { }
	public static void Result_GroupRequestAccept(string p0) { }
	public static void Result_GroupRequestDelete(string p0) { }
	public static void Result_GroupRequestList(string p0) { }
	public static void Result_RaceJockeyGuide(string p0) { }
	public static void Result_WorldRaceList(string p0) { }
	public static void WorldRaceDetail() { }
	public static void WorldRaceList() { }
}
