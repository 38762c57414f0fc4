/*
 * Runs an in-app purchase as a step machine held in New_ResultLogger.gInAppStatus, advanced one
 * step per call of InApp_AndroidProcess from Draw_InApp while gShowInApp is set. StartInApp enters
 * at init (1); QueryInApp enters at a second init (6) whose path queries inventory and then checks
 * the returned order and payload. Steps 2, 3, 4, 5, 7 and 8 are reached only when other code sets
 * the status, as the WP8 methods here do for 3 and 5. Waiting steps give up after 30 or 45 seconds
 * by setting status -1 and a numbered gInAppError. Purchase data is copied into the gBuyStore_
 * fields and saved through SaveDataF.
 */
using UnityEngine;
using Prime31;

[System.Serializable]
public class InAppF : MonoBehaviour {
	public static GoogleIAB InAppAccess;
	/// <summary>
	/// Holds one product ID in an array because GoogleIAB.queryInventory takes a list; index 0 is
	/// also the product passed to consume and purchase.
	/// </summary>
	public static string[] gInAppProductID = new string[1];
	public static bool gShowInApp;
	public static int gInAppQty;
	/// <summary>
	/// Passed as the developer payload to purchaseProduct at step 4 and compared with the returned
	/// payload at step 8.
	/// </summary>
	public static string gBuyRndNo = string.Empty;
	public static string gBuyOrderID = string.Empty;
	public static string gBuyPayload = string.Empty;
	public static string gBuyReceiptNo = string.Empty;
	public static string gWP8ReceiptNo;
	public static int gBuyItem;
	public static int gBuyCount;
	public static int gBuyStore_Status;
	/// <summary>
	/// The gBuyStore_ fields mirror the current purchase for SaveDataF.SaveInApp and are filled
	/// just before each save at steps 4, 5 and 8.
	/// </summary>
	public static int gBuyStore_Item;
	public static int gBuyStore_BuyCount;
	public static string gBuyStore_ProductID = string.Empty;
	public static string gBuyStore_RndNo = string.Empty;
	public static string gBuyStore_OrderID = string.Empty;
	public static string gBuyStore_Payload = string.Empty;
	public static string gBuyStore_ReceiptNo = string.Empty;
	/// <summary>
	/// Milliseconds spent in the current waiting state; reset to 0 whenever a request is issued.
	/// </summary>
	public static float gTempInterval;
	public static Vector2 lPressPos;
	public static bool isPress;

	public static void StartInApp(string lProductID, int lQty)
	{
		// A request is accepted only when no flow is running (status 0); a call while one runs is
		// ignored, not queued.
		if (New_ResultLogger.gInAppStatus == 0) {
			New_ResultLogger.gInAppStatus = 1;
			New_ResultLogger.gInAppError = 0;
			gInAppProductID[0] = lProductID;
			gInAppQty = lQty;
			gShowInApp = true;
		}
	}

	public static void QueryInApp(int lItemNo, int lBuyCount, string lProductID, string lRndNo, int lQty)
	{
		if (New_ResultLogger.gInAppStatus == 0) {
			New_ResultLogger.gInAppStatus = 6;
			New_ResultLogger.gInAppError = 0;
			gBuyItem = lItemNo;
			gBuyCount = lBuyCount;
			gInAppProductID[0] = lProductID;
			gBuyRndNo = lRndNo;
			gInAppQty = lQty;
			gShowInApp = true;
		}
	}

	public static void Draw_InApp()
	{
		if (gShowInApp == true) {
			// The connect box gets gTimeElapsed before InApp_AndroidProcess refreshes it, so it
			// draws with the previous call's value.
			ConnectBoxF.DrawConnectBox(PubF.gTimeElapsed);
			InApp_AndroidProcess();
		}
	}

	public static void InApp_IOSProcess()
	{
	
	}

	public static void InApp_AndroidProcess()
	{
		if (gShowInApp == true) {
			// Converts frame time to milliseconds, e.g. 0.0167 s at 60 fps gives about 16.7, so a
			// 30000 timeout takes roughly 1800 frames.
			PubF.gTimeElapsed = Time.deltaTime * 1000;
			if (New_ResultLogger.gInAppStatus == 1 || New_ResultLogger.gInAppStatus == 11) {
				//--init
				if (New_ResultLogger.gInAppStatus == 1) {
					// Each request state N moves to N1 before the call so the call is made once;
					// N1 then only counts time until the status is changed or the timeout sets -1
					// with an error code.
					New_ResultLogger.gInAppStatus = 11;
					GoogleIAB.init(LangF.gAndroidInAppRSA);
					gTempInterval = 0;
				} else if (New_ResultLogger.gInAppStatus == 11) {
					gTempInterval += PubF.gTimeElapsed;
					if (gTempInterval >= 30000) {
						New_ResultLogger.gInAppStatus = -1;
						New_ResultLogger.gInAppError = 1;
					}
				}
			} else if (New_ResultLogger.gInAppStatus == 2 || New_ResultLogger.gInAppStatus == 21) {	//--queryInventory
				if (New_ResultLogger.gInAppStatus == 2) {
					New_ResultLogger.gInAppStatus = 21;
					New_ResultLogger.gIABCheckProductID = gInAppProductID[0];
					GoogleIAB.queryInventory(gInAppProductID);
					gTempInterval = 0;
				} else if (New_ResultLogger.gInAppStatus == 21) {
					gTempInterval += PubF.gTimeElapsed;
					if (gTempInterval >= 45000) {
						New_ResultLogger.gInAppStatus = -1;
						New_ResultLogger.gInAppError = 2;
					}
				}
			} else if (New_ResultLogger.gInAppStatus == 3 || New_ResultLogger.gInAppStatus == 31) { //--consumeProduct
				if (New_ResultLogger.gInAppStatus == 3) {
					New_ResultLogger.gInAppStatus = 31;
					GoogleIAB.consumeProduct(gInAppProductID[0]);
					gTempInterval = 0;
				} else if (New_ResultLogger.gInAppStatus == 31) {
					gTempInterval += PubF.gTimeElapsed;
					if (gTempInterval >= 30000) {
						New_ResultLogger.gInAppStatus = -1;
						New_ResultLogger.gInAppError = 3;
					}
				}
			} else if (New_ResultLogger.gInAppStatus == 4) {	//--goto store
				// The pending purchase is saved with status 41 and empty order, payload and
				// receipt before purchaseProduct starts the store flow with gBuyRndNo as payload.
				New_ResultLogger.gInAppStatus = 41;
				gBuyStore_Status = New_ResultLogger.gInAppStatus;
				gBuyStore_Item = gBuyItem;
				gBuyStore_BuyCount = gBuyCount;
				gBuyStore_ProductID = gInAppProductID[0];
				gBuyStore_RndNo = gBuyRndNo;
				gBuyStore_OrderID = string.Empty;
				gBuyStore_Payload = string.Empty;
				gBuyStore_ReceiptNo = string.Empty;
				SaveDataF.SaveInApp();
				SaveDataF.DataSave();
				GoogleIAB.purchaseProduct(gInAppProductID[0], gBuyRndNo);
			} else if (New_ResultLogger.gInAppStatus == 5) {//--Check Payload
				// Stores the order, payload and receipt found in New_ResultLogger and ends at 51;
				// unlike step 8, no payload comparison is made here.
				gBuyStore_Status = 51;
				gBuyStore_Item = gBuyItem;
				gBuyStore_BuyCount = gBuyCount;
				gBuyStore_ProductID = gInAppProductID[0];
				gBuyStore_RndNo = gBuyRndNo;
				gBuyStore_OrderID = New_ResultLogger.gIABOrderID;
				gBuyStore_Payload = New_ResultLogger.gIABPayload;
				gBuyStore_ReceiptNo = New_ResultLogger.gIABReceiptNo;
				SaveDataF.SaveInApp();
				SaveDataF.DataSave();
				New_ResultLogger.gInAppStatus = 51;
			}
			// This second chain runs in the same call, but none of the statuses the first chain
			// writes (11, 21, 31, 41, 51, -1) is one it handles, so at most one step advances per
			// call.
			if (New_ResultLogger.gInAppStatus == 6 || New_ResultLogger.gInAppStatus == 61) {	//--check InApp status  1
				//--init
				if (New_ResultLogger.gInAppStatus == 6) {
					New_ResultLogger.gInAppStatus = 61;
					GoogleIAB.init(LangF.gAndroidInAppRSA);
					gTempInterval = 0;
				} else if (New_ResultLogger.gInAppStatus == 61) {
					gTempInterval += PubF.gTimeElapsed;
					if (gTempInterval >= 30000) {
						New_ResultLogger.gInAppStatus = -1;
						New_ResultLogger.gInAppError = 1;
					}
				}
			} else if (New_ResultLogger.gInAppStatus == 7 || New_ResultLogger.gInAppStatus == 71) {	//--check InApp status  2
				if (New_ResultLogger.gInAppStatus == 7) {
					New_ResultLogger.gInAppStatus = 71;
					New_ResultLogger.gIABCheckProductID = gInAppProductID[0];
					New_ResultLogger.gIABCheckPayload = gBuyRndNo;
					GoogleIAB.queryInventory(gInAppProductID);
					gTempInterval = 0;
				} else if (New_ResultLogger.gInAppStatus == 71) {
					gTempInterval += PubF.gTimeElapsed;
					if (gTempInterval >= 45000) {
						New_ResultLogger.gInAppStatus = -1;
						New_ResultLogger.gInAppError = 6;
					}
				}
			} else if (New_ResultLogger.gInAppStatus == 8) {	//--check valid
				// Valid only with a non-empty order ID and a returned payload equal to gBuyRndNo;
				// e.g. payload "123" against gBuyRndNo "124" ends with error 6.
				if (New_ResultLogger.gIABOrderID != string.Empty && New_ResultLogger.gIABPayload == gBuyRndNo) {	//--success
					gBuyStore_Status = 51;
					gBuyStore_Item = gBuyItem;
					gBuyStore_BuyCount = gBuyCount;
					gBuyStore_ProductID = gInAppProductID[0];
					gBuyStore_RndNo = gBuyRndNo;
					gBuyStore_OrderID = New_ResultLogger.gIABOrderID;
					gBuyStore_Payload = New_ResultLogger.gIABPayload;
					gBuyStore_ReceiptNo = New_ResultLogger.gIABReceiptNo;
					SaveDataF.SaveInApp();
					SaveDataF.DataSave();
					New_ResultLogger.gInAppStatus = 51;
				} else {
					New_ResultLogger.gInAppStatus = -1;
					New_ResultLogger.gInAppError = 6;
				}
			}
		}
	}

	public static void WP8_LoadListingInfo(object ListingInfo)
	{
		// Ignored unless the dialog is active; a listing result sends the flow to the consume
		// step.
		if (gShowInApp == true) {
			New_ResultLogger.gInAppStatus = 3;
		}
	}

	public static void WP8_PurchaseProcess(string lReceipt, object error)
	{
		if (gShowInApp == true) {
			// A receipt takes precedence over an error; if both are null the status is left as it
			// is.
			if (lReceipt != null) {
				gWP8ReceiptNo = lReceipt;
				New_ResultLogger.gInAppStatus = 5;
			} else if (error != null) {
				New_ResultLogger.gInAppError = 4;
				New_ResultLogger.gInAppStatus = -1;
			}
		}
	}
}
