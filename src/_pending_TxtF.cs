using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

public partial class TxtF : MonoBehaviour
{
	public static string ChangeSystemMessage(string p0) => default;
	public static void Init_Language() { }
}
