using UnityEngine;

public class New_ResultLogger : MonoBehaviour
{
	// Where the phone plug-ins leave their results for InAppF, FBF and ShopF to read.
	public static int gFBLoginStatus;
	public static string gIABCheckPayload = string.Empty;
	public static string gIABCheckProductID = string.Empty;
	public static string gIABOrderID = string.Empty;
	public static string gIABPayload = string.Empty;
	public static string gIABReceiptNo = string.Empty;
	public static int gInAppError;
	public static int gInAppStatus;
	public static string gRLStr = string.Empty;

	// Keeps a plug-in result as "title~value~" text for FBF to read.
	public static void logObject(object lResult)
	{
		gRLStr = string.Empty;
		System.Collections.IDictionary lDict = lResult as System.Collections.IDictionary;
		if (lDict == null)
		{
			gRLStr = PubF.CStr(lResult);
			return;
		}
		foreach (System.Collections.DictionaryEntry lEntry in lDict)
		{
			gRLStr += PubF.CStr(lEntry.Key) + "~" + PubF.CStr(lEntry.Value) + "~";
		}
	}
}
