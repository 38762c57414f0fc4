using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

public class UserInfoF : MonoBehaviour
{
	public static bool gDiamondButton;
	public static int gSendBodyColour0;
	public static int gSendBodyColour1;
	public static int gSendBodyColour2;
	public static int gSendBodyStyle;
	public static int gSendCapColour0;
	public static int gSendCapColour1;
	public static int gSendCapColour2;
	public static int gSendCapStyle;
	public static int gSendSleeveColour0;
	public static int gSendSleeveColour1;
	public static int gSendSleeveColour2;
	public static int gSendSleeveStyle;
	public static int gUserInfoScreen;
	public static string gUserNewPassword;
	public static string gUserNewPassword2;
	public static string gUserOldPassword;
}
