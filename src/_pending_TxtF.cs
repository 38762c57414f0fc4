using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

public partial class TxtF : MonoBehaviour
{
	public static string ChangeSystemMessage(string p0) => default;
	public static void Init_Language() { }
	public static string getMsg(string p0) => default;
	public static string getMsg(string p0, string p1) => default;
	public static string getMsg(string p0, string p1, string p2) => default;
	public static string getMsg(string p0, string p1, string p2, string p3) => default;
}
