using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

public class AddSpaceF : MonoBehaviour
{
	public static void Draw_HorseAddSpace() { }
	public static void Start_HorseAddSpace() { }
	public static bool gCloseAddSpace;
	public static object gHorseAddSpacePlan;
	public static bool gShowAddSpace;
}
